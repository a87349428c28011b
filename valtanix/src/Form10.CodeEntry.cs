/*
 * Prints a rendered report page by page to the default printer, and handles keyboard entry of
 * items into the bill grid. Export renders the report into in-memory EMF pages, which CreateStream
 * collects in the shared static list m_streams. Print then replays those pages through PrintPage,
 * using the shared m_currentPageIndex, and DisposePrint closes them, so Export has to run before
 * Print. For item entry, textBox4 takes an item ID. Its Leave lookup fills the item name and the
 * onof flag, textBox1 takes the quantity, and Enter moves toward button2. button2_Click then
 * deletes, updates or appends a row in dataGridView2, recalculating tax from the items table, and
 * calls tt, att and GST.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using Microsoft.Reporting.WinForms;

namespace valtanix
{
    public partial class Form10 : Form
    {
        /// <summary>
        /// Print Report Directly to Printer
        /// </summary>
        /// <param name="report">it needs to be generated </param>
        public static void PrintToPrinter(LocalReport report)
        {
            // Passes print as true to Export, so rendering and printing happen in one call. The
            // rendered streams stay in m_streams until DisposePrint runs.
            Export(report, true);
        }

        /// <summary>
        /// Export Report
        /// </summary>
        /// <param name="report">report is generated</param>
        /// <param name="print">print true for printing</param>
        public static void Export(LocalReport report, bool print = true)
        {
            // The Image renderer is asked for EMF pages 3 by 8.3 inches with zero margins. Each
            // page comes back as a separate stream, which PrintPage later loads as a Metafile.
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

            // A fresh list is created before rendering because CreateStream adds to m_streams and
            // needs it non-null, including after DisposePrint has set it to null.
            m_streams = new List<Stream>();
            // Render calls CreateStream for every stream it needs, so afterwards m_streams holds
            // the pages in the order they were requested. The warnings array is received but not
            // examined.
            report.Render("Image", deviceInfo, CreateStream, out Warning[] warnings);
            // Writing leaves each stream positioned at its end. Resetting to 0 lets the Metafile
            // constructor in PrintPage read the page from the start.
            foreach (Stream stream in m_streams)
                stream.Position = 0;

            // With print false the pages stay in m_streams, so Print can be called later on the
            // same rendering.
            if (print)
            {
                Print();
            }
        }

        /// <summary>
        /// Print the rendered pages on the default printer
        /// </summary>
        public static void Print()
        {
            // Print depends on Export having filled m_streams. After DisposePrint the list is null
            // and this throws until Export runs again.
            if (m_streams == null || m_streams.Count == 0)
                throw new Exception("Error: no stream to print.");
            PrintDocument printDoc = new PrintDocument();
            // IsValid is false when the printer named in the settings, here the default printer,
            // cannot be found, and printing stops with an exception.
            if (!printDoc.PrinterSettings.IsValid)
            {
                throw new Exception("Error: cannot find the default printer.");
            }
            else
            {
                // A new PrintDocument is built on each call, so the handler is attached once per
                // job. The page index must be 0 before Print starts raising PrintPage.
                printDoc.PrintPage += PrintPage;
                m_currentPageIndex = 0;
                // Print raises PrintPage repeatedly until the handler sets HasMorePages to false.
                printDoc.Print();
            }
        }

        /// <summary>
        /// Create Stream For MemoryStream
        /// </summary>
        /// <param name="name"></param>
        /// <param name="fileNameExtension"></param>
        /// <param name="encoding"></param>
        /// <param name="mimeType"></param>
        /// <param name="willSeek"></param>
        /// <returns>return stream</returns>
        public static Stream CreateStream(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
        {
            // Acts as the stream callback passed to Render. The name, extension, encoding, MIME
            // type and seek flag are ignored, and every request gets a new MemoryStream appended
            // to m_streams.
            Stream stream = new MemoryStream();
            m_streams.Add(stream);
            return stream;
        }

        /// <summary>
        /// Handler for PrintPage
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ev"></param>
        public static void PrintPage(object sender, PrintPageEventArgs ev)
        {
            // m_currentPageIndex picks the page drawn by this call and runs from 0 to
            // m_streams.Count - 1 over one job.
            Metafile pageImage = new
               Metafile(m_streams[m_currentPageIndex]);
            // PageBounds covers the whole sheet, while the drawing origin sits at the printer's
            // hard margin. Subtracting the hard margins moves the rectangle back to the sheet
            // edge: with 0.25 inch hard margins, in hundredths of an inch, it starts at (-25,
            // -25).
            Rectangle adjustedRect = new Rectangle(
                ev.PageBounds.Left - (int)ev.PageSettings.HardMarginX,
                 ev.PageBounds.Top - (int)ev.PageSettings.HardMarginY,
                 ev.PageBounds.Width,
                 ev.PageBounds.Height);

            // Draw a white background for the report
            ev.Graphics.FillRectangle(Brushes.White, adjustedRect);

            // Draw the report content
            ev.Graphics.DrawImage(pageImage, adjustedRect);

            // Prepare for the next page. Make sure we haven't hit the end.
            m_currentPageIndex++;
            // With three pages, the third call raises the index to 3, HasMorePages becomes false
            // and the job ends.
            ev.HasMorePages = (m_currentPageIndex < m_streams.Count);
        }


        /// <summary>
        /// Dispose Print
        /// </summary>
        public static void DisposePrint()
        {
            // The null check lets this run when nothing was exported or after an earlier call.
            // Setting the list to null makes a later Print throw until Export runs again.
            if (m_streams != null)
            {
                foreach (Stream stream in m_streams)
                {
                    stream.Close();

                }

                m_streams = null;

            }
        }

        /// <summary>
        /// Accepts only digits in the item ID box and handles Enter. An empty, blank or 0 ID keeps
        /// focus here; otherwise focus moves to the quantity box, which raises textBox4_Leave and
        /// its item lookup.
        /// </summary>
        private void textBox4_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace and Enter (13) pass the filter, so the Enter
            // check below still runs. Any other non-digit key is swallowed.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == 13)
            {
                if (textBox4.Text == "" || textBox4.Text == " " || textBox4.Text == "0")
                {
                    // When systemtype is on, focus is not forced back, but the method still
                    // returns without moving on.
                    if (systemtype != "on") { textBox4.Focus();}
                    return;
                }
                else
                {
                    textBox1.Focus();
                }
            }
        }

        /// <summary>
        /// Quantity box: digits only. On Enter it moves to the price box when the item allows a
        /// typed price (onof is Allow); otherwise it adds the item at once through button2.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == 13)
            {
                if (onof == "Allow")
                {
                    textBox5.Focus();
                }
                else
                {
                    // PerformClick runs button2_Click to completion before the focus call below.
                    button2.PerformClick();
                    if (systemtype != "on")
                    {
                        SelectedTextBox2.Focus();
                    }
                }
            }
        }
        /// <summary>
        /// Runs when the quantity box gains focus. It passes the box to Numpad, highlights it,
        /// records it as SelectedTextBox, and writes 1 when it is empty or a single space, so one
        /// is the default quantity.
        /// </summary>
        private void textBox1_Enter(object sender, EventArgs e)
        {
            Numpad((Control)sender);
            textBox1.BackColor = Color.Yellow;

            SelectedTextBox = sender as TextBox;

            if (textBox1.Text == "" || textBox1.Text == " ")
            {
                textBox1.Text = "1";
            }
        }

        /// <summary>
        /// Runs when focus leaves the ID box. It resets the quantity to 1 and looks up the item by
        /// ID to set label5, textBox3 and onof, then enables price entry only for an item whose
        /// typek is Allow.
        /// </summary>
        private void textBox4_Leave(object sender, EventArgs e)
        {
            closnumpad();
            textBox4.BackColor = Color.White;
            textBox1.Text = "1";
            label5.Visible = true;
            typika = "cod";
            SQLiteConnection con = new
           SQLiteConnection(DatabaseConfig.ConnectionString);
            // The ID goes in as the @id parameter, and rows whose delet column holds the text true
            // are excluded.
            SQLiteCommand cmd = new
           SQLiteCommand("SELECT Nameas,typek FROM items where (delet IS NULL OR delet != 'true') and ID = @id;", con);
            cmd.Parameters.AddWithValue("@id", textBox4.Text);
            // Cleared before the query so that the flag of the previously entered item never
            // carries over to this one.
            onof = "";
            try
            {
                con.Open();
                SQLiteDataReader dr = cmd.ExecuteReader();
                // If no row matches, label5 and textBox3 keep their previous values and onof stays
                // empty. Lookup errors are ignored.
                while (dr.Read())
                {
                    label5.Text = dr["Nameas"].ToString();
                    textBox3.Text = dr["Nameas"].ToString();
                    onof = dr["typek"].ToString();
                }
            }
            catch (Exception) { }
            con.Close();
            // Only the exact text Allow enables label8 and textBox5. Any other typek, including
            // empty, disables them.
            if (onof == "Allow")
            {
                label8.Enabled = true;
                textBox5.Enabled = true;
            }
            else
            {
                label8.Enabled = false;
                textBox5.Enabled = false;
            }
        }
        /// <summary>
        /// Applies the current entry (name in label5, quantity in textBox1, price in textBox5) to
        /// dataGridView2. Quantity 0 deletes the item and renumbers the rest, a name matching an
        /// existing row updates that row, and otherwise a new row is appended. Columns used: 0
        /// serial, 1 name, 3 quantity, 5 pre-tax unit price, 6 line total, 8 kitchen value, 9 tax
        /// amount, 12 entered price, 13 tax per unit; columns 2, 4 and 7 get images from
        /// pictureBox2 to pictureBox4.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // aa is a marker. The update branch replaces label6 when it finds and rereads a
            // matching row, so label6 still being aa afterwards means a new row must be appended.
            label6 = "aa";

            // This only moves focus; execution continues to the checks below.
            if (label5.Text == "0")
            {
                if (systemtype != "on")
                {
                    SelectedTextBox2.Focus(); 
                }
            }
            // textBox3 holds the item name set by a successful ID lookup. When it is empty the
            // method stops with a warning and leaves the entry fields as they are.
            if (textBox3.Text == "" || textBox3.Text == " ")
            {
                MessageBox.Show("Please Enter Item Code.", "Fenrarex FC", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                // Quantity 0 is a delete request for the item named in label5, matched on column
                // 1.
                if (textBox1.Text == "0")
                {
                    for (int o = 0; o < dataGridView2.Rows.Count; o++)
                    {
                        if (label5.Text == dataGridView2.Rows[o].Cells[1].Value.ToString())
                        {
                            string cost = dataGridView2.Rows[o].Cells[1].Value.ToString();
                            dataGridView2.Rows.RemoveAt(o);
                            // dataGridView1 holds item names in column 0. Rows equal to the
                            // removed name are deleted there as well.
                            for (int ss = 0; ss < dataGridView1.Rows.Count; ss++)
                            {
                                if (dataGridView1.Rows[ss].Cells[0].Value.ToString() == cost)
                                {
                                    dataGridView1.Rows.RemoveAt(ss);
                                }
                            }
                            // label38 is the running serial counter and restarts at 0, so each
                            // remaining row is given the next serial (1, 2, 3…) and rewritten with
                            // freshly looked-up tax. A row keeps its old values when the stock
                            // prompt is declined or its gsttype is neither Include nor Exclude.
                            label38 = "0";
                            for (int z = 0; z < dataGridView2.Rows.Count; z++)
                            {
                                string nimi = dataGridView2.Rows[z].Cells[1].Value.ToString();
                                string skor = dataGridView2.Rows[z].Cells[3].Value.ToString();
                                string tim = dataGridView2.Rows[z].Cells[5].Value.ToString();
                                string tik = dataGridView2.Rows[z].Cells[6].Value.ToString();
                                string koja = dataGridView2.Rows[z].Cells[8].Value.ToString();
                                string budim = dataGridView2.Rows[z].Cells[12].Value.ToString();
                                string meri = (Convert.ToInt32(label38) + 1).ToString();
                                label38 = meri;

                                // The stock and GST fields are reset before each lookup, so a name
                                // with no matching item leaves gstype empty and the row unchanged.
                                prestosc = "0"; minsto = "0"; stoc = ""; theor = ""; gstype = "";
                                SQLiteConnection con3 = new
                                SQLiteConnection(DatabaseConfig.ConnectionString);
                                SQLiteCommand cmd3 = new
                               SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @name;", con3);
                                cmd3.Parameters.AddWithValue("@name", nimi);

                                try
                                {
                                    con3.Open();
                                    SQLiteDataReader dr3 = cmd3.ExecuteReader();
                                    while (dr3.Read())
                                    {
                                        label48 = dr3["tax"].ToString();
                                        prestosc = dr3["stocks"].ToString();
                                        stoc = dr3["nostocnobil"].ToString();
                                        theor = dr3["stockstatus"].ToString();
                                        minsto = dr3["minstock"].ToString();
                                        gstype = dr3["gsttype"].ToString();
                                    }
                                }
                                catch (Exception) { }
                                con3.Close();
                                // When takwgst is off the rate is forced to 0, so both GST
                                // branches below give a tax of 0.00.
                                if (takwgst == "off")
                                {
                                    label48 = "0";
                                }

                                // The three picture boxes are saved in their own raw format to
                                // byte arrays for image columns 2, 4 and 7.
                                MemoryStream ms = new MemoryStream();
                                pictureBox2.Image.Save(ms, pictureBox2.Image.RawFormat);
                                byte[] image = ms.ToArray();
                                MemoryStream ms1 = new MemoryStream();
                                pictureBox3.Image.Save(ms1, pictureBox3.Image.RawFormat);
                                byte[] image1 = ms1.ToArray();
                                MemoryStream ms2 = new MemoryStream();
                                pictureBox4.Image.Save(ms2, pictureBox4.Image.RawFormat);
                                byte[] image2 = ms2.ToArray();

                                // Blank stock or minimum values become 0, so the decimal
                                // conversions below do not fail on empty text.
                                if (prestosc == "" || prestosc == " ")
                                {
                                    prestosc = "0";
                                }
                                if (minsto == "" || minsto == " ")
                                {
                                    minsto = "0";
                                }

                                // Stock status colours: green when stock is above the minimum,
                                // blue when it is below the minimum but not negative, red when
                                // negative. When stock equals the minimum (stock 5, minimum 5) no
                                // colour is set and the previous one stays.
                                if (theor == "Stock On")
                                {
                                    label26.Text = "Last Added : " + nimi + "______Stock : " + prestosc;
                                    if (Convert.ToDecimal(prestosc) > Convert.ToDecimal(minsto))
                                    {
                                        label26.BackColor = Color.FromArgb(24, 183, 55);
                                    }
                                    if (Convert.ToDecimal(prestosc) < Convert.ToDecimal(minsto)
                                        && Convert.ToDecimal(prestosc) >= 0)
                                    {
                                        label26.BackColor = Color.FromArgb(26, 96, 161);
                                    }
                                    if (Convert.ToDecimal(prestosc) < 0)
                                    {
                                        label26.BackColor = Color.Red;
                                    }
                                }
                                else
                                {
                                    label26.Text = "Last Added : " + nimi;
                                    label26.BackColor =  Color.Black;
                                }

                                // Include means the price already contains tax, so tax is taken
                                // back out. Price 118, quantity 2 and rate 18 give total 236.00,
                                // divisor 118, tax 236 / 118 × 18 = 36, shown total 236.00 and tax
                                // per unit 18.00.
                                if (gstype == "Include")
                                {
                                    string total_amt = (Convert.ToDecimal(budim) * Convert.ToDecimal(skor)).ToString("0.00");
                                    double bel = Convert.ToDouble(label48) + 100;
                                    double zero = (Convert.ToDouble(total_amt) / bel) * Convert.ToDouble(label48);
                                    // Math.Round gives a whole number and rounds halves to the
                                    // nearest even value, so 236.50 becomes 236.00 and 237.50
                                    // becomes 238.00.
                                    string total_amt1 = Math.Round(Convert.ToDecimal(total_amt)).ToString("0.00");
                                    string gf1 = (Convert.ToDecimal(zero) / Convert.ToDecimal(skor)).ToString("0.00");

                                    // With nostocnobil on, a quantity above the stock opens a
                                    // prompt whose default button is No. The row changes only if
                                    // AllowZeroStockBilling is on and the answer is Yes.
                                    if (stoc == "on" && Convert.ToDecimal(skor) > Convert.ToDecimal(prestosc))
                                    {
                                        DialogResult kk = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                                        if (AllowZeroStockBilling == "on" && kk == DialogResult.Yes)
                                        {
                                            dataGridView2.Rows[z].SetValues(meri, nimi, image, skor, image1, tim, total_amt1,
                                            image2, koja, zero, "", "", budim, gf1);
                                        }
                                    }
                                    else
                                    {
                                        dataGridView2.Rows[z].SetValues(meri, nimi, image, skor, image1, tim, total_amt1,
                                                                   image2, koja, zero, "", "", budim, gf1);
                                    }
                                }
                                else if (gstype == "Exclude")
                                {
                                    // Exclude adds tax on top of the column 5 price. Quantity 2 at
                                    // 100 and rate 18 give total 200, tax 36, line total 236.00
                                    // and tax per unit 18.00.
                                    string total_amt = (Convert.ToDecimal(skor) * Convert.ToDecimal(tim)).ToString();
                                    double ghj = Convert.ToDouble(label48);
                                    double sdf = Convert.ToDouble(total_amt) * ghj / 100;
                                    tik = Math.Round(Convert.ToDouble(total_amt) + Convert.ToDouble(sdf)).ToString("0.00");
                                    string gf1 = (Convert.ToDecimal(sdf) / Convert.ToDecimal(skor)).ToString("0.00");

                                    if (stoc == "on" && Convert.ToDecimal(skor) > Convert.ToDecimal(prestosc))
                                    {
                                        DialogResult kk = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                                        if (AllowZeroStockBilling == "on" && kk == DialogResult.Yes)
                                        {
                                            dataGridView2.Rows[z].SetValues(meri, nimi, image, skor, image1, tim, tik,
                                        image2, koja, sdf, "", "", budim, gf1);
                                        }
                                    }
                                    else
                                    {
                                        dataGridView2.Rows[z].SetValues(meri, nimi, image, skor, image1, tim, tik,
                                        image2, koja, sdf, "", "", budim, gf1);
                                    }
                                }
                            }
                            // Runs once per deleted row, after renumbering, and then the entry
                            // boxes are cleared. The outer loop keeps scanning for further rows
                            // with the same name.
                            tt();
                            att();
                            label22.Text = dataGridView2.Rows.Count.ToString();
                            GST();

                            this.textBox1.Text = "";
                            this.textBox4.Text = "";
                            this.label5.Visible = false;
                        }
                    }
                    // The delete path returns here, so the cleanup at the end of the method
                    // (clearing textBox3, refocusing, scrolling) does not run for it.
                    return;
                }
                else
                {
                    // An empty or blank quantity leaves the grid untouched, but the cleanup at the
                    // end still runs.
                    if (textBox1.Text == "" || textBox1.Text == " ") { }
                    else
                    {
                        for (int o = 0; o < dataGridView2.Rows.Count; o++)
                        {
                            // An existing row carries this name, so it is rewritten in place with
                            // the new quantity and price instead of a second row being added.
                            if (label5.Text == dataGridView2.Rows[o].Cells[1].Value.ToString())
                            {
                                prestosc = "0"; stoc = ""; theor = ""; gstype = "";
                                SQLiteConnection con1 = new
                                SQLiteConnection(DatabaseConfig.ConnectionString);
                                SQLiteCommand cmd1 = new
                               SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @name;", con1);
                                cmd1.Parameters.AddWithValue("@name", label5.Text);

                                try
                                {
                                    con1.Open();
                                    SQLiteDataReader dr1 = cmd1.ExecuteReader();
                                    while (dr1.Read())
                                    {
                                        // ToInt32 drops leading zeros, so 007 is stored as 7.
                                        // Replacing label6 here is what prevents the append branch
                                        // further down.
                                        label9 = Convert.ToInt32(textBox1.Text).ToString();
                                        // The entered price in textBox5 may have decimals.
                                        label6 = (Convert.ToDecimal(textBox5.Text) * Convert.ToDecimal(label9)).ToString();
                                        label34 = dr1["kitchen"].ToString();
                                        label48 = dr1["tax"].ToString();
                                        prestosc = dr1["stocks"].ToString();
                                        stoc = dr1["nostocnobil"].ToString();
                                        theor = dr1["stockstatus"].ToString();
                                        minsto = dr1["minstock"].ToString();
                                        gstype = dr1["gsttype"].ToString();
                                    }
                                }
                                catch (Exception) { }
                                con1.Close();
                                if (takwgst == "off")
                                {
                                    label48 = "0";
                                }
                                // The existing serial in column 0 and kitchen value in column 8
                                // are kept. The kitchen value just read into label34 is not
                                // written to this row.
                                string server = dataGridView2.Rows[o].Cells[0].Value.ToString();
                                string aaa = dataGridView2.Rows[o].Cells[8].Value.ToString();

                                MemoryStream ms = new MemoryStream();
                                pictureBox2.Image.Save(ms, pictureBox2.Image.RawFormat);
                                byte[] image = ms.ToArray();

                                MemoryStream ms1 = new MemoryStream();
                                pictureBox3.Image.Save(ms1, pictureBox3.Image.RawFormat);
                                byte[] image1 = ms1.ToArray();

                                MemoryStream ms2 = new MemoryStream();
                                pictureBox4.Image.Save(ms2, pictureBox4.Image.RawFormat);
                                byte[] image2 = ms2.ToArray();


                                if (prestosc == "" || prestosc == " ")
                                {
                                    prestosc = "0";
                                }
                                if (minsto == "" || minsto == " ")
                                {
                                    minsto = "0";
                                }

                                // This is the same tax extraction as in the delete path, applied
                                // to the typed price. gf is the unit price minus tax per unit,
                                // rounded: price 118 at rate 18 gives tax per unit 18.00 and gf
                                // 100.
                                if (gstype == "Include")
                                {
                                    string total_amt = (Convert.ToDecimal(textBox5.Text) * Convert.ToDecimal(label9)).ToString("0.00");
                                    double bel = Convert.ToDouble(label48) + 100;
                                    double zero = (Convert.ToDouble(total_amt) / bel) * Convert.ToDouble(label48);
                                    string total_amt1 = Math.Round(Convert.ToDecimal(total_amt)).ToString("0.00");
                                    string gf1 = (Convert.ToDecimal(zero) / Convert.ToDecimal(label9)).ToString("0.00");
                                    string gf = Math.Round(Convert.ToDecimal(textBox5.Text) - Convert.ToDecimal(gf1)).ToString("0");

                                    if (stoc == "on" && Convert.ToDecimal(label9) > Convert.ToDecimal(prestosc))
                                    {
                                        DialogResult zxc = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                                        if (AllowZeroStockBilling == "on" && zxc == DialogResult.Yes)
                                        {
                                            // tt, att and GST run only when the row is actually
                                            // rewritten. Declining the stock prompt skips both the
                                            // update and those calls.
                                            dataGridView2.Rows[o].SetValues(server, label5.Text, image, label9, image1, gf, total_amt1,
                                            image2, aaa, zero, "", "", textBox5.Text, gf1);

                                            tt();
                                            att();
                                            label22.Text = dataGridView2.Rows.Count.ToString();
                                            GST();
                                        }
                                    }
                                    else
                                    {
                                        dataGridView2.Rows[o].SetValues(server, label5.Text, image, label9, image1, gf, total_amt1,
                                        image2, aaa, zero, "", "", textBox5.Text, gf1);

                                        tt();
                                        att();
                                        label22.Text = dataGridView2.Rows.Count.ToString();
                                        GST();
                                    }
                                }
                                else if (gstype == "Exclude")
                                {
                                    // label6 ends up as the rounded line total with tax. Quantity
                                    // 3 at 50 and rate 5 give total 150, tax 7.5, and label6
                                    // 158.00, because 157.5 rounds to the even 158.
                                    string total_amt = (Convert.ToDecimal(label9) * Convert.ToDecimal(textBox5.Text)).ToString();
                                    double ghj = Convert.ToDouble(label48);
                                    double sdf = Convert.ToDouble(total_amt) * ghj / 100;
                                    label6 = Math.Round(Convert.ToDouble(total_amt) + Convert.ToDouble(sdf)).ToString("0.00");
                                    string gf1 = (Convert.ToDecimal(sdf) / Convert.ToDecimal(label9)).ToString("0.00");

                                    if (stoc == "on" && Convert.ToDecimal(label9) > Convert.ToDecimal(prestosc))
                                    {
                                        DialogResult zxc = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                                        if (AllowZeroStockBilling == "on" && zxc == DialogResult.Yes)
                                        {
                                            dataGridView2.Rows[o].SetValues(server, label5.Text, image, label9, image1, textBox5.Text, label6,
                                            image2, aaa, sdf, "", "", textBox5.Text, gf1);

                                            tt();
                                            att();
                                            label22.Text = dataGridView2.Rows.Count.ToString();
                                            GST();
                                        }
                                    }
                                    else
                                    {
                                        dataGridView2.Rows[o].SetValues(server, label5.Text, image, label9, image1, textBox5.Text, label6,
                                        image2, aaa, sdf, "", "", textBox5.Text, gf1);

                                        tt();
                                        att();
                                        label22.Text = dataGridView2.Rows.Count.ToString();
                                        GST();
                                    }
                                }

                                // Same stock colouring as in the delete path, applied after the
                                // update whether or not the stock prompt allowed it.
                                if (theor == "Stock On")
                                {
                                    label26.Text = "Last Added : " + label5.Text + "______Stock : " + prestosc;
                                    if (Convert.ToDecimal(prestosc) > Convert.ToDecimal(minsto))
                                    {
                                        label26.BackColor = Color.FromArgb(24, 183, 55);
                                    }
                                    if (Convert.ToDecimal(prestosc) < Convert.ToDecimal(minsto)
                                        && Convert.ToDecimal(prestosc) >= 0)
                                    {
                                        label26.BackColor = Color.FromArgb(26, 96, 161);
                                    }
                                    if (Convert.ToDecimal(prestosc) < 0)
                                    {
                                        label26.BackColor = Color.Red;
                                    }
                                }
                                else
                                {
                                    label26.Text = "Last Added : " + label5.Text;
                                    label26.BackColor = Color.Black;
                                }
                            }
                        }

                        // label6 still being aa means the loop above never replaced it, as when no
                        // row carries this name, so the item is appended as a new line.
                        if (label6=="aa")
                        {
                            prestosc = "0"; stoc = ""; gstype = ""; theor = "";
                            SQLiteConnection con1 = new
                            SQLiteConnection(DatabaseConfig.ConnectionString);
                            SQLiteCommand cmd1 = new
                           SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @name;", con1);
                            cmd1.Parameters.AddWithValue("@name", label5.Text);

                            try
                            {
                                con1.Open();
                                SQLiteDataReader dr1 = cmd1.ExecuteReader();
                                while (dr1.Read())
                                {
                                    label6 = (Convert.ToDecimal(textBox5.Text) * Convert.ToInt32(textBox1.Text)).ToString();
                                    label34 = dr1["kitchen"].ToString();
                                    label48 = dr1["tax"].ToString();
                                    prestosc = dr1["stocks"].ToString();
                                    stoc = dr1["nostocnobil"].ToString();
                                    theor = dr1["stockstatus"].ToString();
                                    minsto = dr1["minstock"].ToString();
                                    gstype = dr1["gsttype"].ToString();
                                }
                            }
                            catch (Exception) { }
                            con1.Close();
                            if (takwgst == "off")
                            {
                                label48 = "0";
                            }
                            // The new row takes the next serial: with label38 at 4, the row is
                            // numbered 5 and label38 becomes 5.
                            string meri = (Convert.ToInt32(label38) + 1).ToString();
                            label38 = meri;

                            MemoryStream ms = new MemoryStream();
                            pictureBox2.Image.Save(ms, pictureBox2.Image.RawFormat);
                            byte[] image = ms.ToArray();
                            MemoryStream ms1 = new MemoryStream();
                            pictureBox3.Image.Save(ms1, pictureBox3.Image.RawFormat);
                            byte[] image1 = ms1.ToArray();
                            MemoryStream ms2 = new MemoryStream();
                            pictureBox4.Image.Save(ms2, pictureBox4.Image.RawFormat);
                            byte[] image2 = ms2.ToArray();

                            if (prestosc == "" || prestosc == " ")
                            {
                                prestosc = "0";
                            }
                            if (minsto == "" || minsto == " ")
                            {
                                minsto = "0";
                            }

                            if (theor == "Stock On")
                            {
                                label26.Text = "Last Added : " + label5.Text + "______Stock : " + prestosc;
                                if (Convert.ToDecimal(prestosc) > Convert.ToDecimal(minsto))
                                {
                                    label26.BackColor = Color.FromArgb(24, 183, 55);
                                }
                                if (Convert.ToDecimal(prestosc) < Convert.ToDecimal(minsto)
                                    && Convert.ToDecimal(prestosc) >= 0)
                                {
                                    label26.BackColor = Color.FromArgb(26, 96, 161);
                                }
                                if (Convert.ToDecimal(prestosc) < 0)
                                {
                                    label26.BackColor = Color.Red;
                                }
                            }
                            else
                            {
                                label26.Text = "Last Added : " + label5.Text;
                                label26.BackColor = Color.Black;
                            }

                            // Column 5 gets the rounded pre-tax unit price gf and column 12 the
                            // typed price. Price 59 at rate 18 with quantity 1 gives tax 9, gf1
                            // 9.00 and gf 50.
                            if (gstype == "Include")
                            {
                                string total_amt = (Convert.ToDecimal(textBox5.Text) * Convert.ToDecimal(textBox1.Text)).ToString("0.00");
                                double bel = Convert.ToDouble(label48) + 100;
                                double zero = (Convert.ToDouble(total_amt) / bel) * Convert.ToDouble(label48);
                                string total_amt1 = Math.Round(Convert.ToDecimal(total_amt)).ToString("0.00");
                                string gf1 = (Convert.ToDecimal(zero) / Convert.ToDecimal(textBox1.Text)).ToString("0.00");
                                string gf = Math.Round(Convert.ToDecimal(textBox5.Text) - Convert.ToDecimal(gf1)).ToString("0");

                                if (stoc == "on" && Convert.ToDecimal(textBox1.Text) > Convert.ToDecimal(prestosc))
                                {
                                    DialogResult zxc = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                                    if (AllowZeroStockBilling == "on" && zxc == DialogResult.Yes)
                                    {
                                        // Each append also adds the kitchen value to dataGridView5
                                        // and the name to dataGridView1, so every new bill line
                                        // has an entry in all three grids.
                                        dataGridView2.Rows.Add(meri, label5.Text, image, textBox1.Text, image1, gf, total_amt1,
                                    image2, label34, zero, "", "", textBox5.Text, gf1);
                                        dataGridView5.Rows.Add(label34);
                                        dataGridView1.Rows.Add(label5.Text);
                                    }
                                }
                                else
                                {
                                    dataGridView2.Rows.Add(meri, label5.Text, image, textBox1.Text, image1, gf, total_amt1,
                                    image2, label34, zero, "", "", textBox5.Text, gf1);
                                    dataGridView5.Rows.Add(label34);
                                    dataGridView1.Rows.Add(label5.Text);
                                }
                            }
                            else if (gstype == "Exclude")
                            {
                                // Columns 5 and 12 both receive the typed pre-tax price, and
                                // column 6 the rounded total with tax held in label6.
                                string total_amt = (Convert.ToDecimal(textBox1.Text) * Convert.ToDecimal(textBox5.Text)).ToString();
                                double ghj = Convert.ToDouble(label48);
                                double sdf = Convert.ToDouble(total_amt) * ghj / 100;
                                label6 = Math.Round(Convert.ToDouble(total_amt) + Convert.ToDouble(sdf)).ToString("0.00");
                                string gf1 = (Convert.ToDecimal(sdf) / Convert.ToDecimal(textBox1.Text)).ToString("0.00");

                                if (stoc == "on" && Convert.ToDecimal(textBox1.Text) > Convert.ToDecimal(prestosc))
                                {
                                    DialogResult zxc = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                                    if (AllowZeroStockBilling == "on" && zxc == DialogResult.Yes)
                                    {
                                        dataGridView2.Rows.Add(meri, label5.Text, image, textBox1.Text, image1, textBox5.Text, label6,
                                        image2, label34, sdf, "", "", textBox5.Text, gf1);
                                        dataGridView5.Rows.Add(label34);
                                        dataGridView1.Rows.Add(label5.Text);
                                    }
                                }
                                else
                                {
                                    dataGridView2.Rows.Add(meri, label5.Text, image, textBox1.Text, image1, textBox5.Text, label6,
                                        image2, label34, sdf, "", "", textBox5.Text, gf1);
                                    dataGridView5.Rows.Add(label34);
                                    dataGridView1.Rows.Add(label5.Text);
                                }
                            }

                            // These calls follow every append attempt, including when the stock
                            // prompt was declined and no row was added.
                            tt();
                            att();
                            label22.Text = dataGridView2.Rows.Count.ToString();
                            GST();
                        }
                    }
                }
            }

            // Common end for the update, append and empty-quantity cases: entry boxes are cleared
            // for the next item and the grid scrolls to its last row.
            this.textBox1.Text = "";
            this.textBox4.Text = "";
            if (systemtype != "on")
            {
                SelectedTextBox2.Focus();
            }
            this.textBox3.Text = "";
            this.label5.Visible = false;
            // The row-count check avoids setting the first displayed row to -1 on an empty grid.
            if (dataGridView2.Rows.Count != 0)
                dataGridView2.FirstDisplayedScrollingRowIndex = dataGridView2.RowCount - 1;
        }

        /// <summary>
        /// Opens Form11 modelessly, passing this form to its constructor, and keeps it above other
        /// windows.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Form11 objFrm = new Form11(this);
            objFrm.TopMost = true;
            objFrm.Show();
        }
    }
}
