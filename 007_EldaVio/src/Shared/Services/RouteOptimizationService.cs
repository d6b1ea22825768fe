/*
 * Sends route optimization requests through the network wrapper service and pulls results out of
 * the XML replies. OptimizaTaskRoute starts a job and returns its JobGuid, which
 * QueryRouteOptimizeStatus then takes to ask the server for that job's status.
 */
using System.Threading.Tasks;
using Autofac;
using EldaVio.Shared.Services.Network;
using EldaVio.Globals;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;

namespace EldaVio.Shared.Services
{
    public class RouteOptimizationService : IRouteOptimizationService
    {
        private readonly INetworkConnectionWrapperService _networkConnectionWrapperService;

        public RouteOptimizationService()
        {
            _networkConnectionWrapperService = IOCContainer.Container.Resolve<INetworkConnectionWrapperService>();
        }

        public async Task<string> OptimizaTaskRoute(string additionalInfo)
        {
            var resultString = await _networkConnectionWrapperService.SendMessageToServerAsync(EntryType.OptimizeTaskRoute, null, 0, additionalInfo);
            if (resultString == null)
                return null;

            // The reply's Data tag is decoded and the JobGuid tag is read from the decoded text.
            return MyUtils.GetXMLTagValue(MyUtils.DecodeData(MyUtils.GetXMLTagValue(resultString, "Data")), "JobGuid");
        }

        public async Task<string> QueryRouteOptimizeStatus(string jobGuid)
        {
            var resultString = await _networkConnectionWrapperService.SendMessageToServerAsync(EntryType.QueryRouteOptimizeStatus, null, 0, $"<JobGuid>{jobGuid}</JobGuid>");
            if (resultString == null)
                return null;

            // Only the Data tag is decoded; the status text is returned without further parsing,
            // and a null reply yields null.
            return MyUtils.DecodeData(MyUtils.GetXMLTagValue(resultString, "Data"));
        }
    }
}
