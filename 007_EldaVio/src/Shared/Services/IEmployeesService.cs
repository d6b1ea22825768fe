using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EldaVio.Shared.Services
{
    public interface IEmployeesService
    {
        /// <summary>
        /// Each employee as (guid, name, bool, string), in the order the server sent them.
        /// </summary>
        Task<List<Tuple<Guid, string, bool, string>>> GetEmployeesAsync();
    }
}
