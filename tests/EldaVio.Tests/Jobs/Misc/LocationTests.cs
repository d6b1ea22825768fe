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
    }
}
