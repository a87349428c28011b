/*
 * Drives a dine-in table board. On load it reads the bill and day-end settings and fixes the
 * working date. It rebuilds the copytables working set from tableas when the row count differs,
 * then fills the scroll panel with one heading label per lobby and one rounded button per table. A
 * two-second timer re-reads copytables and reports, recolors each button by its status ("off"
 * white, "td" yellow, "on" red), writes the minutes since the table's start time into the button's
 * small label and refreshes the Dine In total. Clicking a table opens Form41 when it has no
 * invoice, or else shows Form67 modally over a dimming overlay; hovering or double-clicking loads
 * that invoice into the side ReportViewer. Bill_Print renders a receipt into a bitmap laid out for
 * a 203 dpi thermal printer and prints it, and closing is refused while bils is not "0".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Media;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Guna.UI2.WinForms;
using Microsoft.Reporting.WinForms;
using Microsoft.Win32;

namespace valtanix
{
    public partial class Form66 : Form
    {
        /// <summary>
        /// Separates single taps from double taps in touch mode. A Click stores pendingAction and
        /// restarts this timer for the system double-click interval. The tick runs the stored call
        /// only if no DoubleClick stopped the timer first. Because each Click stops and restarts
        /// the timer, a second Click inside the window replaces the first pending call rather than
        /// queuing it.
        /// </summary>
        private System.Windows.Forms.Timer clickTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// The deferred OnClick call set by a touch-mode Click. It is cleared after it runs, and
        /// also by a DoubleClick, so a double tap shows the preview instead of opening the table.
        /// </summary>
        private Action pendingAction;
        /// <summary>
        /// Count of running tables, held as a string. Load sets it to the number of copytables rows
        /// for the working date. Each timer tick resets it to "0" and adds one for every matched
        /// row whose status is "on". FormClosing refuses to close while it is anything other than
        /// "0".
        /// </summary>
        private string bils = "0";
        /// <summary>
        /// Invoice that OnClick found for the clicked table; "0" means no copytables row, or no
        /// readable row, and selects the new-order path.
        /// </summary>
        private string invok = "0";
        private string label3 = "1";
        /// <summary>
        /// invokj is hower's invoice lookup, kept separate from OnClick's invok. In this class
        /// seheader, seaddres and footer are set only by hower from the settings table, and
        /// Bill_Print draws them as the receipt header, address and footer lines.
        /// </summary>
        private string invokj, print, seheader, seaddres;
        /// <summary>
        /// Receipt image shared between Bill_Print, which creates it, and Pd_PrintPage, which draws
        /// it onto the page. Bill_Print disposes the previous image before assigning a new one.
        /// </summary>
        private Bitmap billBitmap;
        /// <summary>
        /// Receipt values filled for each row read in Bill_Print, so they end with the last row's
        /// values. Inside Bill_Print the names date and dep refer to its parameters, not to these
        /// fields.
        /// </summary>
        private string footer, billno, date, sever, dep, subtotal;
        private string cgst, sgst, gst, billamount, disc, disamount, mode, amt, billcusphone, billcusotmer;
        /// <summary>
        /// label44 to label47, room and bicou are read from yavsett in Load. When dayend is "on",
        /// the working date follows the latest dayend row, both at load and on each timer tick.
        /// </summary>
        private string label44, label45, label46, label47, tok, pedtim, ratinv, aok, room, bicou, dayend;
        /// <summary>
        /// time holds the current clock as "hh:mm tt" and is refreshed each tick. It serves as the
        /// start time stamped on new running tables and as the end point of every minute count. cou
        /// is the tableas row count from Load. systemtype "on" selects touch scrolling, tap
        /// debouncing and the click sound.
        /// </summary>
        private string time, cou, systemtype;
        private System.Windows.Forms.Timer bellFadeTimer;
        private int bellAmplitude;
        /// <summary>
        /// At most one SoundPlayer is held here. PlayAttractiveChime stops and disposes it before
        /// creating the next one.
        /// </summary>
        private System.Media.SoundPlayer currentPlayer;
        /// <summary>
        /// hotelid is written into rebuilt copytables rows. showbillno, showdate and showtime are
        /// upper-cased in Load, so Bill_Print can compare them with "ON" whatever case billsettings
        /// stores.
        /// </summary>
        private string hotelid, showbillno, showdate, showtime;

        /// <summary>
        /// Applies the panel width rule to the scroll content and wires the tap timer's tick, which
        /// runs and then clears the pending single-tap action.
        /// </summary>
        public Form66()
        {
            InitializeComponent();

            // Same width rule as Form66_Resize: each Panel whose name starts with "panel" is made
            // 25 px narrower than the content's client width, so a width of 1000 gives 975. Layout
            // is suspended around the loop so all the widths change in one layout pass.
            smoothScrollPanel1.Content.SuspendLayout();
            foreach (Control c in smoothScrollPanel1.Content.Controls)
            {
                if (c is Panel && c.Name.StartsWith("panel", StringComparison.OrdinalIgnoreCase))
                {
                    c.Width = smoothScrollPanel1.Content.ClientSize.Width - 25;
                }
            }
            smoothScrollPanel1.Content.ResumeLayout();

            // DoubleClickTime is the user's double-click window in milliseconds, so a single tap
            // acts only after that window passes without a second tap.
            clickTimer.Interval = SystemInformation.DoubleClickTime;

            clickTimer.Tick += (s, e) =>
            {
                // Stopping first makes each armed tap run once. Clearing pendingAction afterwards
                // makes any later tick do nothing.
                clickTimer.Stop();

                pendingAction?.Invoke();
                pendingAction = null;
            };
        }

        /// <summary>
        /// Shows the bill preview for one table. It looks up the table's invoice in copytables,
        /// reads the settings row, fills the report's two tables and refreshes reportViewer1 inside
        /// guna2Panel1. The panel is made visible only when an invoice other than "0" was found;
        /// hower itself does not hide it, close does. The tag argument is not read, because the
        /// lookup uses names.
        /// </summary>
        private void hower(object senders, EventArgs es, string tag, string names)
        {

            #region invoice
            // Reset first, so that no match or a failed query yields "0". With several rows for
            // the same name, the last row read wins.
            invokj = "0";
            SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd = new SQLiteCommand("select invoice from copytables where names = @names;", conn);
            cmd.Parameters.AddWithValue("@names", names ?? "");
            try
            {
                conn.Open();
                SQLiteDataReader read = cmd.ExecuteReader();
                while (read.Read())
                {
                    invokj = read["invoice"].ToString();
                }
            }
            catch (Exception ex)
            {
            }
            conn.Close();
            #endregion

            #region
            // Reads the header, address, printer and footer from settings; with several rows the
            // last one wins. The fields keep their previous values if the query fails.
            SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand com = new SQLiteCommand("SELECT * FROM settings;", con);
            try
            {
                con.Open();
                SQLiteDataReader dr = com.ExecuteReader();
                while (dr.Read())
                {
                    seheader = dr["Headers"].ToString();
                    seaddres = dr["address"].ToString();
                    print = dr["printer"].ToString();
                    footer = dr["footer"].ToString();
                }
            }
            catch
            (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            con.Close();
            #endregion

            #region Details Load
            SQLiteConnection connection = new SQLiteConnection(DatabaseConfig.ConnectionString);

            // Dates are stored as dd-MM-yyyy text, so both sides are rebuilt as yyyy-MM-dd with
            // substr before date() compares them: characters 7–10 are the year, 4–5 the month and
            // 1–2 the day. The preview takes every non-deleted Dine In row of the invoice on or
            // after the picker's date, not only that one day.
            SQLiteDataAdapter ada = new SQLiteDataAdapter(
            "SELECT * FROM reports where Invoice = @invoice and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) >= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and dep = 'Dine In' and (delet IS NULL OR delet != 'true');",                  connection);
            ada.SelectCommand.Parameters.AddWithValue("@invoice", invokj ?? "");
            ada.SelectCommand.Parameters.AddWithValue("@date", dateTimePicker1.Text);


            SQLiteDataAdapter ads = new SQLiteDataAdapter("SELECT * FROM settings;",      connection);


            // A typed DataSet2 whose DataTable1 receives the invoice rows and DataTable2 the
            // settings rows. Tables[0] and Tables[1] below rely on this fill order. Fill opens and
            // closes the connection itself when it is closed.
            DataSet2 dbDataSet = new DataSet2();
            ada.Fill(dbDataSet, "DataTable1");
            ads.Fill(dbDataSet, "DataTable2");


            try
            {
                connection.Open();
                // The names "DataSet1" and "DataSet2" must match the data sources of the embedded
                // Report3.rdlc set up in the designer. The designer's binding sources are cleared
                // and replaced by these freshly filled tables on each preview.
                ReportDataSource datasource = new ReportDataSource("DataSet1", dbDataSet.Tables[0]),
                datasources = new ReportDataSource("DataSet2", dbDataSet.Tables[1]);
                reportViewer1.LocalReport.DataSources.Clear();
                reportViewer1.LocalReport.DataSources.Add(datasources);
                reportViewer1.LocalReport.DataSources.Add(datasource);
                reportViewer1.RefreshReport();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            #endregion

            connection.Close();

            if (invokj != "0")
            {
                guna2Panel1.Visible = true;
            }
        }


        /// <summary>
        /// Renders a thermal receipt as one bitmap and sends it to bilprinter. Only rows that match
        /// inv, the exact date and dep, and are not marked deleted, are printed. Every exception is
        /// shown in a message box.
        /// </summary>
        public async void Bill_Print(string inv, string date, string dep, string crediteh, string bilprinter)
        {
            try
            {
                // Collect all bill items
                List<BillItem> billItems = new List<BillItem>();
                // Running sum of each row's amount that parses as a decimal. It is printed as the
                // Sub Total, so a row with a non-numeric amount still prints as an item but adds
                // nothing to the sum.
                decimal grandTotal = 0;

                using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                {
                    await con.OpenAsync();
                    // Unlike the preview query, this one matches the day exactly with = and
                    // filters on the dep argument rather than a fixed 'Dine In'. Both dd-MM-yyyy
                    // strings are rebuilt as yyyy-MM-dd so that date() can compare them.
                    string cmdj = "SELECT * FROM reports where Invoice = @inv and (delet IS NULL OR delet != 'true') and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and dep = @dep;";
                    using (SQLiteCommand cmd = new SQLiteCommand(cmdj, con))
                    {
                        cmd.Parameters.AddWithValue("@inv", inv ?? "");
                        cmd.Parameters.AddWithValue("@date", date ?? "");
                        cmd.Parameters.AddWithValue("@dep", dep ?? "");
                        using (var reader = await cmd.ExecuteReaderAsync())
                        {
                            while (await reader.ReadAsync())
                            {
                                // Null item fields print as a blank name, or as "0" for quantity,
                                // rate and amount.
                                string item = reader["particulars"] != DBNull.Value ? reader["particulars"].ToString() : "";
                                string qty = reader["quantity"] != DBNull.Value ? reader["quantity"].ToString() : "0";
                                string rate = reader["rate"] != DBNull.Value ? reader["rate"].ToString() : "0";
                                string total = reader["amount"] != DBNull.Value ? reader["amount"].ToString() : "0";
                                // Header and tax fields are overwritten on each row, so the
                                // receipt shows the values of the last row read. Per-item values
                                // go into billItems, and their amounts add up to the Sub Total.
                                billno = reader["Invoice"] != DBNull.Value ? reader["Invoice"].ToString() : "0";
                                // date here is the parameter. With both flags "ON" it becomes the
                                // stored Dates and times joined by two spaces; with one flag it is
                                // just that part. With neither flag, the receipt prints the date
                                // argument exactly as it was passed.
                                if (showdate == "ON" && showtime == "ON")
                                {
                                    date = reader["Dates"].ToString() + "  " + reader["times"].ToString();
                                }
                                else if (showdate == "ON")
                                {
                                    date = reader["Dates"].ToString();
                                }
                                else if (showtime == "ON")
                                {
                                    date = reader["times"].ToString();
                                }
                                sever = reader["sever"].ToString();
                                // dep is also the parameter. After the loop it holds the last
                                // row's dep, which is drawn at the top right of the receipt.
                                dep = reader["dep"].ToString();
                                subtotal = reader["amount"].ToString();
                                cgst = reader["cgst"].ToString();
                                sgst = reader["sgst"].ToString();
                                gst = reader["gst"].ToString();
                                billamount = reader["billamount"].ToString();
                                disc = reader["disc"].ToString();
                                // A blank or whitespace discount amount prints as "0". The other
                                // fields print as stored, which is empty when the value is null.
                                disamount = string.IsNullOrWhiteSpace(reader["disamount"]?.ToString()) ? "0" : reader["disamount"].ToString();
                                mode = reader["modeas"].ToString();
                                amt = reader["amt"].ToString();
                                billcusphone = reader["cusphone"].ToString();
                                billcusotmer = reader["cusotmer"].ToString();

                                decimal rowtotal;
                                if (decimal.TryParse(total, out rowtotal))
                                    grandTotal += rowtotal;

                                billItems.Add(new BillItem
                                {
                                    ItemName = item,
                                    Qty = qty,
                                    Rate = rate,
                                    Total = total
                                });
                            }
                        }
                    }
                }

                // When no rows match, nothing is drawn or printed and no message is shown.
                if (billItems.Count == 0) return;

                // ============ BITMAP DRAWING ============
                int billWidth = 576;
                // The receipt is 576 px wide; at 203 dpi that is about 2.84 in, the size
                // Pd_PrintPage scales back to. y is the top of the next line, and its final value
                // becomes the bitmap height.
                int y = 25;

                // Use a temporary large bitmap to calculate the actual height
                Bitmap temp = new Bitmap(billWidth, 4000);
                // Everything is drawn on a 4000 px tall scratch bitmap, and only the top y pixels
                // are copied afterwards. SingleBitPerPixelGridFit turns anti-aliasing off, so text
                // is pure black with no grey edges.
                using (Graphics gTemp = Graphics.FromImage(temp))
                {
                    gTemp.Clear(Color.White);
                    gTemp.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;

                    using (Font fHeader = new Font("Arial", 25, FontStyle.Bold))
                    using (Font fAddr = new Font("Roboto", 20, FontStyle.Bold))
                    using (Font fLight = new Font("Roboto", 20, FontStyle.Bold))
                    using (Font fPrivate = new Font("Arial", 20, FontStyle.Bold))
                    using (Font fGst = new Font("Arial", 18, FontStyle.Bold))
                    using (Font fBold = new Font("Arial", 20, FontStyle.Bold))
                    using (Font fSmall = new Font("Arial", 14, FontStyle.Bold))
                    using (Font infoFont = new Font("Nirmala UI", 24, FontStyle.Bold))
                    using (Font totalf = new Font("Arial", 24, FontStyle.Bold))
                    using (Pen p = new Pen(Color.Black, 3) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
                    {
                        Brush brush = Brushes.Black;

                        // The header and address are centered. Each wraps inside 15 px side
                        // margins when wider than 546 px, and each moves y down by its measured
                        // height.
                        DrawCenteredWrappedString(gTemp, seheader, fHeader, brush, ref y, billWidth);
                        DrawCenteredWrappedString(gTemp, seaddres, fAddr, brush, ref y, billWidth);

                        gTemp.DrawLine(p, 15, y, billWidth - 15, y);
                        y += 10;

                        // The bill number sits on the left and dep on the right of the same line,
                        // so the 30 px step is added once, after both are drawn.
                        if (showbillno == "ON")
                        {
                            gTemp.DrawString("Bill No: " + billno, fPrivate, brush, 15, y);
                        }

                        // Right alignment used throughout the receipt: x = 576 − text width − 15.
                        // For example, a 120 px string starts at 441 and ends at 561.
                        float tableTextWidth = gTemp.MeasureString(dep, fPrivate).Width;
                        float rightX = billWidth - tableTextWidth - 15;
                        gTemp.DrawString(dep, fPrivate, brush, rightX, y);
                        y += 30;

                        gTemp.DrawString(date, fPrivate, brush, 15, y); y += 40;

                        // This flag is compared with lowercase "on", unlike the upper-cased show
                        // flags. Callers must pass exactly "on" to add the credit customer's phone
                        // and name lines.
                        if (crediteh == "on")
                        {
                            gTemp.DrawLine(p, 15, y, billWidth - 15, y);
                            y += 10;
                            gTemp.DrawString("Credit Customer: " + billcusphone, fPrivate, brush, 15, y); y += 40;
                            gTemp.DrawString(billcusotmer, fPrivate, brush, 15, y); y += 40;
                        }
                        gTemp.DrawLine(p, 15, y, billWidth - 15, y); y += 10;
                        // The column headings use the same right edges as AddItem (Qty 360, Price
                        // 440, Amount 560), so each heading lines up over its numbers.
                        gTemp.DrawString("Item", fPrivate, brush, 15, y);
                        DrawRightAlignedString(gTemp, "Qty", fPrivate, brush, 360, y);
                        DrawRightAlignedString(gTemp, "Price", fPrivate, brush, 440, y);
                        DrawRightAlignedString(gTemp, "Amount", fPrivate, brush, 560, y);
                        y += 35;
                        gTemp.DrawLine(p, 15, y, billWidth - 15, y); y += 10;

                        // ========== ITEMS ==========
                        decimal totalqty = 0;
                        // totalqty adds the quantities that parse as decimals, so 2 and 1.5 give
                        // 3.5. inum counts every item row, whether or not its quantity parsed.
                        int inum = 0;
                        foreach (var bi in billItems)
                        {
                            AddItem(gTemp, bi.ItemName, bi.Qty, bi.Rate, bi.Total, ref y, fLight, billWidth);
                            decimal itemqty;
                            if (decimal.TryParse(bi.Qty, out itemqty))
                                totalqty += itemqty;
                            inum += 1;
                        }
                        y += 15;
                        gTemp.DrawLine(p, 15, y, billWidth - 15, y);
                        y += 10;

                        gTemp.DrawString("Qty: " + totalqty + "  Items: " + inum, fPrivate, brush, 15, y);
                        // The Sub Total is the summed row amounts formatted with two decimals, not
                        // the last row's amount field.
                        string subtotal1 = "Sub Total: " + grandTotal.ToString("0.00");
                        float subtotalTextWidth = gTemp.MeasureString(subtotal1, fPrivate).Width;
                        float subtotalRightX = billWidth - subtotalTextWidth - 15;
                        gTemp.DrawString(subtotal1, fPrivate, brush, subtotalRightX, y);
                        y += 40;
                        gTemp.DrawLine(p, 15, y, billWidth - 15, y);
                        y += 10;

                        // CGST on the left, SGST centered across the full 576 px and GST on the
                        // right share one line. All three print the last row's stored strings.
                        gTemp.DrawString("Cgst: ₹" + cgst, fGst, brush, 15, y);
                        DrawCenteredString(gTemp, "Sgst: ₹" + sgst, fGst, brush, y, billWidth);
                        string gst1 = "GST: ₹" + gst;
                        float gstTextWidth = gTemp.MeasureString(gst1, fGst).Width;
                        float gstRightX = billWidth - gstTextWidth - 15;
                        gTemp.DrawString(gst1, fGst, brush, gstRightX, y);
                        y += 40;
                        gTemp.DrawLine(p, 15, y, billWidth - 15, y);
                        y += 10;

                        string totalStr = "After GST Amount: ₹" + billamount;
                        float totalTextWidth = gTemp.MeasureString(totalStr, fBold).Width;
                        float totalRightX = billWidth - totalTextWidth - 15;
                        gTemp.DrawString(totalStr, fBold, brush, totalRightX, y);
                        y += 40;
                        gTemp.DrawLine(p, 15, y, billWidth - 15, y);
                        y += 10;

                        string discountStr = "Discount: %" + disc + "  ₹" + disamount;
                        float discountTextWidth = gTemp.MeasureString(discountStr, fBold).Width;
                        float discountRightX = billWidth - discountTextWidth - 15;
                        gTemp.DrawString(discountStr, fBold, brush, discountRightX, y);
                        y += 40;
                        gTemp.DrawLine(p, 15, y, billWidth - 15, y);
                        y += 10;

                        // The payment line shows the mode text followed by amt, in the largest
                        // font on the receipt.
                        string totalStr1 = mode + ": ₹" + amt;
                        float totalTextWidth1 = gTemp.MeasureString(totalStr1, totalf).Width;
                        float totalRightX1 = billWidth - totalTextWidth1 - 15;
                        gTemp.DrawString(totalStr1, totalf, brush, totalRightX1, y);
                        y += 40;
                        gTemp.DrawLine(p, 15, y, billWidth - 15, y);
                        y += 10;
                        // The footer is drawn centered on one line. DrawCenteredString does not
                        // move y, so the 35 px step is added here.
                        DrawCenteredString(gTemp, footer, fBold, brush, y, billWidth);
                        y += 35;
                    }
                }

                // Create the actual bitmap with the EXACT height needed
                int finalHeight = y;
                // finalHeight is y after the footer. The new bitmap is exactly that tall and
                // receives the top part of the scratch image.
                if (billBitmap != null) { billBitmap.Dispose(); }
                billBitmap = new Bitmap(billWidth, finalHeight);
                using (Graphics gFinal = Graphics.FromImage(billBitmap))
                {
                    gFinal.Clear(Color.White);
                    gFinal.DrawImage(temp, 0, 0);
                }
                temp.Dispose();

                PrintDocument pd = new PrintDocument();
                pd.PrinterSettings.PrinterName = bilprinter;

                // Reset to zero for perfect alignment
                pd.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);

                // Set thermal paper size to match bitmap exactly
                int widthinch = 312;
                const double dpi = 203;
                // PaperSize takes hundredths of an inch. The width 312 is 3.12 in, and the height
                // converts pixels at 203 dpi: 1218 px / 203 × 100 = 600, which is 6 in. Ceiling
                // keeps the page at least as tall as the image.
                int heightinch = (int)Math.Ceiling((finalHeight / dpi) * 100);
                PaperSize paperSize = new PaperSize("CustomThermal", widthinch, heightinch);
                pd.DefaultPageSettings.PaperSize = paperSize;

                // Pd_PrintPage draws billBitmap for the single page; bilprinter picks the printer
                // by name.
                pd.PrintPage += Pd_PrintPage;
                pd.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Printing Failed: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Draws text centered between 15 px margins and moves y below it. Text that fits in 546 px
        /// is drawn on one line at x = (576 − width) / 2, and y grows by its height plus 5. Longer
        /// text is wrapped and centered in a 546 px wide rectangle, and y grows by the wrapped
        /// height with no extra gap.
        /// </summary>
        private void DrawCenteredWrappedString(Graphics g, string text, Font font, Brush brush, ref int y, int billWidth)
        {
            float maxWidth = billWidth - 30; // 15px padding each side
            SizeF textSize = g.MeasureString(text, font);
            if (textSize.Width <= maxWidth)
            {
                float x = (billWidth - textSize.Width) / 2;
                g.DrawString(text, font, brush, x, y);
                y += (int)Math.Ceiling(textSize.Height) + 5;
                return;
            }
            // Wrap the string into multiple lines
            RectangleF rect = new RectangleF(15, y, maxWidth, 1000);
            StringFormat sf = new StringFormat { Alignment = StringAlignment.Center };
            SizeF stringSize = g.MeasureString(text, font, (int)maxWidth, sf);
            rect.Height = stringSize.Height;
            g.DrawString(text, font, brush, rect, sf);
            y += (int)Math.Ceiling(stringSize.Height);
        }

        /// <summary>
        /// Centers one line across maxWidth without wrapping and leaves y unchanged; callers
        /// advance y themselves.
        /// </summary>
        private void DrawCenteredString(Graphics g, string text, Font font, Brush brush, int y, int maxWidth)
        {
            SizeF textSize = g.MeasureString(text, font);
            float x = (maxWidth - textSize.Width) / 2;
            g.DrawString(text, font, brush, x, y);
        }

        /// <summary>
        /// Makes the text end at rightBoundX by starting it one measured width to the left. For
        /// example, a 40 px "Qty" with a bound of 360 starts at 320.
        /// </summary>
        private void DrawRightAlignedString(Graphics g, string text, Font font, Brush brush, float rightBoundX, int y)
        {
            SizeF textSize = g.MeasureString(text, font);
            float x = rightBoundX - textSize.Width;
            g.DrawString(text, font, brush, x, y);
        }

        /// <summary>
        /// Draws one item row and moves y below it. Quantity, rate and total are right-aligned at
        /// 360, 440 and 560, while the name wraps within 335 px starting at x 15. y grows by the
        /// wrapped name height, but by at least 28 px. The three numbers stay on the row's first
        /// line.
        /// </summary>
        private void AddItem(Graphics g, string item, string qty, string rate, string total,
                              ref int y, Font f, int billWidth)
        {
            int leftColX = 15;
            int maxItemWidth = 350 - leftColX;

            DrawRightAlignedString(g, qty, f, Brushes.Black, 360, y);
            DrawRightAlignedString(g, rate, f, Brushes.Black, 440, y);
            DrawRightAlignedString(g, total, f, Brushes.Black, 560, y);

            // Wrap text
            SizeF maxSize = new SizeF(maxItemWidth, 0);
            StringFormat sf = new StringFormat
            {
                Trimming = StringTrimming.Word,
                FormatFlags = StringFormatFlags.NoClip
            };

            SizeF textSize = g.MeasureString(item, f, maxSize, sf);
            RectangleF rect = new RectangleF(leftColX, y, maxItemWidth, textSize.Height);

            g.DrawString(item, f, Brushes.Black, rect, sf);

            int lineHeight = (int)Math.Max(28, Math.Ceiling(textSize.Height));
            y += lineHeight;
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
                e.Graphics.DrawImage(billBitmap, new RectangleF(0, 0, billBitmap.Width * 72 / 203f, billBitmap.Height * 72 / 203f),
                    new RectangleF(0, 0, billBitmap.Width, billBitmap.Height), GraphicsUnit.Pixel);
            }
            // Only one page is printed, because Bill_Print made the paper as tall as the whole
            // image.
            e.HasMorePages = false;
        }


        /// <summary>
        /// Hides the preview panel when the mouse leaves a table; tag is not read.
        /// </summary>
        private void close(object senders, EventArgs es, string tag)
        {
            guna2Panel1.Visible = false;
        }

        /// <summary>
        /// Re-applies the constructor's width rule on every resize. Layout is suspended so all the
        /// panels change in one pass.
        /// </summary>
        private void Form66_Resize(object sender, EventArgs e)
        {
            smoothScrollPanel1.Content.SuspendLayout();
            foreach (Control c in smoothScrollPanel1.Content.Controls)
            {
                if (c is Panel && c.Name.StartsWith("panel", StringComparison.OrdinalIgnoreCase))
                {
                    c.Width = smoothScrollPanel1.Content.ClientSize.Width - 25; // 25px right margin
                }
            }
            smoothScrollPanel1.Content.ResumeLayout();
        }

        private void guna2Button2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reuses an open Form12, found by its Name in Application.OpenForms, by maximizing it and
        /// making it topmost; otherwise it creates and shows a new topmost one. This form is then
        /// minimized rather than closed, so its timer keeps refreshing the board.
        /// </summary>
        private void guna2GradientButton3_Click(object sender, EventArgs e)
        {
            Form existing = Application.OpenForms["Form12"];
            if (existing != null)
            {
                existing.WindowState = FormWindowState.Maximized;
                existing.TopMost = true;
            }
            else
            {
                Form12 f = new Form12 { TopMost = true };
                f.Show();
            }
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Same pattern as the Form12 handler, for Form15.
        /// </summary>
        private void guna2GradientButton4_Click(object sender, EventArgs e)
        {
            Form existing = Application.OpenForms["Form15"];
            if (existing != null)
            {
                existing.WindowState = FormWindowState.Maximized;
                existing.TopMost = true;
            }
            else
            {
                Form15 f = new Form15 { TopMost = true };
                f.Show();
            }
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Same pattern as the Form12 handler, for Form16.
        /// </summary>
        private void guna2GradientButton5_Click(object sender, EventArgs e)
        {
            Form existing = Application.OpenForms["Form16"];
            if (existing != null)
            {
                existing.WindowState = FormWindowState.Maximized;
                existing.TopMost = true;
            }
            else
            {
                Form16 f = new Form16 { TopMost = true };
                f.Show();
            }
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Same pattern for Form36, except that this form is closed instead of minimized. Closing
        /// runs Form66_FormClosing, which refuses while bils is not "0".
        /// </summary>
        private void guna2GradientButton8_Click(object sender, EventArgs e)
        {
            Form existing = Application.OpenForms["Form36"];
            if (existing != null)
            {
                existing.WindowState = FormWindowState.Maximized;
                existing.TopMost = true;
            }
            else
            {
                Form36 f = new Form36 { TopMost = true };
                f.Show();
            }
            this.Close();
        }

        /// <summary>
        /// Same pattern as the Form12 handler, for Form10.
        /// </summary>
        private void guna2GradientButton6_Click(object sender, EventArgs e)
        {
            Form existing = Application.OpenForms["Form10"];
            if (existing != null)
            {
                existing.WindowState = FormWindowState.Maximized;
                existing.TopMost = true;
            }
            else
            {
                Form10 f = new Form10 { TopMost = true };
                f.Show();
            }

            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Refreshes the board every two seconds. When dayend is "on" it moves the working date to
        /// the latest day end, then it stamps start times on running tables, reloads copytables and
        /// recomputes label5's total. Finally it recolors each table button and writes its elapsed
        /// minutes. Each database step has its own try, so a failing query leaves the later steps
        /// to run with whatever data they got.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {

            // Tag acts as a busy flag while a tick runs. The finally block clears it, so an
            // exception inside the tick does not stop later ticks.
            if (timer1.Tag != null && timer1.Tag.ToString() == "RUNNING")
                return;

            timer1.Tag = "RUNNING";

            try
            {
                // Current Time format: 10:26 AM
                DateTime now = DateTime.Now;
                // 12-hour clock with AM/PM in the invariant culture, such as "09:05 PM". The same
                // pattern parses start times below, so a start stored in any other form fails to
                // parse and shows 0 Min.
                time = now.ToString("hh:mm tt", CultureInfo.InvariantCulture);


                string idleTimeStr = time;

                // Re-reads the most recent dayend row, ordered by tt, so a day end recorded while
                // the board is open moves the picker's text to its datesa. An empty result keeps
                // the current date.
                if (dayend == "on")
                {
                    using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(
                            "SELECT datesa FROM dayend ORDER BY tt DESC LIMIT 1;",
                            con))
                        {
                            try
                            {
                                con.Open();

                                object result = cmd.ExecuteScalar();

                                if (result != null && result != DBNull.Value)
                                {
                                    string dayendDate = result.ToString();

                                    if (!string.IsNullOrWhiteSpace(dayendDate))
                                    {
                                        dateTimePicker1.Text = dayendDate;
                                    }
                                }
                            }
                            catch
                            {
                                // keep existing DateTimePicker value on error
                            }
                        }
                    }
                }

                // Set the start time on running tables that have none
                using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                {
                    // Gives every running table (switc 'on') whose start time is empty, a single
                    // space or null the current time, and marks the row PendingUpload '1'. Rows
                    // that already hold a time, including '00:00', keep it.
                    using (SQLiteCommand cmd = new SQLiteCommand(
                        @"UPDATE copytables
                  SET timesa = @time,
                      PendingUpload = '1'
                  WHERE switc = 'on'
                  AND
                  (
                      timesa = ''
                      OR timesa = ' '
                      OR timesa IS NULL
                  );",
                        con))
                    {
                        try
                        {
                            cmd.Parameters.AddWithValue("@time", idleTimeStr);
                            con.Open();
                            cmd.ExecuteNonQuery();
                        }
                        catch
                        {
                            // Silently continue if the update fails
                        }
                    }
                }

                // Load all copytables records
                DataTable data = new DataTable();
                // Loads every copytables row into a DataTable. If the read fails the table stays
                // empty and the loop below changes no buttons.
                using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM copytables;", con))
                {
                    try
                    {
                        con.Open();
                        using (SQLiteDataReader reader = cmd.ExecuteReader())
                        {
                            data.Load(reader);
                        }
                    }
                    catch
                    {
                        // Silently continue if reading fails
                    }
                }

                // The picker text, dd-MM-yyyy through its custom format, selects the day for the
                // total below.
                string selectedDate = dateTimePicker1.Text.Trim();

                // Dine-In total update label
                if (!string.IsNullOrWhiteSpace(selectedDate))
                {
                    // Sums amount over the selected day's non-deleted Dine In report rows whose
                    // prt is 'off'. IFNULL turns an empty sum into 0, and label5 shows the result
                    // next to the running-tables caption.
                    using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                    using (SQLiteCommand cmd = new SQLiteCommand(@"SELECT IFNULL(SUM(amount), 0)
                          FROM reports
                          WHERE
                          (delet IS NULL OR delet != 'true')

                          AND
                          date(
                              substr(dates,7,4) || '-' ||
                              substr(dates,4,2) || '-' ||
                              substr(dates,1,2)
                          )
                          =
                          date(
                              substr(@selectedDate,7,4) || '-' ||
                              substr(@selectedDate,4,2) || '-' ||
                              substr(@selectedDate,1,2)
                          )

                          AND dep = 'Dine In'
                          AND prt = 'off';", con))
                    {
                        try
                        {
                            cmd.Parameters.AddWithValue("@selectedDate", selectedDate);

                            con.Open();

                            object result = cmd.ExecuteScalar();

                            if (result != null && result != DBNull.Value)
                            {
                                label5.Text = result.ToString();
                            }
                            else
                            {
                                label5.Text = "0";
                            }
                        }
                        catch
                        {
                            // keep existing label value on error
                        }
                    }
                }

                // Recounted from zero each tick, so bils ends as the number of 'on' rows that have
                // a matching button.
                bils = "0";

                // MAIN MATCH / COLOR / TIME LOGIC
                foreach (DataRow net in data.Rows)
                {
                    try
                    {
                        if (net == null)
                            continue;

                        // Table Name = Button Text (safe read)
                        string tableName = "";
                        // copytables columns are read by position: column 0 is the table name, 1
                        // the status and 3 the start time. Rows with a blank name are skipped.
                        if (data.Columns.Count > 0 && net[0] != DBNull.Value)
                        {
                            tableName = net[0].ToString().Trim();
                        }

                        if (string.IsNullOrWhiteSpace(tableName))
                            continue;

                        // Bill Status (safe read at index 1)
                        string statusRaw = "";
                        if (data.Columns.Count > 1 && net[1] != DBNull.Value)
                        {
                            statusRaw = net[1].ToString().Trim();
                        }

                        // FIND MATCHING BUTTON
                        Guna.UI2.WinForms.Guna2GradientButton matchedButton = null;

                        // Takes the first gradient button in the scroll content whose text equals
                        // the table name. Rows with no such button are skipped, and those rows are
                        // not counted in bils.
                        foreach (Control c in smoothScrollPanel1.Content.Controls)
                        {
                            Guna2GradientButton btn = c as Guna2GradientButton;

                            if (btn != null && btn.Text == tableName)
                            {
                                matchedButton = btn;
                                break;
                            }
                        }

                        if (matchedButton == null)
                            continue; // no matching button, skip safely

                        // SAFE MOUSE HOVER CHECK
                        bool isHovered = false;

                        // Checks whether the cursor is over the button right now. A hovered button
                        // keeps its current colors for this tick, although its minutes text is
                        // still updated for running and printed tables.
                        try
                        {
                            if (matchedButton.IsHandleCreated && matchedButton.Visible)
                            {
                                Point mousePos =
                                    matchedButton.PointToClient(Cursor.Position);

                                isHovered =
                                    matchedButton.ClientRectangle.Contains(mousePos);
                            }
                        }
                        catch
                        {
                            isHovered = false;
                        }

                        // OFF = EMPTY TABLE
                        if (statusRaw == "off")
                        {
                            // A free table gets a white fill, dark text and a solid border,
                            // matching the white Empty Table legend dot.
                            if (!isHovered)
                            {
                                matchedButton.FillColor = Color.White;
                                matchedButton.FillColor2 = Color.White;
                                matchedButton.ForeColor = Color.FromArgb(34, 39, 35);
                                matchedButton.BorderStyle = DashStyle.Solid;
                            }

                            // clear time only
                            foreach (Control iconCtrl in matchedButton.Controls)
                            {
                                // Every child label is blanked. The minutes label (Tag "1") also
                                // gets its grey color back, after a running or printed state made
                                // it white or black.
                                Label lb = iconCtrl as Label;

                                if (lb != null)
                                {
                                    if (lb.Tag != null &&
                                        lb.Tag.ToString() == "1")
                                    {
                                        lb.Text = "";
                                        lb.ForeColor =
                                            Color.FromArgb(55, 55, 55);
                                    }
                                    else
                                    {
                                        lb.Text = "";
                                    }
                                }
                            }

                            continue;
                        }

                        // Start Time from DB (safe read at index 3)
                        string startTime = "";

                        if (data.Columns.Count > 3 && net[3] != DBNull.Value)
                        {
                            startTime = net[3].ToString().Trim();
                        }

                        // A blank or '00:00' start is treated as now, so the label shows 0 Min.
                        if (string.IsNullOrWhiteSpace(startTime) ||
                            startTime == "00:00")
                        {
                            startTime = time;
                        }

                        // CALCULATE MINUTES using DateTime.TryParseExact (NOT SQL)
                        int diff = 0;
                        DateTime startDt, nowDt;
                        bool startOk = DateTime.TryParseExact(startTime, "hh:mm tt", CultureInfo.InvariantCulture, DateTimeStyles.None, out startDt);
                        bool nowOk = DateTime.TryParseExact(time, "hh:mm tt", CultureInfo.InvariantCulture, DateTimeStyles.None, out nowDt);

                        // Both parsed times fall on the same day, so a start later than now is
                        // taken as the day before. For example, start 11:50 PM and now 12:10 AM
                        // give 20 minutes after adding one day. If either time fails to parse,
                        // diff stays 0.
                        if (startOk && nowOk)
                        {
                            if (nowDt < startDt)
                                nowDt = nowDt.AddDays(1);

                            diff = (int)(nowDt - startDt).TotalMinutes;
                            if (diff < 0) diff = 0;
                        }

                        // BILL PRINTED (TD) YELLOW
                        if (statusRaw == "td")
                        {
                            if (!isHovered)
                            {
                                matchedButton.FillColor =
                                    Color.FromArgb(255, 230, 90);

                                matchedButton.FillColor2 =
                                    Color.FromArgb(255, 230, 90);

                                matchedButton.ForeColor =
                                    Color.Black;

                                matchedButton.BorderStyle =
                                    DashStyle.Dash;
                            }

                            // update timer only
                            foreach (Control c in matchedButton.Controls)
                            {
                                Label lb = c as Label;

                                if (lb != null &&
                                    lb.Tag != null &&
                                    lb.Tag.ToString() == "1")
                                {
                                    lb.Text = diff + " Min";

                                    if (!isHovered)
                                        lb.ForeColor = Color.Black;
                                }
                            }

                            continue;
                        }

                        // RUNNING BILL RED
                        if (statusRaw == "on")
                        {
                            // A running bill ("on") gets a red fill matching the Running Table
                            // legend dot, white text and a dashed border. Any status other than
                            // "off", "td" or "on" gets minutes computed but no visible change.
                            if (!isHovered)
                            {
                                matchedButton.FillColor =
                                    Color.FromArgb(225, 29, 72);

                                matchedButton.FillColor2 =
                                    Color.FromArgb(225, 29, 72);

                                matchedButton.ForeColor =
                                    Color.White;

                                matchedButton.BorderStyle =
                                    DashStyle.Dash;
                            }

                            // Each matched running table adds one to bils. FormClosing reads this
                            // count when the form is closed.
                            bils = (Convert.ToDouble(bils) + 1).ToString();

                            foreach (Control c in matchedButton.Controls)
                            {
                                Label lb = c as Label;

                                if (lb != null &&
                                    lb.Tag != null &&
                                    lb.Tag.ToString() == "1")
                                {
                                    lb.Text = diff + " Min";

                                    if (!isHovered)
                                        lb.ForeColor = Color.White;
                                }
                            }
                        }
                    }
                    catch
                    {
                        // skip broken rows safely
                    }
                }
            }
            catch
            {
                // Silently catch any unexpected errors
            }
            finally
            {
                timer1.Tag = null; // Reset the Tick Guard
            }
        }

        /// <summary>
        /// Widens every Label directly in the scroll content to the content width minus 23 px (1 +
        /// 15 + 1 + 5 + 1), so 1000 becomes 977; the end of Form66_Load uses the same rule. The UI
        /// thread pauses half a second before resizing.
        /// </summary>
        private void flowLayoutPanel1_SizeChanged(object sender, EventArgs e)
        {
            Thread.Sleep(500);
            smoothScrollPanel1.Content.SuspendLayout();
            foreach (Control c in smoothScrollPanel1.Content.Controls)
            {
                if (c is Label)
                {
                    c.Width = smoothScrollPanel1.Content.Width - 1 - (15 + 1 + 5 + 1);
                }

            }
            smoothScrollPanel1.Content.ResumeLayout();
        }

        private void flowLayoutPanel1_Scroll(object sender, ScrollEventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// While bils is not "0" a warning is shown, and since its only button is OK, Cancel is set
        /// and the form stays open. Otherwise every copytables row is deleted. When tableas has
        /// rows, the next Load then finds a count mismatch and rebuilds them.
        /// </summary>
        private void Form66_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bils != "0")
            {
                if (MessageBox.Show("Please Clear All Bills.", "Fenrarex FC", MessageBoxButtons.OK, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
                {
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                SQLiteConnection conq = new SQLiteConnection(DatabaseConfig.ConnectionString);
                SQLiteCommand cmq = new SQLiteCommand("delete from copytables;", conq);
                try
                {
                    conq.Open();
                    cmq.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                }
                conq.Close();
            }
        }

        /// <summary>
        /// Opens a table. It plays the click sound in touch mode, looks up the table's invoice in
        /// copytables by name, and branches on the result. With no invoice it opens Form41 through
        /// Form146.Instance.ShowForm, and calls dineinformload when Form41 closes. With an invoice
        /// it shows Form67 modally, with id and tb set, over a half-transparent overlay. tag is not
        /// read.
        /// </summary>
        private void OnClick(object senders, EventArgs es, string tag, string name)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }

            // Reset before the lookup, so a missing row or a failed query takes the Form41 branch.
            invok = "0";
            SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmdq = new SQLiteCommand("select invoice from copytables where names = @name;", conn);
            cmdq.Parameters.AddWithValue("@name", name ?? "");
            try
            {
                conn.Open();
                SQLiteDataReader read = cmdq.ExecuteReader();
                while (read.Read())
                {
                    invok = read["invoice"].ToString();
                }
            }
            catch (Exception ex)
            {
            }
            conn.Close();

            if (invok == "0")
            {
                Form41 f41 = new Form41();
                f41.tab = name;
                f41.first = "first";
                f41.FormClosed += (s, e) => Form146.Instance.dineinformload();
                Form146.Instance.ShowForm(f41);
            }
            if (invok != "0")
            {
                this.SuspendLayout();
                // The overlay is an owned, borderless black form at 35% opacity, sized to this
                // form's client area and placed over it in screen coordinates. The LocationChanged
                // handler keeps it in place if this form moves while the dialog is open.
                Form overlay = new Form();
                overlay.StartPosition = FormStartPosition.Manual;
                overlay.FormBorderStyle = FormBorderStyle.None;
                overlay.Opacity = 0.35;
                overlay.BackColor = Color.Black;
                overlay.Size = this.ClientSize;
                overlay.Location = this.PointToScreen(Point.Empty);
                overlay.ShowInTaskbar = false;
                overlay.Owner = this;
                EventHandler onOwnerLocationChanged = (s, e) => {
                    overlay.Location = this.PointToScreen(Point.Empty);
                };
                this.LocationChanged += onOwnerLocationChanged;
                overlay.TopMost = true;
                // Form67 is owned by the overlay and shown with ShowDialog, which blocks until it
                // closes. Afterwards the handler is removed and the overlay disposed, so no
                // handler stays on this form after a click. The using block then disposes Form67.
                using (Form67 f8 = new Form67())
                {
                    f8.Owner = overlay;
                    f8.id = invok;
                    f8.tb = name;
                    f8.StartPosition = FormStartPosition.CenterParent;
                    f8.TopMost = true;
                    f8.ShowInTaskbar = false;
                    this.ResumeLayout(false);
                    overlay.Show();
                    f8.ShowDialog();
                    this.LocationChanged -= onOwnerLocationChanged;
                    overlay.Dispose();
                }
            }
        }

        /// <summary>
        /// Plays the click chime, then starts a 15 ms timer that counts bellAmplitude down from 5
        /// and disposes itself when it reaches 0.
        /// </summary>
        public void buttonsound()
        {
            // Play sound once
            PlayAttractiveChime();


            // Optional fading visual effect (non-blocking now)
            bellAmplitude = 5; // Start strength of effect

            bellFadeTimer = new System.Windows.Forms.Timer { Interval = 15 }; // Slightly faster for smoothness
            bellFadeTimer.Tick += BellFadeTimer_Tick;
            bellFadeTimer.Start();
        }

        private void BellFadeTimer_Tick(object sender, EventArgs e)
        {
            if (bellAmplitude > 0)
            {
                bellAmplitude--; // Gradually stop effect
            }
            else
            {
                ((System.Windows.Forms.Timer)sender).Dispose(); // End effect
            }
        }
        /// <summary>
        /// Synthesizes the WAV bytes, writes them to pos_click.wav in the temp folder and plays
        /// that file. The previous player is stopped and disposed first, so a quick second tap cuts
        /// off the first sound instead of overlapping it. Play returns at once, and any error here
        /// is ignored.
        /// </summary>
        private void PlayAttractiveChime()
        {
            try
            {
                byte[] clickSound = GenerateModernSoftClick();
                string tempPath = Path.Combine(Path.GetTempPath(), "pos_click.wav");
                File.WriteAllBytes(tempPath, clickSound);

                if (currentPlayer != null)
                {
                    currentPlayer.Stop();
                    currentPlayer.Dispose();
                }

                currentPlayer = new SoundPlayer(tempPath);
                currentPlayer.Play();
            }
            catch { }
        }

        /// <summary>
        /// Builds 250 ms of 16-bit mono audio at 44100 Hz: 44100 × 250 / 1000 = 11025 samples, or
        /// 22050 bytes. Each sample adds several decaying sine layers. The sum is scaled by 1.2,
        /// clamped to ±0.95 and multiplied by 30000, so the peak is ±28500, inside the short range.
        /// </summary>
        private byte[] GenerateModernSoftClick()
        {
            int sampleRate = 44100;
            int durationMs = 250;
            int samples = sampleRate * durationMs / 1000;
            byte[] audio = new byte[samples * 2];

            for (int i = 0; i < samples; i++)
            {
                double t = (double)i / sampleRate;
                double audioSample = 0;

                // 1. CRISP SNAP - Initial high-frequency click
                if (t < 0.008)
                {
                    // The snap envelope ramps linearly from 0 to 0.4 over the first 8 ms.
                    double snapEnv = (t / 0.008) * 0.4;
                    audioSample += snapEnv * Math.Sin(2 * Math.PI * 2500 * t);
                    audioSample += snapEnv * 0.7 * Math.Sin(2 * Math.PI * 4500 * t);
                }

                // 2. BODY - Warm mid-range tone with exponential decay
                double bodyEnvelope = Math.Exp(-t * 35);
                // The body envelope e^(−35t) halves about every 20 ms (ln 2 / 35 ≈ 0.0198 s).
                audioSample += Math.Sin(2 * Math.PI * 880 * t) * 0.35 * bodyEnvelope;
                audioSample += Math.Sin(2 * Math.PI * 1320 * t) * 0.25 * bodyEnvelope;
                audioSample += Math.Sin(2 * Math.PI * 1760 * t) * 0.15 * bodyEnvelope;

                // 3. LOW SUB BASS - Adds fullness and depth
                if (t < 0.05)
                {
                    // Falls linearly from 1 to 0 over the first 50 ms.
                    double subEnv = 1.0 - (t / 0.05);
                    audioSample += Math.Sin(2 * Math.PI * 220 * t) * 0.2 * subEnv;
                }

                // 4. SHIMMER - High frequency sparkle (sine-based to avoid noise)
                double shimmerEnv = Math.Exp(-t * 80);
                double shimmer = Math.Sin(2 * Math.PI * 3200 * t);
                audioSample += shimmer * 0.12 * shimmerEnv;

                // 5. SWELL - Soft tone that rises quickly and fades slowly
                double swellEnv = Math.Exp(-t * 12) * (1 - Math.Exp(-t * 150));
                // The rise term 1 − e^(−150t) reaches about 63% in under 7 ms, while e^(−12t)
                // fades the tone slowly.
                audioSample += Math.Sin(2 * Math.PI * 660 * t) * 0.08 * swellEnv;

                // 6. DECAY - Linear fade-out at the end
                double fade = 1.0;
                if (t > 0.20)
                {
                    // From 200 ms the fade falls linearly and reaches 0 at 250 ms, the last
                    // sample; t = 0.225 gives 0.5.
                    fade = 1.0 - (t - 0.20) / 0.05;
                    if (fade < 0) fade = 0;
                }
                audioSample *= fade;

                // Final soft clip limiter
                audioSample = Math.Max(-0.95, Math.Min(0.95, audioSample * 1.2));

                short val = (short)(audioSample * 30000);
                // Written as little-endian 16-bit PCM, low byte first and high byte second, as WAV
                // data expects.
                audio[i * 2] = (byte)(val & 0xFF);
                audio[i * 2 + 1] = (byte)((val >> 8) & 0xFF);
            }

            return CreateWavFile(audio, sampleRate);
        }

        /// <summary>
        /// Wraps raw PCM in a 44-byte RIFF header. The RIFF size is 36 plus the data length, which
        /// is everything after the first 8 bytes. The fmt chunk is 16 bytes for PCM. Byte rate and
        /// block align assume 16-bit mono, so 44100 Hz gives 88200 bytes per second. BinaryWriter
        /// writes integers little-endian, as RIFF requires.
        /// </summary>
        private byte[] CreateWavFile(byte[] audioData, int sampleRate)
        {
            using (var ms = new MemoryStream())
            using (var writer = new BinaryWriter(ms))
            {
                writer.Write(Encoding.ASCII.GetBytes("RIFF"));
                writer.Write(36 + audioData.Length);
                writer.Write(Encoding.ASCII.GetBytes("WAVE"));
                writer.Write(Encoding.ASCII.GetBytes("fmt "));
                writer.Write(16);
                writer.Write((short)1);      // PCM
                writer.Write((short)1);      // Mono
                writer.Write(sampleRate);
                writer.Write(sampleRate * 2); // Bytes per second (16-bit mono)
                writer.Write((short)2);      // Block align
                writer.Write((short)16);     // Bits per sample
                writer.Write(Encoding.ASCII.GetBytes("data"));
                writer.Write(audioData.Length);
                writer.Write(audioData);
                return ms.ToArray();
            }
        }
        /// <summary>
        /// Sets the process-wide default cultures to en-IN. It also writes short date, long date,
        /// time format and locale name into the current user's International registry key. When the
        /// key is missing the registry step is skipped, and any exception is ignored.
        /// </summary>
        private void SetIndianDateFormat()
        {
            try
            {
                // Set culture in memory immediately for the current thread/process
                CultureInfo ci = new CultureInfo("en-IN");
                CultureInfo.DefaultThreadCurrentCulture = ci;
                CultureInfo.DefaultThreadCurrentUICulture = ci;

                // Persist the change in the Windows Registry for the current user
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Control Panel\International", true))
                {
                    if (key != null)
                    {
                        key.SetValue("sShortDate", "dd-MM-yyyy");
                        key.SetValue("sLongDate", "dd MMMM yyyy");
                        key.SetValue("sTimeFormat", "HH:mm tt");
                        key.SetValue("LocaleName", "en-IN");
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Builds the board and its working set in this order: bill settings and scroll mode,
        /// day-end flag and hotel id, the working date, a table count, that day's copytables rows,
        /// cleanup and a possible rebuild of copytables, and finally the lobby labels and table
        /// buttons. timer1 starts partway through, but its ticks run on the UI thread at two-second
        /// intervals.
        /// </summary>
        private void Form66_Load(object sender, EventArgs e)
        {
            SetIndianDateFormat();
            SQLiteConnection conn1 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd1 = new SQLiteCommand("SELECT * FROM billsettings;", conn1);
            try
            {
                conn1.Open();
                SQLiteDataReader reader = cmd1.ExecuteReader();

                while (reader.Read())
                {
                    // The last billsettings row wins. systemtype is compared with lowercase "on"
                    // as stored, while the three show flags are upper-cased.
                    systemtype = reader["systemtype"].ToString();
                    showbillno = reader["showbillno"].ToString().ToUpper();
                    showdate = reader["showdate"].ToString().ToUpper();
                    showtime = reader["showtime"].ToString().ToUpper();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TT Fenrarex");
            }
            conn1.Close();

            // "on" puts the scroll panel in touch mode and switches the table buttons to the tap
            // and double-tap wiring below. Any other value, including null when no row exists,
            // gives mouse mode with hover previews.
            if (systemtype == "on")
            {
                smoothScrollPanel1.Mode = ScrollMode.Touch;
            }
            if (systemtype != "on")
            {
                smoothScrollPanel1.Mode = ScrollMode.NonTouch;
            }

            SQLiteConnection connaa = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmdaa = new SQLiteCommand("SELECT dayend,HotelID FROM yavsett;", connaa);

            try
            {
                connaa.Open();
                SQLiteDataReader read = cmdaa.ExecuteReader();
                while (read.Read())
                {
                    dayend = read["dayend"].ToString();
                    hotelid = read["HotelID"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ok2");
            }
            connaa.Close();

            // The working date starts as the business date in dd-MM-yyyy. When dayend is "on" it
            // is replaced by the latest dayend row's datesa. That value must parse as dd-MM-yyyy,
            // or the error is shown and the business date stays.
            BusinessDateManager manager = new BusinessDateManager();
            DateTime businessDate = manager.GetBusinessDate();
            dateTimePicker1.Text = businessDate.ToString("dd-MM-yyyy");

            if (dayend == "on")
            {
                SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
                SQLiteCommand cm = new SQLiteCommand("select * from dayend order by tt desc LIMIT 1;", con);
                try
                {
                    con.Open();
                    SQLiteDataReader dr = cm.ExecuteReader();
                    while (dr.Read())
                    {
                        dateTimePicker1.Value = DateTime.ParseExact(dr["datesa"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                con.Close();
            }

            timer1.Start();


            SQLiteConnection conaa = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // cou is the number of non-deleted tables. It is compared below with the day's
            // copytables rows to decide whether to rebuild.
            SQLiteCommand cmdaaa = new SQLiteCommand("select COUNT(*) as 'count' from tableas where (delet IS NULL OR delet != 'true');", conaa);

            try
            {
                conaa.Open();
                SQLiteDataReader read = cmdaaa.ExecuteReader();
                while (read.Read())
                {
                    cou = read["count"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            conaa.Close();


            dataGridView2.Refresh();
            SQLiteConnection connct = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // Both bounds use the same date, so this selects the copytables rows dated exactly on
            // the working day. The hidden dataGridView2 holds them only so they can be counted,
            // and with adding rows disabled its row count equals the result size.
            SQLiteCommand cmdct = new SQLiteCommand(
            @"SELECT * FROM copytables WHERE date(substr(date,7,4) || '-' || substr(date,4,2) || '-' || substr(date,1,2)) >= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) AND date(substr(date,7,4) || '-' || substr(date,4,2) || '-' || substr(date,1,2)) <= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));",
            connct
            );
            cmdct.Parameters.AddWithValue("@date", dateTimePicker1.Text);


            try
            {
                SQLiteDataAdapter daa = new SQLiteDataAdapter
                {
                    SelectCommand = cmdct
                };
                System.Data.DataTable dt = new System.Data.DataTable();
                daa.Fill(dt);
                BindingSource bindingSource1 = new BindingSource();
                bindingSource1.DataSource = dt;
                dataGridView2.DataSource = bindingSource1;
                daa.Update(dt);
            }
            catch (Exception ex)
            {
            }
            connct.Close();

            // Until the first tick, bils is this row count rather than the count of running
            // tables.
            bils = dataGridView2.Rows.Count.ToString();


            SQLiteConnection connc = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // Deletes copytables rows dated on any other day, so the working set keeps only the
            // working date.
            SQLiteCommand cmdc = new SQLiteCommand("delete from copytables where date(substr(date,7,4) || '-' || substr(date,4,2) || '-' || substr(date,1,2)) != date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", connc);
            cmdc.Parameters.AddWithValue("@date", dateTimePicker1.Text);

            try
            {
                connc.Open();
                cmdc.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
            }
            connc.Close();


            // A mismatch between the day's rows and the table count, such as 12 rows for 14
            // tables, empties copytables and inserts one fresh row per non-deleted table. Each new
            // row has status 'off', invoice '0', start '00:00', prebdvoid 'off', the working date
            // and the hotel id.
            if (dataGridView2.Rows.Count != Convert.ToInt32(cou))
            {
                SQLiteConnection connt = new SQLiteConnection(DatabaseConfig.ConnectionString);
                SQLiteCommand cmdt = new SQLiteCommand("delete from copytables;", connt);
                try
                {
                    connt.Open();
                    cmdt.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                }
                connt.Close();


                SQLiteConnection conntt = new SQLiteConnection(DatabaseConfig.ConnectionString);
                SQLiteCommand cmdtt = new SQLiteCommand(
                "insert into copytables (names,switc,invoice,timesa,prebdvoid,date,HotelID) " +
                "select Names,'off','0','00:00','off',@date,@hotelid " +
                "from tableas where (delet IS NULL OR delet != 'true');",
                conntt);
                cmdtt.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                cmdtt.Parameters.AddWithValue("@hotelid", hotelid ?? "");

                try
                {
                    conntt.Open();
                    cmdtt.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                }
                conntt.Close();

                SQLiteConnection connfix = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // Gives every row without a SyncID a 32-character lowercase hex id made from 16
                // random bytes. It also sets a null PendingUpload to 1. Both statements run in one
                // ExecuteNonQuery.
                SQLiteCommand cmdfix = new SQLiteCommand(
                @"UPDATE copytables
                      SET SyncID = lower(hex(randomblob(16)))
                      WHERE SyncID IS NULL
                         OR SyncID = '';

                      UPDATE copytables
                      SET PendingUpload = 1
                      WHERE PendingUpload IS NULL;",
                connfix
                );

                try
                {
                    connfix.Open();
                    cmdfix.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                }
                finally
                {
                    connfix.Close();
                    connfix.Dispose();
                    cmdfix.Dispose();
                }
            }



            SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // Reads yavsett again into label44 to label47, room and bicou; with several rows the
            // last one wins.
            SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM yavsett;", conn);

            try
            {
                conn.Open();
                SQLiteDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    label44 = dr["takeaway"].ToString();
                    label45 = dr["pickup"].ToString();
                    label46 = dr["swigy"].ToString();
                    label47 = dr["zomato"].ToString();
                    room = dr["room"].ToString();
                    bicou = dr["billcont"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ok2");
            }
            conn.Close();


            // The content is cleared and rebuilt. Each non-deleted lobby gets a full-width heading
            // label, followed by one 103 × 95 button per non-deleted table in that lobby. The
            // button text is the table name, which the timer matches against copytables names, and
            // its Tag is the table's ID.
            smoothScrollPanel1.Content.Controls.Clear();

            SQLiteConnection con2n = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cm2d = new SQLiteCommand("SELECT * FROM lobby WHERE (delet IS NULL OR delet != 'true');", con2n);
            try
            {
                con2n.Open();
                SQLiteDataReader dr = cm2d.ExecuteReader();
                while (dr.Read())
                {
                    Label newLabel = new Label();

                    newLabel.AutoSize = false;
                    newLabel.Font = new Font("Inter SemiBold", 12F, FontStyle.Regular);
                    newLabel.ForeColor = Color.FromArgb(34, 39, 35);
                    newLabel.Margin = new Padding(20, 10, 3, 0);
                    newLabel.Size = new Size(915, 40);
                    newLabel.Text = dr["Nameas"].ToString();

                    smoothScrollPanel1.Content.Controls.Add(newLabel);

                    SQLiteConnection conqq = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    SQLiteCommand cmdaq = new SQLiteCommand("SELECT * FROM tableas WHERE (delet IS NULL OR delet != 'true') AND lobby=@lobby;", conqq);
                    cmdaq.Parameters.AddWithValue("@lobby", dr["Nameas"].ToString());

                    try
                    {
                        conqq.Open();

                        SQLiteDataReader drq = cmdaq.ExecuteReader();

                        while (drq.Read())
                        {

                            Guna.UI2.WinForms.Guna2GradientButton button = new Guna.UI2.WinForms.Guna2GradientButton();
                            button.Text = drq["Names"].ToString();
                            button.Size = new Size(103, 95);

                            button.Cursor = Cursors.Hand;
                            button.Font = new Font("Inter SemiBold", 12, FontStyle.Regular);
                            button.ForeColor = Color.FromArgb(34, 39, 35);
                            button.Margin = new Padding(15, 0, 0, 18);
                            button.BorderRadius = 10;
                            button.BorderColor = Color.LightGray;
                            button.BorderThickness = 1;

                            button.FillColor = Color.White;
                            button.FillColor2 = Color.White;
                            button.TextAlign = HorizontalAlignment.Center;
                            button.Tag = drq["ID"].ToString();

                            // The small label inside the button is the minutes label. Its Tag "1"
                            // is the only one the timer writes minutes into. It is wired like the
                            // button itself, so clicks that land on it act the same.
                            Label label = new Label();
                            label.Text = "";
                            label.BackColor = Color.Transparent;
                            label.ForeColor = Color.FromArgb(55, 55, 55);
                            label.Font = new Font("Inter", 9F, FontStyle.Bold);
                            label.TextAlign = ContentAlignment.TopCenter;
                            label.Location = new Point(7, 7);
                            label.Size = new Size(84, 15);
                            label.Tag = "1";
                            button.Controls.Add(label);

                            // In touch mode a Click only schedules OnClick through clickTimer, and
                            // a DoubleClick cancels that and calls hower for the preview. Both are
                            // ignored while the panel is being dragged, so drag-scrolling does not
                            // open a table.
                            if (systemtype == "on")
                            {

                                button.Click += (s, esa) =>
                                {
                                    if (smoothScrollPanel1.IsDraggingScroll)
                                        return;

                                    // The pending call captures this button's ID and text. A Click
                                    // on another button before the timer fires replaces it.
                                    pendingAction = () =>
                                        OnClick(
                                            this,
                                            e,
                                            button.Tag.ToString(),
                                            button.Text
                                        );

                                    clickTimer.Stop();
                                    clickTimer.Start();
                                };

                                button.DoubleClick += (s, esa) =>
                                {
                                    if (smoothScrollPanel1.IsDraggingScroll)
                                        return;

                                    clickTimer.Stop();
                                    pendingAction = null;

                                    hower(
                                        this,
                                        e,
                                        button.Text,
                                        button.Text
                                    );
                                };
                            }
                            // Others - MouseUp
                            else
                            {
                                // In mouse mode, a MouseUp that does not end a drag opens the
                                // table at once, and entering or leaving the button shows or hides
                                // the preview.
                                button.MouseUp += (s, esa) =>
                                {
                                    if (!smoothScrollPanel1.IsDraggingScroll)
                                    {
                                        OnClick(
                                            this,
                                            e,
                                            button.Tag.ToString(),
                                            button.Text
                                        );
                                    }
                                };

                                button.MouseEnter += (s, esa) =>
                                {
                                    hower(
                                        this,
                                        e,
                                        button.Text,
                                        button.Text
                                    );
                                };

                                button.MouseLeave += (s, esa) =>
                                {
                                    close(
                                        this,
                                        e,
                                        button.Text
                                    );
                                };
                            }

                            if (systemtype == "on")
                            {

                                label.Click += (s, esa) =>
                                {
                                    if (smoothScrollPanel1.IsDraggingScroll)
                                        return;

                                    pendingAction = () =>
                                        OnClick(
                                            this,
                                            e,
                                            button.Tag.ToString(),
                                            button.Text
                                        );

                                    clickTimer.Stop();
                                    clickTimer.Start();
                                };

                                label.DoubleClick += (s, esa) =>
                                {
                                    if (smoothScrollPanel1.IsDraggingScroll)
                                        return;

                                    clickTimer.Stop();
                                    pendingAction = null;

                                    hower(
                                        this,
                                        e,
                                        button.Text,
                                        button.Text
                                    );
                                };
                            }
                            // Others - MouseUp
                            else
                            {
                                label.MouseUp += (s, esa) =>
                                {
                                    if (!smoothScrollPanel1.IsDraggingScroll)
                                    {
                                        OnClick(
                                            this,
                                            e,
                                            button.Tag.ToString(),
                                            button.Text
                                        );
                                    }
                                };


                                label.MouseEnter += (s, esa) =>
                                {
                                    hower(
                                        this,
                                        e,
                                        button.Text,
                                        button.Text
                                    );
                                };

                                label.MouseLeave += (s, esa) =>
                                {
                                    close(
                                        this,
                                        e,
                                        button.Text
                                    );
                                };
                            }
                            smoothScrollPanel1.Content.Controls.Add(button);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    finally
                    {
                        conqq.Close();
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con2n.Close();
            }


            // After a half-second pause, every Label directly in the content, which here means the
            // lobby headings, is widened to the content width minus 23 px. ArrangeItems on the
            // scroll panel is called last, after the widths are set.
            Thread.Sleep(500);
            smoothScrollPanel1.Content.SuspendLayout();
            foreach (Control c in smoothScrollPanel1.Content.Controls)
            {
                if (c is Label)
                {
                    c.Width = smoothScrollPanel1.Content.Width - 1 - (15 + 1 + 5 + 1);
                }

            }
            smoothScrollPanel1.Content.ResumeLayout();
            smoothScrollPanel1.ArrangeItems();
        }

        /// <summary>
        /// One receipt row, kept as the stored strings so each value prints exactly as stored.
        /// Bill_Print parses Qty and Total only to build its totals.
        /// </summary>
        private class BillItem
        {
            public string ItemName { get; set; }
            public string Qty { get; set; }
            public string Rate { get; set; }
            public string Total { get; set; }
        }
    }
}
