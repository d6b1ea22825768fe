extern alias server;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using EldaVio.Tests.Services;
using server::EldaVio.Server;

namespace EldaVio.Tests.Jobs.Misc
{
    /// <summary>
    /// A job as the user runs it: the back-end server with the sample data on a free 127.0.0.1
    /// port, and the device host started as a process on a new data folder by opening the
    /// server's .otconfig file (an employee's invitation, the first one's unless named), then
    /// driven by typed commands.
    /// </summary>
    public sealed class DeviceSession : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "EldaVio.Tests.Misc." + Guid.NewGuid().ToString("N"));
        private readonly string _otconfig;

        public DeviceSession(Action<JsonObject> changeData = null, int employee = 0)
        {
            var data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "sample-data.json"))).AsObject();
            changeData?.Invoke(data);
            Server = new ServerHost(data.ToJsonString(), ProviderServer.FreePort());
            Directory.CreateDirectory(_folder);
            _otconfig = Path.Combine(_folder, "sample.otconfig");
            File.WriteAllText(_otconfig, new JsonObject
            {
                ["Name"] = BackEnd.Str(data["Provider"], "Name"),
                ["URL"] = Server.Url,
                ["URL2"] = Server.Url,
                ["InvitationNumber"] = BackEnd.Str(Server.BackEnd.Col("Employees")[employee], "InvitationCode"),
            }.ToJsonString());
        }

        public ServerHost Server { get; }

        public string DataFolder => Path.Combine(_folder, "device");

        /// <summary>
        /// Entries the server took, of one type.
        /// </summary>
        public List<Entry> Entries(string type)
        {
            lock (Server.BackEnd.Lock)
                return Server.BackEnd.Entries.Where(e => e.Type == type).ToList();
        }

        /// <summary>
        /// Runs the device host on the session's device (the first run opens the .otconfig file)
        /// with these commands and quit; returns the screens it printed, one per command, the start
        /// first.
        /// </summary>
        public string[] Run(params string[] commands)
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
            start.ArgumentList.Add(DataFolder);
            if (!Directory.Exists(DataFolder))
            {
                start.ArgumentList.Add("--open");
                start.ArgumentList.Add(_otconfig);
            }

            using (var host = Process.Start(start))
            {
                foreach (var command in commands)
                    host.StandardInput.WriteLine(command);
                host.StandardInput.WriteLine("quit");
                var output = host.StandardOutput.ReadToEndAsync();
                host.StandardError.ReadToEndAsync();
                if (!host.WaitForExit(120000))
                    host.Kill();
                return output.Result.Split("\n> ");
            }
        }

        public void Dispose()
        {
            Server.Dispose();
            Directory.Delete(_folder, true);
        }
    }
}
