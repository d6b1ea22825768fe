using System.Linq;
using Xunit;

namespace EldaVio.Tests.Jobs.Misc
{
    public class LocationTests
    {
        /// <summary>
        /// The location menu shows the fix the device reported, sends it to the server on request
        /// and shows it on the map.
        /// </summary>
        [Fact]
        public void TheLocationMenuShowsSendsAndMapsTheFix()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run("location 32.8190 34.9980", "tap LOCATION", "tap \"GPS info\"", "back",
                    "tap LOCATION", "tap \"Send location\"", "wait 1", "tap LOCATION", "tap \"Show on map\"");

                Assert.Contains("0   Latitude | 32.819", screens[3]);
                Assert.Contains("Entry will be sent soon", screens[6]);
                lock (session.Server.BackEnd.Lock)
                    Assert.Equal(32.819, session.Server.BackEnd.Devices.Values.Single().Latitude, 3);
                Assert.Contains("0   Me | 32.819,34.998", screens[9]);
            }
        }

        /// <summary>
        /// With the SendBeaconDataToServer permission the app asks to switch Bluetooth on and scans
        /// for beacons; the next location entry carries the beacon it keeps, with its signal and
        /// telemetry, and not the one whose address it skips.
        /// </summary>
        [Fact]
        public void HeardBeaconsGoWithTheLocationEntry()
        {
            using (var session = new DeviceSession(data => data["Company"]["Config"]["Permissions"] = "42120DF9"))
            {
                session.Run("wait 34", "answer Yes", "beacon AC:23:3F:A0:01:02 -61 21.5 2950", "beacon 11:22:33:44:55:66 -70", "wait 31");

                Assert.Equal("T;AC233FA00102;2.95;21.5;-61", Assert.Single(session.Entries("LocationResponse"), e => e.Beacons != "").Beacons);
            }
        }
    }
}
