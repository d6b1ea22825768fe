using EldaVio.Shared.Enums;
using SQLite;
using System;

namespace EldaVio.Shared.DataModels.DatabaseTables
{
    /// <summary>
    /// A file attached to a POI on the server; Type says how it is fetched.
    /// </summary>
    public class PoiFile
    {
        public PoiFile()
        {
        }

        public PoiFile(long id, Guid guid, string name, string code, string url, Guid poiGuid, int type)
        {
            Id = id;
            Guid = guid;
            Name = name;
            Code = code;
            URL = url;
            PoiGuid = poiGuid;
            Type = (PoiFileType)type;
        }

        [PrimaryKey]
        public long Id { get; set; }

        public Guid Guid { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The file's id on the server, sent back when a proxied download is prepared.
        /// </summary>
        public string Code { get; set; }

        public string URL { get; set; }

        [Indexed]
        public Guid PoiGuid { get; set; }

        public PoiFileType Type { get; set; }
    }
}
