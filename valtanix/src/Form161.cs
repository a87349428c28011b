/*
 * Verifies a one-time SMS code before switching off a device record. On load the form looks up the
 * SMS key and contact number for hotelID from the server, builds a four-digit code, sends it, and
 * keeps it in GeneratedOTP only if sending reports success. A matching entry updates tabdevice,
 * refreshes Form158 if it is open, and closes both this form and the Form159 it was given.
 * Alongside this, a timer shows Form143 while the network check fails, the window is pinned to
 * where it first appeared, and each keypad press plays a click sound generated in memory.
 */
using Guna.UI2.WinForms;
using Guna.UI2.WinForms.Suite;
using Newtonsoft.Json.Linq;
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Media;
using System.Net;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form161 : Form
    {
        /// <summary>
        /// The frm field initializer runs before this body, so a separate Form159 is created first
        /// and then replaced by fr.
        /// </summary>
        public Form161(Form159 fr)
        {
            InitializeComponent();
            frm = fr;
        }
        Form159 frm = new Form159();
        Form143 frm143;
        private Timer timer = new Timer();
        Point defaultPosition;
        bool positionLocked = false;
        private bool isProcessing = false;
        public string hotelID;
        private string GeneratedOTP = "";
        string otpnew;

        private string apiKey;
        private string mobileNumber;

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Recording the spot only after the form is shown keeps the startup placement from
            // being undone.
            defaultPosition = this.Location;  // Save position AFTER form is shown
            positionLocked = true;
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);

            // Any move, by dragging or by code, is reverted at once. Setting Location raises this
            // event again, but then the positions are equal, so there is no loop.
            if (positionLocked && this.Location != defaultPosition)
            {
                this.Location = defaultPosition; // Force to the original spot
            }
        }

        private async void Form161_Load(object sender, EventArgs e)
        {
            // KeyPreview lets Form161_KeyDown see Enter before the focused control does.
            this.KeyPreview = true;
            // BeginInvoke defers the focus until Load has returned and the form is up, when Focus
            // can take effect.
            this.BeginInvoke((MethodInvoker)(() =>
            {
                guna2TextBox1.Focus();
                guna2TextBox1.Select();
            }));

            // Polls every 3 seconds until the first successful check stops the timer in
            // Timer_Tick.
            timer.Interval = 3000;
            timer.Tick += new EventHandler(Timer_Tick);
            timer.Start();

            try
            {
                using (WebClient client = new WebClient())
                {
                    string apiUrl = $"{Endpoints.Server}/api/otpai?hotelID={Uri.EscapeDataString(hotelID)}";
                    string response = await client.DownloadStringTaskAsync(new Uri(apiUrl));

                    JObject json = JObject.Parse(response);
                    if (json["status"]?.ToString() != "success")
                    {
                        MessageBox.Show("Unable to retrieve OTP credentials.");
                    }
                    else
                    {
                        apiKey = json["apikey"]?.ToString();
                        mobileNumber = json["contact"]?.ToString();

                        if (string.IsNullOrWhiteSpace(apiKey) || string.IsNullOrWhiteSpace(mobileNumber))
                        {
                            MessageBox.Show("API key or mobile number is missing.");
                        }
                        else
                        {
                            // The verify button and resend link are enabled only when both
                            // credentials are present.
                            label1.Text = "On this Mobile : " + mobileNumber;
                            guna2GradientButton9.Enabled = true;
                            linkLabel1.Enabled = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }
            finally
            {
                isProcessing = false;
            }

            // Generate and send OTP
            string numeric = "012345789";
            otpnew = "";

            // SecureNext(1, Length) skips index 0, so the first character is never '0' and the
            // code always has four visible digits.
            otpnew += numeric[SecureNext(1, numeric.Length)];
            for (int i = 0; i < 3; i++)
                otpnew += numeric[SecureNext(0, numeric.Length)];

            // GeneratedOTP stays empty unless sending succeeds, and the verify button rejects
            // every entry while it is empty.
            bool otpSent = await SendOTPnew(hotelID, otpnew);
            if (otpSent)
            {
                GeneratedOTP = otpnew;
            }
        }

        private async void guna2GradientButton9_Click(object sender, EventArgs e)
        {

            // The empty check comes first so that an empty entry cannot match an empty
            // GeneratedOTP.
            if (GeneratedOTP == "" || guna2TextBox1.Text != GeneratedOTP)
            {
                guna2TextBox1.Text = "";
                guna2TextBox1.BorderColor = Color.FromArgb(225, 29, 72);
                MessageBox.Show("Please Enter Correct OTP.", "Fenrarex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // A wrong entry re-enables the resend link, which disables itself while it sends.
                linkLabel1.Enabled = true;
            }
            else if (guna2TextBox1.Text == GeneratedOTP)
            {
                DatabaseHelper.InitializeDatabase(hotelID, "off", "", "");
                try
                {
                    guna2WinProgressIndicator1.Visible = true;
                    guna2WinProgressIndicator1.Start();
                    foreach (Control control in this.Controls) { control.Enabled = false; }

                    guna2WinProgressIndicator1.Enabled = true;
                    guna2WinProgressIndicator1.Visible = true;

                    SQLiteConnection connection = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    // The row is found by frm.deviceID, and is set to 'off' with PendingUpload set
                    // to '1'.
                    SQLiteCommand command = new SQLiteCommand("update tabdevice set status = 'off',PendingUpload = '1' where ID = @id;",
                        connection);
                    command.Parameters.AddWithValue("@id", Convert.ToString(frm.deviceID) ?? "");
                    try
                    {
                        connection.Open();
                        command.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    connection.Close();

                    Form158 getform = Application.OpenForms["Form158"] as Form158;
                    // Reloads the device list in Form158, if that form is open, so the changed
                    // status shows there.
                    if (getform != null) { getform.loaddevice(); }
                    frm.Close();
                    this.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                finally
                {
                    foreach (Control control in this.Controls) { control.Enabled = true; }
                    guna2WinProgressIndicator1.Stop();
                    guna2WinProgressIndicator1.Visible = false;
                    guna2GradientButton9.Enabled = true;
                }
            }
        }

        private async Task<bool> SendOTPnew(string hotelID, string otp)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    // The key, number and code all go into the URL path. The call counts as sent
                    // when the reply body is not empty, whatever it says.
                    string apiUrl = $"{Endpoints.Sms}/API/V1/{apiKey}/SMS/{mobileNumber}/{otp}";
                    string response = await client.DownloadStringTaskAsync(new Uri(apiUrl));
                    return !string.IsNullOrEmpty(response);
                }
            }
            catch (Exception ex)
            {
                // Any network or URL error is shown and turned into false, so callers never see an
                // exception from here.
                MessageBox.Show("Error: " + ex.Message);
                return false;
            }
            finally
            {
                isProcessing = false;
            }
        }

        /// <summary>
        /// Returns a value from minValue up to maxValue - 1 by taking a random 32-bit number modulo
        /// the range. For example, SecureNext(1, 9) gives 1 + r % 8, which is 1 to 8.
        /// </summary>
        private static int SecureNext(int minValue, int maxValue)
        {
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                byte[] buffer = new byte[4];
                rng.GetBytes(buffer);
                return minValue + (int)(BitConverter.ToUInt32(buffer, 0) % (uint)(maxValue - minValue));
            }
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            bool isOnline = IsInternetAvailable();

            if (isOnline)
            {
                if (frm143 != null)
                {
                    // Closes the offline notice once the connection is back, then stops polling
                    // for good.
                    frm143.Close();
                    frm143 = null;
                }
                timer.Stop();
            }
            else
            {
                // Creates the notice only when none is showing or the last one was disposed, so
                // repeated failed ticks do not stack windows.
                if (frm143 == null || frm143.IsDisposed)
                {
                    frm143 = new Form143();
                    frm143.Show(this);
                }
            }
        }

        private bool HasInternet()
        {
            try
            {
                using (Ping ping = new Ping())
                {
                    // A ping with a 3-second timeout. Any exception, such as an unknown host,
                    // counts as offline.
                    var reply = ping.Send(Endpoints.PingHost, 3000);
                    return reply.Status == IPStatus.Success;
                }
            }
            catch
            {
                return false;
            }
        }
        private bool IsInternetAvailable()
        {
            try
            {
                // Succeeds only if a stream to Endpoints.NetworkCheck can be opened. The stream is
                // disposed at once, and any failure returns false.
                using (var client = new WebClient())
                using (client.OpenRead(Endpoints.NetworkCheck))
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        Timer bellFadeTimer;
        int bellAmplitude;
        SoundPlayer currentPlayer;

        public void buttonsound()
        {
            PlayAttractiveChime();
            // bellAmplitude drops by one every 15 ms. Starting from 5, the timer disposes itself
            // on the sixth tick, about 90 ms later.
            bellAmplitude = 5;
            bellFadeTimer = new Timer();
            bellFadeTimer.Interval = 15;
            bellFadeTimer.Tick += BellFadeTimer_Tick;
            bellFadeTimer.Start();
        }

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

        private void PlayAttractiveChime()
        {
            try
            {
                byte[] audioData = GenerateModernSoftClick();
                // Every click rewrites the same temp file. Any error, including a write to a file
                // still in use, is swallowed, so a failed sound never blocks the keypad.
                string tempPath = Path.Combine(Path.GetTempPath(), "pos_click.wav");
                File.WriteAllBytes(tempPath, audioData);

                // The previous player is stopped and disposed before being replaced, so only one
                // click plays at a time.
                if (currentPlayer != null)
                {
                    currentPlayer.Stop();
                    currentPlayer.Dispose();
                }

                currentPlayer = new SoundPlayer(tempPath);
                currentPlayer.Play();
            }
            catch { }
        }

        private byte[] GenerateModernSoftClick()
        {
            int sampleRate = 44100;
            int durationMs = 250;
            // 44100 × 250 / 1000 gives 11025 mono samples, at two bytes each that is 22050 bytes.
            int numSamples = (sampleRate * durationMs) / 1000;
            byte[] audioData = new byte[numSamples * 2];

            for (int i = 0; i < numSamples; i++)
            {
                double t = (double)i / sampleRate;
                double sample = 0;

                // A ramp in the first 8 ms adds 2500 Hz and 4500 Hz tones for the strike.
                if (t < 0.008)
                {
                    double impactAmt = (t / 0.008) * 0.4;
                    sample += impactAmt * Math.Sin(2 * Math.PI * 2500 * t);
                    sample += impactAmt * 0.7 * Math.Sin(2 * Math.PI * 4500 * t);
                }

                // Three tones at 880, 1320 and 1760 Hz share one exponential decay, so they fade
                // together.
                double fundamentalDecay = Math.Exp(-t * 35);
                sample += Math.Sin(2 * Math.PI * 880 * t) * 0.35 * fundamentalDecay;
                sample += Math.Sin(2 * Math.PI * 1320 * t) * 0.25 * fundamentalDecay;
                sample += Math.Sin(2 * Math.PI * 1760 * t) * 0.15 * fundamentalDecay;

                if (t < 0.05)
                {
                    double attackFade = (1.0 - (t / 0.05));
                    sample += Math.Sin(2 * Math.PI * 220 * t) * 0.2 * attackFade;
                }

                double ghostDecay = Math.Exp(-t * 80) * Math.Sin(2 * Math.PI * 2640 * t);
                sample += ghostDecay * 0.12;

                // This envelope starts at 0, rises quickly through the 1 − e^(−150t) term, then
                // dies away through e^(−12t).
                double impactBodyDecay = Math.Exp(-t * 12) * (1.0 - Math.Exp(-t * 150));
                sample += Math.Sin(2 * Math.PI * 660 * t) * 0.08 * impactBodyDecay;

                double globalFade = 1.0;
                // Over the last 50 ms the level falls linearly from 1 at 0.200 s to 0 at 0.250 s,
                // so the clip ends silent.
                if (t > 0.200)
                {
                    globalFade = 1.0 - ((t - 0.200) / (0.050));
                    if (globalFade < 0.0) globalFade = 0.0;
                }
                sample *= globalFade;

                // After 1.2× gain the value is clamped to ±0.95, so the peak sample is 28500,
                // which fits in a short.
                sample = Math.Max(-0.95, Math.Min(0.95, sample * 1.2));
                short sample16 = (short)(sample * 30000);

                // Low byte first, the little-endian order that 16-bit PCM WAV uses.
                audioData[i * 2] = (byte)(sample16 & 0xFF);
                audioData[i * 2 + 1] = (byte)((sample16 >> 8) & 0xFF);
            }

            return CreateWavFile(audioData, sampleRate);
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            buttonsound();

            this.Close();
        }

        private void guna2Button1_MouseDown(object sender, MouseEventArgs e)
        {
            buttonsound();
            Guna2Button btn = (Guna2Button)sender;
            guna2TextBox1.Text += btn.Text;
            guna2TextBox1.Focus();
            guna2TextBox1.DeselectAll();
            // This puts the caret at the end, so typed digits are always appended.
            guna2TextBox1.SelectionStart = guna2TextBox1.TextLength + 1;
        }

        private void guna2Button12_MouseDown(object sender, MouseEventArgs e)
        {
            buttonsound();
            guna2GradientButton9.PerformClick();
        }

        private void guna2Button10_MouseDown(object sender, MouseEventArgs e)
        {
            buttonsound();
            guna2TextBox1.Focus();
            guna2TextBox1.DeselectAll();
            guna2TextBox1.SelectionStart = guna2TextBox1.TextLength + 1;
            // SendKeys goes to the focused control, which is why focus and caret are set first. It
            // removes the last character.
            SendKeys.Send("{BACKSPACE}");
        }

        private void Form161_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                guna2GradientButton9.PerformClick();
            }
        }

        private async void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            linkLabel1.Enabled = false;

            try
            {
                string numeric = "012345789";
                string otpnew = "";

                otpnew += numeric[SecureNext(1, numeric.Length)];
                for (int i = 0; i < 3; i++)
                    otpnew += numeric[SecureNext(0, numeric.Length)];

                bool otpSent = await SendOTPnew(hotelID, otpnew);
                if (otpSent)
                {
                    GeneratedOTP = otpnew;

                }
                else
                {
                    MessageBox.Show("Failed to send OTP.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }
        }

        private byte[] CreateWavFile(byte[] audioData, int sampleRate)
        {
            using (var memStream = new MemoryStream())
            using (var writer = new BinaryWriter(memStream))
            {
                writer.Write(Encoding.ASCII.GetBytes("RIFF"));
                // The RIFF size counts everything after this field. That is 36 header bytes plus
                // the data, for example 36 + 22050 = 22086 for the click.
                writer.Write(36 + audioData.Length);
                writer.Write(Encoding.ASCII.GetBytes("WAVE"));

                writer.Write(Encoding.ASCII.GetBytes("fmt "));
                writer.Write(16);
                // Writes PCM format 1 and one channel, then the byte rate, sampleRate × 2 for
                // 16-bit mono, and a block align of 2.
                writer.Write((short)1);
                writer.Write((short)1);
                writer.Write(sampleRate);
                writer.Write(sampleRate * 2);
                writer.Write((short)2);
                writer.Write((short)16);

                writer.Write(Encoding.ASCII.GetBytes("data"));
                writer.Write(audioData.Length);
                writer.Write(audioData);

                return memStream.ToArray();
            }
        }
    }
}
