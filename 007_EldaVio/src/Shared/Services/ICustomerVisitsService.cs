using System.Collections.Generic;
using System.Threading.Tasks;
using EldaVio.DataModels;

namespace EldaVio.Shared.Services
{
    public interface ICustomerVisitsService
    {
        /// <summary>
        /// The visits at the task's customer as the server lists them; null when it did not answer.
        /// </summary>
        Task<List<CustomerVisit>> GetCustomerVisitsAsync(DataModels.DatabaseTables.Task task);
    }
}
