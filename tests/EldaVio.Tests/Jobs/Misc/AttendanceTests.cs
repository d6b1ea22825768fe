using System.Linq;
using Xunit;

namespace EldaVio.Tests.Jobs.Misc
{
    public class AttendanceTests
    {
        /// <summary>
        /// The sample employee must name a customer within 5 km on clocking in: with a location fix
        /// she picks the customer from the layer's POIs around her, and the clock-in reaches the
        /// server through the outbox carrying the customer's number.
        /// </summary>
        [Fact]
        public void ClockInWithACustomerNearbyReachesTheServer()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run("location 32.8190 34.9980", "tap ATTENDANCE", "tap \"Clock in\"",
                    "select ListViewParentPois 0", "select ListViewPois \"Harbor Cafe\"", "wait 1");

                Assert.Contains("PoiSearchPageX1", screens[3]);
                Assert.Contains("Entry will be sent soon", screens[5]);
                var clockIn = Assert.Single(session.Entries("ClockIn"));
                Assert.Contains("<AdditionalInfo>C-100</AdditionalInfo>", clockIn.Payload);
            }
        }

        /// <summary>
        /// A forgotten day of last month is filled in on the monthly report: the added pair goes to
        /// the server as a clock-in and a clock-out at those times, and the report read back from
        /// the server (RequestAttendanceLog) shows the day with its hours.
        /// </summary>
        [Fact]
        public void ADayEditedOnTheMonthlyReportComesBackFromTheServer()
        {
            using (var session = new DeviceSession())
            {
                // The pickers start at the time of day, and the start must stay before the end.
                var times = System.DateTime.Now.Hour < 8 ? new[] { "type 0/7 12:30", "type 0/5 08:00" } : new[] { "type 0/5 08:00", "type 0/7 12:30" };
                session.Run("tap \"ATTENDANCE REPORTS\"", "select _picker 1", "tap 2", "tap plus_white.png", "tap 0/2", "tap 0/3",
                    times[0], times[1], "back", "tap Send", "wait 1");

                var screens = session.Run("tap \"ATTENDANCE REPORTS\"", "select _picker 1");

                Assert.Contains("1   2 | 08:00 | - | 12:30 | 4.5", screens[2]);
                Assert.Single(session.Entries("ClockIn"));
                Assert.Single(session.Entries("ClockOut"));
            }
        }
    
        /// <summary>
        /// The sample manager's company reports attendance through its own time sheet service:
        /// the report asks the service named in the config for the day, and shows his two periods
        /// with the gap between them.
        /// </summary>
        [Fact]
        public void TheReportWithGapsShowsTheDaysPeriodsFromTheTimeSheetService()
        {
            using (var session = new DeviceSession(employee: 1))
            {
                var screens = session.Run("type _entryEmployeeNumber 102", "type _entryEmployeePassword 5678", "tap _btnOK",
                    "tap ATTENDANCE", "tap \"Clock in\"", "tap ATTENDANCE", "tap \"Clock out\"", "tap ATTENDANCE", "tap \"Clock in\"", "wait 2",
                    "tap \"ATTENDANCE REPORTS\"");

                Assert.Contains("AttendanceReportWithGapsPageX1", screens[11]);
                Assert.Contains("[3 rows]", screens[11]);
                Assert.Contains("1   GAP", screens[11]);
            }
        }

        /// <summary>
        /// A clock-in the manager sends for an employee he picks carries the employees he chose.
        /// </summary>
        [Fact]
        public void AClockInForAnotherEmployeeIsNotTheManagersOwn()
        {
            using (var session = new DeviceSession(employee: 1))
            {
                session.Run("type _entryEmployeeNumber 102", "type _entryEmployeePassword 5678", "tap _btnOK",
                    "tap ATTENDANCE", "tap users_white.png", "select _list \"Dana Levi\"", "tap checkmark_white.png", "tap \"Clock in\"", "wait 2");

                Assert.Contains("<EmployeeGuids>", Assert.Single(session.Entries("ClockIn")).Payload);
            }
        }
    }
}
