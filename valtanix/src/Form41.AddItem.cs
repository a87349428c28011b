/*
 * Handles a tap on a named item: it highlights the matching tile, logs the name, and then either
 * opens a variation picker or puts the item on the bill grid, dataGridView2. Items that have a row
 * in the varition table go to Form176 over a dimmed overlay and change nothing else here. Any
 * other item either increases the quantity of its existing bill line or adds a new line: by one
 * when textBox1 is blank, or by the typed quantity. Each path reads the item row from items into
 * string fields, works out the tax and the line total, colours label28 by stock level and then
 * calls tt, att and GST to refresh the totals. These string fields (label12, label13, label19,
 * label48, label38, prestosc and others) are the state the steps share, so their order of
 * assignment matters.
 */
using Guna.UI2.WinForms;
using System;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web;
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form41 : Form
    {
        /// <summary>
        /// Only tag1 is read; it is the item name, matched against tile control names, against
        /// column 1 of dataGridView2 and against Nameas in the varition and items tables.
        /// </summary>
        public void OnClick1(object senders1, EventArgs es1, string tag1)
        {
            // The click sound plays only when systemtype is exactly "on".
            if (systemtype == "on")
            {
                buttonsound();
            }
            // Every tile whose Name equals the tapped item is recoloured; tiles tapped earlier
            // keep their DarkRed colour, since nothing here resets them.
            foreach (Control c in smoothScrollPanel2.Content.Controls)
            {
                if (c.Name == tag1)
                {
                    c.BackColor = Color.DarkRed;
                    c.ForeColor = Color.Black;
                }
            }
            // The tapped name is logged in dataGridView1 before the variation check, so taps that
            // open the picker are logged as well.
            dataGridView1.Rows.Add(tag1);
            // Every tap restarts the tap counter; the line check below raises it for an item
            // already on the bill.
            label12 = "0";
            label13 = tag1;
            // Finding the name in column 1 of the bill sets label12 to "2"; after the later
            // increment it becomes 3, which is above 1 and selects the existing-line path. A name
            // that is not on the bill stays at "0", which becomes 1, and a new line is added.
            for (int v = 0; v < dataGridView2.Rows.Count; v++)
            {
                if (label13 == dataGridView2.Rows[v].Cells[1].Value.ToString())
                {
                    label12 = "2";
                }
            }

            // Reset to "0" so that an item with no variation row, or a failed query, fails the
            // check below and takes the normal add path.
            locavariaton = "0";
            SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // If several variation rows match, the last one read wins, though only whether any
            // value exists matters. A query error is shown in a message box, and locavariaton
            // stays "0".
            SQLiteCommand smu1 = new SQLiteCommand("SELECT Nameas FROM varition where Nameas = @Nameas;", conn);
            smu1.Parameters.AddWithValue("@Nameas", label13);
            try
            {
                conn.Open();
                SQLiteDataReader reader1 = smu1.ExecuteReader();
                while (reader1.Read())
                {
                    locavariaton = reader1["Nameas"].ToString();

                }
            }
            catch (Exception ek)
            {
                MessageBox.Show(ek.Message, "TT Fenrarex");
            }
            conn.Close();
            // A stored Nameas that is blank, the text NULL in any case, or "0" counts as having no
            // variations.
            if (!string.IsNullOrWhiteSpace(locavariaton) &&
     !locavariaton.Trim().Equals("NULL", StringComparison.OrdinalIgnoreCase) &&
     locavariaton.Trim() != "0")
            {
                // Layout stays suspended until ResumeLayout(false) inside the using block, just
                // before the overlay is shown.
                SuspendLayout();

                // The overlay is a borderless, 35% opaque black form sized to this form's client
                // area and placed at its screen origin, so it dims exactly the client region.
                // Setting Owner to this keeps it above this form.
                var overlay = new Form
                {
                    StartPosition = FormStartPosition.Manual,
                    FormBorderStyle = FormBorderStyle.None,
                    Opacity = 0.35,
                    BackColor = Color.Black,
                    Size = ClientSize,
                    Location = PointToScreen(Point.Empty),
                    ShowInTaskbar = false,
                    Owner = this
                };

                // 父窗口移动时跟随
                EventHandler follow = (sender, e) =>
                {
                    // PointToScreen(Point.Empty) is the client-area origin in screen coordinates,
                    // the same point the overlay was first placed at.
                    overlay.Location = this.PointToScreen(Point.Empty);
                };
                // The handler is attached only while the picker is open and is removed right after
                // ShowDialog returns, so later moves of this form do not touch the disposed
                // overlay.
                LocationChanged += follow;
                overlay.TopMost = true;   // 遮罩也在最上

                // Form176 receives this form, and the using block disposes it once its modal
                // dialog closes.
                using (var lockForm = new Form176(this))
                {
                    // 弹出的子窗口归属 overlay，让显示顺序天然“遮罩在下，子窗在上”
                    lockForm.Owner = overlay;
                    lockForm.StartPosition = FormStartPosition.CenterParent;
                    lockForm.TopMost = true;        // 让弹窗稳定在遮罩之上
                    // The picker is given the tapped item name and the text of label10; none of
                    // the bill logic below runs on this path.
                    lockForm.variton = tag1;
                    lockForm.table = label10.Text;
                    lockForm.ShowInTaskbar = false;
                    ResumeLayout(false);

                    // The overlay must be visible before ShowDialog, which blocks until the picker
                    // closes; if the order were reversed, the overlay would appear only after the
                    // picker was gone.
                    overlay.Show();                 // 先显示半透明遮罩
                    lockForm.ShowDialog();          // 再以模态显示子窗
                    // Unsubscribe before disposing so that no move event can reach the overlay
                    // after it is gone.
                    LocationChanged -= follow;

                    overlay.Dispose();              // 弹窗关闭后销毁遮罩
                }




            }
            else
            {

                // Turns the marker from the check above into a count: 0 becomes 1 for a new item
                // and 2 becomes 3 for an item already on the bill.
                label12 = (Convert.ToInt32(label12) + 1).ToString();
                int yesornot = Convert.ToInt32(label12);



                // An empty box or a single space means "add one"; any other text is taken as a
                // quantity and handled in the else branch.
                if (textBox1.Text == "" || textBox1.Text == " ")
                {



                    // Above 1 means the item is already on the bill, so its line or lines are
                    // updated in place.
                    if (yesornot > 1)
                    {
                        // label12 is now the increment added to the stored quantity, which is one
                        // unit per tap.
                        label12 = "1";

                        // Every bill line whose column 1 equals the item name is updated, not only
                        // the first.
                        for (int a = 0; a < dataGridView2.Rows.Count; a++)
                        {
                            if (label13 == dataGridView2.Rows[a].Cells[1].Value.ToString())
                            {

                                // These are cleared before the read. If no items row matches,
                                // gstype stays empty, neither pricing branch runs and the line
                                // keeps its values, though the totals below are still recomputed.
                                prestosc = "0";
                                stoc = "";
                                theor = "";
                                gstype = "";
                                SQLiteConnection ccc = new SQLiteConnection(DatabaseConfig.ConnectionString);
                                // Rows with delet set to 'true' are excluded, so a soft-deleted
                                // item yields no data here.
                                SQLiteCommand jkljkcv = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @Nameas;", ccc);
                                jkljkcv.Parameters.AddWithValue("@Nameas", label13);
                                try
                                {
                                    ccc.Open();
                                    SQLiteDataReader reader = jkljkcv.ExecuteReader();
                                    while (reader.Read())
                                    {
                                        // The price column depends on the seating mode: ac for
                                        // "A/C" and dineio for "Non A/C". Any other value of ac
                                        // leaves label19 with whatever price it held before.
                                        if (ac == "A/C")
                                        {
                                            label19 = reader["ac"].ToString();
                                        }
                                        if (ac == "Non A/C")
                                        {
                                            label19 = reader["dineio"].ToString();
                                        }

                                        label34 = reader["kitchen"].ToString();
                                        label48 = reader["tax"].ToString();
                                        prestosc = reader["stocks"].ToString();
                                        stoc = reader["nostocnobil"].ToString();
                                        theor = reader["stockstatus"].ToString();
                                        minsto = reader["minstock"].ToString();
                                        gstype = reader["gsttype"].ToString();
                                    }
                                }
                                catch (Exception)
                                {

                                }
                                ccc.Close();

                                // With dinegst "off", the tax rate is forced to 0, so both pricing
                                // formulas below produce zero tax.
                                if (dinegst == "off")
                                {
                                    label48 = "0";
                                }



                                // Column 3 holds the line's quantity and column 6 its total; both
                                // come from the row being updated.
                                int value1 = Convert.ToInt32(dataGridView2.Rows[a].Cells[3].Value);
                                decimal value2 = Convert.ToDecimal(dataGridView2.Rows[a].Cells[6].Value);

                                // The serial (column 0) and kitchen (column 8) are carried over
                                // unchanged because SetValues rewrites every column of the row.
                                string add = dataGridView2.Rows[a].Cells[0].Value.ToString();
                                string per = dataGridView2.Rows[a].Cells[8].Value.ToString();

                                // This first label15 value is overwritten two lines down. label14
                                // becomes the new quantity, for example stored 2 plus label12 1
                                // gives 3.
                                label15 = (value2 + Convert.ToInt32(label19)).ToString();
                                label14 = (Convert.ToInt32(label12) + value1).ToString();
                                // Both Convert.ToInt32 calls need whole-number strings; a price
                                // such as "12.50" throws here, outside any try.
                                label15 = (Convert.ToInt32(label19) * Convert.ToInt32(label14)).ToString();
                                label16 = (Convert.ToInt32(label15)).ToString();

                                // Each picture box image is re-encoded in its own RawFormat and
                                // stored as bytes in image columns 2, 4 and 7 of the row.
                                MemoryStream memoryStream = new MemoryStream();
                                pictureBox2.Image.Save(memoryStream, pictureBox2.Image.RawFormat);
                                byte[] imageAsBytes = memoryStream.ToArray();
                                MemoryStream memoryStream2 = new MemoryStream();
                                pictureBox3.Image.Save(memoryStream2, pictureBox3.Image.RawFormat);
                                byte[] imageAsBytes2 = memoryStream2.ToArray();
                                MemoryStream memoryStream3 = new MemoryStream();
                                pictureBox4.Image.Save(memoryStream3, pictureBox4.Image.RawFormat);
                                byte[] imageAsBytes3 = memoryStream3.ToArray();
                                // Blank stock and minimum values become "0" because
                                // Convert.ToDecimal throws on an empty string.
                                if (prestosc == "" || prestosc == " ")
                                {
                                    prestosc = "0";
                                }

                                if (minsto == "" || minsto == " ")
                                {
                                    minsto = "0";
                                }

                                // Stock colouring: green when stock is above the minimum, blue
                                // when it is at least 0 but below the minimum, red when negative.
                                // Stock equal to the minimum, for example 5 and 5, matches none of
                                // these tests, and label28 keeps its previous colour.
                                if (theor == "Stock On")
                                {
                                    label28.Text = "Last Added : " + label13 + "______Stock : " + prestosc;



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
                                    label28.Text = "Last Added : " + label13;
                                    label28.BackColor = Color.Black;
                                }

                                // Include means the price already contains tax. Example: price
                                // 105, quantity 2, tax 5 gives tnot "210.00", intgst 210 / 105 × 5
                                // = 10, total "210.00", lp 10 / 2 = "5.00" and np 105 − 5 = "100".
                                if (gstype == "Include")
                                {
                                    decimal bsamt = Convert.ToDecimal(label19) * Convert.ToDecimal(label14);

                                    decimal bsamtstring = bsamt;
                                    string tnot = (bsamtstring.ToString("0.00"));

                                    // Dividing the gross by (100 + rate) and multiplying by the
                                    // rate extracts the tax part contained in a tax-inclusive
                                    // amount.
                                    double gstamont = (Convert.ToDouble(label48) + 100);
                                    double intgst = (Convert.ToDouble(tnot) / gstamont) * Convert.ToDouble(label48);

                                    double calculate2 = intgst;
                                    decimal gst2 = Convert.ToDecimal(calculate2);

                                    bsamt = Convert.ToDecimal(tnot);
                                    decimal totaltax11 = Convert.ToDecimal(bsamt);
                                    // Math.Round on a decimal rounds to even by default, so 210.50
                                    // becomes 210 and 211.50 becomes 212 before formatting.
                                    string totaltax12 = (Math.Round(totaltax11).ToString("0.00"));

                                    decimal la, no;
                                    // lp is the tax per unit: the line tax divided by the new
                                    // quantity, shown with two decimals.
                                    la = gst2 / Convert.ToDecimal(label14);
                                    string lp = (la.ToString("0.00"));
                                    no = Convert.ToDecimal(label19) - Convert.ToDecimal(lp);
                                    string np = Math.Round(no).ToString("0");

                                    // The stock check applies only when nostocnobil is "on" and
                                    // the new quantity exceeds the current stock.
                                    if (stoc == "on" && Convert.ToDecimal(label14) > Convert.ToDecimal(prestosc))
                                    {
                                        DialogResult result = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill"
                              , "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                                        // The Yes/No prompt is shown either way, but the line
                                        // changes only when AllowZeroStockBilling is "on" and the
                                        // answer is Yes; otherwise the row is left as it was.
                                        if (AllowZeroStockBilling == "on")
                                        {
                                            if (result == DialogResult.Yes)
                                            {
                                                // Column layout: serial, name, image, quantity,
                                                // image, unit price net of tax, total, image,
                                                // kitchen, line tax, two blank columns, gross unit
                                                // price, tax per unit.
                                                dataGridView2.Rows[a].SetValues(add, label13, imageAsBytes, label14, imageAsBytes2, np, totaltax12, imageAsBytes3, per, intgst, "", "", label19, lp);
                                            }
                                        }

                                    }
                                    else
                                    {
                                        dataGridView2.Rows[a].SetValues(add, label13, imageAsBytes, label14, imageAsBytes2, np, totaltax12, imageAsBytes3, per, intgst, "", "", label19, lp);
                                    }






                                }
                                else if (gstype == "Exclude")
                                {
                                    // Exclude means tax is added on top. Example: quantity 2,
                                    // price 100, tax 5 gives tnot "200", datas1 200 × 5 / 100 = 10
                                    // and label16 "210.00".
                                    string tnot = (Convert.ToDecimal(label14) * Convert.ToDecimal(label19)).ToString();
                                    double intgst = Convert.ToDouble(label48);
                                    double datas1 = (Convert.ToDouble(tnot) * intgst) / 100;
                                    // Math.Round on a double also rounds halves to even, so a
                                    // gross of 210.5 is stored as "210.00".
                                    label16 = Math.Round(Convert.ToDouble(tnot) + Convert.ToDouble(datas1)).ToString("0.00");
                                    decimal int1 = Convert.ToDecimal(label16);
                                    string tb1 = Math.Round(int1).ToString("0.00");

                                    decimal la;
                                    // tb is the tax per unit, for example 10 / 2 = "5.00".
                                    la = Convert.ToDecimal(datas1) / Convert.ToDecimal(label14);
                                    string tb = (la.ToString("0.00"));

                                    if (stoc == "on" && Convert.ToDecimal(label14) > Convert.ToDecimal(prestosc))
                                    {
                                        DialogResult result = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill"
                           , "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                                        if (AllowZeroStockBilling == "on")
                                        {
                                            if (result == DialogResult.Yes)
                                            {
                                                // For Exclude, column 5 holds the untaxed price
                                                // itself, whereas Include stores the net price
                                                // derived from it.
                                                dataGridView2.Rows[a].SetValues(add, label13, imageAsBytes, label14, imageAsBytes2, label19, label16, imageAsBytes3, per, datas1, "", "", label19, tb);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        dataGridView2.Rows[a].SetValues(add, label13, imageAsBytes, label14, imageAsBytes2, label19, label16, imageAsBytes3, per, datas1, "", "", label19, tb);
                                    }

                                }

                                // The totals, the line count in label22 and GST are refreshed once
                                // the pricing branch finishes, whether or not the row was changed.
                                tt();
                                att();

                                label22.Text = dataGridView2.Rows.Count.ToString();
                                GST();
                            }
                        }


                    }
                    else
                    {
                        // New-line path for a blank quantity. minsto is reset here as well, so a
                        // missing item falls back to zero stock and a zero minimum.
                        prestosc = "0";
                        minsto = "0";
                        stoc = "";
                        theor = "";
                        gstype = "";
                        SQLiteConnection conn1 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        SQLiteCommand smu = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @Nameas;", conn1);
                        smu.Parameters.AddWithValue("@Nameas", label13);
                        try
                        {
                            conn1.Open();
                            SQLiteDataReader reader = smu.ExecuteReader();
                            while (reader.Read())
                            {
                                if (ac == "A/C")
                                {
                                    label19 = reader["ac"].ToString();
                                }
                                if (ac == "Non A/C")
                                {
                                    label19 = reader["dineio"].ToString();
                                }

                                // Convert.ToInt32 needs a whole-number price. Anything else ends
                                // in the catch, which shows it, and kitchen, tax and stock are not read for
                                // this item.
                                label25 = Convert.ToInt32(label19).ToString();
                                label34 = reader["kitchen"].ToString();
                                label48 = reader["tax"].ToString();

                                // Kitchen, tax and the stock fields are read after label25, so a
                                // price that fails to convert leaves them as reset above, with
                                // gstype empty, and no line is added.
                                prestosc = reader["stocks"].ToString();
                                stoc = reader["nostocnobil"].ToString();
                                theor = reader["stockstatus"].ToString();
                                minsto = reader["minstock"].ToString();
                                gstype = reader["gsttype"].ToString();

                            }
                        }
                        catch (Exception ex)
                        {
                            // The read error is shown, and the method carries on with whatever
                            // fields were set before the exception.
                            MessageBox.Show(ex.Message);
                        }

                        conn1.Close();
                        if (dinegst == "off")
                        {
                            label48 = "0";
                        }
                        // label38 is the running serial written into column 0 of each new line; it
                        // advances here, before the stock prompt decides whether the line is
                        // added.
                        string bin = (Convert.ToInt32(label38) + 1).ToString();
                        label38 = bin;
                        MemoryStream memoryStream = new MemoryStream();
                        pictureBox2.Image.Save(memoryStream, pictureBox2.Image.RawFormat);
                        byte[] imageAsBytes = memoryStream.ToArray();
                        MemoryStream memoryStream2 = new MemoryStream();
                        pictureBox3.Image.Save(memoryStream2, pictureBox3.Image.RawFormat);
                        byte[] imageAsBytes2 = memoryStream2.ToArray();
                        MemoryStream memoryStream3 = new MemoryStream();
                        pictureBox4.Image.Save(memoryStream3, pictureBox4.Image.RawFormat);
                        byte[] imageAsBytes3 = memoryStream3.ToArray();
                        // Blanks become "0" for the same reason as on the existing-line path:
                        // Convert.ToDecimal rejects an empty string.
                        if (prestosc == "" || prestosc == " ")
                        {
                            prestosc = "0";
                        }

                        if (minsto == "" || minsto == " ")
                        {
                            minsto = "0";
                        }

                        // Same stock colouring as on the other paths; a stock equal to the minimum
                        // leaves the previous colour.
                        if (theor == "Stock On")
                        {
                            label28.Text = "Last Added : " + label13 + "______Stock : " + prestosc;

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
                            label28.Text = "Last Added : " + label13;
                            label28.BackColor = Color.Black;
                        }

                        // Quantity is fixed at 1 here. Example: price 105, tax 5 gives intgst 105
                        // / 105 × 5 = 5, total "105.00", lp "5.00" and np "100".
                        if (gstype == "Include")
                        {
                            //gst inclued
                            decimal bsamt = Convert.ToDecimal(label19) * Convert.ToDecimal(1);
                            decimal bsamtstring = bsamt;
                            string tnot = (bsamtstring.ToString("0.00"));

                            // Same tax-inclusive extraction as on the existing-line path, applied
                            // to a single unit.
                            double gstamont = (Convert.ToDouble(label48) + 100);
                            double intgst = (Convert.ToDouble(tnot) / gstamont) * Convert.ToDouble(label48);



                            double calculate2 = intgst;
                            decimal gst2 = Convert.ToDecimal(calculate2);

                            bsamt = Convert.ToDecimal(tnot);

                            decimal totaltax11 = Convert.ToDecimal(bsamt);
                            // Rounds the gross to a whole number with round-half-to-even before
                            // the two-decimal format.
                            string totaltax12 = (Math.Round(totaltax11).ToString("0.00"));



                            decimal la, no;
                            la = gst2 / Convert.ToDecimal(1);
                            string lp = (la.ToString("0.00"));
                            no = Convert.ToDecimal(label19) - Convert.ToDecimal(lp);
                            string np = Math.Round(no).ToString("0");


                            // A new line needs one unit, so the prompt appears only when
                            // nostocnobil is "on" and stock is below 1.
                            if (stoc == "on" && Convert.ToDecimal(1) > Convert.ToDecimal(prestosc))
                            {
                                DialogResult result = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill"
                      , "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                                if (AllowZeroStockBilling == "on")
                                {
                                    if (result == DialogResult.Yes)
                                    {
                                        // A new row is added with quantity 1 as an integer,
                                        // label38 as its serial and label34 as its kitchen; a
                                        // declined prompt adds nothing and skips the refresh.
                                        dataGridView2.Rows.Add(label38, label13, imageAsBytes, 1, imageAsBytes2, np, totaltax12, imageAsBytes3, label34, intgst, "", "", label19, lp);

                                        // Each new bill line also adds its kitchen to
                                        // dataGridView5, one row per line; quantity updates do not
                                        // add rows there.
                                        dataGridView5.Rows.Add(label34);
                                        tt();
                                        att();

                                        label22.Text = dataGridView2.Rows.Count.ToString();
                                        GST();
                                    }
                                }

                            }
                            else
                            {
                                dataGridView2.Rows.Add(label38, label13, imageAsBytes, 1, imageAsBytes2, np, totaltax12, imageAsBytes3, label34, intgst, "", "", label19, lp);

                                dataGridView5.Rows.Add(label34);
                                tt();
                                att();

                                label22.Text = dataGridView2.Rows.Count.ToString();
                                GST();
                            }


                        }
                        else if (gstype == "Exclude")
                        {
                            // label25 starts as the whole-number price and is then replaced by the
                            // rounded gross. Example: price 100, tax 5 gives datas1 5, label25
                            // "105.00" and lp "5.00".
                            double intgst = Convert.ToDouble(label48);
                            double datas = Convert.ToDouble(label25);
                            double datas1 = (datas * intgst) / 100;
                            label25 = Math.Round(Convert.ToDouble(label25) + Convert.ToDouble(datas1)).ToString("0.00");
                            decimal la;
                            la = Convert.ToDecimal(datas1) / Convert.ToDecimal(1);
                            string lp = (la.ToString("0.00"));


                            if (stoc == "on" && Convert.ToDecimal(1) > Convert.ToDecimal(prestosc))
                            {
                                DialogResult result = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill"
                     , "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                                if (AllowZeroStockBilling == "on")
                                {
                                    if (result == DialogResult.Yes)
                                    {
                                        // Column 5 is the untaxed price and column 6 the taxed
                                        // total, the same layout as the existing-line Exclude
                                        // update.
                                        dataGridView2.Rows.Add(label38, label13, imageAsBytes, 1, imageAsBytes2, label19, label25, imageAsBytes3, label34, datas1, "", "", label19, lp);
                                        dataGridView5.Rows.Add(label34);
                                        tt();
                                        att();

                                        label22.Text = dataGridView2.Rows.Count.ToString();
                                        GST();
                                    }
                                }

                            }
                            else
                            {
                                dataGridView2.Rows.Add(label38, label13, imageAsBytes, 1, imageAsBytes2, label19, label25, imageAsBytes3, label34, datas1, "", "", label19, lp);
                                dataGridView5.Rows.Add(label34);
                                tt();
                                att();

                                label22.Text = dataGridView2.Rows.Count.ToString();
                                GST();
                            }


                        }
                    }
                }
                else
                {

                    // label6 works as a flag: "aa" means no matching bill line has been priced
                    // yet. It is replaced by price × quantity once a matching line is read
                    // successfully.
                    label6 = "aa";
                    // Typed-quantity path: each bill line with this name has the typed amount
                    // added to its quantity.
                    for (int a = 0; a < dataGridView2.Rows.Count; a++)
                    {
                        if (label13 == dataGridView2.Rows[a].Cells[1].Value.ToString())
                        {

                            // Cleared before the read so that a missing item leaves gstype empty
                            // and no pricing branch changes the line.
                            prestosc = "0";
                            minsto = "0";
                            stoc = "";
                            theor = "";
                            gstype = "";
                            SQLiteConnection ccc = new SQLiteConnection(DatabaseConfig.ConnectionString);
                            // The same non-deleted items lookup as the other paths, keyed on the
                            // tapped name.
                            SQLiteCommand jkljkcv = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @Nameas;", ccc);
                            jkljkcv.Parameters.AddWithValue("@Nameas", label13);
                            try
                            {
                                ccc.Open();
                                SQLiteDataReader reader = jkljkcv.ExecuteReader();
                                while (reader.Read())
                                {
                                    if (ac == "A/C")
                                    {
                                        label19 = reader["ac"].ToString();
                                    }
                                    if (ac == "Non A/C")
                                    {
                                        label19 = reader["dineio"].ToString();
                                    }

                                    // The price and the typed quantity must both be whole numbers.
                                    // Otherwise the catch shows the error, label6 stays "aa" and
                                    // the columns after this line keep their earlier values.
                                    label6 = (Convert.ToInt32(label19) * Convert.ToInt32(textBox1.Text)).ToString();
                                    label34 = reader["kitchen"].ToString();
                                    label48 = reader["tax"].ToString();
                                    prestosc = reader["stocks"].ToString();
                                    stoc = reader["nostocnobil"].ToString();
                                    theor = reader["stockstatus"].ToString();
                                    minsto = reader["minstock"].ToString();
                                    gstype = reader["gsttype"].ToString();
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                            ccc.Close();
                            // A failed read, shown above, or an item no longer listed leaves the
                            // bill as it is.
                            if (label6 == "aa")
                            {
                                // Returning here also skips the reset at the end, so textBox1
                                // keeps the typed text and label48 keeps its rate.
                                return;
                            }

                            // A rate of 0 when dinegst is "off", as on the other paths.
                            if (dinegst == "off")
                            {
                                label48 = "0";
                            }

                            // The stored quantity (column 3) and total (column 6) of the matched
                            // line, plus its serial and kitchen, which are carried over unchanged.
                            int value1 = Convert.ToInt32(dataGridView2.Rows[a].Cells[3].Value);
                            decimal value2 = Convert.ToDecimal(dataGridView2.Rows[a].Cells[6].Value);

                            string add = dataGridView2.Rows[a].Cells[0].Value.ToString();
                            string per = dataGridView2.Rows[a].Cells[8].Value.ToString();

                            // label14 is the new quantity; for example, stored 2 plus typed 3
                            // gives 5. label15 is overwritten in the Exclude branch and not used
                            // by the Include branch.
                            label15 = (value2 + Convert.ToInt32(label19)).ToString();
                            label14 = (Convert.ToInt32(textBox1.Text) + value1).ToString();
                            label15 = ((Convert.ToInt32(label6)) + value2).ToString();
                            MemoryStream memoryStream = new MemoryStream();
                            pictureBox2.Image.Save(memoryStream, pictureBox2.Image.RawFormat);
                            byte[] imageAsBytes = memoryStream.ToArray();
                            MemoryStream memoryStream2 = new MemoryStream();
                            pictureBox3.Image.Save(memoryStream2, pictureBox3.Image.RawFormat);
                            byte[] imageAsBytes2 = memoryStream2.ToArray();
                            MemoryStream memoryStream3 = new MemoryStream();
                            pictureBox4.Image.Save(memoryStream3, pictureBox4.Image.RawFormat);
                            byte[] imageAsBytes3 = memoryStream3.ToArray();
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
                                label28.Text = "Last Added : " + label13 + "______Stock : " + prestosc;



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
                                label28.Text = "Last Added : " + label13;
                                label28.BackColor = Color.Black;
                            }

                            // Example: stored 2, typed 3, price 105, tax 5 gives tnot "525.00",
                            // intgst 525 / 105 × 5 = 25, lp 25 / 5 = "5.00" and np "100".
                            if (gstype == "Include")
                            {
                                decimal bsamt = Convert.ToDecimal(label19) * Convert.ToDecimal(label14);

                                decimal bsamtstring = bsamt;
                                string tnot = (bsamtstring.ToString("0.00"));

                                double gstamont = (Convert.ToDouble(label48) + 100);
                                double intgst = (Convert.ToDouble(tnot) / gstamont) * Convert.ToDouble(label48);

                                double calculate2 = intgst;
                                decimal gst2 = Convert.ToDecimal(calculate2);

                                bsamt = Convert.ToDecimal(tnot);
                                decimal totaltax11 = Convert.ToDecimal(bsamt);
                                string totaltax12 = (Math.Round(totaltax11).ToString("0.00"));

                                decimal la, no;
                                la = gst2 / Convert.ToDecimal(label14);
                                string lp = (la.ToString("0.00"));
                                no = Convert.ToDecimal(label19) - Convert.ToDecimal(lp);
                                string np = Math.Round(no).ToString("0");
                                
                                // Stock is compared against the whole new quantity of the line,
                                // not just the typed amount.
                                if (stoc == "on" && Convert.ToDecimal(label14) > Convert.ToDecimal(prestosc))
                                {
                                    DialogResult result = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill"
                          , "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                                    if (AllowZeroStockBilling == "on")
                                    {
                                        if (result == DialogResult.Yes)
                                        {
                                            // Here the refresh calls sit inside each branch, so a
                                            // declined prompt changes nothing and recomputes
                                            // nothing.
                                            dataGridView2.Rows[a].SetValues(add, label13, imageAsBytes, label14, imageAsBytes2, np, totaltax12, imageAsBytes3, per, intgst, "", "", label19, lp);
                                            tt();
                                            att();

                                            label22.Text = dataGridView2.Rows.Count.ToString();
                                            GST();
                                        }
                                    }

                                }
                                else
                                {
                                    dataGridView2.Rows[a].SetValues(add, label13, imageAsBytes, label14, imageAsBytes2, np, totaltax12, imageAsBytes3, per, intgst, "", "", label19, lp);
                                    tt();
                                    att();

                                    label22.Text = dataGridView2.Rows.Count.ToString();
                                    GST();
                                }






                            }
                            else if (gstype == "Exclude")
                            {
                                // Example: new quantity 5, price 100, tax 5 gives tnot "500",
                                // datas1 25, label15 "525.00" and lp "5.00".
                                string tnot = (Convert.ToDecimal(label14) * Convert.ToDecimal(label19)).ToString();
                                double intgst = Convert.ToDouble(label48);
                                double datas1 = (Convert.ToDouble(tnot) * intgst) / 100;
                                label15 = Math.Round(Convert.ToDouble(tnot) + Convert.ToDouble(datas1)).ToString("0.00");

                                decimal la;
                                la = Convert.ToDecimal(datas1) / Convert.ToDecimal(label14);
                                string lp = (la.ToString("0.00"));

                                if (stoc == "on" && Convert.ToDecimal(label14) > Convert.ToDecimal(prestosc))
                                {
                                    DialogResult result = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill"
                          , "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                                    if (AllowZeroStockBilling == "on")
                                    {
                                        if (result == DialogResult.Yes)
                                        {
                                            dataGridView2.Rows[a].SetValues(add, label13, imageAsBytes, label14, imageAsBytes2, label19, label15, imageAsBytes3, per, datas1, "", "", label19, lp);
                                            tt();
                                            att();

                                            label22.Text = dataGridView2.Rows.Count.ToString();
                                            GST();
                                        }
                                    }

                                }
                                else
                                {
                                    dataGridView2.Rows[a].SetValues(add, label13, imageAsBytes, label14, imageAsBytes2, label19, label15, imageAsBytes3, per, datas1, "", "", label19, lp);
                                    tt();
                                    att();

                                    label22.Text = dataGridView2.Rows.Count.ToString();
                                    GST();
                                }


                            }
                        }
                    }


                    // Still "aa" means no bill line carried this name, so a new line is added with
                    // the typed quantity; a matched line whose read failed has already returned.
                    if (label6 == "aa")
                    {
                        prestosc = "0";
                        minsto = "0";
                        stoc = "";
                        theor = "";
                        gstype = "";
                        SQLiteConnection conn1 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // The price goes into label2 rather than label19 on this path, and label2
                        // fills columns 5 and 12 of the new row.
                        SQLiteCommand smu = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @Nameas;", conn1);
                        smu.Parameters.AddWithValue("@Nameas", label13);
                        try
                        {
                            conn1.Open();
                            SQLiteDataReader reader = smu.ExecuteReader();
                            while (reader.Read())
                            {
                                if (ac == "A/C")
                                {
                                    label2 = reader["ac"].ToString();
                                }
                                if (ac == "Non A/C")
                                {
                                    label2 = reader["dineio"].ToString();
                                }

                                // Errors in this read, such as a non-numeric quantity, are
                                // swallowed silently here, unlike on the matched-line path.
                                label6 = (Convert.ToInt32(label2) * Convert.ToInt32(textBox1.Text)).ToString();
                                label34 = reader["kitchen"].ToString();
                                label48 = reader["tax"].ToString();

                                prestosc = reader["stocks"].ToString();
                                stoc = reader["nostocnobil"].ToString();
                                theor = reader["stockstatus"].ToString();
                                minsto = reader["minstock"].ToString();
                                gstype = reader["gsttype"].ToString();

                            }
                        }
                        catch (Exception)
                        {

                        }

                        conn1.Close();

                        if (dinegst == "off")
                        {
                            label48 = "0";
                        }
                        // The serial advances before the stock prompt, as on the blank-quantity
                        // new-line path.
                        string bin = (Convert.ToInt32(label38) + 1).ToString();
                        label38 = bin;
                        MemoryStream memoryStream = new MemoryStream();
                        pictureBox2.Image.Save(memoryStream, pictureBox2.Image.RawFormat);
                        byte[] imageAsBytes = memoryStream.ToArray();
                        MemoryStream memoryStream2 = new MemoryStream();
                        pictureBox3.Image.Save(memoryStream2, pictureBox3.Image.RawFormat);
                        byte[] imageAsBytes2 = memoryStream2.ToArray();
                        MemoryStream memoryStream3 = new MemoryStream();
                        pictureBox4.Image.Save(memoryStream3, pictureBox4.Image.RawFormat);
                        byte[] imageAsBytes3 = memoryStream3.ToArray();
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
                            label28.Text = "Last Added : " + label13 + "______Stock : " + prestosc;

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
                            label28.Text = "Last Added : " + label13;
                            label28.BackColor = Color.Black;
                        }

                        if (gstype == "Include")
                        {
                            // Example: typed 3, price 105, tax 5 gives tnot "315.00", datas1 315 /
                            // 105 × 5 = 15, lp "5.00" and np "100".
                            decimal bsamt = Convert.ToDecimal(label2) * Convert.ToDecimal(textBox1.Text);
                            decimal bsamtstring = bsamt;
                            string tnot = (bsamtstring.ToString("0.00"));

                            double gstamont = (Convert.ToDouble(label48) + 100);
                            double datas1 = (Convert.ToDouble(tnot) / gstamont) * Convert.ToDouble(label48);



                            double calculate2 = datas1;
                            decimal gst2 = Convert.ToDecimal(calculate2);

                            bsamt = Convert.ToDecimal(tnot);

                            decimal totaltax11 = Convert.ToDecimal(bsamt);
                            string totaltax12 = (Math.Round(totaltax11).ToString("0.00"));


                            decimal la, no;
                            // A typed 0 yields a per-unit tax of 0 instead of a division by zero.
                            la = Convert.ToDecimal(textBox1.Text) == 0m ? 0m : gst2 / Convert.ToDecimal(textBox1.Text);
                            string lp = (la.ToString("0.00"));
                            no = Convert.ToDecimal(label2) - Convert.ToDecimal(lp);
                            string np = Math.Round(no).ToString("0");



                            // The stock check uses the typed quantity, since the line is new.
                            if (stoc == "on" && Convert.ToDecimal(textBox1.Text) > Convert.ToDecimal(prestosc))
                            {
                                DialogResult result = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill"
                      , "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                                if (AllowZeroStockBilling == "on")
                                {
                                    if (result == DialogResult.Yes)
                                    {
                                        // The quantity column receives the typed text as a string,
                                        // whereas the blank-quantity path stores the integer 1.
                                        dataGridView2.Rows.Add(label38, label13, imageAsBytes, textBox1.Text, imageAsBytes2, np, totaltax12, imageAsBytes3, label34, datas1, "", "", label2, lp);

                                        dataGridView5.Rows.Add(label34);
                                        tt();
                                        att();

                                        label22.Text = dataGridView2.Rows.Count.ToString();
                                        GST();
                                    }
                                }

                            }
                            else
                            {
                                dataGridView2.Rows.Add(label38, label13, imageAsBytes, textBox1.Text, imageAsBytes2, np, totaltax12, imageAsBytes3, label34, datas1, "", "", label2, lp);

                                dataGridView5.Rows.Add(label34);
                                tt();
                                att();

                                label22.Text = dataGridView2.Rows.Count.ToString();
                                GST();
                            }


                        }
                        else if (gstype == "Exclude")
                        {
                            // Example: typed 3, price 100, tax 5 gives tnot "300", datas1 15 and
                            // label6 "315.00".
                            string tnot = (Convert.ToDecimal(textBox1.Text) * Convert.ToDecimal(label2)).ToString();
                            double intgst = Convert.ToDouble(label48);
                            double datas1 = (Convert.ToDouble(tnot) * intgst) / 100;
                            // label6 is reused from the flag or product to the rounded taxed total
                            // that goes in column 6.
                            label6 = Math.Round(Convert.ToDouble(tnot) + Convert.ToDouble(datas1)).ToString("0.00");

                            decimal la;
                            // Same zero guard as on the Include branch: a quantity of 0 gives a
                            // per-unit tax of 0.
                            la = Convert.ToDecimal(textBox1.Text) == 0m ? 0m : Convert.ToDecimal(datas1) / Convert.ToDecimal(textBox1.Text);
                            string lp = (la.ToString("0.00"));

                            if (stoc == "on" && Convert.ToDecimal(textBox1.Text) > Convert.ToDecimal(prestosc))
                            {
                                DialogResult result = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill"
                      , "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                                if (AllowZeroStockBilling == "on")
                                {
                                    if (result == DialogResult.Yes)
                                    {
                                        dataGridView2.Rows.Add(label38, label13, imageAsBytes, textBox1.Text, imageAsBytes2, label2, label6, imageAsBytes3, label34, datas1, "", "", label2, lp);
                                        dataGridView5.Rows.Add(label34);
                                        tt();
                                        att();

                                        label22.Text = dataGridView2.Rows.Count.ToString();
                                        GST();
                                    }
                                }

                            }
                            else
                            {
                                dataGridView2.Rows.Add(label38, label13, imageAsBytes, textBox1.Text, imageAsBytes2, label2, label6, imageAsBytes3, label34, datas1, "", "", label2, lp);
                                dataGridView5.Rows.Add(label34);
                                tt();
                                att();

                                label22.Text = dataGridView2.Rows.Count.ToString();
                                GST();
                            }


                        }
                    }



                }
                // Clearing the box makes the next tap add a single unit unless a new quantity is
                // typed.
                textBox1.Text = "";
                // The tax rate is reset to "0" so it does not carry into the next tap before that
                // item's own rate is read.
                label48 = "0";
                // Scrolling to the last row brings the newest line into view; an empty grid is
                // skipped because it has no row to scroll to.
                if (dataGridView2.Rows.Count != 0)
                {
                    dataGridView2.FirstDisplayedScrollingRowIndex = dataGridView2.RowCount - 1;
                }

            }

        }
    }
}
