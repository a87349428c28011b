/*
 * Handles a category button press by restyling the previous and new category buttons in the first
 * scroll panel, then reading that category's items from SQLite and filling the second scroll panel
 * with item buttons. Each item button carries a dietary color strip and, for items without a
 * variation, an optional ID or price label. Presses on a button or its labels go to OnClick1 with
 * the button's Name, unless the second panel is being dragged. The file also builds a short click
 * chime as an in-memory 16-bit mono WAV and plays it from the temp folder. Small helpers ping a
 * host, clear focus when non-text controls are pressed, and set TabStop on text boxes recursively.
 */
using System;
using System.Drawing;
using System.IO;
using System.Media;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Net.NetworkInformation;
using Guna.UI2.WinForms;

namespace valtanix
{
    public partial class Form41 : Form
    {
        /// <summary>
        /// tag identifies the pressed category and is also the department value used in the query;
        /// label1 holds the previously selected category tag between calls.
        /// </summary>
        private void OnClick(object senders, EventArgs es, string tag)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            this.guna2TextBox2.Text = "";
            if (bepso == "on")
            {
                Console.Beep();
            }
            // An empty label1 means no category has been selected yet, so there is no earlier
            // button to turn back to white.
            if (label1 != "")
            {
                foreach (Control control in this.smoothScrollPanel1.Content.Controls)
                {
                    if (control.Tag == (object)label1)
                    {
                        Guna2GradientButton gunaButton = control as Guna2GradientButton;
                        if (gunaButton != null)
                        {
                            gunaButton.FillColor = Color.White;
                            gunaButton.FillColor2 = Color.White;
                            gunaButton.ForeColor = Color.Black;
                        }
                    }
                }
            }
            // Highlights the pressed category in the same rose color (225, 29, 72) used below for
            // the Non Veg strip.
            foreach (Control control in this.smoothScrollPanel1.Content.Controls)
            {
                if (control.Tag == (object)tag)
                {
                    Guna2GradientButton gunaButton = control as Guna2GradientButton;
                    if (gunaButton != null)
                    {
                        gunaButton.FillColor = Color.FromArgb(225, 29, 72);
                        gunaButton.FillColor2 = Color.FromArgb(225, 29, 72);
                        gunaButton.ForeColor = Color.White;
                    }
                }
            }
            this.label17 = "0";
            // label1 is replaced only after both restyle loops, so the first loop can still find
            // the old selection.
            this.label1 = tag;
            // Removes the previous category's item buttons before the new rows are added.
            this.smoothScrollPanel2.ClearContent();
            SQLiteConnection connection = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // Lists the category's items that are not marked deleted. Items sharing a non-blank
            // variation collapse to the row with the lowest ID, giving one button per variation
            // group, while items with a blank, null or "NULL" variation each get their own button.
            SQLiteCommand command = new SQLiteCommand("SELECT i.Nameas, i.ID, i.dietary, i.dineio, i.ac, i.variation FROM items i WHERE (i.delet IS NULL OR i.delet != 'true') AND i.deprtment = @dept AND (i.variation IS NULL OR TRIM(i.variation) = '' OR UPPER(TRIM(i.variation)) = 'NULL' OR i.ID = (SELECT MIN(i2.ID) FROM items i2 WHERE (i2.delet IS NULL OR i2.delet != 'true') AND i2.deprtment = @dept AND i2.variation = i.variation)) ORDER BY i.Nameas ASC;", connection);
            // The single @dept parameter fills both uses in the query, the outer filter and the
            // MIN(ID) subquery.
            command.Parameters.AddWithValue("@dept", (object)this.label1);
            try
            {
                connection.Open();
                System.Data.SQLite.SQLiteDataReader sqLiteDataReader = command.ExecuteReader();
                while (sqLiteDataReader.Read())
                {
                    Guna2Button but = new Guna2Button();
                    but.Size = new Size(169, 81);
                    // The Tag keeps the item ID as text, while Name and Text hold the item name
                    // unless a variation replaces them below.
                    but.Tag = (object)sqLiteDataReader["ID"].ToString();
                    but.ShadowDecoration.Enabled = true;
                    but.ShadowDecoration.Depth = 5;
                    but.Name = sqLiteDataReader["Nameas"].ToString();
                    but.Text = sqLiteDataReader["Nameas"].ToString();
                    but.FillColor = Color.White;
                    but.Font = new Font("Inter Medium", 11f, FontStyle.Regular);
                    but.ForeColor = Color.Black;
                    but.Margin = new Padding(10, 10, 10, 10);
                    but.TextAlign = HorizontalAlignment.Left;
                    string dietaryValue = sqLiteDataReader["dietary"].ToString();

                    // Variation value for the current item
                    string variationValue = sqLiteDataReader["variation"].ToString();
                    // Repeats the SQL test for a missing variation: blank, whitespace or any
                    // casing of "NULL". Only these items can get an ID or price label.
                    if (string.IsNullOrWhiteSpace(variationValue) || variationValue.Trim().Equals("NULL", StringComparison.OrdinalIgnoreCase))
                    {
                        // Priority 1: barcode toggle — a piece of metadata, always shown when on
                        if (this.code == "on")
                        {
                            Label barcodelabel = new Label();
                            barcodelabel.Text = sqLiteDataReader["ID"].ToString();
                            barcodelabel.BackColor = Color.Transparent;
                            barcodelabel.ForeColor = Color.Black;
                            barcodelabel.AutoSize = false;
                            barcodelabel.Size = new Size(52, 16);
                            barcodelabel.Location = new Point(117, 2);
                            barcodelabel.Font = new Font("Inter", 9f, FontStyle.Regular);
                            barcodelabel.TextAlign = ContentAlignment.TopRight;
                            // The label sits at (117, 2) inside the 169-pixel-wide button, so its
                            // 52-pixel width runs to the button's right edge.
                            but.Controls.Add((Control)barcodelabel);
                            // The label covers part of the button and takes mouse events there, so
                            // it forwards the press to OnClick1 with the same drag check as the
                            // button.
                            barcodelabel.MouseUp += (s, e) =>
                           {
                               if (!this.smoothScrollPanel2.IsDraggingScroll)
                               {
                                   OnClick1(s, e, but.Name);
                               }
                           };
                        }
                        else if (this.ratesa == "on")
                        {
                            // Priority 2: rate toggle — only shown when barcode is off
                            Label ratelabel = new Label();
                            // The ac field picks the price column: dineio for "Non A/C", ac for
                            // "A/C". With any other value the label is added with no text.
                            if (ac == "Non A/C")
                            {
                                ratelabel.Text = "₹ " + sqLiteDataReader["dineio"].ToString();
                            }
                            else if (ac == "A/C")
                            {
                                ratelabel.Text = "₹ " + sqLiteDataReader["ac"].ToString();
                            }
                            ratelabel.BackColor = Color.Transparent;
                            ratelabel.ForeColor = Color.Black;
                            ratelabel.AutoSize = false;
                            ratelabel.Size = new Size(52, 16);
                            ratelabel.Location = new Point(117, 2);
                            ratelabel.Font = new Font("Inter", 9f, FontStyle.Regular);
                            ratelabel.TextAlign = ContentAlignment.TopRight;
                            but.Controls.Add((Control)ratelabel);
                            ratelabel.MouseUp += (s, e) =>
                            {
                                if (!this.smoothScrollPanel2.IsDraggingScroll)
                                {
                                    OnClick1(s, e, but.Name);
                                }
                            };
                        }
                    }
                        else
                    {
                        // For products with variations, set the button's Text and Name to the variation value
                        but.Text = sqLiteDataReader["variation"].ToString();
                        but.Name = sqLiteDataReader["variation"].ToString();
                    }

                    // Dietary border
                    Label dietaryBorderLabel = new Label();
                    dietaryBorderLabel.Text = "";
                    dietaryBorderLabel.Size = new Size(3, 65);
                    dietaryBorderLabel.AutoSize = false;
                    // Docked left, the strip is 3 pixels wide and as tall as the button. A dietary
                    // value other than the three below leaves the label's default BackColor.
                    dietaryBorderLabel.Dock = DockStyle.Left;

                    // Set the border color based on the dietary value
                    if (dietaryValue == "Veg")
                    {
                        dietaryBorderLabel.BackColor = Color.FromArgb(0, 192, 0);
                    }
                    else if (dietaryValue == "Non Veg")
                    {
                        dietaryBorderLabel.BackColor = Color.FromArgb(225, 29, 72);
                    }
                    else if (dietaryValue == "Egg")
                    {
                        dietaryBorderLabel.BackColor = Color.FromArgb(245, 206, 83);
                    }

                    but.Controls.Add((Control)dietaryBorderLabel); // Add the border to the button
                    // label18 is set once per row. If the category has no items it keeps its
                    // earlier value.
                    this.label18 = tag.ToString();
                    // Uses MouseUp plus the IsDraggingScroll check, so releasing the mouse after a
                    // drag-scroll does not select an item.
                    but.MouseUp += (s, e) =>
                    {
                        if (!this.smoothScrollPanel2.IsDraggingScroll)
                        {
                            OnClick1(s, e, but.Name);
                        }
                    };
                    this.smoothScrollPanel2.Content.Controls.Add((Control)but);
                }
                // Arranges the buttons once, after every row has been added.
                this.smoothScrollPanel2.ArrangeItems();
            }
            catch (Exception ex)
            {
                // Any failure opening, querying or reading is shown in a message box. Buttons
                // added before the failure stay in the panel.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on success and on error, so the connection is closed even when the reader
                // loop throws.
                connection.Close();
            }
        }

        /// <summary>
        /// Returns true only when the ping to Endpoints.PingHost replies with Success within 3000
        /// ms. A timeout or other status gives false, and any exception is caught and also gives
        /// false.
        /// </summary>
        private bool CheckForInternetConnection()
        {
            try
            {
                using (var ping = new Ping())
                {
                    var reply = ping.Send(Endpoints.PingHost, 3000); // 3 seconds timeout
                    return reply.Status == System.Net.NetworkInformation.IPStatus.Success;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Each call plays the chime and starts a new 15 ms timer that counts bellAmplitude down
        /// from 5. The new timer overwrites the bellFadeTimer field.
        /// </summary>
        public void buttonsound()
        {
            PlayAttractiveChime();
            bellAmplitude = 5;
            bellFadeTimer = new System.Windows.Forms.Timer();
            bellFadeTimer.Interval = 15;
            bellFadeTimer.Tick += BellFadeTimer_Tick;
            bellFadeTimer.Start();
        }

        /// <summary>
        /// Goes 5→4→3→2→1→0 over five ticks. The sixth tick, about 90 ms in, disposes the timer
        /// that raised it, so each timer stops itself even after the field points to a newer one.
        /// </summary>
        private void BellFadeTimer_Tick(object sender, EventArgs e)
        {
            if (bellAmplitude > 0)
            {
                bellAmplitude -= 1;
            }
            else
            {
                ((System.Windows.Forms.Timer)sender).Dispose();
            }
        }

        /// <summary>
        /// Regenerates the WAV on every call and overwrites the same temp file. Stops and disposes
        /// the previous SoundPlayer before creating the next. Any error is swallowed, so a sound
        /// failure never interrupts the press being handled.
        /// </summary>
        private void PlayAttractiveChime()
        {
            try
            {
                // Generate the click sound
                byte[] wavBytes = GenerateModernSoftClick();
                string tempPath = Path.Combine(Path.GetTempPath(), "pos_click.wav");
                File.WriteAllBytes(tempPath, wavBytes);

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


        /// <summary>
        /// 44100 samples/s × 250 ms / 1000 = 11025 samples, stored as 2 bytes each, giving 22050
        /// bytes of 16-bit mono PCM.
        /// </summary>
        private byte[] GenerateModernSoftClick()
        {
            int sampleRate = 44100;
            int duration = 250; // ms
            int numSamples = sampleRate * duration / 1000;
            byte[] audioData = new byte[numSamples * 2];

            for (int i = 0; i < numSamples; i++)
            {
                double t = (double)i / sampleRate;
                double sample = 0;

                // 1. CLICK TRANSIENT (0-8ms)
                if (t < 0.008)
                {
                    // The click envelope rises linearly from 0 at t = 0 to 0.4 at 8 ms, e.g. 0.2
                    // at 4 ms, and then the transient stops.
                    double clickShape = (t / 0.008) * 0.4;
                    sample += clickShape * Math.Sin(2 * Math.PI * 2500 * t);
                    sample += clickShape * 0.7 * Math.Sin(2 * Math.PI * 4500 * t);
                }

                // 2. MAIN BELL TONE
                // Tuned to A5 (880 Hz) with a soft decay
                double mainDecay = Math.Exp(-t * 35);
                // Fundamental
                sample += Math.Sin(2 * Math.PI * 880 * t) * 0.35 * mainDecay;
                // Fifth above
                sample += Math.Sin(2 * Math.PI * 1320 * t) * 0.25 * mainDecay;
                // Octave above
                sample += Math.Sin(2 * Math.PI * 1760 * t) * 0.15 * mainDecay;

                // 3. SUBTLE LOW END (0-50ms)
                if (t < 0.05)
                {
                    // Falls linearly from 1 at t = 0 to 0 at 50 ms, e.g. 0.5 at 25 ms.
                    double lowBeat = 1.0 - (t / 0.05);
                    sample += Math.Sin(2 * Math.PI * 220 * t) * 0.20 * lowBeat; // A3
                }

                // 4. SUBTLE SHIMMER
                double shimmerDecay = Math.Exp(-t * 80);
                double shimmerWave = Math.Sin(2 * Math.PI * 3200 * t);
                sample += shimmerWave * 0.12 * shimmerDecay;

                // 5. SOFT ECHO TONE
                double chirpDecay = Math.Exp(-t * 12) * (1.0 - Math.Exp(-t * 150));
                // chirpDecay is 0 at t = 0 because (1 − e^0) = 0. It rises quickly through the 150
                // factor and then fades at the slower rate of 12, so this tone enters softly.
                sample += Math.Sin(2 * Math.PI * 660 * t) * 0.08 * chirpDecay;

                // FADE-OUT
                double adsr = 1.0;
                if (t > 0.20)
                {
                    // Linear fade over the last 50 ms: at t = 0.225 s, adsr = 1 − 0.025/0.05 =
                    // 0.5, and it reaches 0 at the final sample near 0.25 s.
                    adsr = 1.0 - ((t - 0.20) / 0.05);
                    if (adsr < 0) adsr = 0;
                }

                sample *= adsr;

                // Smooth limiter
                sample = Math.Max(-0.95, Math.Min(0.95, sample * 1.2));
                short pcm = (short)(sample * 30000);
                // Stores each sample little-endian, low byte first, as PCM WAV data expects.
                audioData[i * 2] = (byte)(pcm & 0xFF);
                audioData[i * 2 + 1] = (byte)((pcm >> 8) & 0xFF);
            }

            return CreateWavFile(audioData, sampleRate);
        }

        /// <summary>
        /// Writes the 44-byte header: RIFF size 36 + data length, a 16-byte fmt chunk with format 1
        /// (PCM), 1 channel, the sample rate, byte rate rate × 2, block align 2 and 16 bits per
        /// sample, then the data chunk length and the samples.
        /// </summary>
        private byte[] CreateWavFile(byte[] audioData, int sampleRate)
        {
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                writer.Write(System.Text.Encoding.ASCII.GetBytes("RIFF"));
                writer.Write(36 + audioData.Length);
                writer.Write(System.Text.Encoding.ASCII.GetBytes("WAVE"));
                writer.Write(System.Text.Encoding.ASCII.GetBytes("fmt "));
                writer.Write(16);
                writer.Write((short)1);
                writer.Write((short)1);
                writer.Write(sampleRate);
                writer.Write(sampleRate * 2);
                writer.Write((short)2);
                writer.Write((short)16);
                writer.Write(System.Text.Encoding.ASCII.GetBytes("data"));
                writer.Write(audioData.Length);
                writer.Write(audioData);
                return stream.ToArray();
            }
        }
        /// <summary>
        /// Walks the whole control tree under parent. Text boxes and combo boxes are skipped so
        /// pressing them still focuses them, but their children are still visited.
        /// </summary>
        private void AttachClickEvents(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                // Skip if the control is a TextBox or Guna TextBox
                if (!(control is TextBox) &&
                    !(control is Guna2TextBox) &&
                    !(control is ComboBox) &&
                    !(control is Guna2ComboBox))
                {
                    // Each call adds another handler, so calling this twice on the same tree
                    // attaches RemoveTextBoxFocus twice.
                    control.MouseDown += RemoveTextBoxFocus;
                }

                // If control has children, recursively attach events
                if (control.HasChildren)
                {
                    AttachClickEvents(control);
                }
            }
        }
        /// <summary>
        /// Runs on MouseDown of every hooked control and clears the form's active control, so a
        /// text box loses its caret.
        /// </summary>
        private void RemoveTextBoxFocus(object sender, MouseEventArgs e)
        {
            // Remove cursor focus from any TextBox
            this.ActiveControl = null;
        }
        /// <summary>
        /// Sets TabStop to enabled on every plain and Guna text box at any depth under parent;
        /// combo boxes and other controls are left unchanged.
        /// </summary>
        private void SetTextBoxTabStop(Control parent, bool enabled)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is TextBox || control is Guna2TextBox)
                {
                    control.TabStop = enabled;
                }
                if (control.HasChildren)
                {
                    SetTextBoxTabStop(control, enabled);
                }
            }
        }
    }
}
