using System.IO;
using System.Linq;
using EldaVio.Shared.Enums;
using EldaVio.Tests.Jobs.Misc;
using SkiaSharp;
using SQLite;
using Xunit;

namespace EldaVio.Tests.Jobs.Tasks
{
    public class TaskEntryTests
    {
        /// <summary>
        /// Each status the task menu offers, chosen by its title, reaches the server as that entry
        /// through the outbox, and a pull of the list brings every acknowledgement back.
        /// </summary>
        [Fact]
        public void StatusEntriesChosenByTitleReachTheServerAndAreAcknowledged()
        {
            string[] titles = { "Confirm", "En route", "Arrived", "Start", "Suspend", "Custom 1", "Custom 2", "Custom 3", "Custom 4", "Reschedule task request", "Decline" };
            using (var session = new DeviceSession())
            {
                var commands = new[] { "tap TASKS", "tap filter.png", "tap Clear", "select listView Repair", "select MenuListView \"Ready for review\"" }
                    .Concat(titles.SelectMany(title => new[] { "select listView Install", $"select MenuListView \"{title}\"" }))
                    .Concat(new[] { "wait 2", "pull", "wait 2" }).ToArray();
                session.Run(commands);

                lock (session.Server.BackEnd.Lock)
                    Assert.Equal(new[] { "ReadyForReview", "ConfirmTask", "EnRouteToTask", "ArrivedToTask", "StartTask", "SuspendTask", "Custom1", "Custom2", "Custom3", "Custom4", "RescheduleTaskRequest", "DeclineTask" },
                        session.Server.BackEnd.Entries.Select(e => e.Type).Where(type => type != "TurnMobileAppOn" && type != "BidReceivedByApp"));
                // Pulled again once the server holds every entry, so the last one's
                // acknowledgement is there however long the outbox took to send it.
                session.Run("tap TASKS", "pull", "wait 2");
                using (var database = new SQLiteConnection(Path.Combine(session.DataFolder, "files", "EldaVio.db")))
                    Assert.Equal(12, database.ExecuteScalar<int>("SELECT COUNT(*) FROM OutboxItem WHERE TaskNum <> '' AND Status = ?", (int)OutboxItemStatus.AckFromServer));
            }
        }

        /// <summary>
        /// On the task's info the phone row calls, texts and opens WhatsApp (the device prints
        /// what it would open), and the task's file downloads into the app's files folder.
        /// </summary>
        [Fact]
        public void TheTaskInfoCallsTextsAndOpensWhatsAppAndTheTaskFileDownloads()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run("tap TASKS", "tap filter.png", "tap Clear", "select listView Install", "select MenuListView Info",
                    "tap phone.png", "tap sms.png", "tap whatsapp.png", "back", "select listView Install", "select MenuListView filter-instructions", "wait 1");

                Assert.Contains("phone call: 04-8123456", screens[6]);
                Assert.Contains("sms to 04-8123456", screens[7]);
                Assert.Contains("open: https://wa.me/048123456", screens[8]);
                Assert.StartsWith("1. Close the main valve.", File.ReadAllText(Path.Combine(session.DataFolder, "external", "OTFiles", "filter-instructions.txt")));
            }
        }

        /// <summary>
        /// A task whose entries may be continued: a form filled with a picture on one device is
        /// opened on a new device from the server's last entry of the task (RequestLastTaskEntry),
        /// its picture fetched too (RequestLastTaskEntryFile).
        /// </summary>
        [Fact]
        public void ATaskFormIsContinuedOnAnotherDeviceWithItsPicture()
        {
            using (var session = new DeviceSession())
            {
                var picture = Path.Combine(Path.GetDirectoryName(session.DataFolder), "picture.png");
                using (var bitmap = new SKBitmap(40, 30))
                using (var data = bitmap.Encode(SKEncodedImageFormat.Png, 100))
                    File.WriteAllBytes(picture, data.ToArray());
                session.Run("tap TASKS", "tap filter.png", "tap Clear", "select listView Install", "select MenuListView \"Form fill\"",
                    $"photo {picture}", "tap \"0 Pictures taken\"", "back", "tap _imgSend", "wait 1");
                Directory.Delete(session.DataFolder, true);
                var screens = session.Run("tap TASKS", "tap filter.png", "tap Clear", "select listView Install", "select MenuListView \"Form fill\"", "wait 1");

                Assert.Single(session.Entries("TaskFormFill"));
                Assert.Contains("Photos | 1 Pictures taken", screens[5]);
            }
        }
    }
}
