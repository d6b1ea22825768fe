/*
 * Asks the server for its protocol number and stores it in Config.ServerProtocol, reading the
 * value from the EldaVio tag on a background task.
 */
using EldaVio.Globals;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services.Network;
using System;
using System.Threading.Tasks;
using Autofac;

namespace EldaVio.Shared.Services
{
    public class ServerProtocolService : IServerProtocolService
    {
        private readonly INetworkConnectionWrapperService _networkConnectionWrapperService;

        public ServerProtocolService()
        {
            _networkConnectionWrapperService = IOCContainer.Container.Resolve<INetworkConnectionWrapperService>();
        }

        public async Task GetAndSetServerProtocolAsync()
        {
            var response = await _networkConnectionWrapperService.GetServerProtocolAsync();
            await ParseServerProtocol(response);
        }

        private async Task ParseServerProtocol(string response)
        {
            await Task.Run(() =>
            {
                var convertResult = int.TryParse(MyUtils.GetXMLTagValue(response, "EldaVio"), out var serverProtocol);

                // A parsed number always replaces the stored value, even a lower one. On a failed
                // parse TryParse leaves 0, so the value changes only if the stored one is
                // negative.
                if(convertResult || (!convertResult && Config.ServerProtocol < serverProtocol))
                {
                    Config.ServerProtocol = serverProtocol;
                }
            });
        }
    }
}
