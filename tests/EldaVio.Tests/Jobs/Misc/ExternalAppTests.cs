using Xunit;

namespace EldaVio.Tests.Jobs.Misc
{
    public class ExternalAppTests
    {
        /// <summary>
        /// A form's external-interface field hands the meter reading to the metering app; this
        /// build of the app is not the one allowed to call it, and says so.
        /// </summary>
        [Fact]
        public void TheMeteringAppIsRefusedToThisBuildOfTheApp()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run("tap FORMS", "tap \"Meter job\"", "tap \"Read meter/button\"");

                Assert.Contains("You must be running SYTERIA version of EldaVio", screens[3]);
                Assert.Contains("== FormFieldsPageX1", screens[3]);
            }
        }
    }
}
