/*
 * Runs a background polling loop that wakes every two seconds, publishes the device location
 * inside the app and reports nearby beacons to the server. Each kind of work has its own timestamp
 * field, so location runs every Config.ServerUpdateFrequency seconds and beacons every
 * Config.BeaconsSendingIntervalSeconds, each on its own schedule. Locations go out through
 * MessagingCenter on the main thread. Beacon readings are filtered, enriched from telemetry frames
 * and sent together with the last known location. Errors in one pass are logged, and the loop
 * keeps going until the cancellation token fires.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Bluetooth;
using Autofac;
using EldaVio.Globals;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using EldaVio.Shared.Services.Network;
using UniversalBeacon.Library.Core.Entities;
using UniversalBeacon.Sample.Models;
using Xamarin.Essentials;
using Xamarin.Forms;
using OpenNETCF.IoC;

namespace EldaVio.Services
{
    public class GetLocationService
    {
        /// <summary>
        /// Stays false, so the loop in Run ends only through the cancellation token.
        /// </summary>
        private readonly bool stopping = false;

        /// <summary>
        /// Set a day in the past so the first pass fetches a location at once, as long as
        /// Config.ServerUpdateFrequency is under a day.
        /// </summary>
        private DateTime _lastLocationOperationTime;
        /// <summary>
        /// Set to now, so the first beacon report waits one full beacon interval.
        /// </summary>
        private DateTime _lastBeaconsOperationTime;

        /// <summary>
        /// Null until the first beacon pass looks up or creates the service.
        /// </summary>
        private BeaconService _beaconService;

        private readonly INetworkConnectionWrapperService _networkConnectionWrapperService;
        private readonly ILocationService _locationService;

        public GetLocationService()
        {
            _lastLocationOperationTime = DateTime.UtcNow.AddDays(-1);
            _lastBeaconsOperationTime = DateTime.UtcNow;
            _beaconService = null;
            
            _networkConnectionWrapperService = IOCContainer.Container.Resolve<INetworkConnectionWrapperService>();
            _locationService = IOCContainer.Container.Resolve<ILocationService>();
        }

        /// <summary>
        /// Reuses a BeaconService already registered in RootWorkItem.Services, and creates and
        /// registers one only when none exists.
        /// </summary>
        void StartBeaconService()
        {
            _beaconService = RootWorkItem.Services.Get<BeaconService>();
            if (_beaconService == null)
            {
                _beaconService = RootWorkItem.Services.AddNew<BeaconService>();
            }
        }

        public async Task Run(CancellationToken token)
        {
            await Task.Run(async () =>
            {
                while (!stopping)
                {
                    // Sits outside the try, so the catch-all below cannot swallow the
                    // cancellation. The delay is not tied to the token, so a cancel takes effect
                    // at the start of the next pass.
                    token.ThrowIfCancellationRequested();
                    try
                    {
                        await Task.Delay(2000);
                        // Example: with a frequency of 30 and a last run at 10:00:00, the first
                        // pass at or after 10:00:30 fetches again; the two-second ticks can
                        // stretch the gap by up to two seconds.
                        if (_lastLocationOperationTime.AddSeconds(Config.ServerUpdateFrequency) <= DateTime.UtcNow)
                        {
                            // Stamped before the fetch, so a fetch that fails or throws still
                            // waits a full interval before the next try.
                            _lastLocationOperationTime = DateTime.UtcNow;
                            // Asks for medium accuracy with a ten-second timeout; a null result is
                            // only logged.
                            Location location = await Geolocation.GetLocationAsync(new GeolocationRequest(GeolocationAccuracy.Medium, TimeSpan.FromSeconds(10)));
                            if (location != null)
                            {
                                // A mocked location is logged as an error but is still published.
                                if (location.IsFromMockProvider)
                                {
                                    Logger.GetLogger().Error("Location from mock gps");
                                }
                                // Readings with accuracy under 100 metres count as GPS and all
                                // others as IP: 35 gives GPS, 250 gives IP, and a missing accuracy
                                // also gives IP because the comparison is false.
                                EldaVio.Shared.DataModels.Location message = new Shared.DataModels.Location { Latitude = location.Latitude, Longitude = location.Longitude, TimeStamp = location.Timestamp.DateTime, Heading = 0, Accuracy = location.Accuracy, Type = location.Accuracy < 100 ? LocationType.GPS : LocationType.IP, Speed = location.Speed, HasLocation = true};
                                // Subscribers to Message_Location run on the UI thread rather than
                                // on this background task.
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    MessagingCenter.Send(message, Shared.Globals.Messages.Message_Location);
                                    Logger.GetLogger().Debug("Sent location from foreground service with Latitude {Latitude} Longitude {Longitude}", location.Latitude, location.Longitude);
                                });
                            }
                            else
                            {
                                Logger.GetLogger().Warning("Unable to get the geolocation in the foreground service");
                            }

                        }

                        // Without this permission the whole beacon branch is skipped, and its
                        // timer does not advance.
                        if (Config.CheckPermissions(Shared.Enums.Permissions.SendBeaconDataToServer))
                        {
                            if (_lastBeaconsOperationTime.AddSeconds(Config.BeaconsSendingIntervalSeconds) <= DateTime.UtcNow)
                            {
                                // Stamped before the scan, so an error below still waits a full
                                // interval.
                                _lastBeaconsOperationTime = DateTime.UtcNow;
                                List<DataModels.BluetoothDevice> myBeacons = new List<DataModels.BluetoothDevice>();
                                // When Bluetooth is off, the user is asked to enable it only if
                                // the BLE permission is already granted. If the user declines, the
                                // question comes back on each beacon interval while the adapter
                                // stays off.
                                if (!BluetoothAdapter.DefaultAdapter.IsEnabled)
                                {
                                    bool allow = await Xamarin.Essentials.Permissions.CheckStatusAsync<CustomPermissionsBLE>() == PermissionStatus.Granted;
                                    if (allow)
                                    {
                                        allow = await MyUtils.ConfirmAsync("Do you allow activating bluetooth?", null, Strings.Yes, Strings.No);
                                    }

                                    if (allow)
                                    {
                                        BluetoothAdapter.DefaultAdapter.Enable();
                                    }
                                }

                                // The beacon service is started on the first beacon pass, so
                                // scanning begins only once reporting is due.
                                if (_beaconService == null)
                                {
                                    Logger.GetLogger().Debug("starting beacon service");
                                    StartBeaconService();
                                    Logger.GetLogger().Debug("started beacon service");
                                }

                                if (_beaconService?.Beacons != null  && _beaconService.Beacons.Any())
                                {
                                    // Iterates a copy, so the loop works on a fixed snapshot of
                                    // the beacon list.
                                    foreach (Beacon beacon in _beaconService.Beacons.ToList())
                                    {
                                        string bluetoothAddress = beacon.BluetoothAddressAsString.ToUpper();
                                        // Accepts only colon-separated addresses of 17 characters,
                                        // such as "AC:23:45:67:89:AB", that start with AC, C2 or
                                        // C3; anything else is logged and skipped.
                                        if (bluetoothAddress.Length != 17 || (!bluetoothAddress.StartsWith("AC") && !bluetoothAddress.StartsWith("C2") && !bluetoothAddress.StartsWith("C3")))
                                        {
                                           Logger.GetLogger().Debug("sent beacons ignored {Beacon}", bluetoothAddress);
                                            continue;
                                        }
                                        DataModels.BluetoothDevice myBeacon = new DataModels.BluetoothDevice();
                                        // The Id drops the colons but keeps the case of the
                                        // original address, since the uppercased copy is used only
                                        // for the filter.
                                        myBeacon.Id = beacon.BluetoothAddressAsString.Replace(":", "");
                                        myBeacon.Signal = beacon.Rssi;
                                        myBeacon.Type = "T";

                                        foreach (var beaconFrame in beacon.BeaconFrames.ToList())
                                        {
                                            if (beaconFrame is TlmEddystoneFrame)
                                            {
                                                var tlmEddystoneFrame = beaconFrame as TlmEddystoneFrame;
                                                // Temperature is stored only when positive, and a
                                                // later TLM frame overwrites it. Battery is set only
                                                // alongside a positive temperature and only once,
                                                // converted from millivolts to volts, so 3000 mV
                                                // gives 3.0.
                                                if (tlmEddystoneFrame.TemperatureInC > 0)
                                                {
                                                    myBeacon.Temperature = tlmEddystoneFrame.TemperatureInC;    
                                                    if (myBeacon.BatteryVoltage == 0 && tlmEddystoneFrame.BatteryInMilliV > 0)
                                                    {
                                                        myBeacon.BatteryVoltage = tlmEddystoneFrame.BatteryInMilliV / 1000f;
                                                    }
                                                }
                                                Logger.GetLogger().Debug("beacon {BeaconId} temp {Temp} batterry {Battery}", myBeacon.Id, myBeacon.Temperature, myBeacon.BatteryVoltage);
                                            }
                                        }
                                        myBeacons.Add(myBeacon);
                                    }

                                    if (myBeacons.Any())
                                    {
                                        // Only the beacons that passed the filter are sent, with
                                        // the last known location and the current time.
                                        await _networkConnectionWrapperService.SendMessageToServerAsync(EntryType.LocationResponse, _locationService.GetLastKnownLocation(), MyUtils.GetCurrentDateTimeLong(true, false), null, myBeacons);
                                        Logger.GetLogger().Debug("sent beacons data");
                                    }
                                    else
                                    {
                                        Logger.GetLogger().Debug("no relevant beacons");
                                    }

                                    // Clearing the service's beacons after each report means the
                                    // next report covers only beacons seen since then; this also
                                    // runs when none passed the filter.
                                    _beaconService.DeleteAllBeacons();
                                }
                                else
                                {
                                    Logger.GetLogger().Debug("no beacons");
                                }

                                myBeacons = null;
                            }
                        }
                    }
                    catch (FeatureNotEnabledException)
                    {
                        Logger.GetLogger().Debug("Location services are not enabled on device");
                    }
                    catch (PermissionException)
                    {
                        Logger.GetLogger().Debug("Location services are not allowed");
                    }
                    catch (Exception ex)
                    {
                        Logger.GetLogger().Error(ex, "Error in geolocation service");
                    }
                }

            }, token);

        }
    }

    /// <summary>
    /// Declares the call operation with a default body that does nothing; CallService supplies the
    /// implementation that launches the app.
    /// </summary>
    interface ICallService
    {
        public void CallByMobile2Crm(string phoneNumber)
        {
           
           
        }

    }

}
