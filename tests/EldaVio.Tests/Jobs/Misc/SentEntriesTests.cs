using System.IO;
using EldaVio.Shared.Enums;
using SQLite;
using Xunit;

namespace EldaVio.Tests.Jobs.Misc
{
    public class SentEntriesTests
    {
        /// <summary>
        /// A vacation report goes out through the outbox, the next sync brings the server's
        /// acknowledgement, and the sent entries list shows it (and not the app's own location and
        /// app-on messages) until the user deletes all.
        /// </summary>
        [Fact]
        public void AnAcknowledgedEntryIsListedUntilAllAreDeleted()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run("tap ATTENDANCE", "tap Vacation", "wait 1", "tap BIDS", "tap Refresh", "wait 1", "back", "tap \"SENT ENTRIES\"");

                Assert.Contains("[1 row]", screens[8]);
                Assert.Contains("0   Vacation |", screens[8]);
                using (var database = new SQLiteConnection(Path.Combine(session.DataFolder, "files", "EldaVio.db")))
                    Assert.Equal((int)OutboxItemStatus.AckFromServer, database.ExecuteScalar<int>("SELECT Status FROM OutboxItem WHERE EntryType = ?", (int)EntryType.Vacation));

                screens = session.Run("tap \"SENT ENTRIES\"", "tap Delete", "answer Yes");
                Assert.Contains("[0 rows]", screens[3]);
            }
        }
    }
}
