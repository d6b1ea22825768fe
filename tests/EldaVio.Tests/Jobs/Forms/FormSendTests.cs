using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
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
        /// The equipment check filled for a task: its table's columns are fields of the table
        /// only, and the date left untouched is sent empty.
        /// </summary>
        [Fact]
        public void ATaskFormSendsItsTableOnceAndAnUntouchedDateEmpty()
        {
            using (var session = new DeviceSession(data => data["FormLinks"].AsArray().Add(new JsonObject { ["Guid"] = "3f0a9c1e-2b7d-4e58-9a61-5c4d8e2f7b10",
                ["FormGuid"] = "00e298b5-93c3-4abe-ac29-67dd476ac077", ["Type"] = "Task", ["SpecificEntryType"] = "TaskFormFill", ["ObjectType"] = "WholeCompany" })))
            {
                session.Run("tap TASKS", "tap filter.png", "tap Clear", "select listView Install", "select MenuListView \"Form fill\"", "tap \"Equipment check\"",
                    "type \"Meter reading/entry\" 5", "tap \"Readings/button\"", "type Point/entry Inlet", "tap imgCheckmark", "tap _imgSend", "wait 2");

                var entry = Assert.Single(session.Entries("TaskFormFill"));
                Assert.Single(Regex.Matches(entry.Payload, "<Id>Point</Id>"));
                Assert.Matches(@"<Id>VisitDate</Id>\s*<IsVisible>1</IsVisible>\s*<Value />", entry.Payload);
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

        /// <summary>
        /// A quantity-only task with no stored items lists its catalog numbers' items; closing it
        /// leaves out the items still at a zero quantity.
        /// </summary>
        [Fact]
        public void ClosingAQuantityOnlyTaskWithoutStoredItemsLeavesOutItemsAtZero()
        {
            using (var session = new DeviceSession(data =>
            {
                data["TaskItems"].AsArray().Clear();
                data["Tasks"][1]["LimitCatalogItemsSelectionToCatalogNumbers"] = "PV-2,WF-10";
                data["CatalogItems"][1]["defaultQuantity"] = "0";
            }))
            {
                session.Run("tap TASKS", "tap filter.png", "tap Clear", "tap \"Repair pressure valve\"", "tap Close",
                    "type \"Hours worked/entry\" 3", "tap \"Customer signature/button\"", "sign", "tap OK", "tap _imgSend", "wait 2");

                var entry = Assert.Single(session.Entries("CloseTask"));
                Assert.Contains("<CatalogNumber>WF-10</CatalogNumber>", entry.Payload);
                Assert.DoesNotContain("<CatalogNumber>PV-2</CatalogNumber>", entry.Payload);
            }
        }
    }
}
