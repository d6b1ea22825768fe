using System.Linq;
using Xunit;

namespace EldaVio.Tests.Jobs.Misc
{
    public class AttendanceTests
    {
        /// <summary>
        /// The sample employee must name a customer within 5 km on clocking in: with a location fix
        /// she picks the customer from the layer's POIs around her, and the clock-in reaches the
        /// server through the outbox carrying the customer's number.
        /// </summary>
        [Fact]
        public void ClockInWithACustomerNearbyReachesTheServer()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run("location 32.8190 34.9980", "tap ATTENDANCE", "tap \"Clock in\"",
                    "select ListViewParentPois 0", "select ListViewPois \"Harbor Cafe\"", "wait 1");

                Assert.Contains("PoiSearchPageX1", screens[3]);
                Assert.Contains("Entry will be sent soon", screens[5]);
                var clockIn = Assert.Single(session.Entries("ClockIn"));
                Assert.Contains("<AdditionalInfo>C-100</AdditionalInfo>", clockIn.Payload);
            }
        }
    }
}
