using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using EldaVio.Shared.Enums;
using SQLite;
using Xunit;

namespace EldaVio.Tests.Jobs.Start
{
    /// <summary>
    /// A new device comes to the server as the README says: by an invitation code typed on the
    /// code page (the provider directory set on the device), an opened .otconfig file, or a phone
    /// signup; then it loads its config and its data.
    /// </summary>
    public class ConnectTests
    {
        private const string SignIn = "tap Sign in";

        [Fact]
        public void AnInvitationCodeConnectsANewDeviceWhoseTaskConfirmationTheServerAcknowledges()
        {
            var folder = DeviceProcess.NewFolder();
            using (var server = DeviceProcess.StartServer())
            {
                var screens = DeviceProcess.Run(folder, new[] { "--directory", server.Url },
                    SignIn, "type txtPassword SMPL1001", "tap btnLogin", "tap TASKS", "tap filter.png", "tap Clear",
                    "select \"Install water filter\"", "select MenuListView Confirm", "wait 2");

                Assert.Contains("== MainMenuPage", screens[3]);
                Assert.Contains("Repair pressure valve", screens[6]);
                Assert.Contains("toast: Entry will be sent soon", screens[8]);
                lock (server.BackEnd.Lock)
                {
                    Assert.Equal("Acknowledged", server.BackEnd.Data["Tasks"][0]["Status"].ToString());
                    Assert.Single(server.BackEnd.Entries, e => e.Type == "ConfirmTask");
                }
            }

            using (var database = new SQLiteConnection(Path.Combine(folder, "files", "EldaVio.db")))
            {
                Assert.Equal(2, database.ExecuteScalar<int>("select count(*) from Task"));
                Assert.Equal((int)TaskStatus.Acknowledged, database.ExecuteScalar<int>("select Status from Task where Number = ?", "1001"));
                Assert.True(database.ExecuteScalar<int>("select count(*) from FormField") > 0);
                Assert.True(database.ExecuteScalar<int>("select count(*) from Poi") > 0);
                Assert.True(database.ExecuteScalar<int>("select count(*) from CatalogItem") > 0);
                Assert.Equal((int)OutboxItemStatus.AckFromServer,
                    database.ExecuteScalar<int>("select Status from OutboxItem where EntryType = ?", (int)EntryType.ConfirmTask));
            }
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The opened file registers the device; the next start connects with the stored provider
        /// and device id, and a start without the server runs on the stored config.
        /// </summary>
        [Fact]
        public void AnOpenedOtconfigFileProvisionsTheDeviceAndLaterStartsUseTheStoredConfig()
        {
            var folder = DeviceProcess.NewFolder();
            var data = Path.Combine(folder, "device");
            using (var server = DeviceProcess.StartServer())
            {
                var first = DeviceProcess.Run(data, new[] { "--open", DeviceProcess.WriteOtconfig(server, folder) });
                long firstSeen;
                lock (server.BackEnd.Lock)
                    firstSeen = server.BackEnd.Devices.Values.Single().LastSeen;

                var second = DeviceProcess.Run(data, new string[0]);

                Assert.Contains("== MainMenuPage", first[0]);
                Assert.Contains("== MainMenuPage", second[0]);
                lock (server.BackEnd.Lock)
                    Assert.True(server.BackEnd.Devices.Values.Single().LastSeen > firstSeen);
            }

            var offline = DeviceProcess.Run(data, new string[0], "wait 3");
            Assert.Contains("link    TASKS", offline[1]);
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// After an app update the provider's URLs are asked for again; with no server answering,
        /// the start keeps the stored URLs and runs on the stored config.
        /// </summary>
        [Fact]
        public void AStartAfterAnUpdateWithoutTheServerRunsOnTheStoredConfig()
        {
            var folder = DeviceProcess.NewFolder();
            var data = Path.Combine(folder, "device");
            using (var server = DeviceProcess.StartServer())
                DeviceProcess.Run(data, new[] { "--open", DeviceProcess.WriteOtconfig(server, folder) });
            using (var database = new SQLiteConnection(Path.Combine(data, "files", "EldaVio.db")))
                database.Execute("update KeyValuePair set Value = ? where Key = ?", "0.9", "LastVersion");

            var offline = DeviceProcess.Run(data, new string[0], "wait 3");

            Assert.Contains("link    TASKS", offline[1]);
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The number's code comes by SMS (the server prints it); the directory knows the number at
        /// two providers, and the one chosen from the list gives the connection code.
        /// </summary>
        [Fact]
        public void APhoneSignupConnectsToTheServerChosenFromTheList()
        {
            var folder = DeviceProcess.NewFolder();
            var console = Console.Out;
            var sms = new StringWriter();
            Console.SetOut(TextWriter.Synchronized(sms));
            try
            {
                using (var server = DeviceProcess.StartServer())
                using (var device = new DeviceProcess(folder, "--directory", server.Url))
                {
                    device.Type("tap Sign up", "select Israel", "type phoneNumber 501234567", "tap checkmark.png", "answer Yes");
                    Match code = null;
                    for (var i = 0; i < 600 && !(code = Regex.Match(sms.ToString(), @"verification code is (\d{6})")).Success; i++)
                        Thread.Sleep(100);
                    Assert.True(code.Success, "no SMS");
                    device.Type(Enumerable.Range(0, 6).Select(i => $"type codeDigit{i + 1} {code.Groups[1].Value[i]}").ToArray());
                    device.Type("tap checkmark_white.png", "select \"Sample Provider\"");
                    var screens = device.Quit();

                    Assert.Contains("== SignupCodePage", screens[5]);
                    Assert.Contains("Harbor Services", screens[12]);
                    Assert.Contains("== MainMenuPage", screens[13]);
                    lock (server.BackEnd.Lock)
                        Assert.Equal("Dana Levi", server.BackEnd.Employee(server.BackEnd.Devices.Values.Single().EmployeeGuid)["Name"].ToString());
                }
            }
            finally
            {
                Console.SetOut(console);
            }
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The manager's device must log in: a wrong password brings the login page back, the right
        /// one the main menu with its Logout tile, which asks for the login again.
        /// </summary>
        [Fact]
        public void TheManagerLogsInAfterAWrongPasswordAndLogsOut()
        {
            var folder = DeviceProcess.NewFolder();
            using (var server = DeviceProcess.StartServer())
            {
                var screens = DeviceProcess.Run(folder, new[] { "--directory", server.Url },
                    SignIn, "type txtPassword SMPL1002", "tap btnLogin",
                    "type _entryEmployeeNumber 102", "type _entryEmployeePassword 9999", "tap OK",
                    "type _entryEmployeeNumber 102", "type _entryEmployeePassword 5678", "tap OK", "tap LOGOUT");

                Assert.Contains("== LoginPage", screens[3]);
                Assert.Contains("#_entryEmployeeNumber (Employee number) =\n", screens[6]);
                Assert.Contains("link    TASKS OTHERS", screens[9]);
                Assert.Contains("== LoginPage", screens[10]);
            }
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The server answers AuthenticationRequired for an employee who signs in elsewhere: the
        /// authentication page's renderer opens the provider's sign-in view, and the employee's own
        /// password there brings his main menu and config.
        /// </summary>
        [Fact]
        public void AnEmployeeWhoSignsInElsewhereSignsInAtTheProviderAndGetsHisMainMenu()
        {
            var folder = DeviceProcess.NewFolder();
            using (var server = DeviceProcess.StartServer())
            {
                var screens = DeviceProcess.Run(folder, new[] { "--directory", server.Url }, SignIn, "type txtPassword SMPL1003", "tap btnLogin",
                    "type \"User name\" 103", "type Password 4321", "tap \"Sign in\"", "wait 6");

                Assert.Contains("== SignInPage \"Sign in\"  (modal over AuthenticationPage)", screens[3]);
                Assert.Contains("== MainMenuPage", screens[7]);
            }
            using (var database = new SQLiteConnection(Path.Combine(folder, "files", "EldaVio.db")))
            {
                Assert.Equal("Lior Katz", database.ExecuteScalar<string>("select Value from KeyValuePair where Key = ?", "EmployeeName"));
            }
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The device keeps no clear copy of the manager's password; with the server gone, the
        /// right password still logs him in on the stored config and a wrong one does not.
        /// </summary>
        [Fact]
        public void TheManagersPasswordIsNotStoredInClearAndStillLogsHimInOffline()
        {
            var folder = DeviceProcess.NewFolder();
            using (var server = DeviceProcess.StartServer())
                DeviceProcess.Run(folder, new[] { "--directory", server.Url },
                    SignIn, "type txtPassword SMPL1002", "tap btnLogin", "type _entryEmployeeNumber 102", "type _entryEmployeePassword 5678", "tap OK");
            using (var database = new SQLiteConnection(Path.Combine(folder, "files", "EldaVio.db")))
                Assert.NotEqual("5678", database.ExecuteScalar<string>("select Value from KeyValuePair where Key = ?", "LastEmployeePassword"));

            var offline = DeviceProcess.Run(folder, new string[0], "wait 5",
                "type _entryEmployeeNumber 102", "type _entryEmployeePassword 9999", "tap OK", "wait 5",
                "type _entryEmployeeNumber 102", "type _entryEmployeePassword 5678", "tap OK", "wait 5");

            Assert.Contains("== LoginPage", offline[5]);
            Assert.Contains("link    TASKS OTHERS", offline[9]);
            Directory.Delete(folder, true);
        }
    }
}
