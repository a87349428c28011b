/*
 * Bills items into the Form37 grids and refreshes the day's takings and expenditure on a timer.
 * button2_Click reads the item name from label5 and the quantity from textBox1. A quantity of "0"
 * removes that item's row and re-prices the rest; any other quantity merges into the row already
 * holding that name, or else appends a new row to dataGridView2 with matching entries in
 * dataGridView5 and dataGridView1. Every path reads tax, stock and GST type from the SQLite items
 * table, computes the line total and tax for inclusive or exclusive GST, then calls GST() and
 * att() and shows the row count in label22. The string fields label6, label9, label38 and label48
 * carry values between these steps, with label38 holding the last serial number given. timer1_Tick
 * can first move dateTimePicker1 to the newest day-end date, then reloads dataGridView3 and
 * dataGridView4 and calls tot() and exp().
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Guna.UI2.WinForms;
using ZXing.QrCode.Internal;
using System.Globalization;

namespace valtanix
{
    public partial class Form37 : Form
    {
        #region billing
        /// <summary>
        /// The quantity in textBox1 picks the path. "0" removes the item named in label5. Any other
        /// non-blank quantity merges into an existing row or adds a new one. A blank or
        /// single-space quantity only resets the inputs. The removal path returns early, so it
        /// skips the focus and textBox3 reset at the end of the method.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // label6 works as a marker here. It stays "aa" unless the merge loop below reads the
            // item, and only a changed label6 stops the new-row branch from adding a second row
            // for the same name.
            label6 = "aa";
            // A label5 of "0" only warns and moves focus. There is no return, so the textBox3
            // check below still decides whether the method goes on.
            if (label5.Text == "0")
            {
                MessageBox.Show("Please Enter Item Code.", "Fenrarex FC", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                if (typika == "nam")
                {
                    textBox3.Focus();
                }
                else if (typika == "cod")
                {
                    textBox4.Focus();
                }
            }
            // Only an empty or single-space textBox3 stops here. Text of two or more spaces passes
            // the check.
            if (textBox3.Text == "" || textBox3.Text == " ")
            {
                MessageBox.Show("Please Enter Item Code.", "Fenrarex FC", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Quantity "0" means remove: the dataGridView2 row whose name cell (cell 1) equals
            // label5 is deleted, matching dataGridView1 entries are deleted, and the remaining
            // bill rows are rebuilt.
            if (textBox1.Text == "0")
            {
                for (int i = 0; i < dataGridView2.Rows.Count; ++i)
                {
                    if (label5.Text == dataGridView2.Rows[i].Cells[1].Value.ToString())
                    {
                        // gg is copied before RemoveAt so the name is still available for matching
                        // dataGridView1 entries once the row is gone.
                        string gg = dataGridView2.Rows[i].Cells[1].Value.ToString();
                        dataGridView2.Rows.RemoveAt(i);
                        for (int j = 0; j < dataGridView1.Rows.Count; ++j)
                        {
                            if (dataGridView1.Rows[j].Cells[0].Value.ToString() == gg)
                            {
                                foreach (Control ctr in smoothScrollPanel2.Content.Controls)
                                {
                                    if (ctr.Name == dataGridView1.Rows[j].Cells[0].Value.ToString())
                                    {

                                    }
                                }
                                dataGridView1.Rows.RemoveAt(j);
                            }
                        }
                        // Serial numbers restart from 1. label38 advances for every remaining row
                        // whether or not the row is rewritten, so afterwards it equals the row
                        // count and the next added row continues from there.
                        label38 = "0";
                        // Each remaining row is re-priced from its own cells: name (1), quantity
                        // (3), price (5), total (6), cell 8 and rate (12). Its tax and stock data
                        // are read again from the items table.
                        for (int i1 = 0; i1 < dataGridView2.Rows.Count; ++i1)
                        {
                            string n = dataGridView2.Rows[i1].Cells[1].Value.ToString();
                            string qx = dataGridView2.Rows[i1].Cells[3].Value.ToString();
                            string wa = dataGridView2.Rows[i1].Cells[5].Value.ToString();
                            string ws = dataGridView2.Rows[i1].Cells[6].Value.ToString();
                            string ed = dataGridView2.Rows[i1].Cells[8].Value.ToString();
                            string rt = dataGridView2.Rows[i1].Cells[12].Value.ToString();
                            string a = (Convert.ToInt32(label38) + 1).ToString();
                            label38 = a;
                            // These are reset before each lookup so a row whose name has no items
                            // record does not inherit the previous row's stock or GST type. An
                            // empty gstype then matches neither GST branch, and that row keeps its
                            // old values, serial included.
                            prestosc = "0";
                            minsto = "0";
                            stoc = "";
                            theor = "";
                            gstype = "";
                            SQLiteConnection sql = new SQLiteConnection(DatabaseConfig.ConnectionString);
                            // Items marked delet = 'true' are skipped. If several records share
                            // the name, the reader loop leaves the values of the last one read.
                            SQLiteCommand commm = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @nameas;", sql);
                            commm.Parameters.AddWithValue("@nameas", n);
                            // Any failure while opening or reading is swallowed by the empty
                            // catch. The fields then keep whatever was read so far, or the reset
                            // defaults.
                            try
                            {
                                sql.Open();
                                SQLiteDataReader ff = commm.ExecuteReader();
                                while (ff.Read())
                                {
                                    label48 = ff["tax"].ToString();
                                    prestosc = ff["stocks"].ToString();
                                    stoc = ff["nostocnobil"].ToString();
                                    theor = ff["stockstatus"].ToString();
                                    minsto = ff["minstock"].ToString();
                                    gstype = ff["gsttype"].ToString();
                                }
                            }
                            catch (Exception ex)
                            {

                            }
                            sql.Close();

                            // The three picture box images are saved in their own raw format to
                            // byte arrays, which go into image cells 2, 4 and 7 of the row.
                            MemoryStream ms = new MemoryStream();
                            pictureBox2.Image.Save(ms, pictureBox2.Image.RawFormat);
                            byte[] Main = ms.ToArray();
                            MemoryStream ms1 = new MemoryStream();
                            pictureBox3.Image.Save(ms1, pictureBox3.Image.RawFormat);
                            byte[] Name = ms1.ToArray();
                            MemoryStream ms2 = new MemoryStream();
                            pictureBox4.Image.Save(ms2, pictureBox4.Image.RawFormat);
                            byte[] Pic = ms2.ToArray();
                            

                            // Empty or single-space stock values become "0" because
                            // Convert.ToDecimal throws a FormatException on them, and the
                            // conversions below are outside any try.
                            if (prestosc == "" || prestosc == " ")
                            {
                                prestosc = "0";
                            }
                            if (minsto == "" || minsto == " ")
                            {
                                minsto = "0";
                            }
                            string nos, nos1;
                            // Only items with stock status "Stock On" show a stock figure. The
                            // label is green when stock is above the minimum, blue when below it
                            // but not negative, and red when negative. When stock equals the
                            // minimum none of the three tests match and the earlier colour stays.
                            // For example, stock 3 with minimum 5 gives blue.
                            if (theor == "Stock On")
                            {
                                label28.Text = "Last Added : " + n + "______Stock : " + prestosc;
                                if (Convert.ToDecimal(prestosc) > Convert.ToDecimal(minsto))
                                {
                                    label28.BackColor = Color.FromArgb(24, 183, 55);
                                }
                                if (Convert.ToDecimal(prestosc) < Convert.ToDecimal(minsto) && Convert.ToDecimal(prestosc) >= 0)
                                {
                                    label28.BackColor = Color.FromArgb(26, 96, 161);
                                }
                                if (Convert.ToDecimal(prestosc) < 0)
                                {
                                    label28.BackColor = Color.Red;
                                }
                            }
                            else
                            {
                                label28.Text = "Last Added : " + n;
                                label28.BackColor = Color.Black;
                            }
                            // Include treats rate times quantity as already containing tax and
                            // takes the tax share as total / (100 + tax) × tax. Example: rate 118,
                            // quantity 2 and tax 18 give nos 236.00, tt 236 / 118 × 18 = 36,
                            // gtotal 236.00, and nos1 36 / 2 = 18.00 tax per unit.
                            if (gstype == "Include")
                            {
                                nos = (Convert.ToDecimal(rt) * Convert.ToDecimal(qx)).ToString("0.00");
                                double tot = Convert.ToDouble(label48) + 100;
                                double tt = Convert.ToDouble(nos) / tot * Convert.ToDouble(label48);
                                // Math.Round with no mode rounds halves to the nearest even whole
                                // number, so 236.50 becomes 236.00 while 237.50 becomes 238.00.
                                string gtotal = Math.Round(Convert.ToDecimal(nos)).ToString("0.00");
                                nos1 = (Convert.ToDecimal(tt) / Convert.ToDecimal(qx)).ToString("0.00");
                                // When stoc is "on" and the quantity exceeds stock, the user is
                                // asked, with No as the default button. The row is written only if
                                // AllowZeroStockBilling is "on" and the answer is Yes. Otherwise
                                // the row keeps its previous values.
                                if (stoc == "on" && Convert.ToDecimal(qx) > Convert.ToDecimal(prestosc))
                                {
                                    DialogResult result = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                                    if (AllowZeroStockBilling == "on" && result == DialogResult.Yes)
                                    {
                                        dataGridView2.Rows[i1].SetValues(a, n, Main, qx, Name, wa, gtotal, Pic, ed, tt, "", "", rt, nos1);
                                    }
                                }
                                else
                                {
                                    dataGridView2.Rows[i1].SetValues(a, n, Main, qx, Name, wa, gtotal, Pic, ed, tt, "", "", rt, nos1);
                                }
                            }
                            else if (gstype == "Exclude")
                            {
                                // Exclude adds tax on top: nos = quantity × price from cell 5, tq
                                // = nos × tax / 100, and the rounded sum replaces ws as the row
                                // total. Example: quantity 3, price 100 and tax 5 give nos 300, tq
                                // 15, total 315.00 and nos1 5.00. The Include branch prices from
                                // cell 12 instead.
                                nos = (Convert.ToDecimal(qx) * Convert.ToDecimal(wa)).ToString();
                                double tx = Convert.ToDouble(label48);
                                double tq = Convert.ToDouble(nos) * tx / 100;
                                ws = Math.Round(Convert.ToDouble(nos) + Convert.ToDouble(tq)).ToString("0.00");
                                string oo = Math.Round(Convert.ToDecimal(ws)).ToString("0.00");
                                nos1 = (Convert.ToDecimal(tq) / Convert.ToDecimal(qx)).ToString("0.00");
                                if (stoc == "on" && Convert.ToDecimal(qx) > Convert.ToDecimal(prestosc))
                                {
                                    DialogResult result = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                                    if (AllowZeroStockBilling == "on" && result == DialogResult.Yes)
                                    {
                                        dataGridView2.Rows[i1].SetValues(a, n, Main, qx, Name, wa, ws, Pic, ed, tq, "", "", rt, nos1);
                                    }
                                }
                                else
                                {
                                    dataGridView2.Rows[i1].SetValues(a, n, Main, qx, Name, wa, ws, Pic, ed, tq, "", "", rt, nos1);
                                }
                            }
                        }
                        // GST() and att() run once, after every remaining row has been rewritten.
                        // label22 then shows the number of bill rows.
                        GST();
                        att();
                        label22.Text = dataGridView2.Rows.Count.ToString();
                        textBox1.Text = "";
                        textBox4.Text = "";
                        label5.Visible = false;
                    }
                }
                // Returning here skips the shared reset at the end, so textBox3 keeps its text and
                // focus is not moved.
                return;
            }
            // A non-blank quantity other than "0" first looks for a dataGridView2 row with the
            // same name to merge into.
            if (!(textBox1.Text == "") && !(textBox1.Text == " "))
            {
                for (int i = 0; i < dataGridView2.Rows.Count; ++i)
                {
                    if (label5.Text == dataGridView2.Rows[i].Cells[1].Value.ToString())
                    {
                        prestosc = "0";
                        minsto = "0";
                        stoc = "";
                        theor = "";
                        gstype = "";
                        SQLiteConnection sql = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // The lookup uses label5 directly, with the same deleted-item filter and
                        // last-record-wins reading as the removal path.
                        SQLiteCommand comm = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @nameas;", sql);
                        comm.Parameters.AddWithValue("@nameas", label5.Text);

                        try
                        {
                            sql.Open();
                            SQLiteDataReader dr = comm.ExecuteReader();
                            while (dr.Read())
                            {

                                // The price may have decimals. label9 becomes the new combined
                                // quantity, and label6 becomes price times that quantity.
                                label9 = (Convert.ToInt32(textBox1.Text) + Convert.ToInt32(dataGridView2.Rows[i].Cells[3].Value)).ToString();
                                // label9 is converted with Convert.ToInt32 before label6 changes.
                                // A fractional quantity such as 1.5 throws there, the empty catch
                                // swallows it, and label6 stays "aa". gstype also stays empty, so
                                // nothing merges and the item is then added below as a separate
                                // row. A successful read replaces "aa" and stops that.
                                label6 = (Convert.ToDecimal(textBox5.Text) * Convert.ToDecimal(label9)).ToString();
                                label34 = dr["kitchen"].ToString();
                                label48 = dr["tax"].ToString();
                                prestosc = dr["stocks"].ToString();
                                stoc = dr["nostocnobil"].ToString();
                                theor = dr["stockstatus"].ToString();
                                minsto = dr["minstock"].ToString();
                                gstype = dr["gsttype"].ToString();
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                        sql.Close();
                        // nn and ssff carry the row's existing serial (cell 0) and cell 8 value
                        // into the rewritten row. A merge therefore keeps its position and
                        // original cell 8 entry rather than the kitchen value just read.
                        string nn = dataGridView2.Rows[i].Cells[0].Value.ToString();
                        string ssff = dataGridView2.Rows[i].Cells[8].Value.ToString();
                        MemoryStream ms = new MemoryStream();
                        pictureBox2.Image.Save(ms, pictureBox2.Image.RawFormat);
                        byte[] Main = ms.ToArray();
                        MemoryStream ms1 = new MemoryStream();
                        pictureBox3.Image.Save(ms1, pictureBox3.Image.RawFormat);
                        byte[] Name = ms1.ToArray();
                        MemoryStream ms2 = new MemoryStream();
                        pictureBox4.Image.Save(ms2, pictureBox4.Image.RawFormat);
                        byte[] Pic = ms2.ToArray();
                        

                        if (prestosc == "" || prestosc == " ")
                        {
                            prestosc = "0";
                        }
                        if (minsto == "" || minsto == " ")
                        {
                            minsto = "0";
                        }
                        string nos, nos1;
                        if (theor == "Stock On")
                        {
                            label28.Text = "Last Added : " + label5.Text + "______Stock : " + prestosc;
                            if (Convert.ToDecimal(prestosc) > Convert.ToDecimal(minsto))
                            {
                                label28.BackColor = Color.FromArgb(24, 183, 55);
                            }
                            if (Convert.ToDecimal(prestosc) < Convert.ToDecimal(minsto) && Convert.ToDecimal(prestosc) >= 0)
                            {
                                label28.BackColor = Color.FromArgb(26, 96, 161);
                            }
                            if (Convert.ToDecimal(prestosc) < 0)
                            {
                                label28.BackColor = Color.Red;
                            }
                        }
                        else
                        {
                            label28.Text = "Last Added : " + label5.Text;
                            label28.BackColor = Color.Black;
                        }

                        if (gstype == "Include")
                        {
                            // The merged quantity is priced with the price now in textBox5, so a
                            // newly typed price applies to the whole row. Example: 2 already
                            // billed plus 3 typed gives label9 5, and at price 50 nos is 250.00.
                            nos = (Convert.ToDecimal(textBox5.Text) * Convert.ToDecimal(label9)).ToString("0.00");
                            double tot = Convert.ToDouble(label48) + 100;
                            double tt = Convert.ToDouble(nos) / tot * Convert.ToDouble(label48);
                            string gtotal = Math.Round(Convert.ToDecimal(nos)).ToString("0.00");
                            nos1 = (Convert.ToDecimal(tt) / Convert.ToDecimal(label9)).ToString("0.00");
                            string rate = Math.Round(Convert.ToDecimal(textBox5.Text) - Convert.ToDecimal(nos1)).ToString("0");
                            // The stock check here compares the combined quantity label9, not only
                            // the newly typed amount, against stock.
                            if (stoc == "on" && Convert.ToDecimal(label9) > Convert.ToDecimal(prestosc))
                            {
                                DialogResult result = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                                if (AllowZeroStockBilling == "on" && result == DialogResult.Yes)
                                {
                                    // Cells 5 and 12 both receive textBox5's price. A later
                                    // removal re-prices each row from these two cells.
                                    dataGridView2.Rows[i].SetValues(nn, label5.Text, Main, label9, Name, textBox5.Text, gtotal, Pic, ssff, tt, "", "", textBox5.Text, nos1);                                    
                                    GST();
                                    att();
                                    label22.Text = dataGridView2.Rows.Count.ToString();
                                    GST();
                                }
                            }
                            else
                            {
                                dataGridView2.Rows[i].SetValues(nn, label5.Text, Main, label9, Name, textBox5.Text, gtotal, Pic, ssff, tt, "", "", textBox5.Text, nos1);                                
                                GST();
                                att();
                                label22.Text = dataGridView2.Rows.Count.ToString();
                                GST();
                            }
                        }
                        else if (gstype == "Exclude")
                        {
                            // Same exclusive calculation on the merged quantity. label6 is
                            // overwritten with the rounded total, so it still differs from "aa".
                            // Example: quantity 5, price 40 and tax 12 give nos 200, tq 24, label6
                            // 224.00 and nos1 4.80.
                            nos = (Convert.ToDecimal(label9) * Convert.ToDecimal(textBox5.Text)).ToString();
                            double tx = Convert.ToDouble(label48);
                            double tq = Convert.ToDouble(nos) * tx / 100;
                            label6 = Math.Round(Convert.ToDouble(nos) + Convert.ToDouble(tq)).ToString("0.00");
                            string oo = Math.Round(Convert.ToDecimal(label6)).ToString("0.00");
                            nos1 = (Convert.ToDecimal(tq) / Convert.ToDecimal(label9)).ToString("0.00");
                            if (stoc == "on" && Convert.ToDecimal(label9) > Convert.ToDecimal(prestosc))
                            {
                                DialogResult result = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                                if (AllowZeroStockBilling == "on" && result == DialogResult.Yes)
                                {
                                    dataGridView2.Rows[i].SetValues(nn, label5.Text, Main, label9, Name, textBox5.Text, label6, Pic, ssff, tq, "", "", textBox5.Text, nos1);                                    
                                    GST();
                                    att();
                                    label22.Text = dataGridView2.Rows.Count.ToString();
                                    GST();
                                }
                            }
                            else
                            {
                                dataGridView2.Rows[i].SetValues(nn, label5.Text, Main, label9, Name, textBox5.Text, label6, Pic, ssff, tq, "", "", textBox5.Text, nos1);                                
                                GST();
                                att();
                                label22.Text = dataGridView2.Rows.Count.ToString();
                                GST();
                            }
                        }
                    }
                }
                // This is reached only while label6 is still "aa", meaning no existing row was
                // read and merged. The item is looked up again and appended as a new row.
                if (label6 == "aa")
                {
                    prestosc = "0";
                    minsto = "0";
                    stoc = "";
                    theor = "";
                    gstype = "";
                    SQLiteConnection sql = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    SQLiteCommand comm = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @nameas;", sql);
                    comm.Parameters.AddWithValue("@nameas", label5.Text);

                    try
                    {
                        sql.Open();
                        SQLiteDataReader dr = comm.ExecuteReader();
                        while (dr.Read())
                        {

                            // This quantity goes through Convert.ToDecimal, so fractional
                            // quantities are accepted when adding a new row.
                            label6 = (Convert.ToDecimal(textBox5.Text) * Convert.ToDecimal(textBox1.Text)).ToString();
                            label34 = dr["kitchen"].ToString();
                            label48 = dr["tax"].ToString();
                            prestosc = dr["stocks"].ToString();
                            stoc = dr["nostocnobil"].ToString();
                            theor = dr["stockstatus"].ToString();
                            minsto = dr["minstock"].ToString();
                            gstype = dr["gsttype"].ToString();
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                    sql.Close();

                    // label38 holds the last serial given, and the new row takes the next number.
                    string a = (Convert.ToInt32(label38) + 1).ToString();
                    label38 = a;
                    MemoryStream ms = new MemoryStream();
                    pictureBox2.Image.Save(ms, pictureBox2.Image.RawFormat);
                    byte[] Main = ms.ToArray();
                    MemoryStream ms1 = new MemoryStream();
                    pictureBox3.Image.Save(ms1, pictureBox3.Image.RawFormat);
                    byte[] Name = ms1.ToArray();
                    MemoryStream ms2 = new MemoryStream();
                    pictureBox4.Image.Save(ms2, pictureBox4.Image.RawFormat);
                    byte[] Pic = ms2.ToArray();
                    

                    if (prestosc == "" || prestosc == " ")
                    {
                        prestosc = "0";
                    }
                    if (minsto == "" || minsto == " ")
                    {
                        minsto = "0";
                    }
                    string nos, nos1;
                    if (theor == "Stock On")
                    {
                        label28.Text = "Last Added : " + label5.Text + "______Stock : " + prestosc;
                        if (Convert.ToDecimal(prestosc) > Convert.ToDecimal(minsto))
                        {
                            label28.BackColor = Color.FromArgb(24, 183, 55);
                        }
                        if (Convert.ToDecimal(prestosc) < Convert.ToDecimal(minsto) && Convert.ToDecimal(prestosc) >= 0)
                        {
                            label28.BackColor = Color.FromArgb(26, 96, 161);
                        }
                        if (Convert.ToDecimal(prestosc) < 0)
                        {
                            label28.BackColor = Color.Red;
                        }
                    }
                    else
                    {
                        label28.Text = "Last Added : " + label5.Text;
                        label28.BackColor = Color.Black;
                    }
                    if (gstype == "Include")
                    {
                        // Same inclusive split as the removal path, but on the typed quantity and
                        // textBox5 price. Cell 8 receives the item's kitchen value from label34.
                        nos = (Convert.ToDecimal(textBox5.Text) * Convert.ToDecimal(textBox1.Text)).ToString("0.00");

                        double tot = Convert.ToDouble(label48) + 100;
                        double tt = Convert.ToDouble(nos) / tot * Convert.ToDouble(label48);
                        string gtotal = Math.Round(Convert.ToDecimal(nos)).ToString("0.00");

                        nos1 = (Convert.ToDecimal(tt) / Convert.ToDecimal(textBox1.Text)).ToString("0.00");
                        string rate = Math.Round(Convert.ToDecimal(textBox5.Text) - Convert.ToDecimal(nos1)).ToString("0");
                        // A new row is checked against stock using the typed quantity alone.
                        if (stoc == "on" && Convert.ToDecimal(textBox1.Text) > Convert.ToDecimal(prestosc))
                        {
                            DialogResult result = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                            if (AllowZeroStockBilling == "on" && result == DialogResult.Yes)
                            {
                                dataGridView2.Rows.Add(label38, label5.Text, Main, textBox1.Text, Name, textBox5.Text, gtotal, Pic, label34, tt, "", "", textBox5.Text, nos1);
                                // Each new bill row also adds its kitchen value to dataGridView5
                                // and its name to dataGridView1, in the same step.
                                dataGridView5.Rows.Add(label34);
                                dataGridView1.Rows.Add(label5.Text);                                
                            }
                        }
                        else
                        {
                            dataGridView2.Rows.Add(label38, label5.Text, Main, textBox1.Text, Name, textBox5.Text, gtotal, Pic, label34, tt, "", "", textBox5.Text, nos1);
                            dataGridView5.Rows.Add(label34);
                            dataGridView1.Rows.Add(label5.Text);                            
                        }
                    }
                    else if (gstype == "Exclude")
                    {
                        nos = (Convert.ToDecimal(textBox1.Text) * Convert.ToDecimal(textBox5.Text)).ToString();
                        double tx = Convert.ToDouble(label48);
                        double tq = Convert.ToDouble(nos) * tx / 100;
                        // label6 receives the rounded total including tax, and that value is
                        // written to the new row's total cell.
                        label6 = Math.Round(Convert.ToDouble(nos) + Convert.ToDouble(tq)).ToString("0.00");
                        string oo = Math.Round(Convert.ToDecimal(label6)).ToString("0.00");
                        nos1 = (Convert.ToDecimal(tq) / Convert.ToDecimal(textBox1.Text)).ToString("0.00");
                        if (stoc == "on" && Convert.ToDecimal(textBox1.Text) > Convert.ToDecimal(prestosc))
                        {
                            DialogResult result = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                            if (AllowZeroStockBilling == "on" && result == DialogResult.Yes)
                            {
                                dataGridView2.Rows.Add(label38, label5.Text, Main, textBox1.Text, Name, textBox5.Text, label6, Pic, label34, tq, "", "", textBox5.Text, nos1);
                                dataGridView5.Rows.Add(label34);
                                dataGridView1.Rows.Add(label5.Text);
                            }
                        }
                        else
                        {
                            dataGridView2.Rows.Add(label38, label5.Text, Main, textBox1.Text, Name, textBox5.Text, label6, Pic, label34, tq, "", "", textBox5.Text, nos1);
                            dataGridView5.Rows.Add(label34);
                            dataGridView1.Rows.Add(label5.Text);
                        }
                    }
                    for (int j = 0; j < dataGridView1.Rows.Count; ++j)
                    {
                        foreach (Control ctr in smoothScrollPanel2.Content.Controls)
                        {
                            if (ctr.Name == dataGridView1.Rows[j].Cells[0].Value.ToString())
                            {

                            }
                        }
                    }
                    GST();
                    att();
                    label22.Text = dataGridView2.Rows.Count.ToString();
                    GST();
                }
            }
            // Shared reset for the merge, add and blank-quantity paths. The quantity and code
            // boxes are cleared, focus goes to textBox3 when typika is "nam" or to textBox4 when
            // it is "cod", and textBox3 is cleared last.
            textBox1.Text = "";
            textBox4.Text = "";
            if (typika == "nam")
            {
                textBox3.Focus();
            }
            else if (typika == "cod")
            {
                textBox4.Focus();
            }

            textBox3.Text = "";
            label5.Visible = false;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Form38 is shown non-modally and kept on top, with this form passed to its
            // constructor. The click returns without waiting for it.
            Form38 f1 = new Form38(this);
            f1.TopMost = true;
            f1.Show();
        }

        private void guna2GradientButton3_Click(object sender, EventArgs e)
        {

        }

        #endregion

        /// <summary>
        /// Each tick reloads takings and expenditure for the date in dateTimePicker1 and rebinds
        /// dataGridView3 and dataGridView4. With dayend "on", the picker is moved first, so both
        /// queries use the day-end date. A failing query shows its message box again on every tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (dayend == "on")
            {
                SQLiteConnection sql = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // ORDER BY tt DESC LIMIT 1 keeps one dayend row, the one with the largest tt. An
                // empty table leaves the picker unchanged. A datesa not in dd-MM-yyyy form makes
                // ParseExact throw, and the message is shown.
                SQLiteCommand comm = new SQLiteCommand("select * from dayend order by tt desc LIMIT 1;", sql);
                try
                {
                    sql.Open();
                    SQLiteDataReader dr = comm.ExecuteReader();
                    while (dr.Read())
                    {
                        dateTimePicker1.Value = DateTime.ParseExact(dr["datesa"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                sql.Close();
            }

            dataGridView3.Refresh();
            SQLiteConnection sqlite = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // substr takes the day from characters 1-2, the month from 4-5 and the year from 7-10,
            // rebuilding yyyy-MM-dd for date() to compare. The picker text goes through the same
            // rebuild, so it needs that layout, or date() yields NULL and no rows match. Rows from
            // that day onward are kept and CREDIT rows are excluded. GROUP BY collapses rows with
            // equal amount, invoice and date into one, adding COUNT(*) as a fourth column. HAVING
            // COUNT(*) >= 1 holds for every group.
            SQLiteCommand qrt = new SQLiteCommand("SELECT amt,Invoice,Dates,COUNT(*) FROM reports where (delet IS NULL OR delet != 'true') and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) >= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2))  and modeas != 'CREDIT' GROUP BY amt,Invoice,Dates HAVING COUNT(*) >= 1;", sqlite);
            qrt.Parameters.AddWithValue("@date", dateTimePicker1.Text);
            try
            {
                SQLiteDataAdapter sda = new SQLiteDataAdapter();
                sda.SelectCommand = qrt;
                DataTable dt = new DataTable();
                sda.Fill(dt);
                BindingSource bs = new BindingSource();
                bs.DataSource = dt;
                dataGridView3.DataSource = bs;
                sda.Update(dt);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ok");
            }
            sqlite.Close();
            // tot() is called only after the reports query, whether the grid was rebound or the
            // error was shown.
            tot();

            dataGridView4.Refresh();
            SQLiteConnection sqlite1 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // Same date rebuild as the reports query, but the lower and upper bounds use the same
            // value, so only amounts for that single day are loaded.
            SQLiteCommand qrt1 = new SQLiteCommand("select amount from expenditure where (delet IS NULL OR delet != 'true') and date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) >= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) <= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", sqlite1);
            qrt1.Parameters.AddWithValue("@date", dateTimePicker1.Text);
            try
            {
                SQLiteDataAdapter sda1 = new SQLiteDataAdapter();
                sda1.SelectCommand = qrt1;
                DataTable dt1 = new DataTable();
                sda1.Fill(dt1);
                BindingSource bs1 = new BindingSource();
                bs1.DataSource = dt1;
                dataGridView4.DataSource = bs1;
                sda1.Update(dt1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ok");
            }
            sqlite1.Close();
            // exp() runs after the expenditure grid is rebound, just as tot() follows the reports
            // grid.
            exp();
        }
    }
}
