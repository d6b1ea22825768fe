using System.Threading.Tasks;

namespace EldaVio.Shared.Services
{
    public interface IServerProtocolService
    {
        Task GetAndSetServerProtocolAsync();
    }
}
