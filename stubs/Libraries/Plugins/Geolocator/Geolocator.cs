// Stands in for Plugin.Geolocator: the position comes from the device host through CrossGeolocator.SetPosition.
using System;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;

namespace Plugin.Geolocator.Abstractions
{
    public enum GeolocationError { PositionUnavailable, Unauthorized }

    public class GeolocationException : Exception
    {
        public GeolocationException(GeolocationError error) : base("A geolocation error occured: " + error) => Error = error;

        public GeolocationError Error { get; }
    }

    public class Position
    {
        public Position()
        {
        }

        public Position(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public DateTimeOffset Timestamp { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Altitude { get; set; }
        public double Accuracy { get; set; }
        public double AltitudeAccuracy { get; set; }
        public double Heading { get; set; }
        public double Speed { get; set; }
    }

    public class PositionEventArgs : EventArgs
    {
        public PositionEventArgs(Position position) => Position = position;

        public Position Position { get; }
    }

    public class PositionErrorEventArgs : EventArgs
    {
        public PositionErrorEventArgs(GeolocationError error) => Error = error;

        public GeolocationError Error { get; }
    }

    public class ListenerSettings
    {
        public bool AllowBackgroundUpdates { get; set; }
        public double? DeferralDistanceMeters { get; set; }
        public TimeSpan? DeferralTime { get; set; }
    }

    public interface IGeolocator
    {
        double DesiredAccuracy { get; set; }
        bool IsListening { get; }
        bool SupportsHeading { get; }
        bool IsGeolocationAvailable { get; }
        bool IsGeolocationEnabled { get; }

        event EventHandler<PositionEventArgs> PositionChanged;
        event EventHandler<PositionErrorEventArgs> PositionError;

        Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false);
        Task<Position> GetLastKnownLocationAsync();
        Task<bool> StartListeningAsync(TimeSpan minimumTime, double minimumDistance, bool includeHeading = false, ListenerSettings listenerSettings = null);
        Task<bool> StopListeningAsync();
    }
}

namespace Plugin.Geolocator
{
    public static class CrossGeolocator
    {
        static readonly GeolocatorImplementation Implementation = new GeolocatorImplementation();

        public static IGeolocator Current => Implementation;

        /// <summary>The device host reports a location fix here; listeners get it at once.</summary>
        public static void SetPosition(Position position) => Implementation.Report(position);
    }

    sealed class GeolocatorImplementation : IGeolocator
    {
        readonly object _lock = new object();
        Position _last;
        TaskCompletionSource<Position> _next = new TaskCompletionSource<Position>(TaskCreationOptions.RunContinuationsAsynchronously);

        public double DesiredAccuracy { get; set; } = 100;
        public bool IsListening { get; private set; }
        public bool SupportsHeading => true;
        public bool IsGeolocationAvailable => true;
        public bool IsGeolocationEnabled => true;

        public event EventHandler<PositionEventArgs> PositionChanged;
        public event EventHandler<PositionErrorEventArgs> PositionError;

        /// <summary>The last fix, or the next one within the timeout.</summary>
        public async Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false)
        {
            Task<Position> next;
            lock (_lock)
            {
                if (_last != null)
                    return _last;
                next = _next.Task;
            }
            var wait = Task.Delay(timeout ?? Timeout.InfiniteTimeSpan, token ?? CancellationToken.None);
            if (await Task.WhenAny(next, wait) == next)
                return await next;
            token?.ThrowIfCancellationRequested();
            throw new GeolocationException(GeolocationError.PositionUnavailable);
        }

        /// <summary>The last fix, or null before the first.</summary>
        public Task<Position> GetLastKnownLocationAsync()
        {
            lock (_lock)
                return Task.FromResult(_last);
        }

        public Task<bool> StartListeningAsync(TimeSpan minimumTime, double minimumDistance, bool includeHeading = false, ListenerSettings listenerSettings = null)
        {
            IsListening = true;
            return Task.FromResult(true);
        }

        public Task<bool> StopListeningAsync()
        {
            IsListening = false;
            return Task.FromResult(true);
        }

        internal void Report(Position position)
        {
            TaskCompletionSource<Position> next;
            lock (_lock)
            {
                if (position.Timestamp == default)
                    position.Timestamp = DateTimeOffset.UtcNow;
                _last = position;
                next = _next;
                _next = new TaskCompletionSource<Position>(TaskCreationOptions.RunContinuationsAsynchronously);
            }
            next.TrySetResult(position);
            if (IsListening)
                PositionChanged?.Invoke(this, new PositionEventArgs(position));
        }
    }
}
