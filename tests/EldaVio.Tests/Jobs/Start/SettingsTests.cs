using System.IO;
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
            var folder = DeviceProcess.NewFolder();
            var data = Path.Combine(folder, "device");
            using (var server = DeviceProcess.StartServer())
            {
                var screens = DeviceProcess.Run(data, new[] { "--open", DeviceProcess.WriteOtconfig(server, folder) },
                    "tap SETTINGS", "tap 1/2", "tap 2/2", "select _list Tasks", "tap _imgSend", "wait 1");
                var next = DeviceProcess.Run(data, new string[0]);

                Assert.Contains("1   Privacy | off", screens[2]);
                Assert.Contains("2   Startup screen | Tasks", screens[4]);
                lock (server.BackEnd.Lock)
                    Assert.Contains(server.BackEnd.Entries, e => e.Type == "TurnAppOn");
                Assert.Contains("== TasksPageX1", next[0]);
            }
            Directory.Delete(folder, true);
        }
    }
}
