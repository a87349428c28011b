// Stand-in for the RDLC ReportViewer for WinForms (Microsoft.Reporting.WinForms): the small types its callers use.
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    public delegate Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek);

    public sealed class DataSourceInfo
    {
    }

    public sealed class Warning
    {
    }

    /// <summary>
    /// Only BearerToken here; the real ServerReport also carries ReportServerUrl, ReportPath and
    /// its own rendering.
    /// </summary>
    public sealed class ServerReport
    {
        public string BearerToken { get; set; }
    }

    public class LocalProcessingException : Exception
    {
        public LocalProcessingException(string message) : base(message)
        {
        }
    }

    public sealed class ReportDataSource
    {
        public ReportDataSource()
        {
        }

        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        public object Value { get; set; }
    }

    public sealed class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public sealed class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public string Value { get; }
    }

    public sealed class ReportParameterCollection : Collection<ReportParameter>
    {
    }
}
