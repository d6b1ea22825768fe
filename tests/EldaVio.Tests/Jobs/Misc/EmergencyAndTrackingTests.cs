using System.Linq;
using Xunit;

namespace EldaVio.Tests.Jobs.Misc
{
    public class EmergencyAndTrackingTests
    {
        /// <summary>
        /// The emergency tile sends EmergencyResponse with the device's fix and calls the company's
        /// emergency number.
        /// </summary>
        [Fact]
        public void EmergencyReportsTheFixAndCallsTheCallCenter()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run("location 32.8190 34.9980", "tap EMERGENCY", "wait 1");

                Assert.Contains("phone call: 100", screens[2]);
                Assert.Single(session.Entries("EmergencyResponse"));
                lock (session.Server.BackEnd.Lock)
                    Assert.Equal(32.819, session.Server.BackEnd.Devices.Values.Single().Latitude, 3);
            }
        }

        /// <summary>
        /// At start the app reports itself on (TurnMobileAppOn with the device information), the
        /// background tracking sends the first fix through the outbox, and a location request
        /// pushed by the server is answered at once.
        /// </summary>
        [Fact]
        public void TheAppReportsItselfOnTracksAndAnswersALocationRequest()
        {
            using (var session = new DeviceSession())
            {
                session.Run("location 32.8190 34.9980", "wait 3", "push MessageType=3", "wait 1");

                Assert.Contains("<DeviceInformation><OtVersion>", Assert.Single(session.Entries("TurnMobileAppOn")).Payload);
                Assert.NotEmpty(session.Entries("LocationResponse"));
                Assert.Single(session.Entries("Location"));
            }
        }
    }
}
