using EldaVio.Tests.Jobs.Misc;
using Xunit;

namespace EldaVio.Tests.Jobs.Forms
{
    /// <summary>
    /// The pickers a form's fields open: a searched list, a list of several choices, and the
    /// linked selection boxes of a data table, one choice or several.
    /// </summary>
    public class PickerTests
    {
        /// <summary>
        /// A part found by searching, two issues ticked, a site chosen region first, and another
        /// site added to the several-sites box: each field is sent with the key of its choice.
        /// </summary>
        [Fact]
        public void TheSiteSurveyIsSentWithWhatItsPickersChose()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run("tap Forms", "tap \"Site survey\"", "tap Part/button", "type Search ga", "tap Gasket",
                    "tap Issues/button", "tap Leak", "tap Rust", "tap checkmark_white.png", "tap Site/button", "tap North", "tap \"Haifa port\"",
                    "tap \"Other sites/button\"", "tap South", "tap checkmark_white.png", "tap _imgSend", "wait 2");

                Assert.Contains("0   Gasket", screens[4]);
                Assert.DoesNotContain("Hose", screens[4]);
                Assert.Contains("Site | North-Haifa port", screens[12]);
                var entry = Assert.Single(session.Entries("FormFilled"));
                Assert.Equal(("Gasket", "\"Leak\",\"Rust\"", "S-N1", "S-S1"), (FormEntry.Value(entry, "Part"), FormEntry.Value(entry, "Issues"),
                    FormEntry.Value(entry, "Site"), FormEntry.Value(entry, "OtherSites")));
            }
        }

        /// <summary>
        /// The several-sites box left without a choice shows its prompt as a row; deleting that
        /// row leaves the box empty, and the form shows the prompt again.
        /// </summary>
        [Fact]
        public void DeletingThePromptOfAnEmptySeveralSitesBoxLeavesItEmpty()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run("tap Forms", "tap \"Site survey\"", "tap \"Other sites/button\"", "back", "tap \"Select value\"", "answer Yes",
                    "tap checkmark_white.png");

                Assert.DoesNotContain(screens, s => s.Contains("!! "));
                Assert.Contains("[0 rows]", screens[6]);
                Assert.Contains("Other sites | Select value", screens[7]);
            }
        }
    }
}
