using System.IO;
using EldaVio.Tests.Jobs.Misc;
using Xunit;

namespace EldaVio.Tests.Jobs.Forms
{
    /// <summary>
    /// The ID document field scans with the document reader, whose licence this device does not
    /// have: the licence stays unpassed.
    /// </summary>
    public class DocumentReaderTests
    {
        /// <summary>
        /// Opening the scanner reads the reader's licence file first; without one the app stops
        /// there, the form stays as it was, and no licence is made on the device.
        /// </summary>
        [Fact]
        public void TheDocumentScannerStopsAtTheMissingLicence()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run("tap Forms", "tap \"Identity check\"", "tap \"ID document/button\"");

                Assert.Contains("!! FileNotFoundException: regula.license", screens[3]);
                Assert.Contains("ID document | 0 Pictures taken", screens[3]);
                Assert.DoesNotContain("DocumentReaderScannerPageX1", screens[3]);
                Assert.Empty(Directory.GetFiles(session.DataFolder, "*.license", SearchOption.AllDirectories));
            }
        }
    }
}
