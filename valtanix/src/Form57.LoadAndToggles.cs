/*
 * Keeps a set of ON/OFF billing and ordering options in step between the SQLite tables yavsett,
 * billsettings and settings and the toggle switches on this form. On load it reads each table into
 * fields and into labels that act as text mirrors of the options, then checks the toggles whose
 * mirror label reads "ON" and builds a QR image from a text box. Each toggle handler that writes
 * data first sets its mirror label to "ON" or "OFF" from the switch. It then stores that word in
 * lower case in the single yavsett row where tt is '1', along with a PendingUpload flag and a date
 * and time stamp. Load stores values in upper case and compares with "ON", so the lower-case
 * writes and the upper-case reads meet on the same word.
 */
using QRCoder;
using System;

using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net.Http;

using System.Windows.Forms;

namespace valtanix
{
    public partial class Form57 : Form
    {

        /// <summary>
        /// Runs five separate query blocks in a fixed order, each with its own connection, and only
        /// then sets the toggles from the labels they filled. A failure in one block shows its
        /// message and the method moves on to the next, so one broken table leaves only its own
        /// fields and labels at their earlier values. Because the method is async void and awaits
        /// OpenAsync, the rest of each block resumes on the form's UI synchronization context,
        /// which is why labels and toggles can be assigned directly.
        /// </summary>
        private async void Form57_Load(object sender, EventArgs e)
        {
            string connectionString = DatabaseConfig.ConnectionString;

            // The using block disposes the connection even when the catch below has run.
            using (var connection = new SQLiteConnection(connectionString))
            {
                string query = "SELECT systemtype FROM billsettings;";
                SQLiteCommand cmmmd19 = new SQLiteCommand(query, connection);
                SQLiteDataReader rdr;

                try
                {
                    // Only the open is awaited; ExecuteReader and Read run synchronously on the UI
                    // thread.
                    await connection.OpenAsync();
                    rdr = cmmmd19.ExecuteReader();

                    // Every row overwrites systemtype, so the last row returned wins, and an empty
                    // table leaves the field as it was before load.
                    while (rdr.Read())
                    {
                        systemtype = rdr["systemtype"].ToString();
                    }

                }
                catch (Exception ex)
                {
                    // Reports the error with a caption and lets load continue with the printer
                    // list and the remaining tables.
                    MessageBox.Show(ex.Message, "TT Fenrarex");
                }

                connection.Close();
            }

            // Must run before the billsettings read further down, so both printer lists already
            // hold the installed printers when the stored printer names are put into the combo
            // boxes.
            printerlist();

            string connectionString2 = DatabaseConfig.ConnectionString;
            using (var connection2 = new SQLiteConnection(connectionString2))
            {
                // hotelID ends up holding the HotelID of the last row read; with no rows it keeps
                // its earlier value.
                string query2 = "select HotelID,Headers from settings;";
                SQLiteCommand cmmmd2 = new SQLiteCommand(query2, connection2);
                SQLiteDataReader rdr2;

                try
                {
                    await connection2.OpenAsync();

                    rdr2 = cmmmd2.ExecuteReader();

                    while (rdr2.Read())
                    {
                        hotelID = rdr2["HotelID"].ToString();
                    }

                }
                catch (Exception ex2)
                {
                    MessageBox.Show(ex2.Message);
                }
                connection2.Close();
            }


            string connectionString5 = DatabaseConfig.ConnectionString;

            using (var connection5 = new SQLiteConnection(connectionString5))
            {
                // Reads every yavsett column, but only the ones named in the loop are used, each
                // copied into its own mirror label.
                string query5 = "SELECT * FROM yavsett;";
                SQLiteCommand cmmmd5 = new SQLiteCommand(query5, connection5);
                SQLiteDataReader rdr5;

                try
                {
                    await connection5.OpenAsync();
                    rdr5 = cmmmd5.ExecuteReader();

                    while (rdr5.Read())
                    {

                        // ToUpper turns the stored lower-case word into the form the checks below
                        // compare with, for example "on" becomes "ON" and then checks
                        // guna2ToggleSwitch4.
                        label9.Text = rdr5["pickup"].ToString().ToUpper();
                        label12.Text = rdr5["swigy"].ToString().ToUpper();
                        label15.Text = rdr5["zomato"].ToString().ToUpper();
                        label19.Text = rdr5["disc"].ToString().ToUpper();
                        label22.Text = rdr5["amount"].ToString().ToUpper();
                        // The discount amount is shown as stored, without changing case, since it
                        // is a number and not an ON/OFF word.
                        guna2TextBox1.Text = rdr5["discamt"].ToString();
                        label28.Text = rdr5["copybills"].ToString().ToUpper();
                        label31.Text = rdr5["qrcode"].ToString().ToUpper();
                        label38.Text = rdr5["kot"].ToString().ToUpper();
                        label51.Text = rdr5["void"].ToString().ToUpper();
                        label54.Text = rdr5["settl"].ToString().ToUpper();
                        label62.Text = rdr5["touch"].ToString().ToUpper();
                        label72.Text = rdr5["prebill"].ToString().ToUpper();
                        label78.Text = rdr5["ratecha"].ToString().ToUpper();
                        label88.Text = rdr5["room"].ToString().ToUpper();
                        label95.Text = rdr5["toubut"].ToString().ToUpper();
                        // Convert.ToInt32 throws a FormatException on an empty or non-numeric
                        // billqty. The catch below then shows the message, and the labels from
                        // label102 onward are not filled from this row.
                        guna2NumericUpDown2.Value = Convert.ToInt32(rdr5["billqty"].ToString());
                        label102.Text = rdr5["billcont"].ToString().ToUpper();
                        label105.Text = rdr5["mins"].ToString().ToUpper();
                        label109.Text = rdr5["stock"].ToString().ToUpper();
                        label116.Text = rdr5["codes"].ToString().ToUpper();
                        label119.Text = rdr5["rates"].ToString().ToUpper();
                        label122.Text = rdr5["fixedupiamt"].ToString().ToUpper();
                        label134.Text = rdr5["takeaygst"].ToString().ToUpper();
                        label137.Text = rdr5["dineingst"].ToString().ToUpper();
                        label140.Text = rdr5["pickupgst"].ToString().ToUpper();
                        label143.Text = rdr5["prebivoidkot"].ToString().ToUpper();
                        label158.Text = rdr5["purchasprint"].ToString().ToUpper();
                        label6.Text = rdr5["alwaysQR"].ToString().ToUpper();
                        // itemty keeps the stored casing, unlike the label mirrors.
                        itemty = rdr5["itemwise"].ToString();

                    }

                }
                catch (Exception ex5)
                {
                    MessageBox.Show(ex5.Message);
                }

                connection5.Close();
            }

            // Each check only ever sets Checked to true. A label reading "OFF", empty or anything
            // else leaves its toggle in whatever state it already had.
            if (label158.Text == "ON")
            {
                guna2ToggleSwitch43.Checked = true;
            }

            if (label6.Text == "ON")
            {
                guna2ToggleSwitch2.Checked = true;
            }

            if (label143.Text == "ON")
            {
                guna2ToggleSwitch39.Checked = true;
            }

            if (label134.Text == "ON")
            {
                guna2ToggleSwitch36.Checked = true;
            }

            if (label137.Text == "ON")
            {
                guna2ToggleSwitch37.Checked = true;
            }

            if (label140.Text == "ON")
            {
                guna2ToggleSwitch38.Checked = true;
            }

            // Item codes and rates are shown as exclusive choices, and rates is applied second. If
            // both columns read "on", the end state is guna2ToggleSwitch32 checked and
            // guna2ToggleSwitch31 cleared.
            if (label116.Text == "ON")
            {
                guna2ToggleSwitch31.Checked = true;
                guna2ToggleSwitch32.Checked = false;
            }
            if (label119.Text == "ON")
            {
                guna2ToggleSwitch32.Checked = true;
                guna2ToggleSwitch31.Checked = false;
            }
            if (label122.Text == "ON")
            {
                guna2ToggleSwitch33.Checked = true;
            }
            if (label88.Text == "ON")
            {
                guna2ToggleSwitch24.Checked = true;

            }

            // Second pass over billsettings, this time for the button, reprint and printer options
            // rather than systemtype.
            string connectionString7 = DatabaseConfig.ConnectionString;

            using (var connection7 = new SQLiteConnection(connectionString7))
            {
                string query7 = "SELECT * FROM billsettings;";
                SQLiteCommand cmmmd7 = new SQLiteCommand(query7, connection7);
                SQLiteDataReader rdr7;

                try
                {
                    await connection7.OpenAsync();
                    rdr7 = cmmmd7.ExecuteReader();

                    while (rdr7.Read())
                    {

                        label1.Text = rdr7["savebut"].ToString().ToUpper();
                        label41.Text = rdr7["creditbut"].ToString().ToUpper();
                        label146.Text = rdr7["deparIDon"].ToString().ToUpper();
                        label61.Text = rdr7["autodeletonof"].ToString().ToUpper();
                        label68.Text = rdr7["billhold"].ToString().ToUpper();
                        label5.Text = rdr7["reportshide"].ToString().ToUpper();
                        // mangeolddate is held in a field rather than a label and is stored
                        // upper-cased.
                        mangeolddate = rdr7["mangeolddate"].ToString().ToUpper();
                        label47.Text = rdr7["kotreprint"].ToString().ToUpper();
                        label71.Text = rdr7["billreprint"].ToString().ToUpper();
                        // The printer names are assigned as plain text, after printerlist has
                        // filled both combo boxes.
                        comboBox2.Text = rdr7["kotprinter"].ToString();
                        comboBox1.Text = rdr7["billprinter"].ToString();

                    }

                }
                catch (Exception ex7)
                {
                    MessageBox.Show(ex7.Message);
                }

                connection7.Close();
            }
            if (label47.Text == "ON")
            { guna2ToggleSwitch18.Checked = true; }

            if (label71.Text == "ON")
            { guna2ToggleSwitch20.Checked = true; }

            if (label146.Text == "ON")
            { guna2ToggleSwitch40.Checked = true; }
            if (label5.Text == "ON")
            { guna2ToggleSwitch17.Checked = true; }

            if (label1.Text == "ON")
            { guna2ToggleSwitch1.Checked = true; }

            if (label41.Text == "ON")
            { guna2ToggleSwitch12.Checked = true; }

            if (label68.Text == "ON")
            { guna2ToggleSwitch13.Checked = true; }

            if (label61.Text == "ON")
            {
                // isProgrammaticToggle is true only while this one assignment runs and is lowered
                // straight after it, so anything that reads the flag during the change can tell it
                // came from load.
                isProgrammaticToggle = true;
                guna2ToggleSwitch3.Checked = true;
                isProgrammaticToggle = false;
            }


            string connectionString8 = DatabaseConfig.ConnectionString;

            using (var connection = new SQLiteConnection(connectionString8))
            {
                // Reads the QR texts and the stored QR picture from settings; the last row read
                // decides what the text boxes and pictureBox1 hold.
                string query = "SELECT * FROM settings;";
                SQLiteCommand cmmmd = new SQLiteCommand(query, connection);
                SQLiteDataReader rdr;

                try
                {
                    await connection.OpenAsync();
                    rdr = cmmmd.ExecuteReader();

                    while (rdr.Read())
                    {
                        guna2TextBox2.Text = rdr["qrtext"].ToString();
                        guna2TextBox3.Text = rdr["qrtext2"].ToString();
                        // The DBNull test has to come before the byte[] cast, because casting
                        // DBNull.Value to byte[] throws an InvalidCastException.
                        if (rdr["qrcodes"] == DBNull.Value)
                        {
                            pictureBox1.Image = null;
                        }
                        else
                        {
                            byte[] imageBytes = (byte[])rdr["qrcodes"];

                            // Check if the byte array is null or empty
                            if (imageBytes != null && imageBytes.Length > 0)
                            {
                                using (MemoryStream ms2 = new MemoryStream(imageBytes))
                                {
                                    pictureBox1.Image = System.Drawing.Image.FromStream(ms2);
                                }
                            }
                            else
                            {
                                pictureBox1.Image = null;
                            }
                        }

                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

                connection.Close();
            }

            // These labels were filled from yavsett earlier, so reading them after the settings
            // query still gives the yavsett values. As above, only "ON" changes a toggle.
            if (label102.Text == "ON")
            { guna2ToggleSwitch27.Checked = true; }
            if (label78.Text == "ON")
            { guna2ToggleSwitch21.Checked = true; }
            if (label72.Text == "ON")
            { guna2ToggleSwitch19.Checked = true; }
            if (label105.Text == "ON")
            { guna2ToggleSwitch28.Checked = true; }
            if (label62.Text == "ON")
            { guna2ToggleSwitch16.Checked = true; }

            if (label51.Text == "ON")
            { guna2ToggleSwitch14.Checked = true; }

            if (label54.Text == "ON")
            { guna2ToggleSwitch15.Checked = true; }

            if (label9.Text == "ON")
            { guna2ToggleSwitch4.Checked = true; }

            if (label12.Text == "ON")
            { guna2ToggleSwitch5.Checked = true; }

            if (label15.Text == "ON")
            { guna2ToggleSwitch6.Checked = true; }

            if (label19.Text == "ON")
            { guna2ToggleSwitch7.Checked = true; }

            if (label22.Text == "ON")
            { guna2ToggleSwitch8.Checked = true; }


            if (label28.Text == "ON")
            { guna2ToggleSwitch9.Checked = true; }

            if (label31.Text == "ON")
            { guna2ToggleSwitch10.Checked = true; }

            if (label38.Text == "ON")
            { guna2ToggleSwitch11.Checked = true; }

            if (label95.Text == "ON")
            {
                guna2ToggleSwitch26.Checked = true;

            }

            if (label109.Text == "ON")
            {
                guna2ToggleSwitch29.Checked = true;

            }

            // Builds a QR code from the current text of guna2TextBox2, which the settings read
            // just filled. Error correction level Q lets roughly a quarter of the code be damaged
            // and still decode.
            QRCodeGenerator qrGenerator1 = new QRCodeGenerator();
            QRCodeData qrCodeData1 = qrGenerator1.CreateQrCode(guna2TextBox2.Text, QRCodeGenerator.ECCLevel.Q);
            QRCode qr = new QRCode(qrCodeData1);
            // GetGraphic(5) draws each QR module as a 5-pixel square. The result replaces any
            // picture set from the qrcodes column above, so the image shown always comes from the
            // text.
            pictureBox1.Image = (Bitmap)qr.GetGraphic(5);
            MemoryStream ms = new MemoryStream();
            pictureBox1.Image.Save(ms, ImageFormat.Jpeg);
        }



        /// <summary>
        /// Adds each name in PrinterSettings.InstalledPrinters to both printer combo boxes, in the
        /// order the system lists them. Nothing clears the lists first, so a second call would list
        /// each printer twice. With no printers installed, both lists stay as they were.
        /// </summary>
        private void printerlist()
        {
            foreach (string printername in PrinterSettings.InstalledPrinters)
            {
                comboBox2.Items.Add(printername);
                comboBox1.Items.Add(printername);
            }
        }

        private void guna2ToggleSwitch2_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void guna2ToggleSwitch3_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stores the pickup option; the handlers that follow repeat this pattern for other yavsett
        /// columns. The date comes from BusinessDateManager.GetBusinessDate while the time comes
        /// from the wall clock, so the two stamps come from different sources.
        /// </summary>
        private void guna2ToggleSwitch4_CheckedChanged(object sender, EventArgs e)
        {
            DateTime ct = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime currentDate = businessDateManager.GetBusinessDate();
            // Gives day-month-year with dashes, for example the fifth of March of a year Y becomes
            // "05-03-Y" with Y in four digits.
            string currentdate = currentDate.ToString("dd-MM-yyyy");
            // A 12-hour clock with an AM/PM marker, so 14:05:09 is written as "02:05:09 PM".
            string currenttime = ct.ToString("hh:mm:ss tt");
            // The two checks together cover both switch states, so the label is always either "ON"
            // or "OFF" before the update is built.
            if (guna2ToggleSwitch4.Checked == true)
            {
                label9.Text = "ON";
            }
            if (guna2ToggleSwitch4.Checked == false)
            {
                label9.Text = "OFF";
            }


            string connectionString1 = DatabaseConfig.ConnectionString;

            using (var connection1 = new SQLiteConnection(connectionString1))
            {
                // The label word is lowered before storing, so a checked switch writes "on", which
                // load later turns back into "ON". Only the row with tt = '1' is updated; if no
                // such row exists nothing changes and no error is raised. PendingUpload is set to
                // '1' together with the new value, along with the date and time stamps built
                // above.
                string query1 = "update yavsett set pickup = '" + label9.Text.ToLower() + "', PendingUpload = '1',updates = '" + currentdate + "',uptimes = '" + currenttime + "' where tt = '1';";
                SQLiteCommand cmmmd1 = new SQLiteCommand(query1, connection1);


                try
                {
                    connection1.Open();
                    cmmmd1.ExecuteNonQuery();

                }
                catch (Exception ex1)
                {
                    // A failed write shows the message, while the label already shows the new
                    // state.
                    MessageBox.Show(ex1.Message);
                }

                connection1.Close();
            }
        }

        /// <summary>
        /// Stores the swigy option, following the same label, lower-case value and stamp pattern as
        /// the pickup handler.
        /// </summary>
        private void guna2ToggleSwitch5_CheckedChanged(object sender, EventArgs e)
        {
            DateTime ct = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime currentDate = businessDateManager.GetBusinessDate();
            string currentdate = currentDate.ToString("dd-MM-yyyy");
            string currenttime = ct.ToString("hh:mm:ss tt");
            if (guna2ToggleSwitch5.Checked == true)
            {
                label12.Text = "ON";
            }
            if (guna2ToggleSwitch5.Checked == false)
            {
                label12.Text = "OFF";
            }


            string connectionString1 = DatabaseConfig.ConnectionString;

            using (var connection1 = new SQLiteConnection(connectionString1))
            {
                string query1 = "update yavsett set swigy = '" + label12.Text.ToLower() + "', PendingUpload = '1',updates = '" + currentdate + "',uptimes = '" + currenttime + "' where tt = '1';";
                SQLiteCommand cmmmd1 = new SQLiteCommand(query1, connection1);


                try
                {
                    connection1.Open();
                    cmmmd1.ExecuteNonQuery();

                }
                catch (Exception ex1)
                {
                    MessageBox.Show(ex1.Message);
                }

                connection1.Close();
            }

        }

        /// <summary>
        /// Stores the zomato option with the same label-then-update pattern and the same tt = '1'
        /// row.
        /// </summary>
        private void guna2ToggleSwitch6_CheckedChanged(object sender, EventArgs e)
        {
            DateTime ct = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime currentDate = businessDateManager.GetBusinessDate();
            string currentdate = currentDate.ToString("dd-MM-yyyy");
            string currenttime = ct.ToString("hh:mm:ss tt");
            if (guna2ToggleSwitch6.Checked == true)
            {
                label15.Text = "ON";
            }
            if (guna2ToggleSwitch6.Checked == false)
            {
                label15.Text = "OFF";
            }


            string connectionString1 = DatabaseConfig.ConnectionString;

            using (var connection1 = new SQLiteConnection(connectionString1))
            {
                string query1 = "update yavsett set zomato = '" + label15.Text.ToLower() + "', PendingUpload = '1',updates = '" + currentdate + "',uptimes = '" + currenttime + "' where tt = '1';";
                SQLiteCommand cmmmd1 = new SQLiteCommand(query1, connection1);


                try
                {
                    connection1.Open();
                    cmmmd1.ExecuteNonQuery();

                }
                catch (Exception ex1)
                {
                    MessageBox.Show(ex1.Message);
                }

                connection1.Close();
            }

        }

        /// <summary>
        /// Stores the disc option. Discount and amount are kept as alternatives, and focus moves to
        /// the amount box when one is turned on.
        /// </summary>
        private void guna2ToggleSwitch7_CheckedChanged(object sender, EventArgs e)
        {
            DateTime ct = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime currentDate = businessDateManager.GetBusinessDate();
            string currentdate = currentDate.ToString("dd-MM-yyyy");
            string currenttime = ct.ToString("hh:mm:ss tt");
            if (guna2ToggleSwitch7.Checked == true)
            {
                // Clearing guna2ToggleSwitch8 here means that checking disc from this handler
                // never leaves the amount switch checked at the same time.
                guna2ToggleSwitch8.Checked = false;
                label19.Text = "ON";
            }
            if (guna2ToggleSwitch7.Checked == false)
            {
                label19.Text = "OFF";
            }


            string connectionString1 = DatabaseConfig.ConnectionString;

            using (var connection1 = new SQLiteConnection(connectionString1))
            {
                string query1 = "update yavsett set disc = '" + label19.Text.ToLower() + "', PendingUpload = '1',updates = '" + currentdate + "',uptimes = '" + currenttime + "' where tt = '1';";
                SQLiteCommand cmmmd1 = new SQLiteCommand(query1, connection1);


                try
                {
                    connection1.Open();
                    cmmmd1.ExecuteNonQuery();

                }
                catch (Exception ex1)
                {
                    MessageBox.Show(ex1.Message);
                }

                connection1.Close();
            }
            // Runs after the update so the value field gets focus only when disc is now on, ready
            // for a discount figure and Enter.
            if (label19.Text == "ON")
            {
                guna2TextBox1.Focus();
            }
        }

        /// <summary>
        /// Stores the amount option; it mirrors the disc handler with the roles of the two switches
        /// swapped.
        /// </summary>
        private void guna2ToggleSwitch8_CheckedChanged(object sender, EventArgs e)
        {
            DateTime ct = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime currentDate = businessDateManager.GetBusinessDate();
            string currentdate = currentDate.ToString("dd-MM-yyyy");
            string currenttime = ct.ToString("hh:mm:ss tt");
            if (guna2ToggleSwitch8.Checked == true)
            {
                // Clearing guna2ToggleSwitch7 keeps amount and disc from both showing as checked
                // after amount is turned on.
                guna2ToggleSwitch7.Checked = false;
                label22.Text = "ON";
            }
            if (guna2ToggleSwitch8.Checked == false)
            {
                label22.Text = "OFF";
            }


            string connectionString1 = DatabaseConfig.ConnectionString;

            using (var connection1 = new SQLiteConnection(connectionString1))
            {
                string query1 = "update yavsett set amount = '" + label22.Text.ToLower() + "', PendingUpload = '1',updates = '" + currentdate + "',uptimes = '" + currenttime + "' where tt = '1';";
                SQLiteCommand cmmmd1 = new SQLiteCommand(query1, connection1);


                try
                {
                    connection1.Open();
                    cmmmd1.ExecuteNonQuery();

                }
                catch (Exception ex1)
                {
                    MessageBox.Show(ex1.Message);
                }

                connection1.Close();
            }
            // As with disc, the amount field gets focus only once amount is on.
            if (label22.Text == "ON")
            {
                guna2TextBox1.Focus();
            }
        }

        /// <summary>
        /// Lets only digits and Backspace into the discount box, and saves the box's text when
        /// Enter is pressed. The date and time stamps are built on every key press, but they are
        /// used only on Enter.
        /// </summary>
        private void guna2TextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key that is not a digit or Backspace, Enter included, is marked handled so its
            // character is not inserted. Marking Enter does not stop the save below, which checks
            // the key character separately.
            if (!Char.IsDigit(e.KeyChar) && (e.KeyChar != (char)Keys.Back))
            {
                e.Handled = true;
            }

            DateTime ct = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime currentDate = businessDateManager.GetBusinessDate();
            string currentdate = currentDate.ToString("dd-MM-yyyy");
            string currenttime = ct.ToString("hh:mm:ss tt");
            // Only the carriage return from Enter triggers the write, so typing "15" and then
            // Enter stores "15" in discamt.
            if (e.KeyChar == '\r')
            {
                string connectionString3 = DatabaseConfig.ConnectionString;

                using (var connection3 = new SQLiteConnection(connectionString3))
                {
                    // Unlike the toggle handlers, the amount goes in through the @discamt
                    // parameter, while the stamps and row key are written into the text as in the
                    // other updates.
                    string query3 = "update yavsett set discamt = @discamt, PendingUpload = '1',updates = '" + currentdate + "',uptimes = '" + currenttime + "' where tt = '1';"; SQLiteCommand cmmmd3 = new SQLiteCommand(query3, connection3);
                    // AddWithValue passes the box's text as a string, so an empty box stores an
                    // empty string rather than a number.
                    cmmmd3.Parameters.AddWithValue("@discamt", guna2TextBox1.Text);



                    try
                    {
                        connection3.Open();

                        cmmmd3.ExecuteNonQuery();
                    }
                    catch (Exception ex3)
                    {
                        MessageBox.Show(ex3.Message);
                    }

                    connection3.Close();
                }
            }
        }

        /// <summary>
        /// Stores the copybills option using the same label-then-update pattern.
        /// </summary>
        private void guna2ToggleSwitch9_CheckedChanged(object sender, EventArgs e)
        {
            DateTime ct = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime currentDate = businessDateManager.GetBusinessDate();
            string currentdate = currentDate.ToString("dd-MM-yyyy");
            string currenttime = ct.ToString("hh:mm:ss tt");
            if (guna2ToggleSwitch9.Checked == true)
            {
                label28.Text = "ON";
            }
            if (guna2ToggleSwitch9.Checked == false)
            {
                label28.Text = "OFF";
            }


            string connectionString1 = DatabaseConfig.ConnectionString;

            using (var connection1 = new SQLiteConnection(connectionString1))
            {
                string query1 = "update yavsett set copybills = '" + label28.Text.ToLower() + "', PendingUpload = '1',updates = '" + currentdate + "',uptimes = '" + currenttime + "' where tt = '1';";
                SQLiteCommand cmmmd1 = new SQLiteCommand(query1, connection1);


                try
                {
                    connection1.Open();
                    cmmmd1.ExecuteNonQuery();

                }
                catch (Exception ex1)
                {
                    MessageBox.Show(ex1.Message);
                }

                connection1.Close();
            }
        }

        /// <summary>
        /// Stores the qrcode option and shows or hides guna2GradientPanel22 to match it, before the
        /// database write.
        /// </summary>
        private void guna2ToggleSwitch10_CheckedChanged(object sender, EventArgs e)
        {
            DateTime ct = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime currentDate = businessDateManager.GetBusinessDate();
            string currentdate = currentDate.ToString("dd-MM-yyyy");
            string currenttime = ct.ToString("hh:mm:ss tt");
            if (guna2ToggleSwitch10.Checked == true)
            {
                // The panel's visibility follows the switch on both paths, so it is never left
                // showing while the option is OFF.
                guna2GradientPanel22.Visible = true;
                label31.Text = "ON";
            }
            if (guna2ToggleSwitch10.Checked == false)
            {
                guna2GradientPanel22.Visible = false;
                label31.Text = "OFF";
            }

            string connectionString1 = DatabaseConfig.ConnectionString;

            using (var connection1 = new SQLiteConnection(connectionString1))
            {
                string query1 = "update yavsett set qrcode = '" + label31.Text.ToLower() + "', PendingUpload = '1',updates = '" + currentdate + "',uptimes = '" + currenttime + "' where tt = '1';";
                SQLiteCommand cmmmd1 = new SQLiteCommand(query1, connection1);


                try
                {
                    connection1.Open();
                    cmmmd1.ExecuteNonQuery();

                }
                catch (Exception ex1)
                {
                    MessageBox.Show(ex1.Message);
                }

                connection1.Close();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Stores the kot option using the same label-then-update pattern on the tt = '1' row.
        /// </summary>
        private void guna2ToggleSwitch11_CheckedChanged(object sender, EventArgs e)
        {
            DateTime ct = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime currentDate = businessDateManager.GetBusinessDate();
            string currentdate = currentDate.ToString("dd-MM-yyyy");
            string currenttime = ct.ToString("hh:mm:ss tt");
            if (guna2ToggleSwitch11.Checked == true)
            {
                label38.Text = "ON";
            }
            if (guna2ToggleSwitch11.Checked == false)
            {
                label38.Text = "OFF";
            }


            string connectionString1 = DatabaseConfig.ConnectionString;

            using (var connection1 = new SQLiteConnection(connectionString1))
            {
                string query1 = "update yavsett set kot = '" + label38.Text.ToLower() + "', PendingUpload = '1',updates = '" + currentdate + "',uptimes = '" + currenttime + "' where tt = '1';";
                SQLiteCommand cmmmd1 = new SQLiteCommand(query1, connection1);


                try
                {
                    connection1.Open();
                    cmmmd1.ExecuteNonQuery();

                }
                catch (Exception ex1)
                {
                    MessageBox.Show(ex1.Message);
                }

                connection1.Close();
            }
        }

        private void guna2ToggleSwitch12_CheckedChanged(object sender, EventArgs e)
        {
            DateTime ct = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime currentDate = businessDateManager.GetBusinessDate();
            string currentdate = currentDate.ToString("dd-MM-yyyy");
            string currenttime = ct.ToString("hh:mm:ss tt");
        }

        private void guna2ToggleSwitch13_CheckedChanged(object sender, EventArgs e)
        {
            DateTime ct = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime currentDate = businessDateManager.GetBusinessDate();
            string currentdate = currentDate.ToString("dd-MM-yyyy");
            string currenttime = ct.ToString("hh:mm:ss tt");
        }

        /// <summary>
        /// Stores the void option; the column name is written as-is into the update text.
        /// </summary>
        private void guna2ToggleSwitch14_CheckedChanged(object sender, EventArgs e)
        {
            DateTime ct = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime currentDate = businessDateManager.GetBusinessDate();
            string currentdate = currentDate.ToString("dd-MM-yyyy");
            string currenttime = ct.ToString("hh:mm:ss tt");
            if (guna2ToggleSwitch14.Checked == true)
            {
                label51.Text = "ON";
            }
            if (guna2ToggleSwitch14.Checked == false)
            {
                label51.Text = "OFF";
            }


            string connectionString1 = DatabaseConfig.ConnectionString;

            using (var connection1 = new SQLiteConnection(connectionString1))
            {
                string query1 = "update yavsett set void = '" + label51.Text.ToLower() + "', PendingUpload = '1',updates = '" + currentdate + "',uptimes = '" + currenttime + "' where tt = '1';";
                SQLiteCommand cmmmd1 = new SQLiteCommand(query1, connection1);


                try
                {
                    connection1.Open();
                    cmmmd1.ExecuteNonQuery();

                }
                catch (Exception ex1)
                {
                    MessageBox.Show(ex1.Message);
                }

                connection1.Close();
            }
        }

        /// <summary>
        /// Stores the settl option using the same label-then-update pattern.
        /// </summary>
        private void guna2ToggleSwitch15_CheckedChanged(object sender, EventArgs e)
        {
            DateTime ct = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime currentDate = businessDateManager.GetBusinessDate();
            string currentdate = currentDate.ToString("dd-MM-yyyy");
            string currenttime = ct.ToString("hh:mm:ss tt");
            if (guna2ToggleSwitch15.Checked == true)
            {
                label54.Text = "ON";
            }
            if (guna2ToggleSwitch15.Checked == false)
            {
                label54.Text = "OFF";
            }


            string connectionString1 = DatabaseConfig.ConnectionString;

            using (var connection1 = new SQLiteConnection(connectionString1))
            {
                string query1 = "update yavsett set settl = '" + label54.Text.ToLower() + "', PendingUpload = '1',updates = '" + currentdate + "',uptimes = '" + currenttime + "' where tt = '1';";
                SQLiteCommand cmmmd1 = new SQLiteCommand(query1, connection1);


                try
                {
                    connection1.Open();
                    cmmmd1.ExecuteNonQuery();

                }
                catch (Exception ex1)
                {
                    MessageBox.Show(ex1.Message);
                }

                connection1.Close();
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DateTime ct = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime currentDate = businessDateManager.GetBusinessDate();
            string currentdate = currentDate.ToString("dd-MM-yyyy");
            string currenttime = ct.ToString("hh:mm:ss tt");
        }

        private void guna2ToggleSwitch17_CheckedChanged(object sender, EventArgs e)
        {
            DateTime ct = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime currentDate = businessDateManager.GetBusinessDate();
            string currentdate = currentDate.ToString("dd-MM-yyyy");
            string currenttime = ct.ToString("hh:mm:ss tt");
        }

        private void guna2ToggleSwitch18_CheckedChanged(object sender, EventArgs e)
        {
            DateTime ct = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime currentDate = businessDateManager.GetBusinessDate();
            string currentdate = currentDate.ToString("dd-MM-yyyy");
            string currenttime = ct.ToString("hh:mm:ss tt");
        }

        /// <summary>
        /// Stores the prebill option; load reads the same column back into label72 and checks
        /// guna2ToggleSwitch19 when it reads "ON".
        /// </summary>
        private void guna2ToggleSwitch19_CheckedChanged(object sender, EventArgs e)
        {
            DateTime ct = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime currentDate = businessDateManager.GetBusinessDate();
            string currentdate = currentDate.ToString("dd-MM-yyyy");
            string currenttime = ct.ToString("hh:mm:ss tt");
            if (guna2ToggleSwitch19.Checked == true)
            {
                label72.Text = "ON";
            }
            if (guna2ToggleSwitch19.Checked == false)
            {
                label72.Text = "OFF";
            }


            string connectionString1 = DatabaseConfig.ConnectionString;

            using (var connection1 = new SQLiteConnection(connectionString1))
            {
                string query1 = "update yavsett set prebill = '" + label72.Text.ToLower() + "', PendingUpload = '1',updates = '" + currentdate + "',uptimes = '" + currenttime + "' where tt = '1';";
                SQLiteCommand cmmmd1 = new SQLiteCommand(query1, connection1);


                try
                {
                    connection1.Open();
                    cmmmd1.ExecuteNonQuery();

                }
                catch (Exception ex1)
                {
                    MessageBox.Show(ex1.Message);
                }

                connection1.Close();
            }
        }

        private void guna2ToggleSwitch20_CheckedChanged(object sender, EventArgs e)
        {
            DateTime ct = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime currentDate = businessDateManager.GetBusinessDate();
            string currentdate = currentDate.ToString("dd-MM-yyyy");
            string currenttime = ct.ToString("hh:mm:ss tt");
        }
    }
}
