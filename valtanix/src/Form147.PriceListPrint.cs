/*
 * Builds and prints a price list on a thermal printer. It reads every item not flagged as deleted
 * from the SQLite items table and groups the rows by department. It draws a header, column
 * headings and one entry per item onto a scratch bitmap, with totalHeight acting as the vertical
 * drawing cursor in pixels. It then copies the used height into billBitmap and sends it to the
 * named printer through a PrintDocument wired to Pd_PrintPage. px raises and focuses the form, the
 * same three calls Menu_Print queues once printing returns.
 */
using Microsoft.Web.WebView2.WinForms;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form147 : Form
    {
        /// <summary>
        /// Raises and focuses the form; each call targets a different layer (window activation,
        /// z-order, keyboard focus).
        /// </summary>
        private void px()
        {
            
            this.Activate(); // Wakes the window
            this.BringToFront(); // Forces it over other apps
            this.Focus(); // Moves keyboard focus here
        }

        /// <summary>
        /// The body contains no await, so it runs to completion on the calling thread before the
        /// returned task finishes; bilprinter is the printer name handed to PrinterSettings.
        /// </summary>
        private async Task Menu_Print(string bilprinter)
        {
            // totalHeight starts at 25 as a top margin, and every drawn element adds its own
            // height to it.
            int printWidth = 576;     // 203 DPI
            int totalHeight = 25;
            try
            {
                DataTable dt = new DataTable();


                // Rows whose delet is NULL are kept, and only the exact text 'true' excludes an
                // item; sorting by department then name fixes the order of both groups and items.
                using (SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString))
                using (SQLiteCommand cmd = new SQLiteCommand(
                   @"SELECT ID,
                    Nameas,
                    dineio,
                    ac,
                    deprtment
                  FROM items
                  WHERE (delet IS NULL OR delet != 'true')
                  ORDER BY deprtment, Nameas;",
                       conn))
                {
                    // A database failure shows its message and returns here, so nothing reaches
                    // the printer and the outer catch is not involved.
                    try
                    {
                        conn.Open();
                        using (SQLiteDataAdapter da = new SQLiteDataAdapter(cmd))
                        {
                            da.Fill(dt);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "TT Fenrarex", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // =========================
                // GROUP BY DEPARTMENT
                // =========================
                if (dt.Rows.Count == 0)
                {
                    // An empty result stops before any bitmap or print job is created.
                    MessageBox.Show("No menu items found.", "Fenrarex POS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Null or blank departments become "Other", and keys are trimmed so "Bar " and
                // "Bar" merge; GroupBy keeps first-appearance order, and SQLite sorts NULL first,
                // so null-department rows put "Other" ahead of named groups.
                var groupedRows = dt.AsEnumerable()
                .GroupBy(row => row["deprtment"] == DBNull.Value || string.IsNullOrWhiteSpace(row["deprtment"].ToString()) ? "Other" : row["deprtment"].ToString().Trim())
                .ToList();
                // =========================
                // FONT SETTINGS (DEFINE ONCE)
                // =========================
                int logoSize = Convert.ToInt32(tittlefont);
                // A value that cannot convert to an integer throws here and ends in the outer
                // catch with the "Printing Failed" message.
                int addressSize = Convert.ToInt32(addrfont);


                int rows = dt.Rows.Count;
                // Scratch height is an estimate: 500 px for the header plus 150 px per row, e.g.
                // 40 items give 6500 px; the printed image is later sized from totalHeight
                // instead.
                int listHeight = 500 + (rows * 150);

                // =========================
                // CREATE BITMAP
                // =========================
                Bitmap listBitmap = new Bitmap(printWidth, listHeight);
                using (Graphics g = Graphics.FromImage(listBitmap))
                {
                    g.Clear(Color.White);


                    // =========================
                    // RENDER SETTINGS
                    // =========================
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                    // Single-bit text with smoothing off yields only pure black and white pixels,
                    // with no grey antialiased edges.
                    g.SmoothingMode = SmoothingMode.None;

                    // =========================
                    // FONTS
                    // =========================
                    using (Font logoFont =
                        new Font("Arial", logoSize, FontStyle.Bold))
                    using (Font addressFont =
                        new Font("Arial", addressSize, FontStyle.Bold))
                    using (Font departmentFont =
                        new Font("Inter", 24, FontStyle.Bold))
                    using (Font itemfont =
                        new Font("Inter", 18, FontStyle.Bold))
                    using (Font subitemfont =
                        new Font("Inter", 17, FontStyle.Bold))
                    using (Font dineFont =
                        new Font("Inter", 16, FontStyle.Bold))
                    using (Font largeBold =
                        new Font("Inter", 18, FontStyle.Bold))

                    using (Pen thickPen =
                        new Pen(Color.Black, 6f))
                    using (Pen thinPen =
                        new Pen(Color.Black, 2f))
                    {
                        // Brushes.Black is a shared system brush, so it is not put in a using
                        // block.
                        Brush blackBrush = Brushes.Black;

                        // =========================
                        // HEADER
                        // =========================
                        DrawCenteredWrappedString(g, seheader, logoFont, blackBrush, ref totalHeight, printWidth);

                        // totalHeight is passed by ref so the helper can move the cursor past the
                        // lines it draws.
                        DrawCenteredWrappedString(g, seaddres, addressFont, blackBrush, ref totalHeight, printWidth);


                        // Rules run from x=15 to printWidth-15, i.e. 15 to 561 on a 576 px line.
                        g.DrawLine(thickPen, 15, totalHeight, printWidth - 15, totalHeight);
                        totalHeight += 15;

                        // =========================
                        // COLUMN HEADERS
                        // =========================
                        g.DrawString("(Item Code) Item", itemfont, blackBrush, 15, totalHeight);
                        // Each text line advances the cursor by its measured font height, rounded
                        // up, plus a small gap.
                        totalHeight += (int)Math.Ceiling(g.MeasureString("Item", itemfont).Height) + 5;
                        // Column x positions: 15, 155, 300 and 400 px; the item-name width below
                        // is derived from the first and last.
                        int takeaway = 15;
                        int dineIn = 155;
                        int AC = 300;
                        int roomService = 400;

                        g.DrawString("Takeaway", dineFont, blackBrush, takeaway, totalHeight);
                        g.DrawString("Dine IN", dineFont, blackBrush, dineIn, totalHeight);
                        g.DrawString("AC", dineFont, blackBrush, AC, totalHeight);
                        g.DrawString("Room Service", dineFont, blackBrush, roomService, totalHeight);


                        // Steps past the column-heading row using the dineFont height plus 8 px
                        // before the separator.
                        totalHeight += (int)Math.Ceiling(g.MeasureString("Takeaway", dineFont).Height) + 8;

                        g.DrawLine(thinPen, 15, totalHeight, printWidth - 15, totalHeight);
                        totalHeight += 15;
                        // =========================
                        // ITEMS BY DEPARTMENT
                        // =========================
                        foreach (var group in groupedRows)
                        {
                            string department = group.Key;
                            // Each department block is framed by two thick rules with the
                            // department name between them.
                            totalHeight += 10;

                            g.DrawLine(thickPen, 15, totalHeight, printWidth - 15, totalHeight);
                            totalHeight += 10;
                            // =========================
                            // PRINT DEPARTMENT
                            // =========================
                            g.DrawString(department, departmentFont, blackBrush, 15, totalHeight);

                            totalHeight += (int)Math.Ceiling(
                                g.MeasureString(department, departmentFont).Height) + 5;


                            g.DrawLine(thickPen, 15, totalHeight, printWidth - 15, totalHeight);
                            totalHeight += 10;

                            // =========================
                            // PRINT ITEMS
                            // =========================
                            foreach (var row in group)
                            {
                                // An ID of 12 and name "Tea" give "(12) Tea"; a null ID drops the
                                // bracket part entirely.
                                string item =
                                   (row["ID"] == DBNull.Value ? "" : "(" + row["ID"].ToString().Trim() + ") ") +
                                    (row["Nameas"] == DBNull.Value ? "" : row["Nameas"].ToString().Trim());

                                // A row with both ID and name null produces an empty string and is
                                // skipped without moving the cursor.
                                if (string.IsNullOrWhiteSpace(item))
                                    continue;

                                // Null prices print as "0", so every item still fills all four
                                // price columns.
                                string takeawayText = row["dineio"] == DBNull.Value ? "0" : row["dineio"].ToString().Trim();

                                string dineInText = row["ac"] == DBNull.Value ? "0" : row["ac"].ToString().Trim();

                                // ITEM NAME
                                // =========================
                                int itemWidth = roomService - takeaway - 10;

                                // With the columns above the name box is 400-15-10 = 375 px wide;
                                // long names wrap inside it, and the 200 px box height limits how
                                // much is drawn.
                                RectangleF itemRect = new RectangleF(
                                    15,
                                    totalHeight,
                                    itemWidth,
                                    200);

                                // Measuring with the same width gives the wrapped height, so the
                                // cursor moves past every wrapped line.
                                SizeF itemSize =
                                   g.MeasureString(item, itemfont, itemWidth);

                                g.DrawString(item, itemfont, blackBrush, itemRect);
                                totalHeight +=
    (int)Math.Ceiling(itemSize.Height) + 5;
                                // =========================
                                // PRICE COLUMNS
                                // =========================
                                string takeawayFormatted = "₹ " + takeawayText;
                                // The first two columns show the dineio value and the last two
                                // show the ac value.
                                string dineInFormatted = "₹ " + takeawayText;
                                string roomTakeawayFormatted = "₹ " + dineInText;
                                string roomDineInFormatted = "₹ " + dineInText;
                                g.DrawString(takeawayFormatted, subitemfont, blackBrush, takeaway, totalHeight);
                                g.DrawString(dineInFormatted, subitemfont, blackBrush, dineIn, totalHeight);
                                g.DrawString(roomTakeawayFormatted, subitemfont, blackBrush, AC, totalHeight);
                                g.DrawString(roomDineInFormatted, subitemfont, blackBrush, roomService, totalHeight);


                                // Price row height comes from measuring "0000" in the price font,
                                // plus 15 px spacing before the next item.
                                SizeF dineSize = g.MeasureString("0000", subitemfont);
                                totalHeight += (int)Math.Ceiling(dineSize.Height) + 15;
                            }

                            // =========================
                            // DEPARTMENT FOOTER LINE
                            // =========================
                            totalHeight += 10;
                        }


                        g.DrawLine(thickPen, 15, totalHeight, printWidth - 15, totalHeight);
                        totalHeight += 25;
                    }
                }

                // Final image height is the cursor plus 10 px of bottom padding.
                int finalHeight = totalHeight + 10;

                // The previous image is disposed before replacement so repeated prints do not keep
                // old bitmaps alive.
                if (billBitmap != null)
                {
                    billBitmap.Dispose();
                    billBitmap = null;
                }

                // Sized to the content actually drawn, not to the scratch estimate.
                billBitmap = new Bitmap(printWidth, finalHeight);

                using (Graphics final = Graphics.FromImage(billBitmap))
                {
                    final.Clear(Color.White);
                    // DrawImageUnscaled copies pixels one-to-one, so the result is the top
                    // finalHeight rows of the scratch image, padded with white if it is taller.
                    final.DrawImageUnscaled(listBitmap, 0, 0);
                }

                // The scratch bitmap is no longer needed once its content lives in billBitmap.
                listBitmap.Dispose();
                listBitmap = null;

                PrintDocument pd = new PrintDocument();

                pd.PrinterSettings.PrinterName = bilprinter;
                // Zero margins let the image start at the very edge of the paper.
                pd.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);

                // FIXED PAPER SIZE
                int paperWidth = 312;
                // PaperSize units are hundredths of an inch: 312 by 1100 is 3.12 by 11 inches,
                // while 576 px at 203 DPI is about 2.84 inches wide.
                int paperHeight = 1100;

                PaperSize customSize = new PaperSize(
                    "CustomThermal",
                    paperWidth,
                    paperHeight);

                pd.DefaultPageSettings.PaperSize = customSize;

                // printY is set back to 0 before each job.
                printY = 0;

                // Removing before adding leaves exactly one subscription, since delegates to the
                // same method and target compare equal.
                pd.PrintPage -= new PrintPageEventHandler(Pd_PrintPage);
                pd.PrintPage += new PrintPageEventHandler(Pd_PrintPage);

                // Print raises PrintPage on this thread and returns only after the page events
                // have run.
                pd.Print();

                // Detaching and disposing releases the document once the job has been handed off.
                pd.PrintPage -= new PrintPageEventHandler(Pd_PrintPage);
                pd.Dispose();

                // BeginInvoke queues the focus calls to run after the current message finishes,
                // rather than inside it.
                this.BeginInvoke(new Action(() =>
                {
                    this.Activate();
                    this.BringToFront();
                    this.Focus();
                }));
            }
            catch (Exception ex)
            {
                // Any other failure, such as bitmap allocation or printer setup, lands here and
                // shows its text under a "Printing Failed" heading.
                MessageBox.Show(
                    "Printing Failed:\r\n\r\n" + ex.Message,
                    "Fenrarex POS",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }
    }
}
