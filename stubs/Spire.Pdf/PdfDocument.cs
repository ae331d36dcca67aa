// Stands in for Spire.Pdf.PdfDocument: LoadFromStream reads a PDF's pages (their MediaBox);
// SaveAsImage gives a blank white image of a page's size at 96 dpi (no PDF renderer here).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Spire.Pdf.Graphics;

namespace Spire.Pdf
{
    public class PdfDocument : IDisposable
    {
        private readonly List<SizeF> pageSizes = new List<SizeF>();

        public void LoadFromStream(Stream stream)
        {
            var memory = new MemoryStream();
            stream.CopyTo(memory);
            var text = Encoding.ASCII.GetString(memory.ToArray());
            if (!text.StartsWith("%PDF-"))
                throw new InvalidDataException("The stream is not a PDF document.");
            pageSizes.Clear();
            foreach (Match page in Regex.Matches(text, @"/Type\s*/Page\b[^>]*?/MediaBox\s*\[\s*([\d.\-]+)\s+([\d.\-]+)\s+([\d.\-]+)\s+([\d.\-]+)\s*\]"))
            {
                float Number(int group) => float.Parse(page.Groups[group].Value, CultureInfo.InvariantCulture);
                pageSizes.Add(new SizeF(Number(3) - Number(1), Number(4) - Number(2)));
            }
        }

        public Image SaveAsImage(int pageIndex, PdfImageType type)
        {
            var size = pageSizes[pageIndex];
            var bitmap = new Bitmap((int)Math.Round(size.Width * 96 / 72), (int)Math.Round(size.Height * 96 / 72));
            using (var g = System.Drawing.Graphics.FromImage(bitmap))
                g.Clear(Color.White);
            return bitmap;
        }

        public void Dispose()
        {
        }
    }
}
