// Stands in for the back-end server's report generator: a one-page PDF of text lines (task report, form to review and sign).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace EldaVio.Server
{
    public static class Pdf
    {
        const int LinesPerPage = 60;

        public static byte[] Write(string title, IEnumerable<string> lines)
        {
            var text = new StringBuilder("BT /F1 14 Tf 50 800 Td 16 TL ").Append(Literal(title)).Append(" Tj /F1 10 Tf T* T*");
            foreach (var line in lines.Take(LinesPerPage))
            {
                text.Append(' ').Append(Literal(line)).Append(" '");
            }
            text.Append(" ET");

            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
                $"<< /Length {text.Length} >>\nstream\n{text}\nendstream",
            };

            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (var i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
            }
            var xref = pdf.Length;
            pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
            foreach (var offset in offsets)
            {
                pdf.Append($"{offset:D10} 00000 n \n");
            }
            pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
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
