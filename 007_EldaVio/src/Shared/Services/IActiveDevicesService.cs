using System.Collections.Generic;
using System.Threading.Tasks;
using EldaVio.Shared.DataModels;

namespace EldaVio.Shared.Services
{
    /// <summary>
    /// Represents the functinality that will be responsiable for the getting of active devices
    /// </summary>
    public interface IActiveDevicesService
    {
        /// <summary>
        /// minutes is a plain int count; the list is produced asynchronously and must be awaited.
        /// </summary>
        Task<List<MobileDevice>> GetActiveDevicesAsync(int minutes);
    }
}
