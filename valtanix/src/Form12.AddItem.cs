/*
 * Handles a tap on a menu item whose name arrives as tag1, either raising the quantity of that
 * item's row in the bill grid dataGridView2 or adding a new row there. Items with a row in the
 * varition table stop early. The rest follow one of four paths, chosen by whether the item already
 * has a bill row and whether a quantity was typed in textBox1. Every path reads the item's price,
 * kitchen, tax rate, stock settings and tax mode from the items table into shared fields, colours
 * label26 by stock level, and may ask before billing past stock. Bill cells are filled by
 * position, so every dataGridView2 SetValues or Rows.Add call here must keep the same
 * fourteen-value column order.
 */
#pragma warning disable 0168
#pragma warning disable 1591

using System;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace valtanix
{
    partial class Form12
    {
        /// <summary>
        /// Does the whole add-to-bill step for the item named tag1. Its results land in
        /// dataGridView2, dataGridView5, label22, label26 and several shared string fields rather
        /// than in a return value.
        /// </summary>
        private void OnClick1(object senders1, EventArgs es1, String tag1)
        {
            // The tap sound plays only when systemtype is exactly "on", and before any lookup, so
            // it sounds even for items that are skipped below.
            if (systemtype == "on")
            {
                buttonsound();
            }

            // dataGridView1 gets the name on every tap, before the variation check, so items that
            // stop early still appear there.
            dataGridView1.Rows.Add(tag1);

            // label12 starts at "0" on every tap. The scan below sets it to "2" whenever the item
            // already has a bill row.
            label12 = "0";

            // label13 is the name matched against column 1 of dataGridView2 and against the Nameas
            // column in both tables for the rest of the method.
            label13 = tag1;



            // The match uses ordinary string equality, so a name that differs only in case or
            // spacing counts as a different item and gets its own row.
            for (Int32 i2 = 0; i2 < dataGridView2.Rows.Count; ++i2)
            {
                if (label13 == dataGridView2.Rows[i2].Cells[1].Value.ToString() )
                {
                    label12 = "2";
                }
            }


            // locavariaton stays "0" unless the varition table has a row for this name; with
            // several rows, the last one read wins.
            locavariaton = "0";

            SQLiteConnection cnos = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // The name is bound as a parameter, so quotes or other punctuation in item names need
            // no escaping in the SQL text.
            SQLiteCommand cmds = new SQLiteCommand("SELECT Nameas FROM varition where Nameas = @name;", cnos);
            cmds.Parameters.AddWithValue("@name", label13);


            try
            {
                cnos.Open();
                SQLiteDataReader dzs = cmds.ExecuteReader();
                while (dzs.Read())
                {
                    locavariaton = dzs["Nameas"].ToString();
                }

            }
            catch (Exception esa)
            {
                // A failed variation query only shows its message. locavariaton keeps "0" and the
                // tap carries on as for an item without variations.
                MessageBox.Show(esa.Message, "TT Fenrarex");
            }
            cnos.Close();


            // The body runs only when locavariaton is blank, "NULL" in any letter case, or exactly
            // "0" after trimming. A varition row stores the item's own name, which normally fails
            // all three tests, so such items stop here with just the sound and the dataGridView1
            // entry.
            if (String.IsNullOrWhiteSpace(locavariaton) || locavariaton.Trim().Equals("NULL", StringComparison.OrdinalIgnoreCase) || !(locavariaton.Trim() != "0"))
            {

                // Turns the scan result into a path number: "0" becomes 1 for an item with no bill
                // row, and "2" becomes 3 for an item that already has one.
                label12 = (Convert.ToInt32(label12) + 1).ToString();
                Int32 dfs = Convert.ToInt32(label12);

                // Only an empty box or a single space counts as no typed quantity. Any other text,
                // even two spaces, goes to the typed-quantity path and is converted as a number
                // there.
                if (textBox1.Text == "" || textBox1.Text == " ")
                {
                    // A value above 1 means the item is already on the bill, so its row gains one
                    // unit instead of a new row being added.
                    if (dfs > 1)
                    {
                        // Setting label12 to "1" makes label14 below the row's quantity plus one,
                        // so a row at 2 goes to 3.
                        label12 = "1";
                        // Every row whose name matches is updated in turn, each one from its own
                        // quantity and cells.
                        for (Int32 i1 = 0; i1 < dataGridView2.Rows.Count; ++i1)
                        {
                            if (label13 == dataGridView2.Rows[i1].Cells[1].Value.ToString())
                            {

                                // These fields are reset before the query, so an item no longer
                                // found, or a failed read, leaves zero stock and an empty tax
                                // mode. label19, label34 and label48 are not reset and keep
                                // whatever an earlier tap left in them.
                                prestosc = "0";
                                minsto = "0";
                                stoc = "";
                                gstype = "";
                                theor = "";

                                SQLiteConnection cno = new SQLiteConnection(DatabaseConfig.ConnectionString);
                                // Rows with delet = 'true' are left out, and a NULL delet counts
                                // as not deleted. If several rows match, the last one read sets
                                // the fields.
                                SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @name;", cno);
                                cmd.Parameters.AddWithValue("@name", label13);
                                // Errors from this read are dropped without a message; the reset
                                // values from above then decide the stock display and tax branch.
                                try
                                {
                                    cno.Open();
                                    SQLiteDataReader dz = cmd.ExecuteReader();
                                    while (dz.Read())
                                    {

                                        label19 = dz["pickup"].ToString();
                                        label34 = dz["kitchen"].ToString();
                                        label48 = dz["tax"].ToString();
                                        prestosc = dz["stocks"].ToString();
                                        stoc = dz["nostocnobil"].ToString();
                                        theor = dz["stockstatus"].ToString();
                                        minsto = dz["minstock"].ToString();
                                        gstype = dz["gsttype"].ToString();
                                    }
                                }
                                catch (Exception) { }
                                cno.Close();



                                //////////////gst

                                if (pickugst == "off")
                                {
                                    // With pickugst "off" the tax rate becomes 0. Both tax modes
                                    // then give a zero tax amount, and in Include mode the net
                                    // unit price is just the rounded pickup price.
                                    label48 = "0";

                                }





                                // Column 3 holds the current quantity and column 6 the current
                                // line total. Columns 0 and 8 are read only so that SetValues can
                                // write them back unchanged.
                                Int32 label17 = Convert.ToInt32(dataGridView2.Rows[i1].Cells[3].Value);
                                Decimal label32 = Convert.ToDecimal(dataGridView2.Rows[i1].Cells[6].Value);


                                String asd1 = (dataGridView2.Rows[i1].Cells[0].Value).ToString();
                                String asd3 = (dataGridView2.Rows[i1].Cells[8].Value).ToString();
                                Decimal label18 = (label32 + Convert.ToInt32(label19));
                                label18.ToString();



                                // New quantity: label12, now "1", plus the row's current quantity.
                                label14 = (Convert.ToInt32(label12) + label17).ToString();
                                // label15 and label16 hold pickup times the new quantity as whole
                                // numbers, which needs pickup to be a whole-number string; the
                                // Exclude branch below replaces label16 with the taxed total.
                                label15 = (Convert.ToInt32(label19) * Convert.ToInt32(label14)).ToString();

                                label16 = Convert.ToInt32(label15).ToString();

                                // The three picture boxes are saved in their own raw image format
                                // on each update, and the bytes are placed into columns 2, 4 and 7
                                // of the row.
                                System.IO.MemoryStream m = new System.IO.MemoryStream();


                                pictureBox2.Image.Save(m, pictureBox2.Image.RawFormat);
                                byte[] font = m.ToArray();
                                System.IO.MemoryStream m1 = new System.IO.MemoryStream();
                                pictureBox3.Image.Save(m1, pictureBox3.Image.RawFormat);
                                byte[] color = m1.ToArray();
                                System.IO.MemoryStream m2 = new System.IO.MemoryStream();
                                pictureBox4.Image.Save(m2, pictureBox4.Image.RawFormat);
                                byte[] Kitchen = m2.ToArray();



                                // Blank stock and minimum values become "0" so that the
                                // Convert.ToDecimal calls below get a number. Only "" and a single
                                // space are replaced here.
                                if (prestosc == "" || prestosc == " ")
                                {
                                    prestosc = "0";
                                }
                                if (minsto == "" || minsto == " ")
                                {
                                    minsto = "0";
                                }


                                // Only items with stockstatus "Stock On" show their stock. The
                                // background is green above the minimum, blue below it but not
                                // negative, and red when negative. At exactly the minimum, for
                                // example stock 5 and minimum 5, no test matches and the colour
                                // from an earlier tap stays.
                                if (theor == "Stock On")
                                {
                                    label26.Text = "Last Added : " + label13 + "______Stock : " + prestosc;
                                    if (Convert.ToDecimal(prestosc) > Convert.ToDecimal(minsto))
                                    {
                                        label26.BackColor = Color.FromArgb(24, 183, 55);
                                    }

                                    if (Convert.ToDecimal(prestosc) < Convert.ToDecimal(minsto))
                                    {
                                        if (Convert.ToDecimal(prestosc) >= Convert.ToDecimal(0))
                                        {
                                            label26.BackColor = Color.FromArgb(26, 96, 161);
                                        }
                                    }

                                    if (Convert.ToDecimal(prestosc) < Convert.ToDecimal(0))
                                    {
                                        label26.BackColor = Color.Red;
                                    }


                                }
                                else
                                {

                                    // Items without stock tracking show just the name on black,
                                    // whatever their stock fields hold.
                                    label26.Text = "Last Added : " + label13;
                                    label26.BackColor = Color.Black;
                                }




                                // Include mode treats pickup as a price that already contains tax.
                                // For example, pickup 118, a row going from 1 to 2, and tax 18
                                // give a total of 236.00, a tax amount of 236 / 118 × 18 = 36, tax
                                // per unit 18.00 and net unit price 100.
                                if (gstype == "Include")
                                {
                                    String stotalss1 = (Convert.ToDecimal(label19) * Convert.ToDecimal(label14)).ToString("0.00");
                                    double label24 = Convert.ToDouble(label48) + 100;
                                    // From here to the end of this branch, label26 is a local
                                    // double holding the line's tax amount. It hides the label26
                                    // control used above, and this number is what goes into column
                                    // 9.
                                    double label26 = (Convert.ToDouble(stotalss1) / label24) * Convert.ToDouble(label48);
                                    // In this path the total is only reformatted to two decimals,
                                    // not rounded, so 236.40 stays 236.40.
                                    String stotalssnew1 = Convert.ToDecimal(stotalss1).ToString("0.00");


                                    // gst1 is the tax per unit. label2s1 is the net unit price
                                    // rounded to a whole number; decimal Math.Round rounds halves
                                    // to even, so 100.5 gives 100 and 101.5 gives 102.
                                    String gst1 = (Convert.ToDecimal(label26) / Convert.ToDecimal(label14)).ToString("0.00");
                                    String label2s1 = Math.Round(Convert.ToDecimal(label19) - Convert.ToDecimal(gst1)).ToString("0");

                                    // With nostocnobil "on", a new quantity above stock brings up
                                    // a Yes/No prompt whose default is No. The prompt appears
                                    // whatever AllowZeroStockBilling says, but Yes only updates
                                    // the row when that setting is "on". Otherwise the row keeps
                                    // its old quantity and amounts.
                                    if (stoc == "on")
                                    {
                                        if (Convert.ToDecimal(label14) > Convert.ToDecimal(prestosc))
                                        {

                                            DialogResult dialogResult = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);


                                            if (AllowZeroStockBilling == "on")
                                            {
                                                if (dialogResult == DialogResult.Yes)
                                                {
                                                    // The values go in column order: kept column 0,
                                                    // name, image bytes, new quantity, image bytes, net
                                                    // unit price, total, image bytes, kept column 8, tax
                                                    // amount, two empty cells, pickup price and tax per
                                                    // unit.
                                                    dataGridView2.Rows[i1].SetValues(asd1, label13, font, label14, color, label2s1, stotalssnew1, Kitchen, asd3, label26, "", "", label19, gst1);

                                                }

                                            }
                                        }
                                        else
                                        {
                                            dataGridView2.Rows[i1].SetValues(asd1, label13, font, label14, color, label2s1, stotalssnew1, Kitchen, asd3, label26, "", "", label19, gst1);
                                        }

                                    }
                                    else
                                    {
                                        dataGridView2.Rows[i1].SetValues(asd1, label13, font, label14, color, label2s1, stotalssnew1, Kitchen, asd3, label26, "", "", label19, gst1);
                                    }




                                }


                                else if (gstype == "Exclude")
                                {
                                    // Exclude mode adds tax on top of pickup. For example, a row
                                    // going to quantity 2 at pickup 100 with tax 18 gives "200", a
                                    // tax amount of 36, label16 "236.00" and tax per unit "18.00".
                                    String stotalss = (Convert.ToDecimal(label14) * Convert.ToDecimal(label19)).ToString();
                                    double label24 = Convert.ToDouble(label48);
                                    double label26 = Convert.ToDouble(stotalss) * label24 / 100;
                                    // The taxed total is rounded to a whole number before
                                    // formatting, so 235.60 becomes "236.00" and 104.50 becomes
                                    // "104.00".
                                    label16 = Math.Round( Convert.ToDecimal(stotalss) + Convert.ToDecimal(label26)).ToString("0.00");

                                    String gst = (Convert.ToDecimal(label26) / Convert.ToDecimal(label14)).ToString("0.00");



                                    if (stoc == "on")
                                    {
                                        if (Convert.ToDecimal(label14) > Convert.ToDecimal(prestosc))
                                        {

                                            DialogResult dialogResult = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

                                            if (AllowZeroStockBilling == "on")
                                            {
                                                if (dialogResult == DialogResult.Yes)
                                                {
                                                    // In Exclude mode column 5 gets the pickup price
                                                    // itself, and column 6 gets the rounded total with
                                                    // tax from label16.
                                                    dataGridView2.Rows[i1].SetValues(asd1, label13, font, label14, color, label19, label16, Kitchen, asd3, label26, "", "", label19, gst);
                                                }

                                            }
                                        }
                                        else
                                        {
                                            dataGridView2.Rows[i1].SetValues(asd1, label13, font, label14, color, label19, label16, Kitchen, asd3, label26, "", "", label19, gst);
                                        }

                                    }
                                    else
                                    {
                                        dataGridView2.Rows[i1].SetValues(asd1, label13, font, label14, color, label19, label16, Kitchen, asd3, label26, "", "", label19, gst);
                                    }


                                }



                                // These calls run after every matching row. That includes a
                                // refused prompt, and a tax mode that is neither Include nor
                                // Exclude, where the row itself was left as it was.
                                tt();
                                att();

                                // label22 shows how many rows dataGridView2 holds after the
                                // update.
                                label22.Text = (dataGridView2.Rows.Count.ToString());
                                GST();

                            }
                        }


                    }


                    else
                    {
                        // New item with no typed quantity. These fields are reset before the read,
                        // as on the existing-row path, and a new row with quantity 1 is built.
                        prestosc = "0";
                        minsto = "0";
                        stoc = "";
                        theor = "";
                        gstype = "";

                        SQLiteConnection cnow = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        SQLiteCommand cmdw = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @name;", cnow);
                        cmdw.Parameters.AddWithValue("@name", label13);
                        try
                        {
                            cnow.Open();
                            SQLiteDataReader dz = cmdw.ExecuteReader();
                            while (dz.Read())
                            {

                                label19 = dz["pickup"].ToString();
                                // label25 starts as the pickup price as a whole number. A pickup
                                // with decimals makes Convert.ToInt32 throw, the catch shows the
                                // message, and the fields after it keep their reset values.
                                label25 = Convert.ToInt32(label19).ToString();
                                label34 = dz["kitchen"].ToString();
                                label48 = dz["tax"].ToString();
                                prestosc = dz["stocks"].ToString();
                                stoc = dz["nostocnobil"].ToString();
                                theor = dz["stockstatus"].ToString();
                                minsto = dz["minstock"].ToString();
                                gstype = dz["gsttype"].ToString();



                            }
                        }
                        catch (Exception ex) { MessageBox.Show(ex.Message); }
                        cnow.Close();



                        //////////gst

                        if (pickugst == "off")
                        {
                            // A zero tax rate here makes both tax branches below produce a zero
                            // tax amount for the new row.
                            label48 = "0";

                        }
                        // label38 is the running number placed in column 0 of new rows. It must
                        // hold a whole number, and it is advanced before the stock check, so it
                        // moves on even if no row ends up being added.
                        String label37 = (Convert.ToInt32(label38) + 1).ToString();
                        label38 = label37;


                        // The image bytes for columns 2, 4 and 7 are taken from the picture boxes
                        // as they are at this moment.
                        System.IO.MemoryStream m = new System.IO.MemoryStream();
                        pictureBox2.Image.Save(m, pictureBox2.Image.RawFormat);
                        byte[] x21 = m.ToArray();
                        System.IO.MemoryStream m1 = new System.IO.MemoryStream();
                        pictureBox3.Image.Save(m1, pictureBox3.Image.RawFormat);
                        byte[] x31 = m1.ToArray();
                        System.IO.MemoryStream m2 = new System.IO.MemoryStream();
                        pictureBox4.Image.Save(m2, pictureBox4.Image.RawFormat);
                        byte[] x41 = m2.ToArray();

                        // Blank stock values become "0" so the decimal comparisons below do not
                        // throw.
                        if (prestosc == "" || prestosc == " ")
                        {
                            prestosc = "0";
                        }
                        if (minsto == "" || minsto == " ")
                        {
                            minsto = "0";
                        }

                        // Same stock colouring as on the existing-row path, using the values just
                        // read.
                        if (theor == "Stock On")
                        {
                            label26.Text = "Last Added : " + label13 + "______Stock : " + prestosc;
                            if (Convert.ToDecimal(prestosc) > Convert.ToDecimal(minsto))
                            {
                                label26.BackColor = Color.FromArgb(24, 183, 55);
                            }

                            if (Convert.ToDecimal(prestosc) < Convert.ToDecimal(minsto))
                            {
                                if (Convert.ToDecimal(prestosc) >= Convert.ToDecimal(0))
                                {
                                    label26.BackColor = Color.FromArgb(26, 96, 161);
                                }
                            }

                            if (Convert.ToDecimal(prestosc) < Convert.ToDecimal(0))
                            {
                                label26.BackColor = Color.Red;
                            }


                        }
                        else
                        {

                            label26.Text = "Last Added : " + label13;
                            label26.BackColor = Color.Black;
                        }




                        // For one unit, pickup 118 with tax 18 gives a total of "118.00", a tax
                        // amount of 118 / 118 × 18 = 18, tax per unit "18.00" and net unit price
                        // "100". The tax is taken from the whole-number pickup in label25.
                        if (gstype == "Include")
                        {
                            String stotalss = (Convert.ToDecimal(label19) * Convert.ToDecimal(1)).ToString("0.00");
                            double label24 = Convert.ToDouble(label48) + 100;
                            double label26 = (Convert.ToDouble(label25) / label24) * Convert.ToDouble(label48);
                            String stotalssnew = Math.Round(Convert.ToDecimal(stotalss)).ToString("0.00");


                            String gst = (Convert.ToDecimal(label26) / Convert.ToDecimal(1)).ToString("0.00");
                            String label2s = Math.Round(Convert.ToDecimal(label19) - Convert.ToDecimal(gst)).ToString("0");

                            if (stoc == "on")
                            {
                                // A new row has quantity 1, so any stock below 1, such as 0 or -2,
                                // triggers the prompt.
                                if (Convert.ToDecimal(1) > Convert.ToDecimal(prestosc))
                                {
                                    DialogResult dialogResult = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);


                                    if (AllowZeroStockBilling == "on")
                                    {
                                        if (dialogResult == DialogResult.Yes)
                                        {
                                            // A new row also adds its kitchen value to
                                            // dataGridView5. The follow-up calls and the label22
                                            // update run only on the routes where a row is
                                            // actually added.
                                            dataGridView2.Rows.Add(label38, label13, x21, 1, x31, label2s, stotalssnew, x41, label34, label26, "", "", label19, gst);
                                            dataGridView5.Rows.Add(label34);
                                            tt();
                                            att();

                                            label22.Text = (dataGridView2.Rows.Count.ToString());
                                            GST();

                                        }

                                    }
                                }
                                else
                                {
                                    dataGridView2.Rows.Add(label38, label13, x21, 1, x31, label2s, stotalssnew, x41, label34, label26, "", "", label19, gst);
                                    dataGridView5.Rows.Add(label34);
                                    tt();
                                    att();

                                    label22.Text = (dataGridView2.Rows.Count.ToString());
                                    GST();
                                }

                            }
                            else
                            {
                                dataGridView2.Rows.Add(label38, label13, x21, 1, x31, label2s, stotalssnew, x41, label34, label26, "", "", label19, gst);
                                dataGridView5.Rows.Add(label34);
                                tt();
                                att();

                                label22.Text = (dataGridView2.Rows.Count.ToString());
                                GST();
                            }



                        }
                        else if (gstype == "Exclude")
                        {
                            // Exclude example: pickup 100 with tax 18 gives a tax amount of 18 and
                            // label25 "118.00". Pickup 99 with tax 5 gives 4.95, and 103.95 rounds
                            // to "104.00".
                            double label24 = Convert.ToDouble(label48);

                            double label26 = Convert.ToDouble(label25) * label24 / 100;
                            label25 = Math.Round(Convert.ToDecimal(label25) + Convert.ToDecimal(label26)).ToString("0.00");

                            // Dividing by 1 leaves the tax amount as the per-unit tax, formatted
                            // to two decimals.
                            String gst = (Convert.ToDecimal(label26 )/ Convert.ToDecimal(1)).ToString("0.00");

                            if (stoc == "on")
                            {
                                if (Convert.ToDecimal(1) > Convert.ToDecimal(prestosc))
                                {

                                    DialogResult dialogResult = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

                                    if (AllowZeroStockBilling == "on")
                                    {
                                        if (dialogResult == DialogResult.Yes)
                                        {
                                            // Column 5 gets the pickup price, column 6 the rounded
                                            // total with tax, and the quantity cell is the number
                                            // 1.
                                            dataGridView2.Rows.Add(label38, label13, x21, 1, x31, label19, label25, x41, label34, label26, "", "", label19, gst);
                                            dataGridView5.Rows.Add(label34);
                                            tt();
                                            att();

                                            label22.Text = (dataGridView2.Rows.Count.ToString());
                                            GST();

                                        }

                                    }
                                }
                                else
                                {
                                    dataGridView2.Rows.Add(label38, label13, x21, 1, x31, label19, label25, x41, label34, label26, "", "", label19, gst);
                                    dataGridView5.Rows.Add(label34);
                                    tt();
                                    att();

                                    label22.Text = (dataGridView2.Rows.Count.ToString());
                                    GST();

                                }

                            }
                            else
                            {
                                dataGridView2.Rows.Add(label38, label13, x21, 1, x31, label19, label25, x41, label34, label26, "", "", label19, gst);
                                dataGridView5.Rows.Add(label34);
                                tt();
                                att();

                                label22.Text = (dataGridView2.Rows.Count.ToString());
                                GST();
                            }




                        }

                    }

                }
                else
                {
                    // "aa" marks that no matching row has been read yet. A successful read below
                    // replaces it with pickup times the typed quantity, so "aa" after the loop
                    // means the item had no bill row.
                    label6 = "aa";


                    for (Int32 i1 = 0; i1 < dataGridView2.Rows.Count; ++i1)
                    {
                        // Each matching row is grown by the typed amount in turn, so duplicate
                        // rows for one item would each gain it.
                        if (label13 == dataGridView2.Rows[i1].Cells[1].Value.ToString())
                        {
                            prestosc = "0";
                            minsto = "0";
                            stoc = "";
                            theor = "";
                            gstype = "";

                            SQLiteConnection cnow = new SQLiteConnection(DatabaseConfig.ConnectionString);
                            SQLiteCommand cmdw = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @name;", cnow);
                            cmdw.Parameters.AddWithValue("@name", label13);
                            try
                            {
                                cnow.Open();
                                SQLiteDataReader dz = cmdw.ExecuteReader();

                                while (dz.Read())
                                {
                                    label19 = dz["pickup"].ToString();
                                    // Both pickup and the typed quantity must be whole numbers. A
                                    // failure here is shown by the catch, which leaves label6 and
                                    // the later fields unchanged.
                                    label6 = (Convert.ToInt32(label19) * Convert.ToInt32(textBox1.Text)).ToString();
                                    label34 = dz["kitchen"].ToString();
                                    label48 = dz["tax"].ToString();
                                    prestosc = dz["stocks"].ToString();
                                    stoc = dz["nostocnobil"].ToString();
                                    theor = dz["stockstatus"].ToString();
                                    minsto = dz["minstock"].ToString();
                                    gstype = dz["gsttype"].ToString();

                                }
                            }
                            catch (Exception ex) { MessageBox.Show(ex.Message); }
                            cnow.Close();
                            // A failed read, shown above, or an item no longer listed leaves the
                            // bill as it is.
                            if (label6 == "aa")
                            {
                                // Returning here also skips the clearing of textBox1, textBox3 and
                                // label48 at the end, so the typed quantity stays in the box.
                                return;
                            }



                            //////////////gst

                            if (pickugst == "off")
                            {
                                // A zero tax rate makes both branches below write a zero tax
                                // amount and tax per unit.
                                label48 = "0";

                            }


                            // As on the untyped path, columns 3 and 6 give the current quantity
                            // and line total, and columns 0 and 8 are carried over.
                            Int32 label17 = Convert.ToInt32(dataGridView2.Rows[i1].Cells[3].Value);
                            Decimal label32 = Convert.ToDecimal(dataGridView2.Rows[i1].Cells[6].Value);


                            String asd1 = (dataGridView2.Rows[i1].Cells[0].Value).ToString();
                            String asd3 = (dataGridView2.Rows[i1].Cells[8].Value).ToString();
                            Decimal label18 = (label32 + Convert.ToInt32(label19));
                            label18.ToString();

                            // With a typed quantity the row grows by that amount: typing 3 on a
                            // row at 2 gives 5.
                            label14 = (Convert.ToInt32(textBox1.Text) + label17).ToString();
                            // label15 starts as the old line total plus pickup times the typed
                            // quantity, for example 200 + 3 × 100 = 500. The Exclude branch
                            // replaces it with the taxed total, and the Include branch does not
                            // read it.
                            label15 = (Convert.ToInt32(label6) + label32).ToString();

                            // Image bytes are taken fresh from the three picture boxes for the
                            // row's image columns.
                            System.IO.MemoryStream m = new System.IO.MemoryStream();


                            pictureBox2.Image.Save(m, pictureBox2.Image.RawFormat);
                            byte[] font = m.ToArray();
                            System.IO.MemoryStream m1 = new System.IO.MemoryStream();
                            pictureBox3.Image.Save(m1, pictureBox3.Image.RawFormat);
                            byte[] color = m1.ToArray();
                            System.IO.MemoryStream m2 = new System.IO.MemoryStream();
                            pictureBox4.Image.Save(m2, pictureBox4.Image.RawFormat);
                            byte[] Kitchen = m2.ToArray();


                            // Blank stock values become "0" before the comparisons.
                            if (prestosc == "" || prestosc == " ")
                            {
                                prestosc = "0";
                            }
                            if (minsto == "" || minsto == " ")
                            {
                                minsto = "0";
                            }


                            // Same stock colouring and text as on the other paths, with the stock
                            // read for this tap.
                            if (theor == "Stock On")
                            {
                                label26.Text = "Last Added : " + label13 + "______Stock : " + prestosc;
                                if (Convert.ToDecimal(prestosc) > Convert.ToDecimal(minsto))
                                {
                                    label26.BackColor = Color.FromArgb(24, 183, 55);
                                }

                                if (Convert.ToDecimal(prestosc) < Convert.ToDecimal(minsto))
                                {
                                    if (Convert.ToDecimal(prestosc) >= Convert.ToDecimal(0))
                                    {
                                        label26.BackColor = Color.FromArgb(26, 96, 161);
                                    }
                                }

                                if (Convert.ToDecimal(prestosc) < Convert.ToDecimal(0))
                                {
                                    label26.BackColor = Color.Red;
                                }


                            }
                            else
                            {

                                label26.Text = "Last Added : " + label13;
                                label26.BackColor = Color.Black;
                            }


                            // Include example: a row at 2 plus 3 typed gives 5; with pickup 118
                            // and tax 18 the total is 590.00, the tax amount 90, tax per unit
                            // 18.00 and net unit price 100.
                            if (gstype == "Include")
                            {
                                String stotalss1 = (Convert.ToDecimal(label19) * Convert.ToDecimal(label14)).ToString("0.00");
                                double label24 = Convert.ToDouble(label48) + 100;
                                double label26 = (Convert.ToDouble(stotalss1) / label24) * Convert.ToDouble(label48);
                                // On this path the total is rounded to a whole number before
                                // formatting, so 590.40 becomes "590.00".
                                String stotalssnew1 = Math.Round(Convert.ToDecimal(stotalss1)).ToString("0.00");


                                String gst1 = (Convert.ToDecimal(label26) / Convert.ToDecimal(label14)).ToString("0.00");
                                String label2s1 = Math.Round(Convert.ToDecimal(label19) - Convert.ToDecimal(gst1)).ToString("0");

                                if (stoc == "on")
                                {
                                    // The stock test uses the whole new quantity, not just the
                                    // typed amount: a row at 2 plus 3 typed against stock 4
                                    // prompts because 5 > 4.
                                    if (Convert.ToDecimal(label14) > Convert.ToDecimal(prestosc))
                                    {

                                        DialogResult dialogResult = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);


                                        if (AllowZeroStockBilling == "on")
                                        {
                                            if (dialogResult == DialogResult.Yes)
                                            {
                                                dataGridView2.Rows[i1].SetValues(asd1, label13, font, label14, color, label2s1, stotalssnew1, Kitchen, asd3, label26, "", "", label19, gst1);

                                            }

                                        }
                                    }
                                    else
                                    {
                                        dataGridView2.Rows[i1].SetValues(asd1, label13, font, label14, color, label2s1, stotalssnew1, Kitchen, asd3, label26, "", "", label19, gst1);
                                    }

                                }
                                else
                                {
                                    dataGridView2.Rows[i1].SetValues(asd1, label13, font, label14, color, label2s1, stotalssnew1, Kitchen, asd3, label26, "", "", label19, gst1);
                                }
                            }
                            else if (gstype == "Exclude")
                            {

                                // Exclude example: quantity 5 at pickup 100 with tax 18 gives
                                // "500", a tax amount of 90, label15 "590.00" and tax per unit
                                // "18.00".
                                String stotalss = (Convert.ToDecimal(label14) * Convert.ToDecimal(label19)).ToString();
                                double label24 = Convert.ToDouble(label48);
                                double label26 = Convert.ToDouble(stotalss) * label24 / 100;
                                label15 = Math.Round(Convert.ToDecimal(stotalss) + Convert.ToDecimal(label26)).ToString("0.00");


                                String gst = (Convert.ToDecimal(label26) / Convert.ToDecimal(label14)).ToString("0.00");

                                if (stoc == "on")
                                {
                                    if (Convert.ToDecimal(label14) > Convert.ToDecimal(prestosc))
                                    {

                                        DialogResult dialogResult = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

                                        if (AllowZeroStockBilling == "on")
                                        {
                                            if (dialogResult == DialogResult.Yes)
                                            {
                                                // Column 6 gets label15, the rounded total with tax,
                                                // replacing the sum worked out before the branch.
                                                dataGridView2.Rows[i1].SetValues(asd1, label13, font, label14, color, label19, label15, Kitchen, asd3, label26, "", "", label19, gst);
                                            }

                                        }
                                    }
                                    else
                                    {
                                        dataGridView2.Rows[i1].SetValues(asd1, label13, font, label14, color, label19, label15, Kitchen, asd3, label26, "", "", label19, gst);
                                    }

                                }
                                else
                                {
                                    dataGridView2.Rows[i1].SetValues(asd1, label13, font, label14, color, label19, label15, Kitchen, asd3, label26, "", "", label19, gst);
                                }

                            }

                            // The follow-up calls run after each matching row, whether or not the
                            // row was changed.
                            tt();
                            att();

                            label22.Text = (dataGridView2.Rows.Count.ToString());
                            GST();
                        }
                    }

                    // No bill row matched, so a new row is built with the typed quantity.
                    if (label6 == "aa")
                    {
                        prestosc = "0";
                        minsto = "0";
                        stoc = "";
                        theor = "";
                        gstype = "";

                        SQLiteConnection cnow = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        SQLiteCommand cmdw = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @name;", cnow);
                        cmdw.Parameters.AddWithValue("@name", label13);
                        // Errors here are dropped without a message. After a failed read the tax
                        // mode stays empty, so neither tax branch below adds a row, though label38
                        // still advances.
                        try
                        {
                            cnow.Open();
                            SQLiteDataReader dz = cmdw.ExecuteReader();

                            while (dz.Read())
                            {
                                // On this path the pickup price goes to label2 rather than
                                // label19, and the new row's price columns are filled from label2.
                                label2 = dz["pickup"].ToString();
                                label6 = (Convert.ToInt32(label2) * Convert.ToInt32(textBox1.Text)).ToString();
                                label34 = dz["kitchen"].ToString();
                                label48 = dz["tax"].ToString();
                                prestosc = dz["stocks"].ToString();
                                stoc = dz["nostocnobil"].ToString();
                                theor = dz["stockstatus"].ToString();
                                minsto = dz["minstock"].ToString();
                                gstype = dz["gsttype"].ToString();

                            }
                        }
                        catch (Exception) { }
                        cnow.Close();




                        //////////////gst

                        if (pickugst == "off")
                        {
                            // A zero tax rate here gives a zero tax amount and tax per unit in the
                            // new row.
                            label48 = "0";

                        }


                        // The running row number advances before the stock check, as on the
                        // untyped new-row path.
                        String label37 = (Convert.ToInt32(label38) + 1).ToString();
                        label38 = label37;


                        System.IO.MemoryStream m = new System.IO.MemoryStream();
                        pictureBox2.Image.Save(m, pictureBox2.Image.RawFormat);
                        byte[] x21 = m.ToArray();
                        System.IO.MemoryStream m1 = new System.IO.MemoryStream();
                        pictureBox3.Image.Save(m1, pictureBox3.Image.RawFormat);
                        byte[] x31 = m1.ToArray();
                        System.IO.MemoryStream m2 = new System.IO.MemoryStream();
                        pictureBox4.Image.Save(m2, pictureBox4.Image.RawFormat);
                        byte[] x41 = m2.ToArray();

                        // Blank stock values become "0" so the decimal comparisons below work.
                        if (prestosc == "" || prestosc == " ")
                        {
                            prestosc = "0";
                        }
                        if (minsto == "" || minsto == " ")
                        {
                            minsto = "0";
                        }

                        // Same stock colouring as the other paths.
                        if (theor == "Stock On")
                        {
                            label26.Text = "Last Added : " + label13 + "______Stock : " + prestosc;
                            if (Convert.ToDecimal(prestosc) > Convert.ToDecimal(minsto))
                            {
                                label26.BackColor = Color.FromArgb(24, 183, 55);
                            }

                            if (Convert.ToDecimal(prestosc) < Convert.ToDecimal(minsto))
                            {
                                if (Convert.ToDecimal(prestosc) >= Convert.ToDecimal(0))
                                {
                                    label26.BackColor = Color.FromArgb(26, 96, 161);
                                }
                            }

                            if (Convert.ToDecimal(prestosc) < Convert.ToDecimal(0))
                            {
                                label26.BackColor = Color.Red;
                            }


                        }
                        else
                        {

                            label26.Text = "Last Added : " + label13;
                            label26.BackColor = Color.Black;
                        }



                        // Include example: pickup 118, 3 typed and tax 18 give a total of 354.00,
                        // a tax amount of 54, tax per unit 18.00 and net unit price 100.
                        if (gstype == "Include")
                        {
                            String stotalss = (Convert.ToDecimal(label2) * Convert.ToDecimal(textBox1.Text)).ToString("0.00");
                            double label24 = Convert.ToDouble(label48) + 100;
                            double label26 = (Convert.ToDouble(stotalss) / label24) * Convert.ToDouble(label48);
                            String stotalssnew = Math.Round(Convert.ToDecimal(stotalss)).ToString("0.00");


                            // A typed quantity of 0 gives a tax per unit of "0.00" instead of a
                            // division by zero.
                            String gst = (Convert.ToDecimal(textBox1.Text) == 0m ? 0m : Convert.ToDecimal(label26) / Convert.ToDecimal(textBox1.Text)).ToString("0.00");
                            String label2s = Math.Round(Convert.ToDecimal(label2) - Convert.ToDecimal(gst)).ToString("0");

                            if (stoc == "on")
                            {
                                // Only the typed quantity is compared with stock here, because the
                                // item has no earlier quantity.
                                if (Convert.ToDecimal(textBox1.Text) > Convert.ToDecimal(prestosc))
                                {

                                    DialogResult dialogResult = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);


                                    if (AllowZeroStockBilling == "on")
                                    {
                                        if (dialogResult == DialogResult.Yes)
                                        {
                                            // The quantity cell gets the typed text exactly as
                                            // entered, such as "3", not a converted number.
                                            dataGridView2.Rows.Add(label38, label13, x21, textBox1.Text, x31, label2s, stotalssnew, x41, label34, label26, "", "", label2, gst);
                                            dataGridView5.Rows.Add(label34);
                                            tt();
                                            att();

                                            label22.Text = (dataGridView2.Rows.Count.ToString());
                                            GST();
                                        }
                                    }
                                }
                                else
                                {
                                    dataGridView2.Rows.Add(label38, label13, x21, textBox1.Text, x31, label2s, stotalssnew, x41, label34, label26, "", "", label2, gst);
                                    dataGridView5.Rows.Add(label34);
                                    tt();
                                    att();

                                    label22.Text = (dataGridView2.Rows.Count.ToString());
                                    GST();
                                }

                            }
                            else
                            {
                                dataGridView2.Rows.Add(label38, label13, x21, textBox1.Text, x31, label2s, stotalssnew, x41, label34, label26, "", "", label2, gst);
                                dataGridView5.Rows.Add(label34);
                                tt();
                                att();

                                label22.Text = (dataGridView2.Rows.Count.ToString());
                                GST();

                            }

                        }
                        else if (gstype == "Exclude")
                        {
                            // Exclude example: 3 typed at pickup 100 with tax 18 gives "300", a
                            // tax amount of 54, label6 "354.00" and tax per unit "18.00".
                            String stotalss = (Convert.ToDecimal(textBox1.Text) * Convert.ToDecimal(label2)).ToString();
                            double label24 = Convert.ToDouble(label48);
                            double label26 = Convert.ToDouble(stotalss) * label24 / 100;
                            label6 = Math.Round(Convert.ToDecimal(stotalss) + Convert.ToDecimal(label26)).ToString("0.00");
                            String gst = (Convert.ToDecimal(textBox1.Text) == 0m ? 0m : Convert.ToDecimal(label26) / Convert.ToDecimal(textBox1.Text)).ToString("0.00");

                            if (stoc == "on")
                            {
                                if (Convert.ToDecimal(textBox1.Text) > Convert.ToDecimal(prestosc))
                                {

                                    DialogResult dialogResult = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

                                    if (AllowZeroStockBilling == "on")
                                    {
                                        if (dialogResult == DialogResult.Yes)
                                        {
                                            // Column 5 gets the pickup price from label2, and
                                            // column 6 the rounded taxed total now in label6.
                                            dataGridView2.Rows.Add(label38, label13, x21, textBox1.Text, x31, label2, label6, x41, label34, label26, "", "", label2, gst);
                                            dataGridView5.Rows.Add(label34);
                                            tt();
                                            att();

                                            label22.Text = (dataGridView2.Rows.Count.ToString());
                                            GST();
                                        }

                                    }
                                }
                                else
                                {
                                    dataGridView2.Rows.Add(label38, label13, x21, textBox1.Text, x31, label2, label6, x41, label34, label26, "", "", label2, gst);
                                    dataGridView5.Rows.Add(label34);
                                    tt();
                                    att();

                                    label22.Text = (dataGridView2.Rows.Count.ToString());
                                    GST();
                                }
                            }
                            else
                            {
                                dataGridView2.Rows.Add(label38, label13, x21, textBox1.Text, x31, label2, label6, x41, label34, label26, "", "", label2, gst);
                                dataGridView5.Rows.Add(label34);
                                tt();
                                att();

                                label22.Text = (dataGridView2.Rows.Count.ToString());
                                GST();
                            }



                        }


                    }
                }



                // Reached after every path except the early return. Clearing the typed quantity
                // means the next tap adds one unit again, and label48 goes back to "0" until the
                // next read sets a rate.
                textBox1.Text = "";
                textBox3.Text = "";
                label48 = "0";


            }



        }

    }
}
