// Stand-in for the RDLC ReportViewer for WinForms (Microsoft.Reporting.WinForms): writes the laid-out pages as PDF
// with PDFsharp, whose XFont needs a font resolver off Windows (DejaVu Sans here, Arial on Windows).
using System;
using System.Collections.Generic;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Microsoft.Reporting.WinForms
{
    internal static class Pdf
    {
        static Pdf()
        {
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new FontResolver();
        }

        /// <summary>
        /// Draws only black filled boxes and black text in one sans face, regular or bold, unlike
        /// the real viewer's PDF rendering, which keeps the report's colours, fonts and images.
        /// </summary>
        public static byte[] Write(List<List<PageItem>> pages, float pageWidth, float pageHeight)
        {
            using (var document = new PdfDocument())
            {
                foreach (List<PageItem> items in pages)
                {
                    PdfPage page = document.AddPage();
                    page.Width = XUnit.FromPoint(pageWidth);
                    page.Height = XUnit.FromPoint(pageHeight);
                    using (XGraphics graphics = XGraphics.FromPdfPage(page))
                    {
                        foreach (PageItem item in items)
                        {
                            if (item.Text == null)
                                graphics.DrawRectangle(XBrushes.Black, item.X, item.Y, item.Width, item.Height);
                            else
                                graphics.DrawString(item.Text, new XFont("Sans", item.Size, item.Bold ? XFontStyleEx.Bold : XFontStyleEx.Regular), XBrushes.Black, item.X, item.Y, XStringFormats.TopLeft);
                        }
                    }
                }
                var stream = new MemoryStream();
                document.Save(stream, false);
                return stream.ToArray();
            }
        }

        private sealed class FontResolver : IFontResolver
        {
            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                return new FontResolverInfo(isBold ? "Bold" : "Regular");
            }

            public byte[] GetFont(string faceName)
            {
                string path = "/usr/share/fonts/truetype/dejavu/DejaVuSans" + (faceName == "Bold" ? "-Bold" : "") + ".ttf";
                if (!File.Exists(path))
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), faceName == "Bold" ? "arialbd.ttf" : "arial.ttf");
                return File.ReadAllBytes(path);
            }
        }
    }
}
