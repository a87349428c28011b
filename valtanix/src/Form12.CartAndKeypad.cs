/*
 * Handles the cart grid's row buttons and the on-screen keypad of the billing form. Each cart
 * action ("sub", "add", "close") reads the item's tax rate, stock and GST mode from the SQLite
 * items table by name. It then recomputes the row amounts for the "Include" or "Exclude" tax mode,
 * writes them back with SetValues, and afterwards calls tt, att and GST and refreshes the row
 * count in label22. The keypad handlers type into SelectedTextBox, which the textbox Enter
 * handlers set. PrintPage draws one metafile from m_streams per call, moving the shared
 * m_currentPageIndex forward.
 */
using Guna.UI2.WinForms;
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Rectangle = System.Drawing.Rectangle;

namespace valtanix
{
    public partial class Form12 : Form
    {
        /// <summary>
        /// Dispatches on the Name of the clicked column and always works on the row of
        /// dataGridView2.CurrentCell, not e.RowIndex. The row cells are: 0 serial number, 1 item
        /// name, 2/4/7 images, 3 quantity, 5 rate, 6 line amount, 8 a value carried over unchanged,
        /// 9 tax amount, 12 rate used in Include mode, 13 tax per unit.
        /// </summary>
        private void dataGridView2_CellContentClick_1(object sender, DataGridViewCellEventArgs e)
        {
            // "sub" lowers the quantity by one. A quantity that reaches exactly zero removes the
            // row and rebuilds the whole cart; any other result updates only this row.
            if (dataGridView2.Columns[e.ColumnIndex].Name == "sub")
            {
                if (systemtype == "on")
                {
                    buttonsound();
                }
                int c = dataGridView2.CurrentCell.RowIndex;

                // Example: a quantity of 3 becomes 2 and takes the update branch, while 1 becomes
                // 0 and takes the removal branch. Only an exact zero counts, so a quantity of 0.5
                // becomes -0.5 and is updated rather than removed.
                double b = Convert.ToDouble(dataGridView2.Rows[c].Cells[3].Value) - 1;

                if (b == 0)
                {
                    // The item name is read before RemoveAt, because the row is gone afterwards.
                    // It is then used to drop the rows of dataGridView1 whose first cell holds
                    // that name.
                    string d1 = dataGridView2.Rows[c].Cells[1].Value.ToString();
                    dataGridView2.Rows.RemoveAt(c);
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        if (dataGridView1.Rows[i].Cells[0].Value.ToString() == d1)
                        {
                            dataGridView1.Rows.RemoveAt(i);
                        }
                    }
                    // label38 is a string counter. It is reset to "0" and raised once per
                    // remaining row, so the rows are renumbered 1, 2, 3… in grid order after the
                    // removal.
                    label38 = "0";

                    // Every remaining row is rebuilt. Its tax data is read again from the
                    // database, its amounts are recomputed, and its new serial number m is written
                    // in cell 0.
                    for (int i = 0; i < dataGridView2.Rows.Count; i++)
                    {
                        string b1 = dataGridView2.Rows[i].Cells[1].Value.ToString();
                        string a = dataGridView2.Rows[i].Cells[3].Value.ToString();
                        string a2 = dataGridView2.Rows[i].Cells[5].Value.ToString();

                        string a3 = dataGridView2.Rows[i].Cells[6].Value.ToString();
                        string a4 = dataGridView2.Rows[i].Cells[8].Value.ToString();
                        string a44 = dataGridView2.Rows[i].Cells[12].Value.ToString();

                        string m = (Convert.ToInt32(label38) + 1).ToString();
                        label38 = m;

                        // These fields are cleared before each lookup, so an item name with no
                        // matching row leaves gstype empty. In that case neither branch below
                        // rewrites the row. label48 is not reset here, so it keeps the value from
                        // the previous lookup.
                        prestosc = "0";
                        stoc = "";
                        gstype = "";

                        // The lookup skips items whose delet flag is 'true'. If several rows share
                        // the name, the loop keeps the values of the last one read. Any database
                        // exception is swallowed, leaving the values set just above.
                        SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);

                        SQLiteCommand sql = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @name;", conn);
                        sql.Parameters.AddWithValue("@name", b1);
                        SQLiteDataReader write;
                        try
                        {
                            conn.Open();
                            write = sql.ExecuteReader();
                            while (write.Read())
                            {
                                label48 = write["tax"].ToString();
                                prestosc = write["stocks"].ToString();
                                stoc = write["nostocnobil"].ToString();
                                minsto = write["minstock"].ToString();
                                gstype = write["gsttype"].ToString();
                            }
                        }
                        catch (Exception ex) { }
                        conn.Close();

                        // With pickugst set to "off", the tax rate becomes zero for all amounts
                        // below, so the tax portion becomes 0 and the Exclude amount equals the
                        // plain net amount.
                        if (pickugst == "off")
                        {
                            label48 = "0";
                        }

                        // The three picture boxes are saved in their own raw format and the bytes
                        // fill the image cells 2, 4 and 7 of the row. A picture box with no image
                        // would throw here.
                        MemoryStream ms = new MemoryStream();
                        pictureBox2.Image.Save(ms, pictureBox2.Image.RawFormat);
                        byte[] photo_aray1 = ms.ToArray();

                        MemoryStream ms4 = new MemoryStream();
                        pictureBox3.Image.Save(ms4, pictureBox3.Image.RawFormat);
                        byte[] photo_aray4 = ms4.ToArray();

                        MemoryStream ms7 = new MemoryStream();
                        pictureBox4.Image.Save(ms7, pictureBox4.Image.RawFormat);
                        byte[] photo_aray7 = ms7.ToArray();



                        // Include mode treats the cell-12 rate as already containing tax. Example:
                        // rate 118, quantity 2, tax 18 gives an amount of 236.00 and a tax part of
                        // 236 / 118 × 18 = 36. Cell 6 gets 236.00, cell 9 gets 36 and cell 13 gets
                        // 36 / 2 = 18.00.
                        if (gstype == "Include")
                        {
                            string CalculateNumbers =(Convert.ToDecimal(a44)* Convert.ToDecimal(a)).ToString("0.00");
                            double i9 = Convert.ToDouble(label48) + 100;
                            double i8 = Convert.ToDouble(CalculateNumbers) / i9 * Convert.ToDouble(label48);
                            // Despite its name, this is the line amount rounded to a whole number;
                            // decimal Math.Round rounds halves to even, so 236.50 becomes 236.00.
                            string taxvalue =Math.Round(Convert.ToDecimal(CalculateNumbers)).ToString("0.00");
                            string ogst =(Convert.ToDecimal(i8)/ Convert.ToDecimal(a)).ToString("0.00");

                            dataGridView2.Rows[i].SetValues(m, b1, photo_aray1, a, photo_aray4, a2, taxvalue, photo_aray7, a4, i8, "", "", a44, ogst);
                        }
                        else if (gstype == "Exclude")
                        {
                            string net =( Convert.ToDecimal(a) * Convert.ToDecimal(a2)).ToString();
                            double tax = Convert.ToDouble(label48);
                            double Tax_Value = Convert.ToDouble(net) * tax / 100;
                            net = Math.Round(Convert.ToDecimal(net) + Convert.ToDecimal(Tax_Value)).ToString("0.00");
                           string  ogst =(Convert.ToDecimal(Tax_Value) /Convert.ToDecimal(a)).ToString("0.00");

                            dataGridView2.Rows[i].SetValues(m, b1, photo_aray1, a, photo_aray4, a2, net, photo_aray7, a4, Tax_Value, "", "", a44, ogst);
                        }
                    }

                    // These calls run only after every row has been rewritten, so they see the
                    // renumbered, recomputed grid.
                    tt();
                    att();
                    
                    label22.Text = dataGridView2.Rows.Count.ToString();

                    GST();
                }
                else
                {
                    // Update branch for a quantity still not zero. Only row c is rewritten, with
                    // the new quantity b. The serial number, name and cell-8 value are carried
                    // over as read.
                    double NetRate = Convert.ToDouble(dataGridView2.Rows[c].Cells[6].Value);
                    double captureitemsrate = Convert.ToDouble(dataGridView2.Rows[c].Cells[5].Value);
                    string taxvalue = dataGridView2.Rows[c].Cells[8].Value.ToString();

                    string SNO1 = dataGridView2.Rows[c].Cells[0].Value.ToString();
                    string ITN1 = dataGridView2.Rows[c].Cells[1].Value.ToString();
                    string cmrate= dataGridView2.Rows[c].Cells[12].Value.ToString();
                    prestosc = "0";
                    minsto = "0";
                    stoc = "";


                    gstype = "";

                    SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);

                    SQLiteCommand sql = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @name;", conn);
                    sql.Parameters.AddWithValue("@name", ITN1);
                    SQLiteDataReader write;
                    try
                    {
                        conn.Open();
                        write = sql.ExecuteReader();
                        while (write.Read())
                        {
                            label48 = write["tax"].ToString();
                            prestosc = write["stocks"].ToString();
                            stoc = write["nostocnobil"].ToString();
                            minsto = write["minstock"].ToString();
                            gstype = write["gsttype"].ToString();
                        }
                    }
                    catch (Exception ex) { }
                    conn.Close();

                    if (pickugst == "off")
                    {
                        label48 = "0";
                    }

                    MemoryStream ms = new MemoryStream();
                    pictureBox2.Image.Save(ms, pictureBox2.Image.RawFormat);
                    byte[] photo_aray1 = ms.ToArray();

                    MemoryStream ms4 = new MemoryStream();
                    pictureBox3.Image.Save(ms4, pictureBox3.Image.RawFormat);
                    byte[] photo_aray4 = ms4.ToArray();

                    MemoryStream ms7 = new MemoryStream();
                    pictureBox4.Image.Save(ms7, pictureBox4.Image.RawFormat);
                    byte[] photo_aray7 = ms7.ToArray();


                    // Same Include formula as in the rebuild loop, but using the new quantity b.
                    // Example: rate 118, tax 18, quantity 3→2 gives 236.00 and a tax of 36.
                    if (gstype == "Include")
                    {
                        string CalculateNumbers = (Convert.ToDecimal(cmrate) * Convert.ToDecimal(b)).ToString("0.00");
                        double i9 = Convert.ToDouble(label48) + 100;
                        double i8 = Convert.ToDouble(CalculateNumbers) / i9 * Convert.ToDouble(label48);
                        string taxvalue1 =Math.Round(Convert.ToDecimal(CalculateNumbers)).ToString("0.00");
                        string ogst = (Convert.ToDecimal(i8) /Convert.ToDecimal(b)).ToString("0.00");
                        dataGridView2.Rows[c].SetValues(SNO1, ITN1, photo_aray1, b, photo_aray4, captureitemsrate, taxvalue1, photo_aray7, taxvalue, i8, "", "", cmrate, ogst);
                    }
                    else if (gstype == "Exclude")
                    {
                        string net = (Convert.ToDecimal(b) * Convert.ToDecimal(captureitemsrate)).ToString();
                        double tax = Convert.ToDouble(label48);
                        double Tax_Value = Convert.ToDouble(net) * tax / 100;
                        string taxvalue2 =Math.Round(Convert.ToDecimal(net) + Convert.ToDecimal(Tax_Value)).ToString("0.00");
                        string ogst = (Convert.ToDecimal(Tax_Value)/Convert.ToDecimal(b)).ToString("0.00");

                        dataGridView2.Rows[c].SetValues(SNO1, ITN1, photo_aray1, b, photo_aray4, captureitemsrate, taxvalue2, photo_aray7, taxvalue, Tax_Value, "", "", cmrate, ogst);
                    }

                    

                    tt();
                    att();
                   
                    label22.Text = dataGridView2.Rows.Count.ToString();

                    GST();
                }
            }
            // "add" raises the quantity by one. Unlike the other branches, it also reads
            // stockstatus to show a stock status line in label26.
            if (dataGridView2.Columns[e.ColumnIndex].Name == "add")
            {
                if (systemtype == "on")
                {
                    buttonsound();
                }
                int c = dataGridView2.CurrentCell.RowIndex;

                double b = Convert.ToDouble(dataGridView2.Rows[c].Cells[3].Value) + 1;
                double NetRate = Convert.ToDouble(dataGridView2.Rows[c].Cells[6].Value);
                double captureitemsrate = Convert.ToDouble(dataGridView2.Rows[c].Cells[5].Value);
                string taxvalue = dataGridView2.Rows[c].Cells[8].Value.ToString();
                string SNO1 = dataGridView2.Rows[c].Cells[0].Value.ToString();
                string ITN1 = dataGridView2.Rows[c].Cells[1].Value.ToString();
                string cmtable= dataGridView2.Rows[c].Cells[12].Value.ToString();

                prestosc = "0";
                minsto = "0";
                stoc = "";
                // theor is cleared so that an item that is not found shows the plain "Last Added"
                // text in black.
                theor = "";
                gstype = "";

                SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);

                SQLiteCommand sql = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @name;", conn);
                sql.Parameters.AddWithValue("@name", ITN1);
                SQLiteDataReader write;
                try
                {
                    conn.Open();
                    write = sql.ExecuteReader();
                    while (write.Read())
                    {
                        label48 = write["tax"].ToString();
                        prestosc = write["stocks"].ToString();
                        stoc = write["nostocnobil"].ToString();
                        theor = write["stockstatus"].ToString();
                        minsto = write["minstock"].ToString();
                        gstype = write["gsttype"].ToString();
                    }
                }
                catch (Exception ex) { }
                conn.Close();

                if (pickugst == "off")
                {
                    label48 = "0";
                }

                MemoryStream ms = new MemoryStream();
                pictureBox2.Image.Save(ms, pictureBox2.Image.RawFormat);
                byte[] photo_aray1 = ms.ToArray();

                MemoryStream ms4 = new MemoryStream();
                pictureBox3.Image.Save(ms4, pictureBox3.Image.RawFormat);
                byte[] photo_aray4 = ms4.ToArray();

                MemoryStream ms7 = new MemoryStream();
                pictureBox4.Image.Save(ms7, pictureBox4.Image.RawFormat);
                byte[] photo_aray7 = ms7.ToArray();
                // Blank or single-space stock values count as zero, because Convert.ToDecimal on
                // an empty string throws a FormatException in the comparisons below.
                if (prestosc == "" || prestosc == " ")
                {
                    prestosc = "0";
                }
                if (minsto == "" || minsto == " ")
                {
                    minsto = "0";
                }
                // With "Stock On", the label colour depends on stock against the minimum: green
                // when stock is above the minimum, blue when it is below the minimum but not
                // negative, red when it is negative. Stock exactly equal to the minimum matches
                // none of these tests and keeps the previous colour.
                if (theor == "Stock On")
                {
                    label26.Text = "Last Added : " + ITN1 + "______Stock : " + prestosc;
                    if (Convert.ToDecimal(prestosc) > Convert.ToDecimal(minsto))
                    {
                        label26.BackColor = Color.FromArgb(24, 183, 55);
                    }
                    if (Convert.ToDecimal(prestosc) < Convert.ToDecimal(minsto) && Convert.ToDecimal(prestosc) >= 0)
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
                    label26.Text = "Last Added : " + ITN1;
                    label26.BackColor = Color.Black;
                }




                if (gstype == "Include")
                {
                    string CalculateNumbers = (Convert.ToDecimal(cmtable) * Convert.ToDecimal(b)).ToString("0.00");
                    double i9 = Convert.ToDouble(label48) + 100;
                    double i8 = Convert.ToDouble(CalculateNumbers) / i9 * Convert.ToDouble(label48);
                    string taxvalue1 =Math.Round(Convert.ToDecimal(CalculateNumbers)).ToString("0.00");
                    string ogst = (Convert.ToDecimal(i8)/ Convert.ToDecimal(b)).ToString("0.00");
                    // When stoc is "on" and the new quantity exceeds stock, the user is warned,
                    // with No as the default button. The row changes only if AllowZeroStockBilling
                    // is "on" and the user picks Yes. Example: stock 3 and quantity 3→4 asks
                    // first; otherwise the row keeps its old quantity.
                    if (stoc == "on" && Convert.ToDecimal(b) > Convert.ToDecimal(prestosc))
                    {


                        DialogResult result1 = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                        if (AllowZeroStockBilling == "on" && result1 == DialogResult.Yes)
                        {
                            dataGridView2.Rows[c].SetValues(SNO1, ITN1, photo_aray1, b, photo_aray4, captureitemsrate, taxvalue1, photo_aray7, taxvalue, i8, "", "", cmtable, ogst);
                        }
                    }
                    else
                    {
                        dataGridView2.Rows[c].SetValues(SNO1, ITN1, photo_aray1, b, photo_aray4, captureitemsrate, taxvalue1, photo_aray7, taxvalue, i8, "", "", cmtable, ogst);

                    }
                }
                else if (gstype == "Exclude")
                {
                    // Exclude counterpart of the Include branch above, with the same stock check
                    // before the row is written.
                    string net = (Convert.ToDecimal(b) * Convert.ToDecimal(captureitemsrate)).ToString();
                    double tax = Convert.ToDouble(label48);
                    double Tax_Value = Convert.ToDouble(net) * tax / 100;
                    string taxvalue2 =Math.Round(Convert.ToDecimal(net) + Convert.ToDecimal(Tax_Value)).ToString("0.00");
                    string    ogst =(Convert.ToDecimal(Tax_Value)/Convert.ToDecimal(b)).ToString("0.00");
                    if (stoc == "on" && Convert.ToDecimal(b) > Convert.ToDecimal(prestosc))
                    {


                        DialogResult result1 = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                        if (AllowZeroStockBilling == "on" && result1 == DialogResult.Yes)
                        {
                            dataGridView2.Rows[c].SetValues(SNO1, ITN1, photo_aray1, b, photo_aray4, captureitemsrate, taxvalue2, photo_aray7, taxvalue, Tax_Value, "", "", cmtable, ogst);
                        }
                    }
                    else
                    {
                        dataGridView2.Rows[c].SetValues(SNO1, ITN1, photo_aray1, b, photo_aray4, captureitemsrate, taxvalue2, photo_aray7, taxvalue, Tax_Value, "", "", cmtable,ogst);

                    }


                }

                
                // The totals calls and the label refresh still run when the increase was refused,
                // so they see the unchanged row.
                tt();
                att();
               
                label22.Text = dataGridView2.Rows.Count.ToString();

                GST();
            }
            // "close" removes the row whatever its quantity, then renumbers and recomputes the
            // rest exactly as "sub" does when a quantity reaches zero.
            if (dataGridView2.Columns[e.ColumnIndex].Name == "close")
            {
                if (systemtype == "on")
                {
                    buttonsound();
                }
                int c = dataGridView2.CurrentCell.RowIndex;
                // The name is captured before removal to find the matching dataGridView1 rows.
                string d1 = dataGridView2.Rows[c].Cells[1].Value.ToString();
                dataGridView2.Rows.RemoveAt(c);
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (dataGridView1.Rows[i].Cells[0].Value.ToString() == d1)
                    {
                        dataGridView1.Rows.RemoveAt(i);
                    }
                }
                label38 = "0";

                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    string b1 = dataGridView2.Rows[i].Cells[1].Value.ToString();
                    string a = dataGridView2.Rows[i].Cells[3].Value.ToString();
                    string a2 = dataGridView2.Rows[i].Cells[5].Value.ToString();
                    string a3 = dataGridView2.Rows[i].Cells[6].Value.ToString();
                    string a4 = dataGridView2.Rows[i].Cells[8].Value.ToString();
                    string a44 = dataGridView2.Rows[i].Cells[12].Value.ToString();

                    // Serial numbers restart from 1 for the rows left after the removal.
                    string m = (Convert.ToInt32(label38) + 1).ToString();
                    label38 = m;

                    // Unlike the "add" branch, minsto is not cleared here, so it keeps the
                    // previous lookup's value when no item matches.
                    prestosc = "0";
                    stoc = "";
                    gstype = "";

                    SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);

                    SQLiteCommand sql = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @name;", conn);
                    sql.Parameters.AddWithValue("@name", b1);
                    SQLiteDataReader write;
                    try
                    {
                        conn.Open();
                        write = sql.ExecuteReader();
                        while (write.Read())
                        {
                            label48 = write["tax"].ToString();
                            prestosc = write["stocks"].ToString();
                            stoc = write["nostocnobil"].ToString();
                            minsto = write["minstock"].ToString();
                            gstype = write["gsttype"].ToString();
                        }
                    }
                    catch (Exception ex) { }
                    conn.Close();

                    if (pickugst == "off")
                    {
                        label48 = "0";
                    }

                    MemoryStream ms = new MemoryStream();
                    pictureBox2.Image.Save(ms, pictureBox2.Image.RawFormat);
                    byte[] photo_aray1 = ms.ToArray();

                    MemoryStream ms4 = new MemoryStream();
                    pictureBox3.Image.Save(ms4, pictureBox3.Image.RawFormat);
                    byte[] photo_aray4 = ms4.ToArray();

                    MemoryStream ms7 = new MemoryStream();
                    pictureBox4.Image.Save(ms7, pictureBox4.Image.RawFormat);
                    byte[] photo_aray7 = ms7.ToArray();



                    if (gstype == "Include")
                    {
                        string CalculateNumbers =(Convert.ToDecimal(a44)* Convert.ToDecimal(a)).ToString("0.00");
                        double i9 = Convert.ToDouble(label48) + 100;
                        double i8 = Convert.ToDouble(CalculateNumbers) / i9 * Convert.ToDouble(label48);
                        string taxvalue1 =Math.Round(Convert.ToDecimal(CalculateNumbers)).ToString("0.00");
                        string ogst =(Convert.ToDecimal(i8)/ Convert.ToDecimal(a)).ToString("0.00");

                        dataGridView2.Rows[i].SetValues(m, b1, photo_aray1, a, photo_aray4, a2, taxvalue1, photo_aray7, a4, i8, "", "", a44, ogst);
                    }
                    else if (gstype == "Exclude")
                    {
                        string net =( Convert.ToDecimal(a) * Convert.ToDecimal(a2)).ToString();
                        double tax = Convert.ToDouble(label48);
                        double Tax_Value = Convert.ToDouble(net) * tax / 100;
                        string taxvalue2 =Math.Round(Convert.ToDecimal(net) + Convert.ToDecimal(Tax_Value)).ToString("0.00");
                      string  ogst= (Convert.ToDecimal(Tax_Value) /Convert.ToDecimal(a)).ToString("0.00");

                        dataGridView2.Rows[i].SetValues(m, b1, photo_aray1, a, photo_aray4, a2, taxvalue2, photo_aray7, a4, Tax_Value, "", "", a44, ogst);
                    }
                }

                // The whole grid has been rewritten by this point, so these calls work on the
                // renumbered rows.
                tt();
                att();
               
                label22.Text = dataGridView2.Rows.Count.ToString();

                GST();
            }

        }
        /// <summary>
        /// Beeps only when bepso is "on".
        /// </summary>
        private void guna2GradientButton9_Click(object sender, EventArgs e)
        {
            if (bepso == "on")
            {
                Console.Beep();
            }
        }

        private void guna2GradientButton11_Click(object sender, EventArgs e)
        {

        }

        private void guna2GradientButton25_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Entering textBox4 calls Numpad with it and points both SelectedTextBox and
        /// SelectedTextBox2 at it, so the keypad keys type into this box. The yellow background
        /// marks the active field.
        /// </summary>
        private void textBox4_Enter(object sender, EventArgs e)
        {


            Numpad(sender as Control);


            SelectedTextBox = sender as TextBox;
            SelectedTextBox2 = sender as TextBox;


            textBox4.BackColor = Color.Yellow;
        }
        /// <summary>
        /// Sets only SelectedTextBox, so SelectedTextBox2 keeps pointing at whatever box set it
        /// last.
        /// </summary>
        private void textBox5_Enter(object sender, EventArgs e)
        {

            Numpad(sender as Control);

            textBox5.BackColor = Color.Yellow;
            SelectedTextBox = sender as TextBox;
        }
        /// <summary>
        /// Print handler that draws one stored metafile page per call. m_currentPageIndex is static
        /// and is never reset here, so it must start at the first page before printing begins. The
        /// page rectangle is shifted by the hard margins so the image lines up with the physical
        /// page edge.
        /// </summary>
        public static void PrintPage(object sender, PrintPageEventArgs ev)
        {
            Metafile pageImage = new Metafile(m_streams[m_currentPageIndex]);

            // Adjust rectangular area with printer margins.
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
            ev.HasMorePages = (m_currentPageIndex < m_streams.Count);
        }
        private void guna2GradientButton26_Click(object sender, EventArgs e)
        {

        }

        private void guna2GradientButton27_Click(object sender, EventArgs e)
        {

        }

        private void guna2GradientButton28_Click(object sender, EventArgs e)
        {

        }

        private void guna2GradientButton29_Click(object sender, EventArgs e)
        {

        }

        private void guna2GradientButton30_Click(object sender, EventArgs e)
        {

        }

        private void guna2GradientButton33_Click(object sender, EventArgs e)
        {

        }

        private void guna2GradientButton32_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Digit key: the pressed button's own text is typed into the selected box. It replaces the
        /// text when the box holds just "0" or has a selection, and appends otherwise. Example: "0"
        /// plus "5" gives "5"; "12" plus "3" gives "123".
        /// </summary>
        private void guna2GradientButton31_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                Guna2GradientButton btn = (Guna2GradientButton)sender;
                if (SelectedTextBox.Text == "0" || SelectedTextBox.SelectionLength > 0)
                {
                    SelectedTextBox.Text = btn.Text;
                }
                else
                {
                    SelectedTextBox.Text += btn.Text;
                }
                // Focus comes back to the box and the caret moves past the end; a SelectionStart
                // beyond the text length places the caret after the last character.
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
            }
        }

        private void guna2GradientButton34_Click(object sender, EventArgs e)
        {

        }

        private void guna2GradientButton35_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Backspace key: the box is focused with the caret at the end first, because SendKeys
        /// delivers the key to the focused control. So the last character is the one deleted.
        /// </summary>
        private void guna2GradientButton36_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.Text.Length;
                System.Windows.Forms.SendKeys.Send("{BACKSPACE}");
            }
        }

        /// <summary>
        /// Sends Enter to the selected box after moving the caret to the end, so whatever the box
        /// does on Enter runs as if typed.
        /// </summary>
        private void guna2GradientButton13_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
                System.Windows.Forms.SendKeys.Send("{ENTER}");
            }
        }

        /// <summary>
        /// Sends the numeric-keypad minus key to the selected box.
        /// </summary>
        private void guna2GradientButton15_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
                System.Windows.Forms.SendKeys.Send("{SUBTRACT}");
            }
        }

        /// <summary>
        /// Sends the numeric-keypad multiply key to the selected box.
        /// </summary>
        private void guna2GradientButton14_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
                System.Windows.Forms.SendKeys.Send("{MULTIPLY}");
            }
        }
    }
}
