/*
 * Wraps the Plugin.Geolocator listener behind ILocationService and keeps one mutable Location
 * snapshot. StartListening checks permissions, seeds the snapshot from the platform's last known
 * location, starts the listener and attaches the handlers, retrying after exceptions. After that,
 * each position event refreshes the snapshot, restarts a stopwatch and re-raises the event to
 * subscribers. GetLastKnownLocation restarts a listener that was started but has stopped, logs
 * changes in availability and stamps the snapshot with the time since the last event. In offline
 * mode, position events also start an outbox upload at most once every 30 seconds.
 */
using Autofac;
using EldaVio.Globals;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Location = EldaVio.Shared.DataModels.Location;
using PermissionStatus = Xamarin.Essentials.PermissionStatus;
using Permissions = Xamarin.Essentials.Permissions;

namespace EldaVio.Shared.Services
{
    public class LocationService : ILocationService
    {
        /// <summary>
        /// Resolved from the container on the first position event in offline mode, not in the
        /// constructor.
        /// </summary>
        private IOutboxService _outboxService;
        private readonly IGeolocator _locator;
        /// <summary>
        /// Serializes the work in OnPositionChanged, including the snapshot update and the
        /// re-raised event.
        /// </summary>
        private readonly object _lockObject = new object();
        /// <summary>
        /// The same instance is updated in place and returned by GetLastKnownLocation, so every
        /// caller holds a reference that later events change.
        /// </summary>
        private Location _lastKnownLocation;
        /// <summary>
        /// Null until the first position event, and restarted on each one; GetLastKnownLocation
        /// reads its elapsed time.
        /// </summary>
        private Stopwatch _stopWatch;
        /// <summary>
        /// Set once the handlers are attached and cleared by StopListening; while set,
        /// StartListening does nothing and GetLastKnownLocation may restart the listener.
        /// </summary>
        private bool _alreadyStarted;
        /// <summary>
        /// Cleared when GetLastKnownLocation logs that geolocation is unavailable or disabled, and
        /// set again by the next position, so each change is logged once.
        /// </summary>
        private bool _isLocationAvailableForLog;
        /// <summary>
        /// Reentrancy guard for StartListening.
        /// </summary>
        private bool _isStarting;
        /// <summary>
        /// Time of the last outbox upload; starting at construction time means the first upload
        /// waits at least 30 seconds.
        /// </summary>
        private DateTime _startElapsTime = DateTime.UtcNow;

        public LocationService()
        {
            // Any exception here is swallowed, so the fields keep whatever values were assigned
            // before the throw.
            try
            {
                _isStarting = false;
                _isLocationAvailableForLog = true;
                _alreadyStarted = false;
                _lastKnownLocation = new Location
                {
                    HasLocation = false
                };

                _locator = CrossGeolocator.Current;
            }
            catch (Exception)
            {
            }
        }

        public event EventHandler<PositionEventArgs> PositionChanged;

        public event EventHandler<PositionErrorEventArgs> PositionError;

        private void OnPositionChanged(object sender, PositionEventArgs e)
        {
            lock (_lockObject)
            {
                // The first position after an "unavailable" or "disabled" log records that
                // geolocation is back.
                if (!_isLocationAvailableForLog)
                {
                    Logger.GetLogger().Information("!!!!!! Geolocation turned ON !!!!!! - Lat:{Latitude}, Lon:{Longitude}, TimeStamp:{Timestamp}, Accuracy:{Accuracy}",
                        e.Position.Latitude,
                        e.Position.Longitude,
                        e.Position.Timestamp,
                        e.Position.Accuracy);
                    _isLocationAvailableForLog = true;
                }

                // Restarting here makes TimeInMillisecondsSinceLastLocation count from this event.
                _stopWatch = Stopwatch.StartNew();

                if (Config.IsOfflineMode)
                {
                    if (_outboxService == null)
                    {
                        _outboxService = IOCContainer.Container.Resolve<IOutboxService>();
                    }

                    // An event 29 s after the last upload does nothing; one 30 s or more after it
                    // starts an upload and resets the time.
                    if (_startElapsTime.AddSeconds(30) <= DateTime.UtcNow)
                    {
                        // Started and not awaited, so the upload does not hold the lock.
                        Task.Run(() => { return _outboxService.SendAllOutboxItemsToServer(); });
                        _startElapsTime = DateTime.UtcNow;
                    }
                }

                _lastKnownLocation.Latitude = e.Position.Latitude;
                _lastKnownLocation.Longitude = e.Position.Longitude;
                // Both coordinates must be nonzero, so a fix exactly on the equator or the prime
                // meridian counts as no location.
                _lastKnownLocation.HasLocation = Math.Abs(_lastKnownLocation.Latitude) > 0 & Math.Abs(_lastKnownLocation.Longitude) > 0;
                _lastKnownLocation.Heading = e.Position.Heading;
                _lastKnownLocation.Speed = e.Position.Speed;
                _lastKnownLocation.Accuracy = e.Position.Accuracy;
                _lastKnownLocation.TimeStamp = e.Position.Timestamp.DateTime;
                // Accuracy below 100 counts as GPS, so 35 gives GPS and 100 gives Network.
                _lastKnownLocation.Type = _lastKnownLocation.Accuracy < 100 ? LocationType.GPS : LocationType.Network;
                // Subscribers run inside the lock, with a new Position rather than the locator's
                // object.
                if (PositionChanged != null)
                {
                    var position = ToFormsPosition(e.Position);
                    this.PositionChanged(this, new PositionEventArgs(position));
                }
            }
        }

        private void OnPositionError(object sender, PositionErrorEventArgs e)
        {
            // Every error except Unauthorized is reported as PositionUnavailable.
            var newError = e.Error == GeolocationError.Unauthorized ? GeolocationError.Unauthorized : GeolocationError.PositionUnavailable;
            if (PositionError != null)
            {
                PositionError(this, new PositionErrorEventArgs(newError));
            }
        }

        /// <summary>
        /// Builds a new Position with the same field values.
        /// </summary>
        private static Position ToFormsPosition(Position pos)
        {
            return new Position
            {
                Accuracy = pos.Accuracy,
                Altitude = pos.Altitude,
                AltitudeAccuracy = pos.AltitudeAccuracy,
                Heading = pos.Heading,
                Latitude = pos.Latitude,
                Longitude = pos.Longitude,
                Speed = pos.Speed,
                Timestamp = pos.Timestamp
            };
        }

        public double DesiredAccuracy
        {
            get { return _locator.DesiredAccuracy; }
            set { _locator.DesiredAccuracy = value; }
        }

        public bool IsListening
        {
            get { return _locator.IsListening; }
        }

        public bool SupportsHeading
        {
            get { return _locator.SupportsHeading; }
        }

        /// <summary>
        /// Granted, or Denied on iOS, returns false. Otherwise, when the platform asks for a
        /// rationale, the user's answer to the prompt is returned; in every other case it returns
        /// true.
        /// </summary>
        public async Task<bool> ShouldRequestLocationAlwaysPermission()
        {
            var statusLocationAlways = await Permissions.CheckStatusAsync<Permissions.LocationAlways>();
            if (statusLocationAlways == PermissionStatus.Granted)
            {
                return false;
            }
            else if (statusLocationAlways == PermissionStatus.Denied && DeviceInfo.Platform == DevicePlatform.iOS)
            {
                return false;
            }

            if (Permissions.ShouldShowRationale<Permissions.LocationAlways>())
            {
                return await MyUtils.ConfirmAsync(Strings.AllowBackgroundLocation, null, Strings.Accept, Strings.Deny);
            }
            else
            {
                return true;
            }
        }

        public async Task StartListening(uint minTime, double minDistance, bool includeHeading = false)
        {
            // A second call made while the first is still awaiting returns at once and does not
            // wait for it.
            if (_isStarting)
            {
                return;
            }

            _isStarting = true;
            Logger.GetLogger().Debug("entered StartListening");
            // Up to ten attempts. The loop repeats only when an exception is caught, and it is
            // skipped entirely once the handlers are attached.
            int retries = 10;
            while (!_alreadyStarted && retries > 0)
            {
                retries--;
                try
                {
                    DesiredAccuracy = 50;

                    var shouldRequestLocationAlwaysPermission = false;
                    // A one-shot flag cleared before asking, so the background prompt is offered
                    // at most once each time the flag is set.
                    if (Config.IsNeedToDisplayLocationAlwaysPermission)
                    {
                        Config.IsNeedToDisplayLocationAlwaysPermission = false;
                        shouldRequestLocationAlwaysPermission = await ShouldRequestLocationAlwaysPermission();
                    }

                    Logger.GetLogger().Debug("StartListening IsNeedToDisplayLocationPermission:{IsNeedToDisplayLocationPermission}", Config.IsNeedToDisplayLocationPermission);

                    var statusLocationAlways = await Permissions.CheckStatusAsync<Permissions.LocationAlways>();
                    Logger.GetLogger().Debug("StartListening StatusLocationAlways:{StatusLocationAlways}", statusLocationAlways);
                    var locationPermissionStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Location);
                    Logger.GetLogger().Debug("StartListening locationPermissionStatus:{LocationPermissionStatus}", locationPermissionStatus);
                    // Goes on when location is granted, or when it is denied or disabled but a
                    // permission prompt is still allowed; the calls below can then throw the
                    // permission exceptions handled here.
                    if (locationPermissionStatus == Plugin.Permissions.Abstractions.PermissionStatus.Granted
                        || (Config.IsNeedToDisplayLocationPermission && (locationPermissionStatus == Plugin.Permissions.Abstractions.PermissionStatus.Denied || locationPermissionStatus == Plugin.Permissions.Abstractions.PermissionStatus.Disabled)))
                    {
                        bool mayStartLocation = true;
                        try
                        {
                            // Seeds the snapshot so a location is available before the first
                            // event. HasLocation is set to true whatever the coordinates, and the
                            // heading is reset to 0.
                            var locationData = await Geolocation.GetLastKnownLocationAsync();
                            if (locationData != null)
                            {
                                _lastKnownLocation.Latitude = locationData.Latitude;
                                _lastKnownLocation.Longitude = locationData.Longitude;
                                _lastKnownLocation.TimeStamp = locationData.Timestamp.DateTime;
                                _lastKnownLocation.Heading = 0;
                                _lastKnownLocation.Accuracy = locationData.Accuracy;
                                _lastKnownLocation.Type = locationData.Accuracy < 100 ? LocationType.GPS : LocationType.Network;
                                _lastKnownLocation.Speed = locationData.Speed;
                                _lastKnownLocation.HasLocation = true;
                            }
                        }
                        catch (FeatureNotEnabledException)
                        {
                            Logger.GetLogger().Debug("Location services are not enabled on device");
                            mayStartLocation = false;
                        }
                        catch (PermissionException)
                        {
                            Logger.GetLogger().Debug("Location services are not allowed");
                            mayStartLocation = false;
                            // Turning the prompt flag off means a later denied status no longer
                            // passes the check above.
                            Config.IsNeedToDisplayLocationPermission = false;
                            MyUtils.Toast(Strings.PleaseAllowLocation);
                        }
                        catch (Exception ex)
                        {
                            Logger.GetLogger().Error(ex, "Error in geolocation service");
                            mayStartLocation = false;
                        }

                        if (mayStartLocation)
                        {

                            Logger.GetLogger().Debug("Will call _locator.StartListeningAsync");
                            // minTime is in milliseconds. Background updates are allowed only when
                            // LocationAlways is granted.
                            await _locator.StartListeningAsync(TimeSpan.FromMilliseconds(minTime), minDistance, includeHeading, new ListenerSettings
                            {
                                AllowBackgroundUpdates = statusLocationAlways == PermissionStatus.Granted,
                                DeferralDistanceMeters = 1,
                                DeferralTime = TimeSpan.FromSeconds(5)
                            });
                            // Once listening starts, permission prompts are allowed again.
                            Config.IsNeedToDisplayLocationPermission = true;
                            Logger.GetLogger().Debug("Called _locator.StartListeningAsync");
                            Logger.GetLogger().Debug("StartListening shouldRequestLocationAlwaysPermission: {ShouldRequestLocationAlwaysPermission}", shouldRequestLocationAlwaysPermission);
                            if (shouldRequestLocationAlwaysPermission)
                            {
                                // The variable now holds the when-in-use status; background
                                // permission is requested only after foreground access is granted.
                                statusLocationAlways = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();
                                if (statusLocationAlways == PermissionStatus.Granted)
                                {
                                    Logger.GetLogger().Debug("StartListening will request permission for location allways");
                                    await Permissions.RequestAsync<Permissions.LocationAlways>();
                                }
                            }
                        }
                    }

                    // These handlers are attached on every pass that gets this far, and also when
                    // the listener was not started. The flag set after them keeps later calls from
                    // attaching them again until StopListening removes them.
                    _locator.PositionChanged += OnPositionChanged;
                    _locator.PositionError += OnPositionError;
                    _alreadyStarted = true;
                }
                catch (GeolocationException ex)
                {
                    // An Unauthorized error while prompts are allowed turns prompts off and shows
                    // a toast. The retry with a denied status then skips starting the listener and
                    // just attaches the handlers.
                    if (Config.IsNeedToDisplayLocationPermission && ex.Error == GeolocationError.Unauthorized)
                    {
                        Logger.GetLogger().Debug("GeolocationException unauthorized permission for location");
                        Config.IsNeedToDisplayLocationPermission = false;
                        MyUtils.Toast(Strings.PleaseAllowLocation);
                    }
                    else
                    {
                        Logger.GetLogger().Error(ex, "Exception getting permission for location");
                    }

                    // Uses up one retry.
                    continue;
                }
                catch (Exception ex)
                {
                    Logger.GetLogger().Error(ex, "Exception in StartListening of the gps");
                    continue;
                }

                // Reached only when the attempt threw nothing.
                break;
            };

            // Cleared even when all ten attempts fail, so a later call can try again.
            _isStarting = false;
            Logger.GetLogger().Debug("leaving StartListening");
        }

        /// <summary>
        /// Detaches the handlers and does not await StopListeningAsync; clearing the flag makes the
        /// next StartListening run the whole sequence again.
        /// </summary>
        public void StopListening()
        {
            _locator.PositionChanged -= OnPositionChanged;
            _locator.PositionError -= OnPositionError;
            _locator.StopListeningAsync();
            _alreadyStarted = false;
        }

        /// <summary>
        /// The timeout is in seconds, and the locator's result is returned as a new Position.
        /// </summary>
        public async Task<Plugin.Geolocator.Abstractions.Position> GetPositionAsync(int timeout = 30, bool includeHeading = false, CancellationToken cancelToken = default)
        {
            return ToFormsPosition(await _locator.GetPositionAsync(TimeSpan.FromSeconds(timeout), cancelToken, includeHeading));
        }

        /// <summary>
        /// Fresh means within 60000 ms: an event 45 s ago gives true and one 61 s ago gives false.
        /// Before any event the elapsed time reads 0, so a seeded snapshot counts as fresh.
        /// </summary>
        public bool HasLocation()
        {
            var location = GetLastKnownLocation();
            return location.HasLocation && location.TimeInMillisecondsSinceLastLocation < 60000;
        }

        /// <summary>
        /// Explicit interface implementation, reachable only through ILocationService.
        /// </summary>
        bool ILocationService.IsGeoLocationEnabled()
        {
            return _locator.IsGeolocationEnabled;
        }

        public Location GetLastKnownLocation()
        {
            // Restarts a listener that was started but is no longer listening. It blocks on the
            // permission check and uses Config.GPSDelay in seconds, zero distance and heading,
            // without awaiting the start.
            if (_alreadyStarted && !_locator.IsListening && _locator.IsGeolocationAvailable && _locator.IsGeolocationEnabled)
            {
                var statusLocationAlways = Permissions.CheckStatusAsync<Permissions.LocationAlways>().GetAwaiter().GetResult();
                Logger.GetLogger().Debug("StartListeningAsync from GetLastKnownLocation");
                _ = _locator.StartListeningAsync(TimeSpan.FromSeconds(Config.GPSDelay), 0, true, new ListenerSettings
                {
                    AllowBackgroundUpdates = statusLocationAlways == PermissionStatus.Granted,
                    DeferralDistanceMeters = 1,
                    DeferralTime = TimeSpan.FromSeconds(5)
                });
            }

            // Each condition is logged only once, until a position event sets the flag again.
            if (_isLocationAvailableForLog)
            {
                if (!_locator.IsGeolocationAvailable)
                {
                    Logger.GetLogger().Information("!!!!!! Geolocation NOT available !!!!!!");
                    _isLocationAvailableForLog = false;
                }

                if (!_locator.IsGeolocationEnabled)
                {
                    Logger.GetLogger().Information("!!!!!! Geolocation NOT enabled !!!!!!");
                    _isLocationAvailableForLog = false;
                }
            }

            // Milliseconds since the last position event, or 0 if none has arrived.
            _lastKnownLocation.TimeInMillisecondsSinceLastLocation = _stopWatch?.ElapsedMilliseconds ?? 0;
            return _lastKnownLocation;
        }
    }
}
