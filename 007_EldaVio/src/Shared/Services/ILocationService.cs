using System;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;
using Location = EldaVio.Shared.DataModels.Location;

namespace EldaVio.Shared.Services
{
    public interface ILocationService
    {
        event EventHandler<PositionEventArgs> PositionChanged;

        event EventHandler<PositionErrorEventArgs> PositionError;

        double DesiredAccuracy { get; set; }

        bool IsListening { get; }

        bool SupportsHeading { get; }

        Task<bool> ShouldRequestLocationAlwaysPermission();

        /// <summary>
        /// minTime is in milliseconds; a minDistance of 0 makes updates depend on time alone.
        /// </summary>
        Task StartListening(uint minTime, double minDistance = 0, bool includeHeading = false);

        void StopListening();

        Task<Position> GetPositionAsync(int timeout = 30, bool includeHeading = false, CancellationToken cancelToken = default);

        bool HasLocation();

        bool IsGeoLocationEnabled();

        /// <summary>
        /// The shared, live location object, never null; HasLocation tells whether it holds a fix.
        /// </summary>
        Location GetLastKnownLocation();
    }
}
