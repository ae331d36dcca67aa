// Part of the CrystalDecisions stand-in: writes text lines as a plain PDF 1.4 document (A4
// pages, Helvetica, 60 lines a page).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace CrystalDecisions.CrystalReports.Engine
{
    internal static class Pdf
    {
        private const int LinesPerPage = 60;

        public static byte[] Write(IList<string> lines)
        {
            var pages = Enumerable.Range(0, (lines.Count + LinesPerPage - 1) / LinesPerPage)
                .Select(p => lines.Skip(p * LinesPerPage).Take(LinesPerPage).ToList()).ToList();
            var objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + pages.Count + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"
            };
            foreach (var page in pages)
            {
                var content = new StringBuilder("BT /F1 9 Tf 12 TL 40 800 Td\n");
                foreach (var line in page)
                    content.Append('(').Append(Escape(line)).Append(") Tj T*\n");
                content.Append("ET");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (objects.Count + 2) + " 0 R >>");
                objects.Add("<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream");
            }

            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (var i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            var xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (var offset in offsets)
                pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        // Only ASCII is written; other characters (Arabic names) show as '?'.
        private static string Escape(string text) =>
            new string(text.Select(c => c < 32 || c > 126 ? '?' : c).ToArray()).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
    }
}
