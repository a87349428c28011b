/*
 * Shows a QR code that links to the web menu page for the hotel ID read from settings, with the
 * NONAC or AC type taken from two radio buttons, and lets the user print it on a thermal printer
 * or save it as a PDF. Form166_Load reads the hotel ID, printer name, header text and title font
 * size from SQLite into fields, then calls loadqrco, which rebuilds kioskQRCodeBitmap and puts a
 * clone in pictureBox2; switching radio buttons calls loadqrco again. Printing and PDF export both
 * lay out header, divider, menu type, QR and caption on a 576-px-wide canvas trimmed to the
 * content height. Printing keeps that image in billBitmap for Pd_PrintPage, while export embeds it
 * as a PNG on an 80 mm wide PDF page.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using QRCoder;
using PdfSharp.Drawing;                  // PdfSharp 1.50 XGraphics.FromPdfPage / XImage.FromStream
using PdfSharp.Pdf;                      // PdfDocument / PdfPage

namespace valtanix
{
    public partial class Form166 : Form
    {
        /// <summary>
        /// Hotel ID from settings.HotelID; if several rows exist the last one read wins. It is
        /// trimmed and escaped into the menu URL.
        /// </summary>
        string hotelID;
        /// <summary>
        /// Either "NONAC" or "AC", set from guna2CustomRadioButton5 by loadqrco and
        /// Kiosk_Bill_Print; the PDF export reads it without setting it, so it holds whatever
        /// loadqrco last chose.
        /// </summary>
        string type;
        /// <summary>
        /// Header text from settings.Headers, drawn wrapped and centered at the top of both the
        /// printed and PDF layouts.
        /// </summary>
        string seheader;
        /// <summary>
        /// Title font size kept as text from billsettings and parsed with Convert.ToInt32 only when
        /// a layout is drawn.
        /// </summary>
        string tittlefont;
        /// <summary>
        /// Printer name from settings.printer, passed to Kiosk_Bill_Print by the Print button.
        /// </summary>
        string localprint;
        string kioskQRCodeUrl = "";
        /// <summary>
        /// Owned by the form: disposed and replaced by each loadqrco call. Null means no QR exists
        /// yet, which both button handlers check before doing anything.
        /// </summary>
        Bitmap kioskQRCodeBitmap;
        // holds the pre-rendered 576-px bill bitmap ready for the thermal printer
        private Bitmap billBitmap;

        public Form166()
        {
            InitializeComponent();
        }

        private void label25_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs three separate reads, each closing its connection afterwards. A failing read shows
        /// its message and loading continues, so the fields it would have set stay null.
        /// </summary>
        private void Form166_Load(object sender, EventArgs e)
        {


            SQLiteConnection cn = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // Headers is selected here too, but only HotelID is read from this result.
            SQLiteCommand cm = new SQLiteCommand("select HotelID,Headers from settings;", cn);

            try
            {
                SQLiteDataReader dr;
                cn.Open();
                dr = cm.ExecuteReader();
                while (dr.Read())
                {

                    hotelID = dr["HotelID"].ToString();

                }
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }

            cn.Close();




            // Reads every column of settings; the printer and Headers columns must exist, or the
            // exception is caught and shown and both fields stay null.
            SQLiteConnection cn5 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cm5 = new SQLiteCommand("SELECT * FROM settings;", cn5);
            {

                try
                {
                    SQLiteDataReader dr;
                    cn5.Open();
                    dr = cm5.ExecuteReader();
                    while (dr.Read())
                    {
                        localprint = dr["printer"].ToString();
                        seheader = dr["Headers"].ToString();





                    }


                }

                catch (Exception ex)

                { MessageBox.Show(ex.Message); }
                cn5.Close();




            }



            // The title font size lives in a separate table, billsettings; with no row, tittlefont
            // stays null.
            SQLiteConnection cn7 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cm7 = new SQLiteCommand("SELECT * FROM billsettings;", cn7);
            try
            {

                cn7.Open();


                SQLiteDataReader dr = cm7.ExecuteReader();

                while (dr.Read())
                {

                    tittlefont = dr["tittlefont"].ToString();



                }
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "TT Fenrarex"); }

            cn7.Close();

            // Builds the first QR using the radio button that is checked in the designer. If
            // hotelID is still null, hotelID.Trim() throws, and this call is outside any try
            // block.
            loadqrco(hotelID);


        }
        /// <summary>
        /// Regenerates the QR for the current radio choice and replaces both the stored bitmap and
        /// the displayed image.
        /// </summary>
        void loadqrco(string hotelID)
        {
            if (guna2CustomRadioButton5.Checked)
            {
                type = "NONAC";
            }
            else
            {
                type = "AC";
            }

            // The type comes from the radio buttons, not a parameter. Example: hotelID " H1 " with
            // NONAC gives Endpoints.Server + "/WebPage/Menu.html?hotelID=H1&type=NONAC".
            kioskQRCodeUrl =
      Endpoints.Server + "/WebPage/Menu.html?hotelID=" + Uri.EscapeDataString(hotelID.Trim()) + "&type=" + Uri.EscapeDataString(type.Trim());

            // The previous QR is disposed before replacement so repeated radio switches do not
            // pile up GDI bitmaps.
            if (kioskQRCodeBitmap != null)
            {
                kioskQRCodeBitmap.Dispose();
                kioskQRCodeBitmap = null;
            }

            // The picture box holds its own clone, so disposing it here leaves kioskQRCodeBitmap
            // untouched, and the reverse is also true.
            if (pictureBox2.Image != null)
            {
                pictureBox2.Image.Dispose();
                pictureBox2.Image = null;
            }

            using (QRCodeGenerator qrGenerator = new QRCodeGenerator())
            using (QRCodeData qrCodeData = qrGenerator.CreateQrCode(kioskQRCodeUrl, QRCodeGenerator.ECCLevel.Q))
            using (QRCode qrCode = new QRCode(qrCodeData))
            {
                // Error-correction level Q, 20 pixels per module, black on white, with the
                // quiet-zone border drawn because the last argument is true.
                kioskQRCodeBitmap = qrCode.GetGraphic(20, Color.Black, Color.White, true);
            }

            pictureBox2.AutoSize = false;
            pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;

            // A clone is given to the picture box so either bitmap can be disposed later without
            // breaking the other.
            pictureBox2.Image = (Bitmap)kioskQRCodeBitmap.Clone();

            pictureBox2.Visible = true;
            pictureBox2.BringToFront();
        }




        /// <summary>
        /// Contains no await, so despite the async signature it runs to completion on the calling
        /// UI thread, blocking during pd.Print, before returning its Task.
        /// </summary>
        public async Task Kiosk_Bill_Print(string bilprinter)
        {
            try
            {
                const int RENDER_WIDTH_PX = 576;
                const int MARGIN_LEFT_PX = 25;

                // ── Take the QR shown in pictureBox2 ────────────────────────────────
                Bitmap qrBitmap = null;
                // With no displayed QR, it returns quietly without printing or showing a message.
                if (pictureBox2.Image == null)
                    return;

                // The displayed image is copied so the picture box keeps its own image after
                // qrBitmap is disposed below.
                qrBitmap = new Bitmap(pictureBox2.Image);

                // Scale QR to fit inside the paper area
                int qrOrigW = qrBitmap.Width;
                int qrOrigH = qrBitmap.Height;
                // The QR may be at most 536 px wide, leaving 20 px each side. Example: a 740-px QR
                // scales by 536/740 ≈ 0.724 to 536×536; a QR 536 px wide or less keeps its own
                // size.
                int qrMaxW = RENDER_WIDTH_PX - 40;

                int qrW = qrOrigW;
                int qrH = qrOrigH;
                if (qrW > qrMaxW)
                {
                    double scale = (double)qrMaxW / qrW;
                    qrW = (int)Math.Round(qrOrigW * scale);
                    qrH = (int)Math.Round(qrOrigH * scale);
                }

                // ── Build the bill bitmap on a tall working canvas, then trim it ────
                Bitmap workBmp = new Bitmap(RENDER_WIDTH_PX, 5000);

                // The type is taken again from the radio button so the printed label matches the
                // current selection.
                if (guna2CustomRadioButton5.Checked)
                {
                    type = "NONAC";
                }
                else
                {
                    type = "AC";
                }

                // Drawing starts 25 px from the top of a white 576×5000 working canvas, so the
                // whole layout has to fit within 5000 px of height.
                int y = MARGIN_LEFT_PX;  // running y position

                using (Graphics g = Graphics.FromImage(workBmp))
                {
                    g.Clear(Color.White);

                    // Pixel-accurate text for thermal — no sub-pixel smoothing.
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                    // Nearest-neighbour scaling, no anti-aliasing and 1-bit text keep the QR
                    // modules and glyphs hard-edged for a black-and-white thermal head.
                    g.InterpolationMode = InterpolationMode.NearestNeighbor;
                    g.PixelOffsetMode = PixelOffsetMode.Half;
                    g.SmoothingMode = SmoothingMode.None;

                    // ── Fonts sized for thermal paper ───────────────────────────────
                    int tittleSize = Convert.ToInt32(tittlefont);
                    // If tittlefont is null or empty, Convert.ToInt32 gives 0 and the Font
                    // constructor throws; non-numeric text throws in Convert. Either way the outer
                    // catch shows "Printing failed".
                    using (var fontTitle = new Font("Arial", tittleSize, FontStyle.Bold))
                    using (var fontBrand = new Font("Inter", 30f, FontStyle.Bold))
                    using (var fontSubBrand = new Font("Inter", 35f, FontStyle.Bold))
                    using (Pen solidPen = new Pen(Color.Black, 6f))
                    {
                        solidPen.DashStyle = DashStyle.Solid;
                        Brush brush = Brushes.Black;

                        // ── Hotel name with word-wrap ────────────────────────────────
                        DrawCenteredWrappedString(g, seheader, fontTitle, brush,
                                                 ref y, RENDER_WIDTH_PX);

                        // ── Divider ──────────────────────────────────────────────────
                        g.DrawLine(solidPen, 15, y, RENDER_WIDTH_PX - 15, y);
                        // The divider is drawn on the row y reached after the header, and the next
                        // item starts 20 px below it.
                        y += 20;

                        // ── Brand line ───────────────────────────────────────────────
                        DrawCenteredString(g, "Powered By Fenrarex", fontBrand,
                                          brush, y, RENDER_WIDTH_PX);
                        // Fixed 65-px steps are used instead of measured heights, so a larger font
                        // or longer text here would overlap the next line.
                        y += 65;

                        // Shows "NONAC Menu" or "AC Menu".
                        DrawCenteredString(g, type+" Menu", fontSubBrand,
                                         brush, y, RENDER_WIDTH_PX);
                        y += 65;

                        // ── QR code, centered horizontally ───────────────────────────
                        int qrX = (RENDER_WIDTH_PX - qrW) / 2;
                        // Centers horizontally. Example: qrW 536 gives qrX (576 − 536) / 2 = 20.
                        Rectangle qrRect = new Rectangle(qrX, y, qrW, qrH);
                        g.DrawImage(qrBitmap, qrRect);
                        y += qrH;
                        y += 5;

                        DrawCenteredString(g, "Scan to View Menu\n from your Mobile", fontBrand,
                                          brush, y, RENDER_WIDTH_PX);
                        // The two-line caption is given a fixed 145 px, which also serves as the
                        // bottom margin of the trimmed image.
                        y += 145;
                    }
                }

                // Trim to actual height
                int bmpHeight = y;
                // billBitmap lives until the next print, because Pd_PrintPage reads it while
                // pd.Print runs; the old one is disposed first.
                if (billBitmap != null)
                {
                    billBitmap.Dispose();
                    billBitmap = null;
                }
                // Copies only the top y rows; DrawImageUnscaled at (0,0) clips the rest of the
                // 5000-px canvas away.
                billBitmap = new Bitmap(RENDER_WIDTH_PX, bmpHeight);
                using (Graphics finalG = Graphics.FromImage(billBitmap))
                {
                    finalG.Clear(Color.White);
                    finalG.DrawImageUnscaled(workBmp, 0, 0);
                }
                workBmp.Dispose();

                qrBitmap.Dispose();

                // ── Printer-side configuration ──────────────────────────────────────
                PrintDocument pd = new PrintDocument
                {
                    PrinterSettings = { PrinterName = bilprinter },
                    DefaultPageSettings = { Margins = new Margins(0, 0, 0, 0) }
                };

                // PaperSize takes hundredths of an inch, so 312 means 3.12 in. The height becomes
                // bmpHeight / 203 inches; example: 900 px → 4.433 → ceil(443.3) = 444, i.e. 4.44
                // in. Anything under 1 inch is raised to 100.
                const int THERMAL_WIDTH_TENTH_MM = 312;
                double pxToTentMm = (double)bmpHeight / 203.0;
                int thermalHeightTentMm = (int)Math.Ceiling(pxToTentMm * 100);
                if (thermalHeightTentMm < 100) thermalHeightTentMm = 100;

                PaperSize thermalPaperSize = new PaperSize(
                    "CustomThermal",
                    THERMAL_WIDTH_TENTH_MM,
                    thermalHeightTentMm);

                pd.DefaultPageSettings.PaperSize = thermalPaperSize;
                // The handler reads billBitmap from the field rather than from the event, which is
                // why the bitmap is stored on the form.
                pd.PrintPage += this.Pd_PrintPage;
                pd.Print();


                // Queues the focus restore to run after the current message finishes; it is the
                // same sequence as RestoreFocus.
                BeginInvoke((Action)(() =>
                {
                    Activate();            // bring Form166 forward
                    BringToFront();        // explicit z-order promotion
                    Focus();               // give keyboard focus back
                }));
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    "Printing failed.\n\n" + ex.Message,
                    "Fenrarex POS",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }
        }
        // ── Printer side: draw the pre-rendered 576-px bitmap onto the paper ──────────
        private void Pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The bitmap is laid out for a 203 dpi thermal printer (576 px on 3.12 in paper); it is
            // drawn at that size in points, so a printer of any other resolution prints all of it.
            e.Graphics.PageUnit = GraphicsUnit.Point;

            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

            // Draw the full bill bitmap onto the page.
            if (billBitmap != null)
            {
                // Pixels are turned into points at 72/203. Example: 576 px wide → 576 × 72 / 203 ≈
                // 204.3 pt ≈ 2.84 in, so the image stays within the 3.12-in paper width.
                e.Graphics.DrawImage(billBitmap, new RectangleF(0, 0, billBitmap.Width * 72 / 203f, billBitmap.Height * 72 / 203f),
                    new RectangleF(0, 0, billBitmap.Width, billBitmap.Height), GraphicsUnit.Pixel);
            }

            // The whole bill is a single page, however tall it is.
            e.HasMorePages = false;
        }

        // ── Helpers ───────────────────────────────────────────────────────────────────

        // Helper method for centered text rendering
        private void DrawCenteredString(Graphics g, string text, Font font,
                                      Brush brush, int y, int maxWidth)
        {
            // Measures and centers on one line with no wrapping. Text wider than maxWidth gets a
            // negative x and runs off both edges. y is not advanced, so callers add their own
            // fixed step.
            SizeF size = g.MeasureString(text, font);
            float x = (maxWidth - size.Width) / 2;
            g.DrawString(text, font, brush, x, y);
        }
        // Same pixel measurements used by Kiosk_Bill_Print (576px canvas).
        private void guna2GradientButton2_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks the stored QR, not the picture box, because the QR is copied from
                // kioskQRCodeBitmap below.
                if (kioskQRCodeBitmap == null)
                {
                    MessageBox.Show("Please generate the QR Code first.",
                        "Fenrarex POS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                using (SaveFileDialog sfd = new SaveFileDialog())
                {
                    sfd.Title = "Save Mobile Kiosk QR Code";
                    sfd.Filter = "PDF Files (*.pdf)|*.pdf";
                    sfd.FileName = "Fenrarex_Mobile_Kiosk_QR.pdf";

                    // Cancelling the dialog returns without a message.
                    if (sfd.ShowDialog() != DialogResult.OK)
                        return;

                    // ── Exact same canvas as Kiosk_Bill_Print ──
                    const int RENDER_WIDTH_PX = 576;
                    const int MARGIN_LEFT_PX = 25;

                    // 80 mm ÷ 25.4 × 72 ≈ 226.77 pt. The page has this fixed width, while its
                    // height depends on the content.
                    double pdfPageWidthPt = 226.77;          // ≈ 80 mm
                    double pdfMarginPt = 10d;                // small pt gutters

                    Bitmap qrBitmap = null;
                    Bitmap fullBitmap = null;

                    try
                    {
                        // The stored QR is copied so the layout can be drawn and disposed without
                        // affecting the displayed or stored bitmaps.
                        qrBitmap = new Bitmap(kioskQRCodeBitmap);

                        int qrOrigW = qrBitmap.Width;
                        int qrOrigH = qrBitmap.Height;
                        int qrMaxW = RENDER_WIDTH_PX - 40;

                        int qrW = qrOrigW;
                        int qrH = qrOrigH;

                        if (qrW > qrMaxW)
                        {
                            double qrScale = (double)qrMaxW / qrW;
                            qrW = (int)Math.Round(qrOrigW * qrScale);
                            qrH = (int)Math.Round(qrOrigH * qrScale);
                        }

                        const int WORK_HEIGHT = 5000;
                        int bmpHeight;

                        using (Bitmap workBmp = new Bitmap(RENDER_WIDTH_PX, WORK_HEIGHT))
                        {
                            int y = MARGIN_LEFT_PX;

                            using (Graphics g = Graphics.FromImage(workBmp))
                            {
                                g.Clear(Color.White);

                                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                                g.InterpolationMode = InterpolationMode.NearestNeighbor;
                                g.PixelOffsetMode = PixelOffsetMode.Half;
                                g.SmoothingMode = SmoothingMode.None;

                                int tittleSizepdf = Convert.ToInt32(tittlefont);
                                using (Font fontTitle = new Font("Arial", tittleSizepdf, FontStyle.Bold))
                                using (Font fontBrand = new Font("Inter", 30f, FontStyle.Bold))
                                using (Font fontSubBrand = new Font("Inter", 35f, FontStyle.Bold))
                                using (Pen solidPen = new Pen(Color.Black, 6f))
                                {
                                    solidPen.DashStyle = DashStyle.Solid;
                                    Brush brush = Brushes.Black;

                                    // Same layout as the printed version except that the brand
                                    // line is left out, so this image is 65 px shorter for the
                                    // same content.
                                    DrawCenteredWrappedString(g, seheader, fontTitle, brush, ref y, RENDER_WIDTH_PX);

                                    g.DrawLine(solidPen, 15, y, RENDER_WIDTH_PX - 15, y);
                                    y += 20;

                                    // type is not recomputed here; it matches the selected radio
                                    // button because each radio switch runs loadqrco.
                                    DrawCenteredString(g, type+" Menu", fontSubBrand, brush, y, RENDER_WIDTH_PX);
                                    y += 65;

                                    int qrX = (RENDER_WIDTH_PX - qrW) / 2;
                                    Rectangle qrRect = new Rectangle(qrX, y, qrW, qrH);
                                    g.DrawImage(qrBitmap, qrRect);
                                    y += qrH;
                                    y += 5;

                                    DrawCenteredString(g, "Scan to View Menu\nfrom your Mobile", fontBrand, brush, y, RENDER_WIDTH_PX);
                                    y += 145;
                                }
                            }

                            // y has grown through the layout and is now the content height, which
                            // decides both the trimmed bitmap and the page height.
                            bmpHeight = y;

                            // Trim to actual height (same as Kiosk_Bill_Print)
                            fullBitmap = new Bitmap(RENDER_WIDTH_PX, bmpHeight);
                            using (Graphics finalG = Graphics.FromImage(fullBitmap))
                            {
                                finalG.Clear(Color.White);
                                finalG.DrawImageUnscaled(workBmp, 0, 0);
                            }
                        }

                        // ── PDF page: width fixed; height follows the bitmap ──
                        double pixelsPerInch = 203.0;

                        // Calculate how many points this height should require
                        double requiredHeightPt = bmpHeight / pixelsPerInch * 72.0;

                        // Add small vertical breathing room
                        requiredHeightPt += 10;

                        // Page height is bmpHeight / 203 × 72 + 10 pt. Example: 800 px → 283.7 +
                        // 10 = 293.7 pt.
                        using (PdfDocument document = new PdfDocument())
                        {
                            document.Info.Title = "Fenrarex Mobile Kiosk QR Code";

                            PdfPage page = document.AddPage();

                            page.Width = XUnit.FromPoint(pdfPageWidthPt);
                            page.Height = XUnit.FromPoint(requiredHeightPt);

                            using (XGraphics gfx = XGraphics.FromPdfPage(page))
                            {
                                using (MemoryStream ms = new MemoryStream())
                                {
                                    // PDFsharp's XImage.FromStream loads from a stream, so the
                                    // bitmap is encoded as PNG in memory and the position is
                                    // rewound to 0 so that reading starts at the first byte.
                                    fullBitmap.Save(ms, ImageFormat.Png);
                                    ms.Position = 0;

                                    using (XImage imgObj = XImage.FromStream(ms))
                                    {
                                        // The image fills the width less 10-pt gutters, 206.77 pt,
                                        // keeping its aspect ratio. Example: 800 px tall → 206.77
                                        // × 800 / 576 ≈ 287.2 pt, drawn 5 pt from the top.
                                        double printable = pdfPageWidthPt - (pdfMarginPt * 2);
                                        double drawHeight = printable * ((double)bmpHeight / (double)RENDER_WIDTH_PX);
                                        gfx.DrawImage(imgObj, pdfMarginPt, 5, printable, drawHeight);
                                    }
                                }
                            }

                            document.Save(sfd.FileName);
                        }
                        // Disposed and nulled here so the finally block does not dispose them a
                        // second time; finally covers only exception paths.
                        fullBitmap.Dispose();
                        fullBitmap = null;

                        qrBitmap.Dispose();
                        qrBitmap = null;
                    }
                    finally
                    {
                        if (fullBitmap != null) fullBitmap.Dispose();
                        if (qrBitmap != null) qrBitmap.Dispose();
                    }
                }

                // Reached only after document.Save returns, so a failed save shows the error
                // message instead.
                MessageBox.Show("Mobile Kiosk QR PDF saved successfully.",
                    "Fenrarex POS", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to save PDF.\n\n" + ex.Message,
                    "Fenrarex POS", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
     


        private void QRCode_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Draws the stored QR as large a square as fits inside 20-unit margins on the page.
            if (kioskQRCodeBitmap == null)
                return;

            // PageBounds uses the default hundredths-of-an-inch units. Example: an 850×1100 page
            // leaves 810×1060 available, so the QR is 810×810.
            int margin = 20;

            int availableWidth =
                e.PageBounds.Width - (margin * 2);

            int availableHeight =
                e.PageBounds.Height - (margin * 2);

            int qrSize =
                Math.Min(
                    availableWidth,
                    availableHeight);

            Rectangle destinationRect =
                new Rectangle(
                    margin,
                    margin,
                    qrSize,
                    qrSize
                );

            e.Graphics.DrawImage(
                kioskQRCodeBitmap,
                destinationRect
            );

            e.HasMorePages = false;
        }

        /// <summary>
        /// Sends the stored QR alone, through QRCode_PrintPage, to the named printer. The
        /// PrintDocument is disposed after Print returns, and failures are shown in a message box.
        /// </summary>
        private void PrintQRCode(string printerName)
        {
            try
            {
                if (kioskQRCodeBitmap == null)
                    return;

                using (PrintDocument printDocument =
                       new PrintDocument())
                {
                    printDocument.PrinterSettings.PrinterName =
                        printerName;

                    printDocument.PrintPage +=
                        new PrintPageEventHandler(
                            QRCode_PrintPage
                        );

                    printDocument.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    "QR printing failed.\n\n" +
                    ex.Message,
                    "Fenrarex POS",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }
        }
        /// <summary>
        /// Needs a generated QR and prints with the printer read from settings.
        /// </summary>
        private void guna2Button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (kioskQRCodeBitmap == null)
                {
                    MessageBox.Show(
                        "Please generate the QR Code first.",
                        "Fenrarex POS",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information
                    );

                    return;
                }

                // The Task is discarded; Kiosk_Bill_Print catches its own exceptions and runs
                // synchronously, so printing is done when this line returns.
                _ = Kiosk_Bill_Print(localprint);
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    "Printing failed.\n\n" + ex.Message,
                    "Fenrarex POS",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }
        }

        /// <summary>
        /// Both radio buttons raise CheckedChanged when the selection moves, but only the one that
        /// became checked regenerates the QR, so each switch builds it once.
        /// </summary>
        private void guna2CustomRadioButton5_CheckedChanged(object sender, EventArgs e)
        {
            if (guna2CustomRadioButton5.Checked)
            {
                loadqrco(hotelID);
            }
        }

        private void guna2CustomRadioButton1_CheckedChanged(object sender, EventArgs e)
        {
             if (guna2CustomRadioButton1.Checked)
            {
                loadqrco(hotelID);
            }
        }

        /// <summary>
        /// Clicking the label selects its radio button, which raises CheckedChanged and rebuilds
        /// the QR.
        /// </summary>
        private void label11_Click(object sender, EventArgs e)
        {
            guna2CustomRadioButton5.Checked = true;
        }

        /// <summary>
        /// Same as label11_Click, for the AC option.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            guna2CustomRadioButton1.Checked = true;
        }

        /// <summary>
        /// Draws text centered within a 15-px inset and moves y below it through ref. Example:
        /// billWidth 576 gives a 546-px limit; text that fits is drawn on one line and adds its
        /// height + 5, while longer text wraps and adds only its measured wrapped height.
        /// </summary>
        private void DrawCenteredWrappedString(Graphics g, string text, Font font, Brush brush, ref int y, int billWidth)
        {
            float maxWidth = billWidth - 30;
            SizeF textSize = g.MeasureString(text, font);

            // If measured text fits, draw it as a single line
            if (textSize.Width <= maxWidth)
            {
                float x = (billWidth - textSize.Width) / 2;
                g.DrawString(text, font, brush, x, y);
                y += (int)Math.Ceiling(textSize.Height) + 5;
                return;
            }

            // Create a rectangle for text wrapping
            RectangleF layoutRect = new RectangleF(15, y, maxWidth, 1000);

            // Draw string with center alignment and word wrap
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = StringAlignment.Center;

                // Measure wrapped text
                SizeF wrappedSize = g.MeasureString(text, font, (int)maxWidth, format);
                layoutRect.Height = wrappedSize.Height;

                g.DrawString(text, font, brush, layoutRect, format);
                y += (int)Math.Ceiling(wrappedSize.Height);
            }
        }
        /// <summary>
        /// The picture box acts as the close button of the borderless form.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Brings the form forward and gives it keyboard focus again, in the same three steps the
        /// print routine queues through BeginInvoke.
        /// </summary>
        private void RestoreFocus()
        {
            this.Activate();
            this.BringToFront();
            this.Focus();
        }
    }
}
