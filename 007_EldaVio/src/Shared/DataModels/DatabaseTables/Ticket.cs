using EldaVio.DataModels.DatabaseTables;
using SQLite;
using SQLiteNetExtensions.Attributes;
using System;
using System.Collections.Generic;

namespace EldaVio.Shared.DataModels.DatabaseTables
{
    /// <summary>
    /// A service ticket of a customer (PoiGuid), linked to tasks through TicketRelation.
    /// </summary>
    public class Ticket
    {
        public Ticket()
        {
        }

        public Ticket(Guid guid, long ticketNumber, string title, Guid poiGuid)
        {
            Guid = guid;
            TicketNumber = ticketNumber;
            Title = title;
            PoiGuid = poiGuid;
        }

        [PrimaryKey]
        public Guid Guid { get; set; }

        /// <summary>
        /// -1 when the server sent none.
        /// </summary>
        public long TicketNumber { get; set; }

        public string Title { get; set; }

        public Guid PoiGuid { get; set; }

        /// <summary>
        /// Other customers the ticket concerns; filled by the with-children reads.
        /// </summary>
        [OneToMany]
        public List<TicketAdditionalCustomer> TicketAdditionalCustomers { get; set; }
    }
}
