// Stand-in for the RDLC ReportViewer for WinForms (Microsoft.Reporting.WinForms): LocalReport lays the report out
// plainly (report name, parameters, then each data source as a table of its rows in the fields the report declares)
// and renders it to EMF or PDF.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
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
            if (!string.Equals(format, "Image", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException(format);
            List<List<PageItem>> pages = Layout(deviceInfo, out float width, out float height);
            for (int i = 0; i < pages.Count; i++)
                Emf.Write(createStream(ReportName + (i == 0 ? "" : "_" + (i + 1)), "emf", null, "image/x-emf", true), pages[i], width, height);
            warnings = new Warning[0];
        }

        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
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
            pageWidth = Length(info, definition, "PageWidth", "PageWidth", 612);
            pageHeight = Length(info, definition, "PageHeight", "PageHeight", 792);
            float left = Length(info, definition, "MarginLeft", "LeftMargin", 18);
            float top = Length(info, definition, "MarginTop", "TopMargin", 18);
            float width = pageWidth - left - Length(info, definition, "MarginRight", "RightMargin", 18);
            float bottom = pageHeight - Length(info, definition, "MarginBottom", "BottomMargin", 18);
            var pages = new List<List<PageItem>>();
            float y = 0;

            void Line(float size, bool bold, params string[] cells)
            {
                float height = size * 1.4f;
                if (pages.Count == 0 || y + height > bottom)
                {
                    pages.Add(new List<PageItem>());
                    y = top;
                }
                float cellWidth = width / Math.Max(cells.Length, 1);
                int fit = Math.Max(1, (int)(cellWidth / (size * 0.55f)));
                for (int i = 0; i < cells.Length; i++)
                {
                    string text = cells[i] ?? "";
                    text = text.Length > fit ? text.Substring(0, fit) : text;
                    pages[pages.Count - 1].Add(new PageItem { X = left + i * cellWidth, Y = y, Size = size, Bold = bold, Text = text });
                }
                if (cells.Length == 0)
                    pages[pages.Count - 1].Add(new PageItem { X = left, Y = y + height / 2, Width = width, Height = 0.5f });
                y += height;
            }

            Line(10, true, ReportName);
            foreach (KeyValuePair<string, string> parameter in parameters)
                Line(8, false, parameter.Key + ": " + parameter.Value);
            foreach (ReportDataSource source in DataSources.OrderBy(s => s.Name))
            {
                List<string[]> rows = Rows(source.Value, out string[] columns);
                // The fields the report's data set declares, or all columns where none of them is handed.
                int[] shown = definition.Descendants().Where(e => e.Name.LocalName == "DataSet" && (string)e.Attribute("Name") == source.Name)
                    .Descendants().Where(e => e.Name.LocalName == "DataField").Select(e => Array.IndexOf(columns, e.Value)).Where(i => i >= 0).ToArray();
                if (shown.Length == 0)
                    shown = Enumerable.Range(0, columns.Length).ToArray();
                Line(9, true, source.Name);
                Line(8, true, shown.Select(i => columns[i]).ToArray());
                Line(8, false);
                foreach (string[] row in rows)
                    Line(8, false, shown.Select(i => row[i]).ToArray());
            }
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
            string text = ((string)info.Element(infoName) ?? (string)definition.Descendants().FirstOrDefault(e => e.Name.LocalName == definitionName))?.Trim();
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

        private static List<string[]> Rows(object value, out string[] columns)
        {
            object list = value is IListSource source ? source.GetList() : value;
            IEnumerable items = list as IEnumerable ?? (list == null ? new object[0] : new[] { list });
            PropertyDescriptorCollection properties = (list as ITypedList)?.GetItemProperties(null);
            var rows = new List<string[]>();
            foreach (object item in items)
            {
                properties = properties ?? TypeDescriptor.GetProperties(item);
                rows.Add(properties.Cast<PropertyDescriptor>().Select(p => Convert.ToString(p.GetValue(item))).ToArray());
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
