using EldaVio.Tests.Jobs.Misc;
using Xunit;

namespace EldaVio.Tests.Jobs.Tasks
{
    public class OtherListsTests
    {
        private static readonly string[] ManagerLogin = { "type _entryEmployeeNumber 102", "type _entryEmployeePassword 5678", "tap _btnOK" };

        /// <summary>
        /// The manager's employee list (RequestEMPList) counts each employee's tasks, and an
        /// employee's list (RequestTaskList2) shows them.
        /// </summary>
        [Fact]
        public void TheManagerSeesAnEmployeesTasksAndTheirCount()
        {
            using (var session = new DeviceSession(employee: 1))
            {
                var screens = session.Run(ManagerLogin[0], ManagerLogin[1], ManagerLogin[2], "tap TASKS", "tap filter.png", "tap Clear", "back",
                    "tap \"TASKS OTHERS\"", "select _list Dana");

                Assert.Contains("0   Dana Levi | 2", screens[8]);
                Assert.Contains("Install water filter", screens[9]);
                Assert.Contains("Repair pressure valve", screens[9]);
            }
        }

        /// <summary>
        /// An unassigned task taken with "assign to me" goes to the server as ReassignTask and
        /// becomes the employee's own task.
        /// </summary>
        [Fact]
        public void AnUnassignedTaskAssignedToMeBecomesMine()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run("tap TASKS", "tap filter.png", "tap Clear", "back", "tap \"TASKS UNASSIGNED\"", "select listView Replace",
                    "select MenuListView \"Assign to me\"", "answer Yes", "wait 1", "back", "tap TASKS");

                Assert.Contains("0   Replace filter at the library", screens[5]);
                Assert.Contains("[0 rows]", screens[9]);
                Assert.Contains("Replace filter at the library", screens[11]);
                Assert.Single(session.Entries("ReassignTask"));
            }
        }
    }
}
