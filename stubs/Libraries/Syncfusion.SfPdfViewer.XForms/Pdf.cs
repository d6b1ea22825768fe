// Stands in for the Syncfusion PDF library (create, merge, load, form fields, annotations); the PDF work is handed to PDFsharp.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Pdf;
using PdfSharp.Pdf.AcroForms;
using PdfSharp.Pdf.IO;
using Syncfusion.Pdf.Interactive;
using Syncfusion.Pdf.Parsing;

namespace Syncfusion.Pdf
{
    public abstract class PdfDocumentBase
    {
        internal PdfSharp.Pdf.PdfDocument Document { get; set; }

        /// <summary>
        /// Appends every page of the source documents to the destination; the form fields whose
        /// widgets the pages carry become fields of the destination's form.
        /// </summary>
        public static PdfDocumentBase Merge(PdfDocumentBase destination, params Stream[] sourceDocuments)
        {
            foreach (var source in sourceDocuments)
            {
                if (source.CanSeek)
                    source.Position = 0;
                var imported = PdfReader.Open(source, PdfDocumentOpenMode.Import);
                foreach (var page in imported.Pages)
                    AddFields(destination.Document, destination.Document.AddPage(page));
            }
            return destination;
        }

        static void AddFields(PdfSharp.Pdf.PdfDocument document, PdfPage page)
        {
            var widgets = page.Elements.GetArray("/Annots")?.Elements.Select(a => (a as PdfSharp.Pdf.Advanced.PdfReference)?.Value as PdfDictionary)
                .Where(a => a != null && a.Elements.GetName("/Subtype") == "/Widget").ToList();
            if (widgets == null || widgets.Count == 0)
                return;
            var catalog = document.Internals.Catalog;
            var form = catalog.Elements.GetDictionary("/AcroForm");
            if (form == null)
            {
                form = new PdfDictionary(document);
                document.Internals.AddObject(form);
                catalog.Elements["/AcroForm"] = form.Reference;
            }
            var fields = form.Elements.GetArray("/Fields");
            if (fields == null)
            {
                fields = new PdfArray(document);
                form.Elements["/Fields"] = fields;
            }
            foreach (var widget in widgets)
            {
                var field = widget.Elements.GetReference("/Parent")?.Value as PdfDictionary ?? widget;
                if (field.Reference != null && !fields.Elements.Contains(field.Reference))
                    fields.Elements.Add(field.Reference);
            }
        }

        public void Save(Stream stream) => Document.Save(stream, false);

        public void Close(bool completely) => Document.Close();
    }

    public class PdfDocument : PdfDocumentBase
    {
        public PdfDocument() => Document = new PdfSharp.Pdf.PdfDocument();
    }
}

namespace Syncfusion.Pdf.Interactive
{
    public abstract class PdfField
    {
        internal PdfAcroField Field { get; set; }
    }

    public class PdfLoadedAnnotation
    {
    }

    /// <summary>An ink annotation: what a signature placed on the viewer is saved as.</summary>
    public class PdfLoadedInkAnnotation : PdfLoadedAnnotation
    {
    }
}

namespace Syncfusion.Pdf.Parsing
{
    public class PdfLoadedDocument : PdfDocumentBase
    {
        public PdfLoadedDocument(byte[] file)
        {
            Document = PdfReader.Open(new MemoryStream(file), PdfDocumentOpenMode.Modify);
            Pages = Document.Pages.Cast<PdfPage>().Select(p => new PdfLoadedPage(p)).ToList();
            if (Document.Internals.Catalog.Elements.ContainsKey("/AcroForm"))
                Form = new PdfLoadedForm(this);
        }

        /// <summary>The document's form, or null when it has none.</summary>
        public PdfLoadedForm Form { get; }
        public List<PdfLoadedPage> Pages { get; }

        public void Close() => Close(false);
    }

    public class PdfLoadedPage
    {
        internal PdfLoadedPage(PdfPage page) => Annotations = new PdfLoadedAnnotationCollection(page);

        public PdfLoadedAnnotationCollection Annotations { get; }
    }

    public class PdfLoadedAnnotationCollection : IEnumerable
    {
        readonly PdfPage _page;

        internal PdfLoadedAnnotationCollection(PdfPage page) => _page = page;

        public int Count => _page.Annotations.Count;

        /// <summary>Asks for the annotations to be drawn into the page; they are kept as annotations here.</summary>
        public bool Flatten { get; set; }

        internal void Remove(PdfItem annotation) => _page.Annotations.Elements.Remove(annotation);

        /// <summary>The page's annotations, an ink one as a PdfLoadedInkAnnotation.</summary>
        public IEnumerator GetEnumerator() => Enumerable.Range(0, Count)
            .Select(i => _page.Annotations[i].Elements.GetName("/Subtype") == "/Ink" ? new PdfLoadedInkAnnotation() : new PdfLoadedAnnotation()).GetEnumerator();
    }

    public class PdfLoadedForm
    {
        internal PdfLoadedForm(PdfLoadedDocument document) => Fields = new PdfLoadedFormFieldCollection(document);

        public PdfLoadedFormFieldCollection Fields { get; }
    }

    public class PdfLoadedFormFieldCollection : IEnumerable
    {
        readonly PdfLoadedDocument _document;
        readonly List<PdfField> _fields = new List<PdfField>();

        internal PdfLoadedFormFieldCollection(PdfLoadedDocument document)
        {
            _document = document;
            var fields = document.Document.AcroForm.Fields;
            for (var i = 0; i < fields.Count; i++)
            {
                var field = fields[i];
                _fields.Add(field is PdfSignatureField ? new PdfLoadedSignatureField { Field = field } : new PdfLoadedField { Field = field });
            }
        }

        public int Count => _fields.Count;

        /// <summary>Takes the field out of the form, and its widgets off the pages.</summary>
        public void Remove(PdfField field)
        {
            if (!_fields.Remove(field))
                return;
            var form = _document.Document.AcroForm;
            form.Fields.Elements.Remove(field.Field.Reference);
            var widgets = new List<PdfItem> { field.Field.Reference };
            var kids = field.Field.Elements.GetArray("/Kids");
            if (kids != null)
                widgets.AddRange(kids.Elements);
            foreach (var page in _document.Pages)
                foreach (var widget in widgets)
                    page.Annotations.Remove(widget);
        }

        public IEnumerator GetEnumerator() => _fields.ToList().GetEnumerator();
    }

    public class PdfLoadedField : PdfField
    {
    }

    public class PdfLoadedSignatureField : PdfField
    {
    }
}
