// Stands in for Syncfusion SfPdfViewer: shows how many pages the document has and how many signatures are placed on it; SaveDocument hands the document, its signatures written in by PDFsharp, on through DocumentSaveInitiated.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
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

    /// <summary>A signature drawn on the signature pad: strokes of alternate X and Y values from its top left position on the page (1 based).</summary>
    public class HandwrittenSignature
    {
        public HandwrittenSignature(List<List<float>> inkPointsCollection, int pageNumber, Point position)
        {
            InkPointsCollection = inkPointsCollection;
            PageNumber = pageNumber;
            Position = position;
        }

        public List<List<float>> InkPointsCollection { get; set; }
        public int PageNumber { get; }
        public Point Position { get; }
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
        readonly List<HandwrittenSignature> _signatures = new List<HandwrittenSignature>();
        byte[] _document;
        string _pageCount;

        public SfPdfViewer()
        {
            Content = _pages;
        }

        public event EventHandler<DocumentSaveInitiatedEventArgs> DocumentSaveInitiated;

        public Stream InputFileStream { get => (Stream)GetValue(InputFileStreamProperty); set => SetValue(InputFileStreamProperty, value); }
        public AnnotationMode AnnotationMode { get; set; }
        public bool PreserveSignaturePadOrientation { get; set; }
        public AnnotationSettings AnnotationSettings { get; } = new AnnotationSettings();

        /// <summary>The page shown, 1 based: the first one once a document is loaded.</summary>
        public int PageNumber => _document == null ? 0 : 1;

        /// <summary>Places a signature on its page; the saved document carries it.</summary>
        public void AddAnnotation(HandwrittenSignature signature)
        {
            _signatures.Add(signature);
            _pages.Text = _pageCount + ", " + _signatures.Count + " signatures";
        }

        /// <summary>Hands a copy of the shown document, with the signatures placed on it, to DocumentSaveInitiated.</summary>
        public void SaveDocument()
        {
            if (_document != null)
                DocumentSaveInitiated?.Invoke(this, new DocumentSaveInitiatedEventArgs(new MemoryStream(Signed())));
        }

        /// <summary>
        /// Each signature becomes an ink annotation of its page, of the settings' thickness, its
        /// strokes turned into page points (PDF pages count up from their foot).
        /// </summary>
        byte[] Signed()
        {
            if (_signatures.Count == 0)
                return _document;
            using (var document = PdfReader.Open(new MemoryStream(_document), PdfDocumentOpenMode.Modify))
            {
                foreach (var signature in _signatures)
                {
                    var page = document.Pages[signature.PageNumber - 1];
                    var strokes = signature.InkPointsCollection.Select(stroke => stroke.Select((v, i) => i % 2 == 0 ? signature.Position.X + v : page.Height.Point - signature.Position.Y - v).ToList()).ToList();
                    var xs = strokes.SelectMany(s => s.Where((v, i) => i % 2 == 0)).ToList();
                    var ys = strokes.SelectMany(s => s.Where((v, i) => i % 2 == 1)).ToList();
                    var ink = new PdfDictionary(document);
                    ink.Elements["/Type"] = new PdfName("/Annot");
                    ink.Elements["/Subtype"] = new PdfName("/Ink");
                    ink.Elements["/Rect"] = new PdfRectangle(new XPoint(xs.Min(), ys.Min()), new XPoint(xs.Max(), ys.Max()));
                    ink.Elements["/InkList"] = new PdfArray(document, strokes.Select(s => new PdfArray(document, s.Select(v => new PdfReal(v)).ToArray())).ToArray());
                    ink.Elements["/BS"] = new PdfDictionary(document) { Elements = { ["/W"] = new PdfReal(AnnotationSettings.HandwrittenSignature.Thickness) } };
                    ink.Elements["/P"] = page.Reference;
                    document.Internals.AddObject(ink);
                    page.Annotations.Elements.Add(ink.Reference);
                }
                var signed = new MemoryStream();
                document.Save(signed, false);
                return signed.ToArray();
            }
        }

        void Load(Stream stream)
        {
            _document = null;
            _signatures.Clear();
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
                    _pages.Text = _pageCount = document.PageCount + " pages";
            }
            catch (Exception e)
            {
                // The viewer shows why it cannot show the document.
                _pages.Text = e.Message;
            }
        }
    }
}
