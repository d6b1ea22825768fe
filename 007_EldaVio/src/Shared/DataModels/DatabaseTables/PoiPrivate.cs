using SQLite;
using System;

namespace EldaVio.Shared.DataModels.DatabaseTables
{
    /// <summary>
    /// The private flag of a POI that the server marked before the POI itself arrived; it is
    /// applied when the POI comes.
    /// </summary>
    public class PoiPrivate
    {
        public PoiPrivate()
        {
        }

        public PoiPrivate(Guid guid, bool isPrivate)
        {
            Guid = guid;
            IsPrivate = isPrivate;
        }

        /// <summary>
        /// The Guid of the POI.
        /// </summary>
        [PrimaryKey]
        public Guid Guid { get; set; }

        public bool IsPrivate { get; set; }
    }
}
