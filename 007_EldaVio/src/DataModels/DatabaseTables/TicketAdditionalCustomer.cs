using EldaVio.Shared.DataModels.DatabaseTables;
using SQLite;
using SQLiteNetExtensions.Attributes;
using System;

namespace EldaVio.DataModels.DatabaseTables
{
    /// <summary>
    /// A further customer (POI) a ticket concerns.
    /// </summary>
    public class TicketAdditionalCustomer
    {
        public TicketAdditionalCustomer()
        {
        }

        public TicketAdditionalCustomer(Guid guid, Guid ticketGuid, Guid poiGuid)
        {
            Guid = guid;
            TicketGuid = ticketGuid;
            PoiGuid = poiGuid;
        }

        [PrimaryKey]
        public Guid Guid { get; set; }

        [ForeignKey(typeof(Ticket))]
        public Guid TicketGuid { get; set; }

        [ForeignKey(typeof(Poi))]
        public Guid PoiGuid { get; set; }

        /// <summary>
        /// Filled by the with-children reads of this row, not by those of its ticket.
        /// </summary>
        [ManyToOne]
        public Poi Poi { get; set; }
    }
}
