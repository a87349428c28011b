/*
 * Builds a borderless item picker that lists every non-deleted item belonging to one variation as
 * a button and hands the chosen item's name to a caller-supplied callback before closing. On Load
 * it reads four settings from SQLite: the sound switch, the table's A/C type, and the code and
 * rate display switches. These settings decide whether each button shows a top-right ID or price
 * label. Clicks ending a drag-scroll are ignored so scrolling never picks an item. Once shown, the
 * window is pinned to its first position, and the close button can play a generated click sound.
 */
using Guna.UI2.WinForms;
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using System.IO;
using System.Media;
using System.Threading;
using System.Windows.Forms;


namespace valtanix
{
    public partial class Form176 : Form
    {
        /// <summary>
        /// Receives the clicked control, its event args and the item's Nameas value; every pick
        /// path calls it and then closes the form.
        /// </summary>
        Action<object, EventArgs, string> frm;
        string code, ratesa;
        /// <summary>
        /// Variation name shown in label1 and used as the item filter; it must be set before Load
        /// runs, since a null value yields an empty list.
        /// </summary>
        public string variton { get; set; }
        private Point defaultPosition;
        private bool positionLocked = false;
        private System.Windows.Forms.Timer bellFadeTimer;
        /// <summary>
        /// Counter the fade timer runs down from 5 to 0.
        /// </summary>
        private int bellAmplitude = 5;
        private System.Media.SoundPlayer currentPlayer;
        string systemtype, ac;

        /// <summary>
        /// Uses the Form41 instance's OnClick1 as the pick callback.
        /// </summary>
        public Form176(Form41 fr) : this(fr.OnClick1)
        {
        }

        /// <summary>
        /// A billing screen's own picker (Form174 for Form10) passes the method that adds the picked item.
        /// </summary>
        protected Form176(Action<object, EventArgs, string> onPick)
        {
            InitializeComponent();
            frm = onPick;
        }

        /// <summary>
        /// The position is captured only after the form is first shown, so CenterScreen placement
        /// has already happened before it is locked.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            defaultPosition = this.Location;
            positionLocked = true;
        }
        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            // Any move after that, including a drag of the borderless window, is undone at once,
            // so the form stays where it first appeared.
            if (positionLocked && this.Location != defaultPosition)
            {
                this.Location = defaultPosition;
            }
        }

        public void buttonsound()
        {
            PlayAttractiveChime();
            bellAmplitude = 5;
            // Each call makes a new timer; earlier ones keep running until they dispose
            // themselves.
            bellFadeTimer = new System.Windows.Forms.Timer();
            bellFadeTimer.Interval = 15;
            bellFadeTimer.Tick += BellFadeTimer_Tick;
            bellFadeTimer.Start();
        }
        private void BellFadeTimer_Tick(object sender, EventArgs e)
        {
            // At 15 ms per tick, five ticks take the counter to 0 and the sixth disposes the
            // timer, about 90 ms in all.
            if (bellAmplitude > 0)
            {
                bellAmplitude -= 1;
                return;
            }
            ((System.Windows.Forms.Timer)sender).Dispose();
        }
        private void PlayAttractiveChime()
        {
            try
            {
                // Modern, soft, professional 'digital pop' / 'pebble click' sound
                byte[] audioData = GenerateModernSoftClick();
                // The same temp file name is reused, so each play overwrites the previous WAV.
                string tempPath = Path.Combine(Path.GetTempPath(), "pos_click.wav");
                File.WriteAllBytes(tempPath, audioData);

                // The previous player is stopped first, so rapid clicks restart the sound instead
                // of overlapping it.
                if (currentPlayer != null)
                {
                    currentPlayer.Stop();
                    currentPlayer.Dispose();
                }

                currentPlayer = new System.Media.SoundPlayer(tempPath);
                currentPlayer.Play();
            }
            catch { }
        }

        private byte[] GenerateModernSoftClick()
        {
            int sampleRate = 44100;
            int durationMs = 250;
            // 44100 × 250 / 1000 = 11025 samples, each stored as two bytes, so the buffer is 22050
            // bytes.
            int sampleCount = sampleRate * durationMs / 1000;
            byte[] audioData = new byte[sampleCount * 2];

            for (int i = 0; i < sampleCount; i++)
            {
                double t = (double)i / sampleRate;
                double sample = 0;

                // 1. Physical mechanical 'tock' at the very start (first 8ms)
                if (t < 0.008)
                {
                    // The tick fades in linearly from 0 to 0.4 over its 8 ms.
                    double envTick = (t / 0.008) * 0.4;
                    sample += envTick * Math.Sin(2 * Math.PI * 2500 * t); // 2500Hz
                    sample += envTick * 0.7 * Math.Sin(2 * Math.PI * 4500 * t); // 4500Hz
                }

                // 2. Soft bubbly pop with decay
                double envBubble = Math.Exp(-t * 35.0);
                sample += Math.Sin(2 * Math.PI * 880 * t) * 0.35 * envBubble;
                sample += Math.Sin(2 * Math.PI * 1320 * t) * 0.25 * envBubble;
                sample += Math.Sin(2 * Math.PI * 1760 * t) * 0.15 * envBubble;

                // 3. Short 220Hz tone fading out over the first 50ms
                if (t < 0.05)
                {
                    double sweepEnv = 1.0 - (t / 0.05);
                    sample += Math.Sin(2 * Math.PI * 220 * t) * 0.2 * sweepEnv;
                }

                // 4. Mechanical snap clicking at 3200Hz decaying quickly
                double envSnap = Math.Exp(-t * 80.0) * Math.Sin(2 * Math.PI * 3200 * t);
                sample += envSnap * 0.12;

                // 5. Cushion tone under everything (660Hz)
                double envThud = Math.Exp(-t * 12.0) * (1.0 - Math.Exp(-t * 150.0));
                sample += Math.Sin(2 * Math.PI * 660 * t) * 0.08 * envThud;

                // Overall smooth fade out of master envelope
                double masterEnv = 1.0;
                // A linear fade over the last 50 ms: at t = 0.225 s, masterEnv = 1 − 0.025/0.05 =
                // 0.5, reaching 0 at the end.
                if (t > 0.200)
                {
                    masterEnv = 1.0 - ((t - 0.200) / 0.050);
                    if (masterEnv < 0.0) masterEnv = 0.0;
                }
                sample *= masterEnv;

                // Clip and save
                sample = Math.Max(-0.95, Math.Min(0.95, sample * 1.2));
                short shortSample = (short)(sample * 30000);
                // Low byte first, giving the little-endian order that 16-bit PCM WAV data expects.
                audioData[i * 2] = (byte)(shortSample & 0xFF);
                audioData[i * 2 + 1] = (byte)((shortSample >> 8) & 0xFF);
            }

            return CreateWavFile(audioData, sampleRate);
        }

        private byte[] CreateWavFile(byte[] audioData, int sampleRate)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter bw = new BinaryWriter(ms))
                {
                    // Writes the standard 44-byte RIFF header for mono 16-bit PCM; BinaryWriter
                    // stores the integers little-endian.
                    bw.Write(Encoding.ASCII.GetBytes("RIFF"));
                    // The RIFF size counts everything after this field: 36 header bytes plus the
                    // data.
                    bw.Write(36 + audioData.Length);
                    bw.Write(Encoding.ASCII.GetBytes("WAVE"));
                    bw.Write(Encoding.ASCII.GetBytes("fmt "));
                    bw.Write(16);
                    // Format 1 is PCM, followed by 1 channel.
                    bw.Write((short)1);
                    bw.Write((short)1);
                    bw.Write(sampleRate);
                    // Byte rate is sampleRate × 2 bytes per frame, which is 88200 at 44100 Hz,
                    // followed by a block align of 2 and 16 bits per sample.
                    bw.Write(sampleRate * 2);
                    bw.Write((short)2);
                    bw.Write((short)16);
                    bw.Write(Encoding.ASCII.GetBytes("data"));
                    bw.Write(audioData.Length);
                    bw.Write(audioData);
                    return ms.ToArray();
                }
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // The sound plays only when the setting read on Load is exactly "on".
            if (systemtype == "on")
            {
                buttonsound();
            }
                Close();
        }

        /// <summary>
        /// Table name matched against tableas.Names to find its A/C type; null is sent as an empty
        /// string.
        /// </summary>
        public string table { get; set; }

        private void Form176_Load(object sender, EventArgs e)
        {
            // The filter query below reads label1.Text, so it must be set before that query runs.
            label1.Text = variton;
            SQLiteConnection con9 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd = new SQLiteCommand("SELECT systemtype FROM billsettings;", con9);
            try
            {
                con9.Open();
                SQLiteDataReader dr = cmd.ExecuteReader();
                // When billsettings holds several rows, the last row's value wins.
                while (dr.Read())
                {
                    systemtype = dr["systemtype"].ToString();
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "TT Fenrarex"); }
            con9.Close();

            SQLiteConnection conc = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand fc = new SQLiteCommand("select * from tableas where (delet IS NULL OR delet != 'true') and Names = @table;", conc);
            fc.Parameters.AddWithValue("@table", table ?? "");
            try
            {
                conc.Open();
                SQLiteDataReader dr = fc.ExecuteReader();
                // When several rows match, the last row's special value becomes ac; when none
                // match, ac stays null and no A/C price is chosen.
                while (dr.Read())
                {
                    ac = dr["special"].ToString();
                }
            }
            catch (Exception ey)
            {
                MessageBox.Show(ey.Message, "ok1");
            }
            conc.Close();

            SQLiteConnection con3 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cd = new SQLiteCommand("SELECT * FROM yavsett;", con3);
            try
            {
                con3.Open();
                SQLiteDataReader objReader5;
                objReader5 = cd.ExecuteReader();
                while (objReader5.Read())
                {
                    // These two switches decide which corner label each button gets; the last row
                    // of yavsett wins.
                    code = objReader5["codes"].ToString();
                    ratesa = objReader5["rates"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ok2");
            }
            con3.Close();

            // Clears any earlier buttons before the list is rebuilt.
            smoothScrollPanel1.Content.Controls.Clear();
            SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // Only non-deleted items of this variation are listed, in their tabordervarition
            // order; column 0 is Nameas.
            SQLiteCommand command = new SQLiteCommand("SELECT Nameas,ID,dineio,ac,dietary,deprtment,variation FROM items WHERE (delet IS NULL OR delet != 'true') AND variation = @search ORDER BY tabordervarition ASC;", conn);
            command.Parameters.AddWithValue("@search", label1.Text);
            try
            {
                conn.Open();
                SQLiteDataReader dreader = command.ExecuteReader();
                while (dreader.Read())
                {
                    Guna2Button but = new Guna2Button();
                    but.Size = new Size(169, 81);
                    // Tag holds the item ID, and Name and Text hold the item name that the
                    // callback receives.
                    but.Tag = dreader["ID"].ToString();
                    but.ShadowDecoration.Enabled = true;
                    but.ShadowDecoration.Depth = 5;
                    but.Name = dreader[0].ToString();
                    but.Text = dreader[0].ToString();
                    but.FillColor = Color.White;
                    but.Font = new Font("Inter", 11, FontStyle.Regular);
                    but.ForeColor = Color.Black;
                    but.Margin = new Padding(10, 10, 10, 10);

                    but.TextAlign = HorizontalAlignment.Left;
                    string dt1 = dreader["dietary"].ToString();
                    string dt2 = dreader["deprtment"].ToString();
                    string dt3 = dreader["variation"].ToString();

                    // The code label takes precedence, so no price label is shown while codes are
                    // on, whatever the rate switch says.
                    if (code == "on")
                    {
                        System.Windows.Forms.Label bklTypecode = new System.Windows.Forms.Label();
                        bklTypecode.Text = dreader["ID"].ToString();
                        bklTypecode.BackColor = Color.Transparent;
                        bklTypecode.ForeColor = Color.Black;
                        bklTypecode.AutoSize = false;
                        bklTypecode.Size = new Size(52, 16);
                        bklTypecode.Location = new Point(117, 2);
                        bklTypecode.Font = new Font("Inter", 9, FontStyle.Regular);
                        bklTypecode.TextAlign = System.Drawing.ContentAlignment.TopRight;
                        but.Controls.Add(bklTypecode);
                        // Child labels cover part of the button and take their own mouse events,
                        // so each one repeats the button's pick handler.
                        bklTypecode.MouseUp += (s, es) =>
                        {
                            // A release that ends a drag-scroll is ignored, so scrolling does not
                            // select an item.
                            if (smoothScrollPanel1.IsDraggingScroll) return;
                            frm(s, es, but.Name);
                            Close();
                        };
                    }
                    else if (ratesa == "on")
                    {
                        System.Windows.Forms.Label bkltypelabel1 = new System.Windows.Forms.Label();
                        bkltypelabel1.BackColor = Color.Transparent;
                        bkltypelabel1.ForeColor = Color.Black;
                        bkltypelabel1.AutoSize = false;
                        bkltypelabel1.Size = new Size(52, 16);
                        bkltypelabel1.Location = new Point(117, 2);
                        bkltypelabel1.Font = new Font("Inter", 9, FontStyle.Regular);
                        bkltypelabel1.TextAlign = System.Drawing.ContentAlignment.TopRight;
                        // Non A/C tables show the dineio price and A/C tables show the ac column.
                        if (ac == "Non A/C")
                        {
                            bkltypelabel1.Text = "₹ " + dreader["dineio"].ToString();
                        }
                        else if (ac == "A/C")
                        {
                            bkltypelabel1.Text = "₹ " + dreader["ac"].ToString();
                        }
                        else if (frm.Target is Form37)
                        {
                            // The room bill's picker (Form175) shows the room price.
                            SQLiteCommand roomPrice = new SQLiteCommand("SELECT room FROM items WHERE ID = @id;", conn);
                            roomPrice.Parameters.AddWithValue("@id", dreader["ID"]);
                            // When none of the three cases match, the price label is added with
                            // empty text.
                            bkltypelabel1.Text = "₹ " + roomPrice.ExecuteScalar();
                        }

                        but.Controls.Add(bkltypelabel1);
                        bkltypelabel1.MouseUp += (s, es) =>
                        {
                            if (smoothScrollPanel1.IsDraggingScroll) return;
                            frm(s, es, but.Name);
                            Close();
                        };
                    }
                    // A 3-pixel strip docked on the button's left edge marks the item's dietary
                    // type.
                    var typeI = new System.Windows.Forms.Label();
                    typeI.Text = "";
                    typeI.Size = new Size(3, 65);
                    typeI.AutoSize = false;
                    typeI.Dock = DockStyle.Left;

                    // Dietary values other than Veg, Non Veg and Egg leave the strip at its
                    // default color.
                    if (dt1 == "Veg") //green
                    {
                        typeI.BackColor = Color.FromArgb(0, 192, 0);
                    }
                    else if (dt1 == "Non Veg") //red
                    {
                        typeI.BackColor = Color.FromArgb(225, 29, 72);
                    }
                    else if (dt1 == "Egg") //Yello
                    {
                        typeI.BackColor = Color.FromArgb(245, 206, 83);
                    }
                    but.Controls.Add(typeI);

                    // The button's own handler covers clicks that fall outside its child labels.
                    but.MouseUp += (s, es) =>
                    {
                        if (smoothScrollPanel1.IsDraggingScroll) return;
                        frm(s, es, but.Name);
                        Close();
                    };

                    smoothScrollPanel1.Content.Controls.Add(but);
                }

                // Lays out all buttons at once after the loop; when nothing matched, the panel is
                // left empty.
                smoothScrollPanel1.ArrangeItems();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The connection is closed even after an error, whose message is then shown.
                conn.Close();
            }
        }
    }
}
