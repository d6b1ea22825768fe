using System;
using System.Threading.Tasks;

namespace EldaVio.Shared.Services
{
    public interface IConfigService
    {
        Task RegisterWithInvitationNumber(string invitationNumber);

        Task GetConfigAsync(Tuple<string, string> employeeNumberAndPassword = null);
    }
}
