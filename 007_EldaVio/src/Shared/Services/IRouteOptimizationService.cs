using System.Threading.Tasks;

namespace EldaVio.Shared.Services
{
    public interface IRouteOptimizationService
    {
        Task<string> OptimizaTaskRoute(string additionalInfo);

        Task<string> QueryRouteOptimizeStatus(string jobGuid);
    }
}
