extern alias server;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using server::EldaVio.Server;
using Xunit;

namespace EldaVio.Tests.Jobs.Start
{
    /// <summary>
    /// The device host started as the README starts it, on a data folder, taking typed commands
    /// while it runs; and the back-end server with the sample data on a free 127.0.0.1 port.
    /// </summary>
    public sealed class DeviceProcess : IDisposable
    {
        private readonly Process _host;
        private readonly StringBuilder _output = new StringBuilder();

        public DeviceProcess(string dataFolder, params string[] options)
        {
            var start = new ProcessStartInfo("dotnet")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false
            };
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "DeviceHost.dll"));
            start.ArgumentList.Add("--data");
            start.ArgumentList.Add(dataFolder);
            foreach (var option in options)
                start.ArgumentList.Add(option);
            _host = Process.Start(start);
            _host.OutputDataReceived += (sender, line) =>
            {
                lock (_output)
                    _output.Append(line.Data).Append('\n');
            };
            _host.BeginOutputReadLine();
            _host.StandardError.ReadToEndAsync();
        }

        public static ServerHost StartServer()
        {
            return new ServerHost(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "sample-data.json")), FreePort());
        }

        /// <summary>
        /// A port on 127.0.0.1 that nothing listens on.
        /// </summary>
        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// The .otconfig file the server's --otconfig option writes: the first employee's invitation.
        /// </summary>
        public static string WriteOtconfig(ServerHost server, string folder)
        {
            Directory.CreateDirectory(folder);
            var file = Path.Combine(folder, "sample.otconfig");
            File.WriteAllText(file, new JsonObject
            {
                ["Name"] = BackEnd.Str(server.BackEnd.Data["Provider"], "Name"),
                ["URL"] = server.Url,
                ["URL2"] = server.Url,
                ["InvitationNumber"] = BackEnd.Str(server.BackEnd.Col("Employees")[0], "InvitationCode"),
            }.ToJsonString());
            return file;
        }

        public static string NewFolder()
        {
            return Path.Combine(Path.GetTempPath(), "EldaVio.Tests.Start." + Guid.NewGuid().ToString("N"));
        }

        public void Type(params string[] commands)
        {
            foreach (var command in commands)
                _host.StandardInput.WriteLine(command);
            _host.StandardInput.Flush();
        }

        /// <summary>
        /// Waits until the printout holds the text.
        /// </summary>
        public void WaitFor(string text)
        {
            for (var i = 0; i < 600 && !Printout().Contains(text); i++)
                Thread.Sleep(100);
            Assert.Contains(text, Printout());
        }

        private string Printout()
        {
            lock (_output)
                return _output.ToString();
        }

        /// <summary>
        /// Quits; returns the screens printed, the start first and then one per command.
        /// </summary>
        public string[] Quit()
        {
            Type("quit");
            Assert.True(_host.WaitForExit(120000), "the device host did not end on quit");
            _host.WaitForExit();
            Assert.Equal(0, _host.ExitCode);
            return Printout().Split("\n> ");
        }

        /// <summary>
        /// Starts the device host, types the commands and quits.
        /// </summary>
        public static string[] Run(string dataFolder, string[] options, params string[] commands)
        {
            using (var device = new DeviceProcess(dataFolder, options))
            {
                device.Type(commands);
                return device.Quit();
            }
        }

        public void Dispose()
        {
            if (!_host.HasExited)
                _host.Kill();
            _host.Dispose();
        }
    }
}
