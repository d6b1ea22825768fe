// Stands in for the back-end server's report generator: a one-page PDF of text lines (task report, form to review and sign, with its signature fields and links).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace EldaVio.Server
{
    public static class Pdf
    {
        const int LinesPerPage = 60;

        /// <summary>
        /// A page of the title and lines; signatureFields empty signature fields (a form to sign)
        /// stand at its foot, and links link annotations (to the terms) under the title.
        /// </summary>
        public static byte[] Write(string title, IEnumerable<string> lines, int signatureFields = 0, int links = 0)
        {
            var text = new StringBuilder("BT /F1 14 Tf 50 800 Td 16 TL ").Append(Literal(title)).Append(" Tj /F1 10 Tf T* T*");
            foreach (var line in lines.Take(LinesPerPage))
            {
                text.Append(' ').Append(Literal(line)).Append(" '");
            }
            text.Append(" ET");

            // Objects 6 on are the signature fields, each its own widget on the page, then the links.
            var fields = string.Join(" ", Enumerable.Range(6, signatureFields).Select(n => $"{n} 0 R"));
            var annots = string.Join(" ", Enumerable.Range(6, signatureFields + links).Select(n => $"{n} 0 R"));
            var objects = new List<string>
            {
                signatureFields > 0 ? $"<< /Type /Catalog /Pages 2 0 R /AcroForm << /Fields [{fields}] /SigFlags 1 >> >>" : "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R" + (annots != "" ? $" /Annots [{annots}]" : "") + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
                $"<< /Length {text.Length} >>\nstream\n{text}\nendstream",
            };
            for (var i = 0; i < signatureFields; i++)
            {
                objects.Add($"<< /Type /Annot /Subtype /Widget /FT /Sig /T (Signature{i + 1}) /Rect [{50 + i * 200} 60 {230 + i * 200} 120] /F 4 /P 3 0 R >>");
            }
            for (var i = 0; i < links; i++)
            {
                objects.Add($"<< /Type /Annot /Subtype /Link /Rect [50 {770 - i * 16} 250 {784 - i * 16}] /Border [0 0 0] /A << /S /URI /URI (https://example.com/terms) >> /P 3 0 R >>");
            }

            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (var i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
            }
            var xref = pdf.Length;
            pdf.Append($"xref\n0 {objects.Count + 1}\n0000000000 65535 f \n");
            foreach (var offset in offsets)
            {
                pdf.Append($"{offset:D10} 00000 n \n");
            }
            pdf.Append($"trailer\n<< /Size {objects.Count + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        /// <summary>
        /// A PDF string literal; characters outside printable ASCII become '?'.
        /// </summary>
        static string Literal(string text)
        {
            var sb = new StringBuilder("(");
            foreach (var c in text ?? "")
            {
                sb.Append(c == '(' || c == ')' || c == '\\' ? "\\" + c : c >= ' ' && c < 127 ? c.ToString() : "?");
            }
            return sb.Append(')').ToString();
        }
    }
}
