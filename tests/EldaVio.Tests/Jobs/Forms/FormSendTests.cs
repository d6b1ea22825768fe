using System.Linq;
using EldaVio.Tests.Jobs.Misc;
using Xunit;

namespace EldaVio.Tests.Jobs.Forms
{
    /// <summary>
    /// Forms filled and sent: each field kind gives its value, the entry's files go to the server
    /// before the entry, and the server's acknowledgement reaches the outbox.
    /// </summary>
    public class FormSendTests
    {
        /// <summary>
        /// The equipment check from the Forms tile, every kind of field filled: number, date,
        /// check box, radio buttons, a drawn signature, a number from the server, the location
        /// fix and a table row. Header and label show their text.
        /// </summary>
        [Fact]
        public void AnEquipmentCheckIsSentWithItsFieldsAndSignatureAndAcknowledged()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run("location 32.8191 34.9983", "tap Forms", "tap \"Equipment check\"",
                    "type \"Meter reading/entry\" 4521", "type \"Visit date/date\" 2026-12-14", "tap \"Safety checked/switch\"", "tap \"Result/Fail\"",
                    "tap \"Technician signature/button\"", "sign", "tap OK", "tap \"Report number/button\"", "tap \"Site location/button\"",
                    "tap \"Readings/button\"", "type Point/entry Inlet", "type Value/entry 3.5", "tap imgCheckmark", "tap _imgSend", "wait 2",
                    "push MessageType=34", "wait 1");

                Assert.Contains("0   Equipment\n", screens[3]);
                Assert.Contains("1   Fill in every reading\n", screens[3]);
                var entry = Assert.Single(session.Entries("FormFilled"));
                Assert.Equal(("4521", "141220260000", "1", "Fail", "1"), (FormEntry.Value(entry, "Meter"), FormEntry.Value(entry, "VisitDate"),
                    FormEntry.Value(entry, "Safety"), FormEntry.Value(entry, "Result"), FormEntry.Value(entry, "ReportNo")));
                Assert.StartsWith("32.8191,34.9983,", FormEntry.Value(entry, "Location"));
                Assert.Equal(("Inlet", "3.5"), (FormEntry.Value(entry, "Point"), FormEntry.Value(entry, "Value")));
                var signature = Assert.Single(entry.Files);
                Assert.EndsWith("_Signature.png", signature.Name);
                Assert.True(session.Server.BackEnd.Files[signature.Guid].Bytes.Length > 0);
                Assert.Equal(3, FormEntry.OutboxStatus(session.DataFolder, 60));
            }
        }

        /// <summary>
        /// Closing a task opens the form linked to that entry; the close goes out with the form's
        /// values and its signature.
        /// </summary>
        [Fact]
        public void ClosingATaskSendsItsLinkedForm()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run("tap TASKS", "tap filter.png", "tap Clear", "tap \"Repair pressure valve\"", "tap Close",
                    "type \"Hours worked/entry\" 3", "tap \"Customer signature/button\"", "sign", "tap OK", "tap _imgSend", "wait 2");

                Assert.Contains("label   Job completion", screens[5]);
                Assert.DoesNotContain(screens, s => s.Contains("!! "));
                var entry = Assert.Single(session.Entries("CloseTask"));
                Assert.Equal("3", FormEntry.Value(entry, "Hours"));
                Assert.Single(entry.Files);
            }
        }
    }
}
