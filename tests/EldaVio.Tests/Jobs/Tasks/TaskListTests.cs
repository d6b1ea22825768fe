using System;
using System.Linq;
using EldaVio.Tests.Jobs.Misc;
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
