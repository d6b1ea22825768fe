using System;
using EldaVio.Shared.Enums;
using Strings = EldaVio.Globals.Strings;

namespace EldaVio.Shared.DataModels
{
    /// <summary>
    /// A position fix as the app keeps and sends it. Speed and Heading may be missing and are
    /// then sent as 0.
    /// </summary>
    public class Location
    {
        public LocationType Type { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double? Heading { get; set; }
        public double? Speed { get; set; }
        public double? Accuracy { get; set; }
        public DateTime TimeStamp { get; set; }
        public bool HasLocation { get; set; }
        public long TimeInMillisecondsSinceLastLocation { get; set; }

        public Location()
        {
        }

        /// <summary>
        /// gpsTimeStamp is in milliseconds since 1970-01-01, the same scale the request line
        /// sends, so a fix read back from an outbox item goes out with its original time.
        /// </summary>
        public Location(LocationType type, double latitude, double longitude, double? heading, double? speed, long gpsTimeStamp, bool hasLocation)
        {
            Type = type;
            Latitude = latitude;
            Longitude = longitude;
            Heading = heading;
            Speed = speed;
            TimeStamp = new DateTime(1970, 1, 1).AddMilliseconds(gpsTimeStamp);
            HasLocation = hasLocation;
        }

        /// <summary>
        /// The age of the fix in whole minutes, e.g. "3 minutes".
        /// </summary>
        public string GetTimePassedLocation()
        {
            return $"{(long)TimeSpan.FromMilliseconds(TimeInMillisecondsSinceLastLocation).TotalMinutes} {Strings.Minutes}";
        }
    }
}
