/*
 * Builds customer bills and kitchen order tickets as bitmaps and prints them on 80 mm thermal
 * printers; it also saves a report as PDF and handles two buttons. Bill_Print and Kot_Print each
 * read the matching rows from the reports table and copy header values into form fields. They then
 * draw onto a 576 px wide scratch bitmap through the shared drawing helpers, with a running y
 * marking the next free row, and copy the used part into billBitmap. Pd_PrintPage is the PrintPage
 * handler for both and draws billBitmap scaled from 203 dpi pixels to points, so billBitmap must
 * be assigned before Print is called. AddItem and kotAddItem use fixed pixel columns that line up
 * with the header labels their callers draw.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Printing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form10 : Form
    {
		/// <summary>
		/// Prints one bill for invoice inv on date in department dep to the printer named
		/// bilprinter; crediteh equal to lowercase "on" adds a credit customer block. It returns
		/// without printing when no rows match. Errors are shown in a message box and not rethrown,
		/// so an awaiting caller never sees an exception.
		/// </summary>
		public async Task Bill_Print(string inv, string date, string dep, string crediteh, string bilprinter)
        {
            try
            {
                // First, load all items into a list
                var billItems = new List<BillItem>();
                // Sum of the amount column over all rows; an amount that does not parse as decimal
                // is left out of the sum, but its item is still listed.
                decimal grandTotal = 0;

                using (var con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                {
                    await con.OpenAsync();
                    // Both the stored Dates and @date are rebuilt as yyyy-mm-dd from characters
                    // 1-2 (day), 4-5 (month) and 7-10 (year), so text shaped like dd/MM/yyyy
                    // compares as a date whatever separator is used. Rows whose delet is exactly
                    // 'true' are excluded; NULL or any other value is kept.
                    string s = "SELECT * FROM reports where Invoice = @inv and (delet IS NULL OR delet != 'true') and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and dep = @dep;";
                    using (var cmd = new SQLiteCommand(s, con))
                    {
                        cmd.Parameters.AddWithValue("@inv", inv);
                        cmd.Parameters.AddWithValue("@date", date);
                        cmd.Parameters.AddWithValue("@dep", dep);
                        using (var reader = await cmd.ExecuteReaderAsync())
                        {
                            while (await reader.ReadAsync())
                            {
                                var itemName = reader["particulars"] != DBNull.Value ? reader["particulars"].ToString() : "";
                                var qty = reader["quantity"] != DBNull.Value ? reader["quantity"].ToString() : "0";
                                var rate = reader["rate"] != DBNull.Value ? reader["rate"].ToString() : "0";
                                var total = reader["amount"] != DBNull.Value ? reader["amount"].ToString() : "0";

                                // The header fields set below are form fields that are overwritten
                                // on every row, so after the loop they hold the last row's values,
                                // and the drawing code reads them from there.
                                billno = reader["Invoice"] != DBNull.Value ? reader["Invoice"].ToString() : "0";
                                // The date parameter is replaced here and later drawn as the
                                // bill's date line. With both showdate and showtime off, the
                                // caller's date string is printed unchanged. The switches are
                                // compared case-sensitively with "ON".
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
                                dep = reader["dep"].ToString();
                                // subtotal takes the row's amount, so it ends as the last row's
                                // amount; the printed Sub Total uses grandTotal instead.
                                subtotal = reader["amount"].ToString();
                                cgst = reader["cgst"].ToString();
                                sgst = reader["sgst"].ToString();
                                gst = reader["gst"].ToString();
                                billamount = reader["billamount"].ToString();
                                disc = reader["disc"].ToString();
                                // A NULL or blank disamount becomes "0", so the Convert.ToDecimal
                                // in the discount line gets a number rather than an empty string.
                                disamount = string.IsNullOrWhiteSpace(reader["disamount"]?.ToString()) ? "0" : reader["disamount"].ToString();
                                mode = reader["modeas"].ToString();
                                amt = reader["amt"].ToString();
								billcusphone = reader["cusphone"].ToString();
								billcusotmer = reader["cusotmer"].ToString();

								if (decimal.TryParse(total, out decimal itemTotal))
                                {
                                    grandTotal += itemTotal;
                                }

                                // Add to item list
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

                // Calculate dynamic height based on number of items using a dummy graphics
                if (billItems.Count == 0)
                {
                    // No matching rows: nothing is drawn, billBitmap is left as it was, and
                    // nothing is printed.
                    return;
                }

                // At 203 dpi, 576 px is about 2.84 in. Every x position below (the 15 px margins
                // and the 360/440/560 columns) is in these pixels.
                int width = 576; // Fixed width, same as KOT print
                // y is the top of the next line in pixels. Each section advances it, and its final
                // value becomes the bitmap and paper height.
                int y = 25;

                // Create a temporary bitmap to draw on; its used height decides the final size
                Bitmap tempBitmap = new Bitmap(width, 4000);
                using (Graphics g = Graphics.FromImage(tempBitmap))
                {
                    g.Clear(Color.White);
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                    // tittlefont and addrfont hold point sizes as text; a non-numeric value throws
                    // and ends the print in the catch.
                    int tittle = Convert.ToInt32(tittlefont);
                    int addr = Convert.ToInt32(addrfont);

                    using (Font fontHeader = new Font("Arial", tittle, FontStyle.Bold))
                    using (Font fontAddress = new Font("Roboto", addr, FontStyle.Bold))
                	using (Font smallBoldFont = new Font("Roboto", 20, FontStyle.Bold))
                	using (Font smallBoldFont1 = new Font("Arial", 20, FontStyle.Bold))
                	using (Font smallFont = new Font("Arial", 18, FontStyle.Bold))
                	using (Font smallBoldFont2 = new Font("Arial", 20, FontStyle.Bold))
                	using (Font sansiton = new Font("Inter", 14, FontStyle.Bold))
                	using (Font headdone = new Font("Nirmala UI", 24, FontStyle.Bold))
                	using (Font headd = new Font("Arial", 24, FontStyle.Bold))
                	using (Pen rulePen = new Pen(Color.Black, 6))
                	{
                    	rulePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    	Brush brush = Brushes.Black;

                   	 	// DrawCenteredWrappedString advances y itself by the height it used,
                   	 	// unlike DrawCenteredString.
                   	 	DrawCenteredWrappedString(g, seheader, fontHeader, brush, ref y, width);
                    	DrawCenteredWrappedString(g, seaddres, fontAddress, brush, ref y, width);

                    	// Rules are 6 px thick. The repeated pattern of y += 9, a line, then y +=
                    	// 15 leaves space above and below each rule.
                    	g.DrawLine(rulePen, 15, y, width - 15, y);
                    	y += 15;

                    	if (showbillno == "ON")
                    	{
                    	    g.DrawString("Bill No: " + billno, smallBoldFont2, brush, 15, y);
                    	}
                   		// The department is right-aligned on the bill number's row (x = 576 −
                   		// width − 15, ending 15 px from the edge). It is drawn even when the bill
                   		// number is hidden.
                   		float textWidth2 = g.MeasureString(dep, smallBoldFont2).Width;
                    	float startX2 = width - textWidth2 - 15;
                    	g.DrawString(dep, smallBoldFont2, brush, startX2, y);
                    	y += 35;

                    	g.DrawString(date, smallBoldFont2, brush, 15, y);
                    	y += 40;
                    	// Unlike the "ON" switches, crediteh is compared with lowercase "on".
                    	// billcusphone and billcusotmer come from the last row read.
                    	if (crediteh == "on")
                    	{
                    	    y += 9;
                    	    g.DrawLine(rulePen, 15, y, width - 15, y);
                    	    y += 15;
                    	    g.DrawString("Credit Customer: " + billcusphone, smallBoldFont2, brush, 15, y);
                    	    y += 35;
                    	    g.DrawString(billcusotmer, smallBoldFont2, brush, 15, y);
                    	    y += 40;
                    	}
                    	y += 9;
                    	g.DrawLine(rulePen, 15, y, width - 15, y);
                    	y += 15;

                    	// These header positions match AddItem: Qty, Price and Amount are
                    	// right-aligned at 360, 440 and 560.
                    	g.DrawString("Item", smallBoldFont2, brush, 15, y);
                    	DrawRightAlignedString(g, "Qty", smallBoldFont2, brush, 360, y);
                    	DrawRightAlignedString(g, "Price", smallBoldFont2, brush, 440, y);
                    	DrawRightAlignedString(g, "Amount", smallBoldFont2, brush, 560, y);
                    	y += 40;
                    	y += 9;
                    	g.DrawLine(rulePen, 15, y, width - 15, y);
                    	y += 15;

						// Calculate total quantity
						decimal totalQty = 0;
						int itemCount = 0;

						// Add each item
						foreach (var item in billItems)
						{
							// A total that is not numeric makes Convert.ToDecimal throw, which
							// ends the whole print in the catch. Rows with a NULL amount arrive as
							// "0" and print as 0.00.
							AddItem(g, item.ItemName, item.Qty, item.Rate, Convert.ToDecimal(item.Total).ToString("0.00"), ref y, smallBoldFont, width);

							// Add to total quantity count
							if (decimal.TryParse(item.Qty, out decimal qty))
							{
								totalQty += qty;
							}
							itemCount++;
						}

						// After adding all items, add this summary line:
						y += 15;
						g.DrawLine(rulePen, 15, y, width - 15, y);
						y += 15;
						g.DrawString($"Qty: {totalQty}  Items: {itemCount}", smallBoldFont2, brush, 15, y);
						// Uses grandTotal summed while reading, not the subtotal field.
						string total2 = "Sub Total   " + Convert.ToDecimal(grandTotal).ToString("0.00");
						float textWidth3 = g.MeasureString(total2, smallBoldFont2).Width;
						float startX3 = width - textWidth3 - 15;
						g.DrawString(total2, smallBoldFont2, brush, startX3, y);
						y += 40;
						y += 9;
						g.DrawLine(rulePen, 15, y, width - 15, y);
						y += 15;
                    	// Each optional block has its own "ON" switch. The amounts come from the
                    	// last row's fields and pass through Convert.ToDecimal, so a blank cgst,
                    	// sgst, gst, billamount or amt throws into the catch.
                    	if (showgst == "ON")
                    	{
                        	g.DrawString("Cgst " + Convert.ToDecimal(cgst).ToString("0.00"), smallFont, brush, 15, y);
                        	string sgstText = "Sgst " + Convert.ToDecimal(sgst).ToString("0.00");
                        	// Cgst on the left, Sgst centered and GST on the right share one row.
                        	// DrawCenteredString does not move y, so the block advances y itself
                        	// afterwards.
                        	DrawCenteredString(g, sgstText, smallFont, brush, y, width);
                        	string gstText = "GST " + Convert.ToDecimal(gst).ToString("0.00");
                        	float gstTextWidth = g.MeasureString(gstText, smallFont).Width;
                        	float gstRightStartX = width - gstTextWidth - 15;
                        	g.DrawString(gstText, smallFont, brush, gstRightStartX, y);
                        	y += 40;
                        	y += 9;
                        	g.DrawLine(rulePen, 15, y, width - 15, y);
                        	y += 15;
                        	
                    	}
                    	if (showafgst == "ON")
                    	{
                        	string text = "After GST Amount   " + Convert.ToDecimal(billamount).ToString("0.00");
                        	float textWidth = g.MeasureString(text, smallBoldFont2).Width;
                        	float startX = width - textWidth - 15;
                        	g.DrawString(text, smallBoldFont2, brush, startX, y);
                        	y += 40;
                        	y += 9;
                        	g.DrawLine(rulePen, 15, y, width - 15, y);
                        	y += 15;
                    	}
                    	if (showdisco == "ON")
                    	{
                        	// disc is printed as stored, after a "%" sign; disamount is formatted
                        	// to two decimals.
                        	string text1 = "Discount  " + "%" + disc + "  " + Convert.ToDecimal(disamount).ToString("0.00");
                        	float textWidth1 = g.MeasureString(text1, smallBoldFont2).Width;
                        	float startX1 = width - textWidth1 - 15;
                        	g.DrawString(text1, smallBoldFont2, brush, startX1, y);
                        	y += 40;
                        	y += 9;
                        	g.DrawLine(rulePen, 15, y, width - 15, y);
                        	y += 15;
                    	}
                    	if (showfinal == "ON")
                    	{
                        	// The final line uses the larger 24 pt headd font and shows the modeas
                        	// value and amt, right-aligned.
                        	string text3 = "Bill Total " + mode + "  ₹ " + Convert.ToDecimal(amt).ToString("0.00");
                        	float textWidth4 = g.MeasureString(text3, headd).Width;
                        	float startX4 = width - textWidth4 - 15;
                        	g.DrawString(text3, headd, brush, startX4, y);
                        	y += 40;
                        	y += 9;
                        	g.DrawLine(rulePen, 15, y, width - 15, y);
                        	y += 15;
                    	}
                    	// The footer is centered on a single line without wrapping; y is advanced
                    	// by hand because DrawCenteredString leaves it unchanged.
                    	DrawCenteredString(g, footer, smallBoldFont2, brush, y, width);
                    	y += 40;

                    	// == QR Code Section (Dynamic Height) ==

                        if (label63.Text == "on")
                        {
                            if (alwayqr == "on" || printqr == "on")
                            {
                                string upiData = "";

                                if (string.IsNullOrWhiteSpace(qrtext2))
                                    upiData = qrtext1;
                                else if (fixedupiamt == "on")
                                    upiData = $"upi://pay?pa={qrtext2}&pn={Uri.EscapeDataString(qrtext1)}&am={amt}";
                                else
                                    upiData = $"upi://pay?pa={qrtext2}&pn={Uri.EscapeDataString(qrtext1)}";

                                // Sizes under 200 px are raised to 220: "150" becomes 220, while
                                // "250" stays 250. A non-numeric QRSize throws into the catch.
                                int qrCodeSize = Convert.ToInt32(QRSize);
                                if(qrCodeSize < 200)
                                {
                                    qrCodeSize = 220;
                                }

                                using (QRCoder.QRCodeGenerator qrGenerator = new QRCoder.QRCodeGenerator())
                                {
                                    // Error correction level Q lets a QR code still be read with
                                    // roughly a quarter of it damaged.
                                    using (QRCoder.QRCodeData qrCodeData = qrGenerator.CreateQrCode(upiData, QRCoder.QRCodeGenerator.ECCLevel.Q))
                                    {
                                        using (QRCoder.QRCode qrCode = new QRCoder.QRCode(qrCodeData))
                                        {
                                            // Renders 5 pixels per module with no quiet zone (last
                                            // argument false); the white space around it on the
                                            // bill acts as the margin.
                                            using (Bitmap qrBitmap = qrCode.GetGraphic(5, Color.Black, Color.White, false))
                                            {
												// Resize bitmap to exact square
												int qrSize = qrCodeSize;
												using (Bitmap finalQR = new Bitmap(qrSize, qrSize))
												{
													using (Graphics qrGraphics = Graphics.FromImage(finalQR))
													{
														qrGraphics.Clear(Color.White);
														// Nearest-neighbour sampling, a half-pixel offset
														// and no smoothing keep module edges hard when the
														// code is stretched to qrSize, instead of producing
														// grey edge pixels.
														qrGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
														qrGraphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
														qrGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
														qrGraphics.DrawImage(qrBitmap, new Rectangle(0, 0, qrSize, qrSize));
													}

													// Centers the code horizontally; for a 220 px code,
													// x = (576 − 220) / 2 = 178.
													int centerX = (width - qrSize) / 2;
													g.DrawImageUnscaled(finalQR, centerX, y);
													y += qrSize + 30;
												}
											}
                                        }
                                    }
                                }

                                // Adds 60 px of blank paper after the QR block.
                                y += 60;
                            }
                        }
					}
				}

                // Use calculated height
                int height = y;

                // Dispose old bitmap if exists
                if (billBitmap != null)
                {
                    // billBitmap is the form field read by Pd_PrintPage and also replaced by
                    // Kot_Print; the previous image is disposed before a new one is assigned.
                    billBitmap.Dispose();
                }

                // Create final properly sized bitmap
                billBitmap = new Bitmap(width, height);
                // Copies the top part of the 576×4000 scratch bitmap into one exactly y pixels
                // tall, so the paper length matches the content.
                using (Graphics g = Graphics.FromImage(billBitmap))
                {
                    g.Clear(Color.White);
                    g.DrawImage(tempBitmap, 0, 0);
                }

                tempBitmap.Dispose();

				// Print to thermal printer
				PrintDocument pd = new PrintDocument();
				// Selects the printer by name and sets zero margins, so Pd_PrintPage draws from
				// the top-left of the paper.
				pd.PrinterSettings.PrinterName = bilprinter;
				pd.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);

				// Dynamic height setup for 80mm thermal printer
				int widthHundredths = 312;
				double dotsPerInch = 203;
				// Converts pixels at 203 dpi to hundredths of an inch, rounded up: 1218 px gives
				// 6.0 in, so 600. A width of 312 means 3.12 in paper.
				int heightHundredths = (int)Math.Ceiling((height / dotsPerInch) * 100);
				System.Drawing.Printing.PaperSize paper = new System.Drawing.Printing.PaperSize("CustomThermal", widthHundredths, heightHundredths);
				pd.DefaultPageSettings.PaperSize = paper;

				// Pd_PrintPage draws billBitmap, which is why billBitmap is assigned above before
				// Print is called.
				pd.PrintPage += new PrintPageEventHandler(Pd_PrintPage);

				// After printing ends, tries up to 20 times, 250 ms apart (about 5 s), to bring
				// the owning form forward. Unless systemtype is "on", it also focuses
				// SelectedTextBox2, and it stops once that box has focus. BeginInvoke only queues
				// the call, so the Focused check may still reflect an earlier pass.
				pd.EndPrint += async (s, e) =>
				{
					int maxWait = 20;
					for (int i = 0; i < maxWait; i++)
					{
						await Task.Delay(250);
						this.BeginInvoke((MethodInvoker)(() =>
						{
							var parentForm = this.FindForm();
							if (parentForm != null)
							{
								parentForm.Activate();
							}
							if (systemtype != "on")
							{
								SelectedTextBox2.Focus();
							}
						}));
						if (SelectedTextBox2.Focused)
						{
							break;
						}
					}
				};
				// Print raises PrintPage and EndPrint before it returns; the EndPrint handler
				// gives up control at its first await and carries on afterwards.
				pd.Print();
				// Clears the one-off QR request so the next bill shows a QR only if alwayqr is on
				// or printqr is set again.
				printqr = "";
				if (systemtype != "on")
                {
                    SelectedTextBox2.Focus();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Printing Failed: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Prints a kitchen ticket for the items of one kitchen (ktichen) on invoice inv, date and
        /// dep. It is async void, so callers cannot await it or catch its errors; failures are
        /// shown in a message box.
        /// </summary>
        public async void Kot_Print(string inv, string date, string ktichen, string dep, string printer)
        {
            try
            {
                // First, load all items into a list
                var billItems = new List<BillItem>();

                using (var con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                {
                    await con.OpenAsync();
                    // Same date and delet filters as Bill_Print, plus a kitchen match, so each
                    // kitchen's ticket lists only its own rows.
                    string s = "SELECT * FROM reports where Invoice = @inv and (delet IS NULL OR delet != 'true') and  date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and kitchen = @kitchen and dep = @dep;";
                    using (var cmd = new SQLiteCommand(s, con))
                    {
                        cmd.Parameters.AddWithValue("@inv", inv);
                        cmd.Parameters.AddWithValue("@date", date);
                        cmd.Parameters.AddWithValue("@kitchen", ktichen);
                        cmd.Parameters.AddWithValue("@dep", dep);
                        using (var reader = await cmd.ExecuteReaderAsync())
                        {
                            while (await reader.ReadAsync())
                            {
                                var itemName = reader["particulars"] != DBNull.Value ? reader["particulars"].ToString() : "";
                                var qty = reader["quantity"] != DBNull.Value ? reader["quantity"].ToString() : "0";

                                // These header fields are overwritten on each row, so the ticket
                                // header shows the last row's department, table (kit column),
                                // server, KOT number, serial and invoice.
                                kotdep = reader["dep"].ToString();
                                kottable = reader["kit"].ToString();
                                kotserver = reader["sever"].ToString();
                                kot = reader["kot"].ToString();
                                konumc = reader["konumc"].ToString();
                                kotinv = reader["Invoice"].ToString();
								// choices is a form field, but each item keeps the value from its
								// own row at the moment it is added.
								choices = reader["choices"].ToString();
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

                // Calculate dynamic height based on number of items using a dummy graphics
                if (billItems.Count == 0)
                {
                    // No items for this kitchen: nothing is drawn and nothing is printed.
                    return;
                }

                int width = 576; // Fixed width, same as bill print
                int y = 25;

                // Create a temporary bitmap to draw on; its used height decides the final size
                Bitmap tempBitmap = new Bitmap(width, 4000);
                using (Graphics g = Graphics.FromImage(tempBitmap))
                {
                    g.Clear(Color.White);
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;

                    using (Font fontHeader = new Font("Arial", 25, FontStyle.Bold))
                    using (Font fontAddress = new Font("Roboto", 20, FontStyle.Bold))
                    using (Font fontAddressWrap = new Font("Roboto", 22, FontStyle.Bold))
                    using (Font smallBoldFont = new Font("Arial", 20, FontStyle.Bold))
                    using (Font smallFont = new Font("Arial", 18, FontStyle.Bold))
                    using (Font smallBoldFont1 = new Font("Arial", 20, FontStyle.Bold))
                    using (Font smallBoldFont2 = new Font("Arial", 20, FontStyle.Bold))
                    using (Font sansiton = new Font("Arial", 14, FontStyle.Bold))
                    using (Font headdone = new Font("Nirmala UI", 24, FontStyle.Bold))
                    using (Font headd = new Font("Arial", 24, FontStyle.Bold))
                    using (Pen rulePen = new Pen(Color.Black, 6))
                    {
                        rulePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                        Brush brush = Brushes.Black;

						// "KOT Ticket" is drawn on the left and the department right-aligned on
						// the same 25 pt row.
						g.DrawString("KOT Ticket", fontHeader, brush, 15, y);
						float textWidth = g.MeasureString(kotdep, fontHeader).Width;
                        float startX = width - textWidth - 15;
                        g.DrawString(kotdep, fontHeader, brush, startX, y);
						y += 40;
						y += 9;
						g.DrawLine(rulePen, 15, y, width - 15, y);
						y += 15;

						g.DrawString("Table: " + kottable, smallBoldFont1, brush, 15, y);
                        float textWidth3 = g.MeasureString(kotserver, smallBoldFont1).Width;
                        float startX3 = width - textWidth3 - 15;
                        g.DrawString(kotserver, smallBoldFont1, brush, startX3, y);
						y += 30;

						g.DrawString("KOT NO. " + kot, smallBoldFont1, brush, 15, y);
                        // The ticket shows the local time of printing, not the time stored on the
                        // rows.
                        DateTime now = DateTime.Now;
                        float textWidth1 = g.MeasureString(now.ToString(), smallBoldFont1).Width;
                        float startX1 = width - textWidth1 - 15;
                        g.DrawString(now.ToString(), smallBoldFont1, brush, startX1, y);
                        y += 30;

                        g.DrawString("SERIAL NO. " + konumc, smallBoldFont1, brush, 15, y);
                        string billLabel = "BILL NO: " + kotinv;
                        float textWidth2 = g.MeasureString(billLabel, smallBoldFont1).Width;
                        float startX2 = width - textWidth2 - 15;
                        g.DrawString(billLabel, smallBoldFont1, brush, startX2, y);
                        y += 40;
                        y += 9;
                        g.DrawLine(rulePen, 15, y, width - 15, y);
                        y += 15;

                        // Calculate column positions to match counter layout
                        
                        int qtyColEnd2 = 0;
                        int rateColEnd2 = 0;

                        // KOT shows quantity only
                        showQty = true;
                        showRate = false;

						// Calculate column positions
						if (showQty && showRate)
						{
							qtyColEnd2 = 460;
							rateColEnd2 = 550;
						}
						else if (showQty && !showRate)
						{
							qtyColEnd2 = 550;
						}
						else if (!showQty && showRate)
						{
							rateColEnd2 = 550;
						}

                        g.DrawString("Item Name", smallBoldFont1, brush, 15, y);

						if (showQty)
							DrawRightAlignedString(g, "Qty", smallBoldFont1, brush, qtyColEnd2, y);
						if (showRate)
							DrawRightAlignedString(g, "Rate", smallBoldFont1, brush, rateColEnd2, y);
						y += 35;
                        y += 9;
                        g.DrawLine(rulePen, 15, y, width - 15, y);
                        y += 15;

                        // Add each item
                        foreach (var item in billItems)
                        {
                            // item.Rate is passed through but not drawn, because showRate is
                            // false; item names use the 22 pt fontAddressWrap.
                            kotAddItem(g, item.ItemName, item.Qty, item.Rate, ref y, fontAddressWrap, width, showQty, showRate, item.Choice);
                        }
						y += 15;
						g.DrawLine(rulePen, 15, y, width - 15, y);
						y += 15;
					}
                }

                // Use calculated height
                int height = y;

                // Dispose old bitmap if exists
                if (billBitmap != null)
                {
                    billBitmap.Dispose();
                }

                // Create final properly sized bitmap
                billBitmap = new Bitmap(width, height);
                using (Graphics g = Graphics.FromImage(billBitmap))
                {
                    g.Clear(Color.White);
                    g.DrawImage(tempBitmap, 0, 0);
                }

                tempBitmap.Dispose();

                // Print to thermal printer
                PrintDocument pd = new PrintDocument();
                pd.PrinterSettings.PrinterName = printer;
                pd.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                // Dynamic height setup for 80mm thermal printer
                int widthHundredths = 312;
                double dotsPerInch = 203;
                int heightHundredths = (int)Math.Ceiling((height / dotsPerInch) * 100);
                System.Drawing.Printing.PaperSize paper = new System.Drawing.Printing.PaperSize("CustomThermal", widthHundredths, heightHundredths);
                pd.DefaultPageSettings.PaperSize = paper;

                pd.PrintPage += new PrintPageEventHandler(Pd_PrintPage);
                // Unlike Bill_Print, no focus handling runs after printing and printqr is not
                // touched.
                pd.Print();

            }
            catch (Exception ex)
            {
                MessageBox.Show("KOT print failed: " + ex.Message, "Fenrarex", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Draws one ticket row: quantity and/or rate right-aligned at fixed columns, the item name
        /// wrapped in the space to their left, and an optional choice line underneath. It advances
        /// y past everything it drew.
        /// </summary>
        private void kotAddItem(Graphics g, string item, string qty, string rate, ref int y, Font f, int billWidth, bool showQty, bool showRate, string choice)
        {
            int left = 15;
            // Default total row width
            int itemWidthAdjustment = 0;

            int qtyColEnd = 0;
            int rateColEnd = 0;

            if (showQty && showRate)
            {
                qtyColEnd = 460;
                rateColEnd = 550;
                // itemWidthAdjustment is the right edge of the name column, and the name width is
                // that edge minus 15. With quantity only, the edge is 470, giving a 455 px name
                // column and a quantity ending at 550. With neither column, the edge is 576 − 15 =
                // 561, giving 546 px.
                itemWidthAdjustment = 400;
            }
            else if (showQty && !showRate)
            {
                qtyColEnd = 550;
                itemWidthAdjustment = 470;
            }
            else if (!showQty && showRate)
            {
                rateColEnd = 550;
                itemWidthAdjustment = 470;
            }
            else
            {
                // Neither printed
                itemWidthAdjustment = billWidth - 15;
            }

            int itemWidth = itemWidthAdjustment - left;

			// Print qty/rate aligned at fixed colEnd's
			if (showQty)
				DrawRightAlignedString(g, qty, f, Brushes.Black, qtyColEnd, y);
			if (showRate)
				DrawRightAlignedString(g, rate, f, Brushes.Black, rateColEnd, y);

			// Prepare string format for split wrapping if needed
			StringFormat format = new StringFormat();
            format.Trimming = StringTrimming.Word;

            // Now measure actual item height
            SizeF itemSize = g.MeasureString(item, f, new SizeF(itemWidth, 0), format);

            // Create rectangle for drawing
            RectangleF rect = new RectangleF(left, y, itemWidth, itemSize.Height);

            // Print Item
            g.DrawString(item, f, Brushes.Black, rect, format);

            // Update y after item height too
            int rowHeight = (int)Math.Max(28, Math.Ceiling(itemSize.Height));
            // Each row is at least 28 px tall so short names keep even spacing; a wrapped name
            // advances y by its measured height instead.
            y += rowHeight;
            if (!string.IsNullOrWhiteSpace(choice))
            {
                // The choice line is 2 points smaller (22 pt becomes 20 pt), regular weight,
                // indented 10 px, and followed by its font height plus 5 px.
                using (Font choiceFont = new Font(f.FontFamily, f.Size - 2, FontStyle.Regular))
                {
                    g.DrawString(choice, choiceFont, Brushes.Black, left + 10, y);
                    y += (int)choiceFont.Height + 5;
                }
            }
            // Leaves a 5 px gap after every item.
            y += 5;
        }

        /// <summary>
        /// Centers text across the bill, wrapping it within 15 px side margins when it is too wide,
        /// and advances y by the height it used.
        /// </summary>
        private void DrawCenteredWrappedString(Graphics g, string text, Font font, Brush brush, ref int y, int billWidth)
        {
            float width = billWidth - 30; // margins
            SizeF size = g.MeasureString(text, font);
            if (size.Width <= width)
            {
                // Fits in single line - just draw centered
                float x = (billWidth - size.Width) / 2;
                g.DrawString(text, font, brush, x, y);
                // The single-line path adds 5 px of spacing; the wrapped path adds none.
                y += (int)Math.Ceiling(size.Height) + 5;
            }
            else
            {
                // Need to wrap - use rectangle with word wrap
                RectangleF rect = new RectangleF(15, y, width, 1000);
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;

                // Measure actual height needed
                SizeF measuredSize = g.MeasureString(text, font, (int)width, format);
                rect.Height = measuredSize.Height;

                g.DrawString(text, font, brush, rect, format);
                y += (int)Math.Ceiling(measuredSize.Height); // Update y by actual height used
            }
        }

        /// <summary>
        /// Centers text between 0 and maxWidth without wrapping; y is not changed, so the caller
        /// advances it.
        /// </summary>
        private void DrawCenteredString(Graphics g, string text, Font font, Brush brush, int y, int maxWidth)
        {
            SizeF stringSize = g.MeasureString(text, font);
            float x = (maxWidth - stringSize.Width) / 2;
            g.DrawString(text, font, brush, x, y);
        }

        /// <summary>
        /// Sets x to the bound minus the measured width, so the string ends at rightBoundX.
        /// MeasureString adds a little padding, so the glyphs stop slightly left of the bound.
        /// </summary>
        private void DrawRightAlignedString(Graphics g, string text, Font font, Brush brush, float rightBoundX, int y)
        {
            SizeF stringSize = g.MeasureString(text, font);
            float x = rightBoundX - stringSize.Width;
            g.DrawString(text, font, brush, x, y);
        }

        /// <summary>
        /// Draws one bill row: quantity, rate and total right-aligned at 360, 440 and 560, matching
        /// Bill_Print's header, and the item name wrapped in a 335 px column starting at x 15.
        /// </summary>
        private void AddItem(Graphics g, string item, string qty, string rate, string total, ref int y, Font f, int billWidth)
        {
            int left = 15;
            int itemWidth = 350 - left;
            // Print qty, rate, total right aligned
            DrawRightAlignedString(g, qty, f, Brushes.Black, 360, y);
            DrawRightAlignedString(g, rate, f, Brushes.Black, 440, y);
            DrawRightAlignedString(g, total, f, Brushes.Black, 560, y);

            // Prepare string format for split wrapping
            StringFormat format = new StringFormat();
            format.Trimming = StringTrimming.Word;
            // NoClip lets glyphs that reach past the rectangle still be drawn.
            format.FormatFlags = StringFormatFlags.NoClip; // Prevent truncation

            // Measure text block with width constraint
            SizeF itemSize = new SizeF(itemWidth, 0);
            SizeF itemMeasured = g.MeasureString(item, f, itemSize, format);

            // Create rectangle for wrapped text (height auto-expands)
            RectangleF rect = new RectangleF(left, y, itemWidth, itemMeasured.Height);

            // Print item name
            g.DrawString(item, f, Brushes.Black, rect, format);

            // Each row is at least 28 px tall; a wrapped name advances y by its full measured
            // height.
            int rowHeight = (int)Math.Max(28, Math.Ceiling(itemMeasured.Height));
            y += rowHeight;
        }

        private void Pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The bitmap is laid out for a 203 dpi thermal printer (576 px on 3.12 in paper); it is
            // drawn at that size in points, so a printer of any other resolution prints all of it.
            e.Graphics.PageUnit = GraphicsUnit.Point;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

            if (billBitmap != null)
            {
                // Converts pixels to points at 72/203: 576 px becomes about 204.3 pt, or about
                // 2.84 in. The source rectangle is the whole bitmap.
                e.Graphics.DrawImage(billBitmap, new RectangleF(0, 0, billBitmap.Width * 72 / 203f, billBitmap.Height * 72 / 203f),
                    new RectangleF(0, 0, billBitmap.Width, billBitmap.Height), GraphicsUnit.Pixel);
            }
            // Everything prints as one tall custom-size page.
            e.HasMorePages = false;
        }

        /// <summary>
        /// Renders the viewer's local report to PDF, saves it as a file named from invss and
        /// datesas in a fixed subfolder of the user's documents folder, then opens Form113 with the
        /// file path and a phone number.
        /// </summary>
        public void whats(Microsoft.Reporting.WinForms.ReportViewer reportviwer, string invss, string datesas, string phonesa)
        {
            // Device settings: a 3 in by 8.3 in page with no margins.
            string deviceInfo = @"<DeviceInfo>
                    <OutputFormat>EMF</OutputFormat>
                    <PageWidth>3in</PageWidth>
                    <PageHeight>8.3in</PageHeight>
                    <MarginTop>0in</MarginTop>
                    <MarginLeft>0in</MarginLeft>
                    <MarginRight>0in</MarginRight>
                    <MarginBottom>0in</MarginBottom>
                </DeviceInfo>";
            string[] streamids;
            Microsoft.Reporting.WinForms.Warning[] warnings;
            string mimeType = string.Empty;
            string encoding = string.Empty;
            string extension = string.Empty;

            byte[] pdfBytes;
            pdfBytes = ((Microsoft.Reporting.WinForms.LocalReport)reportviwer.LocalReport).Render("PDF", deviceInfo, out mimeType, out encoding, out extension, out streamids, out warnings);
            string docPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Fenrarex Hotel\\Bill No " + invss + " Date " + datesas + ".pdf";
            string pdfPath = docPath;
            // A file with the same name is deleted first, so it is replaced. WriteAllBytes does
            // not create the subfolder; if the subfolder is missing, the exception reaches the
            // caller, because this method has no catch.
            if (System.IO.File.Exists(pdfPath))
            {
                System.IO.File.Delete(pdfPath);
            }
            System.IO.File.WriteAllBytes(pdfPath, pdfBytes);
            // Form113 gets label62 as the phone unless label40 is "CREDIT", in which case it gets
            // cusphone. Both branches show the same modal, topmost dialog.
            if (label40 != "CREDIT")
            {
                Form113 fr113 = new Form113();
                fr113.TopMost = true;
                fr113.path = pdfPath;
                fr113.phone = label62;
                fr113.ShowDialog();
            }
            else
            {
                Form113 fr113 = new Form113();
                fr113.TopMost = true;
                fr113.path = pdfPath;
                fr113.phone = cusphone;
                fr113.ShowDialog();
            }
        }
        /// <summary>
        /// Focuses SelectedTextBox, puts the caret after its text and sends the numeric-keypad
        /// minus key, so the box receives it as if it had been typed there.
        /// </summary>
        private void guna2GradientButton15_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
                SendKeys.Send("{SUBTRACT}");
            }
        }

        /// <summary>
        /// Shows Form83 modally above a dimmed layer over this form; if label22 reads "0", it shows
        /// a warning and stops first.
        /// </summary>
        private void guna2GradientButton16_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            if (label22.Text == "0")
            {
                MessageBox.Show("Please Enter Items.", "Fenrarex FC", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                if (systemtype != "on")
                {
                    textBox4.Focus();
                }
                return;
            }
            // Create a semi-transparent overlay form
            this.SuspendLayout();
            Form overlay = new Form();
            overlay.StartPosition = FormStartPosition.Manual;
            overlay.FormBorderStyle = FormBorderStyle.None;
            overlay.Opacity = 0.35;
            overlay.BackColor = Color.Black;
            // The overlay covers this form's client area in screen coordinates. Only moves are
            // followed afterwards, so its size stays as it was when it opened.
            overlay.Size = this.ClientSize;
            overlay.Location = this.PointToScreen(Point.Empty);
            overlay.ShowInTaskbar = false;
            // Owned by this form, so it stays above this form and does not get its own taskbar
            // entry.
            overlay.Owner = this;

            // Handle owner's move/resize
            EventHandler moveHandler = (s, a) =>
            {
                overlay.Location = this.PointToScreen(Point.Empty);
            };
            this.LocationChanged += moveHandler;

            overlay.TopMost = true;
            // Form83 receives this form and label7's text. It is owned by the overlay so it sits
            // above the dim layer, and ShowDialog blocks until it closes.
            using (Form83 fr83 = new Form83(this))
            {
                fr83.Owner = overlay;
                fr83.StartPosition = FormStartPosition.CenterParent;
                fr83.TopMost = true;
                fr83.frs = label7.Text;
                fr83.ShowInTaskbar = false;
                this.ResumeLayout(false);
                overlay.Show();
                fr83.ShowDialog();
                // The move handler is detached before the overlay is disposed, so later moves of
                // this form do not touch a disposed overlay.
                this.LocationChanged -= moveHandler;
                overlay.Dispose();
            }
        }
    }
}
