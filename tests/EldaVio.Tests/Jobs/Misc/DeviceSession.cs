extern alias server;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using EldaVio.Tests.Jobs.Start;
using server::EldaVio.Server;

namespace EldaVio.Tests.Jobs.Misc
{
    /// <summary>
    /// A job as the user runs it: the back-end server with the sample data (changed as a test
    /// needs), and the device host on a new data folder, first started by opening the server's .otconfig file (an employee's
    /// invitation, the first one's unless named), then driven by typed commands.
    /// </summary>
    public sealed class DeviceSession : IDisposable
    {
        private readonly string _folder = DeviceProcess.NewFolder();
        private readonly string _otconfig;

        public DeviceSession(Action<JsonObject> changeData = null, int employee = 0)
        {
            var data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "sample-data.json"))).AsObject();
            changeData?.Invoke(data);
            Server = new ServerHost(data.ToJsonString(), DeviceProcess.FreePort());
            _otconfig = DeviceProcess.WriteOtconfig(Server, _folder);
            var invitation = BackEnd.Str(Server.BackEnd.Col("Employees")[employee], "InvitationCode");
            File.WriteAllText(_otconfig, File.ReadAllText(_otconfig).Replace(BackEnd.Str(Server.BackEnd.Col("Employees")[0], "InvitationCode"), invitation));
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
        /// Runs the device host with these commands and quit; returns the screens it printed, the
        /// start first and then one per command.
        /// </summary>
        public string[] Run(params string[] commands)
        {
            var options = Directory.Exists(DataFolder) ? new string[0] : new[] { "--open", _otconfig };
            return DeviceProcess.Run(DataFolder, options, commands);
        }

        public void Dispose()
        {
            Server.Dispose();
            Directory.Delete(_folder, true);
        }
    }
}
