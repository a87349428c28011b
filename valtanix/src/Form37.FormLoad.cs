/*
 * Prepares the billing form when it loads: it reads the bill, site, admin and day-end settings
 * from the SQLite database into the form's fields, sets touch or non-touch behaviour, and fills
 * the department list. Each settings read opens its own connection, reads every row so the last
 * row's values win, shows any exception in a message box and then closes the connection and
 * carries on. In Edit mode, the stored lines of the invoice are loaded into the grids using the
 * business date. That happens before any day-end date replaces the picker value. After the
 * departments are built, the first one is opened through OnClick, so the department buttons must
 * exist before that call.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using System.Data.SQLite;
using System.IO;
using System.Drawing.Printing;
using Guna.UI2.WinForms;
    using System.Text.Json;
using System.Web;
using WinFormsDateTimePicker = System.Windows.Forms.DateTimePicker;
using System.Globalization;

namespace valtanix
{
    public partial class Form37 : Form
    {
        private void Form37_Load(object sender, EventArgs e)
        {
            // Sets the text box that receives input first, and shows the room number in the
            // header.
            SelectedTextBox2 = textBox4;
            label24.Text = room;
            label28.Text = "";

            // Only systemtype is read here, because the touch decision below has to be made before
            // the full billsettings read further down.
            SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd = new SQLiteCommand("SELECT systemtype FROM billsettings;", conn);
            try
            {
                conn.Open();
                SQLiteDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    systemtype = dr["systemtype"].ToString();
                }
            }
            catch (Exception ex)
            {
                // If the query fails, systemtype keeps its earlier value and the form falls back
                // to the non-touch branch unless that value is already "on".
                MessageBox.Show(ex.Message, "TT Fenrarex");
            }
            conn.Close();

            // Touch mode takes text boxes out of the tab order, hooks MouseDown on the form to
            // RemoveTextBoxFocus, and attaches click handlers to child controls through
            // AttachClickEvents.
            if (systemtype == "on")
            {
                SetTextBoxTabStop(this, false);
                this.MouseDown += RemoveTextBoxFocus;
                AttachClickEvents(this);
            }

            if (systemtype == "on")
            {
                // In touch mode the manual-entry labels and text boxes are hidden and both scroll
                // panels use touch scrolling. Any other systemtype value, including empty, gives
                // non-touch scrolling.
                smoothScrollPanel1.Mode = ScrollMode.Touch;
                smoothScrollPanel2.Mode = ScrollMode.Touch;
                label11.Visible = false;
                label10.Visible = false;
                label3.Visible = false;
                label4.Visible = false;
                label8.Visible = false;
                textBox4.Visible = false;
                textBox3.Visible = false;
                textBox1.Visible = false;
                textBox5.Visible = false;
            }
            else
            {
                smoothScrollPanel1.Mode = ScrollMode.NonTouch;
                smoothScrollPanel2.Mode = ScrollMode.NonTouch;
            }


            // Centres flowLayoutPanel4 horizontally inside panel1, for example a panel 800 wide
            // and a flow panel 300 wide gives Left = 250.
            flowLayoutPanel4.Left = (panel1.Width - flowLayoutPanel4.Width) / 2;
            SQLiteConnection conns = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmds = new SQLiteCommand("SELECT * FROM billsettings;", conns);
            try
            {
                conns.Open();
                SQLiteDataReader dr = cmds.ExecuteReader();
                while (dr.Read())
                {
                    tittlefont = dr["tittlefont"].ToString();
                    addrfont = dr["addrfont"].ToString();
                    // The on/off flags are upper-cased, while the font and printer names are kept
                    // exactly as stored.
                    deparIDon = dr["deparIDon"].ToString().ToUpper();
                    showbillno = dr["showbillno"].ToString().ToUpper();
                    showdate = dr["showdate"].ToString().ToUpper();
                    showtime = dr["showtime"].ToString().ToUpper();
                    kotreprint = dr["kotreprint"].ToString().ToUpper();
                    kotprinter = dr["kotprinter"].ToString();
                    billreprint = dr["billreprint"].ToString().ToUpper();
                    billprinter = dr["billprinter"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            conns.Close();

            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime currentBusinessDate = businessDateManager.GetBusinessDate();

            // The picker is set from the business date as dd-MM-yyyy text. The Edit query below
            // reads this text, so it must be set before that query runs.
            dateTimePicker1.Text = currentBusinessDate.ToString("dd-MM-yyyy");
            SQLiteConnection connss = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmdss = new SQLiteCommand("select HotelID from settings;", connss);
            try
            {
                connss.Open();
                SQLiteDataReader dr = cmdss.ExecuteReader();
                while (dr.Read())
                {
                    hotelID = dr["HotelID"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            connss.Close();



            // Edit mode reloads an existing invoice's non-deleted lines for the picker's date into
            // the order grids.
            if (type == "Edit")
            {
                SQLiteConnection conn1 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // Dates are stored as dd-MM-yyyy text, so substr rebuilds them as yyyy-MM-dd
                // (characters 7–10, then 4–5, then 1–2) for date() to compare. The paired >= and
                // <= on the same @date keep only rows whose date equals it.
                SQLiteCommand cmd1 = new SQLiteCommand("SELECT * FROM reports where (delet IS NULL OR delet != 'true') and Invoice = @invoice and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) >= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) <= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", conn1);
                cmd1.Parameters.AddWithValue("@invoice", textBox2);
                cmd1.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                try
                {
                    conn1.Open();
                    SQLiteDataReader dr1 = cmd1.ExecuteReader();
                    while (dr1.Read())
                    {
                        // Each row increments the running serial number kept in label38 as text,
                        // so if it holds "3" the row is numbered "4". A null value converts to 0,
                        // giving "1".
                        string slnob = Convert.ToString(Convert.ToInt32(label38) + 1);
                        label38 = slnob;
                        string particulat = dr1["particulars"].ToString();
                        string quntity = dr1["quantity"].ToString();
                        string rates = dr1["rate"].ToString();
                        string amount = dr1["amount"].ToString();
                        string kitchen = dr1["kitchen"].ToString();
                        // The line's own tax (cell 9), not the bill's whole GST.
                        string gst = (Convert.ToDecimal(dr1["peritemtax"]) * Convert.ToDecimal(dr1["quantity"])).ToString();
                        // These fields are overwritten on every row, so after the loop they hold
                        // the payment mode, amount and customer of the last line read.
                        edimode = dr1["modeas"].ToString();
                        edivalue = dr1["amt"].ToString();
                        edcuid = dr1["customerID"].ToString();
                        string itemtax = dr1["peritemtax"].ToString();
                        string itemrate = dr1["itemrate"].ToString();

                        // The three picture box images are serialised to byte arrays for each row
                        // and placed in the image columns at indexes 2, 4 and 7 of dataGridView2.
                        MemoryStream memoryStream = new MemoryStream();
                        pictureBox2.Image.Save(memoryStream, pictureBox2.Image.RawFormat);
                        byte[] image = memoryStream.ToArray();

                        MemoryStream memoryStream1 = new MemoryStream();
                        pictureBox3.Image.Save(memoryStream1, pictureBox3.Image.RawFormat);
                        byte[] image1 = memoryStream1.ToArray();

                        MemoryStream memoryStream2 = new MemoryStream();
                        pictureBox4.Image.Save(memoryStream2, pictureBox4.Image.RawFormat);
                        byte[] image2 = memoryStream2.ToArray();
                        // Column order in dataGridView2 is serial, item, image, quantity, image,
                        // rate, amount, image, kitchen, line tax, two empty cells, item rate,
                        // per-item tax. The other three grids get matching parallel copies of some
                        // of these values.
                        dataGridView2.Rows.Add(label38, particulat, image, quntity, image1, rates, amount, image2, kitchen, gst, "", "", itemrate, itemtax);
                        dataGridView7.Rows.Add(particulat, quntity, rates, amount);
                        dataGridView5.Rows.Add(kitchen);
                        dataGridView1.Rows.Add(particulat);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                conn1.Close();
                tt();
                att();
                // Once all lines are added, tt, att and GST run, and label22 shows how many rows
                // dataGridView2 now holds.
                label22.Text = (dataGridView2.Rows.Count).ToString();
                GST();
            }
            SQLiteConnection conn2 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd2 = new SQLiteCommand("SELECT * FROM yavsett;", conn2);
            try
            {
                conn2.Open();
                SQLiteDataReader dr2 = cmd2.ExecuteReader();
                while (dr2.Read())
                {

                    // This first yavsett read takes only the day-end, dataset and online-view
                    // switches, which the next steps need. The rest of that table is read further
                    // down.
                    dayend = dr2["dayend"].ToString();
                    servedatabse = dr2["dataset"].ToString();
                    onlineserver = dr2["onlinview"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ok2");
            }
            conn2.Close();
            // With day-end enabled, the picker is moved to the date of the newest dayend row,
            // ordered by tt. This runs after the Edit load, so the invoice lines were matched
            // against the business date.
            if (dayend == "on")
            {
                SQLiteConnection sonek = new SQLiteConnection(DatabaseConfig.ConnectionString);
                SQLiteCommand soner = new SQLiteCommand("select * from dayend order by tt desc LIMIT 1;", sonek);
                try
                {
                    sonek.Open();
                    SQLiteDataReader sonerr = soner.ExecuteReader();
                    while (sonerr.Read())
                    {
                        // ParseExact throws if datesa is not in dd-MM-yyyy form. The catch below
                        // then shows the message and leaves the picker unchanged.
                        dateTimePicker1.Value = DateTime.ParseExact(sonerr["datesa"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                sonek.Close();
            }

            // KeyPreview lets the form see key presses before the focused control does.
            KeyPreview = true;

            // Clears old buttons so the department list is rebuilt from scratch on each load, with
            // one button per non-deleted dep row.
            smoothScrollPanel1.Content.Controls.Clear();
            SQLiteConnection conncs = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmds1 = new SQLiteCommand("SELECT * FROM dep WHERE (delet IS NULL OR delet != 'true');", conncs);
            try
            {
                conncs.Open();
                SQLiteDataReader dr = cmds1.ExecuteReader();
                while (dr.Read())
                {
                    var button = new Guna.UI2.WinForms.Guna2GradientButton();
                    button.Text = dr["Nameas"].ToString();
                    // The Tag holds the department name that OnClick receives when the button is
                    // pressed.
                    button.Tag = dr["Nameas"].ToString();
                    button.Width = 180;

                    int textLength = button.Text.Length;
                    // Allows about 20 characters per line, adding 20 pixels for each extra line.
                    // For example, a 45-character name needs 3 lines and gets height 95, and an
                    // empty name still gets 55.
                    int numberOfLines = (int)Math.Ceiling(textLength / 20.0);
                    button.Height = 55 + (Math.Max(1, numberOfLines) - 1) * 20;
                    button.Margin = new Padding(0, 0, 0, 0);
                    button.FillColor = Color.White;
                    button.FillColor2 = Color.White;
                    button.PressedColor = Color.FromArgb(15, 23, 42);
                    button.TextAlign = HorizontalAlignment.Left;
                    button.CustomBorderColor = Color.Black;
                    button.CustomBorderThickness = new Padding(0, 0, 0, 1);
                    button.Font = new Font("Inter Medium", 11, FontStyle.Regular);
                    button.ForeColor = Color.Black;
                    // A click is handled on MouseUp only if the panel was not drag-scrolling, so a
                    // scroll gesture does not open a department. The button variable is declared
                    // inside the loop, so each handler reads its own button's Tag.
                    button.MouseUp += (s, args) =>
                    {
                        if (!smoothScrollPanel1.IsDraggingScroll)
                        {
                            OnClick(this, e, button.Tag.ToString());
                        }
                    };
                    smoothScrollPanel1.Content.Controls.Add(button);
                }
                // ArrangeItems is called once after all buttons are added. It is inside the try,
                // so a read error skips it, and finally still closes the connection.
                smoothScrollPanel1.ArrangeItems();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conncs.Close();
            }

            SQLiteConnection connset = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmdset = new SQLiteCommand("SELECT * FROM settings;", connset);
            try
            {
                connset.Open();
                SQLiteDataReader dr = cmdset.ExecuteReader();
                while (dr.Read())
                {
                    // The first QR text is stored in label64 and the second in qrtext2.
                    label64 = dr["qrtext"].ToString();
                    qrtext2 = dr["qrtext2"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ok1");
            }
            connset.Close();


            SQLiteConnection conn3 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd3 = new SQLiteCommand("SELECT * FROM yavsett;", conn3);
            try
            {
                conn3.Open();
                SQLiteDataReader dr = cmd3.ExecuteReader();
                while (dr.Read())
                {
                    // The order-type, KOT, beep, quantity, sale-detail, code, rate and fixed UPI
                    // settings are copied as raw strings. Only the qrcode value goes straight into
                    // a visible label.
                    label44 = dr["dinein"].ToString();
                    label45 = dr["takeaway"].ToString();
                    label46 = dr["swigy"].ToString();
                    label47 = dr["zomato"].ToString();
                    label63.Text = dr["qrcode"].ToString();
                    label65 = dr["kot"].ToString();
                    kotpri = dr["types"].ToString();
                    bepso = dr["beepsou"].ToString();
                    peqty = dr["billqty"].ToString();
                    bicou = dr["billcont"].ToString();
                    salede = dr["saledet"].ToString();
                    code = dr["codes"].ToString();
                    ratesa = dr["rates"].ToString();
                    fixedupiamt = dr["fixedupiamt"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ok2");
            }
            conn3.Close();

            // Opens the first department by default. The as cast yields null for any control that
            // is not a Guna gradient button, and the call is then skipped.
            if (smoothScrollPanel1.Content.Controls.Count > 0)
            {
                var firstBtn = smoothScrollPanel1.Content.Controls[0] as Guna.UI2.WinForms.Guna2GradientButton;
                if (firstBtn != null)
                {
                    OnClick(this, EventArgs.Empty, firstBtn.Tag.ToString());
                }
            }

            // The connectivity check runs only when the online view is switched on, and it only
            // warns; loading continues.
            if (onlineserver == "on" && CheckForInternetConnection() == false)
            {
                MessageBox.Show("Ther is No Internet is connected!", "Internet Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            SQLiteConnection connss1 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmdadmin = new SQLiteCommand("SELECT * FROM adminsettings;", connss1);
            try
            {
                connss1.Open();

                SQLiteDataReader dr = cmdadmin.ExecuteReader();
                while (dr.Read())
                {

                    // This flag is stored as a string, like the other settings; the last
                    // adminsettings row's value is kept.
                    AllowZeroStockBilling = dr["AllowZeroStockBilling"].ToString();

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ok1");
            }
            connss1.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only when called with disposing true. The base
            // Dispose still runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
