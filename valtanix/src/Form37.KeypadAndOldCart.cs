/*
 * Handles clicks on the cart grid's sub, add and close columns, and drives an on-screen numeric
 * keypad. For sub and add, the clicked row's cells are read, the item's tax rate and tax mode
 * (plus stock fields for add) are looked up by name in the items table, and the whole row is
 * rewritten with SetValues. Close removes the row and matching rows of dataGridView1, then
 * renumbers and recomputes every remaining row the same way. Each branch ends with GST(), att()
 * and a row count in label22. Keypad buttons edit SelectedTextBox, which the Enter handlers set,
 * and Numpad and closnumpad show and dispose a keypad form held in KeyboardManager only when
 * systemtype is "on".
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form37 : Form
    {
        /// <summary>
        /// Each of the three column checks below is a separate if on the clicked column's Name, and
        /// every branch acts on the row of dataGridView2.CurrentCell rather than on e.RowIndex.
        /// Rows are rewritten with fourteen values in column order: cell 0 number, 1 item name, 3
        /// quantity, 5 and 12 prices used by the Exclude and Include formulas, 9 tax amount, 13
        /// per-unit tax, and cells 2, 4 and 7 hold image bytes.
        /// </summary>
        private void dataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)

        {
            if (dataGridView2.Columns[e.ColumnIndex].Name == "sub")
            {
                int rowIndex1 = dataGridView2.CurrentCell.RowIndex;
                // Quantity drops by one with no lower bound here, so 1 becomes 0 and 0 becomes -1;
                // the row is kept either way.
                double pu = (Convert.ToDouble(dataGridView2.Rows[rowIndex1].Cells[3].Value) - 1);
                double pu1 = (Convert.ToDouble(dataGridView2.Rows[rowIndex1].Cells[6].Value));
                double pu2 = (Convert.ToDouble(dataGridView2.Rows[rowIndex1].Cells[5].Value));
                // Value.ToString() throws on a null cell, so an empty cell in columns 8, 0, 1 or
                // 12 stops the handler before the lookup.
                string pu3 = dataGridView2.Rows[rowIndex1].Cells[8].Value.ToString();
                string pu4 = dataGridView2.Rows[rowIndex1].Cells[0].Value.ToString();
                string pu5 = dataGridView2.Rows[rowIndex1].Cells[1].Value.ToString();
                string pu6 = dataGridView2.Rows[rowIndex1].Cells[12].Value.ToString();

                // Reset so that when no item row matches, gstype stays empty, neither tax branch
                // runs and the row keeps its old values.
                gstype = "";
                SQLiteConnection con111b = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // Matches the exact item name and skips rows whose delet column is 'true'; if
                // several rows match, each Read overwrites the fields, so the last row read wins.
                SQLiteCommand cmd111b = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @Nameas;", con111b);
                cmd111b.Parameters.AddWithValue("@Nameas", pu5);
                try
                {


                    // Any exception from opening or reading is swallowed, leaving gstype empty and
                    // label48 holding whatever it held before.
                    con111b.Open();
                    SQLiteDataReader sdr111b = cmd111b.ExecuteReader();

                    while (sdr111b.Read())
                    {
                        label48 = sdr111b["tax"].ToString();
                        gstype = sdr111b["gsttype"].ToString();

                        

                    }
                }
                catch (Exception ex)
                { }
                // Close sits outside the try, so it also runs after a failed query.
                con111b.Close();

                // The three picture boxes are serialized in their own raw format into byte arrays
                // for cells 2, 4 and 7; a picture box with no Image throws here.
                MemoryStream ms111ab = new MemoryStream();
                this.pictureBox2.Image.Save(ms111ab, this.pictureBox2.Image.RawFormat);
                byte[] isave111a1b = ms111ab.ToArray();

                MemoryStream ms111ab1 = new MemoryStream();
                this.pictureBox3.Image.Save(ms111ab1, this.pictureBox3.Image.RawFormat);
                byte[] isave111a1b1 = ms111ab1.ToArray();

                MemoryStream ms111ab11 = new MemoryStream();
                this.pictureBox4.Image.Save(ms111ab11, this.pictureBox4.Image.RawFormat);
                byte[] isave111a1b11 = ms111ab11.ToArray();
                // Only the exact strings "Include" and "Exclude" lead to a rewrite; any other tax
                // mode leaves the row unchanged.
                if (gstype == "Include")
                {

                 
                    // Include mode treats the gross as already containing tax: gross is cell 12's
                    // value times pu1, formatted to two decimals.
                    string pu7 = (Convert.ToDecimal(pu6) * Convert.ToDecimal(pu1)).ToString("0.00");
                    double xx1 = (Convert.ToDouble(label48) + 100);
                    // Tax is taken out of the gross as gross / (rate + 100) * rate; for gross 118
                    // and rate 18 that is 118 / 118 * 18 = 18.
                    double xx3 = (Convert.ToDouble(pu7) / xx1 * (Convert.ToDouble(label48)));
                    // Math.Round on a decimal rounds halves to even, so 10.50 becomes 10.00 and
                    // 11.50 becomes 12.00.
                    string pu8 = Math.Round(Convert.ToDecimal(pu7)).ToString("0.00");
                    string pu13 = (Convert.ToDecimal(xx3) / Convert.ToDecimal(pu1)).ToString("0.00");
                    // Cells 10 and 11 are always cleared to empty strings when the row is
                    // rewritten.
                    dataGridView2.Rows[rowIndex1].SetValues(new object[] { pu4, pu5, isave111a1b, (pu), isave111a1b1, pu2, (pu8), isave111a1b11, pu3, (xx3), "", "", pu6, pu13 });
                }
                else if (gstype == "Exclude")
                {
                    // Exclude mode adds tax on top: base is quantity times the cell 5 price, e.g.
                    // 2 * 50 = 100.
                    string pu7 = (Convert.ToDecimal(pu) * Convert.ToDecimal(pu2)).ToString();
                    double xx1 = Convert.ToDouble(label48);
                    double xx2 = (Convert.ToDouble(pu7) * xx1 / 100);
                    // With rate 18 the tax is 100 * 18 / 100 = 18 and the line total is 118,
                    // rounded twice to a whole number and shown as 118.00.
                    string pu8 = Math.Round(Convert.ToDecimal(Math.Round((Convert.ToDouble(pu7) + (Convert.ToDouble(xx2)))))).ToString("0.00");
                    // Per-unit tax divides the tax by pu1, the value read from cell 6; a zero
                    // there makes decimal division throw.
                    string pu13 = (Convert.ToDecimal(xx2) / Convert.ToDecimal(pu1)).ToString("0.00");
                    dataGridView2.Rows[rowIndex1].SetValues(new object[] { pu4, pu5, isave111a1b, (pu), isave111a1b1, pu2, (pu8), isave111a1b11, pu3, xx2, "", "", pu6, pu13 });
                }


                // GST() runs both before att() and again after label22 is updated with the grid's
                // row count.
                GST();
                att();









                label22.Text = dataGridView2.Rows.Count.ToString();
                GST();

            }
            //add
            if (dataGridView2.Columns[e.ColumnIndex].Name == "add")
            {
                int rowIndex9 = dataGridView2.CurrentCell.RowIndex;
                // Quantity rises by one; the stock check below compares cell 6's value, not this
                // new quantity, with the stored stock.
                double hu = (Convert.ToDouble(dataGridView2.Rows[rowIndex9].Cells[3].Value) + 1);
                double hu1 = (Convert.ToDouble(dataGridView2.Rows[rowIndex9].Cells[6].Value));
                double hu2 = (Convert.ToDouble(dataGridView2.Rows[rowIndex9].Cells[5].Value));
                string hu3 = dataGridView2.Rows[rowIndex9].Cells[8].Value.ToString();
                string hu4 = dataGridView2.Rows[rowIndex9].Cells[0].Value.ToString();
                string hu5 = dataGridView2.Rows[rowIndex9].Cells[1].Value.ToString();
                string hu6 = dataGridView2.Rows[rowIndex9].Cells[12].Value.ToString();
                // Stock fields are reset before the lookup so a missing item falls back to stock
                // "0", minimum "0" and empty flags.
                prestosc = "0";
                minsto = "0";
                stoc = ""; theor = ""; gstype = "";
                SQLiteConnection con111b = new SQLiteConnection(DatabaseConfig.ConnectionString);
                SQLiteCommand cmd111b = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @Nameas;", con111b);
                cmd111b.Parameters.AddWithValue("@Nameas", hu5);
                try
                {


                    con111b.Open();
                    SQLiteDataReader sdr111b = cmd111b.ExecuteReader();

                    while (sdr111b.Read())
                    {
                        label48 = sdr111b["tax"].ToString();
                        prestosc = sdr111b["stocks"].ToString();
                        stoc = sdr111b["nostocnobil"].ToString();
                        theor = sdr111b["stockstatus"].ToString();
                        minsto = sdr111b["minstock"].ToString();
                        gstype = sdr111b["gsttype"].ToString();

                    }
                }
                catch (Exception ex)
                { }
                con111b.Close();

                MemoryStream ms111ab = new MemoryStream();
                this.pictureBox2.Image.Save(ms111ab, this.pictureBox2.Image.RawFormat);
                byte[] isave111a1b = ms111ab.ToArray();

                MemoryStream ms111ab1 = new MemoryStream();
                this.pictureBox3.Image.Save(ms111ab1, this.pictureBox3.Image.RawFormat);
                byte[] isave111a1b1 = ms111ab1.ToArray();

                MemoryStream ms111ab11 = new MemoryStream();
                this.pictureBox4.Image.Save(ms111ab11, this.pictureBox4.Image.RawFormat);
                byte[] isave111a1b11 = ms111ab11.ToArray();
                // Blank or single-space stock values become "0" so the Convert.ToDecimal calls
                // below do not throw on them; a database NULL reads as an empty string and is
                // caught by the same test.
                if (prestosc == "" || prestosc == " ") { prestosc = "0"; }
                if (minsto == "" || minsto == " ") { minsto = "0"; }
                // Only an exact "Stock On" status shows stock in label28 and colors it: green when
                // stock is above the minimum, blue when below the minimum but not negative, red
                // when negative. Stock equal to the minimum, e.g. 5 and 5, matches none of these,
                // so the previous BackColor stays.
                if (theor == "Stock On")
                {

                    label28.Text = "Last Added : " + hu5 + "______Stock : " + prestosc;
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
                    label28.Text = "Last Added : " + hu5;
                    label28.BackColor = Color.Black;
                }

                if (gstype == "Include")
                {
                    // Here the gross uses the new quantity: price 59 and quantity 2 give 118.00,
                    // rate 18 gives tax 18, and per-unit tax 18 / 2 = 9.00.
                    string pu7 = (Convert.ToDecimal(hu6) * Convert.ToDecimal(hu)).ToString("0.00");
                    double xx1 = (Convert.ToDouble(label48) + 100);
                    double xx3 = (Convert.ToDouble(pu7) / xx1 * (Convert.ToDouble(label48)));
                    string pu8 = Math.Round(Convert.ToDecimal(pu7)).ToString("0.00");
                    string pu13 = (Convert.ToDecimal(xx3) / Convert.ToDecimal(hu)).ToString("0.00");
                    // When nostocnobil is "on" and cell 6's value exceeds the stock count, a
                    // Yes/No warning appears with No as default. The row is rewritten only if
                    // AllowZeroStockBilling is "on" and Yes is chosen; otherwise it keeps its
                    // previous quantity and totals.
                    if (stoc == "on" && Convert.ToDecimal(hu1) > (Convert.ToDecimal(prestosc)))
                    {
                        DialogResult dialogResult113 = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                        if (AllowZeroStockBilling == "on" && dialogResult113 == DialogResult.Yes)
                        {
                            dataGridView2.Rows[rowIndex9].SetValues(new object[] { hu4, hu5, isave111a1b, (hu), isave111a1b1, hu2, (pu8), isave111a1b11, hu3, (xx3), "", "", hu6, pu13 });
                        }
                    }
                    else { dataGridView2.Rows[rowIndex9].SetValues(new object[] { hu4, hu5, isave111a1b, (hu), isave111a1b1, hu2, (pu8), isave111a1b11, hu3, (xx3), "", "", hu6, pu13 }); }
                }
                else if (gstype == "Exclude")
                {
                    // Same Exclude arithmetic as the sub branch, with the incremented quantity as
                    // the multiplier.
                    string pu7 = (Convert.ToDecimal(hu) * Convert.ToDecimal(hu2)).ToString();
                    double xx1 = Convert.ToDouble(label48);
                    double xx2 = (Convert.ToDouble(pu7) * xx1 / 100);
                    string pu8 = Math.Round(Convert.ToDecimal(Math.Round((Convert.ToDouble(pu7) + (Convert.ToDouble(xx2)))))).ToString("0.00");
                    string pu13 = (Convert.ToDecimal(xx2) / Convert.ToDecimal(hu)).ToString("0.00");


                    // Same stock gate as the Include branch; the warning is shown even when
                    // AllowZeroStockBilling is off, and then the answer has no effect.
                    if (stoc == "on" && Convert.ToDecimal(hu1) > (Convert.ToDecimal(prestosc)))
                    {
                        DialogResult dialogResult114 = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                        if (AllowZeroStockBilling == "on" && dialogResult114 == DialogResult.Yes) { dataGridView2.Rows[rowIndex9].SetValues(new object[] { hu4, hu5, isave111a1b, (hu), isave111a1b1, hu2, (pu8), isave111a1b11, hu3, xx2, "", "", hu6, pu13 }); }
                    }
                    else { dataGridView2.Rows[rowIndex9].SetValues(new object[] { hu4, hu5, isave111a1b, (hu), isave111a1b1, hu2, (pu8), isave111a1b11, hu3, xx2, "", "", hu6, pu13 }); }
                }
                GST();
                att();
                label22.Text = dataGridView2.Rows.Count.ToString();
                GST();

            }
            // Removes the current row, then rebuilds every remaining row from the database so
            // numbering and tax stay current.
            if (dataGridView2.Columns[e.ColumnIndex].Name == "close")
            {
                int rowIndex11 = dataGridView2.CurrentCell.RowIndex;
                string uz = dataGridView2.Rows[rowIndex11].Cells[1].Value.ToString();
                dataGridView2.Rows.RemoveAt(rowIndex11);


                // Rows of dataGridView1 whose cell 0 text equals the removed item's name are
                // removed; a null cell 0 there throws.
                for (int v = 0; v < dataGridView1.Rows.Count; v++)
                {
                    if (dataGridView1.Rows[v].Cells[0].Value.ToString() == uz)
                    {
                        dataGridView1.Rows.RemoveAt(v);
                    }

                }


                // label38 is a string counter reset to "0"; each remaining row gets the next value
                // (1, 2, 3 and so on) in cell 0, renumbering the cart after the removal.
                label38 = "0";
                for (int y = 0; y < dataGridView2.Rows.Count; y++)
                {
                    string pu5 = dataGridView2.Rows[y].Cells[1].Value.ToString();
                    // In this loop pu6 is the quantity (cell 3), pu7 the cell 5 price and pu13 the
                    // cell 12 price, unlike the sub and add branches.
                    string pu6 = dataGridView2.Rows[y].Cells[3].Value.ToString();
                    string pu7 = dataGridView2.Rows[y].Cells[5].Value.ToString();
                    string pu8 = dataGridView2.Rows[y].Cells[6].Value.ToString();
                    string pu9 = dataGridView2.Rows[y].Cells[8].Value.ToString();
                    string pu13 = dataGridView2.Rows[y].Cells[12].Value.ToString();
                    string jk = (Convert.ToInt32(label38) + 1).ToString();
                    label38 = jk;
                    // Reset per row, so one row's lookup result never carries over to the next;
                    // each row costs one query and three image serializations.
                    prestosc = "0";
                    minsto = "0";
                    stoc = ""; theor = ""; gstype = "";
                    SQLiteConnection con111b = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    SQLiteCommand cmd111b = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @Nameas;", con111b);
                    cmd111b.Parameters.AddWithValue("@Nameas", pu5);
                    try
                    {


                        con111b.Open();
                        SQLiteDataReader sdr111b = cmd111b.ExecuteReader();

                        while (sdr111b.Read())
                        {
                            label48 = sdr111b["tax"].ToString();
                            prestosc = sdr111b["stocks"].ToString();
                            stoc = sdr111b["nostocnobil"].ToString();
                            theor = sdr111b["stockstatus"].ToString();
                            minsto = sdr111b["minstock"].ToString();
                            gstype = sdr111b["gsttype"].ToString();

                        }
                    }
                    catch (Exception ex)
                    { }
                    con111b.Close();

                    MemoryStream ms111ab = new MemoryStream();
                    this.pictureBox2.Image.Save(ms111ab, this.pictureBox2.Image.RawFormat);
                    byte[] isave111a1b = ms111ab.ToArray();

                    MemoryStream ms111ab1 = new MemoryStream();
                    this.pictureBox3.Image.Save(ms111ab1, this.pictureBox3.Image.RawFormat);
                    byte[] isave111a1b1 = ms111ab1.ToArray();

                    MemoryStream ms111ab11 = new MemoryStream();
                    this.pictureBox4.Image.Save(ms111ab11, this.pictureBox4.Image.RawFormat);
                    byte[] isave111a1b11 = ms111ab11.ToArray();
                    if (prestosc == "" || prestosc == " ") { prestosc = "0"; }
                    if (minsto == "" || minsto == " ") { minsto = "0"; }
                    if (theor == "Stock On")
                    {

                        // label28 is overwritten on every pass, so after the loop it describes the
                        // last row of the grid, not the removed item.
                        label28.Text = "Last Added : " + pu5 + "______Stock : " + prestosc;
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
                        label28.Text = "Last Added : " + pu5;
                        label28.BackColor = Color.Black;
                    }
                    if (gstype == "Include")
                    {
                        // Include mode for the loop: cell 12 price times quantity, tax extracted
                        // as in the other branches.
                        string pu7333 = (Convert.ToDecimal(pu13) * Convert.ToDecimal(pu6)).ToString("0.00");
                        double xx1 = (Convert.ToDouble(label48) + 100);
                        double xx3 = (Convert.ToDouble(pu7333) / xx1 * (Convert.ToDouble(label48)));
                        string pu8333 = Math.Round(Convert.ToDecimal(pu7333)).ToString("0.00");
                        string pu133 = (Convert.ToDecimal(xx3) / Convert.ToDecimal(pu6)).ToString("0.00");
                        // Here the quantity itself is compared with stock, and one close click can
                        // raise a warning for every remaining row that is short.
                        if (stoc == "on" && Convert.ToDecimal(pu6) > (Convert.ToDecimal(prestosc)))
                        {
                            DialogResult dialogResult115 = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                            if (AllowZeroStockBilling == "on" && dialogResult115 == DialogResult.Yes)
                            { dataGridView2.Rows[y].SetValues(new object[] { jk, pu5, isave111a1b, (pu6), isave111a1b1, pu7, (pu8333), isave111a1b11, pu9, (xx3), "", "", pu13, pu133 }); }
                        }
                        else { dataGridView2.Rows[y].SetValues(new object[] { jk, pu5, isave111a1b, (pu6), isave111a1b1, pu7, (pu8333), isave111a1b11, pu9, (xx3), "", "", pu13, pu133 }); }
                    }
                    else if (gstype == "Exclude")
                    {
                        string pu7333 = (Convert.ToDecimal(pu6) * Convert.ToDecimal(pu7)).ToString();
                        double xx1 = Convert.ToDouble(label48);
                        double xx2 = (Convert.ToDouble(pu7333) * xx1 / 100);
                        // The rounded total is formatted to a string, parsed back to decimal and
                        // rounded again, giving the same whole-number result as in the add branch.
                        string pu8333 = Math.Round(Convert.ToDecimal(Math.Round((Convert.ToDouble(pu7333) + (Convert.ToDouble(xx2)))).ToString("0.00"))).ToString("0.00");
                        string pu133 = (Convert.ToDecimal(xx2) / Convert.ToDecimal(pu6)).ToString("0.00");
                        if (stoc == "on" && Convert.ToDecimal(pu6) > (Convert.ToDecimal(prestosc)))
                        {
                            DialogResult dialogResult116 = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                            if (AllowZeroStockBilling == "on" && dialogResult116 == DialogResult.Yes)
                            { dataGridView2.Rows[y].SetValues(new object[] { jk, pu5, isave111a1b, (pu6), isave111a1b1, pu7, (pu8333), isave111a1b11, pu9, xx2, "", "", pu13, pu133 }); }
                        }
                        else { dataGridView2.Rows[y].SetValues(new object[] { jk, pu5, isave111a1b, (pu6), isave111a1b1, pu7, (pu8333), isave111a1b11, pu9, xx2, "", "", pu13, pu133 }); }
                    }
                }
                // Totals are refreshed once after every remaining row has been rebuilt.
                GST();
                att();
                label22.Text = dataGridView2.Rows.Count.ToString();
                GST();
            }

        }

        /// <summary>
        /// Appends the digit, refocuses the text box and moves the caret to the end; unlike
        /// guna2GradientButton31, any selected text is kept and the digit goes after it.
        /// </summary>
        private void guna2GradientButton25_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Text += "7";
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = this.SelectedTextBox.Text.Length;
            }
        }

        private void guna2GradientButton26_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Text += "8";
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = this.SelectedTextBox.Text.Length;
            }
        }

        private void guna2GradientButton27_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Text += "9";
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = this.SelectedTextBox.Text.Length;
            }
        }

        private void guna2GradientButton28_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Text += "4";
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = this.SelectedTextBox.Text.Length;
            }
        }

        private void guna2GradientButton29_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Text += "5";
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = this.SelectedTextBox.Text.Length;
            }
        }

        private void guna2GradientButton30_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Text += "6";
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = this.SelectedTextBox.Text.Length;
            }
        }

        /// <summary>
        /// Uses the clicked button's own caption: a text of exactly "0" or any selection is
        /// replaced by it, otherwise it is appended, so "0" becomes the caption rather than a
        /// string with a leading zero.
        /// </summary>
        private void guna2GradientButton31_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                var button = (Guna.UI2.WinForms.Guna2GradientButton)sender;

                if (SelectedTextBox.Text == "0" || SelectedTextBox.SelectionLength > 0)
                {
                    SelectedTextBox.Text = button.Text;
                }
                else
                {
                    SelectedTextBox.Text += button.Text;
                }

                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                // A SelectionStart past the end places the caret at the end of the text.
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
            }
        }

        private void guna2GradientButton32_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Text += "2";
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = this.SelectedTextBox.Text.Length;
            }
        }

        private void guna2GradientButton33_Click(object sender, EventArgs e)
        {
            if (this.SelectedTextBox != null)
            {
                SelectedTextBox.Text += "3";
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = this.SelectedTextBox.Text.Length;
            }
        }

        private void guna2GradientButton35_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Text += ".";
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = this.SelectedTextBox.Text.Length;
            }
        }

        private void guna2GradientButton34_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Text += "0";
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = this.SelectedTextBox.Text.Length;
            }
        }

        /// <summary>
        /// SendKeys delivers to the focused control, so focus and an end caret are set first; the
        /// backspace then deletes the last character of SelectedTextBox.
        /// </summary>
        private void guna2GradientButton36_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
                SendKeys.Send("{BACKSPACE}");
            }
        }

        /// <summary>
        /// Sends the numeric-keypad multiply key to the focused text box, which inserts "*" unless
        /// a key handler intercepts it.
        /// </summary>
        private void guna2GradientButton14_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
                SendKeys.Send("{MULTIPLY}");
            }
        }

        /// <summary>
        /// The "as" casts give null for a non-TextBox sender, after which the keypad buttons do
        /// nothing. textBox4 also becomes SelectedTextBox2, while textBox5 sets only
        /// SelectedTextBox.
        /// </summary>
        private void textBox4_Enter(object sender, EventArgs e)
        {
            Numpad(sender as Control);
            textBox4.BackColor = Color.Yellow;
            SelectedTextBox = sender as System.Windows.Forms.TextBox;
            SelectedTextBox2 = sender as System.Windows.Forms.TextBox;
        }

        private void textBox5_Enter(object sender, EventArgs e)
        {
            Numpad(sender as Control);
            textBox5.BackColor = Color.Yellow;
            SelectedTextBox = sender as System.Windows.Forms.TextBox;
        }

        /// <summary>
        /// Sends Enter to SelectedTextBox so its own key handlers run as if Enter were pressed on a
        /// keyboard.
        /// </summary>
        private void guna2GradientButton13_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
                SendKeys.Send("{ENTER}");
            }
        }
        /// <summary>
        /// Raises guna2GradientButton2's Click through PerformClick, so both buttons run the same
        /// handler.
        /// </summary>
        private void guna2GradientButton11_Click(object sender, EventArgs e)
        {
            guna2GradientButton2.PerformClick();
        }

        private void guna2GradientButton15_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Leaving a text box disposes the keypad and restores its white background.
        /// </summary>
        private void textBox1_Leave(object sender, EventArgs e)
        {
            closnumpad();
            textBox1.BackColor = Color.White;
        }
        private void textBox5_Leave(object sender, EventArgs e)
        {
            closnumpad();
            textBox5.BackColor = Color.White;
        }
        /// <summary>
        /// Returns without action unless systemtype is "on" and the control exists and is not
        /// disposed. The control is recorded in KeyboardFocus and KeyboardManager, a disposed or
        /// missing keypad is replaced, and Show(this) makes this form its owner before the keypad
        /// is positioned next to the control and activated.
        /// </summary>
        public void Numpad(System.Windows.Forms.Control tb)
        {
            if (systemtype != "on" || tb == null || tb.IsDisposed)
                return;

            try
            {
                // Always track the focused control
                KeyboardFocus.ActiveControl = tb;

                KeyboardManager.CurrentTextBox = tb;

                // Ensure instance exists
                if (KeyboardManager.NumericKeyboard == null || KeyboardManager.NumericKeyboard.IsDisposed)
                    KeyboardManager.NumericKeyboard = new frmnumkeypad();

                frmnumkeypad keypad = KeyboardManager.NumericKeyboard;

                // Show if not visible (NEVER recreate)
                if (!keypad.Visible)
                    keypad.Show(this);

                KeypadPositionHelper.ShowKeypad(keypad, tb);

                keypad.BringToFront();
                keypad.Activate();
            }
            catch (Exception ex)
            {
                // Errors are reported with the full exception text in a message box rather than
                // thrown.
                MessageBox.Show("Numpad error:\n" + ex);
            }
        }
        /// <summary>
        /// Hides and disposes the keypad, then clears KeyboardManager.NumericKeyboard, so the next
        /// Numpad call builds a new frmnumkeypad. Nothing is done when systemtype is not "on".
        /// </summary>
        public void closnumpad()
        {
            try
            {
                if (systemtype != "on")
                    return;

                var keypad = KeyboardManager.NumericKeyboard;

                if (keypad != null && !keypad.IsDisposed)
                {
                    keypad.Hide();
                    keypad.Dispose();
                }

                KeyboardManager.NumericKeyboard = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show("closnumpad error:\n" + ex);
            }
        }
    }
}
