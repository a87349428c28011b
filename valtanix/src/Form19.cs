/*
 * Builds an item-wise sales summary for a date range and shows it in a report viewer, or prints it
 * on the default printer. On load, and whenever the To date changes, five queries read from live
 * and archived SQLite tables into a DataSet8, which is bound to the embedded RDLC report. Printing
 * builds a separate LocalReport from the same queries and renders it to EMF page streams. The
 * static print helpers share those page streams through static fields, so Export must run before
 * Print and PrintPage. When the systemtype setting is "on", a short click sound is synthesised and
 * played on button presses.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;
using System.Windows.Forms;

using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

using System.Drawing.Printing;
using Microsoft.Reporting.WinForms;
using System.Drawing.Imaging;
using System.IO;
using System.Web;
using System.Media;
using System.Drawing;

using System.Drawing.Printing;
using System.Net.Mail;

using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;



using System.Linq;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using System.Globalization;

namespace valtanix
{
    public partial class Form19 : Form
    {
        /// <summary>
        /// Holds one MemoryStream per rendered page, filled by CreateStream during Export and read
        /// in order by PrintPage. Being static, it is shared by every instance of the form and
        /// replaced on each export.
        /// </summary>
        private static List<Stream> m_streams;
        /// <summary>
        /// Index of the next page stream that PrintPage will draw; Print resets it to 0 before each
        /// print job.
        /// </summary>
        private static int m_currentPageIndex;
        /// <summary>
        /// label3s selects which date pickers the Print button reads. Both the load handler and the
        /// To-date handler set it to "c", which means dateTimePicker1 to dateTimePicker2.
        /// </summary>
        String  dayend, label3s;
        /// <summary>
        /// Read from billsettings on load; the value "on" turns on the click sound in the button
        /// handlers.
        /// </summary>
        String systemtype;
        /// <summary>
        /// Each buttonsound call replaces this field with a new timer, and the timer disposes
        /// itself once the counter below reaches zero.
        /// </summary>
        private Timer bellFadeTimer;
        private int bellAmplitude;
        private System.Media.SoundPlayer currentPlayer;

        /// <summary>
        /// Only builds the controls; all data loading waits for the Load event.
        /// </summary>
        public Form19()
        {
            InitializeComponent();
        }

        private static void AddDateParameters(SQLiteDataAdapter adapter, string fromDate, string toDate)
        {
            adapter.SelectCommand.Parameters.AddWithValue("@from", fromDate);
            adapter.SelectCommand.Parameters.AddWithValue("@to", toDate);
        }

        /// <summary>
        /// Reads two settings, sets the four pickers to the business date or the last day-end date,
        /// then fills and shows the report for pickers 1 and 2.
        /// </summary>
        private void Form19_Load(object sender, EventArgs e)
        {
            SQLiteConnection conn345 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd345 = new SQLiteCommand("SELECT systemtype FROM billsettings;", conn345);
            try
            {
                // If billsettings has several rows, the loop keeps the value from the last row
                // read. Any exception is shown and loading continues with systemtype left null,
                // which leaves the sound off.
                conn345.Open();
                SQLiteDataReader r345 = cmd345.ExecuteReader();
                while (r345.Read())
                {
                    systemtype = r345["systemtype"].ToString();
                }
            }
            catch (Exception r345)
            {
                MessageBox.Show(r345.Message, "TT Fenrarex");
            }
            conn345.Close();
            SQLiteConnection conn3 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd3 = new SQLiteCommand("SELECT * FROM yavsett;", conn3);
            try
            {
                // dayend comes from the last yavsett row read; only the exact string "on" enables
                // the day-end date override below.
                conn3.Open();
                SQLiteDataReader r3 = cmd3.ExecuteReader();
                while (r3.Read())
                {
                    dayend = r3["dayend"].ToString();
                }
            }
            catch (Exception r3)
            {
                MessageBox.Show(r3.Message, "ok2");
            }
            conn3.Close();


                        // Initialize date values
            BusinessDateManager businessDateManager = new BusinessDateManager();
            // All four pickers start on the same date, so each Print range covers a single day
            // until the user changes it.
            DateTime businessDate = businessDateManager.GetBusinessDate();
            dateTimePicker1.Text = businessDate.ToString("dd-MM-yyyy");
            dateTimePicker2.Text = businessDate.ToString("dd-MM-yyyy");
            dateTimePicker3.Text = businessDate.ToString("dd-MM-yyyy");
            dateTimePicker4.Text = businessDate.ToString("dd-MM-yyyy");


            // With day-end on, the newest dayend row (highest tt) replaces the business date. If
            // the table is empty, the loop never runs and the business date stays.
            if (dayend == "on")
            {
                SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
                SQLiteCommand cmd = new SQLiteCommand("select * from dayend order by tt desc LIMIT 1;", con);
                try
                {
                    con.Open();

                    SQLiteDataReader r = cmd.ExecuteReader();
                    while (r.Read())
                    {

                        // datesa must be exactly dd-MM-yyyy, for example "05-03-2024". Any other
                        // form throws FormatException, which is caught below; pickers already set
                        // before the failure keep their new value.
                        dateTimePicker1.Value = DateTime.ParseExact(r["datesa"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                        dateTimePicker2.Value = DateTime.ParseExact(r["datesa"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                        dateTimePicker3.Value = DateTime.ParseExact(r["datesa"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                        dateTimePicker4.Value = DateTime.ParseExact(r["datesa"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);


                    }
                }
                catch (Exception r)
                {
                    MessageBox.Show(r.Message);
                }
                con.Close();


            }
            // Resets the print range selector so that Print uses the From and To pickers shown on
            // screen.
            label3s = "c";
            SQLiteConnection cons = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // Groups live and archived sale lines by particulars, summing quantity and amount.
            // gstamt is the same SUM(amount), and datesa is the latest sale date in the group,
            // shown as dd/mm/YYYY. Rows with delet = 'true' are dropped; NULL delet is kept. UNION
            // ALL with SELECT * requires both tables to have the same column layout.
            SQLiteDataAdapter dap = new SQLiteDataAdapter(" SELECT particulars AS items,SUM(quantity) AS qtys,SUM(amount) AS amounts,strftime('%d/%m/%Y', MAX(date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)))) AS datesa,SUM(amount) AS gstamt FROM (SELECT * FROM reports UNION ALL SELECT * FROM reportsolddata) AS allreports WHERE (delet IS NULL OR delet != 'true') and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) BETWEEN date(@from) AND date(@to) GROUP BY particulars ORDER BY particulars;", cons);
            // This query calls date(@from) directly, so the picker text is reparsed and sent in
            // ISO form. For example, "05-03-2024" becomes "2024-03-05".
            AddDateParameters(dap, (DateTime.Parse(dateTimePicker1.Text)).ToString("yyyy-MM-dd"), (DateTime.Parse(dateTimePicker2.Text)).ToString("yyyy-MM-dd"));

            SQLiteDataAdapter dap9 = new SQLiteDataAdapter("SELECT * FROM settings;", cons);
            // Payment-In rows from live and archived modes. Both the stored dates and the
            // dd-MM-yyyy parameters are rearranged in SQL: for "05-03-2024", substr(7,4)="2024",
            // substr(4,2)="03" and substr(1,2)="05", giving "2024-03-05" for date().
            SQLiteDataAdapter dap8 = new SQLiteDataAdapter("SELECT * FROM (SELECT * FROM modes UNION ALL SELECT * FROM modesolddata) AS allmodes WHERE date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) >= date(substr(@from,7,4) || '-' || substr(@from,4,2) || '-' || substr(@from,1,2)) AND date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) <= date(substr(@to,7,4) || '-' || substr(@to,4,2) || '-' || substr(@to,1,2)) AND modeas = 'Payment In';", cons);
            AddDateParameters(dap8, dateTimePicker1.Text, dateTimePicker2.Text);

            // Bills in range with a nonzero disc value, taken from the live and archived bill
            // tables.
            SQLiteDataAdapter dap10 = new SQLiteDataAdapter("SELECT * FROM (SELECT * FROM bills UNION ALL SELECT * FROM billolddata) AS allbills where date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) between date(substr(@from,7,4) || '-' || substr(@from,4,2) || '-' || substr(@from,1,2)) and date(substr(@to,7,4) || '-' || substr(@to,4,2) || '-' || substr(@to,1,2)) and disc != 0;", cons);
            AddDateParameters(dap10, dateTimePicker1.Text, dateTimePicker2.Text);

            // Rounding-off rows, filtered on their own datesa column; only the live table is read
            // here.
            SQLiteDataAdapter dap15 = new SQLiteDataAdapter("SELECT * FROM roundingof WHERE date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) BETWEEN date(substr(@from,7,4) || '-' || substr(@from,4,2) || '-' || substr(@from,1,2)) AND date(substr(@to,7,4) || '-' || substr(@to,4,2) || '-' || substr(@to,1,2));", cons);
            AddDateParameters(dap15, dateTimePicker1.Text, dateTimePicker2.Text);


            DataSet8 ds = new DataSet8();

            // Fill opens and closes the connection itself when it is closed. These calls sit
            // outside the try, so a failing query leaves the handler as an exception instead of
            // reaching the MessageBox below.
            dap.Fill(ds, "DataTable1");
            dap9.Fill(ds, "DataTable2");
            dap8.Fill(ds, "DataTable3");
            dap10.Fill(ds, "DataTable4");
            dap15.Fill(ds, "DataTable5");
            try
            {

                cons.Open();

                // ds.Tables is read by position, so DataTable1 to DataTable5 must sit at positions
                // 0 to 4 in DataSet8. The names DataSet1 to DataSet5 must match the dataset names
                // inside the RDLC, or rendering fails.
                ReportDataSource rd = new ReportDataSource("DataSet1", ds.Tables[0]);
                ReportDataSource rd2 = new ReportDataSource("DataSet2", ds.Tables[1]);
                ReportDataSource rd3 = new ReportDataSource("DataSet3", ds.Tables[2]);

                ReportDataSource rd4 = new ReportDataSource("DataSet4", ds.Tables[3]);

                ReportDataSource rd5 = new ReportDataSource("DataSet5", ds.Tables[4]);
                
                ReportParameterCollection parms = new ReportParameterCollection();

                // The report receives the picker text unchanged, in dd-MM-yyyy form, as its From
                // and To labels.
                parms.Add(new ReportParameter("ReportParameter1", dateTimePicker1.Text));
                parms.Add(new ReportParameter("ReportParameter2", dateTimePicker2.Text));


                // Clearing first keeps repeated refreshes from adding a second source under the
                // same DataSet name.
                reportViewer1.LocalReport.DataSources.Clear();
                reportViewer1.LocalReport.DataSources.Add(rd);
                reportViewer1.LocalReport.DataSources.Add(rd2);
                reportViewer1.LocalReport.DataSources.Add(rd3);
                reportViewer1.LocalReport.DataSources.Add(rd4);
                reportViewer1.LocalReport.DataSources.Add(rd5);
                reportViewer1.LocalReport.SetParameters(parms);
                reportViewer1.RefreshReport();
            }
            catch (Exception r)
            {
                MessageBox.Show(r.Message);
            }
            cons.Close();
            reportViewer1.RefreshReport();






        }

        /// <summary>
        /// Starts the synthesized click and a 15 ms timer that counts bellAmplitude down from 5.
        /// The first five ticks decrement it, and the sixth tick disposes the timer, so it lives
        /// about 90 ms.
        /// </summary>
        public void buttonsound()
        {
            // Play the bell sound
            PlayAttractiveChime();

            // Setup fade effect timer
            bellAmplitude = 5;
            bellFadeTimer = new Timer();
            bellFadeTimer.Interval = 15;
            bellFadeTimer.Tick += BellFadeTimer_Tick;
            bellFadeTimer.Start();
        }

        /// <summary>
        /// sender is the timer that raised the tick, so the dispose call stops exactly the timer
        /// created by that buttonsound call.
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
        /// A new WAV is written to the same temp file on every call. The previous player is stopped
        /// and disposed first, so clicks never overlap. Any failure in generating, writing or
        /// playing is swallowed, so the button's action still runs.
        /// </summary>
        private void PlayAttractiveChime()
        {
            try
            {
                // Generate a modern, soft mechanical click sound
                byte[] clickSoundData = GenerateModernSoftClick();

                // Save to temp file
                string tempPath = Path.Combine(Path.GetTempPath(), "pos_click.wav");
                File.WriteAllBytes(tempPath, clickSoundData);

                // Play the sound
                if (currentPlayer != null)
                {
                    currentPlayer.Stop();
                    currentPlayer.Dispose();
                }

                currentPlayer = new System.Media.SoundPlayer(tempPath);
                // SoundPlayer.Play does not block, so the UI thread continues while the click
                // sounds.
                currentPlayer.Play();
            }
            catch
            {
                // Silent fallback
            }
        }

        /// <summary>
        /// Synthesizes 250 ms of mono 16-bit PCM at 44100 Hz: 44100 × 250 / 1000 = 11025 samples,
        /// stored in 22050 bytes, and returns it wrapped as a complete WAV file.
        /// </summary>
        private byte[] GenerateModernSoftClick()
        {
            int sampleRate = 44100;
            int durationMs = 250;
            int sampleCount = (sampleRate * durationMs) / 1000;
            byte[] audioData = new byte[sampleCount * 2];

            for (int i = 0; i < sampleCount; i++)
            {
                // t is the sample's time in seconds; sample 441 is at t = 0.01.
                double t = (double)i / sampleRate;

                // MODERN MECHANICAL CLICK COMPONENTS:

                // 1. SOFT BUTTON PRESS (moderate sound, not too deep)
                double pressSound = 0.0;
                // 0.008 s is about 352 samples, over which the press envelope climbs linearly from
                // 0 to 0.4.
                if (t < 0.008) // 8ms - quick but audible
                {
                    double pressEnv = (t / 0.008) * 0.4; // Rise to 40% volume
                    pressSound += pressEnv * Math.Sin(2 * Math.PI * 2500.0 * t); // Mid frequency (2.5kHz)
                    pressSound += pressEnv * 0.7 * Math.Sin(2 * Math.PI * 4500.0 * t); // Higher harmonic
                }

                // 2. MECHANICAL CLICK TONE (the "clear" modern sound) - PRIMARY FOCUS
                double clickSound = 0.0;

                // Primary click frequencies (characteristic mechanical click)
                double clickEnvelope = Math.Exp(-t * 35); // Clean decay
                // The three partials share one envelope, exp(-35t), which falls to about 0.7 % by
                // the end at t = 0.25.
                clickSound += Math.Sin(2 * Math.PI * 880.0 * t) * 0.35 * clickEnvelope; // Main click
                clickSound += Math.Sin(2 * Math.PI * 1320.0 * t) * 0.25 * clickEnvelope; // High harmonic
                clickSound += Math.Sin(2 * Math.PI * 1760.0 * t) * 0.15 * clickEnvelope; // Brightness

                // Add subtle tone for "thumping" feel
                if (t < 0.05) // First 50ms
                {
                    // Linear ramp from 1 at t=0 to 0 at 50 ms, so the 220 Hz tone only adds body
                    // to the start.
                    double toneEnvelope = (1.0 - (t / 0.05)); // Decay quickly
                    clickSound += Math.Sin(2 * Math.PI * 220.0 * t) * 0.2 * toneEnvelope; // Low tone
                }

                // 3. PLASTIC SWITCH "SNAP" (modern keyboard feel)
                double snapSound = 0.0;
                // With exp(-80t), the snap is under 2 % of its starting level after 50 ms.
                double snapEnvelope = Math.Exp(-t * 80); // Very fast decay
                snapSound += Math.Sin(2 * Math.PI * 3200.0 * t) * snapEnvelope * 0.12;

                // 4. CONTACT COMPLETION (like keyboard switch closing)
                double contactSound = 0.0;
                // The difference of exponentials starts at 0, peaks within the first few tens of
                // milliseconds and then decays slowly, so this tone fades in instead of starting
                // abruptly.
                double contactEnv = Math.Exp(-t * 12) * (1.0 - Math.Exp(-t * 150)); // Quick rise, medium fall
                contactSound += Math.Sin(2 * Math.PI * 660.0 * t) * 0.08 * contactEnv;

                // 5. GENTLE FADE OUT (no release, so we make it lighter at the end)
                double fadeOut = 1.0;
                // Linear fade over the last 50 ms. At t = 0.225, fadeOut = 1 − 0.025/0.05 = 0.5,
                // and it reaches 0 at the last sample. The clamp guards against rounding below
                // zero.
                if (t > 0.2)
                {
                    fadeOut = 1.0 - ((t - 0.2) / 0.05); // Start fading at 200ms
                    if (fadeOut < 0.0) fadeOut = 0.0;
                }

                // COMBINE ALL SOUNDS
                double finalSample = (pressSound + clickSound + snapSound + contactSound) * fadeOut;

                // Normalize and prevent clipping
                finalSample = Math.Max(-0.95, Math.Min(0.95, finalSample * 1.2));

                // Convert to 16-bit PCM
                short pcmSample = (short)(finalSample * 30000);

                // Little-endian split of the 16-bit sample. For −2 (0xFFFE), the low byte is 0xFE
                // and the high byte is 0xFF; the arithmetic shift plus mask keeps negative values
                // correct.
                audioData[i * 2] = (byte)(pcmSample & 0x00FF);
                audioData[i * 2 + 1] = (byte)((pcmSample >> 8) & 0x00FF);
            }

            // The clamp to ±0.95 times 30000 bounds samples to ±28500, well inside the short
            // range, so the cast never wraps.
            return CreateWavFile(audioData, sampleRate);
        }




        /// <summary>
        /// Prepends the standard 44-byte RIFF/WAVE header for mono 16-bit PCM; BinaryWriter writes
        /// integers little-endian, as the format requires.
        /// </summary>
        private byte[] CreateWavFile(byte[] audioData, int sampleRate)
        {
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                // WAV header
                writer.Write(Encoding.ASCII.GetBytes("RIFF"));
                // The RIFF size covers everything after this field: 4 bytes for "WAVE", 24 for the
                // fmt chunk and 8 for the data chunk header, hence 36 plus the samples. For 22050
                // data bytes this is 22086.
                writer.Write(36 + audioData.Length);
                writer.Write(Encoding.ASCII.GetBytes("WAVE"));
                writer.Write(Encoding.ASCII.GetBytes("fmt "));
                // The fmt chunk body is 16 bytes, then format 1 (PCM) and 1 channel.
                writer.Write(16);
                writer.Write((short)1);
                writer.Write((short)1);
                writer.Write(sampleRate);
                // Byte rate = sample rate × 2 bytes per mono 16-bit frame, which is 88200 here.
                // Block align is 2 and bits per sample is 16, and all three must agree with how
                // the samples were packed.
                writer.Write(sampleRate * 2);
                writer.Write((short)2);
                writer.Write((short)16);
                writer.Write(Encoding.ASCII.GetBytes("data"));
                // Length of the sample bytes alone, which players use to know where the audio
                // ends.
                writer.Write(audioData.Length);
                writer.Write(audioData);

                return stream.ToArray();
            }
        }



        /// <summary>
        /// Renders the report and sends it straight to the default printer.
        /// </summary>
        public static void PrintToPrinter(LocalReport report)
        {
            Export(report, true);
        }

        /// <summary>
        /// Renders every page as an EMF image on a 3 × 8.3 inch page with zero margins. The report
        /// engine calls CreateStream once per page, so m_streams must be a fresh list before Render
        /// runs.
        /// </summary>
        public static void Export(LocalReport report, bool print = true)
        {
            string deviceInfo = @"<DeviceInfo>
                <OutputFormat>EMF</OutputFormat>
                <PageWidth>3in</PageWidth>
                <PageHeight>8.3in</PageHeight>
                <MarginTop>0in</MarginTop>
                <MarginLeft>0in</MarginLeft>
                <MarginRight>0in</MarginRight>
                <MarginBottom>0in</MarginBottom>
            </DeviceInfo>";

            m_streams = new List<Stream>();

            Warning[] warnings;
            report.Render("Image", deviceInfo, CreateStream, out warnings);

            // Render leaves each stream positioned at its end. Rewinding is needed so that
            // PrintPage's Metafile reads each page from the start.
            foreach (Stream stream in m_streams)
            {
                stream.Position = 0;
            }

            if (print)
            {
                Print();
            }
        }




        /// <summary>
        /// Needs Export to have filled m_streams first. It throws when nothing was rendered or
        /// there is no valid default printer; the form's callers catch that and show the message.
        /// </summary>
        public static void Print()
        {
            if (m_streams == null || m_streams.Count == 0)
                throw new Exception("Error: no stream to print.");

            PrintDocument printDoc = new PrintDocument();

            if (!printDoc.PrinterSettings.IsValid)
            {
                throw new Exception("Error: cannot find the default printer.");
            }
            else
            {

                printDoc.PrintPage += PrintPage;
                // Resetting the index is needed because the static counter keeps its value from
                // the previous print job.
                m_currentPageIndex = 0;
                printDoc.Print();
            }
        }
        /// <summary>
        /// Callback for LocalReport.Render: gives the renderer an in-memory stream for one page and
        /// records it, in order, for printing.
        /// </summary>
        public static Stream CreateStream(string name, string fileNameExtension, Encoding encoding,
                                                string mimeType, bool willSeek)
        {
            Stream stream = new MemoryStream();
            m_streams.Add(stream);
            return stream;
        }
        /// <summary>
        /// Draws one stored page per call. For example, with 3 streams, HasMorePages stays true
        /// after pages 1 and 2 and becomes false after page 3, when the index reaches 3.
        /// </summary>
        public static void PrintPage(object sender, PrintPageEventArgs ev)
        {
            System.Drawing.Imaging.Metafile pageImage = new System.Drawing.Imaging.Metafile(m_streams[m_currentPageIndex]);

            // Shifting the rectangle back by the printer's hard margins puts the image at the
            // physical page corner, matching the zero margins in the device info.
            System.Drawing.Rectangle adjustedRect = new System.Drawing.Rectangle(ev.PageBounds.Left - (int)ev.PageSettings.HardMarginX,
                ev.PageBounds.Top - (int)ev.PageSettings.HardMarginY,
                ev.PageBounds.Width,
                ev.PageBounds.Height);

            // Fill the area with white.
            ev.Graphics.FillRectangle(System.Drawing.Brushes.White, adjustedRect);

            // Draw the report content.
            ev.Graphics.DrawImage(pageImage, adjustedRect);

            m_currentPageIndex++;
            ev.HasMorePages = (m_currentPageIndex < m_streams.Count);

        }
        /// <summary>
        /// Closes all page streams and clears the list; Print throws afterwards until Export runs
        /// again.
        /// </summary>
        public static void DisposePrint()
        {
            if (m_streams != null)
            {
                foreach (Stream stream in m_streams)
                {
                    stream.Close();
                }
                m_streams = null;
            }
        }
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void dateTimePicker2_ValueChanged(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Prints the same five queries as the viewer, but into a separate LocalReport, so the
        /// on-screen report is left untouched. label3s picks the date range: "a" uses
        /// dateTimePicker3 for both ends, "b" uses dateTimePicker4 to dateTimePicker3, and "c" uses
        /// the visible From and To pickers.
        /// </summary>
        private void guna2Button1_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }

            if (label3s == "a")
            {
                SQLiteConnection cons = new SQLiteConnection(DatabaseConfig.ConnectionString);

                SQLiteDataAdapter dap = new SQLiteDataAdapter("SELECT particulars AS items,SUM(quantity) AS qtys,SUM(amount) AS amounts,strftime('%d/%m/%Y', MAX(date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)))) AS datesa,SUM(amount) AS gstamt FROM (SELECT * FROM reports UNION ALL SELECT * FROM reportsolddata) AS allreports WHERE (delet IS NULL OR delet != 'true') and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) BETWEEN date(@from) AND date(@to) GROUP BY particulars ORDER BY particulars;", cons);
                // Both ends come from dateTimePicker3, giving a single-day range in the ISO form
                // this query expects.
                AddDateParameters(dap, (DateTime.Parse(dateTimePicker3.Text)).ToString("yyyy-MM-dd"), (DateTime.Parse(dateTimePicker3.Text)).ToString("yyyy-MM-dd"));
                SQLiteDataAdapter dap9 = new SQLiteDataAdapter("SELECT * FROM settings;", cons);
                SQLiteDataAdapter dap8 = new SQLiteDataAdapter("SELECT * FROM (SELECT * FROM modes UNION ALL SELECT * FROM modesolddata) AS allmodes WHERE date(substr(dates,7,4)||'-'||substr(dates,4,2)||'-'||substr(dates,1,2)) BETWEEN date(substr(@from,7,4)||'-'||substr(@from,4,2)||'-'||substr(@from,1,2)) AND date(substr(@to,7,4)||'-'||substr(@to,4,2)||'-'||substr(@to,1,2)) AND modeas='Payment In';", cons);
                AddDateParameters(dap8, dateTimePicker3.Text, dateTimePicker3.Text);
                SQLiteDataAdapter dap10 = new SQLiteDataAdapter("SELECT * FROM (SELECT * FROM bills UNION ALL SELECT * FROM billolddata) AS allbills WHERE date(substr(Dates,7,4)||'-'||substr(Dates,4,2)||'-'||substr(Dates,1,2)) BETWEEN date(substr(@from,7,4)||'-'||substr(@from,4,2)||'-'||substr(@from,1,2)) AND date(substr(@to,7,4)||'-'||substr(@to,4,2)||'-'||substr(@to,1,2)) AND disc != 0;", cons);
                AddDateParameters(dap10, dateTimePicker3.Text, dateTimePicker3.Text);
                SQLiteDataAdapter dap11 = new SQLiteDataAdapter("SELECT * FROM roundingof WHERE date(substr(datesa,7,4)||'-'||substr(datesa,4,2)||'-'||substr(datesa,1,2)) BETWEEN date(substr(@from,7,4)||'-'||substr(@from,4,2)||'-'||substr(@from,1,2)) AND date(substr(@to,7,4)||'-'||substr(@to,4,2)||'-'||substr(@to,1,2));", cons);
                AddDateParameters(dap11, dateTimePicker3.Text, dateTimePicker3.Text);


                DataSet8 ds = new DataSet8();

                dap.Fill(ds, "DataTable1");
                dap9.Fill(ds, "DataTable2");
                dap8.Fill(ds, "DataTable3");
                dap10.Fill(ds, "DataTable4");
                dap11.Fill(ds, "DataTable5");
                try
                {

                    cons.Open();

                    ReportDataSource rd = new ReportDataSource("DataSet1", ds.Tables[0]);
                    ReportDataSource rd2 = new ReportDataSource("DataSet2", ds.Tables[1]);
                    ReportDataSource rd3 = new ReportDataSource("DataSet3", ds.Tables[2]);
                    ReportDataSource rd4 = new ReportDataSource("DataSet4", ds.Tables[3]);
                    ReportDataSource rd5 = new ReportDataSource("DataSet5", ds.Tables[4]);
                    ReportParameterCollection parms = new ReportParameterCollection();
                    parms.Add(new ReportParameter("ReportParameter1", dateTimePicker3.Text));
                    parms.Add(new ReportParameter("ReportParameter2", dateTimePicker3.Text));

                    string reportPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
                    LocalReport toPrintReport = new LocalReport();
                    // Reuses the viewer's embedded RDLC name, so the printout matches whatever
                    // layout the viewer has been given.
                    toPrintReport.ReportEmbeddedResource = this.reportViewer1.LocalReport.ReportEmbeddedResource;
                    toPrintReport.DataSources.Add(rd);
                    toPrintReport.DataSources.Add(rd2);
                    toPrintReport.DataSources.Add(rd3);
                    toPrintReport.DataSources.Add(rd4);
                    toPrintReport.DataSources.Add(rd5);
                    toPrintReport.SetParameters(parms);
                    // Printing errors, such as no default printer or no rendered pages, are thrown
                    // from here and shown by the catch below.
                    Form19.PrintToPrinter(toPrintReport);
                }
                catch (Exception qq)
                {
                    MessageBox.Show(qq.Message);
                }
                cons.Close();
            }
            if (label3s == "b")
            {
                SQLiteConnection cons = new SQLiteConnection(DatabaseConfig.ConnectionString);

                SQLiteDataAdapter dap = new SQLiteDataAdapter("SELECT particulars AS items,SUM(quantity) AS qtys,SUM(amount) AS amounts,strftime('%d/%m/%Y', MAX(date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)))) AS datesa,SUM(amount) AS gstamt FROM (SELECT * FROM reports UNION ALL SELECT * FROM reportsolddata) AS allreports WHERE (delet IS NULL OR delet != 'true') and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) BETWEEN date(@from) AND date(@to) GROUP BY particulars ORDER BY particulars;", cons);
                // From comes from dateTimePicker4 and To from dateTimePicker3; the same pair is
                // used for every query and report parameter in this branch.
                AddDateParameters(dap, (DateTime.Parse(dateTimePicker4.Text)).ToString("yyyy-MM-dd"), (DateTime.Parse(dateTimePicker3.Text)).ToString("yyyy-MM-dd"));
                SQLiteDataAdapter dap9 = new SQLiteDataAdapter("SELECT * FROM settings;", cons);
                SQLiteDataAdapter dap8 = new SQLiteDataAdapter("SELECT * FROM (SELECT * FROM modes UNION ALL SELECT * FROM modesolddata) AS allmodes WHERE date(substr(dates,7,4)||'-'||substr(dates,4,2)||'-'||substr(dates,1,2)) BETWEEN date(substr(@from,7,4)||'-'||substr(@from,4,2)||'-'||substr(@from,1,2)) AND date(substr(@to,7,4)||'-'||substr(@to,4,2)||'-'||substr(@to,1,2)) AND modeas='Payment In';", cons);
                AddDateParameters(dap8, dateTimePicker4.Text, dateTimePicker3.Text);
                SQLiteDataAdapter dap10 = new SQLiteDataAdapter("SELECT * FROM (SELECT * FROM bills UNION ALL SELECT * FROM billolddata) AS allbills WHERE date(substr(Dates,7,4)||'-'||substr(Dates,4,2)||'-'||substr(Dates,1,2)) BETWEEN date(substr(@from,7,4)||'-'||substr(@from,4,2)||'-'||substr(@from,1,2)) AND date(substr(@to,7,4)||'-'||substr(@to,4,2)||'-'||substr(@to,1,2)) AND disc != 0;", cons);
                AddDateParameters(dap10, dateTimePicker4.Text, dateTimePicker3.Text);
                SQLiteDataAdapter dap11 = new SQLiteDataAdapter("SELECT * FROM roundingof where date(substr(datesa,7,4)||'-'||substr(datesa,4,2)||'-'||substr(datesa,1,2)) between date(substr(@from,7,4)||'-'||substr(@from,4,2)||'-'||substr(@from,1,2)) and date(substr(@to,7,4)||'-'||substr(@to,4,2)||'-'||substr(@to,1,2));", cons);
                AddDateParameters(dap11, dateTimePicker4.Text, dateTimePicker3.Text);

                DataSet8 ds = new DataSet8();

                dap.Fill(ds, "DataTable1");
                dap9.Fill(ds, "DataTable2");
                dap8.Fill(ds, "DataTable3");
                dap10.Fill(ds, "DataTable4");
                dap11.Fill(ds, "DataTable5");
                try
                {

                    cons.Open();

                    ReportDataSource rd = new ReportDataSource("DataSet1", ds.Tables[0]);
                    ReportDataSource rd2 = new ReportDataSource("DataSet2", ds.Tables[1]);
                    ReportDataSource rd3 = new ReportDataSource("DataSet3", ds.Tables[2]);
                    ReportDataSource rd4 = new ReportDataSource("DataSet4", ds.Tables[3]);
                    ReportDataSource rd5 = new ReportDataSource("DataSet5", ds.Tables[4]);
                    ReportParameterCollection parms = new ReportParameterCollection();

                    parms.Add(new ReportParameter("ReportParameter1", dateTimePicker4.Text));
                    parms.Add(new ReportParameter("ReportParameter2", dateTimePicker3.Text));

                    string reportPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
                    LocalReport toPrintReport = new LocalReport();
                    toPrintReport.ReportEmbeddedResource = this.reportViewer1.LocalReport.ReportEmbeddedResource;
                    toPrintReport.DataSources.Add(rd);
                    toPrintReport.DataSources.Add(rd2);
                    toPrintReport.DataSources.Add(rd3);
                    toPrintReport.DataSources.Add(rd4);
                    toPrintReport.DataSources.Add(rd5);
                    toPrintReport.SetParameters(parms);
                    Form19.PrintToPrinter(toPrintReport);
                }
                catch (Exception qq)
                {
                    MessageBox.Show(qq.Message);
                }
                cons.Close();
            }
            if (label3s == "c")
            {
                SQLiteConnection cons = new SQLiteConnection(DatabaseConfig.ConnectionString);

                SQLiteDataAdapter dap = new SQLiteDataAdapter("SELECT particulars AS items,SUM(quantity) AS qtys,SUM(amount) AS amounts,strftime('%d/%m/%Y', MAX(date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)))) AS datesa,SUM(amount) AS gstamt FROM (SELECT * FROM reports UNION ALL SELECT * FROM reportsolddata) AS allreports WHERE (delet IS NULL OR delet != 'true') and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) BETWEEN date(@from) AND date(@to) GROUP BY particulars ORDER BY particulars;", cons);
                // Same range as the on-screen report: From is dateTimePicker1 and To is
                // dateTimePicker2.
                AddDateParameters(dap, (DateTime.Parse(dateTimePicker1.Text)).ToString("yyyy-MM-dd"), (DateTime.Parse(dateTimePicker2.Text)).ToString("yyyy-MM-dd"));

                SQLiteDataAdapter dap9 = new SQLiteDataAdapter("SELECT * FROM settings;", cons);
                SQLiteDataAdapter dap8 = new SQLiteDataAdapter("SELECT * FROM (SELECT * FROM modes UNION ALL SELECT * FROM modesolddata) AS allmodes WHERE date(substr(dates,7,4)||'-'||substr(dates,4,2)||'-'||substr(dates,1,2)) >= date(substr(@from,7,4)||'-'||substr(@from,4,2)||'-'||substr(@from,1,2)) AND date(substr(dates,7,4)||'-'||substr(dates,4,2)||'-'||substr(dates,1,2)) <= date(substr(@to,7,4)||'-'||substr(@to,4,2)||'-'||substr(@to,1,2)) AND modeas = 'Payment In';", cons);
                AddDateParameters(dap8, dateTimePicker1.Text, dateTimePicker2.Text);

                SQLiteDataAdapter dap10 = new SQLiteDataAdapter("SELECT * FROM (SELECT * FROM bills UNION ALL SELECT * FROM billolddata) AS allbills where date(substr(dates,7,4)||'-'||substr(dates,4,2)||'-'||substr(dates,1,2)) between date(substr(@from,7,4)||'-'||substr(@from,4,2)||'-'||substr(@from,1,2)) and date(substr(@to,7,4)||'-'||substr(@to,4,2)||'-'||substr(@to,1,2)) and disc != 0;", cons);
                AddDateParameters(dap10, dateTimePicker1.Text, dateTimePicker2.Text);

                SQLiteDataAdapter dap11 = new SQLiteDataAdapter("SELECT * FROM roundingof WHERE date(substr(datesa,7,4)||'-'||substr(datesa,4,2)||'-'||substr(datesa,1,2)) BETWEEN date(substr(@from,7,4)||'-'||substr(@from,4,2)||'-'||substr(@from,1,2)) AND date(substr(@to,7,4)||'-'||substr(@to,4,2)||'-'||substr(@to,1,2));", cons);
                AddDateParameters(dap11, dateTimePicker1.Text, dateTimePicker2.Text);
                DataSet8 ds = new DataSet8();

                dap.Fill(ds, "DataTable1");
                dap9.Fill(ds, "DataTable2");
                dap8.Fill(ds, "DataTable3");
                dap10.Fill(ds, "DataTable4");
                dap11.Fill(ds, "DataTable5");
                try
                {

                    cons.Open();

                    ReportDataSource rd = new ReportDataSource("DataSet1", ds.Tables[0]);
                    ReportDataSource rd2 = new ReportDataSource("DataSet2", ds.Tables[1]);
                    ReportDataSource rd3 = new ReportDataSource("DataSet3", ds.Tables[2]);
                    ReportDataSource rd4 = new ReportDataSource("DataSet4", ds.Tables[3]);
                    ReportDataSource rd5 = new ReportDataSource("DataSet5", ds.Tables[4]);
                    ReportParameterCollection parms = new ReportParameterCollection();
                    parms.Add(new ReportParameter("ReportParameter1", dateTimePicker1.Text));
                    parms.Add(new ReportParameter("ReportParameter2", dateTimePicker2.Text));

                    string reportPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
                    LocalReport toPrintReport = new LocalReport();
                    toPrintReport.ReportEmbeddedResource = this.reportViewer1.LocalReport.ReportEmbeddedResource;
                    toPrintReport.DataSources.Add(rd);
                    toPrintReport.DataSources.Add(rd2);
                    toPrintReport.DataSources.Add(rd3);
                    toPrintReport.DataSources.Add(rd4);
                    toPrintReport.DataSources.Add(rd5);
                    toPrintReport.SetParameters(parms);
                    Form19.PrintToPrinter(toPrintReport);
                }
                catch (Exception qq)
                {
                    MessageBox.Show(qq.Message);
                }
                cons.Close();
            }

        }

        /// <summary>
        /// Plays the click if enabled, then passes this form to Form146.Instance.BackForm.
        /// </summary>
        private void label25_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.BackForm(this);

        }

        /// <summary>
        /// Wired to both CloseUp and ValueChanged of the To picker, so it runs each time that date
        /// changes. It rebuilds all five tables for pickers 1 and 2 and rebinds the viewer. It also
        /// sets label3s to "c", so the next Print uses this same range.
        /// </summary>
        private void dateTimePicker2_CloseUp(object sender, EventArgs e)
        {
            label3s = "c";
            SQLiteConnection cons = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // The item query needs ISO dates for date(@from), which is why only this adapter gets
            // reformatted values.
            SQLiteDataAdapter dap = new SQLiteDataAdapter("SELECT particulars AS items,SUM(quantity) AS qtys,SUM(amount) AS amounts,strftime('%d/%m/%Y', MAX(date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)))) AS datesa,SUM(amount) AS gstamt FROM (SELECT * FROM reports UNION ALL SELECT * FROM reportsolddata) AS allreports WHERE (delet IS NULL OR delet != 'true') and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) BETWEEN date(@from) AND date(@to) GROUP BY particulars ORDER BY particulars;", cons);
            AddDateParameters(dap, (DateTime.Parse(dateTimePicker1.Text)).ToString("yyyy-MM-dd"), (DateTime.Parse(dateTimePicker2.Text)).ToString("yyyy-MM-dd"));

            SQLiteDataAdapter dap9 = new SQLiteDataAdapter("SELECT * FROM settings;", cons);
            SQLiteDataAdapter dap8 = new SQLiteDataAdapter("SELECT * FROM (SELECT * FROM modes UNION ALL SELECT * FROM modesolddata) AS allmodes WHERE date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) >= date(substr(@from,7,4) || '-' || substr(@from,4,2) || '-' || substr(@from,1,2)) AND date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) <= date(substr(@to,7,4) || '-' || substr(@to,4,2) || '-' || substr(@to,1,2)) AND modeas = 'Payment In';", cons);
            AddDateParameters(dap8, dateTimePicker1.Text, dateTimePicker2.Text);

            SQLiteDataAdapter dap10 = new SQLiteDataAdapter("SELECT * FROM (SELECT * FROM bills UNION ALL SELECT * FROM billolddata) AS allbills where date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) between date(substr(@from,7,4) || '-' || substr(@from,4,2) || '-' || substr(@from,1,2)) and date(substr(@to,7,4) || '-' || substr(@to,4,2) || '-' || substr(@to,1,2)) and disc != 0;", cons);
            AddDateParameters(dap10, dateTimePicker1.Text, dateTimePicker2.Text);

            SQLiteDataAdapter dap11 = new SQLiteDataAdapter("SELECT * FROM roundingof WHERE date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) BETWEEN date(substr(@from,7,4) || '-' || substr(@from,4,2) || '-' || substr(@from,1,2)) AND date(substr(@to,7,4) || '-' || substr(@to,4,2) || '-' || substr(@to,1,2));", cons);
            AddDateParameters(dap11, dateTimePicker1.Text, dateTimePicker2.Text);

            DataSet8 ds = new DataSet8();

            dap.Fill(ds, "DataTable1");
            dap9.Fill(ds, "DataTable2");
            dap8.Fill(ds, "DataTable3");
            dap10.Fill(ds, "DataTable4");
            dap11.Fill(ds, "DataTable5");
            try
            {

                cons.Open();

                ReportDataSource rd = new ReportDataSource("DataSet1", ds.Tables[0]);
                ReportDataSource rd2 = new ReportDataSource("DataSet2", ds.Tables[1]);
                ReportDataSource rd3 = new ReportDataSource("DataSet3", ds.Tables[2]);
                ReportDataSource rd4 = new ReportDataSource("DataSet4", ds.Tables[3]);
                ReportDataSource rd5 = new ReportDataSource("DataSet5", ds.Tables[4]);
                ReportParameterCollection parms = new ReportParameterCollection();

                parms.Add(new ReportParameter("ReportParameter1", dateTimePicker1.Text));
                parms.Add(new ReportParameter("ReportParameter2", dateTimePicker2.Text));


                // Clear before Add, because this handler runs on every To change and would
                // otherwise add duplicate DataSet names.
                reportViewer1.LocalReport.DataSources.Clear();
                reportViewer1.LocalReport.DataSources.Add(rd);
                reportViewer1.LocalReport.DataSources.Add(rd2);
                reportViewer1.LocalReport.DataSources.Add(rd3);
                reportViewer1.LocalReport.DataSources.Add(rd4);
                reportViewer1.LocalReport.DataSources.Add(rd5);
                // The parameters must be set after the data sources and before RefreshReport, so
                // the next render shows the new range.
                reportViewer1.LocalReport.SetParameters(parms);
                reportViewer1.RefreshReport();
            }
            catch (Exception r)
            {
                MessageBox.Show(r.Message);
            }
            cons.Close();
        }
    }
}
