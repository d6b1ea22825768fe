using EldaVio.Tests.Jobs.Misc;
using Xunit;

namespace EldaVio.Tests.Jobs.Start
{
    public class SettingsTests
    {
        /// <summary>
        /// Privacy turned off sends TurnAppOn to the server; the startup screen chosen opens on the
        /// next start.
        /// </summary>
        [Fact]
        public void PrivacyOffReachesTheServerAndTheChosenStartupScreenOpensNextTime()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run("tap SETTINGS", "tap 1/2", "tap 2/2", "select _list Tasks", "tap _imgSend", "wait 1");
                var next = session.Run();

                Assert.Contains("1   Privacy | off", screens[2]);
                Assert.Contains("2   Startup screen | Tasks", screens[4]);
                Assert.NotEmpty(session.Entries("TurnAppOn"));
                Assert.Contains("== TasksPageX1", next[0]);
            }
        }
    }
}
