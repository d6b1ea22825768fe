// Stands in for Syncfusion SfPdfViewer: shows how many pages the document has; SaveDocument hands the document on through DocumentSaveInitiated.
using System;
using System.IO;
using PdfSharp.Pdf.IO;
using Xamarin.Forms;

namespace Syncfusion.SfPdfViewer.XForms
{
    public enum AnnotationMode { None, Ink, HandwrittenSignature, Highlight, Underline, Strikethrough }

    public class HandwrittenSignatureSettings
    {
        public float Thickness { get; set; } = 1f;
        public bool FlattenSignatureOnSave { get; set; } = true;
    }

    public class AnnotationSettings
    {
        public HandwrittenSignatureSettings HandwrittenSignature { get; } = new HandwrittenSignatureSettings();
    }

    public class DocumentSaveInitiatedEventArgs : EventArgs
    {
        public DocumentSaveInitiatedEventArgs(Stream saveStream) => SaveStream = saveStream;

        public Stream SaveStream { get; }
    }

    public class SfPdfViewer : ContentView
    {
        public static readonly BindableProperty InputFileStreamProperty = BindableProperty.Create(nameof(InputFileStream), typeof(Stream), typeof(SfPdfViewer),
            propertyChanged: (b, o, n) => ((SfPdfViewer)b).Load((Stream)n));

        readonly Label _pages = new Label();
        byte[] _document;

        public SfPdfViewer()
        {
            Content = _pages;
        }

        public event EventHandler<DocumentSaveInitiatedEventArgs> DocumentSaveInitiated;

        public Stream InputFileStream { get => (Stream)GetValue(InputFileStreamProperty); set => SetValue(InputFileStreamProperty, value); }
        public AnnotationMode AnnotationMode { get; set; }
        public bool PreserveSignaturePadOrientation { get; set; }
        public AnnotationSettings AnnotationSettings { get; } = new AnnotationSettings();

        /// <summary>Hands a copy of the shown document to DocumentSaveInitiated.</summary>
        public void SaveDocument()
        {
            if (_document != null)
                DocumentSaveInitiated?.Invoke(this, new DocumentSaveInitiatedEventArgs(new MemoryStream(_document)));
        }

        void Load(Stream stream)
        {
            _document = null;
            _pages.Text = null;
            if (stream == null)
                return;
            if (stream.CanSeek)
                stream.Position = 0;
            var copy = new MemoryStream();
            stream.CopyTo(copy);
            _document = copy.ToArray();
            try
            {
                using (var document = PdfReader.Open(new MemoryStream(_document), PdfDocumentOpenMode.Import))
                    _pages.Text = document.PageCount + " pages";
            }
            catch (Exception e)
            {
                // The viewer shows why it cannot show the document.
                _pages.Text = e.Message;
            }
        }
    }
}
