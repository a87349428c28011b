/*
 * Prints a receipt for a saved invoice and handles a few touch and click events on the same form.
 * Bill_Print reads the invoice's rows from the SQLite reports table and gathers the item lines. It
 * also copies bill-level values into form fields, then draws the receipt top to bottom on a tall
 * scratch bitmap while a running y cursor moves down the page. That image is cropped to the used
 * height, kept in billBitmap and sent to the named printer through Pd_PrintPage. The dataGridView2
 * mouse handlers share dragging, lastPoint and accumulatedY: MouseDown resets them, MouseMove
 * turns vertical drags into row scrolling, and MouseUp ends the drag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Data.SQLite;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Guna.UI2.WinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OpenQA.Selenium;
using QRCoder;
using Microsoft.Web.WebView2.WinForms;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json.Converters;

using BillItem = valtanix.Form10.BillItem;
namespace valtanix
{
    public partial class Form41 : Form
    {
        /// <summary>
        /// The method is async void, so callers cannot await it or see its exceptions; the outer
        /// catch is the only error path. The date is read by fixed positions as day-first text:
        /// characters 1-2 are the day, 4-5 the month and 7-10 the year. crediteh adds the
        /// credit-customer block only when it is exactly "on", and bilprinter names the target
        /// printer.
        /// </summary>
        public async void Bill_Print(string inv, string date, string dep, string crediteh, string bilprinter)
        {
            try
            {
                List<BillItem> billItems = new List<BillItem>();
                decimal grandTotal = 0;

                using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                {
                    await con.OpenAsync();

                    // Rows flagged delet = 'true' are skipped, while NULL counts as not deleted.
                    // Both the stored Dates column and @date are rebuilt into year-month-day
                    // order, so SQLite's date() compares calendar days rather than raw text.
                    string query =
                        "SELECT * FROM reports where Invoice = @inv and (delet IS NULL OR delet != 'true') and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and dep = @dep;";

                    using (SQLiteCommand cmd = new SQLiteCommand(query, con))
                    {
                        // Null arguments are bound as empty strings instead of DBNull, so the
                        // comparisons still run.
                        cmd.Parameters.AddWithValue("@inv", inv ?? "");
                        cmd.Parameters.AddWithValue("@date", date ?? "");
                        cmd.Parameters.AddWithValue("@dep", dep ?? "");

                        using (System.Data.Common.DbDataReader reader = await cmd.ExecuteReaderAsync())
                        {
                            while (await reader.ReadAsync())
                            {
                                string itemName = reader["particulars"] != DBNull.Value ? reader["particulars"].ToString() : "";
                                string qty = reader["quantity"] != DBNull.Value ? reader["quantity"].ToString() : "0";
                                string rate = reader["rate"] != DBNull.Value ? reader["rate"].ToString() : "0";
                                string total = reader["amount"] != DBNull.Value ? reader["amount"].ToString() : "0";
                                // This is overwritten on every row, so the receipt shows the value
                                // from the last row read.
                                billno = reader["Invoice"] != DBNull.Value ? reader["Invoice"].ToString() : "0";
                                // The date parameter is replaced by display text from the row. If
                                // neither showdate nor showtime is "ON", the caller's date string
                                // is printed unchanged.
                                if(showdate == "ON" && showtime == "ON")
                                {
                                    date = reader["Dates"].ToString() + "  " + reader["times"].ToString();
                                }
                                else if(showdate == "ON")
                                {
                                    date = reader["Dates"].ToString();
                                }
                                else if (showtime == "ON")
                                {
                                    date = reader["times"].ToString();
                                }
                        

                            // Every row carries the bill-level columns. These fields end up
                            // holding the last row's values, and the drawing code below reads
                            // them.
                            sever = reader["sever"].ToString();
                            dep = reader["dep"].ToString();
                            // subtotal takes the last row's amount, not the sum; the printed Sub
                            // Total uses grandTotal instead.
                            subtotal = reader["amount"].ToString();
                            cgst = reader["cgst"].ToString();
                            sgst = reader["sgst"].ToString();
                            kottable = reader["kit"].ToString();
                            gstper = reader["gst"].ToString();
                            billamount = reader["billamount"].ToString();
                            disc = reader["disc"].ToString();
                            // A blank discount becomes "0" so the later Convert.ToDecimal on it
                            // does not throw.
                            disamount = string.IsNullOrWhiteSpace(reader["disamount"]?.ToString()) ? "0" : reader["disamount"].ToString();
                            mode = reader["modeas"].ToString();
                            amt = reader["amt"].ToString();
                            billcusphone = reader["cusphone"].ToString();
                            billcusotmer = reader["cusotmer"].ToString();

                            // Only amounts that parse are added to grandTotal. Each item's Total
                            // still goes through Convert.ToDecimal in the row loop, and a value
                            // that fails there ends in the catch.
                            if (decimal.TryParse(total, out decimal totalValue))
                            {
                                grandTotal += totalValue;
                            }

                            billItems.Add(new BillItem
                            {
                                ItemName = itemName,
                                Qty = qty,
                                Rate = rate,
                                Total = total
                            });
                        }
                    }
                    }
                }

                // With no matching rows the user is told and nothing is drawn or printed, and
                // billBitmap keeps its previous image.
                if (billItems.Count == 0)
                {
                    MessageBox.Show("No records found in the database for the given Invoice and Date.", "No Data Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // 576 pixels is the printable width as 203 dpi dots, about 2.84 in. y is the
                // vertical cursor, and each drawing step moves it down past what it drew.
                int width = 576;
                int y = 25;

                // The height is a generous upper bound; content below 4000 px is clipped. The
                // image is later cropped to the final y.
                Bitmap tempBitmap = new Bitmap(width, 4000);
                using (Graphics g = Graphics.FromImage(tempBitmap))
                {
                    g.Clear(Color.White);
                    // Single-bit text with no anti-aliasing gives hard black edges, which suits a
                    // monochrome thermal head.
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;

                    // The font sizes come from text settings; a non-numeric value throws and ends
                    // in the catch.
                    int tfont = Convert.ToInt32(tittlefont);
                    int adfont = Convert.ToInt32(addrfont);
                    using (Font titleFont = new Font("Arial", tfont, FontStyle.Bold))
                    using (Font addresFont = new Font("Roboto", adfont, FontStyle.Bold))
                    using (Font headerFont = new Font("Roboto", 20, FontStyle.Bold))
                    using (Font smallFont = new Font("Arial", 20, FontStyle.Bold))
                    using (Font qtyFont = new Font("Arial", 18, FontStyle.Bold))
                    using (Font totalFont = new Font("Arial", 20, FontStyle.Bold))
                    using (Font gst = new Font("Arial", 24, FontStyle.Bold))
                    using (Pen rulePen = new Pen(Color.Black, 6))
                    {
                        // The pen draws solid 6 px rules.
                        rulePen.DashStyle = DashStyle.Solid;
                        Brush b = Brushes.Black;

                        // The helper gets y by ref, so it can move the cursor below however many
                        // wrapped lines it drew.
                        DrawCenteredWrappedString(g, seheader, titleFont, b, ref y, width);
                        DrawCenteredWrappedString(g, seaddres, addresFont, b, ref y, width);

                        // Each rule is drawn at y and then followed by a 15 px gap, so the next
                        // text does not touch the line.
                        g.DrawLine(rulePen, 15, y, width - 15, y);
                        y += 15;

                        // Only the bill number label is optional; the department is still drawn on
                        // the same row at the right.
                        if (showbillno == "ON")
                        {
                            g.DrawString("Bill No: " + billno, smallFont, b, 15, y);
                        }

                        // Right alignment puts the text 15 px from the right edge. A text 100 px
                        // wide starts at 576 - 100 - 15 = 461.
                        float depWidth = g.MeasureString(dep, smallFont).Width;
                        float depX = width - depWidth - 15;
                        g.DrawString(dep, smallFont, b, depX, y);
                        y += 35;

                        g.DrawString(date, smallFont, b, 15, y);

                        float kottableWidth = g.MeasureString(kottable, smallFont).Width;
                        float kottableX = width - kottableWidth - 15;
                        g.DrawString(kottable, smallFont, b, kottableX, y);
                        y += 40;
                        // This flag is compared to lowercase "on", while the show* flags are
                        // compared to "ON"; both checks are case-sensitive.
                        if (crediteh == "on")
                        {
                            y += 9;
                            g.DrawLine(rulePen, 15, y, width - 15, y);
                            y += 15;
                            g.DrawString("Credit Customer: " + billcusphone, smallFont, b, 15, y);
                            y += 35;
                            g.DrawString(billcusotmer, smallFont, b, 15, y);
                            y += 40;
                        }

                        y += 9;

                        g.DrawLine(rulePen, 15, y, width - 15, y);
                        y += 15;

                        // Table headers
                        g.DrawString("Item", smallFont, b, 15, y);
                        // These x values are the right edges of the Qty, Price and Amount columns,
                        // which line up with the numbers AddItem draws below.
                        DrawRightAlignedString(g, "Qty", smallFont, b, 360, y);
                        DrawRightAlignedString(g, "Price", smallFont, b, 440, y);
                        DrawRightAlignedString(g, "Amount", smallFont, b, 560, y);
                        y += 40;

                        y += 9;
                        g.DrawLine(rulePen, 15, y, width - 15, y);
                        y += 15;

                        // Table rows
                        decimal totalQty = 0;
                        int totalItems = 0;
                        foreach (var item1 in billItems)
                        {
                           
                            // AddItem gets y by ref and moves it down by the row's height. The
                            // amount is normalised to two decimals, for example "45" becomes
                            // "45.00".
                            AddItem(g, item1.ItemName, item1.Qty, item1.Rate, Convert.ToDecimal(item1.Total).ToString("0.00"), ref y, headerFont, width);

                            // A quantity that does not parse is left out of totalQty, but the line
                            // still counts toward totalItems.
                            if (decimal.TryParse(item1.Qty, out decimal qtyValue))
                            {
                                totalQty += qtyValue;
                            }

                            totalItems++;

                        }
                        y += 15;
                        g.DrawLine(rulePen, 15, y, width - 15, y);
                        y += 15;

                        // totalQty uses default decimal formatting, so quantities 2 and 1.5 print
                        // as "Qty: 3.5".
                        g.DrawString($"Qty: {totalQty}  Items: {totalItems}", smallFont, b, 15, y);
                        string subtext = "Sub Total   " + Convert.ToDecimal(grandTotal).ToString("0.00");
                        float subWidth = g.MeasureString(subtext, smallFont).Width;
                        float subX = width - subWidth - 15;
                        g.DrawString(subtext, smallFont, b, subX, y);
                        y += 40;


                        // Totals

                        y += 9;
                        g.DrawLine(rulePen, 15, y, width - 15, y);
                        y += 15;
                        // Each optional total section uses the same spacing: text, +40, +9, a
                        // rule, +15, which is 64 px per section.
                        if (showgst == "ON")
                        {
                            
                            // These values are converted only when the GST section is on, so a
                            // blank cgst, sgst or gst value fails only then.
                            g.DrawString("Cgst " + Convert.ToDecimal(cgst).ToString("0.00"), qtyFont, b, 15, y);
                            // DrawCenteredString takes y by value and does not move the cursor, so
                            // Cgst, Sgst and GST share one row.
                            DrawCenteredString(g, "Sgst " + Convert.ToDecimal(sgst).ToString("0.00"), qtyFont, b, y, width);

                            string gstText = "GST " + Convert.ToDecimal(gstper).ToString("0.00");
                            float gstWidth = g.MeasureString(gstText, qtyFont).Width;
                            float gstX = width - gstWidth - 15;
                            g.DrawString(gstText, qtyFont, b, gstX, y);
                            y += 40;

                            y += 9;
                            g.DrawLine(rulePen, 15, y, width - 15, y);
                            y += 15;
                        }

                      
                        if (showafgst == "ON")
                        {
                            string afterGstText = "After GST Amount   " + Convert.ToDecimal(billamount).ToString("0.00");
                            float afterGstWidth = g.MeasureString(afterGstText, smallFont).Width;
                            float afterGstX = width - afterGstWidth - 15;
                            g.DrawString(afterGstText, smallFont, b, afterGstX, y);
                            y += 40;

                            y += 9;
                            g.DrawLine(rulePen, 15, y, width - 15, y);
                            y += 15;

                        }
                        if (showdisco == "ON")
                        {
                            // disc is printed as stored after the percent sign, and only the
                            // discount amount is formatted.
                            string discountText = "Discount  %" + disc + "  " + Convert.ToDecimal(disamount).ToString("0.00");
                            float discountWidth = g.MeasureString(discountText, smallFont).Width;
                            float discountX = width - discountWidth - 15;
                            g.DrawString(discountText, smallFont, b, discountX, y);
                            y += 40;

                            y += 9;
                            g.DrawLine(rulePen, 15, y, width - 15, y);
                            y += 15;

                        }
                        if (showfinal == "ON")
                        {
                            // The final line uses the larger 24 pt font and shows the payment mode
                            // next to amt, the amount actually charged.
                            string grandTotalText = "Bill Total " + mode + "  ₹ " +  Convert.ToDecimal(amt).ToString("0.00");
                            float grandWidth = g.MeasureString(grandTotalText, gst).Width;
                            g.DrawString(grandTotalText, gst, b, width - grandWidth - 15, y);
                            y += 40;

                            y += 9;
                            g.DrawLine(rulePen, 15, y, width - 15, y);
                            y += 15;
                        }
                        


                        // The footer is drawn at the current y, and the following += 40 reserves
                        // its single row.
                        DrawCenteredString(g, footer, totalFont, b, y, width);
                        y += 40;


                        // ===== QR & UPI BILL =====

                        if (perntqr == "on" && (alwayqr == "on" || printqr == "on"))
                        {
                            // The QR block runs only when perntqr is "on" and either alwayqr or
                            // printqr is "on". qrtext2 supplies the UPI id and qrtext1 the payee
                            // name or fallback text.
                            string upiId = qrtext2;
                            string merchantName = qrtext1;
                            string finalUPI;

                            // Without a UPI id the QR encodes qrtext1 exactly as entered, rather
                            // than a payment link.
                            if (string.IsNullOrWhiteSpace(upiId))
                            {
                                finalUPI = merchantName;
                            }
                            else if (fixedupiamt == "on")
                            {
                                // With fixed amounts on, the billed amt is put in the link so the
                                // payer's app fills it in. Only the payee name is percent-escaped.
                                finalUPI = $"upi://pay?pa={upiId}&pn={Uri.EscapeDataString(merchantName)}&am={amt}";
                            }
                            else
                            {
                                finalUPI = $"upi://pay?pa={upiId}&pn={Uri.EscapeDataString(merchantName)}";
                            }

                            // Sizes below 200 are raised to 220, so 150 becomes 220 while 200
                            // stays 200.
                            int qrsize = Convert.ToInt32(QRSize);
                            if (qrsize < 200) qrsize = 220;

                            // ECC level Q lets the code survive roughly a quarter of its modules
                            // being damaged, which helps on worn thermal paper. requestedVersion
                            // -1 lets the library pick the smallest version that fits.
                            using (QRCodeGenerator qrGenerator = new QRCodeGenerator())
                            using (QRCodeData qrData = qrGenerator.CreateQrCode(
                                finalUPI,
                                QRCodeGenerator.ECCLevel.Q,
                                forceUtf8: false,
                                utf8BOM: false,
                                eciMode: QRCodeGenerator.EciMode.Default,
                                requestedVersion: -1))
                            using (QRCode qrCode = new QRCode(qrData))
                            // pixelsPerModule can be anything, we will scale exactly later
                            using (Bitmap rawQrBmp = qrCode.GetGraphic(5, Color.Black, Color.White, false))
                            {
                                // The raw image has 5 px per module and is rescaled to exactly
                                // qrsize pixels square.
                                int targetPixelSize = qrsize;  // your printed target size

                                using (var scaled = new Bitmap(targetPixelSize, targetPixelSize))
                                {
                                    using (var gg = Graphics.FromImage(scaled))
                                    {
                                        gg.Clear(Color.White);

                                        // Critical: no blur, no smoothing
                                        gg.InterpolationMode = InterpolationMode.NearestNeighbor;
                                        // Half pixel offset, together with nearest-neighbour
                                        // scaling, keeps module edges sharp and stops edge modules
                                        // shifting by half a pixel.
                                        gg.PixelOffsetMode = PixelOffsetMode.Half;
                                        gg.SmoothingMode = SmoothingMode.None;

                                        // Draw raw QR into exact final size
                                        gg.DrawImage(rawQrBmp, new Rectangle(0, 0, targetPixelSize, targetPixelSize));
                                    }

                                    // center on bill width
                                    int drawX = (width - targetPixelSize) / 2;
                                    // Centring uses integer division; with a 220 px code it draws
                                    // at x = (576 - 220) / 2 = 178.
                                    g.DrawImageUnscaled(scaled, drawX, y);
                                    y += targetPixelSize + 30;
                                }
                              }
                            // The QR block adds its size + 30 + 60 to y, so a 220 px code adds 310
                            // px.
                            y += 60;
                        }
                    }
                }

                // Crop Bitmap (Exact height)
                int finalHeight = y;

              

                // The previous receipt image is released before it is replaced, so repeated prints
                // do not hold old bitmaps.
                if (billBitmap != null) billBitmap.Dispose();
                // The copy is exactly y pixels tall, which removes the unused white space of the
                // scratch bitmap.
                billBitmap = new Bitmap(width, finalHeight);
                using (Graphics g = Graphics.FromImage(billBitmap))
                {
                    g.Clear(Color.White);
                    g.DrawImage(tempBitmap, 0, 0);
                }
                tempBitmap.Dispose();


                // Print once after the full build
                PrintDocument pd = new PrintDocument
                {
                    PrinterSettings = { PrinterName = bilprinter },
                    DefaultPageSettings = { Margins = new Margins(0, 0, 0, 0) }
                };

                // PaperSize takes hundredths of an inch, so 312 means 3.12 in.
                int paperWidth = 312;

                const double dotsPerInch = 203.0;
                // Pixel height is converted from 203 dpi to hundredths of an inch; a 1218 px
                // receipt gives 1218 / 203 = 6 in, or 600.
                int tiHeight = (int)Math.Ceiling((finalHeight / dotsPerInch) * 100);

                PaperSize thermal = new PaperSize("CustomThermal", paperWidth, tiHeight);
                pd.DefaultPageSettings.PaperSize = thermal;

                // A new PrintDocument is built on each call, so the handler is attached once per
                // print job.
                pd.PrintPage += Pd_PrintPage;
                pd.Print();
                
            }
            catch (Exception ex)
            {
                // Database, conversion, font-size and printer errors all end here as one message
                // box.
                MessageBox.Show("Printing Failed: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        /// <summary>
        /// The handler works only when systemtype is "on". A drag starts after the pointer moves 5
        /// px vertically from where MouseDown recorded it, so plain clicks do not scroll. Moving up
        /// makes accumulatedY positive and brings later rows into view, as on a touch screen.
        /// </summary>
        private void dataGridView2_MouseMove(object sender, MouseEventArgs e)
        {
            if (systemtype == "on")
            {
            if (dataGridView2 == null || dataGridView2.RowCount == 0) return;

            if (!dragging)
            {
                if (Math.Abs(e.Y - lastPoint.Y) < 5) return;
                dragging = true;
                lastPoint = e.Location;
            }
            else
            {
                // Accumulate the Y-axis movement
                    accumulatedY += lastPoint.Y - e.Y;
                    lastPoint = e.Location;

                // Convert accumulatedY to number of rows to scroll
                    int rowheight = 7;
                    // Every 7 px of pointer travel scrolls one row, whatever the real row height
                    // is. With 23 px accumulated, 3 rows scroll and 2 px carry over. Integer
                    // division truncates toward zero, so -10 gives -1 with -3 left over.
                    int rowsToScroll = accumulatedY / rowheight;


                if (rowsToScroll != 0)
                {
                    // Start from FirstDisplayedScrollingRowIndex, not RowIndex
                    int currentFirstRow = dataGridView2.FirstDisplayedScrollingRowIndex;
                    
                    // Ensure we have a valid first row
                    if (currentFirstRow < 0)
                        currentFirstRow = 0;

                    int newFirstRow = currentFirstRow + rowsToScroll;

                        // Prevent invalid scrolling
                        if (newFirstRow < 0)
                            newFirstRow = 0;

                        // Clamping to the last row keeps the assignment below from getting an
                        // out-of-range index.
                        if (newFirstRow >= dataGridView2.RowCount)
                            newFirstRow = dataGridView2.RowCount - 1;

                        if (newFirstRow >= 0 && newFirstRow < dataGridView2.RowCount)
                        {
                            dataGridView2.FirstDisplayedScrollingRowIndex = newFirstRow;
                    }

                    // Reset accumulatedY after applying rows
                    accumulatedY -= rowsToScroll * rowheight;
                }
            }
            }
        }

        /// <summary>
        /// Ending the drag means the next move must pass the 5 px threshold again before any
        /// scrolling.
        /// </summary>
        private void dataGridView2_MouseUp(object sender, MouseEventArgs e)
        {
            if (systemtype == "on")
            {
                dragging = false;
                accumulatedY = 0; // reset on mouse release
            }
        }

        /// <summary>
        /// MouseDown records the start point and clears the drag state, so every gesture starts
        /// fresh.
        /// </summary>
        private void dataGridView2_MouseDown(object sender, MouseEventArgs e)
        {
            if (systemtype == "on")
            {
                dragging = false;
                lastPoint = e.Location;
                accumulatedY = 0; // reset when starting drag
            }
        }

        /// <summary>
        /// The sound plays only when systemtype is "on". Clearing ActiveControl takes focus off the
        /// text box after it is emptied.
        /// </summary>
        private void pictureBox5_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            guna2TextBox2.Text = "";
            this.ActiveControl = null;
        }

        /// <summary>
        /// The beep plays only when bepso is "on". Form73 gets this form as its argument and opens
        /// modal and topmost, so this handler waits until it closes.
        /// </summary>
        private void guna2GradientButton1_Click(object sender, EventArgs e)
        {
            if (bepso == "on")
            {
                Console.Beep();
            }

            Form73 qrForm = new Form73(this);
            qrForm.TopMost = true;
            qrForm.ShowDialog(); // modal
        }
    }
}
