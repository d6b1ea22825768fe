using System.IO;
using System.Linq;
using EldaVio.Tests.Jobs.Misc;
using SQLite;
using Xunit;

namespace EldaVio.Tests.Jobs.Tasks
{
    public class PlanningTests
    {
        /// <summary>
        /// A task added with a customer, a description and a type from the picker goes out as
        /// CreateTask; after a pull the server's new task is on the list.
        /// </summary>
        [Fact]
        public void AnAddedTaskIsCreatedOnTheServerAndListed()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run("tap TASKS", "tap filter.png", "tap Clear", "tap menu.png", "select MenuListView \"Add task\"",
                    "type Description/entry \"Check the boiler\"", "tap chevron_down_grey.png", "select _list Repair",
                    "tap \"Select value\"", "select ListViewParentPois Customers", "select ListViewPois \"Harbor Cafe\"", "tap _imgSend", "wait 1", "pull");

                Assert.Contains("4   Task type | Repair", screens[8]);
                Assert.Contains("Check the boiler | Harbor Cafe", screens[14]);
                var entry = Assert.Single(session.Entries("CreateTask"));
                Assert.Contains("<CategoryGuid>3785e0da-3bfa-4507-82bd-c3caa00bc781</CategoryGuid>", entry.Payload);
            }
        }

        /// <summary>
        /// A duration of half an hour goes out as it was typed.
        /// </summary>
        [Fact]
        public void AHalfHourDurationIsSentAsTyped()
        {
            using (var session = new DeviceSession())
            {
                session.Run("tap TASKS", "tap filter.png", "tap Clear", "tap menu.png", "select MenuListView \"Add task\"",
                    "type Description/entry \"Check the boiler\"", "type \"Duration hours/entry\" 0.5",
                    "tap \"Select value\"", "select ListViewParentPois Customers", "select ListViewPois \"Harbor Cafe\"", "tap _imgSend", "wait 1");

                var entry = Assert.Single(session.Entries("CreateTask"));
                Assert.Contains("<Duration>0.5</Duration>", entry.Payload);
            }
        }

        /// <summary>
        /// Route optimization from a chosen POI (OptimizeTaskRoute), polled until the job is
        /// complete (QueryRouteOptimizeStatus), is followed by a sync that brings the new order:
        /// the task at the departure comes first.
        /// </summary>
        [Fact]
        public void ARouteOptimizedFromAPoiReordersTheList()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run("tap TASKS", "tap filter.png", "tap Clear", "tap menu.png", "select MenuListView \"Route optimization\"",
                    "tap _btnDeparturePOI", "select ListViewParentPois Customers", "select ListViewPois \"City Library\"", "tap _imgSend", "wait 7");

                Assert.Contains("RouteOptimizationPage", screens[5]);
                Assert.Contains("== TasksPageX1", screens[10]);
                lock (session.Server.BackEnd.Lock)
                    Assert.Equal("0", session.Server.BackEnd.Find("Tasks", "TaskNum", "1002")["OrderInRoute"].ToString());
                using (var database = new SQLiteConnection(Path.Combine(session.DataFolder, "files", "EldaVio.db")))
                    Assert.Equal(new[] { "1002", "1001" }, database.QueryScalars<string>("SELECT Number FROM Task ORDER BY OrderInRoute"));
            }
        }

        /// <summary>
        /// The visits of a task's customer (RequestTaskCustomerVisits) list the tasks at that
        /// customer; a visit's detailed report (RequestTaskDetailedEntryReport) downloads as a PDF.
        /// </summary>
        [Fact]
        public void TheCustomersVisitsAreListedAndAVisitsReportDownloads()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run("tap TASKS", "tap filter.png", "tap Clear", "select listView Repair", "select MenuListView \"Customer visits\"",
                    "select listView 1002", "answer Yes", "wait 1");

                Assert.Contains("[2 rows]", screens[5]);
                Assert.Contains("1004 | Replace filter at the library", screens[5]);
                var report = Path.Combine(session.DataFolder, "external", "OTFiles", "14e4f2fe-292d-4b0f-9cc7-5356be50613f.PDF");
                Assert.StartsWith("%PDF", File.ReadAllText(report));
            }
        }
    }
}
