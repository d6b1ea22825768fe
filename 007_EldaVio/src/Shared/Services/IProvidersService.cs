using System.Collections.Generic;
using System.Threading.Tasks;
using EldaVio.Shared.DataModels;

namespace EldaVio.Shared.Services
{
    public interface IProvidersService
    {
        Task<List<string>> GetURLsByProviderNameAsync(string providerName);

        Task<Provider> GetProviderAsync(string invitationNumber);
    }
}
