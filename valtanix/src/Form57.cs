/*
 * Synthesizes a short click-and-chime sound at runtime and plays it when buttonsound is called.
 * buttonsound calls PlayAttractiveChime, which has GenerateModernSoftClick build 16-bit mono PCM
 * samples, wraps them in a WAV header with CreateWavFile, writes the bytes to a temp file and
 * plays them through a SoundPlayer. The player is kept in currentPlayer so the next call can stop
 * and dispose it first. buttonsound then starts a timer that counts the shared bellAmplitude field
 * down to zero and disposes itself. The toggle handler reads the business date and formats it
 * together with the current time.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Media;
using Guna.UI2.WinForms;

namespace valtanix
{
    public partial class Form57 : Form
    {
        private string systemtype;
        /// <summary>
        /// Replaced with a new timer on every buttonsound call; each timer disposes itself from its
        /// own Tick handler, so this field may point to an already disposed timer.
        /// </summary>
        private System.Windows.Forms.Timer bellFadeTimer;
        /// <summary>
        /// Countdown shared by every running fade timer: buttonsound resets it to 5 and each tick
        /// of any live timer lowers it by one.
        /// </summary>
        private int bellAmplitude;
        /// <summary>
        /// Last player started by PlayAttractiveChime, kept so the next chime can stop and release
        /// it before a new one is created.
        /// </summary>
        private SoundPlayer currentPlayer;

        private IContainer components = null;
        private Guna2TabControl guna2TabControl1;
        private TabPage tabPage2;
        private Label label12;
        private Guna2ToggleSwitch guna2ToggleSwitch5;
        private Label label13;
        private Label label14;
        private Label label9;
        private Guna2ToggleSwitch guna2ToggleSwitch4;
        private Label label10;
        private Label label11;
        public Label label2;
        private TabPage tabPage3;
        private Guna2TextBox guna2TextBox1;
        private Label label25;
        private Label label27;
        private Label label22;
        private Guna2ToggleSwitch guna2ToggleSwitch8;
        private Label label23;
        private Label label24;
        private Label label19;
        private Guna2ToggleSwitch guna2ToggleSwitch7;
        private Label label20;
        private Label label21;
        public Label label18;
        private TabPage tabPage4;
        private Label label28;
        private Guna2ToggleSwitch guna2ToggleSwitch9;
        private Label label29;
        private Label label30;
        public Label label26;
        private TabPage tabPage5;
        private Guna2TextBox guna2TextBox2;
        public Label label35;
        private PictureBox pictureBox1;
        private Label label31;
        private Guna2ToggleSwitch guna2ToggleSwitch10;
        private Label label32;
        private Label label34;
        private TabPage tabPage6;
        private Label label38;
        private Guna2ToggleSwitch guna2ToggleSwitch11;
        private Label label39;
        private Label label40;
        public Label label37;
        private TabPage tabPage8;
        private Label label54;
        private Guna2ToggleSwitch guna2ToggleSwitch15;
        private Label label55;
        private Label label56;
        private Label label51;
        private Guna2ToggleSwitch guna2ToggleSwitch14;
        private Label label52;
        private Label label53;
        public Label label50;
        private Label label72;
        private Guna2ToggleSwitch guna2ToggleSwitch19;
        private Label label73;
        private Label label74;
        private Label label78;
        private Guna2ToggleSwitch guna2ToggleSwitch21;
        private Label label79;
        private Label label80;
        private Label label88;
        private Guna2ToggleSwitch guna2ToggleSwitch24;
        private Label label89;
        private Label label90;
        private TabPage tabPage14;
        private Label label100;
        private Label label101;
        public Label label98;
        private TabPage tabPage15;
        private Label label102;
        private Guna2ToggleSwitch guna2ToggleSwitch27;
        private Label label103;
        private Label label104;
        public Label label99;
        private Label label105;
        private Guna2ToggleSwitch guna2ToggleSwitch28;
        private Label label106;
        private Label label107;
        private TabPage tabPage16;
        private Label label109;
        private Guna2ToggleSwitch guna2ToggleSwitch29;
        private Label label110;
        private Label label111;
        public Label label108;
        private Guna2TextBox guna2TextBox3;
        private Label label116;
        private Guna2ToggleSwitch guna2ToggleSwitch31;
        private Label label117;
        private Label label118;
        private Label label119;
        private Guna2ToggleSwitch guna2ToggleSwitch32;
        private Label label120;
        private Label label121;
        private Label label122;
        private Guna2ToggleSwitch guna2ToggleSwitch33;
        private Label label123;
        private Label label124;
        private Label label140;
        private Guna2ToggleSwitch guna2ToggleSwitch38;
        private Label label141;
        private Label label142;
        private Label label137;
        private Guna2ToggleSwitch guna2ToggleSwitch37;
        private Label label138;
        private Label label139;
        private Label label134;
        private Guna2ToggleSwitch guna2ToggleSwitch36;
        private Label label135;
        private Label label136;
        private Label label143;
        private Guna2ToggleSwitch guna2ToggleSwitch39;
        private Label label144;
        private Label label145;
        private Label label146;
        private Guna2ToggleSwitch guna2ToggleSwitch40;
        private Label label147;
        private Label label148;
        private Label label158;
        private Guna2ToggleSwitch guna2ToggleSwitch43;
        private Label label159;
        private Label label160;
        private Guna2Separator guna2Separator19;
        private Label label167;
        private Label label168;
        private Label label64;
        private Label label63;
        private Guna2VSeparator guna2VSeparator16;
        private Guna2ToggleSwitch guna2ToggleSwitch16;
        private Label label62;
        private Label label97;
        private Label label96;
        private Guna2VSeparator guna2VSeparator27;
        private Guna2ToggleSwitch guna2ToggleSwitch26;
        private Label label95;
        private Label label15;
        private Guna2ToggleSwitch guna2ToggleSwitch6;
        private Label label16;
        private Label label17;
        private FlowLayoutPanel flowLayoutPanel1;
        private Guna2GradientPanel guna2GradientPanel3;
        private Guna2GradientPanel guna2GradientPanel4;
        private Guna2GradientPanel guna2GradientPanel5;
        private Guna2GradientPanel guna2GradientPanel6;
        private Guna2GradientPanel guna2GradientPanel7;
        private Guna2GradientPanel guna2GradientPanel8;
        private Guna2GradientPanel guna2GradientPanel9;
        private Guna2GradientPanel guna2GradientPanel10;
        private Guna2GradientPanel guna2GradientPanel11;
        private Guna2GradientPanel guna2GradientPanel12;
        private Guna2GradientPanel guna2GradientPanel13;
        private Guna2GradientPanel guna2GradientPanel14;
        private Guna2GradientPanel guna2GradientPanel15;
        private Guna2GradientPanel guna2GradientPanel16;
        private Guna2GradientPanel guna2GradientPanel17;
        private Guna2GradientPanel guna2GradientPanel18;
        private Guna2GradientPanel guna2GradientPanel19;
        private Guna2GradientPanel guna2GradientPanel20;
        private Guna2GradientPanel guna2GradientPanel21;
        private Guna2GradientPanel guna2GradientPanel22;
        protected Guna2Button guna2Button2;
        private Guna2GradientPanel guna2GradientPanel23;
        private Guna2GradientPanel guna2GradientPanel24;
        private Guna2GradientPanel guna2GradientPanel25;
        private Guna2GradientPanel guna2GradientPanel26;
        private Guna2GradientPanel guna2GradientPanel27;
        private Guna2NumericUpDown guna2NumericUpDown2;
        private Guna2GradientPanel guna2GradientPanel28;
        private Guna2GradientPanel guna2GradientPanel29;
        private Guna2GradientPanel guna2GradientPanel30;
        private Guna2GradientPanel guna2GradientPanel31;
        private Label label1;
        private Label label33;
        private Guna2ToggleSwitch guna2ToggleSwitch1;
        private Label label36;
        private Guna2GradientPanel guna2GradientPanel32;
        private Label label41;
        private Label label42;
        private Guna2ToggleSwitch guna2ToggleSwitch12;
        private Label label43;
        private Guna2GradientPanel guna2GradientPanel1;
        private Label label6;
        private Label label7;
        private Guna2ToggleSwitch guna2ToggleSwitch2;
        private Label label8;
        private TabPage tabPage9;
        private Guna2GradientPanel guna2GradientPanel2;
        private Label label65;
        private Label label66;
        public Label label60;
        private Guna2NumericUpDown guna2NumericUpDown1;
        private Label label67;
        public Label label61;
        public Guna2ToggleSwitch guna2ToggleSwitch3;
        public Guna2Button guna2Button4;
        private Guna2GradientPanel guna2GradientPanel33;
        private Label label68;
        private Label label69;
        private Guna2ToggleSwitch guna2ToggleSwitch13;
        private Label label70;
        private TabPage tabPage10;
        public Label label3;
        private Guna2GradientPanel guna2GradientPanel34;
        protected Guna2Button guna2Button1;
        private Guna2TextBox guna2TextBox4;
        private Guna2TextBox guna2TextBox5;
        private PictureBox pictureBox2;
        private Guna2GradientPanel guna2GradientPanel35;
        private Guna2TextBox guna2TextBox6;
        protected Guna2Button guna2Button3;
        private TabPage tabPage1;
        public Label label4;
        private FlowLayoutPanel flowLayoutPanel2;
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
        private Guna2GradientPanel guna2GradientPanel36;
        private Label label5;
        private Label label44;
        private Guna2ToggleSwitch guna2ToggleSwitch17;
        private Label label45;
        private Guna2GradientPanel guna2GradientPanel37;
        public Guna2Button guna2Button5;
        private Label label49;
        protected Guna2Button guna2Button6;
        private Guna2TextBox guna2TextBox7;
        private Guna2CheckBox guna2CheckBox3;
        private Guna2CheckBox guna2CheckBox2;
        private Guna2CheckBox guna2CheckBox1;
        private Label label46;
        private Guna2GradientPanel guna2GradientPanel38;
        private Label label47;
        private Label label48;
        private Guna2ToggleSwitch guna2ToggleSwitch18;
        private Label label57;
        private ComboBox comboBox2;
        private Label label58;
        private Guna2GradientPanel guna2GradientPanel39;
        private ComboBox comboBox1;
        private Label label59;
        private Label label71;
        private Label label75;
        private Guna2ToggleSwitch guna2ToggleSwitch20;
        private Label label76;



        /// <summary>
        /// Each call rebuilds the same sound bytes, overwrites one temp file and plays it. Any
        /// exception from building, writing or playing is swallowed, so the calling UI action goes
        /// on without sound rather than failing.
        /// </summary>
        private void PlayAttractiveChime()
        {
            try
            {
                // Generate modern soft click sound
                byte[] audioData = GenerateModernSoftClick();
                // A fixed file name in the temp folder means repeated clicks reuse and overwrite
                // one file instead of leaving a new file per click.
                string wavPath = Path.Combine(Path.GetTempPath(), "pos_click.wav");
                File.WriteAllBytes(wavPath, audioData);

                // Create SoundPlayer and play
                if (currentPlayer != null)
                {
                    // Stopping and disposing the previous player before starting a new one makes a
                    // quick second click cut off the earlier chime instead of overlapping it.
                    currentPlayer.Stop();
                    currentPlayer.Dispose();
                }

                currentPlayer = new SoundPlayer(wavPath);
                currentPlayer.Play();
            }
            catch
            {
                // Silent fallback
            }
        }

        /// <summary>
        /// Sums several decaying sine partials into one 250 ms waveform, then applies a final fade,
        /// gain and clamp. Each sample is stored as a little-endian 16-bit value, which is the
        /// layout CreateWavFile declares in its header.
        /// </summary>
        private byte[] GenerateModernSoftClick()
        {
            int sampleRate = 44100;
            int durationMs = 250; // Total duration: 250ms
            // Integer math: 44100 * 250 = 11,025,000, divided by 1000 gives exactly 11025 samples.
            int numSamples = sampleRate * durationMs / 1000;

            // Two bytes per sample for 16-bit mono, so 11025 samples take 22050 bytes.
            byte[] sampleData = new byte[numSamples * 2];

            for (int i = 0; i < numSamples; i++)
            {
                // Time in seconds from the start; for example, sample 441 is at 0.01 s.
                double time = (double)i / sampleRate;
                double sampleValue = 0.0;

                // Initial soft click - 8ms impact
                if (time < 0.008)
                {
                    // Linear ramp from 0 up to 0.4 across the first 8 ms. That covers samples 0 to
                    // 352, since 0.008 * 44100 = 352.8.
                    double clickEnvelope = (time / 0.008) * 0.4; // Soft attack

                    // Initial impact frequencies
                    sampleValue += clickEnvelope * Math.Sin(2.0 * Math.PI * 2500 * time);
                    sampleValue += clickEnvelope * 0.7 * Math.Sin(2.0 * Math.PI * 4500 * time);
                }

                // Multi-harmonic modern chime
                double chimeEnvelope = Math.Exp(-time * 35);

                // Base warm harmonics
                sampleValue += Math.Sin(2.0 * Math.PI * 880 * time) * 0.35 * chimeEnvelope;
                // These partials share the envelope exp(-35t), which is about 0.030 at 0.1 s and
                // about 0.00016 at the end of the sound, so they are mostly gone well before the
                // fade-out.
                sampleValue += Math.Sin(2.0 * Math.PI * 1320 * time) * 0.25 * chimeEnvelope; // Perfect fifth
                sampleValue += Math.Sin(2.0 * Math.PI * 1760 * time) * 0.15 * chimeEnvelope; // Octave

                // Modern touch - add shimmer in first 50ms
                if (time < 0.05)
                {
                    // Linear decay from 1 to 0 over the first 50 ms, which is samples below 2205.
                    double shimmerEnv = 1.0 - (time / 0.05);
                    sampleValue += Math.Sin(2.0 * Math.PI * 220 * time) * 0.2 * shimmerEnv;
                }

                // Elegant resonance tail
                double resonanceEnv = Math.Exp(-time * 12) * (1 - Math.Exp(-time * 150));
                // The 3200 Hz partial decays on its own faster curve exp(-80t), dropping to about
                // 0.20 of its start level by 20 ms.
                sampleValue += Math.Sin(2.0 * Math.PI * 3200 * time) * 0.12 * Math.Exp(-time * 80);
                // resonanceEnv starts at 0 because the (1 - exp(-150t)) factor is 0 at t = 0,
                // rises quickly and then decays with exp(-12t). At t = 0.02 s it is about 0.787 *
                // 0.950 ≈ 0.75.
                sampleValue += Math.Sin(2.0 * Math.PI * 660 * time) * 0.08 * resonanceEnv;

                // Professional fade-out in last 50ms
                double fadeEnv = 1.0;
                // The last 50 ms fade linearly toward zero; at 0.225 s the factor is 0.5. The
                // clamp below keeps the factor from going negative.
                if (time > 0.20)
                {
                    fadeEnv = 1.0 - ((time - 0.20) / 0.05);
                    if (fadeEnv < 0) fadeEnv = 0;
                }
                sampleValue *= fadeEnv;

                // Soft clip for smooth audio
                sampleValue = Math.Max(-0.95, Math.Min(0.95, sampleValue * 1.2));
                // The sum is boosted by 1.2 and clamped to ±0.95 before scaling, so the largest
                // stored value is ±28500 and stays inside the short range of ±32767. For example,
                // a raw 0.5 becomes 0.6 and then 18000.
                short sample = (short)(sampleValue * 30000);

                // Low byte first, then high byte, which gives the little-endian order that PCM WAV
                // data uses. For example, a sample of -1 is stored as 0xFF, 0xFF.
                sampleData[i * 2] = (byte)(sample & 0xFF);
                sampleData[i * 2 + 1] = (byte)((sample >> 8) & 0xFF);
            }

            // The sample rate passed here must match the one used to compute time above, or
            // playback speed and pitch change.
            return CreateWavFile(sampleData, sampleRate);
        }

        /// <summary>
        /// Builds a 44-byte RIFF/WAVE header in front of the raw samples. BinaryWriter writes the
        /// integers little-endian, as the format expects. The header assumes 16-bit mono PCM, so
        /// audioData must already be in that layout. For 22050 data bytes the whole file is 22094
        /// bytes.
        /// </summary>
        private byte[] CreateWavFile(byte[] audioData, int sampleRate)
        {
            using (MemoryStream memoryStream = new MemoryStream())
            using (BinaryWriter bw = new BinaryWriter(memoryStream))
            {
                // Writing the tag as a byte array puts exactly four raw bytes in the stream;
                // BinaryWriter.Write(string) would add a length prefix and break the header.
                bw.Write(System.Text.Encoding.ASCII.GetBytes("RIFF"));
                // The RIFF chunk size counts everything after this field: the remaining 36 header
                // bytes plus the data. For 22050 data bytes this is 22086.
                bw.Write(36 + audioData.Length);
                bw.Write(System.Text.Encoding.ASCII.GetBytes("WAVE"));
                bw.Write(System.Text.Encoding.ASCII.GetBytes("fmt "));
                // The fmt chunk body is 16 bytes for plain PCM.
                bw.Write(16);
                bw.Write((short)1); // PCM
                bw.Write((short)1); // Mono
                bw.Write(sampleRate);
                // Byte rate is the sample rate times the 2-byte block size, so 44100 gives 88200.
                bw.Write(sampleRate * 2);
                // Block align of 2 bytes per frame and 16 bits per sample match the two bytes
                // GenerateModernSoftClick writes for each mono sample.
                bw.Write((short)2);
                bw.Write((short)16);
                bw.Write(System.Text.Encoding.ASCII.GetBytes("data"));
                // The data chunk size is the raw sample byte count alone, with no header bytes
                // included.
                bw.Write(audioData.Length);
                bw.Write(audioData);
                // The array is taken inside the using blocks, before the stream and writer are
                // disposed.
                return memoryStream.ToArray();
            }
        }

        /// <summary>
        /// Each tick lowers bellAmplitude by one until it reaches zero, and then the timer that
        /// raised the event disposes itself, which stops further ticks. Starting from 5, five ticks
        /// count down and the sixth disposes the timer.
        /// </summary>
        private void BellFadeTimer_Tick(object sender, EventArgs e)
        {
            if (bellAmplitude > 0)
            {
                bellAmplitude--;
            }
            else
            {
                ((System.Windows.Forms.Timer)sender).Dispose();
            }
        }
        /// <summary>
        /// Public entry point that plays the chime and then starts a new 15 ms countdown timer.
        /// Calls that overlap reset the shared count to 5 while earlier timers are still lowering
        /// it.
        /// </summary>
        public void buttonsound()
        {
            PlayAttractiveChime();

            // Initialize amplitude for fade effect
            bellAmplitude = 5;
            bellFadeTimer = new System.Windows.Forms.Timer();
            bellFadeTimer.Interval = 15; // Fade every 15ms
            bellFadeTimer.Tick += BellFadeTimer_Tick;
            bellFadeTimer.Start();
        }
        string hotelID;
        string itemty;
        string mangeolddate;
        string dateTimePicker1;
        string dateTimePicker2;
        int aslkj ;
        bool isForm161Open = false;
        bool isProgrammaticToggle = false;
        string adminuser;
        /// <summary>
        /// InitializeComponent has to run before any of the form's controls are used.
        /// </summary>
        public Form57()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets the business date from a new BusinessDateManager and formats it with "dd-MM-yyyy",
        /// which puts a two-digit day first. It formats the current time with "hh:mm:ss tt", which
        /// is a 12-hour clock with an AM/PM marker.
        /// </summary>
        private void guna2ToggleSwitch1_CheckedChanged(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            BusinessDateManager bh = new BusinessDateManager();
            DateTime businessDate = bh.GetBusinessDate();
            string yyyymmddd = businessDate.ToString("dd-MM-yyyy");
            string capital = now.ToString("hh:mm:ss tt");
        }

    }
}
