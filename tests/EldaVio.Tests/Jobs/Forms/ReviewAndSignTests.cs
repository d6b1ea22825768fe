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
    /// every signature field of the document is signed. Signatures of the review page are drawn
    /// there before the entry goes.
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
        /// A link in the document does not stand for a signature: with its one signature field
        /// left unsigned, the app says the signature is missing and sends nothing.
        /// </summary>
        [Fact]
        public void ALinkInTheDocumentDoesNotStandForTheMissingSignature()
        {
            using (var session = new DeviceSession(data =>
            {
                var agreement = data["FormFields"].AsArray().OfType<JsonObject>().Single(f => (string)f["Id"] == "Agreement");
                agreement["SignatureFields"] = 1;
                agreement["Links"] = 1;
            }))
            {
                var screens = session.Run(OpenAgreement.Concat(new[] { "tap imgSend", "wait 2" }).ToArray());

                Assert.Contains("alert   \"\" Missing signature", screens[6]);
                Assert.Empty(session.Entries("FormFilled"));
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

        /// <summary>
        /// Signatures drawn on the review page: unsigned, the required one stops the send with the
        /// app's alert naming it, while the optional one does not; once it is signed the entry goes
        /// with its file only.
        /// </summary>
        [Fact]
        public void TheReviewPageSendsOnlyOnceItsRequiredSignatureIsDrawn()
        {
            using (var session = new DeviceSession(data =>
            {
                foreach (var (guid, id, flags) in new[] { ("5e2a9c17-4b3d-4f80-9a6e-1c7d3b8f2e45", "Witness", "DisplayInFormReviewScreen"),
                    ("a7d3f1c9-2e84-4b56-8c0a-9f6e2d4b1a73", "Inspector", "Required, DisplayInFormReviewScreen") })
                    data["FormFields"].AsArray().Add(new JsonObject { ["Guid"] = guid, ["FormGuid"] = "811ab879-dcf1-4aa7-bd36-529d317afef5", ["Type"] = "Signature",
                        ["Id"] = id, ["Label"] = id + " signature", ["Flags"] = flags, ["Order"] = 4 });
            }))
            {
                var screens = session.Run("tap Forms", "tap \"Site inspection\"", "tap _imgSend", "wait 2", "tap imgSend", "wait 2", "answer OK",
                    "tap \"Inspector signature/Press to capture signature\"", "sign", "tap OK", "tap imgSend", "wait 2");

                Assert.Contains("alert   \"Attention\" Inspector signature is required", screens[5]);
                Assert.Equal("a7d3f1c9-2e84-4b56-8c0a-9f6e2d4b1a73_Signature.png", Assert.Single(Assert.Single(session.Entries("FormFilled")).Files).Name);
            }
        }
    }
}
