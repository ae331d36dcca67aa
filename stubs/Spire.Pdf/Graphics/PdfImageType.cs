// Stands in for Spire.Pdf.Graphics.PdfImageType.
namespace Spire.Pdf.Graphics
{
    public enum PdfImageType
    {
        Bitmap,
        Metafile
    }
}
