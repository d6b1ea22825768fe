using System;
using System.Collections.Generic;
using EldaVio.Shared.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services
{
    public interface ITicketsService
    {
        /// <summary>
        /// The tickets related to the task, each with its additional customers.
        /// </summary>
        List<Ticket> GetTaskTickets(Guid taskGuid);
    }
}
