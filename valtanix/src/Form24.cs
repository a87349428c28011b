/*
 * Presents a password prompt with an on-screen keypad and checks the entered password against the
 * admin table of the SQLite database. Login runs in two passes: the first query finds a user name
 * whose password matches and puts it in label4, and the second confirms that exactly one admin row
 * has that user name and password together. A successful login through guna2GradientButton1 closes
 * the form and sets adminok on the Form147 passed to the constructor, while the Enter handler on
 * guna2TextBox1 instead hides this form and shows Form107. Keypad presses play a click that is
 * synthesized in memory as a WAV file, and the window stays pinned where it first appears.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Runtime.InteropServices;

namespace valtanix
{
    public partial class Form24 : Form
    {
        /// <summary>
        /// Captured once the form is first shown; OnLocationChanged snaps the window back to it.
        /// </summary>
        private Point defaultPosition;
        /// <summary>
        /// Stays false until OnShown, so the initial placement during construction and loading is
        /// not undone.
        /// </summary>
        private bool positionLocked = false;
        private TextBox SelectedTextBox;

        /// <summary>
        /// Holds the most recently created fade timer; each buttonsound call makes a new one.
        /// </summary>
        private System.Windows.Forms.Timer bellFadeTimer;
        /// <summary>
        /// Countdown that starts at 5 and is decremented by BellFadeTimer_Tick.
        /// </summary>
        private int bellAmplitude;
        /// <summary>
        /// Kept so the previous click can be stopped and released before the next one plays.
        /// </summary>
        private System.Media.SoundPlayer currentPlayer;

        [DllImport("user32.dll")]
        private static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);

        Form147 frm = new Form147();
        /// <summary>
        /// fr is the form that receives adminok = "ok" after a successful login through
        /// guna2GradientButton1.
        /// </summary>
        public Form24(Form147 fr)
        {
            InitializeComponent();
            frm = fr;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // just after showing, remember where we are
            defaultPosition = this.Location;

            positionLocked = true;   // now lock down changes
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            // Resetting Location raises this override again, but on that second call the position
            // equals defaultPosition, so the check stops the recursion.
            if (positionLocked && this.Location != defaultPosition)
            {
                // whenever something tries to move you…
                this.Location = defaultPosition;
            }
        }



        private void Form24_Load(object sender, EventArgs e)
        {
            // KeyPreview lets the form receive key events before the focused control does.
            this.KeyPreview = true;
            // Centres the group box in the client area: for example, a client width of 800 and a
            // box width of 300 give Left = 250.
            guna2GroupBox1.Left = (this.ClientSize.Width - guna2GroupBox1.Width) / 2;
            guna2GroupBox1.Top = (this.ClientSize.Height - guna2GroupBox1.Height) / 2;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            var now = DateTime.Now;
            // ToString with no format uses the current culture's general date and time pattern.
            label3.Text = now.ToString();
        }

        private void guna2TextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is the carriage return produced by Enter. The password is read from
            // guna2TextBox2, not from the box that raised this event.
            if (e.KeyChar == 13)
            {
                // "0" is the fallback name when no row matches, so the second query then looks for
                // a user literally named "0".
                this.label4.Text = "0";
                //Sql Connection
                SQLiteConnection con1 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                //sql quey
                SQLiteCommand cmd1 = new SQLiteCommand("select UserName from admin where Passwords = @password;", con1);
                cmd1.Parameters.AddWithValue("@password", this.guna2TextBox2.Text);
                try
                {
                    con1.Open();
                    var read1 = cmd1.ExecuteReader();

                    while (read1.Read())
                    {

                        // If several admins share this password, the loop leaves the last row's
                        // name in label4.
                        this.label4.Text = read1["UserName"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                // This line sits after the catch, so the connection is closed even when the lookup
                // throws.
                con1.Close();

                //Sql Connection
                SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
                //sql quey
                SQLiteCommand cmd = new SQLiteCommand(" SELECT * FROM admin where UserName = @username and Passwords = @password;", con);
                cmd.Parameters.AddWithValue("@username", this.label4.Text);
                cmd.Parameters.AddWithValue("@password", this.guna2TextBox2.Text);
                try
                {
                    con.Open();
                    var read = cmd.ExecuteReader();
                    int kk = 0;
                    while (read.Read())
                    {
                        ++kk;
                    }
                    // Only exactly one matching row counts as success; zero rows and duplicate
                    // rows both lead to the error message.
                    if (kk == 1)
                    {
                        // Hides rather than closes this form, then opens Form107 above other
                        // windows.
                        this.Hide();
                        new Form107() { TopMost = true }.Show();
                    }
                    else
                    {
                        MessageBox.Show("The UserName and Passwords is InCorrect!", "Fenrarex", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    con.Close();

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Fenrarex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void guna2TextBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void guna2GradientButton9_Click(object sender, EventArgs e)
        {
        }

        private void Form24_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        private void guna2GradientButton41_Click(object sender, EventArgs e)
        {
            
        }

        private void guna2GradientButton21_Click(object sender, EventArgs e)
        {
            
        }

        private void guna2GradientButton37_Click(object sender, EventArgs e)
        {
            
        }

        private void guna2GradientButton33_Click(object sender, EventArgs e)
        {
            
        }

        private void guna2GradientButton39_Click(object sender, EventArgs e)
        {
            
        }

        private void guna2GradientButton36_Click(object sender, EventArgs e)
        {
            
        }

        private void guna2GradientButton50_Click(object sender, EventArgs e)
        {
           
        }

        private void guna2GradientButton35_Click(object sender, EventArgs e)
        {
            
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            // Closes without playing the click, unlike pictureBox1.
            Close();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

            buttonsound();
            // The click is started before Close, so the sound begins before the form goes away.
            Close();
        }
        public void buttonsound()
        {
            PlayAttractiveChime();
     
        
                // With amplitude 5 and a 15 ms interval, the timer reaches 0 after five ticks and
                // disposes itself on the sixth, about 90 ms after it starts.
                bellAmplitude = 5;
                bellFadeTimer = new System.Windows.Forms.Timer();
                bellFadeTimer.Interval = 15;
                bellFadeTimer.Tick += BellFadeTimer_Tick;
                bellFadeTimer.Start();
         

        }

        private void BellFadeTimer_Tick(object sender, EventArgs e)
        {
            // The timer is taken from sender rather than the field because a later buttonsound
            // call may already have replaced bellFadeTimer.
            if (bellAmplitude > 0)
            {
                bellAmplitude--;
            }
            else
            {
                ((System.Windows.Forms.Timer)sender).Dispose();
            }
        }
        private void PlayAttractiveChime()
        {
            try
            {
                // The sound is regenerated on every call and written under a fixed name in the
                // temp folder, overwriting the previous file.
                byte[] audioBytes = GenerateModernSoftClick();
                string tempPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "pos_click.wav");
                System.IO.File.WriteAllBytes(tempPath, audioBytes);

                if (currentPlayer != null)
                {
                    // The old player is stopped and released before a new one reads the rewritten
                    // file.
                    currentPlayer.Stop();
                    currentPlayer.Dispose();
                }

                currentPlayer = new System.Media.SoundPlayer(tempPath);
                // SoundPlayer.Play loads and plays asynchronously, so the UI thread does not wait
                // for the sound to finish.
                currentPlayer.Play();
            }
            catch
            {
                // Sound may fail on some systems - silently continue
            }
        }

        private byte[] GenerateModernSoftClick()
        {
            int sampleRate = 44100;
            int durationMs = 250; // 0.25 seconds - perfectly balanced
            // 44100 × 250 / 1000 = 11025 samples; at two bytes each, the buffer holds 22050 bytes
            // of 16-bit mono PCM.
            int totalSamples = (sampleRate * durationMs) / 1000;
            byte[] audioData = new byte[totalSamples * 2];

            for (int i = 0; i < totalSamples; i++)
            {
                // t is the sample's time in seconds: for example, i = 441 gives t = 0.01.
                double t = (double)i / sampleRate;
                double sample = 0;

                // === SOFT NATURAL CLICK STRUCTURE ===

                // 1. Very soft initial transient (button surface contact)
                if (t < 0.008) // Only 8ms - gentle
                {
                    // The envelope rises linearly from 0 to 0.4 across the first 8 ms.
                    double transientEnv = t / 0.008 * 0.4; // Much softer
                    sample += transientEnv * Math.Sin(2 * Math.PI * 2500 * t);
                    sample += transientEnv * 0.7 * Math.Sin(2 * Math.PI * 4500 * t);
                }

                // 2. Main click harmonics (smoother, longer decay)
                double clickDecay = Math.Exp(-t * 35); // Gentler decay
                // clickDecay is e^(-35t), so at t = 0.02 these three tones are at about half
                // strength (0.50).
                sample += Math.Sin(2 * Math.PI * 880 * t) * 0.35 * clickDecay;
                sample += Math.Sin(2 * Math.PI * 1320 * t) * 0.25 * clickDecay;
                sample += Math.Sin(2 * Math.PI * 1760 * t) * 0.15 * clickDecay;

                // 3. Soft body component
                if (t < 0.05)
                {
                    // Falls linearly from 1 at the start to 0 at 50 ms.
                    double bodyEnv = 1.0 - (t / 0.05);
                    sample += Math.Sin(2 * Math.PI * 220 * t) * 0.2 * bodyEnv;
                }

                // 4. Subtle high-frequency ping
                double pingDecay = Math.Exp(-t * 80);
                double pingFreq = Math.Sin(2 * Math.PI * 3200 * t);
                sample += pingFreq * 0.12 * pingDecay;

                // 5. Very subtle existence check
                double existenceDecay = Math.Exp(-t * 12) * (1 - Math.Exp(-t * 150));
                // existenceDecay rises quickly through (1 - e^(-150t)) and falls slowly through
                // e^(-12t), so this tone starts from zero instead of jumping in.
                sample += Math.Sin(2 * Math.PI * 660 * t) * 0.08 * existenceDecay;

                // Minimal clean end for immediate response
                double cleanEnd = 1.0;
                if (t > 0.20) // Start cleaning earlier
                {
                    // Linear fade over the last 50 ms: at t = 0.225 the factor is 0.5, and it
                    // reaches 0 at t = 0.25.
                    cleanEnd = 1.0 - ((t - 0.20) / 0.05);
                    if (cleanEnd < 0) cleanEnd = 0;
                }
                sample *= cleanEnd;

                // A gain of 1.2 followed by clipping to ±0.95 keeps the scaled value within
                // ±28500, which fits in a short.
                sample = Math.Max(-0.95, Math.Min(0.95, sample * 1.2));
                short sampleShort = (short)(sample * 30000);

                // Each sample is stored little-endian, low byte first, as PCM WAV expects.
                audioData[i * 2] = (byte)(sampleShort & 0xFF);
                audioData[i * 2 + 1] = (byte)((sampleShort >> 8) & 0xFF);
            }

            return CreateWavFile(audioData, sampleRate);
        }

        /// <summary>
        /// Prepends a 44-byte RIFF/WAVE header describing mono 16-bit PCM to the raw sample bytes.
        /// </summary>
        private byte[] CreateWavFile(byte[] audioData, int sampleRate)
        {
            using (var ms = new System.IO.MemoryStream())
            {
                using (var writer = new System.IO.BinaryWriter(ms))
                {
                    writer.Write(System.Text.Encoding.ASCII.GetBytes("RIFF"));
                    // The RIFF size counts everything after this field: 36 header bytes plus the
                    // data, e.g. 36 + 22050 = 22086.
                    writer.Write((int)(36 + audioData.Length));
                    writer.Write(System.Text.Encoding.ASCII.GetBytes("WAVE"));
                    writer.Write(System.Text.Encoding.ASCII.GetBytes("fmt "));
                    // The fmt chunk is 16 bytes long; format 1 is PCM, followed by a channel count
                    // of 1.
                    writer.Write((int)16);
                    writer.Write((short)1);
                    writer.Write((short)1);
                    writer.Write(sampleRate);
                    // Byte rate is sampleRate × 2 bytes per frame (88200 at 44100 Hz); block align
                    // 2 and 16 bits per sample follow.
                    writer.Write(sampleRate * 2);
                    writer.Write((short)2);
                    writer.Write((short)16);
                    writer.Write(System.Text.Encoding.ASCII.GetBytes("data"));
                    writer.Write(audioData.Length);
                    writer.Write(audioData);

                    return ms.ToArray();
                }
            }
        }
        private void guna2GradientButton1_Click(object sender, EventArgs e)
        {
           
            // Runs the same two-query check as the Enter handler, but success closes the form and
            // signals frm instead of opening Form107.
            buttonsound();
            this.label4.Text = "0";
            //Sql Connection
            SQLiteConnection con1 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            //sql quey
            SQLiteCommand cmd1 = new SQLiteCommand("select UserName from admin where Passwords = @password;", con1);
            cmd1.Parameters.AddWithValue("@password", this.guna2TextBox2.Text);
            try
            {
                con1.Open();
                var read1 = cmd1.ExecuteReader();

                while (read1.Read())
                {

                    this.label4.Text = read1["UserName"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            con1.Close();

            //Sql Connection
            SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
            //sql quey
            SQLiteCommand cmd = new SQLiteCommand(" SELECT * FROM admin where UserName = @username and Passwords = @password;", con);
            cmd.Parameters.AddWithValue("@username", this.label4.Text);
            cmd.Parameters.AddWithValue("@password", this.guna2TextBox2.Text);
            try
            {
                con.Open();
                var read = cmd.ExecuteReader();
                int kk = 0;
                while (read.Read())
                {
                    ++kk;
                }
                if (kk == 1)
                {
                    // Close, not Hide: under Mono a hidden modal dialog leaves its owners disabled.
                    this.Close();
                    // Marks the login as accepted on the caller's form.
                    frm.adminok = "ok";
                }
                else
                {
                      // On failure, the password box gets a red border, then is cleared and
                      // refocused for another try.
                      this.guna2TextBox2.BorderColor = Color.FromArgb(225, 29, 72);
                   MessageBox.Show("The UserName and Passwords is InCorrect!", "Fenrarex", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    this.guna2TextBox2.Text = "";
                    this.guna2TextBox2.Focus();
                }

                con.Close();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fenrarex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void guna2TextBox2_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the password box goes through guna2GradientButton1, so keyboard and mouse
            // logins share one path.
            if (e.KeyCode == Keys.Return)
            {
                guna2GradientButton1.PerformClick();
            }
        }

        private void guna2Button1_MouseDown(object sender, MouseEventArgs e)
        {

            buttonsound();
            // Whichever Guna2Button raised the event supplies the character, so one handler can
            // serve every keypad key wired to it.
            Guna.UI2.WinForms.Guna2Button button = (Guna.UI2.WinForms.Guna2Button)sender;
            guna2TextBox2.Text = guna2TextBox2.Text + button.Text;
            this.guna2TextBox2.Focus();
            this.guna2TextBox2.DeselectAll();
            // Puts the caret past the last character so the next input lands at the end.
            this.guna2TextBox2.SelectionStart = this.guna2TextBox2.TextLength + 1;
        }

        private void guna2Button10_MouseDown(object sender, MouseEventArgs e)
        {
           
            buttonsound();
            this.guna2TextBox2.Focus();
            this.guna2TextBox2.DeselectAll();
            this.guna2TextBox2.SelectionStart = this.guna2TextBox2.TextLength + 1;
            // Focus and caret are set first because SendKeys delivers the keystroke to the focused
            // control; the backspace then removes the last character.
            SendKeys.Send("{BACKSPACE}");
        }

        private void guna2Button12_MouseDown(object sender, MouseEventArgs e)
        {
            buttonsound();
            // The keypad's enter key submits through the same login button.
            guna2GradientButton1.PerformClick();
        }

        private void guna2Button1_Click(object sender, EventArgs e)
        {

        }
    }
}
