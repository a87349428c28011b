/*
 * Shows and prints a report of stock items whose stocks value is below ministock, alongside the
 * settings table. On load, both tables are read from SQLite into a typed dataset and handed to the
 * viewer under the names DataSet1 and DataSet2. The button rebuilds the same data into a separate
 * LocalReport and sends it to the default printer. Printing first renders the report to one EMF
 * stream per page, kept in static fields, then replays those streams page by page through
 * PrintDocument events, so Export must fill the list before Print runs.
 */
using Guna.UI2.WinForms;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace valtanix
{
    public class Form135 : Form
    {
        /// <summary>
        /// One in-memory EMF stream per rendered page, filled by CreateStream during Export and
        /// read in order by PrintPage; being static, it is shared by every instance of the form.
        /// </summary>
        private static List<Stream> m_streams;
        /// <summary>
        /// Index of the next page stream PrintPage draws; Print resets it to 0 before each job.
        /// </summary>
        private static int m_currentPageIndex;
        private string label3ts;
        private IContainer components = null;
        private Guna2Button guna2Button1;
        private ReportViewer reportViewer1;
        private BindingSource DataTable1BindingSource;
        private DataSet27 DataSet27;
        private BindingSource DataTable2BindingSource;

        public Form135()
        {
            this.InitializeComponent();
        }

        public static void PrintToPrinter(LocalReport report)
        {
            Form135.Export(report, true);
        }

        public static void Export(LocalReport report, bool print = true)
        {
            // Fixed 3in by 8.3in page with zero margins; OutputFormat EMF makes the Image renderer
            // produce metafiles that PrintPage can load as Metafile objects.
            string deviceInfo = "<DeviceInfo>\r\n                <OutputFormat>EMF</OutputFormat>\r\n                <PageWidth>3in</PageWidth>\r\n                <PageHeight>8.3in</PageHeight>\r\n                <MarginTop>0in</MarginTop>\r\n                <MarginLeft>0in</MarginLeft>\r\n                <MarginRight>0in</MarginRight>\r\n                <MarginBottom>0in</MarginBottom>\r\n            </DeviceInfo>";
            // A fresh list per export, so pages from an earlier render are not printed again.
            Form135.m_streams = new List<Stream>();
            Warning[] warnings;
            // The renderer calls CreateStream once per page, so after this call m_streams holds
            // every page in order.
            report.Render("Image", deviceInfo, new CreateStreamCallback(Form135.CreateStream), out warnings);
            // Rewind each stream after rendering has written it, so PrintPage reads each page from
            // its start.
            foreach (Stream stream in Form135.m_streams)
                stream.Position = 0L;
            if (!print)
                return;
            Form135.Print();
        }

        public static void Print()
        {
            // Throws when Export has not run or DisposePrint has cleared the list.
            if (Form135.m_streams == null || Form135.m_streams.Count == 0)
                throw new Exception("Error: no stream to print.");
            PrintDocument printDocument = new PrintDocument();
            // The job fails here, before any page is drawn, when the default printer settings do
            // not name a valid printer.
            if (!printDocument.PrinterSettings.IsValid)
                throw new Exception("Error: cannot find the default printer.");
            printDocument.PrintPage += new PrintPageEventHandler(Form135.PrintPage);
            // Reset so a second print job starts at the first page again.
            Form135.m_currentPageIndex = 0;
            // Print raises PrintPage repeatedly until a handler sets HasMorePages to false.
            printDocument.Print();
        }

        public static Stream CreateStream(
          string name,
          string fileNameExtension,
          Encoding encoding,
          string mimeType,
          bool willSeek)
        {
            // Each page gets its own MemoryStream, and keeping it in the list is what lets
            // PrintPage reach it after rendering ends.
            Stream instance = (Stream)new MemoryStream();
            Form135.m_streams.Add(instance);
            return instance;
        }

        public static void PrintPage(object sender, PrintPageEventArgs ev)
        {
            Metafile image = new Metafile(Form135.m_streams[Form135.m_currentPageIndex]);
            // The Graphics origin sits at the printable area's corner, so subtracting the hard
            // margins places the page at the paper edge; e.g. HardMarginX 12 puts the left edge at
            // -12.
            Rectangle destRect = new Rectangle(ev.PageBounds.Left - (int)ev.PageSettings.HardMarginX, ev.PageBounds.Top - (int)ev.PageSettings.HardMarginY, ev.PageBounds.Width, ev.PageBounds.Height);
            ev.Graphics.FillRectangle(Brushes.White, destRect);
            ev.Graphics.DrawImage((Image)image, destRect);
            ++Form135.m_currentPageIndex;
            // With 3 streams, after pages 0, 1 and 2 the index is 3, 3 < 3 is false and the job
            // ends.
            ev.HasMorePages = Form135.m_currentPageIndex < Form135.m_streams.Count;
        }

        /// <summary>
        /// Closes every page stream and clears the list; a later Print throws until Export runs
        /// again.
        /// </summary>
        public static void DisposePrint()
        {
            if (Form135.m_streams == null)
                return;
            foreach (Stream stream in Form135.m_streams)
                stream.Close();
            Form135.m_streams = (List<Stream>)null;
        }

        private void Form135_Load(object sender, EventArgs e)
        {
            SQLiteConnection sqLiteConnection = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // Selects rows where stocks is below ministock: stocks 3 with ministock 5 is listed,
            // stocks 5 with ministock 5 is not.
            SQLiteDataAdapter selectCommand = new SQLiteDataAdapter("select * from stockitems where stocks < ministock;", sqLiteConnection);
            SQLiteDataAdapter sqLiteDataAdapter = new SQLiteDataAdapter("SELECT * FROM settings;", sqLiteConnection);
            DataSet27 ds = new DataSet27();
            // Fill opens and closes the connection itself, so both tables are loaded here, before
            // the try block, and an error from either query leaves this handler instead of
            // reaching the message box.
            selectCommand.Fill((DataSet)ds, "DataTable1");
            sqLiteDataAdapter.Fill((DataSet)ds, "DataTable2");

            try
            {
                sqLiteConnection.Open();
                // DataSet1 and DataSet2 must match the dataset names in the embedded report, which
                // binds by name, so the order they are added in does not matter.
                ReportDataSource reportDataSource = new ReportDataSource("DataSet1", ds.Tables[0]);
                ReportDataSource rptDS = new ReportDataSource("DataSet2", ds.Tables[1]);
                // Clear drops the designer-added sources bound to the form's own DataSet27 field,
                // which this handler never fills.
                this.reportViewer1.LocalReport.DataSources.Clear();
                this.reportViewer1.LocalReport.DataSources.Add(rptDS);
                this.reportViewer1.LocalReport.DataSources.Add((ReportDataSource)reportDataSource);
                this.reportViewer1.RefreshReport();
            }
            catch (Exception ex)
            {
                int num = (int)MessageBox.Show(ex.Message);
            }
            sqLiteConnection.Close();
        }

        /// <summary>
        /// Repeats the load queries so the printout uses current data, then prints through a
        /// separate LocalReport that reuses the viewer's embedded report definition.
        /// </summary>
        private void guna2Button1_Click(object sender, EventArgs e)
        {
            SQLiteConnection sqLiteConnection = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteDataAdapter selectCommand = new SQLiteDataAdapter("select * from stockitems where stocks < ministock;", sqLiteConnection);
            SQLiteDataAdapter sqLiteDataAdapter = new SQLiteDataAdapter("SELECT * FROM settings;", sqLiteConnection);
            DataSet27 ds = new DataSet27();
            selectCommand.Fill((DataSet)ds, "DataTable1");
            sqLiteDataAdapter.Fill((DataSet)ds, "DataTable2");
            try
            {
                sqLiteConnection.Open();
                ReportDataSource reportDataSource = new ReportDataSource("DataSet1", ds.Tables[0]);
                ReportDataSource reportDataSource2 = new ReportDataSource("DataSet2", ds.Tables[1]);
                LocalReport report = new LocalReport()
                {
                    ReportEmbeddedResource = this.reportViewer1.LocalReport.ReportEmbeddedResource
                };
                report.DataSources.Add((ReportDataSource)reportDataSource2);
                report.DataSources.Add((ReportDataSource)reportDataSource);
                // Renders and prints synchronously; a missing printer or an empty render throws
                // here and is shown in the message box.
                Form135.PrintToPrinter(report);
                sqLiteConnection.Close();
            }
            catch (Exception ex)
            {
                int num = (int)MessageBox.Show(ex.Message);
            }
            sqLiteConnection.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = (IContainer)new System.ComponentModel.Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Form135));
            ReportDataSource reportDataSource1 = new ReportDataSource();
            ReportDataSource reportDataSource2 = new ReportDataSource();
            this.DataTable1BindingSource = new BindingSource(this.components);
            this.DataSet27 = new DataSet27();
            this.DataTable2BindingSource = new BindingSource(this.components);
            this.guna2Button1 = new Guna2Button();
            this.reportViewer1 = new ReportViewer();
            ((ISupportInitialize)this.DataTable1BindingSource).BeginInit();
            ((ISupportInitialize)this.DataSet27).BeginInit();
            ((ISupportInitialize)this.DataTable2BindingSource).BeginInit();
            this.SuspendLayout();
            this.DataTable1BindingSource.DataMember = "DataTable1";
            this.DataTable1BindingSource.DataSource = (object)this.DataSet27;
            this.DataSet27.DataSetName = "DataSet27";
            this.DataSet27.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.DataTable2BindingSource.DataMember = "DataTable2";
            this.DataTable2BindingSource.DataSource = (object)this.DataSet27;
            this.guna2Button1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.guna2Button1.BorderRadius = 5;
            this.guna2Button1.DisabledState.BorderColor = Color.DarkGray;
            this.guna2Button1.DisabledState.CustomBorderColor = Color.DarkGray;
            this.guna2Button1.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            this.guna2Button1.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            this.guna2Button1.FillColor = Color.FromArgb(225, 29, 72);
            this.guna2Button1.Font = new Font("Segoe UI", 9f);
            this.guna2Button1.ForeColor = Color.White;
            this.guna2Button1.Image = (Image)componentResourceManager.GetObject("guna2Button1.Image");
            this.guna2Button1.ImageSize = new Size(50, 50);
            this.guna2Button1.Location = new Point(903, 12);
            this.guna2Button1.Name = "guna2Button1";
            this.guna2Button1.Size = new Size(65, 60);
            this.guna2Button1.TabIndex = 81;
            this.guna2Button1.Click += new EventHandler(this.guna2Button1_Click);
            this.reportViewer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            reportDataSource1.Name = "DataSet1";
            reportDataSource1.Value = (object)this.DataTable1BindingSource;
            reportDataSource2.Name = "DataSet2";
            reportDataSource2.Value = (object)this.DataTable2BindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource2);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "valtanix.Report49.rdlc";
            this.reportViewer1.Location = new Point(17, 12);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.ServerReport.BearerToken = (string)null;
            this.reportViewer1.Size = new Size(876, 697);
            this.reportViewer1.TabIndex = 80;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(985, 721);
            this.Controls.Add((Control)this.guna2Button1);
            this.Controls.Add((Control)this.reportViewer1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form135";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Store Low Stock / Negative Stock Report";
            this.Load += new EventHandler(this.Form135_Load);
            ((ISupportInitialize)this.DataTable1BindingSource).EndInit();
            ((ISupportInitialize)this.DataSet27).EndInit();
            ((ISupportInitialize)this.DataTable2BindingSource).EndInit();
            this.ResumeLayout(false);
        }
    }
}
