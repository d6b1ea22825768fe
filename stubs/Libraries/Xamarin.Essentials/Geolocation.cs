// Stands in for Xamarin.Essentials.Geolocation (Android): the device's fixes, which the device host reports through
// CrossGeolocator.SetPosition.
using System;
using System.Threading.Tasks;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;

namespace Xamarin.Essentials
{
    public enum GeolocationAccuracy { Default, Lowest, Low, Medium, High, Best }

    public class GeolocationRequest
    {
        public GeolocationRequest(GeolocationAccuracy accuracy, TimeSpan timeout)
        {
            DesiredAccuracy = accuracy;
            Timeout = timeout;
        }

        public GeolocationAccuracy DesiredAccuracy { get; set; }

        public TimeSpan Timeout { get; set; }
    }

    public class Location
    {
        public Location(double latitude, double longitude, DateTimeOffset timestamp)
        {
            Latitude = latitude;
            Longitude = longitude;
            Timestamp = timestamp;
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public DateTimeOffset Timestamp { get; set; }
        public double? Accuracy { get; set; }
        public double? Speed { get; set; }
        public bool IsFromMockProvider { get; set; }
    }

    public class FeatureNotEnabledException : InvalidOperationException
    {
    }

    public static class Geolocation
    {
        /// <summary>The last fix, or null before the first.</summary>
        public static async Task<Location> GetLastKnownLocationAsync() =>
            ToLocation(await CrossGeolocator.Current.GetLastKnownLocationAsync());

        /// <summary>The device's fix, or null when none comes within the request's timeout.</summary>
        public static async Task<Location> GetLocationAsync(GeolocationRequest request)
        {
            try
            {
                return ToLocation(await CrossGeolocator.Current.GetPositionAsync(request.Timeout));
            }
            catch (GeolocationException)
            {
                return null;
            }
        }

        static Location ToLocation(Position position) => position == null ? null
            : new Location(position.Latitude, position.Longitude, position.Timestamp) { Accuracy = position.Accuracy, Speed = position.Speed };
    }
}
