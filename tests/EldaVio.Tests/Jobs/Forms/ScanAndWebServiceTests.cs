using EldaVio.Tests.Jobs.Misc;
using Xunit;

namespace EldaVio.Tests.Jobs.Forms
{
    /// <summary>
    /// Barcode fields and the web service a form field calls: the server's SerialLookup answers
    /// from its serial numbers in the ResponseV3 form.
    /// </summary>
    public class ScanAndWebServiceTests
    {
        /// <summary>
        /// The web service lists the serial numbers to pick from; a serial read by the device's
        /// own scanner calls it by itself and fills the item; boxes read by the camera, one after
        /// the other, are all kept.
        /// </summary>
        [Fact]
        public void ScannedSerialsAreLookedUpAndScannedBoxesKept()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run("tap Forms", "tap \"Site survey\"", "tap \"Look up serial/button\"", "tap \"PV2-0042 Pressure valve\"",
                    "scan WF10-0001", "wait 1", "tap \"Boxes/button\"", "tap barcode_scanner.png", "scan BOX-1", "wait 1", "scan BOX-2",
                    "tap Cancel", "tap checkmark_white.png", "tap _imgSend", "wait 2");

                Assert.Contains("1   PV2-0042 Pressure valve", screens[3]);
                Assert.Contains("Look up serial | PV2-0042 Pressure valve", screens[4]);
                Assert.Contains("Item | Water filter", screens[6]);
                Assert.Contains("Boxes | 2 Items scanned", screens[13]);
                var entry = Assert.Single(session.Entries("FormFilled"));
                Assert.Equal(("WF10-0001", "Water filter", "BOX-1,BOX-2"), (FormEntry.Value(entry, "Serial"), FormEntry.Value(entry, "Item"), FormEntry.Value(entry, "Boxes")));
            }
        }
    }
}
