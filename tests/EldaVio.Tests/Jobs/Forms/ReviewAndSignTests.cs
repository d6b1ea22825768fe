using System.Linq;
using System.Text.Json.Nodes;
using EldaVio.Tests.Jobs.Misc;
using Xunit;

namespace EldaVio.Tests.Jobs.Forms
{
    /// <summary>
    /// A form with a document to review and sign: its files go up, the server makes the document
    /// (ReviewAndSignPDF, DownloadGuid, download) and the viewer shows it; the entry is sent once
    /// every signature field of the document is signed.
    /// </summary>
    public class ReviewAndSignTests
    {
        private static readonly string[] SendAgreement =
        {
            "tap Forms", "tap \"Service agreement\"", "type \"Customer name/entry\" \"Harbor Cafe\"", "tap _imgSend", "wait 1", "tap imgSend", "wait 2"
        };

        /// <summary>
        /// The agreement has a signature field, which the viewer here cannot draw into: the app
        /// says the signature is missing and sends nothing.
        /// </summary>
        [Fact]
        public void AnUnsignedAgreementIsNotSent()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run(SendAgreement);

                Assert.Contains("== PdfViewerSignaturePage", screens[5]);
                Assert.Contains("1 pages", screens[5]);
                Assert.Contains("alert   \"\" Missing signature", screens[6]);
                Assert.Empty(session.Entries("FormFilled"));
                Assert.Equal(0, FormEntry.OutboxStatus(session.DataFolder, 60));
            }
        }

        /// <summary>
        /// A document without signature fields is sent as it was reviewed, as a file of the
        /// entry.
        /// </summary>
        [Fact]
        public void AReviewedDocumentWithoutSignatureFieldsIsSentWithTheEntry()
        {
            using (var session = new DeviceSession(data => data["FormFields"].AsArray().OfType<JsonObject>().Single(f => (string)f["Id"] == "Agreement").Remove("SignatureFields")))
            {
                session.Run(SendAgreement);

                var entry = Assert.Single(session.Entries("FormFilled"));
                Assert.Equal("Service agreement.pdf", FormEntry.Value(entry, "Agreement"));
                Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(session.Server.BackEnd.Files[Assert.Single(entry.Files).Guid].Bytes, 0, 4));
            }
        }
    }
}
