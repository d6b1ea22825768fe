/*
 * Fetches the mobile devices that have been active within a given number of minutes and turns the
 * server's XML reply into MobileDevice objects. The network wrapper is resolved from the container
 * when the service is built. GetActiveDevicesAsync chooses the message type by server protocol
 * level, sends the minute filter, decodes the Data tag and hands the text to ParseActiveDevices.
 * The parser walks every Mobile element on a thread-pool task. GUID, number and coordinate fields
 * that are absent or unparseable fall back to fixed defaults, so such a device is still listed.
 * Each device is linked to an employee, a vehicle or nothing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Autofac;
using EldaVio.Globals;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services.Network;

namespace EldaVio.Shared.Services
{
    public class ActiveDevicesService : IActiveDevicesService
    {
        private readonly INetworkConnectionWrapperService _networkConnectionWrapperService;

        /// <summary>
        /// Resolves from the global container, so the container must already hold an
        /// INetworkConnectionWrapperService registration when this service is constructed.
        /// </summary>
        public ActiveDevicesService()
        {
            _networkConnectionWrapperService = IOCContainer.Container.Resolve<INetworkConnectionWrapperService>();
        }

        /// <summary>
        /// Returns null when the server gives no response, and an empty list when the reply's Data
        /// is empty; callers can tell the two apart.
        /// </summary>
        public async Task<List<MobileDevice>> GetActiveDevicesAsync(int minutes)
        {
            // Servers at protocol 19 or above get ActiveDevices, older ones ActiveDevices4Col; the
            // same threshold decides how employee names are read during parsing.
            var response = await _networkConnectionWrapperService.SendMessageToServerAsync(Config.ServerProtocol >= 19 ? EntryType.ActiveDevices : EntryType.ActiveDevices4Col, additionalContent: $"<ActivityFilter>{minutes}</ActivityFilter>");
            
            if (response == null)
            {
                return null;
            }

            return await ParseActiveDevices(MyUtils.DecodeData(MyUtils.GetXMLTagValue(response, "Data")));
        }

        private async Task<List<MobileDevice>> ParseActiveDevices(string response)
        {
            var retVal = new List<MobileDevice>();

            if (!string.IsNullOrEmpty(response))
            {
                // XML parsing runs off the calling thread; an exception from XDocument.Parse is
                // not caught here and surfaces through the awaited task.
                await Task.Run(() =>
                {
                    var doc = XDocument.Parse(response);
                    // Descendants and Element below look names up without a namespace, so
                    // namespaced elements only match once the namespace is removed from the
                    // document.
                    doc.StripNamespace();

                    foreach (var mobile in doc.Descendants("Mobile"))
                    {
                        // A missing or malformed Guid yields Guid.Empty rather than skipping the
                        // device.
                        var mGuid = Guid.TryParse(mobile.ElementValueOrEmptyString("Guid"), out var mGuidParsed) ? mGuidParsed : Guid.Empty;
                        var mobileNumber = mobile.ElementValueOrEmptyString("MobileNumber");
                        var lastPosAddress = mobile.ElementValueOrEmptyString("LastAddress");
                        // An empty address is replaced by the localized no-location text, so the
                        // device always carries a displayable address.
                        if (string.IsNullOrEmpty(lastPosAddress))
                        {
                            lastPosAddress = Strings.NoLocation;
                        }

                        var lastPosTimestamp = long.TryParse(mobile.ElementValueOrEmptyString("LastPositionTimeStampFromEpoch"), out var lastPosTimestampParsed) ? lastPosTimestampParsed : 0;
                        DateTime lastPosDateTime;

                        // A timestamp of 0, whether sent or produced by a failed parse, means no
                        // known position time and maps to DateTime.MinValue.
                        if (lastPosTimestamp != 0)
                        {
                            lastPosDateTime = MyUtils.FromUnixTime(lastPosTimestamp, false);
                        }
                        else
                        {
                            lastPosDateTime = DateTime.MinValue;
                        }

                        // Unparseable EnabledModules becomes -1, which keeps it distinct from a
                        // real value of 0.
                        var enabledModules = int.TryParse(mobile.ElementValueOrEmptyString("EnabledModules"), out var enabledModulesParsed) ? enabledModulesParsed : -1;
                        var gpsAccuracy = int.TryParse(mobile.ElementValueOrEmptyString("LastPositionAccuracy"), out var gpsAccuracyParsed) ? gpsAccuracyParsed : 0;
                        var batteryVoltage = int.TryParse(mobile.ElementValueOrEmptyString("BatLevel"), out var batteryVoltageParsed) ? batteryVoltageParsed : 255;
                        var mobileCommIcon = int.TryParse(mobile.ElementValueOrEmptyString("CommIcon"), out var mobileCommIconParsed) ? mobileCommIconParsed : 0;

                        // X is read as latitude and Y as longitude, using the invariant culture,
                        // so "48.5" parses as 48.5 whatever the device locale; NumberStyles.Any
                        // also accepts group separators, so "1,234.5" gives 1234.5.
                        var lat = double.TryParse(mobile.ElementValueOrEmptyString("X"), NumberStyles.Any, CultureInfo.InvariantCulture, out var latParsed) ? latParsed : 0;
                        var lon = double.TryParse(mobile.ElementValueOrEmptyString("Y"), NumberStyles.Any, CultureInfo.InvariantCulture, out var lonParsed) ? lonParsed : 0;

                        // Stays null when the Mobile element has neither an Employee nor a Vehicle
                        // child.
                        IAssociatedObject mobileAssociatedObject = null;

                        // These four stay 0 for employee and unassigned devices; only the vehicle
                        // branch fills the ignition and warning values.
                        int ignState = 0;
                        int carCableWarning = 0;
                        int noGpsWarning = 0;
                        int objectImageId = 0;
                        
                        var employee = mobile.Element("Employee");

                        // Employee is checked first, so a Mobile element holding both children is
                        // treated as an employee device.
                        if (employee != null)
                        {
                            var employeeGuid = Guid.TryParse(employee.ElementValueOrEmptyString("Guid"), out var employeeGuidParsed) ? employeeGuidParsed : Guid.Empty;
                            
                            string employeeName = "";
                            
                            // Protocol 19 and above sends a single Name; older servers send
                            // FirstName and LastName separately.
                            if (Config.ServerProtocol >= 19)
                            {
                                employeeName = employee.ElementValueOrEmptyString("Name");
                            }
                            else
                            {
                                string employeeFirstName = employee.ElementValueOrEmptyString("FirstName");
                                string employeeLastName = employee.ElementValueOrEmptyString("LastName");

                                // A first name "A" with last name "B" gives "A B"; with no last
                                // name it gives "A" without a trailing space.
                                employeeName = !string.IsNullOrEmpty(employeeLastName) ? $"{employeeFirstName} {employeeLastName}" : $"{employeeFirstName}";
                            }
                            
                            objectImageId = int.TryParse(employee.ElementValueOrEmptyString("ObjectImageID"), out var objectImageIdParsedEmployee) ? objectImageIdParsedEmployee : 0;

                            mobileAssociatedObject = new Employee(employeeGuid, employeeName);
                        }
                        else
                        {
                            var vehicle = mobile.Element("Vehicle");

                            if (vehicle != null)
                            {
                                Guid vehicleGuid = Guid.TryParse(vehicle.ElementValueOrEmptyString("Guid"), out var vehicleGuidParsed) ? vehicleGuidParsed : Guid.Empty;
                                string vehicleVIN = vehicle.ElementValueOrEmptyString("VIN");
                                // This parse uses the invariant culture, like the coordinates
                                // above.
                                double vehicleOdometer = double.TryParse(vehicle.ElementValueOrEmptyString("Odometer"), NumberStyles.Any, CultureInfo.InvariantCulture, out var vehicleOdometerParsed) ? vehicleOdometerParsed : 0;
                                // Ignition and the two warning flags are read from the Mobile
                                // element, not from the Vehicle child.
                                ignState = int.TryParse(mobile.ElementValueOrEmptyString("Ign"), out var ignStateParsed) ? ignStateParsed : 0;
                                objectImageId = int.TryParse(vehicle.ElementValueOrEmptyString("ObjectImageID"), out var objectImageIdParsed) ? objectImageIdParsed : 0;
                                carCableWarning = int.TryParse(mobile.ElementValueOrEmptyString("ShowCarBatConnWarn"), out var carCableWarningParsed) ? carCableWarningParsed : 0;
                                noGpsWarning = int.TryParse(mobile.ElementValueOrEmptyString("ShowNoGpsWarn"), out var noGpsWarningParsed) ? noGpsWarningParsed : 0;

                                mobileAssociatedObject = new Vehicle(vehicleGuid, vehicleVIN, vehicleOdometer);
                            }
                        }
                        // The argument order must match the MobileDevice constructor, since
                        // several neighbouring parameters are ints and a swap would still compile.
                        retVal.Add(new MobileDevice(mGuid, mobileNumber, lastPosAddress, lastPosDateTime, lat, lon, mobileAssociatedObject, enabledModules, gpsAccuracy, batteryVoltage, mobileCommIcon, ignState, carCableWarning, noGpsWarning, objectImageId));
                    }
                });
            }

            return retVal;
        }
    }
}
