using System;
using System.Diagnostics;
using System.IO;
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
            var data = Path.Combine(Path.GetTempPath(), "EldaVio.Tests.Start." + Guid.NewGuid().ToString("N"));
            var start = new ProcessStartInfo("dotnet")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false
            };
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "DeviceHost.dll"));
            start.ArgumentList.Add("--data");
            start.ArgumentList.Add(data);

            using (var host = Process.Start(start))
            {
                host.StandardInput.WriteLine("tap Sign in");
                host.StandardInput.WriteLine("type txtUserName demo");
                host.StandardInput.WriteLine("quit");
                var output = host.StandardOutput.ReadToEndAsync();
                host.StandardError.ReadToEndAsync();

                Assert.True(host.WaitForExit(120000), "the device host did not end on quit");
                Assert.Equal(0, host.ExitCode);
                var screens = output.Result.Split("> ");
                Assert.Contains("== WelcomePage  (modal over SplashScreenPage)", screens[0]);
                Assert.Contains("#txtUserName = demo", screens[2]);
            }
            Assert.True(File.Exists(Path.Combine(data, "files", "EldaVio.db")));
            Directory.Delete(data, true);
        }
    }
}
