// Stand-in for the RDLC ReportViewer for WinForms (Microsoft.Reporting.WinForms): LocalReport lays the report out
// plainly (the body's text boxes, tables at their columns' widths and images from the top down) and renders it to EMF
// or PDF.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public sealed class LocalReport
    {
        private readonly Dictionary<string, string> parameters = new Dictionary<string, string>();

        public string ReportEmbeddedResource { get; set; }

        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();

        public void SetParameters(IEnumerable<ReportParameter> values)
        {
            foreach (ReportParameter parameter in values)
                parameters[parameter.Name] = parameter.Value;
        }

        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            // Only "Image" is accepted here, and it is always written as EMF with one stream per
            // page, whatever OutputFormat the device info asks for; ReportViewer also renders
            // other formats and image types such as TIFF.
            if (!string.Equals(format, "Image", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException(format);
            List<List<PageItem>> pages = Layout(deviceInfo, out float width, out float height);
            for (int i = 0; i < pages.Count; i++)
                Emf.Write(createStream(ReportName + (i == 0 ? "" : "_" + (i + 1)), "emf", null, "image/x-emf", true), pages[i], width, height);
            // Warnings always come back empty in this stub, however much of the definition the
            // layout leaves out.
            warnings = new Warning[0];
        }

        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            // This overload accepts only PDF, while ReportViewer also renders Excel, Word and
            // Image through it.
            if (!string.Equals(format, "PDF", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException(format);
            List<List<PageItem>> pages = Layout(deviceInfo, out float width, out float height);
            mimeType = "application/pdf";
            encoding = null;
            fileNameExtension = "pdf";
            streams = new string[0];
            warnings = new Warning[0];
            return Pdf.Write(pages, width, height);
        }

        private string ReportName => Path.GetFileNameWithoutExtension(ReportEmbeddedResource ?? "").Split('.').Last();

        internal List<List<PageItem>> Layout(string deviceInfo, out float pageWidth, out float pageHeight)
        {
            XDocument definition = LoadDefinition();
            XElement info = string.IsNullOrEmpty(deviceInfo) ? new XElement("DeviceInfo") : XElement.Parse(deviceInfo);
            // Only the page size and margins are read, from the device info or else the
            // definition. Page headers, footers and anything outside the body's report items are
            // not laid out, unlike ReportViewer.
            pageWidth = Length(info, definition, "PageWidth", "PageWidth", 612);
            pageHeight = Length(info, definition, "PageHeight", "PageHeight", 792);
            float left = Length(info, definition, "MarginLeft", "LeftMargin", 18);
            float top = Length(info, definition, "MarginTop", "TopMargin", 18);
            float width = pageWidth - left - Length(info, definition, "MarginRight", "RightMargin", 18);
            float bottom = pageHeight - Length(info, definition, "MarginBottom", "BottomMargin", 18);
            var pages = new List<List<PageItem>>();
            float y = 0;
            var measure = Graphics.FromImage(new Bitmap(1, 1));

            // A row of cells at the given widths (or the width shared evenly); a cell's text wraps, at a space where it
            // can, to lines that end 2 points before the next cell as the page writers draw them (in the sans-serif font,
            // sized in pixels so that it measures in points, as Mono's MeasureString ignores a page unit).
            void Line(float size, bool bold, float[] widths, params string[] cells)
            {
                float height = size * 1.4f;
                widths = widths?.Length == cells.Length ? widths : cells.Select(c => width / cells.Length).ToArray();
                var lines = new List<string>[cells.Length];
                using (var font = new Font(FontFamily.GenericSansSerif, size, bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel))
                {
                    for (int i = 0; i < cells.Length; i++)
                    {
                        lines[i] = new List<string>();
                        for (string text = cells[i] ?? ""; text.Length > 0 || lines[i].Count == 0; text = text.TrimStart())
                        {
                            int fit = text.Length;
                            while (fit > 1 && measure.MeasureString(text.Substring(0, fit), font, PointF.Empty, StringFormat.GenericTypographic).Width > widths[i] - 2)
                                fit--;
                            if (fit < text.Length && text.LastIndexOf(' ', fit) > 0)
                                fit = text.LastIndexOf(' ', fit);
                            lines[i].Add(text.Substring(0, fit));
                            text = text.Substring(fit);
                        }
                    }
                }
                for (int row = 0; row == 0 || lines.Any(l => l.Count > row); row++)
                {
                    if (pages.Count == 0 || y + height > bottom)
                    {
                        pages.Add(new List<PageItem>());
                        y = top;
                    }
                    for (int i = 0; i < cells.Length; i++)
                    {
                        if (lines[i].Count > row)
                            pages[pages.Count - 1].Add(new PageItem { X = left + widths.Take(i).Sum(), Y = y, Size = size, Bold = bold, Text = lines[i][row] });
                    }
                    if (cells.Length == 0)
                        pages[pages.Count - 1].Add(new PageItem { X = left, Y = y + height / 2, Width = width, Height = 0.5f });
                    y += height;
                }
            }

            void Table(ReportDataSource source, string[] fields, string[] headers, float[] widths)
            {
                List<object[]> rows = Rows(source.Value, out string[] columns);
                // A cell whose field the data source does not hold stays empty.
                int[] shown = fields.Select(f => Array.IndexOf(columns, f)).ToArray();
                if (headers.Length > 0)
                {
                    Line(8, true, widths, headers);
                    Line(8, false, null);
                }
                foreach (object[] row in rows)
                    Line(8, false, widths, shown.Select(i => i < 0 ? "" : Convert.ToString(row[i])).ToArray());
            }

            // An image is drawn as filled rules over its dark pixels (runs of a pixel row, joined down the rows they
            // repeat in), which every page writer here draws.
            void Picture(byte[] bytes, float x, float size)
            {
                using (var image = new Bitmap(new MemoryStream(bytes)))
                {
                    float scale = size / image.Width;
                    if (pages.Count == 0 || y + image.Height * scale > bottom)
                    {
                        pages.Add(new List<PageItem>());
                        y = top;
                    }
                    var open = new Dictionary<long, PageItem>();
                    for (int row = 0; row < image.Height; row++)
                    {
                        var next = new Dictionary<long, PageItem>();
                        for (int start = 0, end; start < image.Width; start = end + 1)
                        {
                            for (end = start; end < image.Width && image.GetPixel(end, row).GetBrightness() < 0.5f; end++) { }
                            if (end == start)
                                continue;
                            if (open.TryGetValue(start * 65536L + end, out PageItem rule))
                                rule.Height += scale;
                            else
                                pages[pages.Count - 1].Add(rule = new PageItem { X = x + start * scale, Y = y + row * scale, Width = (end - start) * scale, Height = scale });
                            next[start * 65536L + end] = rule;
                        }
                        open = next;
                    }
                    y += image.Height * scale;
                }
            }

            foreach (XElement item in definition.Descendants().Where(e => e.Name.LocalName == "Body").Elements().Where(e => e.Name.LocalName == "ReportItems").Elements()
                .OrderBy(e => Points(Child(e, "Top"), 0)))
            {
                string[] values = item.Descendants().Where(e => e.Name.LocalName == "Value").Select(e => e.Value).ToArray();
                ReportDataSource source = DataSources.FirstOrDefault(d => d.Name == Child(item, "DataSetName"));
                // A tablix is read as one header row of its plain-text values and one detail row
                // of its field expressions. Groups, totals and cells holding other expressions are
                // not laid out, where ReportViewer renders them.
                if (item.Name.LocalName == "Tablix" && source != null)
                    Table(source, values.Select(v => Regex.Match(v, @"^=Fields!(\w+)\.Value$")).Where(m => m.Success).Select(m => DataField(definition, source.Name, m.Groups[1].Value)).ToArray(),
                        values.Where(v => !v.StartsWith("=")).ToArray(), item.Descendants().Where(e => e.Name.LocalName == "TablixColumn").Select(e => Points(Child(e, "Width"), 0)).ToArray());
                else if (item.Name.LocalName == "Image" && Evaluate(definition, values.FirstOrDefault()) is byte[] bytes && bytes.Length > 0)
                    Picture(bytes, left + Points(Child(item, "Left"), 0), Points(Child(item, "Width"), 72));
                else if (item.Name.LocalName == "Textbox")
                    Line(8, item.Descendants().Any(e => e.Name.LocalName == "FontWeight" && e.Value == "Bold"), null, Convert.ToString(Evaluate(definition, values.FirstOrDefault())));
            }
            measure.Dispose();
            return pages;
        }

        private XDocument LoadDefinition()
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.IsDynamic || ReportEmbeddedResource == null)
                    continue;
                using (Stream stream = assembly.GetManifestResourceStream(ReportEmbeddedResource))
                {
                    if (stream != null)
                        return XDocument.Load(stream);
                }
            }
            throw new LocalProcessingException("An error occurred during local report processing. The report definition for report '" + ReportEmbeddedResource + "' has not been specified.");
        }

        private static float Length(XElement info, XDocument definition, string infoName, string definitionName, float fallback)
        {
            return Points((string)info.Element(infoName) ?? (string)definition.Descendants().FirstOrDefault(e => e.Name.LocalName == definitionName), fallback);
        }

        private static float Points(string text, float fallback)
        {
            text = text?.Trim();
            if (string.IsNullOrEmpty(text) || text.Length < 3)
                return fallback;
            float value = float.Parse(text.Substring(0, text.Length - 2), CultureInfo.InvariantCulture);
            switch (text.Substring(text.Length - 2))
            {
                case "in":
                    return value * 72;
                case "cm":
                    return value * 72 / 2.54f;
                case "mm":
                    return value * 72 / 25.4f;
                case "pc":
                    return value * 12;
                default:
                    return value;
            }
        }

        private static string Child(XElement element, string name) => (string)element.Elements().FirstOrDefault(e => e.Name.LocalName == name);

        // The column a field of the named data set reads, or where no data set declares it, the column of that name.
        private static string DataField(XDocument definition, string dataSet, string field) =>
            definition.Descendants().Where(e => e.Name.LocalName == "DataSet" && (dataSet == null || (string)e.Attribute("Name") == dataSet)).Descendants()
                .Where(e => e.Name.LocalName == "Field" && (string)e.Attribute("Name") == field).Select(e => Child(e, "DataField")).FirstOrDefault() ?? field;

        // A text box's value: text, or an expression joining with & quoted text, parameters, fields (of the first row)
        // and First, Sum or Count of a field over a data set (the one named, or the one that declares the field).
        private object Evaluate(XDocument definition, string expression)
        {
            if (expression == null || !expression.StartsWith("="))
                return expression;
            var parts = new List<object>();
            // Any part of an expression other than these, such as arithmetic, Format or IIf,
            // matches nothing and is dropped, whereas ReportViewer evaluates the whole Visual
            // Basic expression.
            foreach (Match part in Regex.Matches(expression, @"""([^""]*)""|Parameters!(\w+)\.Value|(?:(\w+)\()?Fields!(\w+)\.Value(?:,\s*""(\w+)"")?\)?"))
            {
                if (part.Groups[2].Success)
                {
                    // A parameter that was never set gives empty text here, while ReportViewer
                    // would use the parameter's default value from the definition or stop with a
                    // missing-parameter error.
                    parts.Add(parameters.TryGetValue(part.Groups[2].Value, out string parameter) ? parameter : "");
                    continue;
                }
                if (!part.Groups[4].Success)
                {
                    parts.Add(part.Groups[1].Value);
                    continue;
                }
                string set = part.Groups[5].Success ? part.Groups[5].Value : (string)definition.Descendants().FirstOrDefault(e => e.Name.LocalName == "Field"
                    && (string)e.Attribute("Name") == part.Groups[4].Value)?.Ancestors().FirstOrDefault(e => e.Name.LocalName == "DataSet")?.Attribute("Name");
                ReportDataSource source = DataSources.FirstOrDefault(d => d.Name == set);
                string[] columns = new string[0];
                List<object[]> rows = source == null ? new List<object[]>() : Rows(source.Value, out columns);
                int column = Array.IndexOf(columns, DataField(definition, set, part.Groups[4].Value));
                object[] cells = column < 0 ? new object[0] : rows.Select(r => r[column]).ToArray();
                if (part.Groups[3].Value == "Sum")
                    parts.Add(cells.Sum(c => double.TryParse(Convert.ToString(c), out double number) ? number : 0));
                else
                    parts.Add(part.Groups[3].Value == "Count" ? cells.Length : cells.FirstOrDefault());
            }
            return parts.Count == 1 ? parts[0] : string.Concat(parts.Select(p => Convert.ToString(p)));
        }

        private static List<object[]> Rows(object value, out string[] columns)
        {
            object list = value is IListSource source ? source.GetList() : value;
            IEnumerable items = list as IEnumerable ?? (list == null ? new object[0] : new[] { list });
            PropertyDescriptorCollection properties = (list as ITypedList)?.GetItemProperties(null);
            var rows = new List<object[]>();
            foreach (object item in items)
            {
                properties = properties ?? TypeDescriptor.GetProperties(item);
                rows.Add(properties.Cast<PropertyDescriptor>().Select(p => p.GetValue(item)).ToArray());
            }
            columns = properties?.Cast<PropertyDescriptor>().Select(p => p.Name).ToArray() ?? new string[0];
            return rows;
        }
    }

    // One piece of a laid-out page in points: a line of text, or (Text null) a filled rule.
    internal sealed class PageItem
    {
        public float X, Y, Width, Height, Size;
        public bool Bold;
        public string Text;
    }
}
