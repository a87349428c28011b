/*
 * Builds and prints two thermal-printer slips from rows of the SQLite reports table: a customer
 * bill and a kitchen order ticket. Also holds a key handler that fills a scroll panel with item
 * buttons, and a key filter for text boxes. Both print methods follow the same path. They read the
 * matching rows into BillItem objects and copy the invoice-level columns into form fields, so the
 * last row read wins. They then draw everything onto a 576-pixel-wide white canvas, moving a
 * running y downward. Finally they copy the used height into the shared billBitmap field and print
 * it through Pd_PrintPage on a custom paper size worked out from that height. The printqr flag is
 * shared with other code and is cleared after a successful bill print.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Threading.Tasks;

using BillItem = valtanix.Form10.BillItem;
namespace valtanix
{
    public partial class Form12 : Form
    {
        #region Print

        /// <summary>
        /// Loads one invoice's undeleted rows for the given date and department, renders the bill
        /// to a bitmap and sends it to the named printer. Any error, including a missing printer or
        /// bad number text, is shown, and nothing prints.
        /// </summary>
        public async Task Bill_Print(string inv, string date, string dep, string crediteh, string bilprinter)
        {
            try
            {
                // Step 1: Fetch data from SQLite
                var billItems = new List<BillItem>();
                // Running sum of each row's amount column. A NULL amount becomes "0" and adds
                // nothing, and text that does not parse as a decimal is skipped here rather than
                // throwing.
                decimal grandTotal = 0;

                // The connection is disposed when this block ends, so it is closed before any
                // drawing or printing starts.
                using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                {
                    await con.OpenAsync();

                    // The date test takes characters 7–10 as the year, 4–5 as the month and 1–2 as
                    // the day of both the stored Dates text and the @date argument, and rebuilds
                    // each as year-month-day. Both sides must be day-month-year text with
                    // two-digit day and month in those positions, whatever separator they use.
                    string query = "SELECT * FROM reports where Invoice = @inv and (delet IS NULL OR delet != 'true') and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and dep = @dep;";

                    using (SQLiteCommand cmd = new SQLiteCommand(query, con))
                    {
                        cmd.Parameters.AddWithValue("@inv", inv);
                        cmd.Parameters.AddWithValue("@date", date);
                        cmd.Parameters.AddWithValue("@dep", dep);

                        using (var reader = await cmd.ExecuteReaderAsync())
                        {
                            while (await reader.ReadAsync())
                            {
                                // NULL item columns fall back to "" or "0". The columns read below
                                // with a plain ToString turn NULL into an empty string, because
                                // DBNull's text is empty.
                                string itemName = reader["particulars"] != DBNull.Value ? reader["particulars"].ToString() : "";
                                string qty = reader["quantity"] != DBNull.Value ? reader["quantity"].ToString() : "0";
                                string rate = reader["rate"] != DBNull.Value ? reader["rate"].ToString() : "0";
                                string total = reader["amount"] != DBNull.Value ? reader["amount"].ToString() : "0";
                                // This field and the header fields below are overwritten on every
                                // row, so after the loop they hold the values of the last row the
                                // reader returned.
                                this.billno = reader["Invoice"] != DBNull.Value ? reader["Invoice"].ToString() : "0";

                                // The date parameter is reused as the printed date line. The query
                                // has already run with the original value, so overwriting it here
                                // does not change the filter. The flag tests are exact and
                                // case-sensitive, and with both flags off the argument passed in
                                // is printed unchanged.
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

                                this.sever = reader["sever"].ToString();
                                // dep is replaced by the stored text of the matching row. This is
                                // the value right-aligned on the bill number line.
                                dep = reader["dep"].ToString();
                                // subtotal keeps only the last row's amount. The printed Sub Total
                                // line uses grandTotal, the sum over all rows.
                                this.subtotal = reader["amount"].ToString();
                                this.cgst = reader["cgst"].ToString();
                                this.sgst = reader["sgst"].ToString();
                                this.gst = reader["gst"].ToString();
                                this.billamount = reader["billamount"].ToString();
                                this.disc = reader["disc"].ToString();
                                // A blank discount becomes "0" because Convert.ToDecimal further
                                // down would throw on an empty string. That throw would end up in
                                // the catch, and nothing would print.
                                this.disamount = string.IsNullOrWhiteSpace(reader["disamount"]?.ToString()) ? "0" : reader["disamount"].ToString();
                                this.mode = reader["modeas"].ToString();
                                this.amt = reader["amt"].ToString();
                                this.billcusphone = reader["cusphone"].ToString();
                                this.billcusotmer = reader["cusotmer"].ToString();

                                // Parse total as decimal for grand total calculation
                                if (decimal.TryParse(total, out decimal totalAmount))
                                {
                                    grandTotal += totalAmount;
                                }

                                // Each row becomes one BillItem that keeps the raw column texts.
                                // Formatting to two decimals happens only when the line is drawn.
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

                // With no matching rows the method returns without a message or print. The form
                // fields keep whatever values they held before the call.
                if (billItems.Count == 0)
                {
                    return;
                }

                // Step 2: Create a preview bitmap
                int billWidth = 576; // Set the bill width to a fixed value (in pixels)
                // y is the top of the next thing to draw. Each section adds its own height, and
                // the final y becomes both the bitmap height and the paper height.
                int y = 25; // Initialize the y position for drawing

                // A tall scratch canvas that is cropped later. Anything drawn below 4000 pixels is
                // lost.
                Bitmap previewBitmap = new Bitmap(billWidth, 4000); // Set the height to a large value to avoid clipping
                using (Graphics g = Graphics.FromImage(previewBitmap))
                {
                    g.Clear(Color.White);

                    // Single-bit grid-fit text has only fully black or fully white pixels, with no
                    // grey anti-aliased edges.
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;


                    // The font sizes come from settings. A non-numeric value throws here and the
                    // bill is not printed.
                    int tittlefonts = Convert.ToInt32(tittlefont);

                    int addrfonts = Convert.ToInt32(addrfont);

                    // Use Arial, bold font for better readability in thermal printers
                    using (Font headingFont = new Font("Arial", tittlefonts, FontStyle.Bold))
                    using (Font billingFont = new Font("Roboto", addrfonts, FontStyle.Bold))
                    using (Font itemFont = new Font("Roboto", 20, FontStyle.Bold))
                    using (Font ItemNameFont = new Font("Arial", 20, FontStyle.Bold))
                    using (Font subtotalFont = new Font("Arial", 18, FontStyle.Bold))
                    using (Font mediumFont = new Font("Arial", 20, FontStyle.Bold))
                    using (Font smallFont = new Font("Inter", 14, FontStyle.Bold))
                    using (Font subheadFont = new Font("Nirmala UI", 24, FontStyle.Bold))
                    using (Font totalFont = new Font("Arial", 24, FontStyle.Bold))
                    // Create Pen with thicker width and solid dash style
                    using (Pen dottedPen = new Pen(Color.Black, 6))
                    {
                        // Set the dash style to solid
                        dottedPen.DashStyle = DashStyle.Solid;

                        Brush brush = Brushes.Black;

                        // Restaurant header & address (centered)
                        DrawCenteredWrappedString(g, seheader, headingFont, brush, ref y, billWidth);
                        // The wrapping helper moves y down by the height it drew, one line or
                        // several, so the address starts below however many lines the header took.
                        DrawCenteredWrappedString(g, seaddres, billingFont, brush, ref y, billWidth);

                        // Horizontal line
                        g.DrawLine(dottedPen, 15, y, billWidth - 15, y);
                        // The 6-pixel pen is centred on y, so it reaches about 3 pixels below it.
                        // The 15-pixel step keeps the next text clear of the line, which runs from
                        // x 15 to x 561.
                        y += 15;

                        // Bill No.
                        if (showbillno == "ON")
                        {
                            // The bill number line is left blank when showbillno is off. The
                            // department is still drawn on the same row, and y still moves 35
                            // below.
                            g.DrawString("Bill No: " + billno, ItemNameFont, brush, 15, y);
                        }

                        // Right align `dep` (e.g., Cash)
                        float depWidth2 = g.MeasureString(dep, ItemNameFont).Width;
                        // Right alignment subtracts the measured text width and a 15-pixel margin
                        // from 576. A department text 80 pixels wide starts at x 481.
                        float rightPosition2 = billWidth - depWidth2 - 15; // 15px padding from right

                        g.DrawString(dep, ItemNameFont, brush, rightPosition2, y);
                        y += 35;

                        // Date (left aligned)
                        g.DrawString(date, ItemNameFont, brush, 15, y);
                        y += 40;



                        // This compares with lowercase "on", while the show flags above compare
                        // with "ON". Either way the comparison is exact, and any other text skips
                        // the credit block.
                        if (crediteh == "on")
                        {
                            y += 9;
                            // Horizontal line
                            g.DrawLine(dottedPen, 15, y, billWidth - 15, y);
                            y += 15;

                            // The phone and name printed here come from the last row read, like
                            // the other invoice fields.
                            g.DrawString("Credit Customer: " + billcusphone, ItemNameFont, brush, 15, y);
                            y += 35;

                            g.DrawString(billcusotmer, ItemNameFont, brush, 15, y);
                            y += 40;
                        }


                        y += 9;
                        // Horizontal line
                        g.DrawLine(dottedPen, 15, y, billWidth - 15, y);
                        y += 15;



                        // Header for item list
                        g.DrawString("Item", ItemNameFont, brush, 15, y);
                        // The three column headings use fixed x values of 360, 440 and 560 on the
                        // 576-pixel canvas. Item lines drawn by AddItem share this canvas width.
                        DrawRightAlignedString(g, "Qty", ItemNameFont, brush, 360, y);
                        DrawRightAlignedString(g, "Price", ItemNameFont, brush, 440, y);
                        DrawRightAlignedString(g, "Amount", ItemNameFont, brush, 560, y);
                        y += 40;


                        y += 9;
                        // Horizontal line
                        g.DrawLine(dottedPen, 15, y, billWidth - 15, y);
                        y += 15;

                        // Each amount goes through Convert.ToDecimal here. Text that the
                        // grandTotal TryParse skipped throws at this point, which lands in the
                        // catch, and nothing is printed.
                        foreach (var item in billItems)
                        {
                            AddItem(g, item.ItemName, item.Qty, item.Rate, Convert.ToDecimal(item.Total).ToString("0.00"), ref y, itemFont, billWidth);
                        }

                        y += 15;
                        // Horizontal line
                        g.DrawLine(dottedPen, 15, y, billWidth - 15, y);
                        y += 15;

                        decimal totalQty = 0;
                        int totalItem = 0;
                        // Calculate Total Qty and Total Item
                        foreach (var item in billItems)
                        {
                            // Quantities that do not parse add nothing but still count as items.
                            // Quantities "2", "1.5" and "x" give "Qty: 3.5  Items: 3".
                            if (decimal.TryParse(item.Qty, out decimal qty))
                            {
                                totalQty += qty;
                            }
                            totalItem += 1; // Increment total item count
                        }

                        // Display Total Qty and Total Item
                        g.DrawString("Qty: " + totalQty + "  Items: " + totalItem, ItemNameFont, brush, 15, y);

                        // The sub total shown is grandTotal, the sum of all rows' amounts. It is
                        // not the subtotal field.
                        string totals = "Sub Total   " + Convert.ToDecimal(grandTotal).ToString("0.00"); ;

                        float totalWidth = g.MeasureString(totals, ItemNameFont).Width;
                        float totalPosition = billWidth - totalWidth - 15; // 15px padding from right

                        g.DrawString(totals, ItemNameFont, brush, totalPosition, y);
                        y += 40;

                        y += 9;
                        // Horizontal line
                        g.DrawLine(dottedPen, 15, y, billWidth - 15, y);
                        y += 15;

                        // Each GST field goes through Convert.ToDecimal, so with this flag on, a
                        // blank or non-numeric cgst, sgst or gst throws and the whole bill fails
                        // to print.
                        if (showgst == "ON")
                        {
                            // CGST | SGST | GST (left, center, right)
                            g.DrawString("Cgst " + Convert.ToDecimal(cgst).ToString("0.00"), subtotalFont, brush, 15, y);
                            // DrawCenteredString receives y by value, so the row height is added
                            // by hand after the GST text on the right is drawn.
                            DrawCenteredString(g, "Sgst " + Convert.ToDecimal(sgst).ToString("0.00"), subtotalFont, brush, y, billWidth);

                            // Right align GST
                            string gstText = "GST " + Convert.ToDecimal(gst).ToString("0.00");
                            float gstWidth = g.MeasureString(gstText, subtotalFont).Width;
                            float gstPosition = billWidth - gstWidth - 15; // 15px padding from right

                            g.DrawString(gstText, subtotalFont, brush, gstPosition, y);
                            y += 40;

                            y += 9;
                            // Horizontal line
                            g.DrawLine(dottedPen, 15, y, billWidth - 15, y);
                            y += 15;
                        }


                        if (showafgst == "ON")
                        {
                            // billamount is parsed the same strict way. It must be numeric text
                            // whenever showafgst is ON.
                            string afterAmt = "After GST Amount   " + Convert.ToDecimal(billamount).ToString("0.00");

                            float afterAmtWidth = g.MeasureString(afterAmt, ItemNameFont).Width;
                            float afterAmtPosition = billWidth - afterAmtWidth - 15; // 15px padding from right

                            g.DrawString(afterAmt, ItemNameFont, brush, afterAmtPosition, y);
                            y += 40;

                            y += 9;
                            // Horizontal line
                            g.DrawLine(dottedPen, 15, y, billWidth - 15, y);
                            y += 15;
                        }


                        if (showdisco == "ON")
                        {
                            // disc is printed as it is stored after the percent sign. Only
                            // disamount is parsed, and its blank case was turned into "0" when the
                            // rows were read.
                            string discuount = "Discount: %" + disc + "   " + Convert.ToDecimal(disamount).ToString("0.00"); ;

                            float discuountWidth = g.MeasureString(discuount, ItemNameFont).Width;
                            float discuountPosition = billWidth - discuountWidth - 15; // 15px padding from right

                            g.DrawString(discuount, ItemNameFont, brush, discuountPosition, y);
                            y += 40;

                            y += 9;
                            // Horizontal line
                            g.DrawLine(dottedPen, 15, y, billWidth - 15, y);
                            y += 15;
                        }


                        if (showfinal == "ON")
                        {
                            // The final total uses the larger 24-point font but gets the same
                            // 40-pixel row step as the 20-point lines.
                            string discuounts = "Bill Total " + mode + "  ₹ " + Convert.ToDecimal(amt).ToString("0.00"); ;

                            float discuountWidths = g.MeasureString(discuounts, totalFont).Width;
                            float discuountPositions = billWidth - discuountWidths - 15; // 15px padding from right

                            g.DrawString(discuounts, totalFont, brush, discuountPositions, y);
                            y += 40;

                            y += 9;
                            // Horizontal line
                            g.DrawLine(dottedPen, 15, y, billWidth - 15, y);
                            y += 15;
                        }
                        


                        // Footer text centered
                        DrawCenteredString(g, footer, mediumFont, brush, y, billWidth);
                        // The footer helper does not advance y itself, so the 40-pixel step for
                        // the footer row happens here.
                        y += 40;


                        // A QR code is drawn only when label63 reads exactly "on" and either the
                        // always-QR setting or the one-bill printqr flag is "on".
                        if (label63.Text == "on")
                        {
                            if (alwayqr == "on" || printqr == "on")
                            {
                                // After drawing the restaurant header and footer, draw the UPI QR code.

                                // Construct the UPI payment link and instructions.
                                string upiInstructions;

                                // With no qrtext2, qrtext1 is encoded as it is. Otherwise a UPI
                                // pay link is built with qrtext2 as pa and the escaped qrtext1 as
                                // pn. The bill amount text is appended as am only when fixedupiamt
                                // is "on".
                                if (string.IsNullOrWhiteSpace(qrtext2))
                                {
                                    upiInstructions = qrtext1;
                                }
                                else if (fixedupiamt == "on")
                                {
                                    upiInstructions = "upi://pay?pa=" + qrtext2 + "&pn=" + Uri.EscapeDataString(qrtext1) + "&am=" + amt;
                                }
                                else
                                {
                                    upiInstructions = "upi://pay?pa=" + qrtext2 + "&pn=" + Uri.EscapeDataString(qrtext1);
                                }

                                // Generate the QR code using QRCoder.
                                int qrSize1 = Convert.ToInt32(QRSize);

                                // Sizes below 200 are raised to 220: a setting of 150 prints at
                                // 220, and 300 stays 300. Non-numeric QRSize text throws in the
                                // conversion just above and the bill does not print.
                                if (qrSize1 < 200)
                                {
                                    qrSize1 = 220;
                                }

                                // Error correction level Q is used, and the QR image is rendered
                                // at 5 pixels per module without the quiet-zone border. It is then
                                // stretched to the square size chosen above.
                                using (var qrGenerator = new QRCoder.QRCodeGenerator())
                                using (var qrCodeData = qrGenerator.CreateQrCode(upiInstructions, QRCoder.QRCodeGenerator.ECCLevel.Q))
                                using (var qrCode = new QRCoder.QRCode(qrCodeData))
                                using (Bitmap qrBitmap = qrCode.GetGraphic(5, Color.Black, Color.White, false))
                                {
                                    // qrBitmap is our QR code image scaled by 5 pixels per module.
                                    int qrSize = qrSize1;
                                    using (Bitmap finalQrBitmap = new Bitmap(qrSize, qrSize))
                                    {
                                        using (Graphics qrGraphics = Graphics.FromImage(finalQrBitmap))
                                        {
                                            // Clear with a white background.
                                            qrGraphics.Clear(Color.White);
                                            // Use nearest neighbor interpolation to preserve sharp edges.
                                            qrGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                                            // Nearest-neighbour scaling with a half-pixel offset
                                            // and no smoothing keeps the stretched modules
                                            // hard-edged, without grey blending or a half-pixel
                                            // shift at the edges.
                                            qrGraphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                                            qrGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                                            // Draw the QR code scaled to the desired size.
                                            qrGraphics.DrawImage(qrBitmap, new Rectangle(0, 0, qrSize, qrSize));
                                        }
                                        // Center the QR code horizontally within the bill width.
                                        int qrX = (billWidth - qrSize) / 2;
                                        // Draw the final QR code bitmap on the preview image without scaling.
                                        g.DrawImageUnscaled(finalQrBitmap, qrX, y);
                                        // A 220-pixel code is placed at x (576 − 220) / 2 = 178.
                                        // Counting the 60 added below, y ends up size + 90 pixels
                                        // lower.
                                        y += qrSize + 30; // update y for any subsequent content
                                    }
                                }
                                y += 60; // Add extra space after the QR code
                            }
                        }
                    }
                }

                // y has only increased since it started at 25, so the final height is always
                // positive.
                int finalHeight = y; // 'y' now represents the bottom of all content

                // Cleanup previous bitmap if exists
                if (billBitmap != null)
                {
                    // Only one bill image is kept in billBitmap. The earlier one is disposed
                    // before it is replaced.
                    billBitmap.Dispose();
                }

                // Create a new bitmap of the correct final height
                billBitmap = new Bitmap(billWidth, finalHeight);
                using (Graphics cropGraphics = Graphics.FromImage(billBitmap))
                {
                    cropGraphics.Clear(Color.White);
                    // Only the top finalHeight rows of the scratch canvas fit on the new image.
                    // Everything below is cut off.
                    cropGraphics.DrawImage(previewBitmap, 0, 0);
                }

                // Dispose the original preview
                previewBitmap.Dispose();

                // Step 3: Set up the print document with the final bill bitmap
                PrintDocument pd = new PrintDocument
                {
                    PrinterSettings = { PrinterName = bilprinter },
                    DefaultPageSettings = { Margins = new Margins(0, 0, 0, 0) }
                };

                // The paper is 312 hundredths of an inch wide. Its height treats each canvas pixel
                // as 1/203 inch: y = 1015 gives 1015 / 203 × 100 = 500 hundredths, which is 5
                // inches.
                int paperWidthInHundredths = 312; // If 3.12 inches
                double dpi = 203; // Typical thermal printer DPI

                int billHeight = y;
                int paperHeightInHundredths = (int)Math.Ceiling((billHeight / dpi) * 100.0);

                PaperSize customPaper = new PaperSize("CustomThermal", paperWidthInHundredths, paperHeightInHundredths);
                pd.DefaultPageSettings.PaperSize = customPaper;

                // Both this method and Kot_Print attach the same Pd_PrintPage handler to their own
                // PrintDocument.
                pd.PrintPage += Pd_PrintPage;

                // After printing, the handler retries up to 20 times at 250 ms, about 5 seconds.
                // Each try queues an activation and focus call onto the UI thread with
                // BeginInvoke, and the loop stops once SelectedTextBox2 reports focus.
                pd.EndPrint += async (s, e) =>
                {
                    // Wait up to 5s to see if the focus sticks
                    for (int attempts = 0; attempts < 20; attempts++)
                    {
                        await Task.Delay(250);  // small delay each loop
                        this.BeginInvoke((Action)(() =>
                        {
                            // Make the parent form the active window
                            Form f = this.FindForm();
                            if (f != null) f.Activate();
                            // Then set the focus on the selected text box
                            SelectedTextBox2.Focus();
                        }));

                        // If we actually got focus, break out
                        if (SelectedTextBox2.Focused)
                            break;
                    }
                };


                // PrintDocument.Print raises the page events before it returns, so printqr is
                // cleared only after this bill's page has been drawn.
                pd.Print();
                // A QR asked for on one bill is printed on that bill only, as in Form10.
                printqr = "";

                SelectedTextBox2.Focus(); // Set focus on textBox2
            }
            catch (Exception ex)
            {
                // Failures that happen before the printqr reset, including in Print itself, leave
                // printqr set. A QR request therefore stays in place for the next bill printed.
                MessageBox.Show("Printing Failed: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Enter runs an item search on the box text and shows one button per result in
        /// smoothScrollPanel2. Enter with an empty box only clears the panel.
        /// </summary>
        private void guna2TextBox2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {

                if (guna2TextBox2.Text.Length > 0)
                {
                    // Old buttons are cleared before the query runs, so a failed query leaves the
                    // panel empty or partly filled.
                    smoothScrollPanel2.ClearContent();
                    SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    // Every undeleted item without a variation is listed. Items with a variation
                    // appear once per variation, through the undeleted row with the smallest ID in
                    // it. NULL, blank or the text "NULL" all count as having no variation.
                    SQLiteCommand cmd = new SQLiteCommand(
    "SELECT i.Nameas, i.ID, i.dietary, i.pickup, i.variation " +
    "FROM items i " +
    "WHERE (i.delet IS NULL OR i.delet != 'true') " +
    "AND (i.Nameas LIKE @search OR i.ID LIKE @search) " +
    @"AND (
        (i.variation IS NULL OR TRIM(i.variation) = '' OR UPPER(TRIM(i.variation)) = 'NULL') 
        OR i.ID = (
            SELECT MIN(i2.ID) 
            FROM items i2 
            WHERE (i2.delet IS NULL OR i2.delet != 'true') 
            AND i2.variation = i.variation
            )
        )
        ORDER BY i.Nameas ASC;",
    con
);
                    // The text is wrapped in % so it matches anywhere in the name or ID. Any % or
                    // _ the user types acts as a LIKE wildcard.
                    cmd.Parameters.AddWithValue("@search", "%" + guna2TextBox2.Text + "%");

                    try
                    {
                        con.Open();
                        SQLiteDataReader dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            Guna.UI2.WinForms.Guna2Button b = new Guna.UI2.WinForms.Guna2Button();
                            b.Size = new System.Drawing.Size(169, 81);
                            // Tag keeps the item ID. Name is the value handed to OnClick1, and it
                            // becomes the variation text for variation rows.
                            b.Tag = dr["ID"].ToString();
                            b.Text = dr["Nameas"].ToString();

                            b.ShadowDecoration.Enabled = true;
                            b.ShadowDecoration.Depth = 5;

                            b.Name = dr["Nameas"].ToString();
                            b.FillColor = System.Drawing.Color.White; // Set button background color
                            string dietary = dr["dietary"].ToString();

                            string v = dr["variation"].ToString();
                            b.Font = new System.Drawing.Font("Inter Medium", 11, System.Drawing.FontStyle.Regular);
                            b.ForeColor = System.Drawing.Color.Black; // Set button text color
                            b.Margin = new Padding(10, 10, 10, 10); // Adjust margin as needed
                                                                    // Align button text to the left
                            b.TextAlign = HorizontalAlignment.Left;


                            // Only items without a variation get the small top-right label. The
                            // code label takes precedence, and the price label shows only when
                            // code is off and ratesa is "on".
                            if (string.IsNullOrWhiteSpace(v) || v.Trim().Equals("NULL", StringComparison.OrdinalIgnoreCase))
                            {
                                if (code == "on")
                                {
                                    Label label1 = new Label();
                                    label1.Text = dr["ID"].ToString();
                                    label1.BackColor = Color.Transparent;
                                    label1.ForeColor = Color.Black; // Set text color
                                    label1.AutoSize = false; // Use a fixed label size
                                    label1.Size = new System.Drawing.Size(52, 16); // Set width and height
                                    label1.Location = new System.Drawing.Point(117, 2); // Set top-left position
                                    label1.Font = new System.Drawing.Font("Inter", 9, System.Drawing.FontStyle.Regular);
                                    label1.TextAlign = ContentAlignment.TopRight; // Align the text to the top right of the label
                                    b.Controls.Add(label1);

                                    // The label sits over part of the button and takes its own
                                    // mouse events. Its MouseUp is therefore forwarded to
                                    // OnClick1, which is skipped while the panel is being
                                    // drag-scrolled.
                                    label1.MouseUp += (s, esa1) =>
                                    {
                                        if (!smoothScrollPanel2.IsDraggingScroll)
                                            OnClick1(s, esa1, b.Name);
                                    };
                                }
                                else if (ratesa == "on")
                                {
                                    Label label2 = new Label();
                                    label2.Text = "₹ " + dr["pickup"].ToString();
                                    label2.BackColor = Color.Transparent;
                                    label2.ForeColor = Color.Black; // Set text color
                                    label2.AutoSize = false; // Use a fixed label size
                                    label2.Size = new System.Drawing.Size(52, 16); // Set width and height
                                    label2.Location = new System.Drawing.Point(117, 2); // Set top-left position
                                    label2.Font = new System.Drawing.Font("Inter", 9, System.Drawing.FontStyle.Regular);
                                    label2.TextAlign = ContentAlignment.TopRight; // Align the text to the top right of the label
                                    b.Controls.Add(label2);

                                    label2.MouseUp += (s, esa1) =>
                                    {
                                        if (!smoothScrollPanel2.IsDraggingScroll)
                                            OnClick1(s, esa1, b.Name);
                                    };
                                }
                            }
                            else
                            {
                                // Variation rows show and pass on the variation text instead of
                                // the item name, so a click on them selects the variation group.
                                b.Text = dr["variation"].ToString();
                                b.Name = dr["variation"].ToString();
                            }


                            // A 3-pixel stripe docked on the left edge marks Veg, Non Veg or Egg.
                            // Any other dietary text leaves the stripe in the label's default
                            // colour.
                            Label dietaryLabel = new Label();
                            dietaryLabel.Text = "";
                            dietaryLabel.Size = new System.Drawing.Size(3, 65); // Adjust height of the label
                            dietaryLabel.AutoSize = false;
                            dietaryLabel.Dock = DockStyle.Left;

                            // Set label color based on dietary value
                            if (dietary == "Veg")
                            {
                                dietaryLabel.BackColor = Color.FromArgb(0, 192, 0); // Green
                            }
                            else if (dietary == "Non Veg")
                            {
                                dietaryLabel.BackColor = Color.FromArgb(225, 29, 72); // Red
                            }
                            else if (dietary == "Egg")
                            {
                                dietaryLabel.BackColor = Color.FromArgb(245, 206, 83); // Yellow
                            }

                            b.Controls.Add(dietaryLabel);

                            // The lambda reads b.Name when the click happens, so it sees the
                            // variation text that may have been set above.
                            b.MouseUp += (s, es) =>
                            {
                                if (!smoothScrollPanel2.IsDraggingScroll)
                                    OnClick1(s, es, b.Name);
                            };

                            smoothScrollPanel2.Content.Controls.Add(b);
                        }
                        // The layout is arranged once, after all buttons have been added.
                        smoothScrollPanel2.ArrangeItems();
                    }
                    catch (Exception x)
                    {
                        // A query or read error is shown as a message. Buttons added before the
                        // error stay in the panel.
                        MessageBox.Show(x.Message);
                    }
                    finally
                    {
                        // The connection is closed in every case, including after an error.
                        con.Close();
                    }
                }
                else
                {
                    smoothScrollPanel2.ClearContent();
                }
            }
        }

        /// <summary>
        /// Prints a kitchen ticket for one invoice, kitchen and department. As async void, callers
        /// cannot await it, so any failure is shown in a message box.
        /// </summary>
        public async void Kot_Print(string inv, string date, string ktichen, string dep, string printer)
        {
            // Errors raised after an await resume inside this try, so with async void they are
            // still shown here rather than escaping to the caller.
            try
            {
                // Step 1: Fetch data from SQLite
                var billItems = new List<BillItem>();
                using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                {
                    await con.OpenAsync();

                    // The same invoice, date and department filter as the bill, narrowed further
                    // to rows of the given kitchen.
                    string query = "SELECT * FROM reports where Invoice = @inv and (delet IS NULL OR delet != 'true') and  date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and kitchen = @kitchen and dep = @dep;";

                    using (SQLiteCommand cmd = new SQLiteCommand(query, con))
                    {
                        cmd.Parameters.AddWithValue("@inv", inv);
                        cmd.Parameters.AddWithValue("@date", date);
                        cmd.Parameters.AddWithValue("@kitchen", ktichen);
                        cmd.Parameters.AddWithValue("@dep", dep);

                        using (var reader = await cmd.ExecuteReaderAsync())
                        {
                            while (await reader.ReadAsync())
                            {
                                string itemName = reader["particulars"] != DBNull.Value ? reader["particulars"].ToString() : "";
                                string qty = reader["quantity"] != DBNull.Value ? reader["quantity"].ToString() : "0";

                                // The header fields are overwritten on each row, so the header
                                // shows the last row's department, kit, server, KOT number, serial
                                // and invoice.
                                this.kotdep = reader["dep"].ToString();
                                this.kottable = reader["kit"].ToString();
                                this.kotserver = reader["sever"].ToString();
                                this.kot = reader["kot"].ToString();
                                this.konumc = reader["konumc"].ToString();
                                this.kotinv = reader["Invoice"].ToString();
                                // choices is written into the field and copied into this row's
                                // item before the next row overwrites it, so each item keeps its
                                // own choices.
                                this.choices = reader["choices"].ToString();
                                billItems.Add(new BillItem
                                {
                                    ItemName = itemName,
                                    Qty = qty,
                                    Choice = choices
                                });
                            }
                        }
                    }
                }

                // With no rows for this kitchen the method returns silently, and nothing prints
                // for it.
                if (billItems.Count == 0)
                {
                    return;
                }

                // Step 2: Create a preview bitmap
                int billWidth = 576; // Set the bill width to a fixed value (in pixels)
                int y = 25; // Initialize the y position for drawing

                // The same 4000-pixel scratch canvas as the bill. Anything drawn lower is lost in
                // the crop.
                Bitmap previewBitmap = new Bitmap(billWidth, 4000);
                using (Graphics g = Graphics.FromImage(previewBitmap))
                {
                    g.Clear(Color.White);
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;

                    // The ticket uses fixed font sizes. The bill instead takes its heading and
                    // address sizes from settings.
                    using (Font headingFont = new Font("Arial", 25, FontStyle.Bold))
                    using (Font billingFont = new Font("Roboto", 20, FontStyle.Bold))
                    using (Font itemFont = new Font("Roboto", 22, FontStyle.Bold))
                    using (Font ItemNameFont = new Font("Arial", 20, FontStyle.Bold))
                    using (Font subtotalFont = new Font("Arial", 18, FontStyle.Bold))
                    using (Font mediumFont = new Font("Arial", 20, FontStyle.Bold))
                    using (Font smallFont = new Font("Arial", 14, FontStyle.Bold))
                    using (Font subheadFont = new Font("Nirmala UI", 24, FontStyle.Bold))
                    using (Font totalFont = new Font("Arial", 24, FontStyle.Bold))
                    // Create Pen with thicker width and solid dash style
                    using (Pen dottedPen = new Pen(Color.Black, 6))
                    {
                        dottedPen.DashStyle = DashStyle.Solid; // Or use DashStyle if needed

                        Brush brush = Brushes.Black;

                        // -----------  HEADER  -----------
                        // "KOT Ticket" (Left) and Dep (Right)
                        g.DrawString("KOT Ticket", headingFont, brush, 15, y);

                        float depWidth = g.MeasureString(kotdep, headingFont).Width;
                        float depX = billWidth - depWidth - 15; // 15px padding
                        g.DrawString(kotdep, headingFont, brush, depX, y);
                        y += 40;

                        // Thick line
                        y += 9;
                        g.DrawLine(dottedPen, 15, y, billWidth - 15, y);
                        y += 10;

                        // Table (Left) and Server (Right)
                        g.DrawString("Table: " + kottable, ItemNameFont, brush, 15, y);

                        float serverWidth = g.MeasureString(kotserver, ItemNameFont).Width;
                        float serverX = billWidth - serverWidth - 15; // 15px padding
                        g.DrawString(kotserver, ItemNameFont, brush, serverX, y);
                        y += 30;

                        // KOT No. (Left) and Date (Right)
                        g.DrawString("KOT NO. " + kot, ItemNameFont, brush, 15, y);

                        // The ticket shows the current clock time at printing, not the stored
                        // Dates text. It uses DateTime's default format for the current culture.
                        string dateText = DateTime.Now.ToString();
                        float dateWidth = g.MeasureString(dateText, ItemNameFont).Width;
                        float dateX = billWidth - dateWidth - 15; // 15px padding
                        g.DrawString(dateText, ItemNameFont, brush, dateX, y);
                        y += 30;

                        // Serial No. and Bill No.
                        g.DrawString("SERIAL NO. " + konumc, ItemNameFont, brush, 15, y);

                        string billRightText = "BILL NO: " + kotinv;
                        float billTextWidth = g.MeasureString(billRightText, ItemNameFont).Width;
                        float billTextX = billWidth - billTextWidth - 15;
                        g.DrawString(billRightText, ItemNameFont, brush, billTextX, y);
                        y += 40;

                        y += 9;
                        g.DrawLine(dottedPen, 15, y, billWidth - 15, y);
                        y += 15;

                        int qtyX = 0;
                        int rateX = 0;

                        // Both flags are set here on every call, so only the quantity column is
                        // drawn, at x 550. rateX stays 0 and the RATE heading never appears.
                        showQty = true;
                        showRate = false;

                        if (showQty && showRate)
                        {
                            qtyX = 460;
                            rateX = 550;
                        }
                        else if (showQty)
                        {
                            qtyX = 550;
                        }
                        else if (showRate)
                        {
                            rateX = 550;
                        }

                        // Left align "ITEM" in ItemNameFont
                        g.DrawString("ITEM", ItemNameFont, brush, 15, y);

                        // Right align "QTY"
                        if (showQty)
                        {
                            DrawRightAlignedString(g, "QTY", ItemNameFont, brush, qtyX, y);
                        }
                        if (showRate)
                        {
                            DrawRightAlignedString(g, "RATE", ItemNameFont, brush, rateX, y);
                        }

                        y += 35;

                        y += 9;
                        g.DrawLine(dottedPen, 15, y, billWidth - 15, y);
                        y += 15;

                        // -----------  ITEM LIST  -----------
                        // Item (Left) | Qty (Right) | Rate (Right)
                        foreach (var item in billItems)
                        {
                            // kotAddItem receives y by reference, so the height its lines take
                            // moves the closing line down. item.Rate is always null here, because
                            // KOT items are built without a rate.
                            kotAddItem(g, item.ItemName, item.Qty, item.Rate, ref y, itemFont, billWidth, showQty, showRate, item.Choice);
                        }
                        y += 15;

                        g.DrawLine(dottedPen, 15, y, billWidth - 15, y);
                        y += 15;

                    }
                }

                // The cropping and paper sizing below follow the same steps as the bill, using the
                // shared billBitmap field.
                int finalHeight = y;

                if (billBitmap != null)
                {
                    billBitmap.Dispose();
                }
                billBitmap = new Bitmap(billWidth, finalHeight);
                using (Graphics cropGraphics = Graphics.FromImage(billBitmap))
                {
                    cropGraphics.Clear(Color.White);
                    cropGraphics.DrawImage(previewBitmap, 0, 0);
                }

                previewBitmap.Dispose();

                // Step 3: Set up the print document with the final bill bitmap
                PrintDocument pd = new PrintDocument
                {
                    PrinterSettings = { PrinterName = printer },
                    DefaultPageSettings = { Margins = new Margins(0, 0, 0, 0) }
                };

                int paperWidthInHundredths = 312; // If 3.12 inches
                double dpi = 203; // Typical thermal printer DPI

                int billHeight = y;
                // Same pixel-to-inch rule as the bill: a ticket ending at y = 609 gets 609 / 203 ×
                // 100 = 300 hundredths, which is 3 inches.
                int paperHeightInHundredths = (int)Math.Ceiling((billHeight / dpi) * 100.0);

                PaperSize customPaper = new PaperSize("CustomThermal", paperWidthInHundredths, paperHeightInHundredths);
                pd.DefaultPageSettings.PaperSize = customPaper;

                pd.PrintPage += Pd_PrintPage;
                // Unlike the bill, there is no focus handling after printing and no printqr reset.
                pd.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show("KOT print failed: " + ex.Message, "Fenrarex", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Helper function to center a string on the page using the Graphics object
        void DrawCenteredWrappedString(Graphics g, string text, Font font, Brush brush, ref int y, int billWidth)
        {
            // The usable width is the bill width less 15 pixels on each side: 576 − 30 = 546.
            float maxTextWidth = billWidth - 30;

            // Measure one-line width
            SizeF oneLineSize = g.MeasureString(text, font);

            // If it fits in one line, just do the simple centered method
            if (oneLineSize.Width <= maxTextWidth)
            {
                // Text 300 pixels wide starts at (576 − 300) / 2 = 138. y moves down by the
                // rounded-up line height plus a 5-pixel gap.
                float x = (billWidth - oneLineSize.Width) / 2;
                g.DrawString(text, font, brush, x, y);
                y += ((int)Math.Ceiling(oneLineSize.Height) + 5);
                return;
            }

            // Otherwise, do multi-line wrapping with a RectangleF:
            RectangleF layoutArea = new RectangleF(
                15,                // left margin
                y,                 // current y
                maxTextWidth,      // width
                1000               // some large height
            );

            // Wider text wraps inside a 546-pixel box that starts at x 15, and each wrapped line
            // is centred on its own.
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center; // Center each line horizontally

            // Measure the wrapped height
            SizeF multiLineSize = g.MeasureString(text, font, (int)maxTextWidth, format);
            // The box height is set to the measured wrapped height before drawing, replacing the
            // 1000-pixel height used only for the initial layout.
            layoutArea.Height = multiLineSize.Height;

            // Draw wrapped text inside our layoutArea
            g.DrawString(text, font, brush, layoutArea, format);

            // Increase y by the multi-line height
            y += (int)Math.Ceiling(multiLineSize.Height);
        }

        #endregion

        private void textBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The key filter works for plain and Guna text boxes. Any other sender returns without
            // setting e.Handled.
            string currentText = "";

            if (sender is System.Windows.Forms.TextBox sysTextBox)
                currentText = sysTextBox.Text;
            else if (sender is Guna.UI2.WinForms.Guna2TextBox gunaTextBox)
                currentText = gunaTextBox.Text;
            else
                return;

            // Allow backspace
            if (e.KeyChar == (char)8)
                return;

            // Block invalid chars
            if (e.KeyChar == '%' || e.KeyChar == ';' || e.KeyChar == '?' || e.KeyChar == '!')
            {
                // Setting Handled drops the keystroke, so these four characters never reach the
                // box by typing.
                e.Handled = true;
                return;
            }

            // Space logic inline
            if (e.KeyChar == ' ')
            {
                // A space is dropped when the box is empty or its text already ends in a space.
                // This looks at the end of the whole text, not at the caret, and pasted text does
                // not raise KeyPress, so it is not filtered.
                if (currentText.Length == 0 || currentText.EndsWith(" "))
                    e.Handled = true;
                return;
            }

            // Every other character, including digits and letters, is passed through to the box.
            e.Handled = false;
        }

    }
}
