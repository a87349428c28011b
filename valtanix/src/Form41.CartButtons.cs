/*
 * Handles the bill grid's per-line sub, add and close buttons and two keyboard shortcuts on
 * Form41. A click changes one line's quantity or removes the line. The code then rebuilds that
 * line, or every remaining line, from the items table: each lookup by item name fetches the tax
 * rate and gsttype, and the line total and tax are recomputed as tax-inclusive or tax-exclusive.
 * The form's string fields label38, label48, gstype, prestosc, minsto, stoc and theor carry values
 * between these steps, so the code resets some of them before each lookup. Each button path ends
 * by calling tt, att and GST and showing the line count in label22.
 */
using System;
using System.Drawing;
using System.IO;
using System.Data.SQLite;
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form41 : Form
    {
        /// <summary>
        /// Handles clicks on the bill grid's "sub", "add" and "close" button columns. The row acted
        /// on is the row of the current cell, not e.RowIndex. SetValues rewrites cells 0 to 13 in
        /// order: line number, name, image, quantity, image, rate, line total, image, cell 8, tax
        /// amount, a blank, the note (kept by sub and add), prate, per-unit tax.
        /// </summary>
        private void dataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // With bepso set to "on", every cell-content click beeps, including clicks outside the
            // three button columns.
            if (this.bepso == "on")
            {
                Console.Beep();
            }
            // The three column checks are separate ifs, but a column has only one name, so at most
            // one of them runs per click.
            if (this.dataGridView2.Columns[e.ColumnIndex].Name == "sub")
            {
                if (systemtype == "on")
                {
                    buttonsound();
                }



                // numss is the quantity after taking one away; for example, 3 becomes 2.
                int r = this.dataGridView2.CurrentCell.RowIndex;
                double numss = Convert.ToDouble(this.dataGridView2.Rows[r].Cells[3].Value) - 1;

                // Only an exact result of zero removes the line; any other result goes to the else
                // branch, which rewrites the line with the lower quantity.
                if (numss == 0)
                {
                    // The item name is read before RemoveAt so it can still be matched against the
                    // first cell of dataGridView1 rows.
                    var tex = this.dataGridView2.Rows[r].Cells[1].Value.ToString();
                    this.dataGridView2.Rows.RemoveAt(r);
                    for (int user = 0; user < this.dataGridView1.Rows.Count; user++)
                    {
                        if (this.dataGridView1.Rows[user].Cells[0].Value.ToString() == tex)
                        {
                            this.dataGridView1.Rows.RemoveAt(user);

                        }
                    }

                    label38 = "0";
                    for (int user = 0; user < this.dataGridView2.Rows.Count; user++)
                    {
                        var us = this.dataGridView2.Rows[user].Cells[1].Value.ToString();
                        var coun = this.dataGridView2.Rows[user].Cells[3].Value.ToString();
                        var rate = this.dataGridView2.Rows[user].Cells[5].Value.ToString();
                        var datee = this.dataGridView2.Rows[user].Cells[6].Value.ToString();
                        var tmops = this.dataGridView2.Rows[user].Cells[8].Value.ToString();
                        // prate from cell 12 feeds the Include formula, while the rate in cell 5
                        // feeds the Exclude formula.
                        var prate = this.dataGridView2.Rows[user].Cells[12].Value.ToString();

                        // st and label38 both receive the incremented count, so after the loop
                        // label38 equals the number of remaining lines.
                        var st = label38 = (Convert.ToInt32(label38) + 1).ToString();
                        prestosc = "0";
                        // gstype is cleared before each lookup. An item missing from the table, or
                        // a failed query, then matches neither Include nor Exclude, and its line
                        // is left as it was instead of being rebuilt with the previous line's tax
                        // type. label48 is not cleared.
                        gstype = "";
                        minsto = "0";



                        SQLiteConnection con9 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // Rows marked delet 'true' are skipped; if several live rows share the
                        // name, the last row read sets label48 and gstype.
                        SQLiteCommand com9 = new SQLiteCommand("SELECT tax,gsttype FROM items where Nameas = @name and (delet IS NULL OR delet != 'true') ;", con9);
                        com9.Parameters.AddWithValue("@name", us);
                        // Any exception while opening or reading is swallowed, and label48 and
                        // gstype keep whatever they held.
                        try
                        {
                            con9.Open();
                            SQLiteDataReader dr9 = com9.ExecuteReader();

                            while (dr9.Read())
                            {
                                label48 = dr9["tax"].ToString();
                                gstype = dr9["gsttype"].ToString();
                            }
                        }
                        catch (Exception r1)
                        {

                        }
                        con9.Close();
                        // With dinegst "off" the tax rate becomes zero, so both formulas below
                        // give zero tax and a total equal to the untaxed amount.
                        if (dinegst == "off")
                        {
                            label48 = "0";
                        }
                        // Each rebuilt row gets fresh byte copies of the pictureBox2, 3 and 4
                        // images for cells 2, 4 and 7, so all three picture boxes must hold an
                        // image at this point.
                        MemoryStream ms = new MemoryStream();
                        this.pictureBox2.Image.Save(ms, this.pictureBox2.Image.RawFormat);
                        byte[] i = ms.ToArray();
                        MemoryStream ms1 = new MemoryStream();
                        this.pictureBox3.Image.Save(ms1, this.pictureBox3.Image.RawFormat);
                        byte[] img1 = ms1.ToArray();
                        MemoryStream ms2 = new MemoryStream();
                        this.pictureBox4.Image.Save(ms2, this.pictureBox4.Image.RawFormat);
                        byte[] img2 = ms2.ToArray();

                        // Include treats prate as already containing tax. wowz = prate × quantity,
                        // and the tax inside it is wowz × rate / (100 + rate). For prate 105,
                        // quantity 2 and tax 5: wowz 210.00, tax 210 / 105 × 5 = 10, per-unit tax
                        // 5.00.
                        if (gstype == "Include")
                        {
                            string wowz = (Convert.ToDecimal(prate) * Convert.ToDecimal(coun)).ToString("0.00");
                            double percentages0 = Convert.ToDouble(label48) + 100;
                            double tax_amounts0 = (Convert.ToDouble(wowz) / percentages0) * Convert.ToDouble(label48);
                            // Math.Round on a decimal with no mode rounds halves to even, so
                            // 210.50 gives 210.00 and 211.50 gives 212.00.
                            string cv = (Math.Round(Convert.ToDecimal(wowz))).ToString("0.00");
                            string uli = (Convert.ToDecimal(tax_amounts0) / Convert.ToDecimal(coun)).ToString("0.00");
                            // During renumbering the note in cell 11 is written as an empty
                            // string, and cell 9 receives the unformatted double tax amount.
                            this.dataGridView2.Rows[user].SetValues(st, us, i, coun, img1, rate, cv, img2, tmops, tax_amounts0, "", "", prate, uli);

                        }
                        else if (gstype == "Exclude")
                        {
                            // Exclude treats the cell 5 rate as pre-tax and adds tax on top. For
                            // quantity 3, rate 100 and tax 5: wowz 300, tax 15, line total 315.00,
                            // per-unit tax 5.00.
                            string wowz = (Convert.ToDecimal(coun) * Convert.ToDecimal(rate)).ToString();
                            double percentages = Convert.ToDouble(label48);
                            double actgst1 = Convert.ToDouble(wowz) * percentages / 100;
                            datee = (Math.Round(Convert.ToDecimal(wowz) + Convert.ToDecimal(actgst1))).ToString("0.00");
                            string ul = (Convert.ToDecimal(actgst1) / Convert.ToDecimal(coun)).ToString("0.00");
                            this.dataGridView2.Rows[user].SetValues(st, us, i, coun, img1, rate, datee, img2, tmops, actgst1, "", "", prate, ul);
                        }





                    }


                }
                else
                {
                    // lineRate holds the rate from cell 5.
                    var lineRate = Convert.ToDouble(this.dataGridView2.Rows[r].Cells[5].Value);
                    // Cell 8 is carried over unchanged into the rewritten row.
                    var content = this.dataGridView2.Rows[r].Cells[8].Value.ToString();

                    var wi = this.dataGridView2.Rows[r].Cells[0].Value.ToString();
                    var us = this.dataGridView2.Rows[r].Cells[1].Value.ToString();
                    var prate = this.dataGridView2.Rows[r].Cells[12].Value.ToString();
                    // Convert.ToString turns a null note into an empty string, whereas the
                    // ToString calls on the other cells need a value to be present.
                    var note = Convert.ToString(this.dataGridView2.Rows[r].Cells[11].Value);
                    gstype = "";

                    SQLiteConnection con9 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    // SELECT * returns every column, but this path reads only tax and gsttype.
                    SQLiteCommand com9 = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @name;", con9);
                    com9.Parameters.AddWithValue("@name", us);
                    try
                    {
                        con9.Open();
                        SQLiteDataReader dr9 = com9.ExecuteReader();

                        while (dr9.Read())
                        {
                            label48 = dr9["tax"].ToString();
                            gstype = dr9["gsttype"].ToString();
                        }
                    }
                    catch (Exception r1)
                    {

                    }
                    con9.Close();
                    if (dinegst == "off")
                    {
                        label48 = "0";
                    }

                    MemoryStream ms = new MemoryStream();
                    this.pictureBox2.Image.Save(ms, this.pictureBox2.Image.RawFormat);
                    byte[] i = ms.ToArray();
                    MemoryStream ms1 = new MemoryStream();
                    this.pictureBox3.Image.Save(ms1, this.pictureBox3.Image.RawFormat);
                    byte[] img1 = ms1.ToArray();
                    MemoryStream ms2 = new MemoryStream();
                    this.pictureBox4.Image.Save(ms2, this.pictureBox4.Image.RawFormat);
                    byte[] img2 = ms2.ToArray();

                    if (gstype == "Include")
                    {

                        // Same inclusive formula as the renumbering, but with the reduced
                        // quantity; for prate 105 going from 3 to 2 at tax 5, the total is 210.00
                        // and the tax 10.
                        string wowz = (Convert.ToDecimal(prate) * Convert.ToDecimal(numss)).ToString("0.00");
                        double percentages0 = Convert.ToDouble(label48) + 100;
                        double tax_amounts0 = (Convert.ToDouble(wowz) / percentages0) * Convert.ToDouble(label48);
                        string cv = (Math.Round(Convert.ToDecimal(wowz))).ToString("0.00");
                        string uli = (Convert.ToDecimal(tax_amounts0) / Convert.ToDecimal(numss)).ToString("0.00");
                        // The line keeps its number (wi), name, rate, cell 8 and note; only
                        // quantity, total, tax and per-unit tax change.
                        this.dataGridView2.Rows[r].SetValues(wi, us, i, numss, img1, lineRate, cv, img2, content, tax_amounts0, "", note, prate, uli);



                    }
                    else if (gstype == "Exclude")
                    {
                        string wowz = (Convert.ToDecimal(numss) * Convert.ToDecimal(lineRate)).ToString();
                        double percentages = Convert.ToDouble(label48);
                        double actgst1 = Convert.ToDouble(wowz) * percentages / 100;


                        // The total is rounded first as a double and again after conversion to
                        // decimal, and the second round has no fraction left to change. For
                        // quantity 2, rate 100 and tax 18: wowz 200, tax 36, total 236.00.
                        string olp2 = (Math.Round(Convert.ToDecimal(Math.Round((Convert.ToDouble(wowz) + Convert.ToDouble(actgst1)))))).ToString("0.00");
                        string ul = (Convert.ToDecimal(actgst1) / Convert.ToDecimal(numss)).ToString("0.00");
                        this.dataGridView2.Rows[r].SetValues(wi, us, i, numss, img1, lineRate, olp2, img2, content, actgst1, "", note, prate, ul);


                    }

                }
                // These run after every sub click, whether the line was removed or rewritten.
                tt();
                att();
                // label22 shows the number of bill lines, not the sum of their quantities.
                label22.Text = this.dataGridView2.Rows.Count.ToString();
                GST();
            }










            if (this.dataGridView2.Columns[e.ColumnIndex].Name == "add")
            {
                if (systemtype == "on")
                {
                    buttonsound();
                }
                int r = this.dataGridView2.CurrentCell.RowIndex;
                // numss is the quantity after adding one; the stock checks below compare this new
                // quantity with the item's stock.
                double numss = Convert.ToDouble(this.dataGridView2.Rows[r].Cells[3].Value) + 1;
                var lineRate = Convert.ToDouble(this.dataGridView2.Rows[r].Cells[5].Value);
                var content = this.dataGridView2.Rows[r].Cells[8].Value.ToString();

                var wi = this.dataGridView2.Rows[r].Cells[0].Value.ToString();
                var us = this.dataGridView2.Rows[r].Cells[1].Value.ToString();
                var prate = this.dataGridView2.Rows[r].Cells[12].Value.ToString();
                var note = Convert.ToString(this.dataGridView2.Rows[r].Cells[11].Value);



                // These fields are reset before the lookup, so a missing item shows the plain Last
                // Added label, raises no stock prompt and leaves its line unchanged.
                prestosc = "0";
                minsto = "0";
                stoc = "";
                theor = "";
                gstype = "";

                SQLiteConnection con9 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // Besides tax and gsttype, this lookup reads the stock level, the stock-billing
                // switch, the stock status and the minimum stock.
                SQLiteCommand com9 = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @name;", con9);
                com9.Parameters.AddWithValue("@name", us);
                try
                {
                    con9.Open();
                    SQLiteDataReader dr9 = com9.ExecuteReader();

                    while (dr9.Read())
                    {
                        label48 = dr9["tax"].ToString();
                        prestosc = dr9["stocks"].ToString();
                        stoc = dr9["nostocnobil"].ToString();
                        theor = dr9["stockstatus"].ToString();
                        minsto = dr9["minstock"].ToString();
                        gstype = dr9["gsttype"].ToString();
                    }
                }
                catch (Exception r1)
                {

                }
                con9.Close();
                if (dinegst == "off")
                {
                    label48 = "0";
                }


                MemoryStream ms = new MemoryStream();
                this.pictureBox2.Image.Save(ms, this.pictureBox2.Image.RawFormat);
                byte[] i = ms.ToArray();
                MemoryStream ms1 = new MemoryStream();
                this.pictureBox3.Image.Save(ms1, this.pictureBox3.Image.RawFormat);
                byte[] img1 = ms1.ToArray();
                MemoryStream ms2 = new MemoryStream();
                this.pictureBox4.Image.Save(ms2, this.pictureBox4.Image.RawFormat);
                byte[] img2 = ms2.ToArray();


                // Blank stock values become "0" so the decimal conversions below have a number to
                // parse.
                if (prestosc == "" || prestosc == " ")
                {
                    prestosc = "0";
                }
                if (minsto == "" || minsto == " ")
                {
                    minsto = "0";
                }
                // Only stockstatus "Stock On" shows the stock beside the item name, coloured by
                // comparing stock with minstock: green above it, blue below it but not negative,
                // red when negative. Stock exactly equal to the minimum matches none of the three,
                // so label28 keeps its previous colour; for example, stock 5 with minimum 5.
                if (theor == "Stock On")
                {
                    label28.Text = "Last Added : " + us + "______Stock : " + prestosc;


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
                    // Items without stock tracking get a plain label on a black background.
                    label28.Text = "Last Added : " + us;
                    label28.BackColor = Color.Black;
                }


                if (gstype == "Include")
                {
                    // This uses the increased quantity; for prate 105 going from 2 to 3 at tax 5:
                    // wowz 315.00, tax 15, per-unit tax 5.00.
                    string wowz = (Convert.ToDecimal(prate) * Convert.ToDecimal(numss)).ToString("0.00");
                    double percentages0 = Convert.ToDouble(label48) + 100;
                    double tax_amounts0 = (Convert.ToDouble(wowz) / percentages0) * Convert.ToDouble(label48);
                    string cv = (Math.Round(Convert.ToDecimal(wowz))).ToString("0.00");
                    string uli = (Convert.ToDecimal(tax_amounts0) / Convert.ToDecimal(numss)).ToString("0.00");


                    // With stoc "on", the new quantity is compared against the stock. The prompt
                    // is shown when it exceeds the stock. The new quantity is
                    // stored only when AllowZeroStockBilling is "on" and the answer is Yes;
                    // otherwise the row stays unchanged.
                    if (stoc == "on" && Convert.ToDecimal(numss) > Convert.ToDecimal(prestosc))
                    {
                        // The Yes/No prompt defaults to No (Button2) and appears whenever the
                        // check fails, even when AllowZeroStockBilling is off and the answer
                        // cannot change the line.
                        DialogResult datas = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

                        if (AllowZeroStockBilling == "on")
                        {
                            if (datas == DialogResult.Yes)
                            {
                                this.dataGridView2.Rows[r].SetValues(wi, us, i, numss, img1, lineRate, cv, img2, content, tax_amounts0, "", note, prate, uli);

                            }

                        }
                    }
                    else
                    {
                        this.dataGridView2.Rows[r].SetValues(wi, us, i, numss, img1, lineRate, cv, img2, content, tax_amounts0, "", note, prate, uli);
                    }


                }
                else if (gstype == "Exclude")
                {
                    // Same pre-tax formula as sub, with the increased quantity; for rate 100 going
                    // from 2 to 3 at tax 5: wowz 300, tax 15, total 315.00.
                    string wowz = (Convert.ToDecimal(numss) * Convert.ToDecimal(lineRate)).ToString();
                    double percentages = Convert.ToDouble(label48);
                    double actgst1 = Convert.ToDouble(wowz) * percentages / 100;


                    string olp2 = (Math.Round(Convert.ToDecimal(Math.Round((Convert.ToDouble(wowz) + Convert.ToDouble(actgst1)))))).ToString("0.00");
                    string ul = (Convert.ToDecimal(actgst1) / Convert.ToDecimal(numss)).ToString("0.00");


                    // The same stock rule as the Include branch applies. With stock 2, going from
                    // quantity 2 to 3 gives 3 > 2, so the prompt appears; going from 1 to 2 does
                    // not.
                    if (stoc == "on" && Convert.ToDecimal(numss) > Convert.ToDecimal(prestosc))
                    {
                        DialogResult datas = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                        if (AllowZeroStockBilling == "on")
                        {
                            if (datas == DialogResult.Yes)
                            {
                                this.dataGridView2.Rows[r].SetValues(wi, us, i, numss, img1, lineRate, olp2, img2, content, actgst1, "", note, prate, ul);

                            }
                        }
                    }
                    else
                    {
                        this.dataGridView2.Rows[r].SetValues(wi, us, i, numss, img1, lineRate, olp2, img2, content, actgst1, "", note, prate, ul);
                    }

                }
                // These run after add even when the stock prompt left the line unchanged.
                tt();
                att();
                label22.Text = this.dataGridView2.Rows.Count.ToString();
                GST();
            }







            if (this.dataGridView2.Columns[e.ColumnIndex].Name == "close")
            {
                if (systemtype == "on")
                {
                    buttonsound();
                }
                // Close removes the current line whatever its quantity, then runs the same
                // renumber-and-rebuild pass as sub's zero-quantity path.
                int r = this.dataGridView2.CurrentCell.RowIndex;




                var tex = this.dataGridView2.Rows[r].Cells[1].Value.ToString();
                this.dataGridView2.Rows.RemoveAt(r);
                for (int user = 0; user < this.dataGridView1.Rows.Count; user++)
                {
                    if (this.dataGridView1.Rows[user].Cells[0].Value.ToString() == tex)
                    {
                        this.dataGridView1.Rows.RemoveAt(user);

                    }
                }



                // Numbering restarts from "0", and each remaining line is looked up again and
                // rebuilt with its note blanked.
                label38 = "0";
                for (int user = 0; user < this.dataGridView2.Rows.Count; user++)
                {
                    var us = this.dataGridView2.Rows[user].Cells[1].Value.ToString();
                    var coun = this.dataGridView2.Rows[user].Cells[3].Value.ToString();
                    var rate = this.dataGridView2.Rows[user].Cells[5].Value.ToString();
                    var datee = this.dataGridView2.Rows[user].Cells[6].Value.ToString();
                    var tmops = this.dataGridView2.Rows[user].Cells[8].Value.ToString();
                    var prate = this.dataGridView2.Rows[user].Cells[12].Value.ToString();
                    var st = label38 = (Convert.ToInt32(label38) + 1).ToString();
                    gstype = "";

                    SQLiteConnection con9 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    SQLiteCommand com9 = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @name;", con9);
                    com9.Parameters.AddWithValue("@name", us);
                    try
                    {
                        con9.Open();
                        SQLiteDataReader dr9 = com9.ExecuteReader();

                        while (dr9.Read())
                        {
                            label48 = dr9["tax"].ToString();
                            gstype = dr9["gsttype"].ToString();
                        }
                    }
                    catch (Exception r1)
                    {

                    }
                    con9.Close();
                    if (dinegst == "off")
                    {
                        label48 = "0";
                    }

                    MemoryStream ms = new MemoryStream();
                    this.pictureBox2.Image.Save(ms, this.pictureBox2.Image.RawFormat);
                    byte[] i = ms.ToArray();
                    MemoryStream ms1 = new MemoryStream();
                    this.pictureBox3.Image.Save(ms1, this.pictureBox3.Image.RawFormat);
                    byte[] img1 = ms1.ToArray();
                    MemoryStream ms2 = new MemoryStream();
                    this.pictureBox4.Image.Save(ms2, this.pictureBox4.Image.RawFormat);
                    byte[] img2 = ms2.ToArray();


                    if (gstype == "Include")
                    {
                        string wowz = (Convert.ToDecimal(prate) * Convert.ToDecimal(coun)).ToString("0.00");
                        double percentages0 = Convert.ToDouble(label48) + 100;
                        double tax_amounts0 = (Convert.ToDouble(wowz) / percentages0) * Convert.ToDouble(label48);
                        string cv = (Math.Round(Convert.ToDecimal(wowz))).ToString("0.00");
                        string uli = (Convert.ToDecimal(tax_amounts0) / Convert.ToDecimal(coun)).ToString("0.00");
                        this.dataGridView2.Rows[user].SetValues(st, us, i, coun, img1, rate, cv, img2, tmops, tax_amounts0, "", "", prate, uli);
                    }
                    else if (gstype == "Exclude")
                    {
                        string wowz = (Convert.ToDecimal(coun) * Convert.ToDecimal(rate)).ToString();
                        double percentages = Convert.ToDouble(label48);
                        double actgst1 = Convert.ToDouble(wowz) * percentages / 100;
                        // Here the total is rounded as a double; Math.Round on a double also
                        // rounds halves to even by default, so 314.5 gives 314.00.
                        datee = (Math.Round(Convert.ToDouble(wowz) + Convert.ToDouble(actgst1))).ToString("0.00");
                        string ul = (Convert.ToDecimal(actgst1) / Convert.ToDecimal(coun)).ToString("0.00");
                        this.dataGridView2.Rows[user].SetValues(st, us, i, coun, img1, rate, datee, img2, tmops, actgst1, "", "", prate, ul);
                    }




                }

                tt();
                att();
                label22.Text = this.dataGridView2.Rows.Count.ToString();
                GST();


            }
        }
        /// <summary>
        /// Escape clears the whole bill grid, and the numeric keypad plus key or the Up arrow
        /// triggers guna2GradientButton2.
        /// </summary>
        private void Form41_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // An empty grid only shows a warning, and nothing is reset.
                if (this.dataGridView2.Rows.Count == 0)
                {
                    MessageBox.Show("Please Enter Items.", "FENRAREX FC", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // Only dataGridView2 is cleared; dataGridView1 is left untouched by this key.
                    dataGridView2.Rows.Clear();
                    label28.Text = "";
                    tt();
                    att();
                    label22.Text = this.dataGridView2.Rows.Count.ToString();
                    // Resetting label38 makes the next numbering pass start again from 1.
                    label38 = "0";
                }


            }

            // Both keys fire the same button click as though it had been pressed.
            if (e.KeyCode == Keys.Add || e.KeyCode == Keys.Up)
            {

                guna2GradientButton2.PerformClick();
            }
        }
    }
}
