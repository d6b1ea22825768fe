using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using EldaVio.Tests.Jobs.Misc;
using PdfSharp.Pdf.IO;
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
        private static readonly string[] OpenAgreement =
        {
            "tap Forms", "tap \"Service agreement\"", "type \"Customer name/entry\" \"Harbor Cafe\"", "tap _imgSend", "wait 2"
        };

        /// <summary>
        /// The agreement has two signature fields: signed once, the app says the signature is
        /// missing and sends nothing; signed again, the entry is sent and the server has the
        /// document with both signatures on its page.
        /// </summary>
        [Fact]
        public void TheAgreementIsSentOnceBothSignaturesAreDrawn()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run(OpenAgreement.Concat(new[] { "sign", "tap imgSend", "wait 2", "answer OK", "sign", "tap imgSend", "wait 2" }).ToArray());

                Assert.Contains("== PdfViewerSignaturePage", screens[5]);
                Assert.Contains("1 pages", screens[5]);
                Assert.Contains("alert   \"\" Missing signature", screens[7]);
                var entry = Assert.Single(session.Entries("FormFilled"));
                var annotations = PdfReader.Open(new MemoryStream(session.Server.BackEnd.Files[Assert.Single(entry.Files).Guid].Bytes), PdfDocumentOpenMode.Import).Pages[0].Annotations;
                Assert.Equal(new[] { "/Ink", "/Ink" }, Enumerable.Range(0, annotations.Count).Select(i => annotations[i].Elements.GetName("/Subtype")));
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
                session.Run(OpenAgreement.Concat(new[] { "tap imgSend", "wait 2" }).ToArray());

                var entry = Assert.Single(session.Entries("FormFilled"));
                Assert.Equal("Service agreement.pdf", FormEntry.Value(entry, "Agreement"));
                Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(session.Server.BackEnd.Files[Assert.Single(entry.Files).Guid].Bytes, 0, 4));
            }
        }
    }
}
