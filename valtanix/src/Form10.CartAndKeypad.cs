/*
 * Handles the cart grid's per-row quantity buttons and on-screen digit entry. Clicks on the sub,
 * add and close columns of dataGridView2 change a row's quantity or remove the row. Each click
 * re-reads the item's tax rate and tax type from the SQLite items table, recomputes the row's
 * amount and tax, then calls tt, att and GST and refreshes the row count in label22. Removing a
 * row also drops matching rows from dataGridView1 and renumbers the remaining cart rows from 1.
 * Button presses play a click sound built in memory as a WAV file. Focused text boxes open one
 * shared numeric keypad form, and the digit buttons type into whichever box was last stored in
 * SelectedTextBox.
 */
using System;
using Microsoft.Win32;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SQLite;
using System.IO;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using System.Drawing.Printing;
using System.Web.Caching;
using System.Net.Http;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;
using ZXing;
using QRCoder;
using System.Drawing.Imaging;
using System.Media;

namespace valtanix
{
    public partial class Form10 : Form
    {

        #region TableDesignRender

        // Reads tax rate and tax type of an item into label48 / gstype
        private void LoadItemTax(string itemName)
        {
            // A new connection is opened on every call. The query matches the item by the Nameas
            // column and skips rows whose delet flag is 'true', so a deleted item leaves label48
            // and gstype as they were.
            SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd = new SQLiteCommand("SELECT tax,gsttype FROM items where Nameas = @name and (delet IS NULL OR delet != 'true') ;", con);
            cmd.Parameters.AddWithValue("@name", itemName);
            try
            {
                con.Open();
                SQLiteDataReader dr = cmd.ExecuteReader();
                // If several live rows share the name, the last row read wins. If no row matches,
                // label48 and gstype keep the caller's values, which is why callers clear gstype
                // to "" first so that neither tax branch runs.
                while (dr.Read())
                {
                    label48 = dr["tax"].ToString();
                    gstype = dr["gsttype"].ToString();
                }
            }
            catch (Exception)
            {
            }
            // The close runs after the try block, so the connection is closed whether or not the
            // query threw. Any database error is swallowed, and the caller then sees the values
            // set before the call.
            con.Close();
            // When takwgst is "off" the rate is forced to 0. Both tax formulas then give zero tax:
            // the Include divisor becomes 100 and its tax term becomes 0, and Exclude adds nothing
            // to the net.
            if (takwgst == "off")
            {
                label48 = "0";
            }
        }

        /// <summary>
        /// The handler branches on the clicked column's Name. Each branch works on the row holding
        /// dataGridView2.CurrentCell rather than on e.RowIndex, and every branch ends with the same
        /// tt, att, row-count and GST sequence.
        /// </summary>
        private void dataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The three icon images are re-encoded to byte arrays on every click so that SetValues
            // can write them back into the image columns 2, 4 and 7. pictureBox2, pictureBox3 and
            // pictureBox4 must all hold an image, or Save throws before any branch runs.
            MemoryStream subStream = new MemoryStream();
            pictureBox2.Image.Save(subStream, pictureBox2.Image.RawFormat);
            byte[] subIcon = subStream.ToArray();
            MemoryStream addStream = new MemoryStream();
            pictureBox3.Image.Save(addStream, pictureBox3.Image.RawFormat);
            byte[] addIcon = addStream.ToArray();
            MemoryStream closeStream = new MemoryStream();
            pictureBox4.Image.Save(closeStream, pictureBox4.Image.RawFormat);
            byte[] closeIcon = closeStream.ToArray();

            // "sub" lowers the quantity by one. Only a result of exactly 0 removes the row; any
            // other result rewrites the row with the new quantity.
            if (dataGridView2.Columns[e.ColumnIndex].Name == "sub")
            {
                if (systemtype == "on")
                {
                    buttonsound();
                }
                int rowIndex = dataGridView2.CurrentCell.RowIndex;
                double newQty = Convert.ToDouble(dataGridView2.Rows[rowIndex].Cells[3].Value) - 1;
                if (newQty == 0)
                {
                    string removedName = dataGridView2.Rows[rowIndex].Cells[1].Value.ToString();
                    // The row is removed from the cart first. Then dataGridView1 rows whose column
                    // 0 text equals the removed item name are removed.
                    dataGridView2.Rows.RemoveAt(rowIndex);
                    for (int j = 0; j < dataGridView1.Rows.Count; j++)
                    {
                        if (dataGridView1.Rows[j].Cells[0].Value.ToString() == removedName)
                        {
                            dataGridView1.Rows.RemoveAt(j);
                        }
                    }

                    // Renumber remaining rows and recalculate tax
                    label38 = "0";
                    // label38 was reset to "0" just above and serves as a running counter, so the
                    // rows are renumbered 1, 2, 3 in order. For example, removing the second of
                    // three rows renumbers the old third row to 2.
                    for (int r = 0; r < dataGridView2.Rows.Count; r++)
                    {
                        string itemName = dataGridView2.Rows[r].Cells[1].Value.ToString();
                        string qty = dataGridView2.Rows[r].Cells[3].Value.ToString();
                        string rate = dataGridView2.Rows[r].Cells[5].Value.ToString();
                        string extra = dataGridView2.Rows[r].Cells[8].Value.ToString();
                        string basePrice = dataGridView2.Rows[r].Cells[12].Value.ToString();
                        string serial = (Convert.ToInt32(label38) + 1).ToString();
                        label38 = serial;
                        // LoadItemTax sets only label48 and gstype. A row whose item is not found
                        // keeps all its old cells, including its old serial, while the counter
                        // still advances.
                        prestosc = "0";
                        gstype = "";
                        minsto = "0";
                        LoadItemTax(itemName);

                        // Include example: base price 118, quantity 2, rate 18 gives a total of
                        // 236.00 and tax 236 / 118 × 18 = 36. The amount is 236.00 and the unit
                        // tax is 36 / 2 = 18.00.
                        if (gstype == "Include")
                        {
                            // Include pricing uses the base price from column 12, not the rate in
                            // column 5. The tax is pulled out of a price that already contains it.
                            string total = (Convert.ToDecimal(basePrice) * Convert.ToDecimal(qty)).ToString("0.00");
                            double divisor = Convert.ToDouble(label48) + 100;
                            double taxAmount = Convert.ToDouble(total) / divisor * Convert.ToDouble(label48);
                            // The amount is the tax-inclusive total rounded to a whole number. The
                            // tax is not added on top, because it is already part of that total.
                            string amount = Math.Round(Convert.ToDecimal(total)).ToString("0.00");
                            string unitTax = (Convert.ToDecimal(taxAmount) / Convert.ToDecimal(qty)).ToString("0.00");
                            // SetValues fills cells in order: 0 serial, 1 name, 2 sub icon, 3
                            // quantity, 4 add icon, 5 rate, 6 amount, 7 close icon, 8 extra, 9
                            // tax, 10 and 11 blank, 12 base price, 13 unit tax.
                            dataGridView2.Rows[r].SetValues(new object[] { serial, itemName, subIcon, qty, addIcon, rate, amount, closeIcon, extra, taxAmount, "", "", basePrice, unitTax });
                        }
                        else if (gstype == "Exclude")
                        {
                            // Exclude example: quantity 2, rate 45, tax 12 gives a net of 90 and
                            // tax 10.8. The amount is round(100.8) = 101.00 and the unit tax is
                            // 5.40.
                            string net = (Convert.ToDecimal(qty) * Convert.ToDecimal(rate)).ToString();
                            double taxRate = Convert.ToDouble(label48);
                            double taxAmount = Convert.ToDouble(net) * taxRate / 100;
                            // Math.Round on a decimal rounds halves to the nearest even whole
                            // number. A net-plus-tax of 157.5 therefore shows 158.00, while 156.5
                            // shows 156.00.
                            string amount = Math.Round(Convert.ToDecimal(net) + Convert.ToDecimal(taxAmount)).ToString("0.00");
                            string unitTax = (Convert.ToDecimal(taxAmount) / Convert.ToDecimal(qty)).ToString("0.00");
                            dataGridView2.Rows[r].SetValues(new object[] { serial, itemName, subIcon, qty, addIcon, rate, amount, closeIcon, extra, taxAmount, "", "", basePrice, unitTax });
                        }
                    }
                }
                else
                {
                    // A non-zero quantity changes only the clicked row. Its serial, name, extra
                    // and base price are carried over unchanged.
                    double rate = Convert.ToDouble(dataGridView2.Rows[rowIndex].Cells[5].Value);
                    string extra = dataGridView2.Rows[rowIndex].Cells[8].Value.ToString();
                    string serial = dataGridView2.Rows[rowIndex].Cells[0].Value.ToString();
                    string itemName = dataGridView2.Rows[rowIndex].Cells[1].Value.ToString();
                    string basePrice = dataGridView2.Rows[rowIndex].Cells[12].Value.ToString();
                    gstype = "";
                    LoadItemTax(itemName);

                    if (gstype == "Include")
                    {
                        string total = (Convert.ToDecimal(basePrice) * Convert.ToDecimal(newQty)).ToString("0.00");
                        double divisor = Convert.ToDouble(label48) + 100;
                        double taxAmount = Convert.ToDouble(total) / divisor * Convert.ToDouble(label48);
                        string amount = Math.Round(Convert.ToDecimal(total)).ToString("0.00");
                        string unitTax = (Convert.ToDecimal(taxAmount) / Convert.ToDecimal(newQty)).ToString("0.00");
                        dataGridView2.Rows[rowIndex].SetValues(new object[] { serial, itemName, subIcon, newQty, addIcon, rate, amount, closeIcon, extra, taxAmount, "", "", basePrice, unitTax });
                    }
                    else if (gstype == "Exclude")
                    {
                        string net = (Convert.ToDecimal(newQty) * Convert.ToDecimal(rate)).ToString();
                        double taxRate = Convert.ToDouble(label48);
                        double taxAmount = Convert.ToDouble(net) * taxRate / 100;
                        // The sum is rounded twice, once as a double and once as a decimal. The
                        // second rounding receives a whole number, so the shown amount equals the
                        // first result.
                        string amount = Math.Round(Convert.ToDecimal(Math.Round(Convert.ToDouble(net) + Convert.ToDouble(taxAmount)))).ToString("0.00");
                        string unitTax = (Convert.ToDecimal(taxAmount) / Convert.ToDecimal(newQty)).ToString("0.00");
                        dataGridView2.Rows[rowIndex].SetValues(new object[] { serial, itemName, subIcon, newQty, addIcon, rate, amount, closeIcon, extra, taxAmount, "", "", basePrice, unitTax });
                    }
                }
                // These calls run only after the grid holds its new values. The label22 count
                // reflects any row removed above.
                tt();
                att();
                label22.Text = dataGridView2.Rows.Count.ToString();
                GST();
            }

            // "add" raises the quantity by one. Unlike "sub", it also reads the stock fields, so
            // the stock status label and the no-stock gate can react.
            if (dataGridView2.Columns[e.ColumnIndex].Name == "add")
            {
                if (systemtype == "on")
                {
                    buttonsound();
                }
                int rowIndex = dataGridView2.CurrentCell.RowIndex;
                double newQty = Convert.ToDouble(dataGridView2.Rows[rowIndex].Cells[3].Value) + 1;
                double rate = Convert.ToDouble(dataGridView2.Rows[rowIndex].Cells[5].Value);
                string extra = dataGridView2.Rows[rowIndex].Cells[8].Value.ToString();
                string serial = dataGridView2.Rows[rowIndex].Cells[0].Value.ToString();
                string itemName = dataGridView2.Rows[rowIndex].Cells[1].Value.ToString();
                string basePrice = dataGridView2.Rows[rowIndex].Cells[12].Value.ToString();
                // Stock fields are cleared before the read, so a missing item ends up with no
                // stock status and no stock gate.
                stoc = "";
                prestosc = "0";
                minsto = "0";
                theor = "";
                gstype = "";

                // SELECT * is used here because the stocks, nostocnobil, stockstatus and minstock
                // columns are needed besides tax and gsttype.
                SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
                SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM items where Nameas = @name and (delet IS NULL OR delet != 'true') ;", con);
                cmd.Parameters.AddWithValue("@name", itemName);
                try
                {
                    con.Open();
                    SQLiteDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        label48 = dr["tax"].ToString();
                        prestosc = dr["stocks"].ToString();
                        stoc = dr["nostocnobil"].ToString();
                        theor = dr["stockstatus"].ToString();
                        minsto = dr["minstock"].ToString();
                        gstype = dr["gsttype"].ToString();
                    }
                }
                catch (Exception)
                {
                }
                con.Close();
                if (takwgst == "off")
                {
                    label48 = "0";
                }
                // Blank stock or minimum values become "0" so that the decimal comparisons below
                // have a number to parse.
                if (prestosc == "" || prestosc == " ")
                {
                    prestosc = "0";
                }
                if (minsto == "" || minsto == " ")
                {
                    minsto = "0";
                }

                // Only items with stockstatus "Stock On" show their stock on label26. Stock 10
                // with minimum 5 shows green, stock 3 shows blue, and stock -2 shows red. Stock
                // exactly equal to the minimum matches none of the three tests and keeps the
                // previous colour.
                if (theor == "Stock On")
                {
                    label26.Text = "Last Added : " + itemName + "______Stock : " + prestosc;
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
                    label26.Text = "Last Added : " + itemName;
                    label26.BackColor = Color.Black;
                }

                if (gstype == "Include")
                {
                    string total = (Convert.ToDecimal(basePrice) * Convert.ToDecimal(newQty)).ToString("0.00");
                    double divisor = Convert.ToDouble(label48) + 100;
                    double taxAmount = Convert.ToDouble(total) / divisor * Convert.ToDouble(label48);
                    string amount = Math.Round(Convert.ToDecimal(total)).ToString("0.00");
                    string unitTax = (Convert.ToDecimal(taxAmount) / Convert.ToDecimal(newQty)).ToString("0.00");
                    // The row grows past the stock level only after confirmation. For example,
                    // stock 4 with the quantity going from 4 to 5 triggers the prompt when
                    // nostocnobil is "on".
                    if (stoc == "on" && Convert.ToDecimal(newQty) > Convert.ToDecimal(prestosc))
                    {
                        // The default button is No (Button2), so pressing Enter leaves the
                        // quantity unchanged.
                        DialogResult answer = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                        // A Yes answer counts only when AllowZeroStockBilling is "on". Otherwise
                        // the row keeps its old quantity, yet tt, att and GST still run below.
                        if (AllowZeroStockBilling == "on" && answer == DialogResult.Yes)
                        {
                            dataGridView2.Rows[rowIndex].SetValues(new object[] { serial, itemName, subIcon, newQty, addIcon, rate, amount, closeIcon, extra, taxAmount, "", "", basePrice, unitTax });
                        }
                    }
                    else
                    {
                        dataGridView2.Rows[rowIndex].SetValues(new object[] { serial, itemName, subIcon, newQty, addIcon, rate, amount, closeIcon, extra, taxAmount, "", "", basePrice, unitTax });
                    }
                }
                else if (gstype == "Exclude")
                {
                    string net = (Convert.ToDecimal(newQty) * Convert.ToDecimal(rate)).ToString();
                    double taxRate = Convert.ToDouble(label48);
                    double taxAmount = Convert.ToDouble(net) * taxRate / 100;
                    // The tax-added amount is rounded to a whole number and then formatted with
                    // two decimals, so 100.8 becomes "101.00".
                    string amount = Math.Round(Math.Round(Convert.ToDouble(net) + Convert.ToDouble(taxAmount))).ToString("0.00");
                    string unitTax = (Convert.ToDecimal(taxAmount) / Convert.ToDecimal(newQty)).ToString("0.00");
                    // The Exclude path applies the same stock gate as the Include path, so both
                    // tax types need confirmation beyond stock.
                    if (stoc == "on" && Convert.ToDecimal(newQty) > Convert.ToDecimal(prestosc))
                    {
                        DialogResult answer = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                        if (AllowZeroStockBilling == "on" && answer == DialogResult.Yes)
                        {
                            dataGridView2.Rows[rowIndex].SetValues(new object[] { serial, itemName, subIcon, newQty, addIcon, rate, amount, closeIcon, extra, taxAmount, "", "", basePrice, unitTax });
                        }
                    }
                    else
                    {
                        dataGridView2.Rows[rowIndex].SetValues(new object[] { serial, itemName, subIcon, newQty, addIcon, rate, amount, closeIcon, extra, taxAmount, "", "", basePrice, unitTax });
                    }
                }
                tt();
                att();
                label22.Text = dataGridView2.Rows.Count.ToString();
                GST();
            }

            // "close" removes the row whatever its quantity. It then renumbers and recomputes
            // every remaining row, like the sub path does at zero.
            if (dataGridView2.Columns[e.ColumnIndex].Name == "close")
            {
                if (systemtype == "on")
                {
                    buttonsound();
                }
                int rowIndex = dataGridView2.CurrentCell.RowIndex;
                string removedName = dataGridView2.Rows[rowIndex].Cells[1].Value.ToString();
                // The item name is read before RemoveAt because the index no longer refers to that
                // row afterwards.
                dataGridView2.Rows.RemoveAt(rowIndex);
                for (int j = 0; j < dataGridView1.Rows.Count; j++)
                {
                    if (dataGridView1.Rows[j].Cells[0].Value.ToString() == removedName)
                    {
                        dataGridView1.Rows.RemoveAt(j);
                    }
                }

                // Renumber remaining rows and recalculate tax
                label38 = "0";
                // Serials restart from 1 through the label38 counter, and each row's tax is read
                // again from the items table.
                for (int r = 0; r < dataGridView2.Rows.Count; r++)
                {
                    string itemName = dataGridView2.Rows[r].Cells[1].Value.ToString();
                    string qty = dataGridView2.Rows[r].Cells[3].Value.ToString();
                    string rate = dataGridView2.Rows[r].Cells[5].Value.ToString();
                    string extra = dataGridView2.Rows[r].Cells[8].Value.ToString();
                    string basePrice = dataGridView2.Rows[r].Cells[12].Value.ToString();
                    string serial = (Convert.ToInt32(label38) + 1).ToString();
                    label38 = serial;
                    gstype = "";
                    LoadItemTax(itemName);

                    if (gstype == "Include")
                    {
                        string total = (Convert.ToDecimal(basePrice) * Convert.ToDecimal(qty)).ToString("0.00");
                        double divisor = Convert.ToDouble(label48) + 100;
                        double taxAmount = Convert.ToDouble(total) / divisor * Convert.ToDouble(label48);
                        string amount = Math.Round(Convert.ToDecimal(total)).ToString("0.00");
                        string unitTax = (Convert.ToDecimal(taxAmount) / Convert.ToDecimal(qty)).ToString("0.00");
                        dataGridView2.Rows[r].SetValues(new object[] { serial, itemName, subIcon, qty, addIcon, rate, amount, closeIcon, extra, taxAmount, "", "", basePrice, unitTax });
                    }
                    else if (gstype == "Exclude")
                    {
                        string net = (Convert.ToDecimal(qty) * Convert.ToDecimal(rate)).ToString();
                        double taxRate = Convert.ToDouble(label48);
                        double taxAmount = Convert.ToDouble(net) * taxRate / 100;
                        // Math.Round on a double also rounds halves to the nearest even whole
                        // number, giving the same shown amount as the decimal rounding in the
                        // other branches for the same input.
                        string amount = Math.Round(Convert.ToDouble(net) + Convert.ToDouble(taxAmount)).ToString("0.00");
                        string unitTax = (Convert.ToDecimal(taxAmount) / Convert.ToDecimal(qty)).ToString("0.00");
                        dataGridView2.Rows[r].SetValues(new object[] { serial, itemName, subIcon, qty, addIcon, rate, amount, closeIcon, extra, taxAmount, "", "", basePrice, unitTax });
                    }
                }
                // The same follow-up sequence as the sub and add branches keeps the totals in step
                // with the grid.
                tt();
                att();
                label22.Text = dataGridView2.Rows.Count.ToString();
                GST();
            }
        }

        #region NumberPad

        /// <summary>
        /// Entering textBox4 opens the keypad and records the box in both SelectedTextBox2 and
        /// SelectedTextBox. The yellow background marks it as the target of the digit buttons.
        /// </summary>
        private void textBox4_Enter(object sender, EventArgs e)
        {
            Numpad(sender as Control);
            SelectedTextBox2 = sender as System.Windows.Forms.TextBox;


            SelectedTextBox = sender as System.Windows.Forms.TextBox;
            textBox4.BackColor = Color.Yellow;
        }
        /// <summary>
        /// Plays the click sound, then starts a short countdown on bellAmplitude. The countdown
        /// runs on its own timer and does not wait for the sound to finish.
        /// </summary>
        public void buttonsound()
        {
            PlayAttractiveChime();

            // Start amplitude fade timer
            bellAmplitude = 5;
            // A new timer is created on each call and replaces the field. An earlier timer keeps
            // ticking until it disposes itself.
            bellFadeTimer = new Timer();
            bellFadeTimer.Interval = 15;
            bellFadeTimer.Tick += BellFadeTimer_Tick;
            bellFadeTimer.Start();
        }
        /// <summary>
        /// Every 15 ms the amplitude drops by one, from 5 to 0. The tick after that disposes the
        /// timer, so about six ticks run in total.
        /// </summary>
        private void BellFadeTimer_Tick(object sender, EventArgs e)
        {
            if (bellAmplitude > 0)
            {
                bellAmplitude--;
            }
            else
            {
                ((Timer)sender).Dispose();
            }
        }
        /// <summary>
        /// Any failure in building, writing or playing the sound is swallowed, so a missing audio
        /// device never interrupts the cart.
        /// </summary>
        private void PlayAttractiveChime()
        {
            try
            {
                byte[] bellData = GenerateModernSoftClick();

                // The same file name in the temp folder is overwritten on every press, so at most
                // one click file exists on disk.
                string tempPath = Path.Combine(Path.GetTempPath(), "pos_click.wav");
                File.WriteAllBytes(tempPath, bellData);

                // The previous player is stopped and disposed before a new one is created, so
                // rapid presses restart the click instead of layering it.
                if (currentPlayer != null)
                {
                    currentPlayer.Stop();
                    currentPlayer.Dispose();
                }

                currentPlayer = new System.Media.SoundPlayer(tempPath);
                // SoundPlayer.Play plays asynchronously and returns at once, so the UI thread is
                // not held for the 250 ms of audio.
                currentPlayer.Play();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Synthesizes a 250 ms mono 16-bit click by summing several decaying sine components per
        /// sample. The samples are wrapped in a WAV header by CreateWavFile.
        /// </summary>
        internal static byte[] GenerateModernSoftClick()
        {
            int sampleRate = 44100;
            int duration = 250;
            // 44100 × 250 / 1000 = 11025 samples. At two bytes per 16-bit sample, that needs 22050
            // bytes.
            int samples = sampleRate * duration / 1000;
            byte[] data = new byte[samples * 2]; // 16-bit

            for (int i = 0; i < samples; i++)
            {
                // t is the sample's time in seconds. Sample 4410, for example, is at 0.1 s.
                double t = i / (double)sampleRate;
                double sample = 0;

                // POP transient
                if (t < 0.008)
                {
                    // The pop envelope rises linearly from 0 to 0.4 over the first 8 ms and then
                    // stops contributing.
                    double popEnv = (t / 0.008) * 0.4;

                    sample += popEnv * Math.Sin(2 * Math.PI * 2500 * t);
                    sample += popEnv * 0.7 * Math.Sin(2 * Math.PI * 4500 * t);
                }

                // BELL TONE - reduced by 20% (0.44 * 0.8 = 0.35)
                double bellEnv = Math.Exp(-t * 35);
                // All three bell partials share one decay. At t = 0.1 s the envelope is exp(-3.5),
                // about 0.03, so the bell is almost silent by mid-sound.
                sample += Math.Sin(2 * Math.PI * 880 * t) * 0.35 * bellEnv;
                sample += Math.Sin(2 * Math.PI * 1320 * t) * 0.25 * bellEnv;
                sample += Math.Sin(2 * Math.PI * 1760 * t) * 0.15 * bellEnv;

                // PRACTICAL: Attack boost (NOT random noise)
                // This adds immediate presence WITHOUT annoying sound
                if (t < 0.05)
                {
                    // The boost falls linearly from 1 at t = 0 to 0 at 50 ms, adding a low
                    // component only at the start.
                    double attackBoost = (1 - t / 0.05);
                    sample += Math.Sin(2 * Math.PI * 220 * t) * 0.2 * attackBoost;
                }

                // CLICK - reduced by 20% (0.15 * 0.8 = 0.12)
                double clickEnv = Math.Exp(-t * 80) * Math.Sin(2 * Math.PI * 3200 * t);
                // The click decays faster than the bell (rate 80 against 35), so it is heard only
                // in the first few milliseconds.
                sample += clickEnv * 0.12;

                // SUBTLE LOW-END THUMP - reduced by 20% (0.10 * 0.8 = 0.08)
                double thumpEnv = Math.Exp(-t * 12) * (1 - Math.Exp(-t * 150));
                // The thump envelope starts at 0 because 1 - exp(0) is 0. It rises quickly and
                // then decays slowly.
                sample += Math.Sin(2 * Math.PI * 660 * t) * 0.08 * thumpEnv;

                // Smooth fade
                double fade = 1.0;
                // The last 50 ms fade linearly to silence. At t = 0.21 the fade is 0.8, and at t =
                // 0.25 it reaches 0.
                if (t > 0.2)
                {
                    fade = 1.0 - ((t - 0.2) / 0.05);
                    if (fade < 0) fade = 0;
                }

                sample *= fade;

                // Balanced volume boost - increased for more audibility
                sample = Math.Max(-0.95, Math.Min(0.95, sample * 1.2));

                // The sum was scaled by 1.2 and clamped to ±0.95, so multiplying by 30000 gives at
                // most ±28500, within the short range.
                short sv = (short)(sample * 30000);
                // The low byte is written first because WAV PCM data is little-endian.
                data[i * 2] = (byte)(sv & 0xFF);
                data[i * 2 + 1] = (byte)((sv >> 8) & 0xFF);
            }

            // The raw samples alone cannot be played; the header added by CreateWavFile makes the
            // bytes a complete file.
            return CreateWavFile(data, sampleRate);
        }
        /// <summary>
        /// Builds a 44-byte RIFF/WAVE header for mono 16-bit PCM and appends the samples. The field
        /// order follows the WAV standard.
        /// </summary>
        private static byte[] CreateWavFile(byte[] audioData, int sampleRate)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(ms))
                {
                    writer.Write(System.Text.Encoding.ASCII.GetBytes("RIFF"));
                    // The RIFF size is the file length minus 8. With 22050 data bytes it is 36 +
                    // 22050 = 22086, in a 22094-byte file.
                    writer.Write(36 + audioData.Length);
                    writer.Write(System.Text.Encoding.ASCII.GetBytes("WAVE"));
                    writer.Write(System.Text.Encoding.ASCII.GetBytes("fmt "));
                    // 16 is the size of the fmt chunk, and the format tag 1 that follows means
                    // uncompressed PCM.
                    writer.Write(16);
                    writer.Write((short)1);
                    writer.Write((short)1); // Mono
                    writer.Write(sampleRate);
                    // The byte rate is the sample rate times the block align of 2, so 88200 bytes
                    // per second at 44100 Hz.
                    writer.Write(sampleRate * 2);
                    writer.Write((short)2);
                    writer.Write((short)16); // 16-bit
                    writer.Write(System.Text.Encoding.ASCII.GetBytes("data"));
                    writer.Write(audioData.Length);
                    writer.Write(audioData);

                    // The array is taken while the writer is still open, so everything written
                    // above is included.
                    return ms.ToArray();
                }
            }
        }
        /// <summary>
        /// Shows the one shared numeric keypad for control tb. It does nothing unless systemtype is
        /// "on".
        /// </summary>
        public void Numpad(Control tb)
        {
            try
            {
                if (systemtype != "on")return;
                if (tb == null || tb.IsDisposed) return;

                // ✅ Force keyboard focus
                KeyboardFocus.ActiveControl = tb;
                // Both the focus holder and the keyboard manager get the target control, so later
                // key presses go to tb.
                KeyboardManager.CurrentTextBox = tb;

                // ✅ Create only once per app lifetime
                if (KeyboardManager.NumericKeyboard == null ||
                    KeyboardManager.NumericKeyboard.IsDisposed)
                {
                    // The keypad is created again only when none exists or the last one was
                    // disposed, for example after closnumpad.
                    KeyboardManager.NumericKeyboard = new frmnumkeypad();
                }

                var frm = KeyboardManager.NumericKeyboard;

                // ✅ Show only once if hidden
                if (!frm.Visible)
                {
                    // Showing the keypad with this form as owner ties its lifetime and z-order to
                    // the form.
                    frm.Show(this); // 🔥 owner keeps it alive
                }

                // ✅ Reposition only (NO new object)
                KeypadPositionHelper.ShowKeypad(frm, tb);

                // BringToFront and Activate run on every call, so a keypad left behind other
                // windows comes forward for the new box.
                frm.BringToFront();
                frm.Activate();
            }
            catch (Exception ex)
            {
                // Any failure is reported with the full exception text rather than thrown to the
                // Enter handler.
                MessageBox.Show("Numpad error:\n" + ex.ToString());
            }
        }
        /// <summary>
        /// Hides and disposes the shared keypad when systemtype is "on". Clearing the static
        /// reference makes the next Numpad call build a new one.
        /// </summary>
        public void closnumpad()
        {
            try
            {
                if (systemtype != "on") return;
                var frm = KeyboardManager.NumericKeyboard;

                if (frm != null && !frm.IsDisposed)
                {
                    frm.Hide();
                    frm.Dispose();
                }

                // Clearing the reference stops the disposed form from being reused, even when none
                // existed.
                KeyboardManager.NumericKeyboard = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show("closnumpad error:\n" + ex.ToString());
            }
        }


        /// <summary>
        /// Types this button's text into SelectedTextBox. With "0", pressing 7 gives "7"; with
        /// "12", pressing 5 gives "125".
        /// </summary>
        private void guna2GradientButton25_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                // The sender must be a Guna2GradientButton, or the cast throws.
                var button = (Guna.UI2.WinForms.Guna2GradientButton)sender;
                // Any selection replaces the whole text, not just the selected part. For example,
                // "12" with "2" selected becomes "5".
                if (SelectedTextBox.Text == "0" || SelectedTextBox.SelectionLength > 0)
                {
                    SelectedTextBox.Text = button.Text;
                }
                else
                {
                    SelectedTextBox.Text += button.Text;
                }
                // Focus returns to the box because pressing the button took it away. The caret is
                // then placed after the new text.
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
            }
        }
        /// <summary>
        /// Entering textBox5 opens the keypad, highlights the box, and makes it the target.
        /// SelectedTextBox2 is left unchanged here.
        /// </summary>
        private void textBox5_Enter(object sender, EventArgs e)
        {
            {
                Numpad(sender as Control);
                textBox5.BackColor = Color.Yellow;

            }
            // SelectedTextBox is assigned after Numpad returns, so the digit buttons aim at this
            // box even when the keypad is off.
            SelectedTextBox = sender as System.Windows.Forms.TextBox;

        }
        /// <summary>
        /// Same entry rule as the other digit buttons: a "0" or a selection is replaced, and any
        /// other text is appended.
        /// </summary>
        private void guna2GradientButton26_Click(object sender, EventArgs e)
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
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
            }
        }
        /// <summary>
        /// The text comes from the button's own Text, so the digit typed is whatever that button
        /// shows.
        /// </summary>
        private void guna2GradientButton27_Click(object sender, EventArgs e)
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
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
            }
        }
        /// <summary>
        /// Does nothing while no box has been selected, because SelectedTextBox stays null until an
        /// Enter handler sets it.
        /// </summary>
        private void guna2GradientButton28_Click(object sender, EventArgs e)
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
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
            }
        }
        /// <summary>
        /// A leading "0" is dropped when a digit is typed. "0" followed by "0" therefore stays "0".
        /// </summary>
        private void guna2GradientButton29_Click(object sender, EventArgs e)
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
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
            }
        }
        /// <summary>
        /// Appending has no length or format check, so the text grows with each press.
        /// </summary>
        private void guna2GradientButton30_Click(object sender, EventArgs e)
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
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
            }
        }
        /// <summary>
        /// Identical to the other digit handlers. Only the wired button, and so the typed text,
        /// differs.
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
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
            }
        }
        /// <summary>
        /// Focus, deselect and caret placement run after each press so that the next press appends
        /// at the end.
        /// </summary>
        private void guna2GradientButton32_Click(object sender, EventArgs e)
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
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
            }
        }
        /// <summary>
        /// With the whole text selected, a press replaces it all, which lets a fresh value be typed
        /// over an old one.
        /// </summary>
        private void guna2GradientButton33_Click(object sender, EventArgs e)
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
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
            }
        }
        /// <summary>
        /// Writes to the box that was entered last, not to whichever control has focus when the
        /// button is clicked.
        /// </summary>
        private void guna2GradientButton34_Click(object sender, EventArgs e)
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
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
            }
        }
        /// <summary>
        /// Same rule as the other digit handlers: replace on "0" or a selection, otherwise append,
        /// then return focus to the box.
        /// </summary>
        private void guna2GradientButton35_Click(object sender, EventArgs e)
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
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
            }
        }
        #endregion
        

        #endregion
    }
}
