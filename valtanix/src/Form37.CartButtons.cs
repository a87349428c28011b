/*
 * Drives Form37's cart grid (dataGridView2) and its item-entry boxes. Clicking a row's "sub",
 * "add" or "close" cell changes that line's quantity or drops the line. Each affected row is
 * looked up by name in the SQLite items table for its tax rate and tax mode, re-priced as
 * "Include" or "Exclude", and written back with SetValues. GST() and att() then run, and label22
 * shows the line count. Removals also drop dataGridView1 rows with the same name and renumber the
 * cart from 1 via label38. Focus events on the name box fill autocomplete and look items up, and
 * keys move focus, clear the cart or open Form43 behind a dimming overlay.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;
using DataTable = System.Data.DataTable;
using Application = System.Windows.Forms.Application;
using ComboBox = System.Windows.Forms.ComboBox;
using TextBox = System.Windows.Forms.TextBox;

namespace valtanix
{
    public partial class Form37 : Form
    {
        /// <summary>
        /// Runs on every content click in the cart grid, but only the columns named "sub", "add"
        /// and "close" act, and each takes its row from the grid's current cell rather than from
        /// e.RowIndex. The cell layout used throughout is 0 line number, 1 item name, 3 quantity, 5
        /// unit price, 6 line total, 8 a value carried through unchanged, 9 tax amount, 11 note, 12
        /// base price and 13 tax per unit, with images in cells 2, 4 and 7.
        /// </summary>
        private void dataGridView2_CellContentClick_1(object sender, DataGridViewCellEventArgs e)
        {
            // The beep plays on any cell click when bepso is "on", before the column is checked.
            if (bepso == "on")
            {
                Console.Beep();
            }
            if (dataGridView2.Columns[e.ColumnIndex].Name == "sub")
            {
                if (systemtype == "on")
                    {
                        // buttonsound runs only when systemtype is "on", so one click can both
                        // beep and play the button sound.
                        buttonsound();
                    }
                
                int rowindex = dataGridView2.CurrentCell.RowIndex;
                // Decrement. For example, quantity 1 gives ct 0 and takes the removal branch
                // below, while quantity 3 gives 2 and keeps the row.
                double ct = Convert.ToDouble(dataGridView2.Rows[rowindex].Cells[3].Value) - 1;
                 if (ct == 0)
                        {
                            // The name is read before RemoveAt, because after the removal rowindex
                            // points at another row or past the end.
                            string name = dataGridView2.Rows[rowindex].Cells[1].Value.ToString();
                            dataGridView2.Rows.RemoveAt(rowindex);
                        // Rows in dataGridView1 whose first cell equals the removed item's name
                        // are dropped too, so the two grids stay matched by name.
                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {
                            if (dataGridView1.Rows[i].Cells[0].Value.ToString() == name)
                            {
                                dataGridView1.Rows.RemoveAt(i);
                            }
                        }

                        // label38 is the running line counter. Resetting it to "0" lets the loop
                        // number the remaining rows 1, 2, 3 in grid order.
                        label38 = "0";
                        for (int ik = 0; ik < dataGridView2.Rows.Count; ik++)
                        {
                            // Each of these cells must hold a value, since ToString is called
                            // directly on Value.
                            string item = dataGridView2.Rows[ik].Cells[1].Value.ToString();
                            string ouno = dataGridView2.Rows[ik].Cells[3].Value.ToString();
                            string uprice = dataGridView2.Rows[ik].Cells[5].Value.ToString();
                            string total = dataGridView2.Rows[ik].Cells[6].Value.ToString();
                            string gtcom = dataGridView2.Rows[ik].Cells[8].Value.ToString();
                            string baseprice = dataGridView2.Rows[ik].Cells[12].Value.ToString();
                            // Id is the previous counter plus one, so with two rows left they
                            // become "1" and "2".
                            string Id = (Convert.ToInt32(label38) + 1).ToString();
                            label38 = Id;
                            // gstype is cleared before each lookup, so when no item matches,
                            // gstype stays empty, neither pricing branch runs and that row is left
                            // as it was.
                            gstype = "";
                            SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                            // Soft-deleted items (delet = 'true') are excluded. If several active
                            // rows share the name, the last one read supplies tax and gsttype.
                            SQLiteCommand cmds = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @name;", conn);
                            cmds.Parameters.AddWithValue("@name", item);

                            // Any error while opening or reading is swallowed. gstype then stays
                            // empty and label48 keeps its previous value.
                            try
                            {
                                conn.Open();
                                SQLiteDataReader dbr = cmds.ExecuteReader();
                                while (dbr.Read())
                                {
                                    label48 = dbr["tax"].ToString();
                                    gstype = dbr["gsttype"].ToString();

                                }
                            }

                            catch (Exception es)
                            { }
                            conn.Close();

                            // The three picture boxes are re-encoded in their own image format on
                            // every rewrite, and the bytes go into image cells 2, 4 and 7.
                            MemoryStream ms = new MemoryStream();
                            pictureBox2.Image.Save(ms, pictureBox2.Image.RawFormat);
                            byte[] pict1 = ms.ToArray();

                            MemoryStream ms1 = new MemoryStream();
                            pictureBox3.Image.Save(ms1, pictureBox3.Image.RawFormat);
                            byte[] pict2 = ms1.ToArray();

                            MemoryStream ms4 = new MemoryStream();
                            pictureBox4.Image.Save(ms4, pictureBox4.Image.RawFormat);
                            byte[] pict3 = ms4.ToArray();

                            // Include mode takes the tax share out of a tax-inclusive gross.
                            // Example: base 118, quantity 2 and rate 18 give gross 236.00 and x1
                            // 118. The tax is then 236 / 118 * 18 = 36, the line total "236.00"
                            // and the per-unit tax 18.00.
                            if (gstype == "Include")
                            {
                                string b2b = (Convert.ToDecimal(baseprice) * Convert.ToDecimal(ouno)).ToString("0.00");
                                double x1 = Convert.ToDouble(label48) + 100;
                                double t214 = (Convert.ToDouble(b2b) / x1) * Convert.ToDouble(label48);
                                // Math.Round on a decimal rounds halves to the even whole number,
                                // so a gross of 236.50 shows as 236.00 and 237.50 as 238.00.
                                string t87 = Math.Round(Convert.ToDecimal(b2b)).ToString("0.00");
                                string t989 = (Convert.ToDecimal(t214) / Convert.ToDecimal(ouno)).ToString("0.00");

                                // In this renumbering pass the note cell (11) is written as an
                                // empty string and cell 5 gets back the unit price it already
                                // held.
                                dataGridView2.Rows[ik].SetValues(Id, item, pict1, ouno, pict2, uprice, t87, pict3, gtcom, t214, "", "", baseprice, t989);
                            }
                            else if (gstype == "Exclude")
                            {
                                string c1 = (Convert.ToDecimal(ouno) * Convert.ToDecimal(uprice)).ToString();
                                double taxrate = Convert.ToDouble(label48);
                                double taxcal = ((Convert.ToDouble(c1) * taxrate) / 100);
                                total = (Math.Round((Convert.ToDouble(c1) + Convert.ToDouble(taxcal)))).ToString("0.00");
                                string rnd = (Math.Round(Convert.ToDecimal(total))).ToString("0.00");
                                string t989 = (Convert.ToDecimal(taxcal) / Convert.ToDecimal(ouno)).ToString("0.00");

                                // The tax amount goes into cell 9 as an unrounded double, while
                                // the line total is the rounded string.
                                dataGridView2.Rows[ik].SetValues(Id, item, pict1, ouno, pict2, uprice, total, pict3, gtcom, taxcal, "", "", baseprice, t989);
                            }
                        }
                        // GST() runs both before and after att() and the count update. label22
                        // holds the number of cart lines, which guna2GradientButton6_Click checks
                        // for "0".
                        GST();
                        att();
                        label22.Text = dataGridView2.Rows.Count.ToString();
                        GST();
                    }
                     else
                     {
                         // Quantity still above zero. The row keeps its line number, name, cell 8
                         // value and note, and only the quantity-dependent cells are recomputed.
                         double pri = Convert.ToDouble(dataGridView2.Rows[rowindex].Cells[6].Value);
                         double con = Convert.ToDouble(dataGridView2.Rows[rowindex].Cells[5].Value);
                         string gstt = dataGridView2.Rows[rowindex].Cells[8].Value.ToString();
                         string ids = dataGridView2.Rows[rowindex].Cells[0].Value.ToString();
                         string item = dataGridView2.Rows[rowindex].Cells[1].Value.ToString();
                      
                         string baseprice = dataGridView2.Rows[rowindex].Cells[12].Value.ToString();
                         string note = Convert.ToString(dataGridView2.Rows[rowindex].Cells[11].Value);

                         // Same item lookup as in the removal path, but for this one row only,
                         // with the same handling of a missing item or a failed query.
                         gstype = "";
                         SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                         SQLiteCommand cmds = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @name;", conn);
                         cmds.Parameters.AddWithValue("@name", item);

                         try
                         {
                             conn.Open();
                             SQLiteDataReader dbr = cmds.ExecuteReader();
                             while (dbr.Read())
                             {
                                 label48 = dbr["tax"].ToString();
                                 gstype = dbr["gsttype"].ToString();

                             }
                         }

                         catch (Exception es)
                         { }

                         conn.Close();

                         MemoryStream ms = new MemoryStream();
                         pictureBox2.Image.Save(ms, pictureBox2.Image.RawFormat);
                         byte[] pict1 = ms.ToArray();

                         MemoryStream ms1 = new MemoryStream();
                         pictureBox3.Image.Save(ms1, pictureBox3.Image.RawFormat);
                         byte[] pict2 = ms1.ToArray();

                         MemoryStream ms4 = new MemoryStream();
                         pictureBox4.Image.Save(ms4, pictureBox4.Image.RawFormat);
                         byte[] pict3 = ms4.ToArray();

                         if (gstype == "Include")
                         {
                             // Same Include arithmetic with the new quantity ct. Example: base 50,
                             // ct 2 and rate 12 give gross 100.00 and tax 100 / 112 * 12 ≈ 10.71.
                             // The total is "100.00" and the per-unit tax 5.36.
                             string c4 = (Convert.ToDecimal(baseprice) * Convert.ToDecimal(ct)).ToString("0.00");
                             double x1 = Convert.ToDouble(label48) + 100;
                             double t212 = (Convert.ToDouble(c4) / x1) * Convert.ToDouble(label48);



                             string t88 = Math.Round(Convert.ToDecimal(c4)).ToString("0.00");
                             string t99 = (Convert.ToDecimal(t212) / Convert.ToDecimal(ct)).ToString("0.00");

                             dataGridView2.Rows[rowindex].SetValues(ids, item, pict1, ct, pict2, con, t88, pict3, gstt, t212, "", note, baseprice, t99);
                         }
                         else if (gstype == "Exclude")
                         {
                             // Exclude arithmetic as above. The double sum is rounded first and
                             // then rounded again as a decimal, which changes nothing further
                             // because it is already whole.
                             string c3 = (Convert.ToDecimal(ct) * Convert.ToDecimal(con)).ToString();
                             double taxrate = Convert.ToDouble(label48);
                             double taxcal2 = (Convert.ToDouble(c3) * taxrate) / 100;
                             string total1 = Math.Round(Convert.ToDecimal(Math.Round((Convert.ToDouble(c3) + Convert.ToDouble(taxcal2))))).ToString("0.00");
                             string t988 = (Convert.ToDecimal(taxcal2) / Convert.ToDecimal(ct)).ToString("0.00");

                             dataGridView2.Rows[rowindex].SetValues(ids, item, pict1, ct, pict2, con, total1, pict3, gstt, (taxcal2), "", note, baseprice, t988);

                         }


                         GST();
                         att();
                         label22.Text = dataGridView2.Rows.Count.ToString();
                         GST();
                     }
            }

            // Increment. The row is re-priced at quantity + 1 after a stock lookup, which may warn
            // about or block the change.
            if (dataGridView2.Columns[e.ColumnIndex].Name == "add")
            {
                if (systemtype == "on")
                    {
                        buttonsound();
                    }
                int rowindex = dataGridView2.CurrentCell.RowIndex;
                // Example: quantity 4 in cell 3 becomes ct 5.
                double ct = Convert.ToDouble(dataGridView2.Rows[rowindex].Cells[3].Value) + 1;
                double pri = Convert.ToDouble(dataGridView2.Rows[rowindex].Cells[6].Value);
                double con = Convert.ToDouble(dataGridView2.Rows[rowindex].Cells[5].Value);
                string gstt = dataGridView2.Rows[rowindex].Cells[8].Value.ToString();
                string ids = dataGridView2.Rows[rowindex].Cells[0].Value.ToString();
                string item = dataGridView2.Rows[rowindex].Cells[1].Value.ToString();
                string baseprice = dataGridView2.Rows[rowindex].Cells[12].Value.ToString();
                string note = Convert.ToString(dataGridView2.Rows[rowindex].Cells[11].Value);
                // These fields are reset before the lookup. An item that is not found then reads
                // as stock "0" and minimum "0", with no stock gate and the stock display off.
                prestosc = "0";
                minsto = "0";
                stoc = "";
                theor = "";
                gstype = "";
                SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                SQLiteCommand cmds = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @name;", conn);
                cmds.Parameters.AddWithValue("@name", item);

                try
                {
                    conn.Open();
                    SQLiteDataReader dbr = cmds.ExecuteReader();
                    while (dbr.Read())
                    {
                        // Besides the tax fields, the row supplies current stock, the
                        // no-stock-no-bill switch, the stock-display status and the minimum stock
                        // level.
                        label48 = dbr["tax"].ToString();
                        prestosc = dbr["stocks"].ToString();
                        stoc = dbr["nostocnobil"].ToString();
                        theor = dbr["stockstatus"].ToString();
                        minsto = dbr["minstock"].ToString();
                        gstype = dbr["gsttype"].ToString();
                    }
                }

                catch (Exception es)
                { }

                conn.Close();

                MemoryStream ms = new MemoryStream();
                pictureBox2.Image.Save(ms, pictureBox2.Image.RawFormat);
                byte[] pict1 = ms.ToArray();

                MemoryStream ms1 = new MemoryStream();
                pictureBox3.Image.Save(ms1, pictureBox3.Image.RawFormat);
                byte[] pict2 = ms1.ToArray();

                MemoryStream ms4 = new MemoryStream();
                pictureBox4.Image.Save(ms4, pictureBox4.Image.RawFormat);
                byte[] pict3 = ms4.ToArray();

                // Blank stock or minimum text becomes "0" so that the decimal comparisons below
                // can parse it.
                if (prestosc == "" || prestosc == " ") { prestosc = "0"; }
                if (minsto == "" || minsto == " ") { minsto = "0"; }
                // With "Stock On", label28 shows the item and its stock, colored green above the
                // minimum, blue from 0 up to below the minimum, and red below 0. Stock exactly
                // equal to the minimum sets no color and keeps the previous one. Example: stock 3
                // with minimum 5 gives blue.
                if (theor == "Stock On")
                {

                    label28.Text = "Last Added : " + item + "______Stock : " + prestosc;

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
                    // Items without stock display show only the name, on black.
                    label28.Text = "Last Added : " + item;
                    label28.BackColor = Color.Black;
                }





                // Include pricing for the new quantity, using the same formula as the decrement
                // path.
                if (gstype == "Include")
                {
                    string b2c = (Convert.ToDecimal(baseprice) * Convert.ToDecimal(ct)).ToString("0.00");
                    double x1 = Convert.ToDouble(label48) + 100;
                    double t2 = (Convert.ToDouble(b2c) / x1) * Convert.ToDouble(label48);

                    string t8 = Math.Round(Convert.ToDecimal(b2c)).ToString("0.00");
                    string t9 = (Convert.ToDecimal(t2) / Convert.ToDecimal(ct)).ToString("0.00");
                    // When the item's no-stock-no-bill switch is "on" and the new quantity exceeds
                    // stock, the user is asked. The row changes only if AllowZeroStockBilling is
                    // "on" and the answer is Yes; otherwise the quantity stays as it was. Example:
                    // stock 4 with ct 5 prompts, but ct 4 does not, since the test is strictly
                    // greater.
                    if (stoc == "on")
                    {
                        if (Convert.ToDecimal(ct) > Convert.ToDecimal(prestosc))
                        {
                            // No is the default button, so pressing Enter on this prompt leaves
                            // the quantity unchanged.
                            DialogResult result2 = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                            if (AllowZeroStockBilling == "on")
                            {
                                if (result2 == DialogResult.Yes)
                                {
                                    dataGridView2.Rows[rowindex].SetValues(ids, item, pict1, ct, pict2, con, t8, pict3, gstt, t2, "", note, baseprice, t9);
                                    GST();
                                    att();
                                    label22.Text = dataGridView2.Rows.Count.ToString();
                                    GST();
                                }
                            }
                        }
                        else
                        {
                            dataGridView2.Rows[rowindex].SetValues(ids, item, pict1, ct, pict2, con, t8, pict3, gstt, t2, "", note, baseprice, t9);
                            GST();
                            att();
                            label22.Text = dataGridView2.Rows.Count.ToString();
                            GST();
                        }
                    }
                    else
                    {
                        // Without the switch, the increment is applied regardless of stock.
                        dataGridView2.Rows[rowindex].SetValues(ids, item, pict1, ct, pict2, con, t8, pict3, gstt, t2, "", note, baseprice, t9);
                        GST();
                        att();
                        label22.Text = dataGridView2.Rows.Count.ToString();
                        GST();
                    }

                }
                else if (gstype == "Exclude")
                {
                    // Exclude pricing uses the unit price in cell 5 rather than the base price.
                    // Example: ct 2, price 25 and rate 18 give 50 and tax 9, so the total is
                    // "59.00" and the per-unit tax 4.50.
                    string c1 = (Convert.ToDecimal(ct) * Convert.ToDecimal(con)).ToString();
                    double taxrate = Convert.ToDouble(label48);

                    double taxcal1 = (Convert.ToDouble(c1) * taxrate) / 100;
                    string rnstsga = Math.Round(Convert.ToDecimal(Math.Round((Convert.ToDouble(c1) + Convert.ToDouble(taxcal1))))).ToString("0.00");
                    string t9 = (Convert.ToDecimal(taxcal1) / Convert.ToDecimal(ct)).ToString("0.00");


                    // Same stock gate as in the Include branch, with the same prompt and the same
                    // AllowZeroStockBilling condition.
                    if (stoc == "on")
                    {
                        if (Convert.ToDecimal(ct) > Convert.ToDecimal(prestosc))
                        {
                            DialogResult result2 = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                            if (AllowZeroStockBilling == "on")
                            {
                                if (result2 == DialogResult.Yes)
                                {
                                    dataGridView2.Rows[rowindex].SetValues(ids, item, pict1, ct, pict2, con, rnstsga, pict3, gstt, taxcal1, "", note, baseprice, t9);
                                    GST();
                                    att();
                                    label22.Text = dataGridView2.Rows.Count.ToString();
                                    GST();
                                }
                            }
                        }
                        else
                        {
                            dataGridView2.Rows[rowindex].SetValues(ids, item, pict1, ct, pict2, con, rnstsga, pict3, gstt, taxcal1, "", note, baseprice, t9);
                            GST();
                            att();
                            label22.Text = dataGridView2.Rows.Count.ToString();
                            GST();
                        }
                    }
                    else
                    {
                        dataGridView2.Rows[rowindex].SetValues(ids, item, pict1, ct, pict2, con, rnstsga, pict3, gstt, taxcal1, "", note, baseprice, t9);
                        GST();
                        att();
                        label22.Text = dataGridView2.Rows.Count.ToString();
                        GST();
                    }
                }
            }
            // Close removes the line outright whatever its quantity, then does the same
            // dataGridView1 cleanup and renumbering as a decrement to zero.
            if (dataGridView2.Columns[e.ColumnIndex].Name == "close")
            {
                if (systemtype == "on")
                    {
                        buttonsound();
                    }
                
                int rowIndex = dataGridView2.CurrentCell.RowIndex;
                     string name = dataGridView2.Rows[rowIndex].Cells[1].Value.ToString();
                     dataGridView2.Rows.RemoveAt(rowIndex);
                     for (int i = 0; i < dataGridView1.Rows.Count; i++)
                     {
                         if (dataGridView1.Rows[i].Cells[0].Value.ToString() == name)
                         {
                             dataGridView1.Rows.RemoveAt(i);
                         }
                     }

                     // Renumbering rewrites every remaining row with the same lookup and pricing
                     // as above, clearing each note.
                     label38 = "0";
                     for (int ik = 0; ik < dataGridView2.Rows.Count; ik++)
                     {
                         string item = dataGridView2.Rows[ik].Cells[1].Value.ToString();
                         string ouno = dataGridView2.Rows[ik].Cells[3].Value.ToString();
                         string uprice = dataGridView2.Rows[ik].Cells[5].Value.ToString();
                         string total = dataGridView2.Rows[ik].Cells[6].Value.ToString();
                         string gtcom = dataGridView2.Rows[ik].Cells[8].Value.ToString();
                         string baseprice = dataGridView2.Rows[ik].Cells[12].Value.ToString();
                         string Id = (Convert.ToInt32(label38) + 1).ToString();
                         label38 = Id;
                         gstype = "";
                         SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                         SQLiteCommand cmds = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @name;", conn);
                         cmds.Parameters.AddWithValue("@name", item);

                         try
                         {
                             conn.Open();
                             SQLiteDataReader dbr = cmds.ExecuteReader();
                             while (dbr.Read())
                             {
                                 label48 = dbr["tax"].ToString();
                                 gstype = dbr["gsttype"].ToString();
                             }

                         }

                         catch (Exception es)
                         { }

                         conn.Close();

                         MemoryStream ms = new MemoryStream();
                         pictureBox2.Image.Save(ms, pictureBox2.Image.RawFormat);
                         byte[] pict1 = ms.ToArray();

                         MemoryStream ms1 = new MemoryStream();
                         pictureBox3.Image.Save(ms1, pictureBox3.Image.RawFormat);
                         byte[] pict2 = ms1.ToArray();

                         MemoryStream ms4 = new MemoryStream();
                         pictureBox4.Image.Save(ms4, pictureBox4.Image.RawFormat);
                         byte[] pict3 = ms4.ToArray();

                         if (gstype == "Include")
                         {
                             string b2t = (Convert.ToDecimal(baseprice) * Convert.ToDecimal(ouno)).ToString("0.00");
                             double x1 = Convert.ToDouble(label48) + 100;
                             double t2t = (Convert.ToDouble(b2t) / x1) * Convert.ToDouble(label48);
                             string t87w = Math.Round(Convert.ToDecimal(b2t)).ToString("0.00");
                             string t989 = (Convert.ToDecimal(t2t) / Convert.ToDecimal(ouno)).ToString("0.00");

                             dataGridView2.Rows[ik].SetValues(Id, item, pict1, ouno, pict2, uprice, t87w, pict3, gtcom, t2t, "", "", baseprice, t989);
                         }
                         else if (gstype == "Exclude")
                         {
                             string c1 = (Convert.ToDecimal(ouno) * Convert.ToDecimal(uprice)).ToString();
                             double taxrate = Convert.ToDouble(label48);
                             double taxcal = ((Convert.ToDouble(c1) * taxrate) / 100);
                             total = (Math.Round((Convert.ToDouble(c1) + Convert.ToDouble(taxcal)))).ToString("0.00");
                             string rnd = (Math.Round(Convert.ToDecimal(total))).ToString("0.00");
                             string t989 = (Convert.ToDecimal(taxcal) / Convert.ToDecimal(ouno)).ToString("0.00");

                             dataGridView2.Rows[ik].SetValues(Id, item, pict1, ouno, pict2, uprice, total, pict3, gtcom, taxcal, "", "", baseprice, t989);
                         }
                     }
                     // Totals are refreshed once, after every remaining row has been rewritten.
                     GST();
                     att();
                     label22.Text = dataGridView2.Rows.Count.ToString();
                     GST();
            }
        }

        /// <summary>
        /// Only digits and control keys reach the box. Enter is a control character, so it passes
        /// the filter and then triggers the entry button.
        /// </summary>
        private void textBox5_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allow control characters (like backspace), and digits
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true; // Block the input
            }

            if (e.KeyChar == '\r')
            {
                // button2 runs first. Focus then goes to textBox3 when typika is "nam", which
                // textBox3_Leave sets, or to textBox4 when it is "cod".
                button2.PerformClick();
                if (typika == "nam")
                {
                    textBox3.Focus();
                }
                else if (typika == "cod")
                {
                    textBox4.Focus();
                }
            }



        }

        /// <summary>
        /// Clicking an item name (column 1) opens Form40 modally with the row index and that line's
        /// current note. Header clicks, where RowIndex is -1, are ignored.
        /// </summary>
        private void dataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == 1)
                {
                    // Get the row of which note you just clicked    
                    DataGridViewRow row = this.dataGridView2.Rows[e.RowIndex];
                    // The index passed as roid comes from CurrentRow, while the note comes from
                    // the clicked row e.RowIndex.
                    int x1 = dataGridView2.CurrentRow.Index;

                    // A borderless, 35%-opaque black form the size of this form's client area dims
                    // the window behind the dialog. Layout is suspended while the overlay is
                    // built.
                    this.SuspendLayout();
                    var overlay = new Form();
                    overlay.StartPosition = FormStartPosition.Manual;
                    overlay.FormBorderStyle = FormBorderStyle.None;
                    overlay.Opacity = 0.35;
                    overlay.BackColor = Color.Black;
                    overlay.Size = this.ClientSize;
                    overlay.Location = this.PointToScreen(Point.Empty);
                    overlay.ShowInTaskbar = false;
                    overlay.Owner = this;
                    // follow keeps the overlay over the client area when this form moves. It is
                    // detached after the dialog closes, so later moves no longer touch the
                    // disposed overlay.
                    EventHandler follow = (s, a) =>
                    {
                        overlay.Location = this.PointToScreen(Point.Empty);
                    };
                    this.LocationChanged += follow;
                    overlay.TopMost = true;

                    using (var f = new Form40(this))
                    {
                        // Owning the dialog by the overlay keeps it in front of the dimmed layer.
                        f.Owner = overlay;
                        f.StartPosition = FormStartPosition.CenterParent;
                        f.TopMost = true;
                        f.roid = x1.ToString();
                        f.notes = row.Cells[11].Value.ToString();
                        f.ShowInTaskbar = false;
                        this.ResumeLayout(false);
                        overlay.Show();
                        // ShowDialog blocks until Form40 closes, and only then is the handler
                        // detached and the overlay disposed.
                        f.ShowDialog();
                        this.LocationChanged -= follow;
                        overlay.Dispose();
                    }


                }
            }

        }

        /// <summary>
        /// Left and Right both move focus from the code box to the name box. textBox3_KeyDown does
        /// the reverse, so the arrows toggle between the two.
        /// </summary>
        private void textBox4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left)
            {
                textBox3.Focus();
            }

            if (e.KeyCode == Keys.Right)
            {
                textBox3.Focus();
            }

        }

        private void textBox3_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with an empty, single-space or "0" name warns and keeps focus. Any other text
            // moves on to textBox1.
            if (e.KeyCode == Keys.Return)
            {
                if (textBox3.Text == "" || textBox3.Text == " " || textBox3.Text == "0")
                {
                    MessageBox.Show("Enter Item Name.", "Fenrarex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    textBox3.Focus();
                }
                else
                {
                    textBox1.Focus();
                }
            }
            if (e.KeyCode == Keys.Right)
            {
                textBox4.Focus();
            }
            if (e.KeyCode == Keys.Left)
            {
                textBox4.Focus();
            }
        }

        /// <summary>
        /// When the name box loses focus, the on-screen keyboard is hidden and the typed name is
        /// looked up to fill label5, the code box and textBox5.
        /// </summary>
        private void textBox3_Leave(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                if (KeyboardManager.Keyboard != null)
                    KeyboardManager.Keyboard.Hide();
            }
            textBox3.BackColor = Color.White;
            // "+" and "*" match the keys that Form37_KeyDown treats as shortcuts (Keys.Add,
            // Keys.Multiply). Such text is cleared and focus is returned instead of being looked
            // up.
            if (textBox3.Text == "+" || textBox3.Text == "*")
            {
                textBox3.Text = "";
                textBox3.Focus();
            }
            else
            {
                // label5 "0" and textBox5 "0" remain when no item matches. typika "nam" records
                // the name box as the entry source for textBox5_KeyPress.
                label5.Visible = true;
                label5.Text = "0";
                typika = "nam";
               
                textBox5.Text = "0";
                SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                SQLiteCommand cmds = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @name;", conn);
                cmds.Parameters.AddWithValue("@name", textBox3.Text);

                try
                {
                    conn.Open();
                    SQLiteDataReader aq = cmds.ExecuteReader();
                    // If several active items share the name, the last row read wins.
                    while (aq.Read())
                    {
                        label5.Text = aq["Nameas"].ToString();
                        textBox4.Text = aq["ID"].ToString();
                      
                        textBox5.Text = aq["room"].ToString();
                        // onof is not reset before the query, so when no item matches it keeps the
                        // value from the previous lookup.
                        onof = aq["typek"].ToString();
                    }
                }

                catch (Exception es)
                {
                }

                conn.Close();
                
                // textBox5 and label8 are enabled only when the item's typek is exactly "Allow".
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
            // An empty or single-space name hides label5 again, even though the branch above made
            // it visible.
            if (textBox3.Text == "" || textBox3.Text == " ")
            {
                label5.Visible = false;
            }
        }

        /// <summary>
        /// pictureBox5 is shown whenever guna2TextBox2 has any text and hidden when it is empty.
        /// </summary>
        private void guna2TextBox2_TextChanged(object sender, EventArgs e)
        {
            if (guna2TextBox2.Text.Length > 0)
            {
                pictureBox5.Visible = true;
            }
            else
            {
                pictureBox5.Visible = false;
            }
        }

        /// <summary>
        /// Entering the name box shows the on-screen keyboard when systemtype is "on" and records
        /// the box in SelectedTextBox and SelectedTextBox2. It also highlights the box yellow,
        /// which textBox3_Leave restores to white, and reloads its autocomplete list.
        /// </summary>
        private void textBox3_Enter(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                KeyboardFocus.ActiveControl = sender as Control;
                // A new frmKeyboard is created when none exists or the previous one was disposed.
                // It is then shown, owned by this form, if it is hidden.
                if (KeyboardManager.Keyboard == null || KeyboardManager.Keyboard.IsDisposed)
                    KeyboardManager.Keyboard = new frmKeyboard();

                if (!KeyboardManager.Keyboard.Visible)
                    KeyboardManager.Keyboard.Show(this);
            }

            SelectedTextBox2 = sender as TextBox;
            textBox3.BackColor = Color.Yellow;
            
            SelectedTextBox = sender as TextBox;
                // The suggestion list is rebuilt from every active item name on each entry, so
                // items added or soft-deleted since the last visit are reflected.
                textBox3.AutoCompleteCustomSource.Clear();
                AutoCompleteStringCollection items = new AutoCompleteStringCollection();
                // code for auto fill for textbox
                SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                SQLiteCommand cmds = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true');", conn);

                try
                {
                    conn.Open();
                    SQLiteDataReader dbr = cmds.ExecuteReader();
                    while (dbr.Read())
                    {
                        string ten = (dbr["Nameas"].ToString());
                        items.Add(ten);


                    }

                }
                catch (Exception es)
                {
                    // Unlike the other lookups in this file, a failure here is reported to the
                    // user.
                    MessageBox.Show(es.Message);
                }

                conn.Close();

                // Assigning the freshly filled collection replaces the one cleared above.
                textBox3.AutoCompleteCustomSource = items;
        }




        /// <summary>
        /// Opens Form43 over the dimming overlay, passing label7's text as frs. When label22 is "0"
        /// the cart is empty, so only a warning is shown.
        /// </summary>
        private void guna2GradientButton6_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
                        {
                            buttonsound();
                        }
            if (label22.Text == "0")
            {
                MessageBox.Show("Please Enter Items.", "Fenrarex FC", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }
            else
            {
                this.SuspendLayout();
                var overlay = new Form();
                overlay.StartPosition = FormStartPosition.Manual;
                overlay.FormBorderStyle = FormBorderStyle.None;
                overlay.Opacity = 0.35;
                overlay.BackColor = Color.Black;
                overlay.Size = this.ClientSize;
                overlay.Location = this.PointToScreen(Point.Empty);
                overlay.ShowInTaskbar = false;
                overlay.Owner = this;
                EventHandler follow = (s, a) =>
                {
                    overlay.Location = this.PointToScreen(Point.Empty);
                };
                this.LocationChanged += follow;
                overlay.TopMost = true;

                using (var f = new Form43(this))
                {
                    f.Owner = overlay;
                    f.StartPosition = FormStartPosition.CenterParent;
                    f.TopMost = true;
                    f.frs = label7.Text;
                    f.ShowInTaskbar = false;
                    this.ResumeLayout(false);
                    overlay.Show();
                    f.ShowDialog();
                    this.LocationChanged -= follow;
                    overlay.Dispose();
                }

            }
        }

      
        /// <summary>
        /// Form-wide keys: Escape empties the cart, Add or Up clicks guna2GradientButton2, and
        /// Multiply opens Form43 the same way guna2GradientButton6_Click does.
        /// </summary>
        private void Form37_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (dataGridView2.Rows.Count == 0)
                {
                    MessageBox.Show("Please Enter Items.", "FENRAREX FC", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // Clearing the cart also clears label28, recomputes totals, sets label22 to
                    // "0" and restarts the line counter label38 at "0".
                    dataGridView2.Rows.Clear();
                    label28.Text = "";
                    GST();
                    att();
                    label22.Text = dataGridView2.Rows.Count.ToString();
                    label38 = "0";

                }
            }





            if (e.KeyCode == Keys.Add || e.KeyCode == Keys.Up)
            {
                guna2GradientButton2.PerformClick();
            }
            // Unlike guna2GradientButton6_Click, this shortcut does not check label22 for an empty
            // cart before opening Form43.
            if (e.KeyCode == Keys.Multiply)
            {
                this.SuspendLayout();
                var overlay = new Form();
                overlay.StartPosition = FormStartPosition.Manual;
                overlay.FormBorderStyle = FormBorderStyle.None;
                overlay.Opacity = 0.35;
                overlay.BackColor = Color.Black;
                overlay.Size = this.ClientSize;
                overlay.Location = this.PointToScreen(Point.Empty);
                overlay.ShowInTaskbar = false;
                overlay.Owner = this;
                EventHandler follow = (s, a) =>
                {
                    overlay.Location = this.PointToScreen(Point.Empty);
                };
                this.LocationChanged += follow;
                overlay.TopMost = true;

                using (var f = new Form43(this))
                {
                    f.Owner = overlay;
                    f.StartPosition = FormStartPosition.CenterParent;
                    f.TopMost = true;
                    f.frs = label7.Text;
                    f.ShowInTaskbar = false;
                    this.ResumeLayout(false);
                    overlay.Show();
                    f.ShowDialog();
                    this.LocationChanged -= follow;
                    overlay.Dispose();
                }
            }
        }
    }
}
