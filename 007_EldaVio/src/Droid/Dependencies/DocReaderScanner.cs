using System;
using System.IO;
using Android.Graphics;
using Com.Lorbevel.Documentreader.Api;
using Com.Lorbevel.Documentreader.Api.Completions;
using Com.Lorbevel.Documentreader.Api.Errors;
using Com.Lorbevel.Documentreader.Api.Results;
using EldaVio.Globals;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(EldaVio.Droid.Dependencies.DocReaderScanner))]
namespace EldaVio.Droid.Dependencies
{
    /// <summary>
    /// Runs the document reader initialised by DocReaderInit on the camera (ShowScanner) or on a
    /// picture (RecognizeImage) with the selected scenario, and raises ResultsObtained with the
    /// recognised fields once the reader completes. It derives from Java.Lang.Object because the
    /// reader calls back into it.
    /// </summary>
    public class DocReaderScanner : Java.Lang.Object, IDocReaderScanner, IDocumentReaderCompletion
    {
        // The reader's action codes in OnCompleted: still processing, finished, cancelled by the
        // user, or stopped by an error.
        private const int ActionProcess = 0;
        private const int ActionComplete = 1;
        private const int ActionCancel = 2;
        private const int ActionError = 3;

        // Text field ids: the place of each name in the reader's EVisualFieldType list (the IntDef
        // of DocumentReaderResults.GetTextFieldValueByTypeAndSource).
        private const int FtDocumentClassCode = 0;
        private const int FtDocumentNumber = 2;
        private const int FtDateOfExpiry = 3;
        private const int FtDateOfIssue = 4;
        private const int FtSurnameAndGivenNames = 25;
        private const int FtDocumentClassName = 37;
        private const int FtIdentityCardNumber = 142;
        private const int FtIdentifier = 240;

        // Values in Latin letters: the first of the reader's LCID list.
        private const int LcidLatin = 0;

        // Picture field ids: the EGraphicFieldType list counted from the portrait, 201 (the id
        // DocReaderInit blurs for the face portrait).
        private const int GfPortrait = 201;
        private const int GfDocumentImage = 207;

        public event EventHandler<IDocReaderScannerEvent> ResultsObtained;

        public DocReaderScanner() { }

        public void SelectScenario(string scenarioName)
        {
            DocumentReader.Instance().ProcessParams().Scenario = scenarioName;
        }

        /// <summary>
        /// The reader's camera screen. This reader binding offers no chip reading, so IsReadRfid
        /// changes nothing.
        /// </summary>
        public void ShowScanner(bool IsReadRfid)
        {
            DocumentReader.Instance().ShowScanner(Forms.Context, this);
        }

        public void RecognizeImage(Stream stream)
        {
            using (var memoryStream = new MemoryStream())
            {
                stream.CopyTo(memoryStream);
                var bytes = memoryStream.ToArray();
                var bitmap = BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length);
                if (bitmap == null)
                {
                    ResultsObtained?.Invoke(this, new DocReaderScannerEvent { IsSuccess = false, Error = "The picture could not be read" });
                    return;
                }
                DocumentReader.Instance().RecognizeImage(bitmap, this);
            }
        }

        public void OnCompleted(int action, DocumentReaderResults results, DocumentReaderException error)
        {
            if (action == ActionProcess)
            {
                return;
            }

            var eventArgs = new DocReaderScannerEvent { IsSuccess = action == ActionComplete && results != null };
            if (eventArgs.IsSuccess)
            {
                eventArgs.Identifier = results.GetTextFieldValueByType(FtIdentifier, LcidLatin);
                eventArgs.DocumentTypeName = results.GetTextFieldValueByType(FtDocumentClassName, LcidLatin);
                eventArgs.DocumentTypeCode = results.GetTextFieldValueByType(FtDocumentClassCode, LcidLatin);
                eventArgs.DocumentNumber = results.GetTextFieldValueByType(FtDocumentNumber, LcidLatin);
                eventArgs.IdentityCardNumber = results.GetTextFieldValueByType(FtIdentityCardNumber, LcidLatin);
                eventArgs.SurnameAndGivenNames = results.GetTextFieldValueByType(FtSurnameAndGivenNames, LcidLatin);
                eventArgs.DateOfIssue = results.GetTextFieldValueByType(FtDateOfIssue, LcidLatin);
                eventArgs.DateOfExpiry = results.GetTextFieldValueByType(FtDateOfExpiry, LcidLatin);
                eventArgs.PortraitField = ToBytes(results.GetGraphicFieldImageByType(GfPortrait));
                eventArgs.DocumentField = ToBytes(results.GetGraphicFieldImageByType(GfDocumentImage));
            }
            else
            {
                eventArgs.Error = action == ActionCancel ? "Cancelled" : error?.Message ?? "Document recognition failed";
                Logger.GetLogger().Error($"Document Reader Recognition - Scan ended with action {action}: {eventArgs.Error}");
            }

            ResultsObtained?.Invoke(this, eventArgs);
        }

        private static byte[] ToBytes(Bitmap bitmap)
        {
            if (bitmap == null)
            {
                return null;
            }
            using (var stream = new MemoryStream())
            {
                return bitmap.Compress(Bitmap.CompressFormat.Jpeg, 90, stream) ? stream.ToArray() : null;
            }
        }
    }
}
