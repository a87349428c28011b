// Stand-in for the RDLC ReportViewer for WinForms (Microsoft.Reporting.WinForms): a scrollable view that draws the
// pages LocalReport lays out, refreshed by RefreshReport(). The Show* switches are kept but show no toolbar.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        private readonly Panel view = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.DarkGray };
        private readonly PictureBox sheet = new PictureBox { Location = new Point(8, 8) };
        private List<List<PageItem>> pages;
        private string error;
        private float pageWidth, pageHeight;

        public ReportViewer()
        {
            sheet.Paint += DrawPages;
            view.Controls.Add(sheet);
            Controls.Add(view);
        }

        public LocalReport LocalReport { get; } = new LocalReport();

        /// <summary>
        /// Never displayed: RefreshReport lays out only LocalReport.
        /// </summary>
        public ServerReport ServerReport { get; } = new ServerReport();

        public int DocumentMapWidth { get; set; }

        public int ZoomPercent { get; set; } = 100;

        public bool ShowBackButton { get; set; }

        public bool ShowContextMenu { get; set; }

        public bool ShowCredentialPrompts { get; set; }

        public bool ShowDocumentMapButton { get; set; }

        public bool ShowExportButton { get; set; }

        public bool ShowFindControls { get; set; }

        public bool ShowPageNavigationControls { get; set; }

        public bool ShowParameterPrompts { get; set; }

        public bool ShowPrintButton { get; set; }

        public bool ShowProgress { get; set; }

        public bool ShowPromptAreaButton { get; set; }

        public bool ShowRefreshButton { get; set; }

        public bool ShowStopButton { get; set; }

        public bool ShowToolBar { get; set; }

        public bool ShowZoomControl { get; set; }

        private float Zoom => ZoomPercent / 100f * 96 / 72;

        // Like the real viewer, a processing error is shown in the view, not thrown.
        public void RefreshReport()
        {
            try
            {
                // Layout runs synchronously on the calling thread, while the real RefreshReport
                // processes the report in the background and raises RenderingComplete when done.
                pages = LocalReport.Layout(null, out pageWidth, out pageHeight);
                error = null;
                sheet.Size = new Size((int)(pageWidth * Zoom), (int)((pageHeight * Zoom + 8) * pages.Count));
            }
            catch (Exception ex)
            {
                pages = null;
                error = ex.Message;
                sheet.Size = new Size(Math.Max(view.ClientSize.Width - 16, 100), 100);
            }
            sheet.Invalidate();
        }

        private void DrawPages(object sender, PaintEventArgs e)
        {
            if (pages == null)
            {
                e.Graphics.DrawString(error ?? "", Font, Brushes.Black, new RectangleF(PointF.Empty, sheet.Size));
                return;
            }
            for (int i = 0; i < pages.Count; i++)
            {
                GraphicsState state = e.Graphics.Save();
                e.Graphics.TranslateTransform(0, i * (pageHeight * Zoom + 8));
                e.Graphics.ScaleTransform(Zoom, Zoom);
                e.Graphics.FillRectangle(Brushes.White, 0, 0, pageWidth, pageHeight);
                foreach (PageItem item in pages[i])
                {
                    if (item.Text == null)
                        e.Graphics.FillRectangle(Brushes.Black, item.X, item.Y, item.Width, item.Height);
                    else
                    {
                        using (var font = new Font(FontFamily.GenericSansSerif, item.Size, item.Bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.World))
                            e.Graphics.DrawString(item.Text, font, Brushes.Black, item.X, item.Y, StringFormat.GenericTypographic);
                    }
                }
                e.Graphics.Restore(state);
            }
        }
    }
}
