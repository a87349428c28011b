/*
 * Turns rows of the SQLite reports table into a customer bill or a kitchen order ticket and prints
 * it as one image on a named printer. Bill_Print and Kot_Print each read the matching rows, copy
 * per-row values into form-level fields and a list of BillItem, and draw top-down on a 576 px wide
 * scratch bitmap while a running y tracks the next free row. They then crop that drawing into
 * billBitmap, set a custom paper height from y and print, and Pd_PrintPage draws billBitmap scaled
 * for the device. The rest of the file synthesizes and plays a short click sound and walks the
 * control tree to manage focus and tab stops.
 */
using Guna.UI2.WinForms;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;



using BillItem = valtanix.Form10.BillItem;
namespace valtanix
{
    public partial class Form37 : Form
    {
        /// <summary>
        /// Prints the bill for invoice inv on date in department dep to printer bilprinter;
        /// crediteh equal to the exact lowercase "on" adds a credit-customer block. It returns
        /// without printing when no row matches. Any exception, whether from the database, a
        /// non-numeric font size or amount, or printing, is caught and shown in a message box, so
        /// the returned task completes normally.
        /// </summary>
        public async Task Bill_Print(string inv, string date, string dep, string crediteh, string bilprinter)
        {
			try
			{
				// List to hold bill items
				List<BillItem> billItems = new List<BillItem>();
				// Holds the sum of every row's amount that parses as a decimal; a row with an
				// unparsable amount is still listed as an item but adds nothing. It feeds the Sub
				// Total line, not the subtotal field.
				decimal grandTotal = 0;

				// The connection is closed before any drawing, so everything needed later must be
				// captured in billItems or the fields while reading.
				using (var con = new SQLiteConnection(DatabaseConfig.ConnectionString))
				{
					await con.OpenAsync();
					//Get Bill Values From Reports Table 

					string selectSql = "SELECT * FROM reports where Invoice = @inv and (delet IS NULL OR delet != 'true') and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and dep = @dep;";

					// The query rebuilds both the stored Dates text and @date from characters 1-2,
					// 4-5 and 7-10 into yyyy-mm-dd so SQLite date() can compare them. Both must
					// therefore use a dd?mm?yyyy layout with one-character separators, e.g.
					// "dd-mm-yyyy" becomes "yyyy-mm-dd". Rows whose delet is 'true' are left out;
					// NULL or any other value keeps the row.
					using (var cmd = new SQLiteCommand(selectSql, con))
					{
						cmd.Parameters.AddWithValue("@inv", inv);
						cmd.Parameters.AddWithValue("@date", date);
						cmd.Parameters.AddWithValue("@dep", dep);

						using (var reader = await cmd.ExecuteReaderAsync())
						{
							while (await reader.ReadAsync())
							{
								// NULL columns fall back to "" for the name and "0" for quantity,
								// rate and amount, so every item has a printable value.
								string name = reader["particulars"] != DBNull.Value ? reader["particulars"].ToString() : "";
								string q = reader["quantity"] != DBNull.Value ? reader["quantity"].ToString() : "0";
								string r = reader["rate"] != DBNull.Value ? reader["rate"].ToString() : "0";
								string t = reader["amount"] != DBNull.Value ? reader["amount"].ToString() : "0";

								// Every row overwrites the same header and total fields, so after
								// the loop they hold the last row's values. The bill therefore
								// depends on all rows of one invoice carrying the same totals.
								billno = reader["Invoice"] != DBNull.Value ? reader["Invoice"].ToString() : "0";
								// showdate and showtime must equal "ON" exactly, which is
								// case-sensitive. If neither matches, date keeps the argument
								// passed in, which the query above already used.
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
								// These reads call ToString directly, so a NULL column becomes an
								// empty string. Later Convert.ToDecimal calls on cgst, sgst, gst,
								// servicesa, billamount or amt reject an empty string, which ends
								// the print in the catch.
								sever = reader["sever"].ToString();
								dep = reader["dep"].ToString();
								subtotal = reader["amount"].ToString();
								cgst = reader["cgst"].ToString();
								sgst = reader["sgst"].ToString();
								gst = reader["gst"].ToString();
								billamount = reader["billamount"].ToString();
								disc = reader["disc"].ToString();
								// Only disamount is normalized: a blank or whitespace value
								// becomes "0" so the Discount line's Convert.ToDecimal does not
								// throw.
								disamount = string.IsNullOrWhiteSpace(reader["disamount"]?.ToString())
													? "0"
													: reader["disamount"].ToString();
								mode = reader["modeas"].ToString();
								amt = reader["amt"].ToString();
								billcusphone = reader["cusphone"].ToString();
								billcusotmer = reader["cusotmer"].ToString();
								roomper = reader["room"].ToString();
								staffper = reader["staff"].ToString();
								servicesa = reader["servicesa"].ToString();
								if (decimal.TryParse(t, out decimal d))
								{
									grandTotal += d;
								}

								// Add item details to the list
								billItems.Add(new BillItem
								{
									ItemName = name,
									Qty = q,
									Rate = r,
									Total = t
								});
							}
						}
					}
				}

				// With no matching rows nothing is drawn or printed, and billBitmap keeps its
				// previous image.
				if (billItems.Count == 0) return;

				// Width of bill (80mm printer = 576px at 203 DPI)
				int billWidth = 576;
				// y is the running top edge in pixels. Each drawing step below uses it and then
				// advances it, and its final value becomes both the bitmap height and the paper
				// height.
				int y = 25; // Starting Y position

				// Create temporary bitmap to measure content
				Bitmap temp = new Bitmap(billWidth, 4000);
				// The scratch bitmap is a fixed 4000 px tall, and the final bitmap copies only
				// what it holds, so the whole layout has to fit within that height.
				using (Graphics gTemp = Graphics.FromImage(temp))
				{
					gTemp.Clear(Color.White);
					// Single-bit grid-fit rendering draws glyphs without anti-aliasing, which
					// gives the pure black pixels a thermal print head reproduces.
					gTemp.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;


					// First pass to draw content and calculate height
					int tittle = Convert.ToInt32(tittlefont);
					// Both header font sizes come from text fields through Convert.ToInt32; a
					// non-numeric value throws and cancels the print through the catch.
					int addr = Convert.ToInt32(addrfont);
					using (Font headerFont = new Font("Arial", tittle, FontStyle.Bold))
                    using (Font headerFont1 = new Font("Roboto", addr, FontStyle.Bold))
                    using (Font itemFont = new Font("Arial", 20, FontStyle.Bold))
					using (Font itemFont11 = new Font("Roboto", 20, FontStyle.Bold))
					using (Font itemFont1 = new Font("Arial", 18, FontStyle.Bold))
					using (Font fontHeadings = new Font("Arial", 20, FontStyle.Bold))
					using (Font footerFont = new Font("Inter", 14, FontStyle.Bold))
					using (Font eFont = new Font("Nirmala UI", 24, FontStyle.Bold))
					using (Font fp = new Font("Arial", 24, FontStyle.Bold))
					using (Pen borderPen = new Pen(Color.Black, 6))
					{
						borderPen.DashStyle = DashStyle.Solid;
							
						// Brushes.Black is a shared system brush, so it is not disposed with the
						// fonts and pen.
						Brush blackBrush = Brushes.Black;

						// The shop header and address may wrap, and DrawCenteredWrappedString
						// advances y by the height it actually drew.
						DrawCenteredWrappedString(gTemp, seheader, headerFont, blackBrush, ref y, billWidth);
						DrawCenteredWrappedString(gTemp, seaddres, headerFont1, blackBrush, ref y, billWidth);

						// Draw separator line
						gTemp.DrawLine(borderPen, 15, y, billWidth - 15, y);
						// Each separator is 6 px thick, runs from x 15 to 561, and is followed by
						// 15 px of space before the next text.
						y += 15;

						// The room text is right-aligned on the bill-number line and is drawn even
						// when the bill number is hidden. Its x is 576 − width − 15, so a 100 px
						// text starts at 461.
						if (showbillno == "ON")
						{
							gTemp.DrawString("Bill No: " + billno, itemFont, blackBrush, 15, y);
						}
						float roomWidth = gTemp.MeasureString(roomper, itemFont).Width;
						float roomX = billWidth - roomWidth - 15;
						gTemp.DrawString(roomper, itemFont, blackBrush, roomX, y);
						y += 30;


						gTemp.DrawString(date, itemFont, blackBrush, 15, y);
						y += 30;

						gTemp.DrawString("Waiter: " + staffper, itemFont, blackBrush, 15, y);

						y += 40;

						// The credit block adds a separator, the customer phone and the customer
						// name, which takes 99 px of height including spacing.
						if (crediteh == "on")
						{
							y += 9;

							gTemp.DrawLine(borderPen, 15, y, billWidth - 15, y);
							y += 15;
							gTemp.DrawString("Credit Customer: " + billcusphone, itemFont, blackBrush, 15, y);
							y += 35;
							gTemp.DrawString(billcusotmer, itemFont, blackBrush, 15, y);
							y += 40;
						}

						// Draw separator line
						y += 9;
						gTemp.DrawLine(borderPen, 15, y, billWidth - 15, y);
						y += 15;

						// The column labels end at x 360, 440 and 560, the same right edges
						// AddItem uses, so the figures line up under them.
						gTemp.DrawString("Item", itemFont, blackBrush, 15, y);
						DrawRightAlignedString(gTemp, "Qty", itemFont, blackBrush, 360, y);
						DrawRightAlignedString(gTemp, "Price", itemFont, blackBrush, 440, y);
						DrawRightAlignedString(gTemp, "Amount", itemFont, blackBrush, 560, y);

						y += 40;


						// Draw separator line
						y += 9;
						gTemp.DrawLine(borderPen, 15, y, billWidth - 15, y);
						y += 15;
						// qntyss sums only the quantities that parse as decimals, while itemss
						// counts every row, including rows with an unparsable quantity.
						decimal qntyss = 0m;
						int itemss = 0;
						// Each amount is reformatted to two places with Convert.ToDecimal; a
						// non-numeric amount throws here and cancels the whole print.
						foreach (var item in billItems)
						{
							// Add wrapped item to table layout
							AddItem(gTemp, item.ItemName, item.Qty, item.Rate, Convert.ToDecimal(item.Total).ToString("0.00"), ref y, itemFont11, billWidth);
							if (decimal.TryParse(item.Qty, out decimal q))
							{
								qntyss += q;
							}
							itemss++;
						}

						// Draw separator line
						y += 15;
						gTemp.DrawLine(borderPen, 15, y, billWidth - 15, y);
						y += 15;

						// The quantity and item count sit on the left, and Sub Total is
						// right-aligned on the same line, so the line advances y only once.
						gTemp.DrawString("Qty: " + qntyss + "  Items: " + itemss, fontHeadings, blackBrush, 15, y);


						// Sub Total prints grandTotal, summed over the rows, while the lines that
						// follow print the stored totals from the last row.
						string subtotalText = "Sub Total   " + Convert.ToDecimal(grandTotal).ToString("0.00");
						float subtotalWidth = gTemp.MeasureString(subtotalText, fontHeadings).Width;
						float x3 = billWidth - subtotalWidth - 15;
						gTemp.DrawString(subtotalText, fontHeadings, blackBrush, x3, y);
						y += 40;


						// Draw separator line
						y += 9;
						gTemp.DrawLine(borderPen, 15, y, billWidth - 15, y);
						y += 15;
						// The tax line puts CGST on the left, SGST centred across the full 576 px
						// and GST right-aligned. DrawCenteredString does not move y, so the
						// advance is done here.
						gTemp.DrawString("Cgst " + Convert.ToDecimal(cgst).ToString("0.00"), itemFont1, blackBrush, 15, y);
						DrawCenteredString(gTemp, "Sgst " + Convert.ToDecimal(sgst).ToString("0.00"), itemFont1, blackBrush, y, billWidth);
						string gstText = "GST " + Convert.ToDecimal(gst).ToString("0.00");
						float gstWidth = gTemp.MeasureString(gstText, itemFont1).Width;
						float x2 = billWidth - gstWidth - 15;
						gTemp.DrawString(gstText, itemFont1, blackBrush, x2, y);
						y += 40;

						// Draw separator line
						y += 9;
						gTemp.DrawLine(borderPen, 15, y, billWidth - 15, y);
						y += 15;
						// Each right-aligned total uses x = billWidth − measured width − 15, which
						// keeps a 15 px right margin.
						string customerCareText = "Service Amount   " + Convert.ToDecimal(servicesa).ToString("0.00");
						float width0 = gTemp.MeasureString(customerCareText, fontHeadings).Width;
						float x1 = billWidth - width0 - 15;
						gTemp.DrawString(customerCareText, fontHeadings, blackBrush, x1, y);
						y += 40;

						// Draw separator line
						y += 9;
						gTemp.DrawLine(borderPen, 15, y, billWidth - 15, y);
						y += 15;

						string customerCareText0 = "After GST Amount   " + Convert.ToDecimal(billamount).ToString("0.00");
						float width1 = gTemp.MeasureString(customerCareText0, fontHeadings).Width;
						float x11 = billWidth - width1 - 15;
						gTemp.DrawString(customerCareText0, fontHeadings, blackBrush, x11, y);
						y += 40;

						// Draw separator line
						y += 9;
						gTemp.DrawLine(borderPen, 15, y, billWidth - 15, y);
						y += 15;

						// The discount line shows disc as stored, followed by the discount amount
						// to two places.
						string customerCareText2 = "Discount %" + disc + "  " + Convert.ToDecimal(disamount).ToString("0.00");
						float width2 = gTemp.MeasureString(customerCareText2, fontHeadings).Width;
						float x22 = billWidth - width2 - 15;
						gTemp.DrawString(customerCareText2, fontHeadings, blackBrush, x22, y);
						y += 40;

						// Draw separator line
						y += 9;
						gTemp.DrawLine(borderPen, 15, y, billWidth - 15, y);
						y += 15;
						// The final line uses the larger 24 pt font and shows the payment mode
						// before the amount paid.
						string customerCareText3 = "Bill Total " + mode + "  ₹ " + Convert.ToDecimal(amt).ToString("0.00");
						float width3 = gTemp.MeasureString(customerCareText3, fp).Width;
						gTemp.DrawString(customerCareText3, fp, blackBrush, billWidth - width3 - 15, y);
						y += 40;

						// Draw separator line
						y += 9;
						gTemp.DrawLine(borderPen, 15, y, billWidth - 15, y);
						y += 15;
						// Footer
						DrawCenteredString(gTemp, footer, itemFont, blackBrush, y, billWidth);
						y += 40;
					}
				}


                // Use the calculated height
                int fixedBillHeight = y;


                // Create final bitmap
                if (billBitmap != null) billBitmap.Dispose();
				// billBitmap is shared with Pd_PrintPage, so the previous image is disposed first.
				// The new one is exactly as tall as the content, e.g. y = 1200 gives a 576×1200
				// image.
				billBitmap = new Bitmap(billWidth, fixedBillHeight);

				using (Graphics gFinal = Graphics.FromImage(billBitmap))
				{
					gFinal.Clear(Color.White);
					// Drawing the scratch image onto the shorter bitmap keeps only its top y rows;
					// the scratch image is then disposed.
					gFinal.DrawImage(temp, 0, 0);
				}
				temp.Dispose();

				// Print settings
				PrintDocument pd = new PrintDocument();
				// bilprinter selects the target printer by name, and zero margins let the image
				// start at the paper's edge.
				pd.PrinterSettings.PrinterName = bilprinter;
				pd.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);


				// Paper width in 1/100 of an inch (80mm)
				int paperWidth = 312;
				// The height in hundredths of an inch is pixels ÷ 203 × 100, rounded up; 1200 px
				// gives 591.13, so 592.
				double dpi = 203;

				// Convert pixel height to 1/100 of an inch (for 203 DPI)
				int printHeightMm = (int)Math.Ceiling((double)fixedBillHeight / dpi * 100);

				// Set custom paper size
				PaperSize paperSize = new PaperSize("CustomThermal", paperWidth, printHeightMm); // W x H in 1/100 inches
				pd.DefaultPageSettings.PaperSize = paperSize;

				// The handler is attached to this new PrintDocument only, and Print raises
				// PrintPage, which draws billBitmap.
				pd.PrintPage += Pd_PrintPage;
				pd.Print();
			}
			catch (Exception ex)
			{
				// Every failure in the read, layout or print ends here, and the method then
				// returns normally.
				MessageBox.Show("Printing Failed: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

		}


        /// <summary>
        /// Prints a kitchen order ticket for invoice inv, date, kitchen ktichen and department dep
        /// to printer. It follows the same read, draw, crop and print sequence as Bill_Print but
        /// shows only item names and quantities. Being async void, it cannot be awaited, and its
        /// errors are reported only through the message box.
        /// </summary>
        public async void Kot_Print(string inv, string date, string ktichen, string dep, string printer)
        {
            try
            {
                // List to hold bill items
                List<BillItem> billItems = new List<BillItem>();

                using (var con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                {
                    await con.OpenAsync();
                    //Get Bill Values From Reports Table 

                    string selectSql = "SELECT * FROM reports where Invoice = @inv and (delet IS NULL OR delet != 'true') and  date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and kitchen = @kitchen and dep = @dep;";

                    // The query is the bill query plus kitchen = @kitchen, so each kitchen's
                    // ticket lists only its own items.
                    using (var cmd = new SQLiteCommand(selectSql, con))
                    {
                        cmd.Parameters.AddWithValue("@inv", inv);
                        cmd.Parameters.AddWithValue("@date", date);
                        cmd.Parameters.AddWithValue("@kitchen", ktichen);
                        cmd.Parameters.AddWithValue("@dep", dep);

                        using (var reader = await cmd.ExecuteReaderAsync())
                        {
                            while (await reader.ReadAsync())
                            {
                                string name = reader["particulars"] != DBNull.Value ? reader["particulars"].ToString() : "";
                                string q = reader["quantity"] != DBNull.Value ? reader["quantity"].ToString() : "0";

                                // Every row overwrites these ticket fields, so they end with the
                                // last row's values; kot and kotinv both receive the invoice
                                // number.
                                kotdep = reader["dep"].ToString();
                                kottable = reader["kit"].ToString();
                                kotserver = reader["sever"].ToString();
                                kot = reader["Invoice"].ToString();
                                konumc = reader["konumc"].ToString();
                                kotinv = reader["Invoice"].ToString();
                                kotroomper = reader["room"].ToString();


                                // Add item details to the list
                                billItems.Add(new BillItem
                                {
                                    ItemName = name,
                                    Qty = q
                                });
                            }
                        }
                    }
                }

                // With no matching rows no ticket is printed, and billBitmap keeps its previous
                // image.
                if (billItems.Count == 0) return;

                // Width of bill (80mm printer = 576px at 203 DPI)
                int billWidth = 576;
                int y = 25; // Starting Y position

                // Create temporary bitmap to measure content
                Bitmap temp = new Bitmap(billWidth, 4000);
                using (Graphics gTemp = Graphics.FromImage(temp))
                {
                    gTemp.Clear(Color.White);
                    gTemp.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;

                    // First pass to draw content and calculate height
                    using (Font headerFont = new Font("Arial", 25, FontStyle.Bold))
                    using (Font headerFont1 = new Font("Roboto", 20, FontStyle.Bold))
                    using (Font itemFont = new Font("Roboto", 22, FontStyle.Bold))
                    using (Font itemFont111 = new Font("Arial", 20, FontStyle.Bold))
                    using (Font itemFont11 = new Font("Arial", 18, FontStyle.Bold))
                    using (Font itemFont1 = new Font("Arial", 20, FontStyle.Bold))
                    using (Font fontHeadings = new Font("Arial", 14, FontStyle.Bold))
                    using (Font footerFont = new Font("Nirmala UI", 24, FontStyle.Bold))
                    using (Font eFont = new Font("Arial", 24, FontStyle.Bold))
                    using (Pen borderPen = new Pen(Color.Black, 6))
                    {
                        borderPen.DashStyle = DashStyle.Solid;

                        Brush blackBrush = Brushes.Black;


                        // "KOT Ticket" is drawn on the left and the department right-aligned on
                        // the same line.
                        gTemp.DrawString("KOT Ticket", headerFont, blackBrush, 15, y);
                        float kotdepWidth = gTemp.MeasureString(kotdep, headerFont).Width;
                        float kotdepX = billWidth - kotdepWidth - 15;
                        gTemp.DrawString(kotdep, headerFont, blackBrush, kotdepX, y);
                        y += 40;

                        // Draw separator line
                        y += 9;
                        gTemp.DrawLine(borderPen, 15, y, billWidth - 15, y);
                        y += 15;



                        gTemp.DrawString("BILL NO: " + kotinv, itemFont111, blackBrush, 15, y);
                        float kserverWidth = gTemp.MeasureString(kotserver, itemFont111).Width;
                        float kserverX = billWidth - kserverWidth - 15;
                        gTemp.DrawString(kotserver, itemFont111, blackBrush, kserverX, y);
                        y += 30;

                        gTemp.DrawString("KOT NO. " + kot, itemFont111, blackBrush, 15, y);

                        // The ticket shows the local time at the moment of printing, formatted by
                        // DateTime.ToString for the current culture, not the time stored with the
                        // order.
                        DateTime now = DateTime.Now;
                        float datetimeWidth = gTemp.MeasureString(now.ToString(), itemFont111).Width;
                        float datetimeX = billWidth - datetimeWidth - 15;
                        gTemp.DrawString(now.ToString(), itemFont111, blackBrush, datetimeX, y);
                        y += 30;

                        gTemp.DrawString("SERIAL NO. " + konumc, itemFont111, blackBrush, 15, y);

                        // This local roomper hides the form-level roomper inside this method, so
                        // the bill's room field is not changed here.
                        string roomper = "Room: " + kotroomper;
                        float roomWidth = gTemp.MeasureString(roomper, itemFont111).Width;
                        float roomX = billWidth - roomWidth - 15;
                        gTemp.DrawString(roomper, itemFont111, blackBrush, roomX, y);
                        y += 40;

                        // Draw separator line
                        y += 9;
                        gTemp.DrawLine(borderPen, 15, y, billWidth - 15, y);
                        y += 10;




                        // Define column positions
                        int qtyX = 0;
                        int rateX = 0;

                        // These flags are set to true and false on every call, so the ticket
                        // always uses the quantity-only layout: QTY right-aligned at 550 and no
                        // RATE column.
                        showQty = true;
                        showRate = false;

                        // These header positions must match the ones kotAddItem chooses for the
                        // same flags, or the labels will not sit above the values.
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

                        gTemp.DrawString("ITEM", itemFont111, blackBrush, 15, y);
                        if (showQty)
                        {
                            DrawRightAlignedString(gTemp, "QTY", itemFont111, blackBrush, qtyX, y);
                        }
                        if (showRate)
                        {
                            DrawRightAlignedString(gTemp, "RATE", itemFont111, blackBrush, rateX, y);
                        }

                        y += 35;

                        // Draw separator line
                        y += 9;
                        gTemp.DrawLine(borderPen, 15, y, billWidth - 15, y);
                        y += 15;


                        // Items carry only a name and a quantity. Rate stays unset and is passed
                        // on, but it is not drawn while showRate is false.
                        foreach (var item in billItems)
                        {
                            // Add wrapped item to table layout
                            kotAddItem(gTemp, item.ItemName, item.Qty, item.Rate, ref y, itemFont, billWidth, showQty, showRate);


                        }

                        y += 15;
                        // Draw separator line
                        gTemp.DrawLine(borderPen, 15, y, billWidth - 15, y);
                        y += 15;


                    }
                }

                // Use the calculated height
                int fixedBillHeight = y;

                // Create final bitmap
                if (billBitmap != null) billBitmap.Dispose();
                // The ticket takes over billBitmap the same way the bill does, so PrintPage prints
                // the ticket image.
                billBitmap = new Bitmap(billWidth, fixedBillHeight);

                using (Graphics gFinal = Graphics.FromImage(billBitmap))
                {
                    gFinal.Clear(Color.White);
                    gFinal.DrawImage(temp, 0, 0);
                }
                temp.Dispose();

                // Print settings
                PrintDocument pd = new PrintDocument();
                pd.PrinterSettings.PrinterName = printer;
                pd.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);


                // Paper width in 1/100 of an inch (80mm)
                int paperWidth = 312;
                double dpi = 203;

                // Convert pixel height to 1/100 of an inch (for 203 DPI)
                int printHeightMm = (int)Math.Ceiling((double)fixedBillHeight / dpi * 100);

                // Set custom paper size
                PaperSize paperSize = new PaperSize("CustomThermal", paperWidth, printHeightMm); // W x H in 1/100 inches
                pd.DefaultPageSettings.PaperSize = paperSize;

                pd.PrintPage += Pd_PrintPage;
                pd.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show("KOT print failed: " + ex.Message, "Fenrarex", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Centres text within billWidth and advances y past it. Text that fits in billWidth − 30
        /// is drawn on one line: a 300 px text gets x = (576 − 300) / 2 = 138, and y grows by its
        /// rounded-up height plus 5. Wider text is wrapped in a 546 px box starting at x 15 with
        /// each line centred, and y grows by the wrapped height without the extra 5.
        /// </summary>
        private void DrawCenteredWrappedString(Graphics g, string text, Font font, Brush brush, ref int y, int billWidth)
        {
            float maxWidth = billWidth - 30; // you can adjust padding
            SizeF textSize = g.MeasureString(text, font);

            if (textSize.Width <= maxWidth)
            {
                // Fits in one line
                float x = (billWidth - textSize.Width) / 2;
                g.DrawString(text, font, brush, x, y);
                y += (int)Math.Ceiling(textSize.Height) + 5; // move to next line spacing
            }
            else
            {
                // Wrap text inside the safe area
                RectangleF layoutRect = new RectangleF(15, y, maxWidth, 1000);

                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center; // center inside area

                // Measuring with the same width and format as the draw makes the returned height
                // match the lines actually drawn.
                SizeF wrappedSize = g.MeasureString(text, font, (int)maxWidth, sf);

                // Ensure rectangle height matches the text
                layoutRect.Height = wrappedSize.Height;

                g.DrawString(text, font, brush, layoutRect, sf);
                y += (int)Math.Ceiling(wrappedSize.Height);
            }
        }


        /// <summary>
        /// Centres a single line horizontally across maxWidth and leaves y to the caller. Text
        /// wider than maxWidth gets a negative x and extends past both sides.
        /// </summary>
        private void DrawCenteredString(Graphics g, string text, Font font, Brush brush, int y, int maxWidth)
        {
            // Measure text width
            SizeF textSize = g.MeasureString(text, font);

            // Calculate X so text is centered horizontally
            float x = (maxWidth - textSize.Width) / 2;

            g.DrawString(text, font, brush, x, y);
        }

        // Helper: Draw text aligned to right
        private void DrawRightAlignedString(Graphics g, string text, Font font, Brush brush, float rightBoundX, int y)
        {
            // rightBoundX is where the text ends, so "Qty" measuring 40 px with a bound of 360
            // starts at 320.
            SizeF size = g.MeasureString(text, font);
            float x = rightBoundX - size.Width;
            g.DrawString(text, font, brush, x, y);
        }


        // Helper: Add wrapped item to table layout
        private void AddItem(Graphics g, string item, string qty, string rate, string total, ref int y, Font f, int billWidth)
        {
            // Draws one bill row: quantity, rate and amount right-aligned at 360, 440 and 560,
            // then the item name wrapped within x 15 to 350, a 335 px column. The row height is
            // the wrapped name height but at least 28 px. A two-line name pushes the next row down
            // while the figures stay on its first line.
            int x = 15;                  // Left for item name
            int columnWidthItem = 350 - x;     // Allow space for wrapping

            // Draw qty, rate, amount first at their fixed positions
            DrawRightAlignedString(g, qty, f, Brushes.Black, 360, y);
            DrawRightAlignedString(g, rate, f, Brushes.Black, 440, y);
            DrawRightAlignedString(g, total, f, Brushes.Black, 560, y);

            // Measure wrapped item name
            SizeF layoutSize = new SizeF(columnWidthItem, 0);
            // Word trimming breaks at word boundaries, and NoClip lets glyphs that overhang the
            // measured rectangle still show.
            StringFormat format = new StringFormat
            {
                Trimming = StringTrimming.Word,
                FormatFlags = StringFormatFlags.NoClip
            };
            SizeF size = g.MeasureString(item, f, layoutSize, format);

            // Draw wrapped item name
            RectangleF itemRect = new RectangleF(x, y, columnWidthItem, size.Height);
            g.DrawString(item, f, Brushes.Black, itemRect, format);

            // Move Y down by wrapped height or at least one line
            int height = (int)Math.Max(28, Math.Ceiling(size.Height));
            y += height;
        }


        /// <summary>
        /// Draws one ticket row, choosing columns from the flags. With both flags set, quantity
        /// ends at 460, rate at 550 and the name uses 15 to 400. With one flag set, that value ends
        /// at 550 and the name uses 15 to 470, a 455 px column. With neither, the name spans to
        /// billWidth − 15. The row height is the same as in AddItem: the wrapped height, at least
        /// 28 px.
        /// </summary>
        private void kotAddItem(Graphics g, string item, string qty, string rate, ref int y, Font f, int billWidth, bool showQty, bool showRate)
        {
            int x = 15;                      // Left padding
            int qtyX = 0, rateX = 0;
            int rightMargin;

            // Determine Qty/Rate positions and the right edge of the item text
            if (showQty && showRate)
            {
                qtyX = 460;
                rateX = 550;
                rightMargin = 400;
            }
            else if (showQty)
            {
                qtyX = 550;
                rightMargin = 470;
            }
            else if (showRate)
            {
                rateX = 550;
                rightMargin = 470;
            }
            else
            {
                rightMargin = billWidth - 15; // use almost whole width if no columns
            }

            int columnWidthItem = rightMargin - x;

            // Draw Qty/Rate
            if (showQty)
                DrawRightAlignedString(g, qty, f, Brushes.Black, qtyX, y);
            if (showRate)
                DrawRightAlignedString(g, rate, f, Brushes.Black, rateX, y);

            // Measure & wrap item name
            SizeF layoutSize = new SizeF(columnWidthItem, 0);
            // Unlike AddItem there is no NoClip flag, so glyphs outside the measured rectangle are
            // cut.
            StringFormat format = new StringFormat
            {
                Trimming = StringTrimming.Word
            };
            SizeF size = g.MeasureString(item, f, layoutSize, format);

            RectangleF itemRect = new RectangleF(x, y, columnWidthItem, size.Height);
            g.DrawString(item, f, Brushes.Black, itemRect, format);

            // Move Y for next row
            int height = (int)Math.Max(28, Math.Ceiling(size.Height));
            y += height;
        }


        // Paint event
        private void Pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The bitmap is laid out for a 203 dpi thermal printer (576 px on 3.12 in paper); it is
            // drawn at that size in points, so a printer of any other resolution prints all of it.
            e.Graphics.PageUnit = GraphicsUnit.Point;

            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

            if (billBitmap != null)
            {
                // Scaling by 72 / 203 turns 576 px into about 204.3 points, roughly 2.84 in, and
                // the height shrinks in the same ratio.
                e.Graphics.DrawImage(billBitmap, new RectangleF(0, 0, billBitmap.Width * 72 / 203f, billBitmap.Height * 72 / 203f),
                    new RectangleF(0, 0, billBitmap.Width, billBitmap.Height), GraphicsUnit.Pixel);
            }

            // Only one page is ever printed; content taller than the page is not continued on
            // another.
            e.HasMorePages = false;
        }
      

        /// <summary>
        /// Returns true only when a ping to Endpoints.PingHost succeeds within 3000 ms. Any other
        /// status, or any exception such as having no network, returns false. The calling thread
        /// waits for the reply.
        /// </summary>
        private bool CheckForInternetConnection()
        {
            try
            {
                using (Ping ping = new Ping())
                {
                    PingReply reply = ping.Send(Endpoints.PingHost, 3000); // 3 sec timeout
                    return reply.Status == IPStatus.Success;
                }
            }
            catch
            {
                return false;
            }
        }


        //#############################################BUTTONSOUND#####################################################

        public void buttonsound()
        {
            // Plays the click, then starts a 15 ms timer that counts bellAmplitude down from 5.
            // Each call creates a new timer and overwrites the bellFadeTimer reference. Every
            // running timer decrements the same field and disposes itself through sender once the
            // value reaches 0.
            PlayAttractiveChime();

            // Optional: Add bell-like fade out
            bellAmplitude = 5;
            bellFadeTimer = new Timer();
            bellFadeTimer.Interval = 15;
            bellFadeTimer.Tick += BellFadeTimer_Tick;
            bellFadeTimer.Start();
        }

        /// <summary>
        /// Starting from 5, five ticks bring the value to 0 and the sixth disposes the timer, about
        /// 90 ms later; disposing a Windows Forms timer also stops it.
        /// </summary>
        private void BellFadeTimer_Tick(object sender, EventArgs e)
        {
            if (bellAmplitude > 0)
            {
                bellAmplitude--;
            }
            else
            {
                ((Timer)sender).Dispose();
            }
        }

        /// <summary>
        /// Each call regenerates the WAV bytes and overwrites pos_click.wav in the temp folder
        /// before playing it. The previous player is stopped and disposed first so clicks do not
        /// overlap, and SoundPlayer.Play returns at once while the sound plays. Any error, such as
        /// a locked file or no audio device, is swallowed.
        /// </summary>
        private void PlayAttractiveChime()
        {
            try
            {
                // Generate a soft, elegant click sound
                byte[] clickSound = GenerateModernSoftClick();

                // Save to temp
                string filePath = Path.Combine(Path.GetTempPath(), "pos_click.wav");
                File.WriteAllBytes(filePath, clickSound);

                // Stop current sound if playing
                if (currentPlayer != null)
                {
                    currentPlayer.Stop();
                    currentPlayer.Dispose();
                }

                // Play the soft click
                currentPlayer = new System.Media.SoundPlayer(filePath);
                currentPlayer.Play();
            }
            catch { }
        }

        private byte[] GenerateModernSoftClick()
        {
            // Builds 250 ms of mono 16-bit PCM at 44100 Hz: 11025 samples in 22050 bytes, which
            // CreateWavFile turns into a 22094-byte WAV.
            int sampleRate = 44100;
            int durationMs = 250; // Short sound
            int sampleCount = (sampleRate * durationMs) / 1000;
            byte[] audioData = new byte[sampleCount * 2]; // 16-bit

            for (int i = 0; i < sampleCount; i++)
            {
                double timeSec = (double)i / sampleRate;
                double sample = 0;

                // 1. SOFT TAP (first 8ms)
                if (timeSec < 0.008)
                {
                    // The tap envelope rises linearly from 0 to 0.4 over 8 ms, so at 4 ms it is
                    // 0.2.
                    double tapEnvelope = timeSec / 0.008 * 0.4;
                    sample += tapEnvelope * Math.Sin(2 * Math.PI * 2500 * timeSec);
                    sample += tapEnvelope * 0.7 * Math.Sin(2 * Math.PI * 4500 * timeSec);
                }

                // 2. MAIN TONE - Clean sine with wood-like resonance
                double toneDecay = Math.Exp(-timeSec * 35); // Moderate decay

                // Primary tone (880Hz + harmonics)
                sample += Math.Sin(2 * Math.PI * 880 * timeSec) * 0.35 * toneDecay;
                // Each layer decays as exp(−k·t); with k = 35 the main tone falls to about 17% of
                // its start level by 50 ms.
                sample += Math.Sin(2 * Math.PI * 1320 * timeSec) * 0.25 * toneDecay;
                sample += Math.Sin(2 * Math.PI * 1760 * timeSec) * 0.15 * toneDecay;

                // 3. WOOD RESONANCE (adds warmth, first 50ms)
                if (timeSec < 0.05)
                {
                    // The low resonance fades linearly to zero at 50 ms.
                    double resonanceEnvelope = 1.0 - timeSec / 0.05;
                    sample += Math.Sin(2 * Math.PI * 220 * timeSec) * 0.2 * resonanceEnvelope;
                }

                // 4. MODERN HIGH HARMONIC SHIMMER
                double shimmerDecay = Math.Exp(-timeSec * 80);
                double shimmer = Math.Sin(2 * Math.PI * 3200 * timeSec);
                sample += shimmer * 0.12 * shimmerDecay;

                // 5. SUBTLE BACKGROUND GLOW
                double glowDecay = Math.Exp(-timeSec * 12);
                // The glow rises as 1 − exp(−150t) while glowDecay falls, which gives a brief
                // swell rather than a sharp start.
                double glowEnvelope = 1.0 - Math.Exp(-timeSec * 150);
                sample += Math.Sin(2 * Math.PI * 660 * timeSec) * 0.08 * glowDecay * glowEnvelope;

                // 6. CLEAN ENVELOPE
                double overallEnvelope = 1.0;
                if (timeSec > 0.2)
                {
                    // After 200 ms the whole sound ramps down linearly to silence at 250 ms; at
                    // 225 ms the factor is 0.5.
                    overallEnvelope = 1.0 - (timeSec - 0.2) / 0.05;
                    if (overallEnvelope < 0) overallEnvelope = 0;
                }
                sample *= overallEnvelope;

                // 7. SOFT CLIP PROTECTION
                sample = Math.Max(-0.95, Math.Min(0.95, sample * 1.2));

                // Convert to 16-bit audio
                short value = (short)(sample * 30000);
                // The sample is boosted by 1.2, clamped to ±0.95 and scaled by 30000, so values
                // stay within ±28500 and always fit a short. The two bytes are stored low byte
                // first, as WAV PCM expects, so −1 becomes 0xFF, 0xFF.
                audioData[i * 2] = (byte)(value & 0xFF);
                audioData[i * 2 + 1] = (byte)((value >> 8) & 0xFF);
            }

            return CreateWavFile(audioData, sampleRate);
        }

        private byte[] CreateWavFile(byte[] audioData, int sampleRate)
        {
            // Prepends the standard 44-byte RIFF/WAVE header to the samples; BinaryWriter writes
            // integers little-endian, as the format requires.
            using (var ms = new MemoryStream())
            using (var writer = new BinaryWriter(ms))
            {
                // WAV Header
                writer.Write(System.Text.Encoding.ASCII.GetBytes("RIFF"));
                // The RIFF size is the file length minus the 8 bytes of "RIFF" and this field: 36
                // + 22050 = 22086 for the click.
                writer.Write(36 + audioData.Length);
                writer.Write(System.Text.Encoding.ASCII.GetBytes("WAVE"));

                // Format chunk
                writer.Write(System.Text.Encoding.ASCII.GetBytes("fmt "));
                writer.Write(16); // PCM = 16
                writer.Write((short)1); // PCM format
                writer.Write((short)1); // Mono
                writer.Write(sampleRate);
                // For mono 16-bit audio the byte rate is sampleRate × 2 = 88200 and the block
                // align is 2 bytes; both assume the mono 16-bit data GenerateModernSoftClick
                // produces.
                writer.Write(sampleRate * 2); // Byte rate
                writer.Write((short)2); // Block align
                writer.Write((short)16); // Bits per sample

                // Data chunk
                writer.Write(System.Text.Encoding.ASCII.GetBytes("data"));
                writer.Write(audioData.Length);
                writer.Write(audioData);

                // ToArray copies the buffer out before the writer and stream are disposed.
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Walks the control tree and hooks MouseDown on every control except TextBox,
        /// Guna2TextBox, ComboBox and Guna2ComboBox, so a click elsewhere clears focus. Children of
        /// skipped controls are still visited. Calling it twice on the same tree attaches the
        /// handler twice.
        /// </summary>
        private void AttachClickEvents(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                // Skip textboxes - but still attach to their children if any
                if (!(control is TextBox || control is Guna.UI2.WinForms.Guna2TextBox ||
                      control is ComboBox || control is Guna.UI2.WinForms.Guna2ComboBox))
                {
                    // Attach MouseDown event
                    control.MouseDown += RemoveTextBoxFocus;
                }

                // Recursively process child controls
                if (control.HasChildren)
                {
                    AttachClickEvents(control);
                }
            }
        }

        /// <summary>
        /// Setting ActiveControl to null takes focus away from whichever control held it, including
        /// an input box the user was typing in.
        /// </summary>
        private void RemoveTextBoxFocus(object sender, MouseEventArgs e)
        {
            // Remove focus from any focused control
            this.ActiveControl = null;
        }

        /// <summary>
        /// Recursively sets TabStop on every TextBox and Guna2TextBox in the tree; combo boxes and
        /// all other controls keep their current tab stops.
        /// </summary>
        private void SetTextBoxTabStop(Control parent, bool enabled)
        {
            foreach (Control control in parent.Controls)
            {
                // Handle both regular and Guna2 textboxes
                if (control is TextBox || control is Guna.UI2.WinForms.Guna2TextBox)
                {
                    control.TabStop = enabled;
                }

                // Recursively process child controls
                if (control.HasChildren)
                {
                    SetTextBoxTabStop(control, enabled);
                }
            }
        }
        //#############################################END#####################################################


    }
}
