/*
 * Fetches the employee list from the server and turns it into (id, name, flag, text) tuples.
 * GetEmployeesAsync sends a RequestEMPList message through the network wrapper resolved from the
 * container, takes the decoded Data tag and passes it to ParseEmployees. ParseEmployees reads each
 * E element on a background task.
 */
using Autofac;
using EldaVio.Globals;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services.Network;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace EldaVio.Shared.Services
{
    public class EmployeesService : IEmployeesService
    {
        private readonly INetworkConnectionWrapperService _networkConnectionWrapperService;

        public EmployeesService()
        {
            _networkConnectionWrapperService = IOCContainer.Container.Resolve<INetworkConnectionWrapperService>();
        }

        public async Task<List<Tuple<Guid, string, bool, string>>> GetEmployeesAsync()
        {
            var response = await _networkConnectionWrapperService.SendMessageToServerAsync(EntryType.RequestEMPList, null, 0, "", null);

            // A null response yields null rather than an empty list, so callers can tell a failed
            // request from an empty roster.
            if (response == null)
            {
                return null;
            }
            
            return await ParseEmployees(response.GetXMLTagValue("Data").DecodeData());
        }

        private async Task<List<Tuple<Guid, string, bool, string>>> ParseEmployees(string response)
        {
            var retVal = new List<Tuple<Guid, string, bool, string>>();
            // Null or empty text gives an empty list without parsing; malformed XML makes
            // XDocument.Parse throw.
            if (!string.IsNullOrEmpty(response))
            {
                await Task.Run(() =>
                {
                    var xDocument = XDocument.Parse(response);
                    xDocument.StripNamespace();

                    foreach (var xmlEmployee in xDocument.Descendants("E"))
                    {
                        // An unparsable or absent G still lists the employee, with Guid.Empty as
                        // the id; the last two tuple items are always false and "".
                        var employeeId = Guid.TryParse(xmlEmployee.ElementValueOrEmptyString("G"), out var g) ? g : Guid.Empty;
                        var employeeName = xmlEmployee.ElementValueOrEmptyString("N");

                        retVal.Add(new Tuple<Guid, string, bool, string>(employeeId, employeeName, false, ""));
                    }
                });
            }

            return retVal;
        }
    }
}
