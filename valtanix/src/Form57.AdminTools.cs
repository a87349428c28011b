/*
 * Admin-settings handlers: switches and combo boxes write their state straight into the settings
 * tables yavsett and billsettings, and buttons open other forms through Form146.Instance.ShowForm.
 * A password check gates the password-change and checkbox controls, and the adminuser field links
 * these flows: either verification handler fills it from the admin table, and the password save
 * then updates the row with that user name, so verification must run before saving. The systemtype
 * field gates the on-screen numpad and button sounds, and Numpad and closnumpad share one keypad
 * through KeyboardManager. RenumberBills renumbers bill rows from two tables per date and rekeys
 * their report rows inside the caller's transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;
using static System.Net.Mime.MediaTypeNames;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using Guna.UI2.WinForms;
using Application = System.Windows.Forms.Application;
using Control = System.Windows.Forms.Control;
using System.Data.OleDb;
using System.Globalization;

namespace valtanix
{
    public partial class Form57 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Mirrors the switch into label6 and stores the label's lower-cased text, so the alwaysQR
        /// column holds "on" or "off", together with the moment of change.
        /// </summary>
        private void guna2ToggleSwitch2_CheckedChanged_1(object sender, EventArgs e)
        {
            DateTime currentDateTime = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            // The stored date comes from BusinessDateManager rather than the calendar, while the
            // time comes from the wall clock, so the two values can come from different days.
            DateTime businessDate = businessDateManager.GetBusinessDate();
            string tradeDate = businessDate.ToString("dd-MM-yyyy");
            // "hh:mm:ss tt" gives a 12-hour time with the current culture's AM/PM designator, for
            // example 2:05 PM becomes "02:05:00 PM".
            string Times = currentDateTime.ToString("hh:mm:ss tt");
            if (guna2ToggleSwitch2.Checked)
            {
                label6.Text = "ON";
            }
            if (!guna2ToggleSwitch2.Checked)
            {
                label6.Text = "OFF";
            }
            SQLiteConnection billing11 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // Only the yavsett row whose tt is '1' is updated; if no such row exists,
            // ExecuteNonQuery returns 0 and nothing reports it.
            SQLiteCommand upbalce1 = new SQLiteCommand("update yavsett set alwaysQR = @alwaysQR,updates = @updates,uptimes = @uptimes where tt = '1';", billing11);
            upbalce1.Parameters.AddWithValue("@alwaysQR", label6.Text.ToLower());
            upbalce1.Parameters.AddWithValue("@updates", tradeDate);
            upbalce1.Parameters.AddWithValue("@uptimes", Times);
            try
            {
                // Open sits inside the try, so a missing or locked database only shows the message
                // and the label keeps its new text.
                billing11.Open();
                upbalce1.ExecuteNonQuery();
            }
            catch (Exception ex1)
            {
                System.Windows.Forms.MessageBox.Show(ex1.Message);
            }
            // Close runs after the catch, so the connection is closed whether or not the update
            // failed.
            billing11.Close();
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        /// <summary>
        /// Dims this form with a semi-transparent black overlay form, then shows Form169 modally on
        /// top of it and tears the overlay down when the dialog closes.
        /// </summary>
        private async void guna2Button3_Click(object sender, EventArgs e)
        {
            // Layout stays suspended while the overlay and dialog are built and is resumed just
            // before the overlay is shown.
            this.SuspendLayout();

            // Manual start position lets the Location set here take effect;
            // PointToScreen(Point.Empty) converts the client origin to screen coordinates, so the
            // overlay covers exactly the client area.
            Form overlay = new Form
            {
                StartPosition = FormStartPosition.Manual,
                FormBorderStyle = FormBorderStyle.None,
                Opacity = 0.35,
                BackColor = Color.Black,
                Size = this.ClientSize,
                Location = this.PointToScreen(Point.Empty),
                ShowInTaskbar = false,
                Owner = this
            };

            // Only moves are tracked; the overlay's size is taken once from ClientSize and does
            // not follow a later resize.
            EventHandler syncOverlay = (s, ev) =>
            {
                overlay.Location = this.PointToScreen(Point.Empty);
            };
            this.LocationChanged += syncOverlay;

            overlay.TopMost = true;

            using (Form169 dlg = new Form169(this))
            {
                // Owning the dialog by the overlay keeps it above the dimmed layer, and
                // CenterParent places it relative to that owner.
                dlg.Owner = overlay;
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.TopMost = true;
                dlg.ShowInTaskbar = false;

                this.ResumeLayout(false);

                overlay.Show();

                // ShowDialog blocks until Form169 closes, so the clean-up below runs only after
                // the dialog is dismissed.
                dlg.ShowDialog();

                // The handler is detached before the overlay is disposed, otherwise a later move
                // of this form would set Location on a disposed form.
                this.LocationChanged -= syncOverlay;
                overlay.Dispose();
            }
        }
        private void guna2Button4_Click(object sender, EventArgs e)
        {
            // The auto-delete day count is saved only while guna2ToggleSwitch3 is on.
            if (!guna2ToggleSwitch3.Checked)
            {
                MessageBox.Show("Please enable the Data Erase option first to continue.", "Fenrarex POS", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SQLiteConnection billi11Con = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // The UPDATE has no WHERE clause, so every row of billsettings receives the new day
            // count.
            SQLiteCommand billi11cmd = new SQLiteCommand("update billsettings set autodeletdays = @autodeletdays;", billi11Con);
            // The decimal value is stored as text, for example a value of 30 is written as "30".
            billi11cmd.Parameters.AddWithValue("@autodeletdays", guna2NumericUpDown1.Value.ToString());
            try
            {
                billi11Con.Open();
                billi11cmd.ExecuteNonQuery();
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message);
            }
            billi11Con.Close();
            MessageBox.Show("Auto Data Deletion activated successfully.", "Fenrarex POS", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Same pattern as the other settings switches: the label becomes "ON" or "OFF" and its
        /// lower-cased text is written to autodeletonof in every billsettings row.
        /// </summary>
        private void guna2ToggleSwitch3_CheckedChanged_1(object sender, EventArgs e)
        {
            if (guna2ToggleSwitch3.Checked)
            {
                label61.Text = "ON";
            }
            if (!guna2ToggleSwitch3.Checked)
            {
                label61.Text = "OFF";
            }
            SQLiteConnection billi11Con = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand billi11cmd = new SQLiteCommand("update billsettings set autodeletonof = @autodeletonof;", billi11Con);
            billi11cmd.Parameters.AddWithValue("@autodeletonof", label61.Text.ToLower());
            try
            {
                billi11Con.Open();
                billi11cmd.ExecuteNonQuery();
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message);
            }
            billi11Con.Close();
        }
        public void UpdateToggleSwitch()
        {
            // The flag is true only for the duration of the assignment below, which sets the
            // switch from label61's text.
            isProgrammaticToggle = true;
            // Only the exact text "ON" turns the switch on; any other label text turns it off.
            guna2ToggleSwitch3.Checked = (label61.Text == "ON");
            isProgrammaticToggle = false;
        }

        /// <summary>
        /// Stores the bill-hold switch state as "on" or "off" in every billsettings row.
        /// </summary>
        private void guna2ToggleSwitch13_CheckedChanged_1(object sender, EventArgs e)
        {
            DateTime currentDateTime = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime businessDate = businessDateManager.GetBusinessDate();
            string tradeDate = businessDate.ToString("dd-MM-yyyy");
            string Times = currentDateTime.ToString("hh:mm:ss tt");
            if (guna2ToggleSwitch13.Checked)
            {
                label68.Text = "ON";
            }
            if (!guna2ToggleSwitch13.Checked)
            {
                label68.Text = "OFF";
            }
            SQLiteConnection billi11Con = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand billi11cmd = new SQLiteCommand("update billsettings set billhold = @billhold;", billi11Con);
            billi11cmd.Parameters.AddWithValue("@billhold", label68.Text.ToLower());
            try
            {
                billi11Con.Open();
                billi11cmd.ExecuteNonQuery();
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message);
            }
            billi11Con.Close();
        }

        /// <summary>
        /// Verification runs in two steps: the first query takes the UserName of the admin row
        /// matching the typed password, and the second confirms exactly one row matches that user
        /// name and password.
        /// </summary>
        private void guna2Button3_Click_1(object sender, EventArgs e)
        {
            SQLiteConnection ordercon1 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand ordermdcom1 = new SQLiteCommand("select UserName from admin where Passwords = @Passwords;", ordercon1);
            ordermdcom1.Parameters.AddWithValue("@Passwords", guna2TextBox6.Text);
            try
            {
                ordercon1.Open();
                SQLiteDataReader ordmsdr1 = ordermdcom1.ExecuteReader();
                // When several admins share the password, the loop leaves the last row's name in
                // adminuser; when none match, adminuser keeps whatever value it had before.
                while (ordmsdr1.Read())
                {
                    adminuser = ordmsdr1["UserName"].ToString();
                }
            }
            catch (Exception el)
            {
                System.Windows.Forms.MessageBox.Show(el.Message);
            }
            ordercon1.Close();
            SQLiteConnection ordercon = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand ordermdcom = new SQLiteCommand(" SELECT * FROM admin where UserName = @UserName and Passwords = @Passwords;", ordercon);
            ordermdcom.Parameters.AddWithValue("@UserName", adminuser);
            ordermdcom.Parameters.AddWithValue("@Passwords", guna2TextBox6.Text);
            try
            {
                ordercon.Open();
                SQLiteDataReader ordmsdr = ordermdcom.ExecuteReader();
                int neru = 0;
                while (ordmsdr.Read())
                {
                    neru += 1;
                }
                // Exactly one matching row reveals the new-password fields and the save button;
                // zero or several rows fall to the error branch.
                if (neru == 1)
                {
                    guna2TextBox4.Visible = true;
                    guna2TextBox5.Visible = true;
                    guna2Button1.Visible = true;
                }
                else
                {
                    // On failure the box gets a red border and is cleared and refocused for
                    // another try.
                    guna2TextBox6.BorderColor = Color.FromArgb(225, 29, 72);
                    System.Windows.Forms.MessageBox.Show("The UserName and Passwords is InCorrect!", "Fenrarex", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    guna2TextBox6.Text = "";
                    guna2TextBox6.Focus();
                }
                ordercon.Close();
            }
            catch (Exception ex8)
            {
                System.Windows.Forms.MessageBox.Show(ex8.Message, "Fenrarex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Saving a new password requires both fields non-blank and equal, and writes to the admin
        /// row named by adminuser, which only the verification handlers set.
        /// </summary>
        private void guna2Button1_Click_1(object sender, EventArgs e)
        {
            // Check if TextBoxes are empty
            if (string.IsNullOrWhiteSpace(guna2TextBox4.Text) || string.IsNullOrWhiteSpace(guna2TextBox5.Text))
            {
                MessageBox.Show("Please Enter Your New Password and Confirm Password.", "Fenrarex POS", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;  // Stop execution if any TextBox is empty
            }

            // Check if New Password and Confirm Password match
            if (guna2TextBox4.Text != guna2TextBox5.Text)
            {
                MessageBox.Show("New Password and Confirm Password do not match. Please check and try again.", "Fenrarex POS", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;  // Stop execution if passwords don't match
            }
            // Establish the database connection
            using (SQLiteConnection connection = new SQLiteConnection(DatabaseConfig.ConnectionString))
            {
                try
                {
                    connection.Open();

                    // Prepare the SQL query to update the password in the admin table
                    string query = @"UPDATE admin 
                         SET Passwords = @Password 
                         WHERE UserName = @UserName;";

                    using (SQLiteCommand command = new SQLiteCommand(query, connection))
                    {
                        // Add parameters to the query to prevent SQL injection
                        command.Parameters.AddWithValue("@Password", guna2TextBox4.Text);
                        // adminuser holds the name from the most recent verification, so running
                        // the other verification handler in between changes which row is updated.
                        command.Parameters.AddWithValue("@UserName", adminuser);

                        // Execute the query
                        command.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    // Handle any errors that may occur
                    MessageBox.Show("Error updating password: " + ex.Message);
                    // Returning here skips the hiding below, so the fields stay visible for
                    // another attempt after an error.
                    return;
                }
            }
            // Show a success message
            MessageBox.Show("Password saved successfully", "Fenrarex POS", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Hide password-related fields after saving
            guna2TextBox4.Visible = false;
            guna2TextBox5.Visible = false;
            // With the save button hidden, changing the password again needs a fresh verification,
            // which reveals the fields once more.
            guna2Button1.Visible = false;
        }

        private void guna2TextBox6_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) // Check if Enter key is pressed
            {
                // Enter in the password box raises guna2Button3's Click event, running whatever
                // verification handler is attached to it.
                guna2Button3.PerformClick();
            }
        }

        private void guna2TextBox4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) // Check if Enter key is pressed
            {
                // Enter moves from the new-password box to the confirmation box, whose own Enter
                // handler then triggers the save.
                guna2TextBox5.Focus();
            }
        }

        private void guna2TextBox5_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) // Check if Enter key is pressed
            {
                guna2Button1.PerformClick();  // This will trigger the button click event
            }
        }

        private void guna2TextBox6_Enter(object sender, EventArgs e)
        {
            // Each password box shows the numpad on Enter and closes it on Leave through the pair
            // of methods below.
            Numpad(sender as Control);
        }

        private void guna2TextBox6_Leave(object sender, EventArgs e)
        {
            closnumpad();
        }

        /// <summary>
        /// Shows the shared numeric keypad for the given control, recording that control in
        /// KeyboardFocus.ActiveControl and KeyboardManager.CurrentTextBox first.
        /// </summary>
        public void Numpad(Control tb)
        {
            try
            {

                // The comparison is exact, so only the lower-case value "on" enables the keypad;
                // any other systemtype value makes this a no-op.
                if (systemtype != "on") return;
                if (tb == null || tb.IsDisposed) return;

                // Store what has focus
                KeyboardFocus.ActiveControl = tb;

                // Remember which textbox is currently active
                KeyboardManager.CurrentTextBox = tb;

                // If keypad was disposed accidentally, recreate it
                if (KeyboardManager.NumericKeyboard == null ||
                    KeyboardManager.NumericKeyboard.IsDisposed)
                {
                    // closnumpad disposes the keypad and clears this reference, so the first Enter
                    // after any Leave builds a new keypad here.
                    KeyboardManager.NumericKeyboard = new frmnumkeypad();
                }

                var numKey = KeyboardManager.NumericKeyboard;

                // Show is skipped when the keypad is already visible; when called, it makes this
                // form the keypad's owner.
                if (!numKey.Visible)
                    numKey.Show(this);

                // Positioning happens on every call, so focusing a different box moves the keypad
                // next to it.
                KeypadPositionHelper.ShowKeypad(numKey, tb);

                numKey.BringToFront();
                numKey.Activate();
            }
            catch (Exception ex)
            {
                // Errors show the full exception text, including the stack trace, rather than
                // rethrowing.
                MessageBox.Show("Numpad error:\n" + ex.ToString());
            }
        }

        // Close/hide keypad
        public void closnumpad()
        {
            try
            {
                // Closing follows the same systemtype gate as opening, so with the gate off
                // neither method touches the keypad.
                if (systemtype != "on") return;

                var numKey = KeyboardManager.NumericKeyboard;
                if (numKey != null && !numKey.IsDisposed)
                {
                    numKey.Hide();
                    numKey.Dispose(); // fully destroy so it cannot override focus
                }

                // Clearing the shared reference runs even when no keypad existed, leaving
                // KeyboardManager.NumericKeyboard null after every call that passes the gate.
                KeyboardManager.NumericKeyboard = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show("closnumpad error:\n" + ex.ToString());
            }
        }
        private void guna2TextBox4_Enter(object sender, EventArgs e)
        {
            Numpad(sender as Control);
        }

        private void guna2TextBox5_Enter(object sender, EventArgs e)
        {
            Numpad(sender as Control);
        }

        private void guna2TextBox4_Leave(object sender, EventArgs e)
        {
            closnumpad();
        }

        private void guna2TextBox5_Leave(object sender, EventArgs e)
        {
            closnumpad();
        }

        private void guna2GradientButton30_Click(object sender, EventArgs e)
        {
            // itemty chooses between Form22 for "on" and Form19 for "off"; any other value opens
            // nothing, and no button sound is played here.
            if (itemty == "on")
            {
                Form146.Instance.ShowForm(new Form22());
            }
            if (itemty == "off")
            {
                Form146.Instance.ShowForm(new Form19());
            }
        }

        /// <summary>
        /// Each navigation button plays a sound only when systemtype is "on" and then passes a new
        /// form instance to Form146.Instance.ShowForm, so every click creates a fresh form.
        /// </summary>
        private void guna2GradientButton32_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form21());
        }

        private void guna2GradientButton33_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form23());
        }

        private void guna2GradientButton31_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form65());
        }

        private void guna2GradientButton34_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form26());
        }

        private void guna2GradientButton35_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form28());
        }

        private void guna2GradientButton36_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form140());
        }

        private void guna2GradientButton37_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form45());
        }

        private void guna2GradientButton38_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form55());
        }

        private void guna2GradientButton39_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form86());
        }

        private void guna2GradientButton40_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form88());
        }

        private void guna2GradientButton41_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form98());
        }

        private void guna2GradientButton42_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form100());
        }

        private void guna2GradientButton43_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form105());
        }

        /// <summary>
        /// Stores the reports-hide switch state as "on" or "off" in every billsettings row.
        /// </summary>
        private void guna2ToggleSwitch17_CheckedChanged_1(object sender, EventArgs e)
        {
            if (guna2ToggleSwitch17.Checked)
            {
                label5.Text = "ON";
            }
            if (!guna2ToggleSwitch17.Checked)
            {
                label5.Text = "OFF";
            }
            SQLiteConnection billi11Con = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand billi11cmd = new SQLiteCommand("update billsettings set reportshide = @reportshide;", billi11Con);
            billi11cmd.Parameters.AddWithValue("@reportshide", label5.Text.ToLower());
            try
            {
                billi11Con.Open();
                billi11cmd.ExecuteNonQuery();
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message);
            }
            billi11Con.Close();
        }

        /// <summary>
        /// Same two-step password check as guna2Button3_Click_1, but on guna2TextBox7; success
        /// reveals the three checkboxes and guna2Button5, and it overwrites the shared adminuser
        /// field.
        /// </summary>
        private void guna2Button6_Click(object sender, EventArgs e)
        {
            SQLiteConnection ordercon1 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand ordermdcom1 = new SQLiteCommand("select UserName from admin where Passwords = @Passwords;", ordercon1);
            ordermdcom1.Parameters.AddWithValue("@Passwords", guna2TextBox7.Text);
            try
            {
                ordercon1.Open();
                SQLiteDataReader ordmsdr1 = ordermdcom1.ExecuteReader();
                while (ordmsdr1.Read())
                {
                    adminuser = ordmsdr1["UserName"].ToString();
                }
            }
            catch (Exception el)
            {
                MessageBox.Show(el.Message);
            }
            ordercon1.Close();
            SQLiteConnection ordercon = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand ordermdcom = new SQLiteCommand(" SELECT * FROM admin where UserName = @UserName and Passwords = @Passwords;", ordercon);
            ordermdcom.Parameters.AddWithValue("@UserName", adminuser);
            ordermdcom.Parameters.AddWithValue("@Passwords", guna2TextBox7.Text);
            try
            {
                ordercon.Open();
                SQLiteDataReader ordmsdr = ordermdcom.ExecuteReader();
                int neru = 0;
                while (ordmsdr.Read())
                {
                    neru += 1;
                }
                if (neru == 1)
                {
                    guna2CheckBox1.Visible = true;
                    guna2CheckBox2.Visible = true;
                    guna2CheckBox3.Visible = true;
                    guna2Button5.Visible = true;
                }
                else
                {
                    guna2TextBox7.BorderColor = Color.FromArgb(225, 29, 72);
                    System.Windows.Forms.MessageBox.Show("The UserName and Passwords is InCorrect!", "Fenrarex", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    guna2TextBox7.Text = "";
                    guna2TextBox7.Focus();
                }
                ordercon.Close();
            }
            catch (Exception ex8)
            {
                MessageBox.Show(ex8.Message, "Fenrarex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        // Method to renumber records for the billno, ordered by date and starting with 1 for each date
        private void RenumberBills(SQLiteConnection con, SQLiteTransaction transaction)
        {
            // Convert the selected date range to a format that SQLite understands (YYYY-MM-DD)
            string fromDate = ConvertToSQLiteDate(dateTimePicker1);
            // Both bounds are formatted as yyyy-MM-dd and used inclusively by BETWEEN; if the end
            // date is earlier than the start, no row matches and the method returns at the empty
            // check.
            string toDate = ConvertToSQLiteDate(dateTimePicker2);

            // Holds one entry per bill row in range, carrying its source table and rowid so each
            // later update can target that exact row.
            List<BillNumberRow> rowsToUpdate = new List<BillNumberRow>();

            // Fetch the date, billno, tt, and rowid for all rows within the selected date range,
            // including old data from billolddata. Older operation date data stays in both tables.
            string selectQuery = @"
            SELECT TableName, DateKey, billno, tt, rid
            FROM
            (
                SELECT
                    'bills' AS TableName,
                    date(substr(Dates,7,4) || '-' ||
                         substr(Dates,4,2) || '-' ||
                         substr(Dates,1,2)) AS DateKey,
                    billno,
                    tt,
                    rowid AS rid
                FROM bills

                UNION ALL

                SELECT
                    'billolddata' AS TableName,
                    date(substr(Dates,7,4) || '-' ||
                         substr(Dates,4,2) || '-' ||
                         substr(Dates,1,2)) AS DateKey,
                    billno,
                    tt,
                    rowid AS rid
                FROM billolddata
            ) AS allbills

            WHERE DateKey IS NOT NULL
            AND DateKey BETWEEN date(@fromDate) AND date(@toDate)

            ORDER BY DateKey ASC, CAST(COALESCE(tt, rid) AS INTEGER) ASC, TableName ASC;";

            // The query rebuilds each dd-MM-yyyy Dates value as yyyy-MM-dd by position, for
            // example "07-03-2024" becomes "2024-03-07"; an unpadded value such as "5-3-2024"
            // yields NULL from date() and is excluded. Rows sort by date, then by tt cast to
            // integer, falling back to rowid when tt is NULL, and at a tie 'billolddata' sorts
            // before 'bills'.
            using (SQLiteCommand cmd = new SQLiteCommand(selectQuery, con, transaction))
            {
                cmd.Parameters.AddWithValue("@fromDate", fromDate);
                cmd.Parameters.AddWithValue("@toDate", toDate);

                using (SQLiteDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        // A NULL billno becomes an empty string and a NULL tt becomes 0; such rows
                        // are still renumbered but skip the report steps.
                        rowsToUpdate.Add(new BillNumberRow
                        {
                            TableName = rdr["TableName"].ToString(),
                            DateKey = rdr["DateKey"].ToString(),
                            OldBillNo = rdr["billno"] == DBNull.Value ? "" : rdr["billno"].ToString().Trim(),
                            TT = rdr["tt"] == DBNull.Value ? 0 : Convert.ToInt64(rdr["tt"]),
                            RowId = Convert.ToInt64(rdr["rid"])
                        });
                    }
                }
            }

            // With nothing in range, no statement is run and the method returns without writing.
            if (rowsToUpdate.Count == 0)
                return;

            // Safety rule: report data has no bill source key. If the same bill number exists
            // on the same date in both bills and billolddata, old and today's report rows cannot be separated safely.
            var duplicateBillDates = rowsToUpdate
                .Where(x => !string.IsNullOrWhiteSpace(x.OldBillNo))
                .GroupBy(x => x.DateKey + "|" + x.OldBillNo)
                .Where(g => g.Count() > 1)
                .ToList();

            // The key joins date and old number across both tables, so bill 12 on one date in both
            // bills and billolddata, or twice in one table, gives a group of two; up to here only
            // reads have run, so the throw happens before any write.
            if (duplicateBillDates.Count > 0)
            {
                throw new Exception("Duplicate bill number and date found in bills/billolddata. Cannot safely identify the matching report records. Please check the duplicate bill numbers first.");
            }

            // Calculate the new billno starting from 1 for each date
            string previousDate = "";
            // Because rows arrive sorted by date, each date's rows are contiguous and the counter
            // restarts at each new date, for example dates A, A, B receive 1, 2, 1.
            long nextBillNo = 0;

            foreach (BillNumberRow row in rowsToUpdate)
            {
                if (previousDate != row.DateKey)
                {
                    previousDate = row.DateKey;
                    nextBillNo = 1;
                }
                else
                {
                    nextBillNo += 1;
                }

                row.NewBillNo = nextBillNo.ToString();
                // Each row gets its own placeholder, a GUID in "N" format (32 hex digits) after
                // the prefix, so later updates by placeholder hit only that row's report lines.
                row.TempInvoice = "__TEMP_" + Guid.NewGuid().ToString("N");
            }

            // First change matching report Invoice rows to temporary values.
            // This prevents collisions such as old 1->2 while another old 2 also exists.
            foreach (BillNumberRow row in rowsToUpdate)
            {
                // Rows without an old number have no report lines to match and are skipped in this
                // step.
                if (string.IsNullOrWhiteSpace(row.OldBillNo))
                    continue;

                // The command text holds two statements, one per report table, and matches on the
                // trimmed Invoice and the same converted date. Moving to placeholders first keeps
                // sets apart: if bills 2 and 3 become 1 and 2, writing 2 straight into bill 3's
                // report lines before bill 2's moved would merge the two sets.
                string tempReportQuery = @"
            UPDATE reports
            SET Invoice = @tempInvoice
            WHERE TRIM(COALESCE(Invoice, '')) = @oldBillNo
            AND date(substr(Dates,7,4) || '-' ||
                     substr(Dates,4,2) || '-' ||
                     substr(Dates,1,2)) = date(@billDate);

            UPDATE reportsolddata
            SET Invoice = @tempInvoice
            WHERE TRIM(COALESCE(Invoice, '')) = @oldBillNo
            AND date(substr(Dates,7,4) || '-' ||
                     substr(Dates,4,2) || '-' ||
                     substr(Dates,1,2)) = date(@billDate);";

                using (SQLiteCommand cmd = new SQLiteCommand(tempReportQuery, con, transaction))
                {
                    cmd.Parameters.AddWithValue("@tempInvoice", row.TempInvoice);
                    cmd.Parameters.AddWithValue("@oldBillNo", row.OldBillNo);
                    cmd.Parameters.AddWithValue("@billDate", row.DateKey);
                    cmd.ExecuteNonQuery();
                }
            }

            // Now update the bill number in its original row.
            // Strong rule: update only that exact row. Do not update every row with the same date.
            foreach (BillNumberRow row in rowsToUpdate)
            {
                // TableName comes only from the two literals in the select, so the interpolated
                // name is always bills or billolddata.
                string updateQuery = $@"
                UPDATE {row.TableName}
                SET billno = @newBillNo
                WHERE rowid = @rowId
                AND date(substr(Dates,7,4) || '-' ||
                         substr(Dates,4,2) || '-' ||
                         substr(Dates,1,2)) = date(@billDate);";

                using (SQLiteCommand cmd = new SQLiteCommand(updateQuery, con, transaction))
                {
                    cmd.Parameters.AddWithValue("@newBillNo", row.NewBillNo);
                    cmd.Parameters.AddWithValue("@rowId", row.RowId);
                    cmd.Parameters.AddWithValue("@billDate", row.DateKey);

                    // The rowid pins the row and the date condition confirms it still has the date
                    // it was read with.
                    int affectedRows = cmd.ExecuteNonQuery();

                    // Zero or several affected rows abort the method with the table, rowid and
                    // date in the message.
                    if (affectedRows != 1)
                    {
                        throw new Exception("Bill update failed. Table: " + row.TableName +
                            ", RowId: " + row.RowId +
                            ", Date: " + row.DateKey);
                    }
                }
            }

            // Finally place final report Invoice values from temporary values to new bill numbers.
            foreach (BillNumberRow row in rowsToUpdate)
            {
                // Each placeholder is swapped for its row's new number in both report tables; a
                // placeholder that matched no report lines changes nothing.
                string finalReportQuery = @"
            UPDATE reports
            SET Invoice = @newBillNo
            WHERE Invoice = @tempInvoice;

            UPDATE reportsolddata
            SET Invoice = @newBillNo
            WHERE Invoice = @tempInvoice;";

                // Every command uses the connection and transaction passed in; the method neither
                // commits nor rolls back, leaving that to the caller.
                using (SQLiteCommand cmd = new SQLiteCommand(finalReportQuery, con, transaction))
                {
                    cmd.Parameters.AddWithValue("@newBillNo", row.NewBillNo);
                    cmd.Parameters.AddWithValue("@tempInvoice", row.TempInvoice);
                    cmd.ExecuteNonQuery();
                }
            }
        }


        // Method to convert a date string to the SQLite format (YYYY-MM-DD)
        private string ConvertToSQLiteDate(string inputDate)
        {
            DateTime parsedDate;

            // Parsing is exact under the invariant culture; "d-M-yyyy" accepts one or two digits,
            // so "7-3-2024" and "07-03-2024" both give "2024-03-07", while "2024/03/07" or a value
            // with a time part fails.
            string[] formats = new string[]
            {
        "dd-MM-yyyy",
        "d-M-yyyy",
        "yyyy-MM-dd"
            };

            if (DateTime.TryParseExact(inputDate, formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedDate))
            {
                return parsedDate.ToString("yyyy-MM-dd");
            }

            // Any unparseable input, including an empty string, ends in this exception carrying
            // the original text.
            throw new Exception("Invalid date: " + inputDate);
        }

        private void guna2TextBox7_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) // Check if Enter key is pressed
            {
                // Enter in this password box raises guna2Button6's Click, running the
                // checkbox-unlock verification.
                guna2Button6.PerformClick();
            }
        }

        private void guna2TextBox7_Enter(object sender, EventArgs e)
        {
            // Shows the numpad on focus and closes it on Leave, like the other password boxes.
            Numpad(sender as Control);
        }

        private void guna2TextBox7_Leave(object sender, EventArgs e)
        {
            closnumpad();
        }

        /// <summary>
        /// Stores the KOT-reprint switch state as "on" or "off" in every billsettings row.
        /// </summary>
        private void guna2ToggleSwitch18_CheckedChanged_1(object sender, EventArgs e)
        {
            if (guna2ToggleSwitch18.Checked)
            {
                label47.Text = "ON";
            }
            if (!guna2ToggleSwitch18.Checked)
            {
                label47.Text = "OFF";
            }
            SQLiteConnection billi11Con = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand billi11cmd = new SQLiteCommand("update billsettings set kotreprint = @kotreprint;", billi11Con);
            billi11cmd.Parameters.AddWithValue("@kotreprint", label47.Text.ToLower());
            try
            {
                billi11Con.Open();
                billi11cmd.ExecuteNonQuery();
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message);
            }
            billi11Con.Close();
        }

        /// <summary>
        /// Stores the bill-reprint switch state as "on" or "off" in every billsettings row.
        /// </summary>
        private void guna2ToggleSwitch20_CheckedChanged_1(object sender, EventArgs e)
        {
            if (guna2ToggleSwitch20.Checked)
            {
                label71.Text = "ON";
            }
            if (!guna2ToggleSwitch20.Checked)
            {
                label71.Text = "OFF";
            }
            SQLiteConnection billi11Con = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand billi11cmd = new SQLiteCommand("update billsettings set billreprint = @billreprint;", billi11Con);
            billi11cmd.Parameters.AddWithValue("@billreprint", label71.Text.ToLower());
            try
            {
                billi11Con.Open();
                billi11cmd.ExecuteNonQuery();
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message);
            }
            billi11Con.Close();
        }

        /// <summary>
        /// The selected printer's display text is written to kotprinter in every billsettings row,
        /// on any selection change, including one made from code.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            SQLiteConnection billi11Con = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand billi11cmd = new SQLiteCommand("update billsettings set kotprinter = @kotprinter;", billi11Con);
            billi11cmd.Parameters.AddWithValue("@kotprinter", comboBox2.Text);
            try
            {
                billi11Con.Open();
                billi11cmd.ExecuteNonQuery();
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message);
            }
            billi11Con.Close();
        }

        private void comboBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key press handled drops typed characters, so the text changes through
            // list selection.
            e.Handled = true;
        }

        private void comboBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Same as the KOT printer handler, but for the billprinter column.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            SQLiteConnection billi11Con = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand billi11cmd = new SQLiteCommand("update billsettings set billprinter = @billprinter;", billi11Con);
            billi11cmd.Parameters.AddWithValue("@billprinter", comboBox1.Text);
            try
            {
                billi11Con.Open();
                billi11cmd.ExecuteNonQuery();
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message);
            }
            billi11Con.Close();
        }
    }
}
