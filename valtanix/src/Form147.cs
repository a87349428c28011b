/*
 * Serves as a scrollable menu of gradient buttons, each of which opens another form through
 * Form146.Instance.ShowForm. Form147_Load reads the yavsett, billsettings and settings tables into
 * string fields. Those values decide three things: which report buttons are disabled, whether the
 * scroll panel runs in touch or non-touch mode, and whether button clicks play a sound. Load also
 * starts a background sync that uploads pending local rows and then downloads server rows. When
 * systemtype is "on", each click first builds a short 16-bit mono PCM tone in memory and wraps it
 * in a WAV header. It writes the result to a temp file and plays it with a SoundPlayer held in a
 * field. GetInstalledVersion separately looks up an installed program's version in the Windows
 * uninstall registry keys.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Guna.UI2.WinForms;
using Microsoft.Reporting.WinForms;
using Microsoft.Win32;
using Newtonsoft.Json;
using QRCoder;
using Form = System.Windows.Forms.Form;

namespace valtanix
{
    public partial class Form147 : Form
    {
        /// <summary>
        /// Designer container for components that need disposing with the form; null until
        /// InitializeComponent creates one.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private Guna2Separator guna2Separator1;
        private Label label1;
        private Panel panel2;
        private Label label2;
        private Label label3;
        private FlowLayoutPanel flowLayoutPanel1;
        private Guna2GradientButton guna2GradientButton1;
        private Guna2GradientButton guna2GradientButton2;
        private Guna2GradientButton guna2GradientButton3;
        private Guna2GradientButton guna2GradientButton4;
        private Panel panel3;
        private Label label4;
        private Guna2GradientButton guna2GradientButton5;
        private Panel panel4;
        private Label label5;
        private Guna2GradientButton guna2GradientButton7;
        private Panel panel5;
        private Label label6;
        private Guna2GradientButton guna2GradientButton9;
        private Guna2GradientButton guna2GradientButton10;
        private Guna2GradientButton guna2GradientButton11;
        private Guna2GradientButton guna2GradientButton12;
        private Guna2GradientButton guna2GradientButton13;
        private Panel panel6;
        private Label label7;
        private Guna2GradientButton guna2GradientButton14;
        private Guna2GradientButton guna2GradientButton15;
        private Guna2GradientButton guna2GradientButton16;
        private Guna2GradientButton guna2GradientButton17;
        private Guna2GradientButton guna2GradientButton18;
        private Panel panel7;
        private Label label8;
        private Guna2GradientButton guna2GradientButton19;
        private Guna2GradientButton guna2GradientButton20;
        private Panel panel8;
        private Label label9;
        private Guna2GradientButton guna2GradientButton21;
        private Guna2GradientButton guna2GradientButton22;
        private Panel panel9;
        private Label label10;
        private Guna2GradientButton guna2GradientButton23;
        private Guna2GradientButton guna2GradientButton24;
        private Guna2GradientButton guna2GradientButton25;
        private Guna2GradientButton guna2GradientButton26;
        private Guna2GradientButton guna2GradientButton27;
        private Guna2GradientButton guna2GradientButton28;
        private Panel panel10;
        private Label label11;
        private Guna2GradientButton guna2GradientButton29;
        private Guna2GradientButton guna2GradientButton30;
        private Guna2GradientButton guna2GradientButton31;
        private Guna2GradientButton guna2GradientButton32;
        private Guna2GradientButton guna2GradientButton33;
        private Guna2GradientButton guna2GradientButton34;
        private Guna2GradientButton guna2GradientButton35;
        private Guna2GradientButton guna2GradientButton36;
        private Guna2GradientButton guna2GradientButton37;
        private Guna2GradientButton guna2GradientButton38;
        private Guna2GradientButton guna2GradientButton39;
        private Guna2GradientButton guna2GradientButton40;
        private Guna2GradientButton guna2GradientButton41;
        private Guna2GradientButton guna2GradientButton42;
        private Guna2GradientButton guna2GradientButton43;
        private Panel panel11;
        private Label label12;
        private Guna2GradientButton guna2GradientButton45;
        private Guna2RadioButton guna2RadioButton1;
        private Guna2RadioButton guna2RadioButton2;
        private Label label13;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Hosts flowLayoutPanel1 inside its Content area; its Mode is switched between touch and
        /// non-touch scrolling at load.
        /// </summary>
        private SmoothScrollPanel smoothScrollPanel1;
        private Guna2GradientButton guna2GradientButton44;
        private Guna2GradientButton guna2GradientButton48;
        private Guna2GradientButton guna2GradientButton49;
        private Guna2GradientButton guna2GradientButton50;

        /// <summary>
        /// Starts true and is cleared only as the last step of Form147_Load, after the radio
        /// buttons have been set.
        /// </summary>
        private bool _isLoading = true;

        public Form147()
        {
            InitializeComponent();
            // Moves the button flow panel into the smooth scroll panel's content area, so the
            // designer placement is replaced and scrolling is handled by smoothScrollPanel1.
            flowLayoutPanel1.Parent = smoothScrollPanel1.Content;

            // The layout pass runs before the width is copied from the scroll panel, so the child
            // widths below are computed from the panel's final client width.
            flowLayoutPanel1.PerformLayout();
            flowLayoutPanel1.Width = smoothScrollPanel1.Width;

            // Auto resize children
            flowLayoutPanel1.SuspendLayout();

            // Every section panel is set 25 pixels narrower than the flow panel's client width.
            // Layout is suspended around these ten assignments, so the flow panel re-flows once at
            // ResumeLayout instead of after each one.
            panel2.Width = flowLayoutPanel1.ClientSize.Width - 25;
            panel3.Width = flowLayoutPanel1.ClientSize.Width - 25;
            panel4.Width = flowLayoutPanel1.ClientSize.Width - 25;
            panel5.Width = flowLayoutPanel1.ClientSize.Width - 25;
            panel6.Width = flowLayoutPanel1.ClientSize.Width - 25;
            panel7.Width = flowLayoutPanel1.ClientSize.Width - 25;
            panel8.Width = flowLayoutPanel1.ClientSize.Width - 25;
            panel9.Width = flowLayoutPanel1.ClientSize.Width - 25;
            panel10.Width = flowLayoutPanel1.ClientSize.Width - 25;
            panel11.Width = flowLayoutPanel1.ClientSize.Width - 25;

            flowLayoutPanel1.ResumeLayout();
            
        }
        
        /// <summary>
        /// Filled from the settings and billsettings tables in Form147_Load. hdiereport holds the
        /// reportshide column and decides whether the report buttons stay enabled.
        /// </summary>
        private String seheader, seaddres, tittlefont, addrfont, hdiereport,localprint;
        /// <summary>
        /// Replaced by a new Timer on every buttonsound call; the timer disposes itself once
        /// bellAmplitude reaches zero.
        /// </summary>
        private System.Windows.Forms.Timer bellFadeTimer;
        /// <summary>
        /// Counts down from 5, one step per 15 ms tick, so each fade timer lives about 90 ms: five
        /// decrements and then one tick that disposes it.
        /// </summary>
        private int bellAmplitude;
        /// <summary>
        /// Kept so the previous click sound can be stopped and disposed before the next one plays.
        /// </summary>
        private System.Media.SoundPlayer currentPlayer;
        /// <summary>
        /// The billsettings systemtype value. "on" selects touch scrolling and also turns on the
        /// click sound in every handler that checks it.
        /// </summary>
        private string systemtype;
        /// <summary>
        /// The yavsett itemwise value. guna2GradientButton30 uses it to pick between two forms.
        /// </summary>
        private string itemty;
        /// <summary>
        /// True only while StartAutoSync is awaiting its upload and download tasks.
        /// </summary>
        private bool isSyncRunning;
        /// <summary>
        /// Set by StartAutoSync from the settings table; when several rows exist, the last row read
        /// wins.
        /// </summary>
        private string hotelID;
        public string adminok;
        private bool _ignoreRadioEvents;
        private Bitmap billBitmap;
        private int printY;

        /// <summary>
        /// Reads three tables in sequence, each with its own connection closed after its try/catch,
        /// so a failing query shows a message box and the load carries on. Each loop overwrites the
        /// field on every row, so the last row wins. An empty table leaves the fields null, which
        /// counts as "not on" in every check below.
        /// </summary>
        private void Form147_Load(object sender, EventArgs e)
        {
            // The task is discarded, not awaited. StartAutoSync runs synchronously up to its first
            // await, so its HotelID query and any error box happen here before the rest of Load
            // continues.
            _ = StartAutoSync();
            SQLiteConnection conn12 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd12;

            cmd12 = new SQLiteCommand("SELECT * FROM yavsett;", conn12);

            try
            {

                conn12.Open();

                SQLiteDataReader dr;

                dr = cmd12.ExecuteReader();

                while (dr.Read())
                {

                    // Only the itemwise column is taken from yavsett; with several rows the last
                    // one decides itemty.
                    itemty = dr["itemwise"].ToString();

                }
            }
            catch (Exception hj)
            {
                MessageBox.Show(hj.Message);

            }
            conn12.Close();

            SQLiteConnection conn13 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd13;

            cmd13 = new SQLiteCommand("SELECT * FROM billsettings;", conn13);

            try
            {

                conn13.Open();

                SQLiteDataReader dr;

                dr = cmd13.ExecuteReader();

                while (dr.Read())
                {

                    // systemtype drives both the scroll mode and the click sound; reportshide is
                    // stored in hdiereport for the check just below.
                    systemtype = dr["systemtype"].ToString();
                    tittlefont = dr["tittlefont"].ToString();
                    addrfont = dr["addrfont"].ToString();
                    hdiereport = dr["reportshide"].ToString();


                }
            }
            catch (Exception gr)
            {
                MessageBox.Show(gr.Message, "TT Fenrarex");

            }
            conn13.Close();


            // Only the exact string "on" disables the buttons. These are the fourteen buttons 30
            // through 43, and any other value, including null, leaves them enabled.
            if (hdiereport == "on")
            {
                guna2GradientButton30.Enabled = false;
                guna2GradientButton31.Enabled = false;
                guna2GradientButton32.Enabled = false;
                guna2GradientButton33.Enabled = false;
                guna2GradientButton34.Enabled = false;
                guna2GradientButton35.Enabled = false;
                guna2GradientButton36.Enabled = false;
                guna2GradientButton37.Enabled = false;
                guna2GradientButton38.Enabled = false;
                guna2GradientButton39.Enabled = false;
                guna2GradientButton40.Enabled = false;
                guna2GradientButton41.Enabled = false;
                guna2GradientButton42.Enabled = false;
                guna2GradientButton43.Enabled = false;

              

            }

            SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd;

            cmd = new SQLiteCommand("SELECT * FROM settings;", conn);

            try
            {
                
                conn.Open();

                SQLiteDataReader dr;

                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
               
                    // The printer, header and address values are kept in fields for later use by
                    // this form.
                    localprint = dr["printer"].ToString();
                    seheader = dr["Headers"].ToString();
                    seaddres = dr["address"].ToString();
                }
            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.Message);

            }
            conn.Close();

            // Exactly "on" selects touch scrolling and checks the first radio button; any other
            // value, including null from an empty table, falls to non-touch and checks the second.
            if (systemtype == "on")
            {
                smoothScrollPanel1.Mode = ScrollMode.Touch;
                // Setting Checked here happens while _isLoading is still true, so anything that
                // tests that flag during these assignments can tell it was triggered by loading
                // and not by the user.
                guna2RadioButton1.Checked = true;
            }

            else
            {

                smoothScrollPanel1.Mode = ScrollMode.NonTouch;
                guna2RadioButton2.Checked = true;
            }

            // Cleared last, after every setting has been applied.
            _isLoading = false;

        }

        /// <summary>
        /// Returns the DisplayVersion of the first uninstall entry whose DisplayName matches the
        /// fixed product name, ignoring case, or null when none matches.
        /// </summary>
        private string GetInstalledVersion()
        {
            string displayName = "Fenrarex POS";

            // Both the native and the WOW6432Node uninstall paths are checked, because 32-bit
            // installers on 64-bit Windows register under the latter.
            string[] uninstallKeys = new string[]
            {
        @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall",
        @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall"
            };

            // The current user's hive is searched before the local machine's, so a per-user
            // install is found first.
            RegistryKey[] roots = new RegistryKey[]
            {
        Registry.CurrentUser,
        Registry.LocalMachine
            };

            foreach (RegistryKey root in roots)
            {
                foreach (string uninstallKeyPath in uninstallKeys)
                {
                    using (RegistryKey uninstallKey = root.OpenSubKey(uninstallKeyPath))
                    {
                        // A missing uninstall key under this root is skipped, not treated as an
                        // error.
                        if (uninstallKey == null)
                            continue;

                        foreach (string subKeyName in uninstallKey.GetSubKeyNames())
                        {
                            using (RegistryKey appKey = uninstallKey.OpenSubKey(subKeyName))
                            {
                                if (appKey == null)
                                    continue;

                                // Convert.ToString turns a missing DisplayName (null) into an
                                // empty string, so entries without a name never match.
                                string name = Convert.ToString(appKey.GetValue("DisplayName"));

                                if (string.Equals(name, displayName, StringComparison.OrdinalIgnoreCase))
                                {
                                    // A matching entry without DisplayVersion yields an empty
                                    // string, not null, because Convert.ToString maps null to "".
                                    return Convert.ToString(appKey.GetValue("DisplayVersion"));
                                }
                            }
                        }
                    }
                }
            }

            return null;
        }



        /// <summary>
        /// Plays the click sound, then starts a fresh fade timer. Each call creates its own Timer,
        /// and the field keeps only the latest one.
        /// </summary>
        public void buttonsound()
        {
            PlayAttractiveChime();
            bellAmplitude = 5;
            bellFadeTimer = new Timer();
            bellFadeTimer.Interval = 15;
            bellFadeTimer.Tick += BellFadeTimer_Tick;
            bellFadeTimer.Start();
        }

        /// <summary>
        /// Uses the sender, not the bellFadeTimer field, so the timer that fired is the one
        /// disposed even if a newer timer has replaced it in the field.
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
        /// Regenerates the WAV bytes and overwrites the same temp file on every call. Any
        /// exception, such as a locked file or a missing audio device, is swallowed so a click
        /// still reaches navigation.
        /// </summary>
        private void PlayAttractiveChime()
        {
            try
            {
                // Modern soft click - subtle and pleasant
                byte[] clickSound = GenerateModernSoftClick();
                // The file name is fixed, so every click reuses one file in the user's temp
                // folder.
                string tempFile = Path.Combine(Path.GetTempPath(), "pos_click.wav");
                File.WriteAllBytes(tempFile, clickSound);

                // The previous player is stopped and disposed first, so rapid clicks cut the
                // earlier sound short instead of overlapping.
                if (currentPlayer != null)
                {
                    currentPlayer.Stop();
                    currentPlayer.Dispose();
                }

                currentPlayer = new System.Media.SoundPlayer(tempFile);
                // SoundPlayer.Play is non-blocking, so the click handler continues to ShowForm
                // while the sound plays.
                currentPlayer.Play();
            }
            catch { }
        }

        /// <summary>
        /// Builds 250 ms of mono 16-bit audio at 44100 Hz: 44100 × 250 / 1000 = 11025 samples, and
        /// two bytes each give 22050 bytes. Each sample adds several sine layers with their own
        /// envelopes, applies an overall fade, then clamps and converts to little-endian 16-bit.
        /// </summary>
        private byte[] GenerateModernSoftClick()
        {
            int sampleRate = 44100;
            int durationMs = 250; // Slightly longer for smooth fade
            int samples = (sampleRate * durationMs) / 1000;
            byte[] audioData = new byte[samples * 2];

            for (int i = 0; i < samples; i++)
            {
                // t is the sample's time in seconds; for example i = 4410 gives t = 0.1.
                double t = (double)i / sampleRate;
                double sample = 0;

                // Ultra-soft initial attack (barely noticeable)
                if (t < 0.008)
                {
                    // During the first 8 ms the attack gain rises linearly from 0 to 0.4. At t =
                    // 0.004 it is 0.2, mixing 2500 Hz at that gain and 4500 Hz at 0.7 of it.
                    double softAttack = (t / 0.008) * 0.4; // Very quiet start
                    sample += softAttack * Math.Sin(2 * Math.PI * 2500 * t);
                    sample += softAttack * 0.7 * Math.Sin(2 * Math.PI * 4500 * t);
                }

                // Smooth decay with slight shimmer
                double decay = Math.Exp(-t * 35); // Very smooth decay

                // Clean fundamental tone
                sample += Math.Sin(2 * Math.PI * 880 * t) * 0.35 * decay;

                // Soft harmonic additions (gives "premium" feel)
                sample += Math.Sin(2 * Math.PI * 880 * 1.5 * t) * 0.25 * decay;
                // The three main partials at 880, 1320 and 1760 Hz share exp(−35t). At t = 0.1
                // that factor is about 0.03, so the tone is mostly gone well before the 250 ms
                // end.
                sample += Math.Sin(2 * Math.PI * 880 * 2.0 * t) * 0.15 * decay;

                // Subtle low-mid warmth
                if (t < 0.05)
                {
                    // A 220 Hz layer fades linearly from full to zero over the first 50 ms; at t =
                    // 0.025 its weight is 0.5.
                    double warmth = (1.0 - t / 0.05);
                    sample += Math.Sin(2 * Math.PI * 220 * t) * 0.2 * warmth;
                }

                // Minimal high frequency shimmer (for premium feel)
                double shimmerEnv = Math.Exp(-t * 80);
                // The 3200 Hz layer decays faster than the main tone, with exp(−80t) of about
                // 0.018 at t = 0.05.
                double shimmer = Math.Sin(2 * Math.PI * 3200 * t) * shimmerEnv;
                sample += shimmer * 0.12;

                // Soft low warmth (adds depth)
                double bassEnv = Math.Exp(-t * 12) * (1.0 - Math.Exp(-t * 150));
                // This envelope starts at zero, since 1 − exp(0) = 0, rises quickly through the
                // exp(−150t) term and then falls with exp(−12t), so the 660 Hz layer swells in and
                // not in one click.
                sample += Math.Sin(2 * Math.PI * 440 * 1.5 * t) * 0.08 * bassEnv;

                // Overall soft envelope - no harsh cutoff
                double totalEnv = 1.0;
                if (t > 0.2)
                {
                    // After 200 ms a linear fade reaches zero at 250 ms; at t = 0.225 the gain is
                    // 0.5. The clamp keeps any rounding past 0.25 s from going negative.
                    totalEnv = 1.0 - ((t - 0.2) / 0.05); // Smooth fade out
                    if (totalEnv < 0) totalEnv = 0;
                }
                // The fade multiplies the whole sum, so every layer ends together.
                sample *= totalEnv;

                // Clean normalization - no distortion
                sample = Math.Max(-0.95, Math.Min(0.95, sample * 1.2));

                // Convert to 16-bit PCM
                short intSample = (short)(sample * 30000);
                // After clamping to ±0.95 and scaling by 30000, the peak is ±28500, well inside
                // the short range. The low byte is written before the high byte, the little-endian
                // order that 16-bit PCM WAV data requires.
                audioData[i * 2] = (byte)(intSample & 0xFF);
                audioData[i * 2 + 1] = (byte)((intSample >> 8) & 0xFF);
            }

            return CreateWavFile(audioData, sampleRate);
        }

        /// <summary>
        /// Wraps raw PCM bytes in a 44-byte RIFF/WAVE header for one channel of 16-bit PCM.
        /// BinaryWriter writes integers little-endian, which matches the WAV format.
        /// </summary>
        private byte[] CreateWavFile(byte[] audioData, int sampleRate)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(ms))
                {
                    writer.Write(System.Text.Encoding.ASCII.GetBytes("RIFF"));
                    // The RIFF size counts everything after this field: 4 ("WAVE") + 24 (fmt
                    // chunk) + 8 (data header) = 36, plus the samples. For 22050 data bytes that
                    // is 22086.
                    writer.Write(36 + audioData.Length);
                    writer.Write(System.Text.Encoding.ASCII.GetBytes("WAVE"));
                    writer.Write(System.Text.Encoding.ASCII.GetBytes("fmt "));
                    // The fmt chunk body is 16 bytes, the size of a plain PCM format block with no
                    // extension.
                    writer.Write(16);
                    // Format tag 1 means uncompressed PCM; the next value is the channel count, 1
                    // (mono).
                    writer.Write((short)1);
                    writer.Write((short)1);
                    writer.Write(sampleRate);
                    // Byte rate is sampleRate × 2 bytes per mono 16-bit frame, so 88200 at 44100
                    // Hz; block align is 2 and bits per sample is 16.
                    writer.Write(sampleRate * 2);
                    writer.Write((short)2);
                    writer.Write((short)16);
                    writer.Write(System.Text.Encoding.ASCII.GetBytes("data"));
                    // The data chunk length is the raw PCM byte count, followed by the samples
                    // themselves.
                    writer.Write(audioData.Length);
                    writer.Write(audioData);
                    return ms.ToArray();
                }
            }
        }

        /// <summary>
        /// Sets the pattern most handlers below follow: play the click only when systemtype is
        /// "on", then create a new instance of the target form on every click and pass it to
        /// Form146's ShowForm.
        /// </summary>
        private void guna2GradientButton1_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            // A fresh Form6 is built each time, so no state carries over from an earlier visit
            // through this button.
            Form146.Instance.ShowForm(new Form6());
        }

       

        private void guna2GradientButton3_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form3());
        }

        private void guna2GradientButton5_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form33());
        }

        private void guna2GradientButton6_Click(object sender, EventArgs e)
        {
           
        }
        
        private void guna2GradientButton11_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form30());
        }

        private void guna2GradientButton12_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form99());
        }

        private void guna2GradientButton4_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form5());
        }

        private void guna2GradientButton13_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form60());
        }

       

       

        private void guna2GradientButton14_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form68());
        }

        private void guna2GradientButton15_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form77());
        }

        private void guna2GradientButton16_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form78());
        }

        private void guna2GradientButton17_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form80());
        }

        private void guna2GradientButton18_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form81());
        }

        private void guna2GradientButton19_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form82());
        }

        private void guna2GradientButton20_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form84());
        }

        private void guna2GradientButton21_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form34());
        }

        private void guna2GradientButton22_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form35());
        }

        private void guna2GradientButton23_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form61());
        }

        private void guna2GradientButton24_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form51());
        }

        private void guna2GradientButton25_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form52());
        }

        private void guna2GradientButton26_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form85());
        }

        

        
        
        private void guna2GradientButton27_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form106());
        }

        private void guna2GradientButton28_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form103());
        }

        /// <summary>
        /// Unlike the other handlers this one plays no click sound. It opens Form22 when itemty is
        /// "on" and Form19 when it is "off"; any other value, including null when yavsett was
        /// empty, opens nothing.
        /// </summary>
        private void guna2GradientButton30_Click(object sender, EventArgs e)
        {
            if (itemty == "on")
            {
                Form146.Instance.ShowForm(new Form22());
            }
            // The two checks are separate ifs, but itemty cannot equal both strings, so at most
            // one form opens.
            if (itemty == "off")
            {
                Form146.Instance.ShowForm(new Form19());
            }
        }

        private void guna2GradientButton31_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form65());
        }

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

        private void guna2Button1_Click(object sender, EventArgs e)
        {
            
        }

      
        /// <summary>
        /// Same sound-then-navigate pattern; button 10 opens Form4.
        /// </summary>
        private void guna2GradientButton10_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form4());
        }

        /// <summary>
        /// Same pattern; button 7 opens Form18.
        /// </summary>
        private void guna2GradientButton7_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form18());

        }

        private async void guna2GradientButton8_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads HotelID, then runs the settings and yavsett uploads together, and the two
        /// downloads after them. isSyncRunning is true only while they run, and their failures are
        /// discarded.
        /// </summary>
        private async Task StartAutoSync()
        {

            // This query runs synchronously on the caller's thread before any await, so when
            // called from Form147_Load an error box here appears during form load.
            SQLiteConnection conn41 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            string query = "select HotelID from settings;";
            SQLiteCommand cmd41;

            cmd41 = new SQLiteCommand(query, conn41);

            try
            {

                conn41.Open();

                SQLiteDataReader dr;

                dr = cmd41.ExecuteReader();

                while (dr.Read())
                {

                    // With several settings rows, hotelID ends up holding the last row's value.
                    hotelID = dr["HotelID"].ToString();
                }
            }
            catch (Exception ex11)
            {
                MessageBox.Show(ex11.Message);

            }
            conn41.Close();



            try
            {

                // Set before any task starts and reset in the finally below, so it is true only
                // while the four sync tasks are pending.
                isSyncRunning = true;

                try
                {
                    // The uploads finish before the downloads start, so a download cannot
                    // overwrite a row that is still pending upload.
                    Task tUp = UploadLocalSettings();
                    // The two upload tasks start together and run concurrently; each opens its own
                    // connection.
                    Task tUpa = UploadLocalYavsett();
                    await Task.WhenAll(tUp, tUpa);
                    // The download tasks are created only after both uploads have completed, so
                    // they never run alongside an upload.
                    Task tDown = DownloadOnlineSettings();
                    Task tDowna = DownloadOnlineYavsett();

                    // WhenAll waits for every task even if one faults. The catch below then
                    // discards the failure, so a failed upload just leaves its rows pending
                    // (the first WhenAll then throws, and the downloads do not run).
                    await Task.WhenAll(tUp, tDown,tUpa,tDowna);
                }
                catch (Exception)
                {

                }
                finally
                {
                    // Runs whether the sync succeeded or failed, so a failed sync never leaves the
                    // flag set.
                    isSyncRunning = false;
                }
            }
            catch
            {
                isSyncRunning = false;
            }
        }
        /// <summary>
        /// Sends one ICMP echo to Endpoints.PingHost with a 3000 ms timeout. It returns true only
        /// on a Success reply; timeouts, other statuses and exceptions such as a name-resolution
        /// failure all return false. The call is synchronous and can block its thread for up to
        /// three seconds.
        /// </summary>
        private bool HasInternet()
        {
            try
            {
                using (Ping ping = new Ping())
                {
                    PingReply reply = ping.Send(Endpoints.PingHost, 3000);
                    return reply.Status == IPStatus.Success;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Sends every settings row marked PendingUpload=1 to the server as one JSON array, then
        /// clears the flag on each sent row, matched by SyncID, but only when the response text
        /// contains "SUCCESS". Any other response leaves the rows pending for the next sync. A null
        /// HotelID or tt column makes Convert throw, and that failure reaches StartAutoSync's
        /// catch.
        /// </summary>
        private async Task UploadLocalSettings()
        {
            List<Settings> list = new List<Settings>();

            using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
            {
                await con.OpenAsync();

                // Get records that need sync
                string query = "SELECT * FROM settings WHERE PendingUpload=1";

                using (SQLiteCommand cmd = new SQLiteCommand(query, con))
                using (SQLiteDataReader dr = (SQLiteDataReader)await cmd.ExecuteReaderAsync())
                {
                    while (await dr.ReadAsync())
                    {
                        // The fields are copied one-to-one from the row into a Settings object,
                        // and JsonConvert serializes them under the same member names.
                        list.Add(new Settings()
                        {
                            Headers = dr["Headers"].ToString(),
                            footer = dr["footer"].ToString(),
                            GST = dr["GST"].ToString(),
                            Fassin = dr["Fassin"].ToString(),
                            address = dr["address"].ToString(),
                            tt = Convert.ToInt32(dr["tt"]),
                            paths = dr["paths"].ToString(),
                            onf = dr["onf"].ToString(),
                            printer = dr["printer"].ToString(),
                            image = dr["image"].ToString(),
                            adt = dr["adt"].ToString(),
                            qrtext = dr["qrtext"].ToString(),
                            qrtext2 = dr["qrtext2"].ToString(),
                            updates = dr["updates"].ToString(),
                            uptimes = dr["uptimes"].ToString(),
                            delet = dr["delet"].ToString(),
                            SyncID = dr["SyncID"].ToString(),
                            HotelID = Convert.ToInt64(dr["HotelID"]),
                            PendingUpload = Convert.ToInt32(dr["PendingUpload"])
                        });
                    }
                }

                // If there are records to upload
                if (list.Count > 0)
                {
                    // With no pending rows no request is made at all.
                    using (WebClient client = new WebClient())
                    {
                        string json = JsonConvert.SerializeObject(list);
                        client.Headers[HttpRequestHeader.ContentType] = "application/json";

                        // Send all records
                        string response = await client.UploadStringTaskAsync(Endpoints.Server + "/api/sync/settingupload", "POST", json);

                        // The check is a substring match, so any response containing "SUCCESS"
                        // counts as accepted; a thrown WebException skips this block and leaves
                        // every row pending.
                        if (response.Contains("SUCCESS"))
                        {
                            // Mark all uploaded records as synced
                            foreach (var setting in list)
                            {
                                // The reader's using block has already ended, so these updates can
                                // reuse the same open connection. Each row is updated by its own
                                // command, one after another.
                                string updateQuery = "UPDATE settings SET PendingUpload=0 WHERE SyncID=@SyncID";
                                using (SQLiteCommand updateCmd = new SQLiteCommand(updateQuery, con))
                                {
                                    updateCmd.Parameters.AddWithValue("@SyncID", setting.SyncID);
                                    await updateCmd.ExecuteNonQueryAsync();
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
