// Stand-in for the RDLC ReportViewer for WinForms (Microsoft.Reporting.WinForms): writes one laid-out page as an
// Enhanced Metafile (MS-EMF). Text becomes glyph outlines drawn as EMR_POLYGON16 records with stock brushes,
// records that GDI and Mono's libgdiplus (which plays no text records) both play back.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;

namespace Microsoft.Reporting.WinForms
{
    internal static class Emf
    {
        private const float Scale = 300f / 72; // device units of 1/300 inch per point

        private static double Area(Point[] outline)
        {
            double area = 0;
            for (int i = 0; i < outline.Length; i++)
                area += (double)outline[i].X * outline[(i + 1) % outline.Length].Y - (double)outline[(i + 1) % outline.Length].X * outline[i].Y;
            return area;
        }

        public static void Write(Stream output, List<PageItem> items, float pageWidth, float pageHeight)
        {
            var body = new MemoryStream();
            var writer = new BinaryWriter(body);
            int records = 1;
            int width = (int)(pageWidth * Scale), height = (int)(pageHeight * Scale);

            void Record(int type, params int[] values)
            {
                writer.Write(type);
                writer.Write(8 + 4 * values.Length);
                foreach (int value in values)
                    writer.Write(value);
                records++;
            }

            Record(37, unchecked((int)0x80000008)); // EMR_SELECTOBJECT NULL_PEN
            foreach (PageItem item in items)
            {
                using (var path = new GraphicsPath())
                {
                    if (item.Text == null)
                        path.AddRectangle(new RectangleF(item.X * Scale, item.Y * Scale, item.Width * Scale, Math.Max(item.Height * Scale, 1)));
                    else if (item.Text.Trim().Length > 0)
                        path.AddString(item.Text, FontFamily.GenericSansSerif, (int)(item.Bold ? FontStyle.Bold : FontStyle.Regular), item.Size * Scale, new PointF(item.X * Scale, item.Y * Scale), StringFormat.GenericTypographic);
                    if (path.PointCount == 0)
                        continue;
                    path.Flatten(null, 0.5f);
                    Point[] points = Array.ConvertAll(path.PathPoints, Point.Round);
                    byte[] types = path.PathTypes;
                    var outlines = new List<Point[]>();
                    for (int i = 0, first = 0; i < points.Length; i++)
                    {
                        if (i + 1 == points.Length || (types[i + 1] & 7) == 0)
                        {
                            outlines.Add(points.Skip(first).Take(i + 1 - first).ToArray());
                            first = i + 1;
                        }
                    }
                    // Outlines turning the way of the largest one are ink; those turning the other way are the
                    // holes of letters, filled white after the ink (a polygon record fills a single outline).
                    double[] areas = outlines.Select(Area).ToArray();
                    double ink = areas.OrderByDescending(Math.Abs).First();
                    foreach (bool hole in new[] { false, true })
                    {
                        Record(37, unchecked((int)(hole ? 0x80000000 : 0x80000004))); // EMR_SELECTOBJECT WHITE_BRUSH or BLACK_BRUSH
                        for (int i = 0; i < outlines.Count; i++)
                        {
                            if (outlines[i].Length > 2 && (areas[i] * ink < 0) == hole)
                                Record(86, new[] { 0, 0, width - 1, height - 1, outlines[i].Length }.Concat(outlines[i].Select(p => (p.Y << 16) | (p.X & 0xFFFF))).ToArray()); // EMR_POLYGON16
                        }
                    }
                }
            }
            Record(14, 0, 16, 20); // EMR_EOF

            int millimetersX = (int)Math.Round(pageWidth / 72 * 25.4), millimetersY = (int)Math.Round(pageHeight / 72 * 25.4);
            var header = new BinaryWriter(output);
            foreach (int value in new[]
            {
                1, 88, 0, 0, width - 1, height - 1, // EMR_HEADER, size, bounds in device units
                0, 0, (int)(pageWidth / 72 * 2540) - 1, (int)(pageHeight / 72 * 2540) - 1, // frame in 0.01 mm
                0x464D4520, 0x10000, 88 + (int)body.Length, records, 1, 0, 0, 0, // signature, version, bytes, records, handles, description, palette
                width, height, millimetersX, millimetersY
            })
                header.Write(value);
            header.Flush();
            body.WriteTo(output);
        }
    }
}
