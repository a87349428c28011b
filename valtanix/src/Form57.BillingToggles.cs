/*
 * Saves Form57's billing and printing options to the local SQLite database as the user flips
 * toggle switches, edits fields or presses buttons. Most toggle handlers follow one path: they
 * mirror the switch into a companion label as "ON" or "OFF", then write the lowercased label text
 * into one column of the yavsett row whose tt is '1', set PendingUpload to '1' and stamp the
 * business date and clock time. A few handlers write to billsettings instead, with no row filter
 * and no stamps. The codes and rates switches clear each other, and a QR button stores QR text in
 * settings and renders a code. The bill quantity and discount fields are saved with the same
 * stamps, and each handler opens its own connection and shows any database error in a message box
 * instead of rethrowing it.
 */
using Guna.UI2.WinForms;
using Newtonsoft.Json;
using QRCoder;
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Management;
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form57 : Form
    {
                /// <summary>
                /// Saves the ratecha option. The label text is set first and the SQL is built from
                /// it, so the label, not the switch, supplies the value that reaches the database:
                /// checked gives label "ON" and column value 'on', unchecked gives "OFF" and 'off'.
                /// </summary>
                private void guna2ToggleSwitch21_CheckedChanged(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            // The date stamp comes from BusinessDateManager.GetBusinessDate while the time stamp
            // comes from DateTime.Now, so updates and uptimes need not come from the same clock;
            // every stamped write in this form pairs them this way.
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime today = businessDateManager.GetBusinessDate();
            // Both stamps are stored as text exactly as formatted: day, month and four-digit year
            // joined by hyphens, and a 12-hour time with an AM/PM designator. Anything that reads
            // updates and uptimes back must parse these exact formats.
            string sdate = today.ToString("dd-MM-yyyy");
            string time = now.ToString("hh:mm:ss tt");
            // The two checks are opposites, so each call sets the label to exactly one of the two
            // values.
            if (guna2ToggleSwitch21.Checked)
            {
                label78.Text = "ON";
            }
            if (!guna2ToggleSwitch21.Checked)
            {
                label78.Text = "OFF";
            }
            SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // PendingUpload = '1' flags the row for a later upload step. The filter tt = '1'
            // limits the write to the row with that key, so if no such row exists the update
            // changes nothing and no error is shown.
            SQLiteCommand cmd = new SQLiteCommand("update yavsett set ratecha = '" + label78.Text.ToLower() + "'"
                + ", PendingUpload = '1',updates = '" + sdate + "',uptimes = '" + time + "' where tt = '1';", con);
            try
            {
                // Open sits inside the try, so a database that cannot be opened is reported
                // through the message box below instead of escaping the event handler.
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // The error is shown and the handler carries on; the switch and label keep their
                // new state even though the row was not updated.
                MessageBox.Show(ex.Message);
            }
            // Runs whether or not the update succeeded; closing a connection that never opened has
            // no effect.
            con.Close();
        }

                /// <summary>
                /// Computes the two stamp strings but reads no control and writes nothing.
                /// </summary>
                private void guna2ToggleSwitch22_CheckedChanged(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime today = businessDateManager.GetBusinessDate();
            string sdate = today.ToString("dd-MM-yyyy");
            string time = now.ToString("hh:mm:ss tt");
        }

        private void guna2ToggleSwitch23_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Like the handler above, it builds the stamp strings and stops there, with no label or
        /// database change.
        /// </summary>
        private void guna2ToggleSwitch23_CheckedChanged_1(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime today = businessDateManager.GetBusinessDate();
            string sdate = today.ToString("dd-MM-yyyy");
            string time = now.ToString("hh:mm:ss tt");
        }

                /// <summary>
                /// Saves the room option the same way as ratecha. label88 becomes "ON" or "OFF",
                /// and its lowercase form goes to yavsett.room along with the upload flag and
                /// stamps.
                /// </summary>
                private void guna2ToggleSwitch24_CheckedChanged(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime today = businessDateManager.GetBusinessDate();
            string sdate = today.ToString("dd-MM-yyyy");
            string time = now.ToString("hh:mm:ss tt");

            if (guna2ToggleSwitch24.Checked)
            {
                label88.Text = "ON";
            }
            if (!guna2ToggleSwitch24.Checked)
            {
                label88.Text = "OFF";
            }
            SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd = new SQLiteCommand("update yavsett set room = '" + label88.Text.ToLower() + "'"
                + ", PendingUpload = '1',updates = '" + sdate + "',uptimes = '" + time + "' where tt = '1';", con);
            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            con.Close();
        }

        /// <summary>
        /// Computes the stamp strings only; no column is written.
        /// </summary>
        private void guna2ToggleSwitch25_CheckedChanged(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime today = businessDateManager.GetBusinessDate();
            string sdate = today.ToString("dd-MM-yyyy");
            string time = now.ToString("hh:mm:ss tt");
        }

        private void guna2ToggleSwitch16_CheckedChanged(object sender, EventArgs e)
        {

        }

                /// <summary>
                /// Saves toubut through label95, following the same label-then-stamped-update path.
                /// </summary>
                private void guna2ToggleSwitch26_CheckedChanged(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime today = businessDateManager.GetBusinessDate();
            string sdate = today.ToString("dd-MM-yyyy");
            string time = now.ToString("hh:mm:ss tt");
            if (guna2ToggleSwitch26.Checked)
            {
                label95.Text = "ON";
            }
            if (!guna2ToggleSwitch26.Checked)
            {
                label95.Text = "OFF";
            }
            SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd = new SQLiteCommand("update yavsett set toubut = '" + label95.Text.ToLower() + "'"
                + ", PendingUpload = '1',updates = '" + sdate + "',uptimes = '" + time + "' where tt = '1';", con);
            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            con.Close();
        }

        private void button3_Click(object sender, EventArgs e)
        {
        }

                /// <summary>
                /// Saves billcont through label102, following the same path.
                /// </summary>
                private void guna2ToggleSwitch27_CheckedChanged(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime today = businessDateManager.GetBusinessDate();
            string sdate = today.ToString("dd-MM-yyyy");
            string time = now.ToString("hh:mm:ss tt");
            if (guna2ToggleSwitch27.Checked)
            {
                label102.Text = "ON";
            }
            if (!guna2ToggleSwitch27.Checked)
            {
                label102.Text = "OFF";
            }
            SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd = new SQLiteCommand("update yavsett set billcont = '" + label102.Text.ToLower() + "'"
                + ", PendingUpload = '1',updates = '" + sdate + "',uptimes = '" + time + "' where tt = '1';", con);
            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            con.Close();
        }

                /// <summary>
                /// Saves mins through label105; for example, unchecking the switch gives label
                /// "OFF" and stores mins = 'off'.
                /// </summary>
                private void guna2ToggleSwitch28_CheckedChanged(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime today = businessDateManager.GetBusinessDate();
            string sdate = today.ToString("dd-MM-yyyy");
            string time = now.ToString("hh:mm:ss tt");
            if (guna2ToggleSwitch28.Checked)
            {
                label105.Text = "ON";
            }
            if (!guna2ToggleSwitch28.Checked)
            {
                label105.Text = "OFF";
            }
            SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd = new SQLiteCommand("update yavsett set mins = '" + label105.Text.ToLower() + "'"
                + ", PendingUpload = '1',updates = '" + sdate + "',uptimes = '" + time + "' where tt = '1';", con);
            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            con.Close();
        }

                /// <summary>
                /// Saves stock through label109, following the same stamped path.
                /// </summary>
                private void guna2ToggleSwitch29_CheckedChanged(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime today = businessDateManager.GetBusinessDate();
            string sdate = today.ToString("dd-MM-yyyy");
            string time = now.ToString("hh:mm:ss tt");
            if (guna2ToggleSwitch29.Checked)
            {
                label109.Text = "ON";
            }
            if (!guna2ToggleSwitch29.Checked)
            {
                label109.Text = "OFF";
            }
            SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd = new SQLiteCommand("update yavsett set stock = '" + label109.Text.ToLower() + "'"
                + ", PendingUpload = '1',updates = '" + sdate + "',uptimes = '" + time + "' where tt = '1';", con);
            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            con.Close();
        }

        /// <summary>
        /// Computes the stamp strings only; nothing is stored.
        /// </summary>
        private void guna2ToggleSwitch30_CheckedChanged(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime today = businessDateManager.GetBusinessDate();
            string sdate = today.ToString("dd-MM-yyyy");
            string time = now.ToString("hh:mm:ss tt");
        }

        private void guna2ToggleSwitch31_CheckedChanged(object sender, EventArgs e)
        {

        }

                /// <summary>
                /// Saves codes through label116 and keeps this switch exclusive with the rates
                /// switch: turning it on sets guna2ToggleSwitch32 off before this handler's own
                /// write.
                /// </summary>
                private void guna2ToggleSwitch31_CheckedChanged_1(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime today = businessDateManager.GetBusinessDate();
            string sdate = today.ToString("dd-MM-yyyy");
            string time = now.ToString("hh:mm:ss tt");

            if (guna2ToggleSwitch31.Checked)
            {
                label116.Text = "ON";
                // When this assignment changes the other switch and raises its CheckedChanged
                // event, guna2ToggleSwitch32_CheckedChanged runs inside this call and writes rates
                // = 'off' before codes = 'on' is written below. Turning this switch off leaves the
                // other one alone.
                guna2ToggleSwitch32.Checked = false;
            }
            if (!guna2ToggleSwitch31.Checked)
            {
                label116.Text = "OFF";
            }
            SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd = new SQLiteCommand("update yavsett set codes = '" + label116.Text.ToLower() + "'"
                + ", PendingUpload = '1',updates = '" + sdate + "',uptimes = '" + time + "' where tt = '1';", con);
            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            con.Close();
        }

                /// <summary>
                /// Mirrors the codes handler for the rates column through label119. Turning rates
                /// on sets guna2ToggleSwitch31 off, which can in turn write codes = 'off'.
                /// </summary>
                private void guna2ToggleSwitch32_CheckedChanged(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime today = businessDateManager.GetBusinessDate();
            string sdate = today.ToString("dd-MM-yyyy");
            string time = now.ToString("hh:mm:ss tt");

            if (guna2ToggleSwitch32.Checked)
            {
                label119.Text = "ON";
                // The nested handler finds its own switch unchecked and so never assigns back.
                // This stops the two handlers from calling each other in a loop; both switches may
                // end up off, but turning one on clears the other.
                guna2ToggleSwitch31.Checked = false;
            }
            if (!guna2ToggleSwitch32.Checked)
            {
                label119.Text = "OFF";
            }
            SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd = new SQLiteCommand("update yavsett set rates = '" + label119.Text.ToLower() + "'"
                + ", PendingUpload = '1',updates = '" + sdate + "',uptimes = '" + time + "' where tt = '1';", con);
            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            con.Close();
        }


        /// <summary>
        /// Saves fixedupiamt through label122, following the same label-then-stamped-update path.
        /// </summary>
        private void guna2ToggleSwitch33_CheckedChanged(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime today = businessDateManager.GetBusinessDate();
            string sdate = today.ToString("dd-MM-yyyy");
            string time = now.ToString("hh:mm:ss tt");
            if (guna2ToggleSwitch33.Checked)
            {
                label122.Text = "ON";
            }
            if (!guna2ToggleSwitch33.Checked)
            {
                label122.Text = "OFF";
            }
            SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd = new SQLiteCommand("update yavsett set fixedupiamt = '" + label122.Text.ToLower() + "'"
                + ", PendingUpload = '1',updates = '" + sdate + "',uptimes = '" + time + "' where tt = '1';", con);
            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            con.Close();
        }

        /// <summary>
        /// Computes the stamp strings and does nothing else.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime today = businessDateManager.GetBusinessDate();
            string sdate = today.ToString("dd-MM-yyyy");
            string time = now.ToString("hh:mm:ss tt");
        }

        /// <summary>
        /// Computes the stamp strings only; no control or row changes.
        /// </summary>
        private void guna2ToggleSwitch35_CheckedChanged(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime today = businessDateManager.GetBusinessDate();
            string sdate = today.ToString("dd-MM-yyyy");
            string time = now.ToString("hh:mm:ss tt");
        }

        private void guna2ToggleSwitch34_CheckedChanged(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime today = businessDateManager.GetBusinessDate();
            string sdate = today.ToString("dd-MM-yyyy");
            string time = now.ToString("hh:mm:ss tt");
        }

                /// <summary>
                /// Saves takeaygst through label134 with the upload flag and stamps.
                /// </summary>
                private void guna2ToggleSwitch36_CheckedChanged(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime today = businessDateManager.GetBusinessDate();
            string sdate = today.ToString("dd-MM-yyyy");
            string time = now.ToString("hh:mm:ss tt");
            if (guna2ToggleSwitch36.Checked)
            {
                label134.Text = "ON";
            }
            if (!guna2ToggleSwitch36.Checked)
            {
                label134.Text = "OFF";
            }
            SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd = new SQLiteCommand("update yavsett set takeaygst = '" + label134.Text.ToLower() + "'"
                + ", PendingUpload = '1',updates = '" + sdate + "',uptimes = '" + time + "' where tt = '1';", con);
            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            con.Close();
        }

                /// <summary>
                /// Saves dineingst through label137 with the upload flag and stamps.
                /// </summary>
                private void guna2ToggleSwitch37_CheckedChanged(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime today = businessDateManager.GetBusinessDate();
            string sdate = today.ToString("dd-MM-yyyy");
            string time = now.ToString("hh:mm:ss tt");
            if (guna2ToggleSwitch37.Checked)
            {
                label137.Text = "ON";
            }
            if (!guna2ToggleSwitch37.Checked)
            {
                label137.Text = "OFF";
            }
            SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd = new SQLiteCommand("update yavsett set dineingst = '" + label137.Text.ToLower() + "'"
                + ", PendingUpload = '1',updates = '" + sdate + "',uptimes = '" + time + "' where tt = '1';", con);
            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            con.Close();
        }

                /// <summary>
                /// Saves pickupgst through label140 with the upload flag and stamps.
                /// </summary>
                private void guna2ToggleSwitch38_CheckedChanged(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime today = businessDateManager.GetBusinessDate();
            string sdate = today.ToString("dd-MM-yyyy");
            string time = now.ToString("hh:mm:ss tt");
            if (guna2ToggleSwitch38.Checked)
            {
                label140.Text = "ON";
            }
            if (!guna2ToggleSwitch38.Checked)
            {
                label140.Text = "OFF";
            }
            SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd = new SQLiteCommand("update yavsett set pickupgst = '" + label140.Text.ToLower() + "'"
                + ", PendingUpload = '1',updates = '" + sdate + "',uptimes = '" + time + "' where tt = '1';", con);
            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            con.Close();
        }



                /// <summary>
                /// Saves prebivoidkot through label143 with the upload flag and stamps.
                /// </summary>
                private void guna2ToggleSwitch39_CheckedChanged(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime today = businessDateManager.GetBusinessDate();
            string sdate = today.ToString("dd-MM-yyyy");
            string time = now.ToString("hh:mm:ss tt");
            if (guna2ToggleSwitch39.Checked)
            {
                label143.Text = "ON";
            }
            if (!guna2ToggleSwitch39.Checked)
            {
                label143.Text = "OFF";
            }
            SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd = new SQLiteCommand("update yavsett set prebivoidkot = '" + label143.Text.ToLower() + "'"
                + ", PendingUpload = '1',updates = '" + sdate + "',uptimes = '" + time + "' where tt = '1';", con);
            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            con.Close();
        }

                /// <summary>
                /// Saves deparIDon through label146, but into billsettings rather than yavsett.
                /// Although the stamp strings are computed above, this write uses neither them nor
                /// PendingUpload.
                /// </summary>
                private void guna2ToggleSwitch40_CheckedChanged(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime today = businessDateManager.GetBusinessDate();
            string sdate = today.ToString("dd-MM-yyyy");
            string time = now.ToString("hh:mm:ss tt");
            if (guna2ToggleSwitch40.Checked)
            {
                label146.Text = "ON";
            }
            if (!guna2ToggleSwitch40.Checked)
            {
                label146.Text = "OFF";
            }
            SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // There is no WHERE clause, so every row of billsettings receives the same 'on' or
            // 'off' value.
            SQLiteCommand cmd = new SQLiteCommand("update billsettings set deparIDon = '" + label146.Text.ToLower() + "';", con);
            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            con.Close();
        }

        private void guna2ToggleSwitch41_CheckedChanged(object sender, EventArgs e)
        {

        }

                /// <summary>
                /// Computes the stamp strings only; nothing is written.
                /// </summary>
                private void guna2ToggleSwitch41_CheckedChanged_1(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime today = businessDateManager.GetBusinessDate();
            string sdate = today.ToString("dd-MM-yyyy");
            string time = now.ToString("hh:mm:ss tt");
        }

        private void guna2ToggleSwitch42_CheckedChanged(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime today = businessDateManager.GetBusinessDate();
            string sdate = today.ToString("dd-MM-yyyy");
            string time = now.ToString("hh:mm:ss tt");
        }

        /// <summary>
        /// Computes the stamp strings and does nothing else.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime today = businessDateManager.GetBusinessDate();
            string sdate = today.ToString("dd-MM-yyyy");
            string time = now.ToString("hh:mm:ss tt");
        }

                /// <summary>
                /// Saves purchasprint through label158, following the same
                /// label-then-stamped-update path.
                /// </summary>
                private void guna2ToggleSwitch43_CheckedChanged(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime today = businessDateManager.GetBusinessDate();
            string sdate = today.ToString("dd-MM-yyyy");
            string time = now.ToString("hh:mm:ss tt");
            if (guna2ToggleSwitch43.Checked)
            {
                label158.Text = "ON";
            }
            if (!guna2ToggleSwitch43.Checked)
            {
                label158.Text = "OFF";
            }
            SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd = new SQLiteCommand("update yavsett set purchasprint = '" + label158.Text.ToLower() + "'"
                + ", PendingUpload = '1',updates = '" + sdate + "',uptimes = '" + time + "' where tt = '1';", con);
            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            con.Close();
        }

        private void guna2ToggleSwitch44_CheckedChanged(object sender, EventArgs e)
        {

        }

                private void guna2ToggleSwitch44_CheckedChanged_1(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime today = businessDateManager.GetBusinessDate();
            string sdate = today.ToString("dd-MM-yyyy");
            string time = now.ToString("hh:mm:ss tt");
        }

        private void guna2ToggleSwitch45_CheckedChanged(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime today = businessDateManager.GetBusinessDate();
            string sdate = today.ToString("dd-MM-yyyy");
            string time = now.ToString("hh:mm:ss tt");
        }

        /// <summary>
        /// Plays the button sound only when systemtype is exactly "on", then passes this form to
        /// Form146.Instance.BackForm.
        /// </summary>
        private void label168_Click(object sender, EventArgs e)
        {
            if (systemtype == "on") { buttonsound(); }
            Form146.Instance.BackForm(this);
        }

        private void guna2Button2_Click(object sender, EventArgs e)
        {
            if (systemtype == "on") { buttonsound(); }
            DateTime now = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime today = businessDateManager.GetBusinessDate();
            string sdate = today.ToString("dd-MM-yyyy");
            string time = now.ToString("hh:mm:ss tt");

            // Only an empty string and a single space count as blank here; two spaces or a tab
            // take the URI branch.
            if (guna2TextBox3.Text == "" || guna2TextBox3.Text == " ")
            {
                //Create QR Code Image
                QRCode qrCode = new QRCode(new QRCodeGenerator().CreateQrCode(guna2TextBox2.Text, QRCodeGenerator.ECCLevel.Q));
                // GetGraphic(5) draws each QR module as a 5 by 5 pixel square. Error-correction
                // level Q lets a scanner recover the code with roughly a quarter of it damaged.
                pictureBox1.Image = qrCode.GetGraphic(5);
                MemoryStream ms = new MemoryStream();
                pictureBox1.Image.Save(ms, ImageFormat.Jpeg);
                ms.ToArray();
                SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // The text values go in through parameters, so quotes typed in the boxes are
                // stored verbatim. In this branch qrtext2 receives whatever blank value the box
                // held, either "" or " ".
                SQLiteCommand cmd = new SQLiteCommand("update settings set PendingUpload = '1',qrtext = @qrtext1,qrtext2 = @qrtext2,updates = @updates,uptimes = @uptimes where tt = '1';", conn);
                cmd.Parameters.AddWithValue("@qrtext1", guna2TextBox2.Text);
                cmd.Parameters.AddWithValue("@qrtext2", guna2TextBox3.Text);
                cmd.Parameters.AddWithValue("@updates", sdate);
                cmd.Parameters.AddWithValue("@uptimes", time);
                try
                {
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
                conn.Close();
            }
            else
            {
                if (guna2TextBox3.Text != "" || guna2TextBox3.Text != " ")
                {
                    // acc is taken from guna2TextBox3 and amt from guna2TextBox2; the URI places
                    // them in that order.
                    string acc = guna2TextBox3.Text;
                    string amt = guna2TextBox2.Text;
                    string qr = "upi://pay?pa=" + acc + "&pn=" + amt;
                    string msgCode = qr ?? "";

                    // Create QR Code Image
                    QRCode qrCode = new QRCode(new QRCodeGenerator().CreateQrCode(msgCode, QRCodeGenerator.ECCLevel.Q));
                    pictureBox1.Image = qrCode.GetGraphic(5);
                    MemoryStream ms = new MemoryStream();
                    pictureBox1.Image.Save(ms, ImageFormat.Jpeg);
                    ms.ToArray();

                    // The using blocks dispose of the command and connection when the block ends,
                    // including after a caught exception, so this branch needs no explicit Close.
                    using (var conn = new SQLiteConnection(DatabaseConfig.ConnectionString))
                    using (var cmd = new SQLiteCommand(
                        "UPDATE settings SET qrtext = @qrtext1, PendingUpload = '1', qrtext2 = @qrtext2, updates = @updates, uptimes = @uptimes WHERE tt = '1';",
                        conn))
                    {
                        // Same columns and values as the blank branch; only the rendered image
                        // differs.
                        cmd.Parameters.AddWithValue("@qrtext1", guna2TextBox2.Text);
                        cmd.Parameters.AddWithValue("@qrtext2", guna2TextBox3.Text);
                        cmd.Parameters.AddWithValue("@updates", sdate);
                        cmd.Parameters.AddWithValue("@uptimes", time);

                        try
                        {
                            conn.Open();
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }

                }
            }
        }

                /// <summary>
                /// Saves the discount field when focus leaves guna2TextBox1, not on each keystroke.
                /// The text goes in through a parameter as typed, with no numeric check in this
                /// method, so an empty box stores an empty string; the upload flag and stamps are
                /// set as for the toggles.
                /// </summary>
                private void guna2TextBox1_Leave(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime today = businessDateManager.GetBusinessDate();
            string sdate = today.ToString("dd-MM-yyyy");
            string time = now.ToString("hh:mm:ss tt");

            SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd = new SQLiteCommand("update yavsett set discamt = @discamt"
                + ", PendingUpload = '1',updates = '" + sdate + "',uptimes = '" + time + "' where tt = '1';", conn);
            cmd.Parameters.AddWithValue("@discamt", guna2TextBox1.Text);
            try
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            conn.Close();
        }

        /// <summary>
        /// Saves the bill quantity on every value change. A value whose string form is exactly "0"
        /// is replaced by 1 before the write.
        /// </summary>
        private void guna2NumericUpDown2_ValueChanged(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime today = businessDateManager.GetBusinessDate();
            string sdate = today.ToString("dd-MM-yyyy");
            string time = now.ToString("hh:mm:ss tt");

            if (guna2NumericUpDown2.Value.ToString() == "" || (guna2NumericUpDown2.Value.ToString() == " " || guna2NumericUpDown2.Value.ToString() == "0"))
            {
                // If the control raises ValueChanged for this assignment, this handler re-enters
                // and writes 1. The outer call then continues and writes 1 again, so the stored
                // result is the same either way.
                guna2NumericUpDown2.Value = 1;
            }

            SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // The decimal Value is written as quoted text in the current culture's number format;
            // for example, a value of 3 is stored as '3'.
            SQLiteCommand cmd = new SQLiteCommand("update yavsett set billqty = '" + guna2NumericUpDown2.Value.ToString() + "'"
                + ", PendingUpload = '1',updates = '" + sdate + "',uptimes = '" + time + "' where tt = '1';", conn);
            try
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            conn.Close();
        }

                /// <summary>
                /// Saves savebut to billsettings from label1 with no row filter, upload flag or
                /// stamps; this handler does not compute the date strings at all.
                /// </summary>
                private void guna2ToggleSwitch1_CheckedChanged_1(object sender, EventArgs e)
        {
            if (guna2ToggleSwitch1.Checked)
            {
                label1.Text = "ON";
            }
            if (!guna2ToggleSwitch1.Checked)
            {
                label1.Text = "OFF";
            }
            SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd = new SQLiteCommand("update billsettings set savebut = '" + label1.Text.ToLower() + "';", conn);
            try
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            conn.Close();
        }

                /// <summary>
                /// Saves creditbut from label41 the same way as savebut: every billsettings row is
                /// updated and no stamps are written.
                /// </summary>
                private void guna2ToggleSwitch12_CheckedChanged_1(object sender, EventArgs e)
        {
            if (guna2ToggleSwitch12.Checked)
            {
                label41.Text = "ON";
            }
            if (!guna2ToggleSwitch12.Checked)
            {
                label41.Text = "OFF";
            }
            SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd = new SQLiteCommand("update billsettings set creditbut = '" + label41.Text.ToLower() + "';", conn);
            try
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            conn.Close();
        }

        private void guna2Button1_Click(object sender, EventArgs e)
        {
        }
    }
}
