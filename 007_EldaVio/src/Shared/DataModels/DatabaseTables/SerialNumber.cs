using SQLite;
using SQLiteNetExtensions.Attributes;
using System;

namespace EldaVio.Shared.DataModels.DatabaseTables
{
    /// <summary>
    /// A serial number that a catalog item can be delivered with.
    /// </summary>
    public class SerialNumber
    {
        public SerialNumber()
        {
        }

        /// <summary>
        /// A serial number picked on the device, without its item.
        /// </summary>
        public SerialNumber(Guid guid, string sn)
        {
            Guid = guid;
            SN = sn;
        }

        public SerialNumber(Guid guid, Guid itemGuid, string sn)
        {
            Guid = guid;
            ItemGuid = itemGuid;
            SN = sn;
        }

        [PrimaryKey]
        public Guid Guid { get; set; }

        [ForeignKey(typeof(CatalogItem))]
        public Guid ItemGuid { get; set; }

        public string SN { get; set; }

        /// <summary>
        /// The serial number's part of a catalog item line sent to the server.
        /// </summary>
        public string BuildSerialNumberDataXML()
        {
            return $"<SerialNumberGuid>{Guid}</SerialNumberGuid>";
        }
    }
}
