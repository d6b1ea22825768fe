/*
 * Looks up provider data through the network wrapper resolved from the container at construction.
 * One path returns a provider's two URLs, the other the first Provider parsed from an invitation
 * lookup. Both return null when the wrapper gives a null response. Both do their parsing inside
 * Task.Run.
 */
using Autofac;
using EldaVio.Globals;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services.Network;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EldaVio.Shared.Services
{
    public class ProvidersService : IProvidersService
    {
        private readonly INetworkConnectionWrapperService _networkConnectionWrapperService;

        public ProvidersService()
        {
            _networkConnectionWrapperService = IOCContainer.Container.Resolve<INetworkConnectionWrapperService>();
        }

        public async Task<List<string>> GetURLsByProviderNameAsync(string providerName)
        {
            var response = await _networkConnectionWrapperService.GetURLsByProviderNameAsync(providerName);

            if (response == null)
            {
                return null;
            }

            return await ParseUrls(response);
        }

        public async Task<Provider> GetProviderAsync(string invitationNumber)
        {
            var response = await _networkConnectionWrapperService.GetProviderAsync(invitationNumber);

            if(response == null)
            {
                return null;
            }

            var providers = await ParseProviders(response);

            // A response with no Provider elements gives null, the same result as a failed
            // request; any extra providers are ignored.
            return providers.Count > 0 ? providers[0] : null;
        }

        private async Task<List<string>> ParseUrls(string response)
        {
            return await Task.Run(() =>
            {
                // The list always has two entries in fixed order: index 0 from URL and index 1
                // from URL2.
                var urlList = new List<string>()
                {
                    MyUtils.GetXMLTagValue(response, "URL"),
                    MyUtils.GetXMLTagValue(response, "URL2")
                };

                return urlList;
            });
        }

        private async Task<List<Provider>> ParseProviders(string response)
        {
            return await Task.Run(() =>
            {
                var retVal = new List<Provider>();                

                var xDocument = System.Xml.Linq.XDocument.Parse(response);
                xDocument.StripNamespace();

                // Descendants matches Provider elements at any depth, so nested or wrapped layouts
                // both parse.
                foreach (var xmlProvider in xDocument.Descendants("Provider"))
                {
                    // Every element except LogoImage_256_Light is required: a missing one makes
                    // .Value throw a NullReferenceException, while a missing logo yields null.
                    var provider = new Provider(xmlProvider.Element("Name").Value,
                        xmlProvider.Element("SendSMSNumber").Value,
                        xmlProvider.Element("URL").Value,
                        xmlProvider.Element("URL2").Value,
                        xmlProvider.Element("RegisterURL").Value,
                        xmlProvider.Element("DemoVersionDetails").Value,
                        xmlProvider.Element("ContactUs").Value,
                        xmlProvider.Element("LogoImage_256_Light")?.Value,
                        xmlProvider.Element("IsRegistered").Value.Equals("1"),
                        xmlProvider.Element("IsDemo").Value.Equals("1"));
                    retVal.Add(provider);
                }

                return retVal;
            });
        }
    }
}
