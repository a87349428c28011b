/*
 * Prints kitchen order tickets and handles item entry by code and quantity on this form. Kot_Print
 * reads the matching rows from the reports table and fills the kot* fields with header values. It
 * draws the header and one kotAddItem entry per row onto a 576-pixel canvas, crops the canvas into
 * billBitmap and sends it to the printer, where Pd_PrintPage scales it onto the page. Export,
 * CreateStream and Print render a LocalReport into EMF pages held in the shared m_streams list;
 * Export must create that list before Print runs. The key, enter and leave handlers pass focus
 * between textBox4 (item code), textBox1 (quantity) and textBox5, using onof and typika, which
 * textBox4_Leave sets.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

using BillItem = valtanix.Form10.BillItem;
namespace valtanix
{
    public partial class Form41 : Form
    {
        // PRINT Only
        public async void Kot_Print(string inv, string date, string ktichen, string dep, string printer, string kotnew)
        {

            // Kot_Print is async void, so no caller can catch its exceptions; this try block
            // catches database, drawing and printing failures and reports them in a message box.
            try
            {
                List<BillItem> billItems = new List<BillItem>();
                // Fetch invoice items
                using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                {
                    await con.OpenAsync();
                    // Rows marked delet = 'true' are skipped. Both the stored Dates and the @date
                    // argument are rebuilt from characters 7–10, 4–5 and 1–2 as year-month-day so
                    // that date() can compare them. Any value that does not follow that fixed
                    // character layout gives NULL and matches no row.
                    string query = "SELECT * FROM reports where Invoice = @inv and (delet IS NULL OR delet != 'true') and  date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and kitchen = @kitchen and dep = @dep and kot = @kot;";
                    using (SQLiteCommand cmd = new SQLiteCommand(query, con))
                    {
                        // A null argument becomes an empty string, so the query simply matches
                        // nothing instead of failing on a null parameter.
                        cmd.Parameters.AddWithValue("@inv", inv ?? "");
                        cmd.Parameters.AddWithValue("@date", date ?? "");
                        cmd.Parameters.AddWithValue("@kitchen", ktichen ?? "");
                        cmd.Parameters.AddWithValue("@dep", dep ?? "");
                        cmd.Parameters.AddWithValue("@kot", kotnew ?? "");
                        using (var reader = await cmd.ExecuteReaderAsync())
                        {


                            // Every row overwrites the kot* header fields, so the header shows the
                            // department, table, server, KOT, serial and invoice values of the
                            // last row read.
                            while (await reader.ReadAsync())
                            {
                                // A NULL name prints as empty and a NULL quantity as "0". Rate is
                                // not set, so item.Rate stays unset for kotAddItem.
                                string itemName = reader["particulars"] != DBNull.Value ? reader["particulars"].ToString() : "";
                                string qtyStr = reader["quantity"] != DBNull.Value ? reader["quantity"].ToString() : "0";
                                kotdep = reader["dep"].ToString();
                                kottable = reader["kit"].ToString();
                                kotserver = reader["sever"].ToString();
                                kotprin = reader["kot"].ToString();
                                konumc = reader["konumc"].ToString();
                                kotinv = reader["Invoice"].ToString();
                                choices = reader["choices"].ToString();
                                billItems.Add(new BillItem
                                {
                                    ItemName = itemName,
                                    Qty = qtyStr,
                                    Choice = choices
                                });
                            }
                        }
                    }
                }


                // With no matching rows, nothing is drawn or printed and no message is shown.
                if (billItems.Count == 0)
                {
                    return;
                }
                // Calculate bill width and content
                int billWidth = 576, y = 25;
                // This is a scratch canvas with fixed height; the used part, down to the final y,
                // is copied into billBitmap later.
                Bitmap tempBmp = new Bitmap(billWidth, 4000);


                using (Graphics g = Graphics.FromImage(tempBmp))
                {
                    g.Clear(Color.White);
                    // Single-bit grid-fitted text is drawn with no anti-aliasing, so every text
                    // pixel is pure black or white for a thermal head.
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;

                    using (Font headerFont = new Font("Arial", 25, FontStyle.Bold))
                    using (Font titleFontTamil = new Font("Roboto", 20, FontStyle.Bold))
                    using (Font closingFontTamil = new Font("Roboto", 22, FontStyle.Bold))
                    using (Font itemFont = new Font("Arial", 20, FontStyle.Bold))
                    using (Font titleFont = new Font("Arial", 18, FontStyle.Bold))
                    using (Font headerItemFont = new Font("Arial", 20, FontStyle.Bold))
                    using (Font smallFont = new Font("Arial", 14, FontStyle.Bold))
                    using (Font itemFontTamil = new Font("Nirmala UI", 24, FontStyle.Bold))
                    using (Font totalFont = new Font("Arial", 24, FontStyle.Bold))
                    using (Pen rulePen = new Pen(Color.Black, 6))
                    {
                        rulePen.DashStyle = DashStyle.Solid;
                        Brush brush = Brushes.Black;

                        // 1. KOT Text (left side)
                        g.DrawString("KOT Ticket", headerFont, brush, 15, y);
                        // 2. KOT Department to the right
                        float kot = g.MeasureString(kotdep, headerFont).Width;
                        // Right alignment leaves a 15 px margin. For example, a department name
                        // 100 px wide starts at 576 - 100 - 15 = 461.
                        float kotx = billWidth - kot - 15; // 15 is margin from right
                        g.DrawString(kotdep, headerFont, brush, kotx, y);

                        // Move down after both
                        y += 40;


                        // Trace: the header sits at y 25, and 25 + 40 + 9 = 74 is where the first
                        // rule is drawn.
                        y += 9; // Reduce height of gap (move content closer to line)
                        g.DrawLine(rulePen, 15, y, billWidth - 15, y);
                        y += 15; // Space after the line before next section

                        // 1. Table text (left)
                        g.DrawString("Table: " + kottable, itemFont, brush, 15, y);

                        // 2. Server Name (right aligned)
                        float serverWidth = g.MeasureString(kotserver, itemFont).Width;
                        float serverX = billWidth - serverWidth - 15; // 15 = right margin
                        g.DrawString(kotserver, itemFont, brush, serverX, y);

                        // 3. Move down after both
                        y += 30;

                        g.DrawString("KOT NO. " + kotprin, itemFont, brush, 15, y);
                        DateTime now = DateTime.Now;
                        // The timestamp uses the current culture's default DateTime format and is
                        // measured before drawing so that it can be right-aligned.
                        float dateWidth = g.MeasureString(now.ToString(), itemFont).Width;
                        float datex = billWidth - dateWidth - 15;
                        g.DrawString(now.ToString(), itemFont, brush, datex, y);
                        y += 30;
                        g.DrawString("SERIAL NO. " + konumc, itemFont, brush, 15, y);
                        string text = "BILL NO: " + kotinv;
                        float billWidthStr = g.MeasureString(text, itemFont).Width;
                        float billno = billWidth - billWidthStr - 15;
                        g.DrawString(text, itemFont, brush, billno, y);

                        y += 40;

                        y += 9;
                        g.DrawLine(rulePen, 15, y, billWidth - 15, y);
                        y += 15;

                        // showQty and showRate are fields, and this method sets them just before
                        // use. The ticket always has a QTY column ending at x 550 and no RATE
                        // column. kotAddItem repeats this same if/else chain, so column edges
                        // changed here must also be changed there, or the headings will not line
                        // up with the values.
                        int wp = 0, xs = 0;
                        showQty = true;
                        showRate = false;
                        if (showQty == true && showRate == true)
                        { wp = 460; xs = 550; }
                        else if (showQty == true)
                        { wp = 550; }
                        else if (showRate == true)
                        { xs = 550; }

                        g.DrawString("ITEM", itemFont, brush, 15, y);
                        if (showQty == true)
                        {
                            DrawRightAlignedString(g, "QTY", itemFont, brush, wp, y);
                        }
                        if (showRate == true)
                        {
                            DrawRightAlignedString(g, "RATE", itemFont, brush, xs, y);
                        }
                        y += 35;

                        y += 9;
                        g.DrawLine(rulePen, 15, y, billWidth - 15, y);
                        y += 15;



                        // Details
                        foreach (var item in billItems)
                        {
                            // Items are drawn in closingFontTamil. y is passed by reference, so
                            // each call starts where the previous item, with its choice line,
                            // ended.
                            kotAddItem(g, item.ItemName, item.Qty, item.Rate, ref y, closingFontTamil, billWidth, showQty, showRate, item.Choice);

                        }

                        y += 15; // Space before bottom line
                        g.DrawLine(rulePen, 15, y, billWidth - 15, y);
                        y += 15; // Space after the bottom line
                    }
                }

                // The final y is the ticket height in pixels, and everything below it is cropped
                // away.
                int height = y;

                // The previous ticket's bitmap is released before it is replaced; Pd_PrintPage
                // draws whatever billBitmap holds when the page prints.
                if (billBitmap != null)
                {
                    billBitmap.Dispose();
                }
                billBitmap = new Bitmap(billWidth, height);
                using (Graphics gBill = Graphics.FromImage(billBitmap))
                {
                    gBill.Clear(Color.White);

                    gBill.DrawImage(tempBmp, 0, 0);
                }
                tempBmp.Dispose();


                // Print bill on thermal roll paper
                PrintDocument pd = new PrintDocument();
                pd.PrinterSettings.PrinterName = printer;
                pd.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                // PaperSize takes hundredths of an inch. 312 is 3.12 in, which is 576 px at 203 px
                // per inch, and heightMm holds that 203. A height of 812 px gives ceil(812 / 203 *
                // 100) = 400, or 4 in.
                int width = 312;
                double heightMm = 203;
                int heightMmUnits = (int)Math.Ceiling((height / heightMm) * 100);

                PaperSize psCustom = new PaperSize("CustomThermal", width, heightMmUnits);
                pd.DefaultPageSettings.PaperSize = psCustom;

                // A new PrintDocument is made for each ticket, so the handler is attached once per
                // job. Print() raises PrintPage before it returns.
                pd.PrintPage += Pd_PrintPage;
                pd.Print();

            }
            catch (Exception ex)
            {
                MessageBox.Show("KOT print failed: " + ex.Message, "Fenrarex", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }




        /// <summary>
        /// Text up to billWidth - 30 wide is centred at (billWidth - width) / 2 and moves y down by
        /// its height plus 5. Wider text wraps, centred, in a box from x 15 that is billWidth - 30
        /// wide, and moves y by the wrapped height with no extra gap. For billWidth 576, the limit
        /// is 546.
        /// </summary>
        private void DrawCenteredWrappedString(Graphics g, string text, Font font, Brush brush, ref int y, int billWidth)
        {
            float maxWidth = billWidth - 30;
            SizeF size = g.MeasureString(text, font);

            if (size.Width <= maxWidth)
            {
                // short text — draw plain centered line
                float x = (billWidth - size.Width) / 2;
                g.DrawString(text, font, brush, x, y);
                y += (int)Math.Ceiling(size.Height) + 5;
            }
            else
            {
                // long text — wrap inside centered rectangle box
                var centerRect = new RectangleF(
                    15, y,
                    maxWidth,
                    1000); // Expandable height

                var format = new StringFormat();
                format.Alignment = StringAlignment.Center; // Now text is properly centered

                var size2 = g.MeasureString(text, font, (int)maxWidth, format);
                centerRect.Height = size2.Height;
                g.DrawString(text, font, brush, centerRect, format);
                y += (int)Math.Ceiling(size2.Height);
            }
        }

        /// <summary>
        /// Centres the text within 0..maxWidth. Unlike the wrapped version, it leaves y unchanged.
        /// </summary>
        private void DrawCenteredString(Graphics g, string text, Font font, Brush brush, int y, int maxWidth)
        {
            // Measure the width of the text
            SizeF size = g.MeasureString(text, font);
            float x = (maxWidth - size.Width) / 2;

            // Draw the text
            g.DrawString(text, font, brush, x, y);
        }

        /// <summary>
        /// The x value is the right edge minus the measured width. For example, "QTY" 50 px wide
        /// against 550 starts at 500.
        /// </summary>
        private void DrawRightAlignedString(Graphics g, string text, Font font, Brush brush, float rightBoundX, int y)
        {
            // Measure the width of the text
            SizeF size = g.MeasureString(text, font);
            float x = rightBoundX - size.Width;

            // Draw the text
            g.DrawString(text, font, brush, x, y);
        }



        // Helper method to add an item, handling font sizes precisely for alignment.
        private void AddItem(Graphics g, string item, string qty, string rate, string total, ref int y, Font f, int billWidth)
        {
            // Column positions - these should match what you have in your original design
            int leftMargin = 15;
            int rightBoundX = 350 - leftMargin; // Here, leftMargin=15, rightBoundX=335

            // QTY at fixed position
            DrawRightAlignedString(g, qty, f, Brushes.Black, 360, y);

            // RATE at fixed position
            DrawRightAlignedString(g, rate, f, Brushes.Black, 440, y);

            // TOTAL at right
            DrawRightAlignedString(g, total, f, Brushes.Black, 560, y);

            // Wrap text within the item column width
            SizeF layoutArea = new SizeF(rightBoundX, 0);
            // Word trimming keeps any cut at a word boundary, and NoClip lets glyphs that overhang
            // the rectangle still be drawn.
            StringFormat format = new StringFormat
            {
                Trimming = StringTrimming.Word,
                FormatFlags = StringFormatFlags.NoClip
            };
            // A layout height of 0 means no height limit, so the measurement gives the full
            // wrapped height within the 335 px column.
            SizeF textSize = g.MeasureString(item, f, layoutArea, format);
            // Now draw within a rectangle of fixed width and tighter height!
            RectangleF textRect = new RectangleF(leftMargin, y, rightBoundX, textSize.Height);

            // Draw wrapped text
            g.DrawString(item, f, Brushes.Black, textRect, format);

            // Advance Y for next item with small spacing
            int itemHeight = (int)Math.Max(28, Math.Ceiling(textSize.Height));
            // A minimum of 28 px keeps very short rows from packing together.
            y += itemHeight;
        }

        /// <summary>
        /// The columns depend on the flags. With QTY only, quantities end at x 550 and item text is
        /// 470 - 15 = 455 px wide. With both flags, QTY ends at 460, RATE at 550 and text is 385
        /// wide. With neither, text spans billWidth - 15 - 15 = 546 px. The values are drawn at the
        /// current y, and then the wrapped name is drawn beside them.
        /// </summary>
        private void kotAddItem(Graphics g, string item, string qty, string rate, ref int y, Font f, int billWidth, bool showQty, bool showRate, string choice)
        {
            // Column positions - these should match what you have in your original design
            int leftMargin = 15;
            int wp = 0, xs = 0, rightBoundX = 0;
            if (showQty == true && showRate == true)
            { wp = 460; xs = 550; rightBoundX = 400; }
            else if (showQty == true)
            { wp = 550; rightBoundX = 470; }
            else if (showRate == true)
            { xs = 550; rightBoundX = 470; }
            else
            { rightBoundX = billWidth - leftMargin; }
            int textWidth = rightBoundX - leftMargin;


            if (showQty == true)
            {
                DrawRightAlignedString(g, qty, f, Brushes.Black, wp, y);
            }
            // RATE at fixed position
            if (showRate == true)
            {
                DrawRightAlignedString(g, rate, f, Brushes.Black, xs, y);
            }

            // Wrap text within the item column width
            StringFormat format = new StringFormat();
            format.Trimming = StringTrimming.Word;
            // A zero height lets the name wrap onto as many lines as it needs, and the drawing
            // rectangle is then given exactly that height.
            SizeF textSize = g.MeasureString(item, f, new SizeF(textWidth, 0), format);
            // Now draw within a rectangle of fixed width and tighter height!
            RectangleF textRect = new RectangleF(leftMargin, y, textWidth, textSize.Height);

            // Draw wrapped text
            g.DrawString(item, f, Brushes.Black, textRect, format);

            // Advance Y for next item with small spacing
            int itemHeight = (int)Math.Max(28, Math.Ceiling(textSize.Height));
            y += itemHeight;
            if (!string.IsNullOrWhiteSpace(choice))
            {
                // The choice line uses the item font 2 points smaller in regular style (a 22 pt
                // item font gives 20 pt), indented 10 px under the name.
                Font choiceFont = new Font(f.FontFamily, f.Size - 2, FontStyle.Regular); // Smaller font
                // KOT Instructions below the item name
                g.DrawString(choice, choiceFont, Brushes.Black, leftMargin + 10, y);
                // The font's line spacing plus 5 px moves y below the choice. The extra 5 px after
                // this block then separates the items.
                y += choiceFont.Height + 5;
                choiceFont.Dispose();
            }

            // Add a small space after each item
            y += 5;
        }
        private void Pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The bitmap is laid out for a 203 dpi thermal printer (576 px on 3.12 in paper); it is
            // drawn at that size in points, so a printer of any other resolution prints all of it.
            e.Graphics.PageUnit = GraphicsUnit.Point;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

            if (billBitmap != null)
            {
                // Each pixel becomes 72/203 of a point. A 576 × 812 px ticket is drawn as about
                // 204.3 × 288 points, which is about 2.84 × 4 in, on a single page.
                e.Graphics.DrawImage(billBitmap, new RectangleF(0, 0, billBitmap.Width * 72 / 203f, billBitmap.Height * 72 / 203f),
                    new RectangleF(0, 0, billBitmap.Width, billBitmap.Height), GraphicsUnit.Pixel);
            }
            e.HasMorePages = false;
        }



        /// <summary>
        /// Rendering and printing happen together through Export with print set to true.
        /// </summary>
        public static void PrintToPrinter(LocalReport report)
        {
            Export(report, true);
        }

        // Export to image
        public static void Export(LocalReport report, bool print = true)
        {
            // The page is 3 in by 8.3 in with zero margins, in EMF format. Render calls
            // CreateStream for each page it produces.
            string deviceInfo =

            @"<DeviceInfo>
                <OutputFormat>EMF</OutputFormat>
                <PageWidth>3in</PageWidth>
                <PageHeight>8.3in</PageHeight>
                <MarginTop>0in</MarginTop>
                <MarginLeft>0in</MarginLeft>
                <MarginRight>0in</MarginRight>
                <MarginBottom>0in</MarginBottom>
            </DeviceInfo>";
            // The list is replaced before each render, so Print only sees the pages of this
            // report.
            m_streams = new List<Stream>();
            report.Render("Image", deviceInfo, CreateStream, out _);
            // Each stream is rewound after rendering so that reading starts from the first byte.
            foreach (Stream stream in m_streams)
                stream.Position = 0;

            if (print) { Print(); }
        }

        public static void Print()
        {
            // Print throws if Export has not produced any pages, or if the default printer is not
            // valid.
            if (m_streams == null || m_streams.Count == 0)
                throw new Exception("Error: no stream to print.");
            PrintDocument printDoc = new PrintDocument();
            if (!printDoc.PrinterSettings.IsValid)
                throw new Exception("Error: cannot find the default printer.");

            printDoc.PrintPage += PrintPage;
            // The page index is set back to 0 before each job, on the default printer.
            m_currentPageIndex = 0;
            printDoc.Print();

        }

        /// <summary>
        /// The callback Render expects. It needs m_streams to exist already, which Export ensures,
        /// and it keeps each page in a new MemoryStream.
        /// </summary>
        public static Stream CreateStream(string name,
                                       string fileNameExtension,
                                       Encoding encoding,
                                       string mimeType,
                                       bool willSeek)
        {
            Stream stream = new MemoryStream();
            m_streams.Add(stream);
            return stream;
        }
        private void textBox4_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys reach the box. Control keys still get through so that
            // Backspace and Enter work.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }

            if (e.KeyChar == '\r')
            {
                // A blank, a single space or "0" counts as no code. Any other digit string, "00"
                // included, moves focus to textBox1, which triggers the textBox4_Leave lookup.
                if (textBox4.Text == "" || textBox4.Text == " " || textBox4.Text == "0")
                {
                    MessageBox.Show("Enter Item Code.", "Fenrarex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    textBox4.Focus();
                }
                else
                {
                    textBox1.Focus();
                }
            }
        }
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }

            if (e.KeyChar == '\r')
            {
                // onof is "Allow" only when the looked-up item's typek says so. In that case Enter
                // goes on to textBox5 instead of adding the item.
                if (onof == "Allow")
                {
                    textBox5.Focus();
                }
                else
                {
                    // PerformClick runs button2_Click synchronously, so the item is added before
                    // focus goes back to the name box ("nam") or the code box ("cod").
                    button2.PerformClick();
                    if (typika == "nam")
                    {
                        textBox3.Focus();
                    }
                    else if (typika == "cod")
                    {
                        textBox4.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Adds the item found by its code (label5) with the quantity in textBox1, as a tap on
        /// the item's button does.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (textBox3.Text == "" || textBox3.Text == " ")
            {
                MessageBox.Show("Please Enter Item Code.", "Fenrarex FC", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // label5 holds the name found by the code lookup. Clearing textBox4 afterwards gets
            // ready for the next code.
            OnClick1(sender, e, label5.Text);
            textBox4.Text = "";
        }

        private void textBox1_Enter(object sender, EventArgs e)
        {
            // When the quantity box gets focus, the on-screen numpad opens for it, and it is
            // recorded as SelectedTextBox. A blank or single-space quantity defaults to 1.
            Numpad((Control)sender);
            textBox1.BackColor = Color.Yellow;

            SelectedTextBox = sender as TextBox;


            if (textBox1.Text == "" || textBox1.Text == " ")
            {
                textBox1.Text = "1";
            }
        }

        private void textBox4_Leave(object sender, EventArgs e)
        {
            closnumpad();
            textBox4.BackColor = Color.White;
            // Leaving the code box resets the quantity to 1 and sets typika to "cod", so that
            // after an item is added, focus goes back to textBox4.
            textBox1.Text = "1";
            label5.Visible = true;
            typika = "cod";
            SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand command = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and ID = @id;", conn);
            command.Parameters.AddWithValue("@id", textBox4.Text);

            // onof is cleared before the lookup so that a value left from the previous item cannot
            // enable textBox5.
            onof = "";
            try
            {
                conn.Open();
                SQLiteDataReader reader = command.ExecuteReader();
                // If no item matches, label5 and textBox3 keep their earlier values and onof stays
                // empty, so textBox5 is disabled.
                while (reader.Read())
                {
                    label5.Text = reader["Nameas"].ToString();
                    textBox3.Text = reader["Nameas"].ToString();
                    onof = reader["typek"].ToString();
                }


            }
            catch (Exception) { }
            conn.Close();

            // textBox5 is enabled only for items whose typek is "Allow", the same test
            // textBox1_KeyPress uses to send focus there.
            if (onof == "Allow")
            {
                textBox5.Enabled = true;
            }
            else
            {
                textBox5.Enabled = false;
            }
        }
    }
}
