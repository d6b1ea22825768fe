using SQLite;
using System;

namespace EldaVio.DataModels.DatabaseTables
{
    /// <summary>
    /// Links a ticket to a task.
    /// </summary>
    public class TicketRelation
    {
        public TicketRelation()
        {
        }

        public TicketRelation(Guid guid, Guid ticketGuid, Guid taskGuid)
        {
            Guid = guid;
            TicketGuid = ticketGuid;
            TaskGuid = taskGuid;
        }

        [PrimaryKey]
        public Guid Guid { get; set; }

        [Indexed]
        public Guid TicketGuid { get; set; }

        [Indexed]
        public Guid TaskGuid { get; set; }
    }
}
