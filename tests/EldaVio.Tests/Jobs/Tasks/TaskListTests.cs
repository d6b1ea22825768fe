extern alias server;
using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using EldaVio.Tests.Jobs.Misc;
using EldaVio.Tests.Jobs.Start;
using server::EldaVio.Server;
using Xunit;

namespace EldaVio.Tests.Jobs.Tasks
{
    public class TaskListTests
    {
        /// <summary>
        /// The sample tasks are not due today, the list's first filter: cleared, both show; a
        /// search keeps the one at the library; two rows dragged in the editable list go to the
        /// server as the new order (ReorderTasks).
        /// </summary>
        [Fact]
        public void TheOwnListIsFilteredSearchedAndItsNewOrderReachesTheServer()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run("tap TASKS", "tap filter.png", "tap Clear", "type Search Library", "tap delete.png",
                    "tap menu.png", "select MenuListView Reorder", "hold Install \"Drag up\"", "hold Repair \"Drag up\"", "tap menu.png", "select MenuListView Done", "wait 1");

                Assert.Contains("[0 rows]", screens[1]);
                Assert.Contains("[2 rows]", screens[3]);
                Assert.Contains("[1 row]", screens[4]);
                Assert.Contains("0   Repair pressure valve", screens[4]);
                Assert.Contains("0   Install water filter", screens[8]);
                Assert.Contains("0   Repair pressure valve", screens[9]);
                lock (session.Server.BackEnd.Lock)
                {
                    Assert.Equal("0", session.Server.BackEnd.Find("Tasks", "TaskNum", "1002")["OrderInRoute"].ToString());
                    Assert.Equal("1", session.Server.BackEnd.Find("Tasks", "TaskNum", "1001")["OrderInRoute"].ToString());
                }
            }
        }

        /// <summary>
        /// Back with the filter popup open closes only the popup; the task list stays.
        /// </summary>
        [Fact]
        public void BackClosesTheFilterPopupAndStaysOnTheList()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run("tap TASKS", "tap filter.png", "back");

                Assert.Contains("== TasksPageX1", screens[3]);
                Assert.DoesNotContain("link    Clear", screens[3]);
            }
        }

        /// <summary>
        /// On a Honeywell or Chainway device the app opens the built-in reader, and a Unitech
        /// device's reader broadcasts its codes: a code read goes into the task list's search and
        /// into a form's barcode field.
        /// </summary>
        [Theory]
        [InlineData("Honeywell")]
        [InlineData("CHAINWAY")]
        [InlineData("Unitech_Electronics")]
        public void TheBuiltInReaderFillsTheSearchAndABarcodeField(string manufacturer)
        {
            var folder = DeviceProcess.NewFolder();
            using (var server = DeviceProcess.StartServer())
            {
                var screens = DeviceProcess.Run(Path.Combine(folder, "device"), new[] { "--open", DeviceProcess.WriteOtconfig(server, folder), "--manufacturer", manufacturer },
                    "tap TASKS", "scan 1001", "answer OK", "tap back.png", "tap Forms", "tap \"Site survey\"", "scan WF10-0001");

                Assert.Contains("entry   (Search) = 1001", screens[2]);
                Assert.Contains("Serial number | WF10-0001", screens[7]);
            }
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// A device that synced before the server restarted gets a task changed with the restart
        /// from the partial sync of a pull (it registers again, as the restarted server forgot it);
        /// the list opened again shows it.
        /// </summary>
        [Fact]
        public void APartialSyncAfterAServerRestartBringsATaskChangedSince()
        {
            var folder = DeviceProcess.NewFolder();
            var data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "sample-data.json"))).AsObject();
            var port = DeviceProcess.FreePort();
            using (var server = new ServerHost(data.ToJsonString(), port))
                DeviceProcess.Run(Path.Combine(folder, "device"), new[] { "--open", DeviceProcess.WriteOtconfig(server, folder) }, "tap TASKS", "wait 1");

            data["Tasks"].AsArray().First(t => t["TaskNum"].ToString() == "1001")["Description"] = "Install water filter and tap";
            using (var server = new ServerHost(data.ToJsonString(), port))
            {
                var screens = DeviceProcess.Run(Path.Combine(folder, "device"), new[] { "--open", DeviceProcess.WriteOtconfig(server, folder) },
                    "tap TASKS", "pull", "wait 2", "tap back.png", "tap TASKS", "tap filter.png", "tap Clear");

                Assert.Contains("Install water filter and tap |", screens[7]);
            }
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// A list grouped by a Data column shows the column's values as its groups at once: the
        /// employee's TasksGroupBy on the first start of a new install, and another column picked
        /// from the menu.
        /// </summary>
        [Fact]
        public void AListGroupedByADataColumnShowsItsValuesWithoutARestart()
        {
            using (var session = new DeviceSession(data =>
            {
                data["Employees"][0]["Config"]["TasksGroupBy"] = "Data3";
                foreach (var (number, data3, data4) in new[] { ("1001", "North", "East"), ("1002", "South", "West") })
                {
                    var task = data["Tasks"].AsArray().First(t => t["TaskNum"].ToString() == number);
                    task["Data3"] = data3;
                    task["Data4"] = data4;
                }
            }))
            {
                var screens = session.Run("tap TASKS", "tap filter.png", "tap Clear", "tap menu.png", "select MenuListView \"Group by level Data3\"", "select MenuListView Data4");

                Assert.Contains("North | 1", screens[3]);
                Assert.Contains("South | 1", screens[3]);
                Assert.Contains("East | 1", screens[6]);
                Assert.Contains("West | 1", screens[6]);
            }
        }

        /// <summary>
        /// A task reported not done leaves the own list; the not done list, asked of the server
        /// (RequestTaskList2), shows it, and reopening it (ReopenTask) makes it new again on the
        /// server.
        /// </summary>
        [Fact]
        public void ANotDoneTaskIsListedFromTheServerAndReopened()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run("tap TASKS", "tap filter.png", "tap Clear", "select listView Repair", "select MenuListView \"Not done\"",
                    "tap menu.png", "select MenuListView \"Not done\"", "tap filter.png", "tap Clear", "select listView Repair", "select MenuListView Reopen", "wait 1");

                Assert.Contains("[1 row]", screens[5]);
                Assert.Contains("0   Repair pressure valve | City Library", screens[9]);
                Assert.Contains("[0 rows]", screens[11]);
                Assert.Single(session.Entries("TaskNotDone"));
                lock (session.Server.BackEnd.Lock)
                    Assert.Equal("New", session.Server.BackEnd.Find("Tasks", "TaskNum", "1002")["Status"].ToString());
            }
        }
    }
}
