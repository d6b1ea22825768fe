/*
 * Exposes an object's asynchronous setup as the Init task, for callers to await.
 */
using System.Threading.Tasks;

namespace EldaVio.Shared.PageModels
{
    public interface IAsyncInitialization
    {
        Task Init { get; }
    }
}
