/*
 * Handles item entry for a bill grid. A numeric code typed into textBox4 is looked up in the
 * SQLite items table when focus leaves that box. button2_Click then appends, merges or removes the
 * matching row in dataGridView2, depending on the quantity in textBox1. Handlers share state
 * through form fields: textBox4_Leave fills label5, textBox3 and onof for textBox1_KeyPress and
 * button2_Click to read, and button2_Click uses label6 as a sentinel and label38 as the running
 * serial. Every row write recomputes tax and totals from the item's tax, gsttype and stock fields,
 * and is followed by tt, att, the row count in label22 and GST.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Security.Policy;
using System.Windows.Forms;
using QRCoder;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System.Web;
using System.Net.Http;
using System.Net.Http.Headers;

namespace valtanix
{
    public partial class Form12 : Form
    {
        /// <summary>
        /// Prints m_streams on the default printer by attaching PrintPage to a new PrintDocument.
        /// Callers must fill m_streams first, because the method throws when it is null or empty,
        /// and it also throws when the default printer settings are not valid.
        /// </summary>
        public static void Print()
        {
            if (m_streams == null || m_streams.Count == 0)
                throw new Exception("Error: no stream to print.");
            PrintDocument printDocument = new PrintDocument();
            if (!printDocument.PrinterSettings.IsValid)
                throw new Exception("Error: cannot find the default printer.");
            printDocument.PrintPage += new PrintPageEventHandler(PrintPage);
            // The shared page index is reset to 0 before Print raises PrintPage, so a second call
            // does not start from the value an earlier print left behind.
            m_currentPageIndex = 0;
            printDocument.Print();
        }

        /// <summary>
        /// Item-code box: only digits and control keys are accepted. Enter either rejects the code
        /// or moves focus to textBox1, and moving focus raises textBox4_Leave, which does the
        /// database lookup.
        /// </summary>
        private void textBox4_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled discards the character, so letters, spaces and signs typed here
            // never reach the box.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
            // KeyChar 13 is Enter (carriage return); as a control character it passes the filter
            // above and is acted on here.
            if (e.KeyChar == 13)
            {
                // Only "", a single space and "0" are refused here; whether any other code exists
                // is decided by the lookup in textBox4_Leave.
                if (this.textBox4.Text == "" || this.textBox4.Text == " " || this.textBox4.Text == "0")
                {
                    MessageBox.Show("Enter Item Code.", "Fenrarex",
                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.textBox4.Focus();
                }
                else
                { 
                this.textBox1.Focus();
                }
            }
        }

        /// <summary>
        /// Quantity box with the same digit filter. On Enter, an item whose typek was "Allow"
        /// (stored in onof by textBox4_Leave) sends focus to textBox5, whose value button2_Click
        /// multiplies by the quantity; any other item is committed at once through button2.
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
                    this.textBox5.Focus();
                }
                else
                {
                    // PerformClick runs button2_Click synchronously, so the row is written before
                    // focus returns to SelectedTextBox2.
                    button2.PerformClick();
                    SelectedTextBox2.Focus();
                }
            }
        }

        /// <summary>
        /// Entering the quantity box opens the numpad for it, highlights it and records it in
        /// SelectedTextBox.
        /// </summary>
        private void textBox1_Enter(object sender, EventArgs e)
        {

            Numpad((Control)sender);

            textBox1.BackColor = Color.Yellow;
            SelectedTextBox = sender as TextBox;
            // A blank quantity becomes "1", so pressing Enter straight away bills one unit.
            if (textBox1.Text == "" || textBox1.Text == " ")
            {
                textBox1.Text = "1";
            }
        }

        /// <summary>
        /// Runs when focus leaves the code box. It closes the numpad, resets textBox1 to "1" and
        /// reads the non-deleted item whose ID equals the typed code, copying Nameas into label5
        /// and textBox3 and typek into onof.
        /// </summary>
        private void textBox4_Leave(object sender, EventArgs e)
        {
            closnumpad();
            textBox4.BackColor = Color.White;
            textBox1.Text = "1";
            typika = "cod";
            SQLiteConnection sqlCon = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd;
            cmd = sqlCon.CreateCommand();
            // delet IS NULL is tested on its own because in SQL NULL != 'true' is not true, so
            // rows with no delet value would otherwise be dropped. The code is bound as a
            // parameter rather than joined into the SQL text.
            cmd.CommandText = "SELECT * FROM items where (delet IS NULL OR delet != 'true') and ID = @id;";
            cmd.Parameters.AddWithValue("@id", textBox4.Text);
            // onof is cleared before the query, so an unknown code or a failed query disables
            // textBox5 below instead of keeping the previous item's setting.
            onof = "";
            try
            {
                sqlCon.Open();
                SQLiteDataReader rdr1 = cmd.ExecuteReader();
                // A code with no match leaves label5 and textBox3 as they were before, and onof empty.
                while (rdr1.Read())
                {
                    label5.Text = rdr1["Nameas"].ToString();
                    textBox3.Text = rdr1["Nameas"].ToString();
                    onof = rdr1["typek"].ToString();
                }
            }
            catch (Exception ex)
            {
            }
            // The connection is closed whether or not the query failed, since the catch above
            // absorbs any error from opening or reading.
            sqlCon.Close();

            // textBox5 and label8 are enabled only for items whose typek is exactly "Allow",
            // matching the branch in textBox1_KeyPress.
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
        /// Commits the looked-up item to dataGridView2, matching rows by the name in column 1, not
        /// by code. A quantity of "0" deletes the named row and renumbers the rest. A blank
        /// quantity changes nothing. Any other quantity merges into a row with the same name, or
        /// appends a new row when none matched.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // label6 acts as a sentinel. It stays "aa" only if no row in the merge loop matched
            // and read its item, and the append block near the end runs only in that case.
            label6 = "aa";
            // A label5 of "0" is taken to mean that no item has been selected.
            if (this.label5.Text == "0")
            {
                MessageBox.Show("Please Enter Item Code.", "Fenrarex FC",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                SelectedTextBox2.Focus();
            }
            else if (this.textBox3.Text == "" || this.textBox3.Text == " ")
            {
                // textBox3 is emptied after every commit, so clicking again before a new lookup
                // ends here.
                MessageBox.Show("Please Enter Item Code.", "Fenrarex FC",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Quantity "0" means remove the item from the bill.
                if (textBox1.Text == "0")
                {
                    for (int i2 = 0; i2 < dataGridView2.Rows.Count; i2++)
                    {
                        if (label5.Text == dataGridView2.Rows[i2].Cells[1].Value.ToString())
                        {
                            string suqwq = dataGridView2.Rows[i2].Cells[1].Value.ToString();
                            // Once the grid row is removed, entries in dataGridView1 whose first
                            // cell holds the same name are removed too, since the append path adds
                            // the name to dataGridView1 beside each new dataGridView2 row.
                            dataGridView2.Rows.RemoveAt(i2);
                            for (int i23 = 0; i23 < dataGridView1.Rows.Count; i23++)
                            {
                                if (dataGridView1.Rows[i23].Cells[0].Value.ToString() == suqwq)
                                {
                                    dataGridView1.Rows.RemoveAt(i23);
                                }
                            }

                            // label38 restarts at "0" and is incremented for each remaining row,
                            // giving serials 1, 2, 3 in column 0. It keeps the last serial, which
                            // the append path uses as the base for the next new row.
                            label38 = "0";
                            for (int i3 = 0; i3 < dataGridView2.Rows.Count; i3++)
                            {

                                // Columns read for each remaining row: 1 name, 3 quantity, 5 the
                                // value shown before the total, 6 total, 8 the kitchen value, 12
                                // the unit price taken from textBox5 when the row was added.
                                string asd = this.dataGridView2.Rows[i3].Cells[1].Value.ToString();
                                string asdh = this.dataGridView2.Rows[i3].Cells[3].Value.ToString();

                                string asf = this.dataGridView2.Rows[i3].Cells[5].Value.ToString();
                                string asg = dataGridView2.Rows[i3].Cells[6].Value.ToString();
                                string ash = dataGridView2.Rows[i3].Cells[8].Value.ToString();
                                string jsk = dataGridView2.Rows[i3].Cells[12].Value.ToString();
                                string asj = (Convert.ToInt32(label38) + 1).ToString();
                                label38 = asj;
                                // The stock fields are reset for every row, so an empty lookup
                                // cannot carry over the values of the previous row.
                                prestosc = "0";
                                minsto = "0";
                                stoc = "";
                                gstype = "";
                                theor = "";
                                // Each remaining row's item is read again by name to get its
                                // current tax, stock, minimum stock, stock flags and gsttype.
                                using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                                {
                                    using (SQLiteCommand cmd1 = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @name;", con))
                                    {
                                        cmd1.Parameters.AddWithValue("@name", asd);
                                        try
                                        {
                                            con.Open();
                                            using (SQLiteDataReader dataReader8 = cmd1.ExecuteReader())
                                            {
                                                while (dataReader8.Read())
                                                {
                                                    label48 = dataReader8["tax"].ToString();
                                                    prestosc = dataReader8["stocks"].ToString();
                                                    stoc = dataReader8["nostocnobil"].ToString();
                                                    theor = dataReader8["stockstatus"].ToString();
                                                    minsto = dataReader8["minstock"].ToString();
                                                    gstype = dataReader8["gsttype"].ToString();
                                                }

                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                        }
                                        finally
                                        { }
                                    }
                                    con.Close();
                                }

                                // With pickugst "off" the tax is forced to 0, so Include rows keep
                                // the full amount with no tax part and Exclude rows get nothing
                                // added.
                                if (pickugst == "off")
                                {
                                    label48 = "0";
                                }

                                // The images in the three picture boxes are encoded in their own
                                // RawFormat and written to image columns 2, 4 and 7 of every row
                                // that is set.
                                MemoryStream memStream = new MemoryStream();
                                pictureBox2.Image.Save(memStream, pictureBox2.Image.RawFormat);
                                byte[] picture = memStream.ToArray();
                                MemoryStream memStream2 = new MemoryStream();
                                pictureBox3.Image.Save(memStream2, pictureBox3.Image.RawFormat);
                                byte[] picture2 = memStream2.ToArray();
                                MemoryStream memStream3 = new MemoryStream();
                                pictureBox4.Image.Save(memStream3, pictureBox4.Image.RawFormat);
                                byte[] picture3 = memStream3.ToArray();



                                // Blank stock or minimum values become "0" so the
                                // Convert.ToDecimal comparisons below do not fail on empty text.
                                if (prestosc == "" || prestosc == " ")
                                {
                                    prestosc = "0";
                                }
                                if (minsto == "" || minsto == " ")
                                {
                                    minsto = "0";
                                }
                                // Colouring for "Stock On" items: green when stock exceeds the
                                // minimum, blue when 0 <= stock < minimum, red when stock is
                                // negative. Stock equal to the minimum sets no colour and keeps
                                // the previous one. For example, stock 5 with minimum 10 gives
                                // blue, while stock -2 with minimum 0 fails the >= 0 test and
                                // turns red.
                                if (theor == "Stock On")
                                {
                                    label26.Text = "Last Added : " + asd + "______Stock : " + prestosc;
                                    if (Convert.ToDecimal(prestosc) > Convert.ToDecimal(minsto))
                                    {
                                        label26.BackColor = Color.FromArgb(24, 183, 55);
                                    }
                                    if (Convert.ToDecimal(prestosc) < Convert.ToDecimal(minsto))
                                    {
                                        if (Convert.ToDecimal(prestosc) >= 0)
                                            label26.BackColor = Color.FromArgb(26, 96, 161);
                                    }
                                    if (Convert.ToDecimal(prestosc) < 0)
                                    {
                                        label26.BackColor = Color.Red;
                                    }
                                }
                                else
                                {
                                    label26.Text = "Last Added : " + asd;
                                    label26.BackColor = Color.Black;
                                }


                                // Include items already contain tax. The total is price ×
                                // quantity, and the tax part is total / (100 + tax) × tax.
                                // Example: price 118, quantity 2, tax 18 gives ss 236.00, w = 236
                                // / 118 × 18 = 36, se 236.00 and per-unit tax pr 18.00.
                                if (gstype == "Include")
                                {
                                    string ss = (Convert.ToDecimal(jsk) * Convert.ToDecimal(asdh)).ToString("0.00");
                                    double q = Convert.ToDouble(label48) + 100;
                                    double w = Convert.ToDouble(ss) / q * Convert.ToDouble(label48);
                                    // Math.Round on a decimal rounds halves to even by default, so
                                    // 236.50 becomes 236.00 and 237.50 becomes 238.00.
                                    string se = Math.Round(Convert.ToDecimal(ss)).ToString("0.00");
                                    string pr = (Convert.ToDecimal(w) / Convert.ToDecimal(asdh)).ToString("0.00");

                                    // When stoc is "on" and the quantity exceeds stock, the row is
                                    // rewritten only if AllowZeroStockBilling is "on" and the user
                                    // answers Yes, which is not the default button. Otherwise the
                                    // row keeps its earlier values, including its old serial.
                                    if (stoc == "on" && Convert.ToDecimal(asdh) > Convert.ToDecimal(prestosc))
                                    {
                                        DialogResult dialogResult = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex",
                                  MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                                        if (AllowZeroStockBilling == "on" && dialogResult == DialogResult.Yes)
                                        {
                                            dataGridView2.Rows[i3].SetValues(asj, asd, picture, asdh, picture2, asf, se, picture3, ash, w, "", "", jsk, pr);
                                        }

                                    }
                                    else
                                    {
                                        dataGridView2.Rows[i3].SetValues(asj, asd, picture, asdh, picture2, asf, se, picture3, ash, w, "", "", jsk, pr);
                                    }
                                }
                                else if (gstype == "Exclude")
                                {

                                    // Exclude items get tax added on top: ss = quantity × column
                                    // 5, w = ss × tax / 100, and the rounded ss + w replaces
                                    // column 6. Example: quantity 2, column 5 of 100, tax 18 gives
                                    // ss 200, w 36, total 236.00 and pr 18.00. A gsttype other
                                    // than Include or Exclude leaves the row unchanged.
                                    string ss = (Convert.ToDecimal(asdh) * Convert.ToDecimal(asf)).ToString();

                                    double q = Convert.ToDouble(label48);
                                    double w = Convert.ToDouble(ss) * q / 100;

                                    asg = Math.Round(Convert.ToDecimal(ss) + Convert.ToDecimal(w)).ToString("0.00");

                                    string pr = (Convert.ToDecimal(w) / Convert.ToDecimal(asdh)).ToString("0.00");
                                    if (stoc == "on" && Convert.ToDecimal(asdh) > Convert.ToDecimal(prestosc))
                                    {
                                        DialogResult dialogResult = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex",
                                  MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                                        if (AllowZeroStockBilling == "on" && dialogResult == DialogResult.Yes)
                                        {
                                            dataGridView2.Rows[i3].SetValues(asj, asd, picture, asdh, picture2, asf, asg, picture3, ash, w, "", "", jsk, pr);

                                        }

                                    }
                                    else
                                    {
                                        dataGridView2.Rows[i3].SetValues(asj, asd, picture, asdh, picture2, asf, asg, picture3, ash, w, "", "", jsk, pr);
                                    }
                                }
                            }
                            // The refresh sequence runs once after renumbering: tt, att, the row
                            // count into label22, then GST. After that the entry boxes are cleared
                            // and label5 is hidden.
                            tt();
                            att();
                            label22.Text = dataGridView2.Rows.Count.ToString();
                            GST();
                            textBox1.Text = "";
                            textBox4.Text = "";
                            label5.Visible = false;
                        }
                    }
                }
                else
                {
                    // A blank quantity skips both merge and append, but the boxes are still
                    // cleared at the end.
                    if (this.textBox1.Text == "" || this.textBox1.Text == " ")
                    {
                    }
                    else 
                    {
                    // Merge path: a row whose column 1 equals label5's name is rewritten in place.
                    for (int i = 0; i < dataGridView2.Rows.Count; i++)
                    {
                        if (this.label5.Text == dataGridView2.Rows[i].Cells[1].Value.ToString())
                        {
                            prestosc = "0";
                                minsto = "0";
                            theor = "";
                                stoc = "";
                                gstype = "";
                                using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                                {
                                    using (SQLiteCommand cmd1 = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @name;", con))
                                    {
                                        cmd1.Parameters.AddWithValue("@name", label5.Text);
                                        try
                                        {
                                            con.Open();
                                            using (SQLiteDataReader dataReader8 = cmd1.ExecuteReader())
                                            {
                                                while (dataReader8.Read())
                                                {
                                                    // label9 is the new combined quantity, the typed
                                                    // amount plus the row's current column 3; typing 3
                                                    // onto a row holding 2 gives 5. Setting label6 here
                                                    // clears the "aa" sentinel, so the same item is not
                                                    // appended again below.
                                                    label9 = (Convert.ToInt32(this.textBox1.Text) + Convert.ToInt32(this.dataGridView2.Rows[i].Cells[3].Value)).ToString();
                                                    label6 = (Convert.ToDecimal(this.textBox5.Text) * Convert.ToDecimal(label9)).ToString();
                                                    label34 = dataReader8["kitchen"].ToString();
                                                    label48 = dataReader8["tax"].ToString();
                                                    prestosc = dataReader8["stocks"].ToString();
                                                    stoc = dataReader8["nostocnobil"].ToString();
                                                    theor = dataReader8["stockstatus"].ToString();
                                                    minsto = dataReader8["minstock"].ToString();
                                                    gstype = dataReader8["gsttype"].ToString();
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                        }
                                        finally
                                        {
                                        }
                                    }
                                    con.Close();
                                }
                                if (pickugst == "off")
                                {
                                    label48 = "0";
                                }
                                // The serial in column 0 and the value in column 8 are carried
                                // over from the existing row; this path does not take them from
                                // the item.
                                string ghg = dataGridView2.Rows[i].Cells[0].Value.ToString();
                            string asqw = dataGridView2.Rows[i].Cells[8].Value.ToString();

                            MemoryStream memStream = new MemoryStream();
                            pictureBox2.Image.Save(memStream, pictureBox2.Image.RawFormat);
                            byte[] picture = memStream.ToArray();
                            MemoryStream memStream2 = new MemoryStream();
                            pictureBox3.Image.Save(memStream2, pictureBox3.Image.RawFormat);
                            byte[] picture2 = memStream2.ToArray();
                            MemoryStream memStream3 = new MemoryStream();
                            pictureBox4.Image.Save(memStream3, pictureBox4.Image.RawFormat);
                            byte[] picture3 = memStream3.ToArray();

                            if (prestosc == "" || prestosc == " ")
                            {
                                prestosc = "0";
                            }
                            if (minsto == "" || minsto == " ")
                            {
                                minsto = "0";
                            }
                            // Same stock colouring as in the renumber path, with label5's name in
                            // the text.
                            if (theor == "Stock On")
                            {
                                label26.Text = "Last Added : " + label5.Text + "______Stock : " + prestosc;
                                if (Convert.ToDecimal(prestosc) > Convert.ToDecimal(minsto))
                                {
                                    label26.BackColor = Color.FromArgb(24, 183, 55);
                                }
                                if (Convert.ToDecimal(prestosc) < Convert.ToDecimal(minsto))
                                {
                                    if (Convert.ToDecimal(prestosc) >= 0)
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

                            // Include merge uses textBox5 as the price and label9 as the quantity.
                            // Example: price 50, label9 4, tax 5 gives ss 200.00, w = 200 / 105 ×
                            // 5 ≈ 9.52, se 200.00 and pr 2.38.
                            if (gstype == "Include")
                            {
                                string ss = (Convert.ToDecimal(this.textBox5.Text) * Convert.ToDecimal(label9)).ToString("0.00");
                                double q = Convert.ToDouble(label48) + 100;
                                double w = Convert.ToDouble(ss) / q * Convert.ToDouble(label48);
                                string se = Math.Round(Convert.ToDecimal(ss)).ToString("0.00");
                                string pr = (Convert.ToDecimal(w) / Convert.ToDecimal(label9)).ToString("0.00");
                                // Column 5 for Include rows is the unit price minus its per-unit
                                // tax, rounded to a whole number; price 50 with pr 2.38 gives
                                // "48".
                                string random = Math.Round(Convert.ToDecimal(this.textBox5.Text) - Convert.ToDecimal(pr)).ToString("0");
                                // The stock test uses the combined quantity label9, not only the
                                // amount just typed.
                                if (stoc == "on" && Convert.ToDecimal(label9) > Convert.ToDecimal(prestosc))
                                {
                                    DialogResult dialogResult = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex",
                                  MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                                    if (AllowZeroStockBilling == "on" && dialogResult == DialogResult.Yes)
                                    {
                                        // Column 9 takes the unrounded double w, while columns 6
                                        // and 13 take formatted strings. The refresh calls sit
                                        // inside each write branch, so a declined stock prompt
                                        // leaves the totals as they were.
                                        dataGridView2.Rows[i].SetValues(ghg, label5.Text, picture, label9, picture2, random, se, picture3, asqw, w, "", "", textBox5.Text, pr);
                                        tt();
                                        att();
                                        label22.Text = dataGridView2.Rows.Count.ToString();
                                        GST();
                                    }

                                }
                                else
                                {
                                    dataGridView2.Rows[i].SetValues(ghg, label5.Text, picture, label9, picture2, random, se, picture3, asqw, w, "", "", textBox5.Text, pr);
                                    tt();
                                    att();
                                    label22.Text = dataGridView2.Rows.Count.ToString();
                                    GST();
                                }

                            }
                            else if (gstype == "Exclude")
                            {
                                // Exclude merge reuses label6 for the rounded total with tax.
                                // Example: label9 5, price 100, tax 5 gives ss 500, w 25, label6
                                // "525.00" and pr 5.00.
                                string ss = (Convert.ToDecimal(label9) * Convert.ToDecimal(this.textBox5.Text)).ToString();
                                double q = Convert.ToDouble(label48);
                                double w = Convert.ToDouble(ss) * q / 100;
                                label6 = Math.Round(Convert.ToDecimal(ss) + Convert.ToDecimal(w)).ToString("0.00");
                                string pr = (Convert.ToDecimal(w) / Convert.ToDecimal(label9)).ToString("0.00");
                                if (stoc == "on" && Convert.ToDecimal(label9) > Convert.ToDecimal(prestosc))
                                {
                                    DialogResult dialogResult = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex",
                                  MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                                    if (AllowZeroStockBilling == "on" && dialogResult == DialogResult.Yes)
                                    {
                                        dataGridView2.Rows[i].SetValues(ghg, label5.Text, picture, label9, picture2, textBox5.Text, label6, picture3, asqw, w, "", "", textBox5.Text, pr);
                                        tt();
                                        att();
                                        label22.Text = dataGridView2.Rows.Count.ToString();
                                        GST();
                                    }

                                }
                                else
                                {
                                    dataGridView2.Rows[i].SetValues(ghg, label5.Text, picture, label9, picture2, textBox5.Text, label6, picture3, asqw, w, "", "", textBox5.Text, pr);
                                    tt();
                                    att();
                                    label22.Text = dataGridView2.Rows.Count.ToString();
                                    GST();
                                }

                            }
                        }
                    }
                    // Append path, reached only when the loop above updated no row.
                    if (label6 == "aa")
                    {
                            prestosc = "0";
                            minsto = "0";
                            theor = "";
                            stoc = "";
                            gstype = "";
                            using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                            {
                                using (SQLiteCommand cmd1 = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @name;", con))
                                {
                                    cmd1.Parameters.AddWithValue("@name", label5.Text);
                                    try
                                    {
                                        con.Open();
                                        using (SQLiteDataReader dataReader8 = cmd1.ExecuteReader())
                                        {
                                            while (dataReader8.Read())
                                            {
                                                // This product of price and typed quantity is never
                                                // written to the grid: the Include branch writes se,
                                                // and the Exclude branch overwrites label6 first.
                                                label6 = (Convert.ToDecimal(this.textBox5.Text) * Convert.ToDecimal(this.textBox1.Text)).ToString();
                                                label34 = dataReader8["kitchen"].ToString();
                                                label48 = dataReader8["tax"].ToString();
                                                prestosc = dataReader8["stocks"].ToString();
                                                stoc = dataReader8["nostocnobil"].ToString();
                                                theor = dataReader8["stockstatus"].ToString();
                                                minsto = dataReader8["minstock"].ToString();
                                                gstype = dataReader8["gsttype"].ToString();
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    finally
                                    {
                                    }
                                }
                                con.Close();
                            }
                            if (pickugst == "off")
                            {
                                label48 = "0";
                            }
                            // The new row's serial is one past label38; after rows 1 to 3 it is
                            // "4".
                            string asd3 = (Convert.ToInt32(label38) + 1).ToString();
                            label38 = asd3;
                            MemoryStream memStream = new MemoryStream();
                            pictureBox2.Image.Save(memStream, pictureBox2.Image.RawFormat);
                            byte[] picture = memStream.ToArray();
                            MemoryStream memStream2 = new MemoryStream();
                            pictureBox3.Image.Save(memStream2, pictureBox3.Image.RawFormat);
                            byte[] picture2 = memStream2.ToArray();
                            MemoryStream memStream3 = new MemoryStream();
                            pictureBox4.Image.Save(memStream3, pictureBox4.Image.RawFormat);
                            byte[] picture3 = memStream3.ToArray();

                            if (prestosc == "" || prestosc == " ")
                            {
                                prestosc = "0";
                            }
                            if (minsto == "" || minsto == " ")
                            {
                                minsto = "0";
                            }
                            // Same stock colouring rule as the other two paths.
                            if (theor == "Stock On")
                            {
                                label26.Text = "Last Added : " + label5.Text + "______Stock : " + prestosc;
                                if (Convert.ToDecimal(prestosc) > Convert.ToDecimal(minsto))
                                {
                                    label26.BackColor = Color.FromArgb(24, 183, 55);
                                }
                                if (Convert.ToDecimal(prestosc) < Convert.ToDecimal(minsto))
                                {
                                    if (Convert.ToDecimal(prestosc) >= 0)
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
                            // Include append uses the same formula, with the typed quantity
                            // textBox1 in place of label9.
                            if (gstype == "Include")
                            {
                                string ss = (Convert.ToDecimal(this.textBox5.Text) * Convert.ToDecimal(this.textBox1.Text)).ToString("0.00");
                                double q = Convert.ToDouble(label48) + 100;
                                double w = Convert.ToDouble(ss) / q * Convert.ToDouble(label48);
                                string se = Math.Round(Convert.ToDecimal(ss)).ToString("0.00");
                                string pr = (Convert.ToDecimal(w) / Convert.ToDecimal(this.textBox1.Text)).ToString("0.00");
                                string random = Math.Round(Convert.ToDecimal(this.textBox5.Text) - Convert.ToDecimal(pr)).ToString("0");
                                if (stoc == "on" && Convert.ToDecimal(this.textBox1.Text) > Convert.ToDecimal(prestosc))
                                {
                                    DialogResult dialogResult = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex",
                                  MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                                    if (AllowZeroStockBilling == "on" && dialogResult == DialogResult.Yes)
                                    {
                                        // Each new item adds three rows: the full row in
                                        // dataGridView2, its kitchen value in dataGridView5, and
                                        // its name in dataGridView1, which the zero-quantity path
                                        // searches when removing.
                                        dataGridView2.Rows.Add(asd3, this.label5.Text, picture, this.textBox1.Text, picture2, random, se, picture3, label34, w, "", "", textBox5.Text, pr);
                                        dataGridView5.Rows.Add(label34);
                                        dataGridView1.Rows.Add(this.label5.Text);
                                    }

                                }
                                else
                                {
                                    dataGridView2.Rows.Add(asd3, this.label5.Text, picture, this.textBox1.Text, picture2, random, se, picture3, label34, w, "", "", textBox5.Text, pr);
                                    dataGridView5.Rows.Add(label34);
                                    dataGridView1.Rows.Add(this.label5.Text);
                                }
                            }
                            else if (gstype == "Exclude")
                            {
                                // Exclude append writes textBox5's price into both column 5 and
                                // column 12.
                                string ss = (Convert.ToDecimal(this.textBox1.Text) * Convert.ToDecimal(this.textBox5.Text)).ToString();
                                double q = Convert.ToDouble(label48);
                                double w = Convert.ToDouble(ss) * q / 100;
                                label6 = Math.Round(Convert.ToDecimal(ss) + Convert.ToDecimal(w)).ToString("0.00");
                                string pr = (Convert.ToDecimal(w) / Convert.ToDecimal(this.textBox1.Text)).ToString("0.00");
                                if (stoc == "on" && Convert.ToDecimal(this.textBox1.Text) > Convert.ToDecimal(prestosc))
                                {
                                    DialogResult dialogResult = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex",
                                  MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                                    if (AllowZeroStockBilling == "on" && dialogResult == DialogResult.Yes)
                                    {
                                        dataGridView2.Rows.Add(asd3, this.label5.Text, picture, this.textBox1.Text, picture2, this.textBox5.Text, label6, picture3, label34, w, "", "", textBox5.Text, pr);
                                        dataGridView5.Rows.Add(label34);
                                        dataGridView1.Rows.Add(this.label5.Text);
                                    }

                                }
                                else
                                {
                                    dataGridView2.Rows.Add(asd3, this.label5.Text, picture, this.textBox1.Text, picture2, this.textBox5.Text, label6, picture3, label34, w, "", "", textBox5.Text, pr);
                                    dataGridView5.Rows.Add(label34);
                                    dataGridView1.Rows.Add(this.label5.Text);
                                }
                            }

                            tt();
                            att();
                            label22.Text = dataGridView2.Rows.Count.ToString();
                            GST();
                        }
                    }
                    // Focus returns to SelectedTextBox2 for the next code. textBox3 is emptied so
                    // that a repeat click gets the warning above until a new lookup runs.
                    textBox1.Text = "";
                    textBox4.Text = "";
                    SelectedTextBox2.Focus();
                    textBox3.Text = "";
                    label5.Visible = false;
                }
            }
            }

        /// <summary>
        /// Opens Form13 without blocking, passes this form to its constructor and keeps it on top.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Form13 frm2 = new Form13(this);
            frm2.TopMost = true;
            frm2.Show();
        }

        /// <summary>
        /// Switches to Form10. It beeps when bepso is "on", then either maximises an open Form10
        /// and brings it on top, or creates and shows a new one. This form closes in both cases.
        /// </summary>
        private void guna2GradientButton3_Click(object sender, EventArgs e)
        {
            if (bepso == "on")
            {
                Console.Beep();
            }
            // Application.OpenForms is indexed by each form's Name, so reuse depends on the open
            // instance having the Name "Form10".
            Form f = Application.OpenForms["Form10"];
            if (f != null)
            {
                f.WindowState = FormWindowState.Maximized;
                f.TopMost = true;
            }
            else
            {
                Form10 frm2 = new Form10();
                frm2.TopMost = true;
                frm2.Show();
            }

            this.Close();
        }

        /// <summary>
        /// Same switch pattern for Form66. Unlike the others, an open Form66 is also shown, which
        /// makes it visible again if it had been hidden.
        /// </summary>
        private void guna2GradientButton5_Click(object sender, EventArgs e)
        {
            if (bepso == "on")
            {
                Console.Beep();
            }
            Form f = Application.OpenForms["Form66"];
            if (f != null)
            {
                f.WindowState = FormWindowState.Maximized;
                f.Show();
                f.TopMost = true;
            }
            else
            {
                Form66 frm2 = new Form66();
                frm2.TopMost = true;
                frm2.Show();
            }

            this.Close();
        }

        /// <summary>
        /// Same switch pattern for Form15: beep option, reuse or create, then close this form.
        /// </summary>
        private void guna2GradientButton4_Click(object sender, EventArgs e)
        {
            if (bepso == "on")
            {
                Console.Beep();
            }
            Form f = Application.OpenForms["Form15"];
            if (f != null)
            {
                f.WindowState = FormWindowState.Maximized;
                f.TopMost = true;
            }
            else
            {
                Form15 frm2 = new Form15();
                frm2.TopMost = true;
                frm2.Show();
            }

            this.Close();
        }

        /// <summary>
        /// Same switch pattern for Form16: beep option, reuse or create, then close this form.
        /// </summary>
        private void guna2GradientButton7_Click(object sender, EventArgs e)
        {
            if (bepso == "on")
            {
                Console.Beep();
            }
            Form f = Application.OpenForms["Form16"];
            if (f != null)
            {
                f.WindowState = FormWindowState.Maximized;
                f.TopMost = true;
            }
            else
            {
                Form16 frm2 = new Form16();
                frm2.TopMost = true;
                frm2.Show();
            }

            this.Close();
        }
    }
}
