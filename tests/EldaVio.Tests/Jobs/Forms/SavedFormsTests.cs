using EldaVio.Tests.Jobs.Misc;
using Xunit;

namespace EldaVio.Tests.Jobs.Forms
{
    /// <summary>
    /// Forms saved half filled wait on the saved forms page, to be reopened or deleted.
    /// </summary>
    public class SavedFormsTests
    {
        /// <summary>
        /// Two forms are saved on leaving them; one is deleted from the saved forms, the other
        /// reopens with its values (the condition picked from its list), is finished and sent.
        /// </summary>
        [Fact]
        public void ASavedFormIsReopenedFinishedAndSentAndAnotherDeleted()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run("tap Forms", "tap \"Site inspection\"", "type Notes/entry \"Leak under the sink\"",
                    "tap Condition/chevron_down_grey.png", "tap Fair", "back", "tap Yes",
                    "tap \"Equipment check\"", "type \"Meter reading/entry\" 77", "back", "tap Yes", "tap saved_forms.png",
                    "tap \"Equipment check\"", "tap Delete", "answer Yes", "tap \"Site inspection\"", "tap Edit",
                    "type Notes/entry \"Sink fixed\"", "tap _imgSend", "wait 2");

                Assert.Contains("[2 rows]", screens[12]);
                Assert.Contains("[1 row]", screens[15]);
                Assert.Contains("Site inspection", screens[15]);
                Assert.Contains("Condition | Fair", screens[17]);
                var entry = Assert.Single(session.Entries("FormFilled"));
                Assert.Equal(("Sink fixed", "Fair"), (FormEntry.Value(entry, "Notes"), FormEntry.Value(entry, "Condition")));
            }
        }
    }
}
