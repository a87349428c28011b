/*
 * Handles a click for the item named by tag1, either sending an item that has variations to
 * Form174 or adding it to the bill grid dataGridView2. Two database reads drive the work: the
 * varition table decides whether variations exist, and the items table supplies price, tax rate,
 * kitchen value, stock figures and GST mode. A blank quantity box adds one unit and a typed box
 * adds that many; in both cases an existing bill row is rewritten in place, otherwise a new row is
 * appended with the next serial from label38. The chosen GST mode, Include or Exclude, sets how
 * the row's tax and totals are worked out. Each write to dataGridView2 is followed by tt, att and
 * GST and a row-count refresh in label22.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form10 : Form
    {
        /// <summary>
        /// Entry point for adding one item: tag1 is the item name, compared with column 1 of
        /// dataGridView2 and with Nameas in both tables. senders1 and es1 are not read. Several
        /// string fields act as scratch state between steps, so the order of steps in this method
        /// matters.
        /// </summary>
        public void OnClick1(object senders1, EventArgs es1, string tag1)
        {

            // Play button sound if enabled
            if (this.systemtype == "on")
            {
                // buttonsound runs only when systemtype is exactly "on"; any other text, or null,
                // skips the sound.
                this.buttonsound();
            }

            // Add item to selection grid
            this.dataGridView1.Rows.Add(new object[] { tag1 });
            // label12 works as a counter held as text: it starts at "0", becomes "2" if the name
            // already sits in the bill, and is raised by one further down. That gives "1" for a
            // new item and "3" for one already present, which the num2 > 1 test separates.
            this.label12 = "0";
            this.label13 = tag1;

            // Check if item already exists in cart
            for (int i = 0; i < this.dataGridView2.Rows.Count; i++)
            {
                // The match is plain case-sensitive string equality on column 1. The loop does not
                // stop at the first hit, so several matching rows give the same "2".
                if (this.label13 == this.dataGridView2.Rows[i].Cells[1].Value.ToString())
                {
                    this.label12 = "2";
                }
            }


            // Play beep if enabled
            if (this.bepso == "on")
            {
                // Console.Beep plays the default system beep, and only when bepso is exactly "on".
                Console.Beep();
            }



            // Check for product variations
            this.locavariaton = "0";
            // locavariaton is reset to "0" before the query, so a name with no row in varition
            // keeps "0", and the test further down reads that as no variations. When several rows
            // match, each overwrites the last, so the final row read wins.
            using (var conn = new SQLiteConnection(DatabaseConfig.ConnectionString))
            {
                using (var cmd = new SQLiteCommand("SELECT Nameas FROM varition where Nameas = @name;", conn))
                {
                    // The name is bound as a parameter, so quotes or other symbols in an item name
                    // reach SQLite as data and are never parsed as SQL.
                    cmd.Parameters.AddWithValue("@name", this.label13);
                    try
                    {
                        conn.Open();
                        SQLiteDataReader reader = cmd.ExecuteReader();
                        while (reader.Read())
                        {
                            this.locavariaton = reader["Nameas"].ToString();
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed lookup shows the error text and carries on. locavariaton then
                        // holds "0" or whatever had already been read, so the normal add path can
                        // still run.
                        MessageBox.Show(ex.Message, "TT Fenrarex");
                    }
                    finally
                    {
                        // Close runs in finally whether the query worked or threw; the using
                        // blocks then dispose the command and the connection.
                        conn.Close();
                    }
                }
            }

            // If product has variations, show variation selection form
            if (!string.IsNullOrWhiteSpace(this.locavariaton) && !this.locavariaton.Trim().Equals("NULL", StringComparison.OrdinalIgnoreCase) && this.locavariaton.Trim() != "0")
            {
                // Variations count as present only when the value read is not blank, is not the
                // text NULL in any letter case, and is not "0". On this path nothing is added to
                // dataGridView2 here; the item name is handed to Form174, and the quantity box is
                // not cleared and the bill does not scroll.
                SuspendLayout();

                // Load overlay
                Form overlay = new Form();
                // The overlay is a borderless black form at 35% opacity, owned by this form and
                // kept off the taskbar, that dims the window while Form174 is open.
                overlay.StartPosition = FormStartPosition.Manual;
                overlay.FormBorderStyle = FormBorderStyle.None;
                overlay.Opacity = .35d;
                overlay.BackColor = System.Drawing.Color.Black;
                overlay.Size = this.ClientSize;
                // PointToScreen(Point.Empty) gives the screen position of the client area's
                // top-left corner, so together with ClientSize the overlay covers exactly the
                // client area and leaves the title bar clear.
                overlay.Location = this.PointToScreen(System.Drawing.Point.Empty);
                overlay.ShowInTaskbar = false;
                overlay.Owner = this;

                // The handler is kept in a variable so that the very same delegate can be detached
                // after the dialog closes; a fresh lambda at that point would not match and would
                // stay attached.
                EventHandler ownerMoved = (s, a) => overlay.Location = this.PointToScreen(System.Drawing.Point.Empty);
                this.LocationChanged += ownerMoved;

                overlay.TopMost = true;
                using (Form174 Form174 = new Form174(this))
                {
                    // Form174 is owned by the overlay and centred on it, receives this form
                    // through its constructor, and gets the item name in variton before it is
                    // shown.
                    Form174.Owner = overlay;
                    Form174.StartPosition = FormStartPosition.CenterParent;
                    Form174.TopMost = true;
                    Form174.variton = (string)tag1;
                    Form174.ShowInTaskbar = false;
                    // Layout is resumed without a forced layout pass, just before the overlay
                    // appears, so the setup changes are not laid out step by step.
                    ResumeLayout(false);
                    overlay.Show();
                    // ShowDialog blocks until Form174 closes. Only after that is the move handler
                    // detached and the overlay disposed, so a later move of this window no longer
                    // touches the disposed overlay. The using block then disposes Form174.
                    Form174.ShowDialog();
                    this.LocationChanged -= ownerMoved;
                    overlay.Dispose();
                }
            }
            else
            {
                // Handle item quantity increment
                this.label12 = (Convert.ToInt32(this.label12) + 1).ToString();
                // Example: an item not yet billed gives "0" + 1 = 1, and one already billed gives
                // "2" + 1 = 3; num2 > 1 therefore means the item already has a row.
                int num2 = Convert.ToInt32(this.label12);

                // If textbox is empty, just increment by 1
                if (this.textBox1.Text == "" || this.textBox1.Text == " ")
                {
                    // Only an empty box or a single space counts as no typed quantity and adds one
                    // unit. Any other text, two spaces included, takes the typed-quantity path.
                    if (num2 > 1)
                    {
                        // Item already exists in cart, just update quantity
                        this.label12 = "1";
                        // label12 goes back to "1" so the new quantity works out to one more than
                        // the row holds. Every row whose column 1 matches the name is re-read and
                        // rewritten, not just the first.
                        for (int i = 0; i < this.dataGridView2.Rows.Count; i++)
                        {
                            if (this.label13 == this.dataGridView2.Rows[i].Cells[1].Value.ToString())
                            {
                                // These fields are cleared before the read, so a name with no live
                                // row in items keeps stock "0", blank stock flags and a blank GST
                                // type. A blank GST type matches neither Include nor Exclude, so
                                // such a row is left as it was.
                                this.prestosc = "0";
                                this.minsto = "0";
                                this.stoc = "";
                                this.theor = "";
                                this.gstype = "";

                                // Fetch item details from database
                                using (var conn = new SQLiteConnection(DatabaseConfig.ConnectionString))
                                {
                                    using (var cmd = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @name;", conn))
                                    {
                                        cmd.Parameters.AddWithValue("@name", this.label13);
                                        try
                                        {
                                            conn.Open();
                                            SQLiteDataReader reader = cmd.ExecuteReader();
                                            while (reader.Read())
                                            {
                                                // Only rows whose delet is NULL or not 'true' are
                                                // read, and when several match, the last one wins.
                                                // The catch here is empty, so a failure in this read
                                                // is silent, unlike the other reads in this method,
                                                // which show the error.
                                                this.label19 = reader["takeaway"].ToString();
                                                this.label34 = reader["kitchen"].ToString();
                                                this.label48 = reader["tax"].ToString();
                                                // Column mapping: stocks goes to prestosc (current
                                                // stock), nostocnobil to stoc (the "on" test for the
                                                // stock warning), stockstatus to theor (the "Stock
                                                // On" display test), minstock to minsto, and gsttype
                                                // to gstype (Include or Exclude).
                                                this.prestosc = reader["stocks"].ToString();
                                                this.stoc = reader["nostocnobil"].ToString();
                                                this.theor = reader["stockstatus"].ToString();
                                                this.minsto = reader["minstock"].ToString();
                                                this.gstype = reader["gsttype"].ToString();
                                            }
                                        }
                                        catch (Exception) { }
                                        finally { conn.Close(); }
                                    }
                                }

                                // When takwgst is "off", the tax rate becomes zero. Include then
                                // divides by 100 and multiplies by 0, and Exclude adds 0, so both
                                // give zero tax with the totals at the plain price.
                                if (takwgst == "off")
                                {
                                    this.label48 = "0";
                                }

                                // Column 3 holds the quantity, column 6 the line total, column 0
                                // the serial and column 8 the kitchen value. The serial and column
                                // 8 are written back unchanged, so the row keeps its identity
                                // while quantity and amounts change.
                                int quantity = Convert.ToInt32(this.dataGridView2.Rows[i].Cells[3].Value);
                                decimal priceSum = Convert.ToDecimal(this.dataGridView2.Rows[i].Cells[6].Value);
                                string serial = this.dataGridView2.Rows[i].Cells[0].Value.ToString();
                                string kotIds = this.dataGridView2.Rows[i].Cells[8].Value.ToString();
                                string newPriceSum = (priceSum + Convert.ToInt32(this.label19)).ToString();
                                // Example: the row holds 2 at price 120, so label14 becomes 1 + 2
                                // = 3, and label15 and label16 become 360. The Exclude branch
                                // later replaces label16 with its taxed total.
                                this.label14 = (Convert.ToInt32(this.label12) + quantity).ToString();
                                this.label15 = (Convert.ToInt32(this.label19) * Convert.ToInt32(this.label14)).ToString();
                                this.label16 = Convert.ToInt32(this.label15).ToString();

                                // Convert images to byte arrays
                                MemoryStream ms1 = new MemoryStream();
                                // Each picture box image is saved in its own RawFormat into a
                                // memory stream, and ToArray on that stream supplies the byte
                                // values for image columns 2, 4 and 7. All three picture boxes
                                // must hold an image when this runs, because Save is called on
                                // each one without a check.
                                this.pictureBox2.Image.Save(ms1, this.pictureBox2.Image.RawFormat);
                                byte[] data1 = ms1.ToArray();

                                MemoryStream ms2 = new MemoryStream();
                                this.pictureBox3.Image.Save(ms2, this.pictureBox3.Image.RawFormat);
                                byte[] data2 = ms2.ToArray();

                                MemoryStream ms3 = new MemoryStream();
                                this.pictureBox4.Image.Save(ms3, this.pictureBox4.Image.RawFormat);
                                byte[] data3 = ms3.ToArray();

                                // Only "" and " " are turned into "0", so that the decimal
                                // conversions in the stock display and the stock check get a
                                // number.
                                if (this.prestosc == "" || this.prestosc == " ") this.prestosc = "0";
                                if (this.minsto == "" || this.minsto == " ") this.minsto = "0";

                                // Update stock display
                                if (this.theor == "Stock On")
                                {
                                    // The stock text and colour appear only when stockstatus is
                                    // exactly "Stock On". With a minimum of 5: stock 8 turns
                                    // green, stock 3 blue, and stock -1 red. A stock equal to the
                                    // minimum matches none of the three tests, so label26 keeps
                                    // its previous colour.
                                    this.label26.Text = "Last Added : " + this.label13 + "______Stock : " + this.prestosc;

                                    if (Convert.ToDecimal(this.prestosc) > Convert.ToDecimal(this.minsto))
                                    {
                                        this.label26.BackColor = System.Drawing.Color.FromArgb(24, 183, 55);
                                    }
                                    if (Convert.ToDecimal(this.prestosc) < Convert.ToDecimal(this.minsto) && Convert.ToDecimal(this.prestosc) >= 0m)
                                    {
                                        this.label26.BackColor = System.Drawing.Color.FromArgb(26, 96, 161);
                                    }
                                    if (Convert.ToDecimal(this.prestosc) < 0m)
                                    {
                                        this.label26.BackColor = System.Drawing.Color.Red;
                                    }

                                }
                                else
                                {
                                    this.label26.Text = "Last Added : " + this.label13;
                                    this.label26.BackColor = System.Drawing.Color.Black;
                                }


                                // Calculate tax based on GST type
                                if (this.gstype == "Include")
                                {
                                    // Include treats the unit price as tax-inclusive. Example:
                                    // price 118, quantity 2, tax 18 gives gross 236.00; 236 / (18
                                    // + 100) = 2 net per percent, times 18 = 36 tax.
                                    string grossTotal = (Convert.ToDecimal(this.label19) * Convert.ToDecimal(this.label14)).ToString("0.00");
                                    double taxRate = Convert.ToDouble(this.label48) + 100;
                                    double netAmount = Convert.ToDouble(grossTotal) / taxRate;
                                    double taxAmount = netAmount * Convert.ToDouble(this.label48);
                                    // Math.Round on a decimal rounds halves to even, so 236.50
                                    // becomes 236.00 while 237.50 becomes 238.00. In the example
                                    // the tax per unit is 36 / 2 = 18.00.
                                    string intGrossTotal = Math.Round(Convert.ToDecimal(grossTotal)).ToString("0.00");
                                    string taxPerUnit = (Convert.ToDecimal(taxAmount) / Convert.ToDecimal(this.label14)).ToString("0.00");
                                    // The net unit price is the inclusive price minus the tax per
                                    // unit, rounded to a whole number, and goes into column 5; 118
                                    // - 18.00 gives "100". Column 12 keeps the inclusive price and
                                    // column 13 the tax per unit.
                                    string netPrice = Math.Round(Convert.ToDecimal(this.label19) - Convert.ToDecimal(taxPerUnit)).ToString("0");

                                    // Check stock availability before adding
                                    if (this.stoc == "on" && Convert.ToDecimal(this.label14) > Convert.ToDecimal(this.prestosc))
                                    {
                                        // The warning uses the new total quantity: it appears when
                                        // stoc is "on" and that quantity exceeds stock, with No as
                                        // the default button. The row changes only when
                                        // AllowZeroStockBilling is "on" and the user picks Yes. In
                                        // every other case the dialog still shows, but the row and
                                        // the totals stay as they were.
                                        DialogResult dr = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                                        if (this.AllowZeroStockBilling == "on" && dr == DialogResult.Yes)
                                        {
                                            // SetValues fills the cells from column 0 upward in
                                            // array order. Columns 10 and 11 are set to empty
                                            // strings, and column 9 takes the unrounded double tax
                                            // amount.
                                            dataGridView2.Rows[i].SetValues(new object[]
                                            {
                                                serial, label13, ms1.ToArray(), label14, ms2.ToArray(),
                                                netPrice, intGrossTotal, ms3.ToArray(), kotIds, taxAmount,
                                                "", "", label19, taxPerUnit
                                            });
                                            // Every write to dataGridView2 in this method is
                                            // followed by the same sequence: tt, then att, then
                                            // GST, with label22 set to the row count in between.
                                            tt(); att();
                                            this.label22.Text = this.dataGridView2.Rows.Count.ToString();
                                            this.GST();
                                        }
                                    }
                                    else
                                    {
                                        dataGridView2.Rows[i].SetValues(new object[]
                                        {
                                            serial, label13, ms1.ToArray(), label14, ms2.ToArray(),
                                            netPrice, intGrossTotal, ms3.ToArray(), kotIds, taxAmount,
                                            "", "", label19, taxPerUnit
                                        });
                                        tt(); att();
                                        this.label22.Text = this.dataGridView2.Rows.Count.ToString();
                                        this.GST();
                                    }
                                }
                                else if (this.gstype == "Exclude")
                                {
                                    // Exclude treats the unit price as pre-tax. Example: quantity
                                    // 3, price 100, tax 5 gives gross 300 and tax 300 × 5 / 100 =
                                    // 15.
                                    string grossTotal = (Convert.ToDecimal(this.label14) * Convert.ToDecimal(this.label19)).ToString();
                                    double taxRate = Convert.ToDouble(this.label48);
                                    double taxAmount = Convert.ToDouble(grossTotal) * taxRate / 100;
                                    // The line total is gross plus tax, rounded to a whole number
                                    // and shown with two decimals, so 315 becomes "315.00". The
                                    // tax per unit is 15 / 3 = "5.00". Here column 5 holds the
                                    // untaxed unit price, whereas Include puts the net price
                                    // there.
                                    this.label16 = Math.Round(Convert.ToDouble(grossTotal) + Convert.ToDouble(taxAmount)).ToString("0.00");
                                    string taxPerUnit = (Convert.ToDecimal(taxAmount) / Convert.ToDecimal(this.label14)).ToString("0.00");

                                    // This uses the same stock rule as Include: the new total
                                    // quantity is checked against the stock, and a rewrite past
                                    // stock needs both AllowZeroStockBilling "on" and a Yes.
                                    if (this.stoc == "on" && Convert.ToDecimal(this.label14) > Convert.ToDecimal(this.prestosc))
                                    {
                                        DialogResult dr = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                                        if (this.AllowZeroStockBilling == "on" && dr == DialogResult.Yes)
                                        {
                                            // In the Exclude row, label19 goes into both column 5
                                            // and column 12, and label16 carries the taxed line
                                            // total in column 6.
                                            dataGridView2.Rows[i].SetValues(new object[]
                                            {
                                                serial, label13, ms1.ToArray(), label14, ms2.ToArray(),
                                                label19, label16, ms3.ToArray(), kotIds, taxAmount,
                                                "", "", label19, taxPerUnit
                                            });
                                            tt(); att();
                                            this.label22.Text = this.dataGridView2.Rows.Count.ToString();
                                            this.GST();
                                        }
                                    }
                                    else
                                    {
                                        // This is the write without a warning, taken when stoc is
                                        // not "on" or the new quantity fits within stock.
                                        dataGridView2.Rows[i].SetValues(new object[]
                                        {
                                            serial, label13, ms1.ToArray(), label14, ms2.ToArray(),
                                            label19, label16, ms3.ToArray(), kotIds, taxAmount,
                                            "", "", label19, taxPerUnit
                                        });
                                        tt(); att();
                                        this.label22.Text = this.dataGridView2.Rows.Count.ToString();
                                        this.GST();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // New item - fetch details and add to cart
                        this.prestosc = "0";
                        // Path for a name with no row in the bill: one unit is added as a new row.
                        // The fields are cleared first so that a missing or deleted item leaves a
                        // blank GST type, and no row is appended.
                        this.minsto = "0";
                        this.stoc = "";
                        this.theor = "";
                        this.gstype = "";

                        // Fetch item details from database
                        using (var conn = new SQLiteConnection(DatabaseConfig.ConnectionString))
                        {
                            using (var cmd = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @name;", conn))
                            {
                                cmd.Parameters.AddWithValue("@name", this.label13);
                                try
                                {
                                    conn.Open();
                                    SQLiteDataReader reader = cmd.ExecuteReader();
                                    while (reader.Read())
                                    {
                                        // label19 receives the takeaway price and serves as the
                                        // unit price in both GST branches for this new row.
                                        this.label19 = reader["takeaway"].ToString();
                                        // label25 keeps the price as whole-number text for the
                                        // Exclude branch. A price with decimals makes
                                        // Convert.ToInt32 throw, and the catch then shows the error
                                        // and ends the read with the later fields still at their
                                        // reset values.
                                        this.label25 = Convert.ToInt32(this.label19).ToString();
                                        this.label34 = reader["kitchen"].ToString();
                                        this.label48 = reader["tax"].ToString();
                                        this.prestosc = reader["stocks"].ToString();
                                        this.stoc = reader["nostocnobil"].ToString();
                                        this.theor = reader["stockstatus"].ToString();
                                        this.minsto = reader["minstock"].ToString();
                                        this.gstype = reader["gsttype"].ToString();
                                    }
                                }
                                catch (Exception ex) { MessageBox.Show(ex.Message, "TT Fenrarex"); }
                                finally { conn.Close(); }
                            }
                        }

                        // This applies the same rule as for existing rows: takwgst "off" makes the
                        // tax rate zero before any GST sum is worked out.
                        if (takwgst == "off")
                        {
                            this.label48 = "0";
                        }

                        // Generate serial number for cart item
                        string nextSerial = (Convert.ToInt32(this.label38) + 1).ToString();
                        // label38 holds the last serial used. Example: "7" gives "8", which
                        // becomes both the new row's serial and the new label38. It advances
                        // before the GST type and the stock check are tested, so an add that ends
                        // with no row still uses up a number.
                        this.label38 = nextSerial;

                        // Convert images to byte arrays
                        MemoryStream ms1 = new MemoryStream();
                        // The image columns are built the same way as on the update path. All
                        // three picture boxes must hold an image at this point.
                        this.pictureBox2.Image.Save(ms1, this.pictureBox2.Image.RawFormat);
                        byte[] data1 = ms1.ToArray();

                        MemoryStream ms2 = new MemoryStream();
                        this.pictureBox3.Image.Save(ms2, this.pictureBox3.Image.RawFormat);
                        byte[] data2 = ms2.ToArray();

                        MemoryStream ms3 = new MemoryStream();
                        this.pictureBox4.Image.Save(ms3, this.pictureBox4.Image.RawFormat);
                        byte[] data3 = ms3.ToArray();

                        if (this.prestosc == "" || this.prestosc == " ") this.prestosc = "0";
                        if (this.minsto == "" || this.minsto == " ") this.minsto = "0";

                        // Update stock display
                        if (this.theor == "Stock On")
                        {
                            // The stock display here uses the same bands as the update path: green
                            // above the minimum, blue from zero up to just below it, red below
                            // zero, and no change when stock equals the minimum.
                            this.label26.Text = "Last Added : " + this.label13 + "______Stock : " + this.prestosc;

                            if (Convert.ToDecimal(this.prestosc) > Convert.ToDecimal(this.minsto))
                            {
                                this.label26.BackColor = System.Drawing.Color.FromArgb(24, 183, 55);
                            }
                            if (Convert.ToDecimal(this.prestosc) < Convert.ToDecimal(this.minsto) && Convert.ToDecimal(this.prestosc) >= 0m)
                            {
                                this.label26.BackColor = System.Drawing.Color.FromArgb(26, 96, 161);
                            }
                            if (Convert.ToDecimal(this.prestosc) < 0m)
                            {
                                this.label26.BackColor = System.Drawing.Color.Red;
                            }

                        }
                        else
                        {
                            this.label26.Text = "Last Added : " + this.label13;
                            this.label26.BackColor = System.Drawing.Color.Black;
                        }

                        // Calculate tax based on GST type
                        if (this.gstype == "Include")
                        {
                            // This is Include with the quantity fixed at 1. Example: price 118,
                            // tax 18 gives 118 / 118 × 18 = 18 tax, gross "118.00", tax per unit
                            // "18.00" and net price "100".
                            string grossTotal = (Convert.ToDecimal(this.label19) * Convert.ToDecimal(1)).ToString("0.00");
                            double taxRate = Convert.ToDouble(this.label48) + 100;
                            double netAmount = Convert.ToDouble(grossTotal) / taxRate;
                            double taxAmount = netAmount * Convert.ToDouble(this.label48);
                            string intGrossTotal = Math.Round(Convert.ToDecimal(grossTotal)).ToString("0.00");
                            string taxPerUnit = (Convert.ToDecimal(taxAmount) / Convert.ToDecimal(1)).ToString("0.00");
                            string netPrice = Math.Round(Convert.ToDecimal(this.label19) - Convert.ToDecimal(taxPerUnit)).ToString("0");

                            // Check stock availability before adding
                            if (this.stoc == "on" && Convert.ToDecimal(1) > Convert.ToDecimal(this.prestosc))
                            {
                                // With a quantity of one, the warning appears when stoc is "on"
                                // and stock is below one unit, for example 0, 0.5 or a negative
                                // figure.
                                DialogResult dr = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                                if (this.AllowZeroStockBilling == "on" && dr == DialogResult.Yes)
                                {
                                    // The new row stores quantity as the integer 1 and puts the
                                    // kitchen value label34 into column 8. dataGridView5 gets the
                                    // same kitchen value, one row for each new bill row; rewriting
                                    // an existing row never adds to dataGridView5.
                                    dataGridView2.Rows.Add(new object[]
                                    {
                                        nextSerial, label13, ms1.ToArray(), 1, ms2.ToArray(),
                                        netPrice, intGrossTotal, ms3.ToArray(), label34, taxAmount,
                                        "", "", label19, taxPerUnit
                                    });
                                    dataGridView5.Rows.Add(new object[] { label34 });
                                    tt(); att();
                                    this.label22.Text = this.dataGridView2.Rows.Count.ToString();
                                    this.GST();
                                }
                            }
                            else
                            {
                                dataGridView2.Rows.Add(new object[]
                                {
                                    nextSerial, label13, ms1.ToArray(), 1, ms2.ToArray(),
                                    netPrice, intGrossTotal, ms3.ToArray(), label34, taxAmount,
                                    "", "", label19, taxPerUnit
                                });
                                // This is the add without a warning, used when stoc is not "on" or
                                // at least one unit is in stock. It writes the same cells as the
                                // confirmed add.
                                dataGridView5.Rows.Add(new object[] { label34 });
                                tt(); att();
                                this.label22.Text = this.dataGridView2.Rows.Count.ToString();
                                this.GST();
                            }
                        }
                        else if (this.gstype == "Exclude")
                        {
                            // Exclude for one unit starts from label25, the whole-number price.
                            // Example: price 200, tax 12 gives 200 × 12 / 100 = 24 tax.
                            double taxRate = Convert.ToDouble(this.label48);
                            double taxAmount = Convert.ToDouble(this.label25) * taxRate / 100;
                            // label25 is overwritten with the taxed total, so 200 + 24 gives
                            // "224.00", and the tax per unit is "24.00". The next read of items
                            // resets label25 from the price.
                            this.label25 = Math.Round(Convert.ToDouble(this.label25) + Convert.ToDouble(taxAmount)).ToString("0.00");
                            string taxPerUnit = (Convert.ToDecimal(taxAmount) / Convert.ToDecimal(1)).ToString("0.00");

                            if (this.stoc == "on" && Convert.ToDecimal(1) > Convert.ToDecimal(this.prestosc))
                            {
                                DialogResult dr = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                                if (this.AllowZeroStockBilling == "on" && dr == DialogResult.Yes)
                                {
                                    // The Exclude row puts the untaxed price label19 into column 5
                                    // and the taxed total label25 into column 6.
                                    dataGridView2.Rows.Add(new object[]
                                    {
                                        nextSerial, label13, ms1.ToArray(), 1, ms2.ToArray(),
                                        label19, label25, ms3.ToArray(), label34, taxAmount,
                                        "", "", label19, taxPerUnit
                                    });
                                    dataGridView5.Rows.Add(new object[] { label34 });
                                    tt(); att();
                                    this.label22.Text = this.dataGridView2.Rows.Count.ToString();
                                    this.GST();
                                }
                            }
                            else
                            {
                                dataGridView2.Rows.Add(new object[]
                                {
                                    nextSerial, label13, ms1.ToArray(), 1, ms2.ToArray(),
                                    label19, label25, ms3.ToArray(), label34, taxAmount,
                                    "", "", label19, taxPerUnit
                                });
                                dataGridView5.Rows.Add(new object[] { label34 });
                                tt(); att();
                                this.label22.Text = this.dataGridView2.Rows.Count.ToString();
                                this.GST();
                            }
                        }
                    }
                }
                else
                {
                    // Quantity entered in textbox
                    this.label6 = "aa";

                    // Check if item already exists in cart
                    for (int i = 0; i < this.dataGridView2.Rows.Count; i++)
                    {
                        // Typed-quantity path: label6 starts as the marker "aa" and is replaced by
                        // price × typed quantity once an items row is read for a matching bill
                        // row. Example: price 40 with 3 typed gives "120".
                        if (this.label13 == this.dataGridView2.Rows[i].Cells[1].Value.ToString())
                        {
                            // The fields are cleared before each read so that values from an
                            // earlier item do not carry into this one.
                            this.prestosc = "0";
                            this.minsto = "0";
                            this.stoc = "";
                            this.theor = "";
                            this.gstype = "";

                            // Fetch item details from database
                            using (var conn = new SQLiteConnection(DatabaseConfig.ConnectionString))
                            {
                                using (var cmd = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @name;", conn))
                                {
                                    cmd.Parameters.AddWithValue("@name", this.label13);
                                    try
                                    {
                                        conn.Open();
                                        SQLiteDataReader reader = cmd.ExecuteReader();
                                        while (reader.Read())
                                        {
                                            // label19 takes the unit price. The product stored in
                                            // label6 is what marks the row as read for the later
                                            // checks.
                                            this.label19 = reader["takeaway"].ToString();
                                            // The typed quantity must be whole-number text. If
                                            // Convert.ToInt32 throws, the catch shows it, ends the
                                            // read, and the remaining fields keep their reset
                                            // values.
                                            this.label6 = (Convert.ToInt32(this.label19) * Convert.ToInt32(this.textBox1.Text)).ToString();
                                            this.label34 = reader["kitchen"].ToString();
                                            this.label48 = reader["tax"].ToString();
                                            this.prestosc = reader["stocks"].ToString();
                                            this.stoc = reader["nostocnobil"].ToString();
                                            this.theor = reader["stockstatus"].ToString();
                                            this.minsto = reader["minstock"].ToString();
                                            this.gstype = reader["gsttype"].ToString();
                                        }
                                    }
                                    catch (Exception ex) { MessageBox.Show(ex.Message, "TT Fenrarex"); }
                                    finally { conn.Close(); }
                                }
                            }
                            // A failed read, shown above, or an item no longer listed leaves the
                            // cart as it is.
                            if (this.label6 == "aa")
                            {
                                // Returning ends the whole method, so the quantity box keeps its
                                // typed text, label48 keeps the rate it held, and the bill does
                                // not scroll.
                                return;
                            }

                            if (takwgst == "off")
                            {
                                this.label48 = "0";
                            }

                            // The row's current values are read back so that the serial and
                            // kitchen value can be kept and the quantity extended.
                            int quantity = Convert.ToInt32(this.dataGridView2.Rows[i].Cells[3].Value);
                            decimal priceSum = Convert.ToDecimal(this.dataGridView2.Rows[i].Cells[6].Value);
                            string serial = this.dataGridView2.Rows[i].Cells[0].Value.ToString();
                            string kotIds = this.dataGridView2.Rows[i].Cells[8].Value.ToString();
                            string newPriceSum = (priceSum + Convert.ToInt32(this.label19)).ToString();
                            // The typed amount is added to what the row already holds. Example: 2
                            // in the row plus 3 typed gives label14 "5", and label15 is the row
                            // total plus price × typed, 80 + 120 = 200. Only the Exclude branch
                            // uses label15, after replacing it.
                            this.label14 = (Convert.ToInt32(this.textBox1.Text) + quantity).ToString();
                            this.label15 = ((decimal)Convert.ToInt32(this.label6) + priceSum).ToString();

                            // Convert images to byte arrays
                            MemoryStream ms1 = new MemoryStream();
                            this.pictureBox2.Image.Save(ms1, this.pictureBox2.Image.RawFormat);
                            byte[] data1 = ms1.ToArray();

                            MemoryStream ms2 = new MemoryStream();
                            this.pictureBox3.Image.Save(ms2, this.pictureBox3.Image.RawFormat);
                            byte[] data2 = ms2.ToArray();

                            MemoryStream ms3 = new MemoryStream();
                            this.pictureBox4.Image.Save(ms3, this.pictureBox4.Image.RawFormat);
                            byte[] data3 = ms3.ToArray();

                            if (this.prestosc == "" || this.prestosc == " ") this.prestosc = "0";
                            if (this.minsto == "" || this.minsto == " ") this.minsto = "0";

                            // Update stock display
                            if (this.theor == "Stock On")
                            {
                                this.label26.Text = "Last Added : " + this.label13 + "______Stock : " + this.prestosc;

                                if (Convert.ToDecimal(this.prestosc) > Convert.ToDecimal(this.minsto))
                                {
                                    this.label26.BackColor = System.Drawing.Color.FromArgb(24, 183, 55);
                                }
                                if (Convert.ToDecimal(this.prestosc) < Convert.ToDecimal(this.minsto) && Convert.ToDecimal(this.prestosc) >= 0m)
                                {
                                    this.label26.BackColor = System.Drawing.Color.FromArgb(26, 96, 161);
                                }
                                if (Convert.ToDecimal(this.prestosc) < 0m)
                                {
                                    this.label26.BackColor = System.Drawing.Color.Red;
                                }
                            }
                            else
                            {
                                this.label26.Text = "Last Added : " + this.label13;
                                this.label26.BackColor = System.Drawing.Color.Black;
                            }

                            // Calculate tax based on GST type
                            if (this.gstype == "Include")
                            {
                                // Include rebuilds the whole line from unit price × total
                                // quantity, not from the old total plus the new part. With price
                                // 40 and quantity 5, the gross is "200.00".
                                string grossTotal = (Convert.ToDecimal(this.label19) * Convert.ToDecimal(this.label14)).ToString("0.00");
                                double taxRate = Convert.ToDouble(this.label48) + 100;
                                double netAmount = Convert.ToDouble(grossTotal) / taxRate;
                                double taxAmount = netAmount * Convert.ToDouble(this.label48);
                                string intGrossTotal = Math.Round(Convert.ToDecimal(grossTotal)).ToString("0.00");
                                string taxPerUnit = (Convert.ToDecimal(taxAmount) / Convert.ToDecimal(this.label14)).ToString("0.00");
                                string netPrice = Math.Round(Convert.ToDecimal(this.label19) - Convert.ToDecimal(taxPerUnit)).ToString("0");

                                // Check stock availability before adding
                                if (this.stoc == "on" && Convert.ToDecimal(this.label14) > Convert.ToDecimal(this.prestosc))
                                {
                                    // The warning compares the combined quantity in label14, not
                                    // the typed amount alone, against stock.
                                    DialogResult dr = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                                    if (this.AllowZeroStockBilling == "on" && dr == DialogResult.Yes)
                                    {
                                        // A confirmed rewrite past stock keeps the serial and
                                        // column 8, and replaces the quantity, amounts and images.
                                        this.dataGridView2.Rows[i].SetValues(new object[]
                                        {
                                            serial, label13, ms1.ToArray(), label14, ms2.ToArray(),
                                            netPrice, intGrossTotal, ms3.ToArray(), kotIds, taxAmount,
                                            "", "", label19, taxPerUnit
                                        });
                                        tt(); att();
                                        this.label22.Text = this.dataGridView2.Rows.Count.ToString();
                                        this.GST();
                                    }
                                }
                                else
                                {
                                    dataGridView2.Rows[i].SetValues(new object[]
                                    {
                                        serial, label13, ms1.ToArray(), label14, ms2.ToArray(),
                                        netPrice, intGrossTotal, ms3.ToArray(), kotIds, taxAmount,
                                        "", "", label19, taxPerUnit
                                    });
                                    tt(); att();
                                    this.label22.Text = this.dataGridView2.Rows.Count.ToString();
                                    this.GST();
                                }
                            }
                            else if (this.gstype == "Exclude")
                            {
                                // Exclude with the combined quantity. Example: 5 × 40 = 200 gross,
                                // and at 10% tax = 20.
                                string grossTotal = (Convert.ToDecimal(this.label14) * Convert.ToDecimal(this.label19)).ToString();
                                double taxRate = Convert.ToDouble(this.label48);
                                double taxAmount = Convert.ToDouble(grossTotal) * taxRate / 100;
                                // label15 becomes the rounded taxed total, so 200 + 20 gives
                                // "220.00", and the tax per unit is 20 / 5 = "4.00".
                                this.label15 = Math.Round(Convert.ToDouble(grossTotal) + Convert.ToDouble(taxAmount)).ToString("0.00");
                                string taxPerUnit = (Convert.ToDecimal(taxAmount) / Convert.ToDecimal(this.label14)).ToString("0.00");

                                // This uses the same stock rule, with the combined quantity
                                // against stock and both conditions needed to go past stock.
                                if (this.stoc == "on" && Convert.ToDecimal(this.label14) > Convert.ToDecimal(this.prestosc))
                                {
                                    DialogResult dr = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                                    if (this.AllowZeroStockBilling == "on" && dr == DialogResult.Yes)
                                    {
                                        dataGridView2.Rows[i].SetValues(new object[]
                                        {
                                            serial, label13, ms1.ToArray(), label14, ms2.ToArray(),
                                            label19, label15, ms3.ToArray(), kotIds, taxAmount,
                                            "", "", label19, taxPerUnit
                                        });
                                        tt(); att();
                                        this.label22.Text = this.dataGridView2.Rows.Count.ToString();
                                        this.GST();
                                    }
                                }
                                else
                                {
                                    dataGridView2.Rows[i].SetValues(new object[]
                                    {
                                        serial, label13, ms1.ToArray(), label14, ms2.ToArray(),
                                        label19, label15, ms3.ToArray(), kotIds, taxAmount,
                                        "", "", label19, taxPerUnit
                                    });
                                    tt(); att();
                                    this.label22.Text = this.dataGridView2.Rows.Count.ToString();
                                    this.GST();
                                }
                            }
                        }
                    }

                    // label6 is still "aa" only when no bill row matched the name, because a match
                    // either replaced it with a number or returned early. The item is then added
                    // as a new row with the typed quantity.
                    if (this.label6 == "aa")
                    {
                        // The fields are cleared before this read as well, so a name missing from
                        // items leaves the GST type blank and no row is added.
                        this.prestosc = "0";
                        this.minsto = "0";
                        this.stoc = "";
                        this.gstype = "";
                        this.theor = "";

                        // Fetch item details from database
                        using (var conn = new SQLiteConnection(DatabaseConfig.ConnectionString))
                        {
                            using (var cmd = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @name;", conn))
                            {
                                cmd.Parameters.AddWithValue("@name", this.label13);
                                try
                                {
                                    conn.Open();
                                    SQLiteDataReader reader = cmd.ExecuteReader();
                                    while (reader.Read())
                                    {
                                        // On this path the unit price lives in label2 instead of
                                        // label19, and label6 becomes price × typed quantity,
                                        // which the Exclude branch later replaces.
                                        this.label2 = reader["takeaway"].ToString();
                                        this.label6 = (Convert.ToInt32(this.label2) * Convert.ToInt32(this.textBox1.Text)).ToString();
                                        this.label34 = reader["kitchen"].ToString();
                                        this.label48 = reader["tax"].ToString();
                                        this.prestosc = reader["stocks"].ToString();
                                        this.stoc = reader["nostocnobil"].ToString();
                                        this.theor = reader["stockstatus"].ToString();
                                        this.minsto = reader["minstock"].ToString();
                                        this.gstype = reader["gsttype"].ToString();
                                    }
                                }
                                catch (Exception ex) { MessageBox.Show(ex.Message, "TT Fenrarex"); }
                                finally { conn.Close(); }
                            }
                        }

                        // The tax rate is zeroed under the same takwgst rule as on every other add
                        // path.
                        if (takwgst == "off")
                        {
                            this.label48 = "0";
                        }

                        // Generate serial number for cart item
                        string nextSerial = (Convert.ToInt32(this.label38) + 1).ToString();
                        // The serial is taken from label38 the same way as for a one-unit add, and
                        // it also advances before the GST and stock checks.
                        this.label38 = nextSerial;

                        // Convert images to byte arrays
                        MemoryStream ms1 = new MemoryStream();
                        // The images are turned into byte columns as on the other paths, and all
                        // three picture boxes must hold an image.
                        this.pictureBox2.Image.Save(ms1, this.pictureBox2.Image.RawFormat);
                        byte[] data1 = ms1.ToArray();

                        MemoryStream ms2 = new MemoryStream();
                        this.pictureBox3.Image.Save(ms2, this.pictureBox3.Image.RawFormat);
                        byte[] data2 = ms2.ToArray();

                        MemoryStream ms3 = new MemoryStream();
                        this.pictureBox4.Image.Save(ms3, this.pictureBox4.Image.RawFormat);
                        byte[] data3 = ms3.ToArray();

                        if (this.prestosc == "" || this.prestosc == " ") this.prestosc = "0";
                        if (this.minsto == "" || this.minsto == " ") this.minsto = "0";

                        // Update stock display
                        if (this.theor == "Stock On")
                        {
                            // The stock colours follow the same rule as on the other paths,
                            // including leaving the colour as it was when stock equals the
                            // minimum.
                            this.label26.Text = "Last Added : " + this.label13 + "______Stock : " + this.prestosc;

                            if (Convert.ToDecimal(this.prestosc) > Convert.ToDecimal(this.minsto))
                            {
                                this.label26.BackColor = System.Drawing.Color.FromArgb(24, 183, 55);
                            }
                            if (Convert.ToDecimal(this.prestosc) < Convert.ToDecimal(this.minsto) && Convert.ToDecimal(this.prestosc) >= 0m)
                            {
                                this.label26.BackColor = System.Drawing.Color.FromArgb(26, 96, 161);
                            }
                            if (Convert.ToDecimal(this.prestosc) < 0m)
                            {
                                this.label26.BackColor = System.Drawing.Color.Red;
                            }


                        }
                        else
                        {
                            this.label26.Text = "Last Added : " + this.label13;
                            this.label26.BackColor = System.Drawing.Color.Black;
                        }

                        // Calculate tax based on GST type
                        if (this.gstype == "Include")
                        {
                            // Include with the typed quantity. Example: price 50, quantity 4, tax
                            // 5 gives gross "200.00" and tax 200 / 105 × 5 ≈ 9.5238.
                            string grossTotal = (Convert.ToDecimal(this.label2) * Convert.ToDecimal(this.textBox1.Text)).ToString("0.00");
                            double taxRate = Convert.ToDouble(this.label48) + 100;
                            double netAmount = Convert.ToDouble(grossTotal) / taxRate;
                            double taxAmount = netAmount * Convert.ToDouble(this.label48);
                            string intGrossTotal = Math.Round(Convert.ToDecimal(grossTotal)).ToString("0.00");
                            // A typed "0" gives a tax per unit of 0 instead of a division by zero.
                            // In the example, 9.5238 / 4 gives "2.38", and the net price is 50 -
                            // 2.38 rounded, which is "48".
                            string taxPerUnit = (Convert.ToDecimal(this.textBox1.Text) == 0m ? 0m : Convert.ToDecimal(taxAmount) / Convert.ToDecimal(this.textBox1.Text)).ToString("0.00");
                            string netPrice = Math.Round(Convert.ToDecimal(this.label2) - Convert.ToDecimal(taxPerUnit)).ToString("0");

                            // Check stock availability before adding
                            if (this.stoc == "on" && Convert.ToDecimal(this.textBox1.Text) > Convert.ToDecimal(this.prestosc))
                            {
                                // The typed quantity alone is compared with stock, because no
                                // earlier row for this item exists in the bill.
                                DialogResult dr = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                                if (this.AllowZeroStockBilling == "on" && dr == DialogResult.Yes)
                                {
                                    // Column 3 receives the typed text as a string, unlike the
                                    // integer 1 stored by the one-unit path. Column 12 takes
                                    // label2 as the unit price.
                                    dataGridView2.Rows.Add(new object[]
                                    {
                                        nextSerial, label13, ms1.ToArray(), textBox1.Text, ms2.ToArray(),
                                        netPrice, intGrossTotal, ms3.ToArray(), label34, taxAmount,
                                        "", "", label2, taxPerUnit
                                    });
                                    dataGridView5.Rows.Add(new object[] { label34 });
                                    tt(); att();
                                    this.label22.Text = this.dataGridView2.Rows.Count.ToString();
                                    this.GST();
                                }
                            }
                            else
                            {
                                dataGridView2.Rows.Add(new object[]
                                {
                                    nextSerial, label13, ms1.ToArray(), textBox1.Text, ms2.ToArray(),
                                    netPrice, intGrossTotal, ms3.ToArray(), label34, taxAmount,
                                    "", "", label2, taxPerUnit
                                });
                                dataGridView5.Rows.Add(new object[] { label34 });
                                tt(); att();
                                this.label22.Text = this.dataGridView2.Rows.Count.ToString();
                                this.GST();
                            }
                        }
                        else if (this.gstype == "Exclude")
                        {
                            // Exclude with the typed quantity. Example: quantity 2, price 30, tax
                            // 10 gives gross 60 and tax 6.
                            string grossTotal = (Convert.ToDecimal(this.textBox1.Text) * Convert.ToDecimal(this.label2)).ToString();
                            double taxRate = Convert.ToDouble(this.label48);
                            double taxAmount = Convert.ToDouble(grossTotal) * taxRate / 100;
                            this.label6 = Math.Round(Convert.ToDouble(grossTotal) + Convert.ToDouble(taxAmount)).ToString("0.00");
                            // label6 becomes "66.00" and the tax per unit "3.00". A typed "0"
                            // again gives a tax per unit of 0.
                            string taxPerUnit = (Convert.ToDecimal(this.textBox1.Text) == 0m ? 0m : Convert.ToDecimal(taxAmount) / Convert.ToDecimal(this.textBox1.Text)).ToString("0.00");

                            if (this.stoc == "on" && Convert.ToDecimal(this.textBox1.Text) > Convert.ToDecimal(this.prestosc))
                            {
                                DialogResult dr = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                                if (this.AllowZeroStockBilling == "on" && dr == DialogResult.Yes)
                                {
                                    // The Exclude row places label2 in columns 5 and 12 and the
                                    // taxed total label6 in column 6.
                                    dataGridView2.Rows.Add(new object[]
                                    {
                                        nextSerial, label13, ms1.ToArray(), textBox1.Text, ms2.ToArray(),
                                        label2, label6, ms3.ToArray(), label34, taxAmount,
                                        "", "", label2, taxPerUnit
                                    });
                                    dataGridView5.Rows.Add(new object[] { label34 });
                                    tt(); att();
                                    this.label22.Text = this.dataGridView2.Rows.Count.ToString();
                                    this.GST();
                                }
                            }
                            else
                            {
                                dataGridView2.Rows.Add(new object[]
                                {
                                    nextSerial, label13, ms1.ToArray(), textBox1.Text, ms2.ToArray(),
                                    label2, label6, ms3.ToArray(), label34, taxAmount,
                                    "", "", label2, taxPerUnit
                                });
                                dataGridView5.Rows.Add(new object[] { label34 });
                                tt(); att();
                                this.label22.Text = this.dataGridView2.Rows.Count.ToString();
                                this.GST();
                            }
                        }
                    }
                }
                // The clean-up runs after both the blank-box and typed-box paths, so the next
                // click starts from an empty quantity box and a zero tax rate. It is skipped on
                // the variation path and after the early return.
                this.textBox1.Text = "";
                this.textBox3.Text = "";
                this.label48 = "0";

                // Scroll to bottom of cart
                if (this.dataGridView2.Rows.Count != 0)
                {
                    // This scrolls the bill so its last row is visible; the guard keeps the index
                    // from being -1 on an empty grid. When an existing row was rewritten, that row
                    // may not be the last one shown.
                    this.dataGridView2.FirstDisplayedScrollingRowIndex = this.dataGridView2.RowCount - 1;
                }
            }
        }
    }
}
