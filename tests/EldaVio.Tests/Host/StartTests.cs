using System.IO;
using EldaVio.Tests.Jobs.Start;
using Xunit;

namespace EldaVio.Tests.Host
{
    public class StartTests
    {
        /// <summary>
        /// The device host started on a new data folder (a new install: no provider stored) runs
        /// MainActivity, which shows the splash and over it the page to sign in or sign up; typed
        /// commands reach that page and quit ends the program.
        /// </summary>
        [Fact]
        public void NewInstallShowsTheSplashThenTheWelcomePage()
        {
            var data = DeviceProcess.NewFolder();
            var screens = DeviceProcess.Run(data, new string[0], "tap Sign in", "type txtUserName demo");

            Assert.Contains("== WelcomePage  (modal over SplashScreenPage)", screens[0]);
            Assert.Contains("#txtUserName = demo", screens[2]);
            Assert.True(File.Exists(Path.Combine(data, "files", "EldaVio.db")));
            Directory.Delete(data, true);
        }
    }
}
