/*
 * Shows a date-ranged report in a ReportViewer and can print the same report straight to the
 * default printer. Form28_Load reads two settings flags, may seed the date pickers from the newest
 * day-end record, then runs five queries into a DataSet7 and binds them with the From and To dates
 * as report parameters. dateTimePicker2_CloseUp repeats that query-and-bind step when the To date
 * changes. The Print button makes the settings printer the Windows default and renders a separate
 * LocalReport through Export, which collects EMF pages into the static m_streams list that Print
 * and PrintPage then consume in page order. When systemtype is "on", a chime synthesized in memory
 * plays on button clicks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Guna.UI2.WinForms.Suite;
using System.Text;
using System.Globalization;

namespace valtanix
{
    public class Form28 : Form
    {
        public Form28()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Page streams from the last Export call. The field is static, so every Form28 instance
        /// and every print job share one list, and Print fails unless Export has filled it first.
        /// </summary>
        private static List<Stream> m_streams;
        /// <summary>
        /// Index of the next page PrintPage draws; Print resets it to 0 before each job.
        /// </summary>
        private static int m_currentPageIndex;

        /// <summary>
        /// Flags read in Form28_Load. A systemtype of "on" enables the click sound, and a dayend of
        /// "on" seeds the pickers from the dayend table.
        /// </summary>
        string dayend, label3s, systemtype;

        /// <summary>
        /// Countdown timer created anew by each buttonsound call; it disposes itself once
        /// bellAmplitude has reached zero.
        /// </summary>
        private System.Windows.Forms.Timer bellFadeTimer;
        private int bellAmplitude;
        /// <summary>
        /// Player for the current chime, kept so the next click can stop and dispose it before
        /// playing again.
        /// </summary>
        private System.Media.SoundPlayer currentPlayer;

        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private DateTimePicker dateTimePicker2;
        private Label label2;
        private DateTimePicker dateTimePicker1;
        private Label label1;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private DateTimePicker dateTimePicker4;
        private Guna.UI2.WinForms.Guna2Button guna2Button1;
        private DateTimePicker dateTimePicker3;
        private Label label25;
        private Guna.UI2.WinForms.Guna2Separator guna2Separator1;
        private Label label24;

        /// <summary>
        /// Runs when the form loads: reads two flags, may move the date pickers, then builds and
        /// shows the report for the picked range.
        /// </summary>
        private void Form28_Load(object sender, EventArgs e)
        {
            // Each row overwrites systemtype, so with several billsettings rows the last one read
            // wins. On a query error the message is shown and systemtype stays null, which leaves
            // the sound off.
            SQLiteConnection Con65 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand Cmd65 = new SQLiteCommand("SELECT systemtype FROM billsettings;", Con65);
            try
            {
                Con65.Open();
                SQLiteDataReader dr65 = Cmd65.ExecuteReader();
                while (dr65.Read())
                {
                    systemtype = dr65["systemtype"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TT Fenrarex");
            }
            Con65.Close();

            SQLiteConnection Con52 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // yavsett is read with SELECT *, but only its dayend column is used, again keeping the
            // last row's value.
            SQLiteCommand Cmd52 = new SQLiteCommand("SELECT * FROM yavsett;", Con52);

            try
            {
                Con52.Open();
                SQLiteDataReader dr52 = Cmd52.ExecuteReader();
                while (dr52.Read())
                {
                    dayend = dr52["dayend"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ok2");
            }
            Con52.Close();

            // Only when day-end is "on" are the pickers moved to the latest day-end date;
            // otherwise they keep the DateTimePicker default, the current date.
            if (dayend == "on")
            {
                SQLiteConnection cona = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // Ordering by tt descending with limit 1 takes the single newest day-end row, so
                // the loop body runs at most once.
                SQLiteCommand cmda = new SQLiteCommand("select * from dayend order by tt desc limit 1;", cona);

                try
                {
                    cona.Open();
                    SQLiteDataReader dra = cmda.ExecuteReader();

                    while (dra.Read())
                    {

                        // datesa must be exact dd-MM-yyyy text. If it isn't, this first ParseExact
                        // throws before any picker changes, and the catch shows the message.
                        dateTimePicker1.Value = DateTime.ParseExact(dra["datesa"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                        dateTimePicker2.Value = DateTime.ParseExact(dra["datesa"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                        dateTimePicker3.Value = DateTime.ParseExact(dra["datesa"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                        dateTimePicker4.Value = DateTime.ParseExact(dra["datesa"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                cona.Close();
            }

            label3s = "c";

            SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // Dates are stored as dd-MM-yyyy text, which does not sort by date, so each side is
            // rebuilt as yyyy-MM-dd with substr before date() compares them: 25-12-YYYY becomes
            // YYYY-12-25. Both ends are inclusive. Current bills and billolddata rows are unioned,
            // so archived bills still appear. Text that date() cannot parse gives NULL and never
            // matches.
            SQLiteDataAdapter da = new SQLiteDataAdapter(" SELECT * FROM (SELECT * FROM bills UNION ALL SELECT * FROM billolddata) AS allbills WHERE date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) >= date(substr(@from,7,4) || '-' || substr(@from,4,2) || '-' || substr(@from,1,2)) and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) <= date(substr(@to,7,4) || '-' || substr(@to,4,2) || '-' || substr(@to,1,2));", con);
            // Sums amount over reports and reportsolddata rows for the single day in
            // dateTimePicker3 that are not flagged delet='true', belong to 'Dine In' and have
            // prt='off'. IFNULL makes a day with no such rows yield 0 instead of NULL.
            SQLiteDataAdapter dt = new SQLiteDataAdapter("SELECT IFNULL(SUM(amount),0) AS amt FROM (SELECT * FROM reports UNION ALL SELECT * FROM reportsolddata) AS allreports WHERE (delet IS NULL OR delet!='true') AND date(substr(dates,7,4)||'-'||substr(dates,4,2)||'-'||substr(dates,1,2))=date(substr(@day,7,4)||'-'||substr(@day,4,2)||'-'||substr(@day,1,2)) AND dep='Dine In' AND prt='off';", con);
            SQLiteDataAdapter dt1 = new SQLiteDataAdapter("SELECT * FROM settings;", con);
            // Payment In rows from the current and archived modes tables, over the same inclusive
            // range.
            SQLiteDataAdapter dt2 = new SQLiteDataAdapter("SELECT * FROM (SELECT * FROM modes UNION ALL SELECT * FROM modesolddata) AS allmodes WHERE date(substr(dates,7,4)||'-'||substr(dates,4,2)||'-'||substr(dates,1,2)) BETWEEN date(substr(@from,7,4)||'-'||substr(@from,4,2)||'-'||substr(@from,1,2)) AND date(substr(@to,7,4)||'-'||substr(@to,4,2)||'-'||substr(@to,1,2)) AND modeas='Payment In';", con);
            // roundingof is filtered on its datesa column and is not unioned with an archive
            // table.
            SQLiteDataAdapter dt3 = new SQLiteDataAdapter("SELECT * FROM roundingof WHERE date(substr(datesa,7,4)||'-'||substr(datesa,4,2)||'-'||substr(datesa,1,2)) BETWEEN date(substr(@from,7,4)||'-'||substr(@from,4,2)||'-'||substr(@from,1,2)) AND date(substr(@to,7,4)||'-'||substr(@to,4,2)||'-'||substr(@to,1,2));", con);
            // Parameters take the pickers' Text, which their custom format renders as dd-MM-yyyy.
            // That is exactly the layout the substr offsets 1, 4 and 7 expect, so changing
            // CustomFormat would break every filter.
            da.SelectCommand.Parameters.AddWithValue("@from", dateTimePicker1.Text);
            da.SelectCommand.Parameters.AddWithValue("@to", dateTimePicker2.Text);
            dt.SelectCommand.Parameters.AddWithValue("@day", dateTimePicker3.Text);
            dt2.SelectCommand.Parameters.AddWithValue("@from", dateTimePicker1.Text);
            dt2.SelectCommand.Parameters.AddWithValue("@to", dateTimePicker2.Text);
            dt3.SelectCommand.Parameters.AddWithValue("@from", dateTimePicker1.Text);
            dt3.SelectCommand.Parameters.AddWithValue("@to", dateTimePicker2.Text);

            // Each Fill loads a named table of the typed DataSet7, DataTable1 to DataTable5. The
            // adapter opens and closes con itself for each Fill.
            DataSet7 ds = new DataSet7();
            da.Fill(ds, "DataTable1");
            dt1.Fill(ds, "DataTable2");
            dt.Fill(ds, "DataTable3");
            dt2.Fill(ds, "DataTable4");
            dt3.Fill(ds, "DataTable5");

            try
            {
                con.Open();
                // The names DataSet1 to DataSet5 must match the dataset names declared in the
                // embedded report definition, or the report cannot find that data.
                ReportDataSource ct = new ReportDataSource("DataSet1", ds.Tables["DataTable1"]);
                ReportDataSource ct1 = new ReportDataSource("DataSet2", ds.Tables["DataTable2"]);
                ReportDataSource ct2 = new ReportDataSource("DataSet3", ds.Tables["DataTable3"]);
                ReportDataSource ct3 = new ReportDataSource("DataSet4", ds.Tables["DataTable4"]);
                ReportDataSource ct4 = new ReportDataSource("DataSet5", ds.Tables["DataTable5"]);

                ReportParameterCollection reportParameterCollection = new ReportParameterCollection();

                // The dates go to the report as the same dd-MM-yyyy strings, not as DateTime
                // values.
                reportParameterCollection.Add(new ReportParameter("ReportParameter1", dateTimePicker1.Text));
                reportParameterCollection.Add(new ReportParameter("ReportParameter2", dateTimePicker2.Text));

                // Clearing first keeps a rebind from leaving the previous sources in the
                // collection alongside the new ones.
                reportViewer1.LocalReport.DataSources.Clear();
                reportViewer1.LocalReport.DataSources.Add(ct);
                reportViewer1.LocalReport.DataSources.Add(ct1);
                reportViewer1.LocalReport.DataSources.Add(ct2);
                reportViewer1.LocalReport.DataSources.Add(ct3);
                reportViewer1.LocalReport.DataSources.Add(ct4);

                this.reportViewer1.LocalReport.SetParameters(reportParameterCollection);
                this.reportViewer1.RefreshReport();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            con.Close();
            reportViewer1.RefreshReport();
        }

        /// <summary>
        /// Plays the chime and starts a 15 ms timer that counts bellAmplitude down from 5. That
        /// takes five ticks, and the sixth disposes the timer, about 90 ms in all. Each call makes
        /// a new timer, so quick repeated clicks can leave several timers counting the same field.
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
        /// Writes the generated WAV to a fixed file name in the temp folder, overwriting the
        /// previous file, and plays it asynchronously with SoundPlayer.
        /// </summary>
        private void PlayAttractiveChime()
        {
            // Any exception while writing or playing is swallowed, so the calling click handler
            // carries on silently.
            try
            {
                byte[] clickBytes = GenerateModernSoftClick();
                string tempPath = Path.Combine(Path.GetTempPath(), "pos_click.wav");
                File.WriteAllBytes(tempPath, clickBytes);

                // The previous player is stopped and released first, so only one chime sounds at a
                // time.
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

        /// <summary>
        /// Synthesizes 250 ms of 16-bit mono PCM at 44.1 kHz: 44100 * 250 / 1000 = 11025 samples,
        /// so the buffer holds 22050 bytes.
        /// </summary>
        private byte[] GenerateModernSoftClick()
        {
            int sampleRate = 44100;
            int durationMs = 250;
            int numSamples = (sampleRate * durationMs) / 1000;
            byte[] buffer = new byte[numSamples * 2];

            for (int i = 0; i < numSamples; i++)
            {
                // t is the sample time in seconds; for example i = 441 gives t = 0.01.
                double t = (double)i / sampleRate;
                double sample = 0;

                // For the first 8 ms (samples 0 to 352), a 2500 Hz and 4500 Hz pair ramps linearly
                // from 0 up to a weight of 0.4, giving a soft attack.
                if (t < 0.008)
                {
                    double impactEnv = (t / 0.008) * 0.4;
                    sample += impactEnv * Math.Sin(2 * Math.PI * 2500 * t);
                    sample += impactEnv * 0.7 * Math.Sin(2 * Math.PI * 4500 * t);
                }

                // The main tone is 880 Hz with partials at 1.5x and 2x, all decaying as e^(-35t);
                // by t = 0.1 the weight has fallen to e^-3.5, about 0.03.
                double mainToneDecay = Math.Exp(-t * 35);
                sample += Math.Sin(2 * Math.PI * 880 * t) * 0.35 * mainToneDecay;
                sample += Math.Sin(2 * Math.PI * 1320 * t) * 0.25 * mainToneDecay;
                sample += Math.Sin(2 * Math.PI * 1760 * t) * 0.15 * mainToneDecay;

                // A 220 Hz body tone fades linearly from full weight to zero over the first 50 ms.
                if (t < 0.05)
                {
                    double bodyEnv = 1.0 - (t / 0.05);
                    sample += Math.Sin(2 * Math.PI * 220 * t) * 0.2 * bodyEnv;
                }

                // A short 3200 Hz click decays as e^(-80t), down to about 0.018 of its start at 50
                // ms.
                double clickDecay = Math.Exp(-t * 80);
                double clickOsc = Math.Sin(2 * Math.PI * 3200 * t);
                sample += clickOsc * 0.12 * clickDecay;

                // The (1 - e^(-150t)) factor makes this 660 Hz partial rise from zero over the
                // first few milliseconds, while e^(-12t) lets it fade slowly afterwards.
                double secondaryDecay = Math.Exp(-t * 12) * (1.0 - Math.Exp(-t * 150));
                sample += Math.Sin(2 * Math.PI * 660 * t) * 0.08 * secondaryDecay;

                double fadeFactor = 1.0;
                // The last 50 ms fade linearly toward silence: at t = 0.225 the factor is 0.5, and
                // at the final sample, t ≈ 0.24998, it is nearly 0.
                if (t > 0.2)
                {
                    fadeFactor = 1.0 - (t - 0.2) / 0.05;
                    if (fadeFactor < 0) fadeFactor = 0;
                }
                sample *= fadeFactor;

                // A gain of 1.2 is followed by a hard clip to ±0.95, so after scaling by 30000
                // every sample lies within ±28500, inside the short range.
                sample = Math.Max(-0.95, Math.Min(0.95, sample * 1.2));

                short shortVal = (short)(sample * 30000);
                // Samples are stored little-endian, low byte first, as WAV expects: -2 (0xFFFE) is
                // stored as 0xFE, then 0xFF.
                buffer[i * 2] = (byte)(shortVal & 0xFF);
                buffer[i * 2 + 1] = (byte)((shortVal >> 8) & 0xFF);
            }

            return CreateWavFile(buffer, sampleRate);
        }

        /// <summary>
        /// Wraps raw 16-bit mono PCM in a 44-byte RIFF/WAVE header. BinaryWriter writes ints and
        /// shorts little-endian, as the format needs.
        /// </summary>
        private byte[] CreateWavFile(byte[] audioData, int sampleRate)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter bw = new BinaryWriter(ms))
                {
                    bw.Write(Encoding.ASCII.GetBytes("RIFF"));
                    // The RIFF chunk size counts everything after this field: 36 header bytes plus
                    // the data, 22086 for the 22050-byte chime.
                    bw.Write(36 + audioData.Length);
                    bw.Write(Encoding.ASCII.GetBytes("WAVE"));

                    bw.Write(Encoding.ASCII.GetBytes("fmt "));
                    // The fmt chunk is 16 bytes long; format 1 means uncompressed PCM, followed by
                    // a channel count of 1.
                    bw.Write(16);
                    bw.Write((short)1);
                    bw.Write((short)1);
                    bw.Write(sampleRate);
                    // The byte rate is sampleRate times 2 bytes per mono 16-bit frame, 88200 at
                    // 44100 Hz. Block align 2 and 16 bits per sample follow.
                    bw.Write(sampleRate * 2);
                    bw.Write((short)2);
                    bw.Write((short)16);

                    bw.Write(Encoding.ASCII.GetBytes("data"));
                    bw.Write(audioData.Length);
                    bw.Write(audioData);

                    // ToArray copies the stream's bytes before the using blocks dispose the writer
                    // and stream.
                    return ms.ToArray();
                }
            }
        }

        /// <summary>
        /// Renders the report and prints it in one step on the current default printer.
        /// </summary>
        public static void PrintToPrinter(LocalReport report)
        {
            Export(report, true);
        }

        /// <summary>
        /// Renders the report as EMF pages sized 3 inches wide by 8.3 inches tall with zero
        /// margins, one memory stream per page, and rewinds the streams so they can be read.
        /// </summary>
        public static void Export(LocalReport report, bool print = true)
        {
            string deviceInfo =
            @"<DeviceInfo>
                <OutputFormat>EMF</OutputFormat>
                <PageWidth>3in</PageWidth>
                <PageHeight>8.3in</PageHeight>
                <MarginTop>0in</MarginTop>
                <MarginLeft>0in</MarginLeft>
                <MarginRight>0in</MarginRight>
                <MarginBottom>0in</MarginBottom>
            </DeviceInfo>";

            // A fresh list replaces the previous job's streams before rendering, since
            // CreateStream appends to whatever list is current.
            m_streams = new List<Stream>();

            Warning[] warnings;

            // The Image renderer calls CreateStream for each page it produces, so m_streams ends
            // up holding one stream per page.
            report.Render("Image", deviceInfo, CreateStream, out warnings);

            // Rendering leaves each stream positioned at its end, and Metafile reads from the
            // current position, so every stream is rewound to 0.
            foreach (Stream stream in m_streams)
                stream.Position = 0;

            if (print)
                Print();
        }

        /// <summary>
        /// Prints m_streams on the default printer starting from page 0. It needs a prior Export
        /// and throws when there are no pages or no valid default printer.
        /// </summary>
        public static void Print()
        {
            if (m_streams == null || m_streams.Count == 0)
                throw new Exception("Error: no stream to print.");

            System.Drawing.Printing.PrintDocument printDoc = new System.Drawing.Printing.PrintDocument();

            if (!printDoc.PrinterSettings.IsValid)
                throw new Exception("Error: cannot find the default printer.");

            // PrintDocument.Print raises PrintPage repeatedly for as long as the handler sets
            // HasMorePages to true.
            printDoc.PrintPage += PrintPage;

            m_currentPageIndex = 0;
            printDoc.Print();
        }

        /// <summary>
        /// Render callback: it ignores the name, extension, encoding and MIME type it is given and
        /// returns a new MemoryStream recorded in m_streams.
        /// </summary>
        public static Stream CreateStream(
            string name,
            string fileNameExtension,
            Encoding encoding,
            string mimeType,
            bool willSeek)
        {
            Stream stream = new MemoryStream();

            m_streams.Add(stream);

            return stream;
        }

        /// <summary>
        /// Draws the current page's EMF over the whole sheet and advances the index. With two
        /// pages, the first call moves 0 to 1 and asks for more; the second moves 1 to 2 and stops.
        /// </summary>
        public static void PrintPage(object sender, PrintPageEventArgs ev)
        {
            System.Drawing.Imaging.Metafile pageImage =
                new System.Drawing.Imaging.Metafile(m_streams[m_currentPageIndex]);

            // Graphics coordinates start at the printable area, so subtracting the hard margins
            // moves the origin to the physical paper corner, matching the zero-margin layout
            // Export requested.
            System.Drawing.Rectangle printArea = new System.Drawing.Rectangle(
                ev.PageBounds.Left - (int)ev.PageSettings.HardMarginX,
                ev.PageBounds.Top - (int)ev.PageSettings.HardMarginY,
                ev.PageBounds.Width,
                ev.PageBounds.Height);

            // The area is filled white first, so the page background under the metafile is opaque.
            ev.Graphics.FillRectangle(System.Drawing.Brushes.White, printArea);

            ev.Graphics.DrawImage(pageImage, printArea);

            m_currentPageIndex++;

            ev.HasMorePages = (m_currentPageIndex < m_streams.Count);
        }

        /// <summary>
        /// Closes every rendered page stream and nulls the list; after that, Print throws until
        /// Export runs again.
        /// </summary>
        public static void DisposePrint()
        {
            if (m_streams != null)
            {
                foreach (Stream stream in m_streams)
                    stream.Close();

                m_streams = null;
            }
        }

        /// <summary>
        /// Win32 SetDefaultPrinter from winspool.drv. It changes the user's default printer for
        /// every program, not just this form, and returns false on failure.
        /// </summary>
        public static class printer
        {
            [DllImport("winspool.drv", EntryPoint = "SetDefaultPrinter", CharSet = CharSet.Auto, SetLastError = true)]
            public static extern bool SetDefaultPrinter(string printr);
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void dateTimePicker2_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Printer name from the settings table, read again on each Print click.
        /// </summary>
        string dfeprinter;
        /// <summary>
        /// Plays the chime if enabled, makes the settings printer the Windows default, rebuilds the
        /// same five tables for the picked dates and prints the report without going through the
        /// viewer.
        /// </summary>
        private void guna2Button1_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            SQLiteConnection Con6 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand Cmd6 = new SQLiteCommand("SELECT * FROM settings;", Con6);

            try
            {
                Con6.Open();
                SQLiteDataReader dr6 = Cmd6.ExecuteReader();

                while (dr6.Read())
                {
                    // When settings has several rows, the last row's printer wins.
                    dfeprinter = dr6["printer"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            Con6.Close();

            // Print later uses PrintDocument's default printer, so this call is what routes the
            // job to the configured printer.
            printer.SetDefaultPrinter(dfeprinter);
            SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteDataAdapter da = new SQLiteDataAdapter(" SELECT * FROM (SELECT * FROM bills UNION ALL SELECT * FROM billolddata) AS allbills WHERE date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) >= date(substr(@from,7,4) || '-' || substr(@from,4,2) || '-' || substr(@from,1,2)) and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) <= date(substr(@to,7,4) || '-' || substr(@to,4,2) || '-' || substr(@to,1,2));", con);
            // This sum has no IFNULL, unlike the one in Form28_Load, so a day with no matching
            // rows puts NULL in amt.
            SQLiteDataAdapter dt = new SQLiteDataAdapter("select SUM(amount) as 'amt' from (SELECT * FROM reports UNION ALL SELECT * FROM reportsolddata) AS allreports where (delet IS NULL OR delet != 'true') and date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) = date(substr(@day,7,4) || '-' || substr(@day,4,2) || '-' || substr(@day,1,2)) and dep = 'Dine In' and prt = 'off';", con);
            SQLiteDataAdapter dt1 = new SQLiteDataAdapter("SELECT * FROM settings;", con);
            SQLiteDataAdapter dt2 = new SQLiteDataAdapter("SELECT * FROM (SELECT * FROM modes UNION ALL SELECT * FROM modesolddata) AS allmodes WHERE date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) BETWEEN date(substr(@from,7,4) || '-' || substr(@from,4,2) || '-' || substr(@from,1,2)) AND date(substr(@to,7,4) || '-' || substr(@to,4,2) || '-' || substr(@to,1,2)) AND modeas = 'Payment In';", con);
            SQLiteDataAdapter dt3 = new SQLiteDataAdapter("SELECT * FROM roundingof WHERE date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) BETWEEN date(substr(@from,7,4) || '-' || substr(@from,4,2) || '-' || substr(@from,1,2)) AND date(substr(@to,7,4) || '-' || substr(@to,4,2) || '-' || substr(@to,1,2));", con);
            da.SelectCommand.Parameters.AddWithValue("@from", dateTimePicker1.Text);
            da.SelectCommand.Parameters.AddWithValue("@to", dateTimePicker2.Text);
            dt.SelectCommand.Parameters.AddWithValue("@day", dateTimePicker3.Text);
            dt2.SelectCommand.Parameters.AddWithValue("@from", dateTimePicker1.Text);
            dt2.SelectCommand.Parameters.AddWithValue("@to", dateTimePicker2.Text);
            dt3.SelectCommand.Parameters.AddWithValue("@from", dateTimePicker1.Text);
            dt3.SelectCommand.Parameters.AddWithValue("@to", dateTimePicker2.Text);
            DataSet7 ds = new DataSet7();
            da.Fill(ds, "DataTable1");
            dt1.Fill(ds, "DataTable2");
            dt.Fill(ds, "DataTable3");
            dt2.Fill(ds, "DataTable4");
            dt3.Fill(ds, "DataTable5");

            try
            {
                con.Open();
                // Tables are taken by position here, so DataSet7's table order decides which data
                // source each table feeds; Form28_Load looks them up by name instead.
                ReportDataSource ct = new ReportDataSource("DataSet1", ds.Tables[0]);
                ReportDataSource ct1 = new ReportDataSource("DataSet2", ds.Tables[1]);
                ReportDataSource ct2 = new ReportDataSource("DataSet3", ds.Tables[2]);
                ReportDataSource ct3 = new ReportDataSource("DataSet4", ds.Tables[3]);
                ReportDataSource ct4 = new ReportDataSource("DataSet5", ds.Tables[4]);

                ReportParameterCollection reportParameterCollection = new ReportParameterCollection();
                reportParameterCollection.Add(new ReportParameter("ReportParameter1", dateTimePicker1.Text));
                reportParameterCollection.Add(new ReportParameter("ReportParameter2", dateTimePicker2.Text));

                // A separate LocalReport is rendered so printing leaves the viewer untouched; it
                // reuses the viewer's embedded report definition.
                LocalReport l = new LocalReport();

                string reportpath = Path.GetDirectoryName(Application.ExecutablePath);

                l.ReportEmbeddedResource = reportViewer1.LocalReport.ReportEmbeddedResource;

                l.DataSources.Add(ct);
                l.DataSources.Add(ct1);
                l.DataSources.Add(ct2);
                l.DataSources.Add(ct3);
                l.DataSources.Add(ct4);

                l.SetParameters(reportParameterCollection);

                // Rendering and printing errors, including no valid default printer, reach the
                // catch below and are shown in a message box.
                PrintToPrinter(l);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            con.Close();
        }

        /// <summary>
        /// Back link: plays the chime if enabled, then passes this form to
        /// Form146.Instance.BackForm.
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
        /// Rebuilds the viewer's report for the current pickers and runs from both the To picker's
        /// CloseUp and ValueChanged events. Only the To picker is wired to it, so a new From date
        /// shows once To changes or the form reloads.
        /// </summary>
        private void dateTimePicker2_CloseUp(object sender, EventArgs e)
        {
            label3s = "c";

            SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // Same range filter as in Form28_Load, written with BETWEEN, which is inclusive at
            // both ends just like the >= and <= form.
            SQLiteDataAdapter da = new SQLiteDataAdapter(" SELECT * FROM (SELECT * FROM bills UNION ALL SELECT * FROM billolddata) AS allbills WHERE date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) BETWEEN date(substr(@from,7,4) || '-' || substr(@from,4,2) || '-' || substr(@from,1,2)) AND date(substr(@to,7,4) || '-' || substr(@to,4,2) || '-' || substr(@to,1,2));", con);
            SQLiteDataAdapter dt = new SQLiteDataAdapter("select SUM(amount) as 'amt' from (SELECT * FROM reports UNION ALL SELECT * FROM reportsolddata) AS allreports where (delet IS NULL OR delet != 'true') and date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) = date(substr(@day,7,4) || '-' || substr(@day,4,2) || '-' || substr(@day,1,2)) and dep = 'Dine In' and prt = 'off';", con);
            SQLiteDataAdapter dt1 = new SQLiteDataAdapter("SELECT * FROM settings;", con);
            SQLiteDataAdapter dt2 = new SQLiteDataAdapter("SELECT * FROM (SELECT * FROM modes UNION ALL SELECT * FROM modesolddata) AS allmodes WHERE date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) BETWEEN date(substr(@from,7,4) || '-' || substr(@from,4,2) || '-' || substr(@from,1,2)) AND date(substr(@to,7,4) || '-' || substr(@to,4,2) || '-' || substr(@to,1,2)) AND modeas = 'Payment In'", con);
            SQLiteDataAdapter dt3 = new SQLiteDataAdapter("SELECT * FROM roundingof WHERE date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) BETWEEN date(substr(@from,7,4) || '-' || substr(@from,4,2) || '-' || substr(@from,1,2)) AND date(substr(@to,7,4) || '-' || substr(@to,4,2) || '-' || substr(@to,1,2));", con);
            da.SelectCommand.Parameters.AddWithValue("@from", dateTimePicker1.Text);
            da.SelectCommand.Parameters.AddWithValue("@to", dateTimePicker2.Text);
            // The single-day total still uses dateTimePicker3, which this handler does not move,
            // so it stays on the day set at load.
            dt.SelectCommand.Parameters.AddWithValue("@day", dateTimePicker3.Text);
            dt2.SelectCommand.Parameters.AddWithValue("@from", dateTimePicker1.Text);
            dt2.SelectCommand.Parameters.AddWithValue("@to", dateTimePicker2.Text);
            dt3.SelectCommand.Parameters.AddWithValue("@from", dateTimePicker1.Text);
            dt3.SelectCommand.Parameters.AddWithValue("@to", dateTimePicker2.Text);
            DataSet7 ds = new DataSet7();

            da.Fill(ds, "DataTable1");
            dt1.Fill(ds, "DataTable2");
            dt.Fill(ds, "DataTable3");
            dt2.Fill(ds, "DataTable4");
            dt3.Fill(ds, "DataTable5");

            try
            {
                con.Open();
                ReportDataSource ct = new ReportDataSource("DataSet1", ds.Tables[0]);
                ReportDataSource ct1 = new ReportDataSource("DataSet2", ds.Tables[1]);
                ReportDataSource ct2 = new ReportDataSource("DataSet3", ds.Tables[2]);
                ReportDataSource ct3 = new ReportDataSource("DataSet4", ds.Tables[3]);
                ReportDataSource ct4 = new ReportDataSource("DataSet5", ds.Tables[4]);

                ReportParameterCollection reportParameterCollection = new ReportParameterCollection();

                reportParameterCollection.Add(new ReportParameter("ReportParameter1", dateTimePicker1.Text));
                reportParameterCollection.Add(new ReportParameter("ReportParameter2", dateTimePicker2.Text));

                reportViewer1.LocalReport.DataSources.Clear();
                reportViewer1.LocalReport.DataSources.Add(ct);
                reportViewer1.LocalReport.DataSources.Add(ct1);
                reportViewer1.LocalReport.DataSources.Add(ct2);
                reportViewer1.LocalReport.DataSources.Add(ct3);
                reportViewer1.LocalReport.DataSources.Add(ct4);

                this.reportViewer1.LocalReport.SetParameters(reportParameterCollection);
                this.reportViewer1.RefreshReport();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            con.Close();
        }

        /// <summary>
        /// Releases the designer components, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form28));
            panel1 = new Panel();
            dateTimePicker2 = new DateTimePicker();
            label2 = new Label();
            dateTimePicker1 = new DateTimePicker();
            label1 = new Label();
            reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            dateTimePicker4 = new DateTimePicker();
            guna2Button1 = new Guna.UI2.WinForms.Guna2Button();
            dateTimePicker3 = new DateTimePicker();
            label25 = new Label();
            guna2Separator1 = new Guna.UI2.WinForms.Guna2Separator();
            label24 = new Label();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackColor = Color.White;
            panel1.Controls.Add(dateTimePicker2);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(dateTimePicker1);
            panel1.Controls.Add(label1);
            panel1.Location = new Point(17, 63);
            panel1.Name = "panel1";
            panel1.Size = new Size(360, 38);
            panel1.TabIndex = 56;
            // 
            // dateTimePicker2
            // 
            dateTimePicker2.CustomFormat = "dd-MM-yyyy";
            dateTimePicker2.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            dateTimePicker2.Format = DateTimePickerFormat.Custom;
            dateTimePicker2.Location = new Point(204, 7);
            dateTimePicker2.Name = "dateTimePicker2";
            dateTimePicker2.Size = new Size(129, 25);
            dateTimePicker2.TabIndex = 10;
            dateTimePicker2.CloseUp += dateTimePicker2_CloseUp;
            dateTimePicker2.ValueChanged += dateTimePicker2_ValueChanged;
            // Mono's DateTimePicker raises no CloseUp, so a new To date also refreshes the report when it changes.
            dateTimePicker2.ValueChanged += dateTimePicker2_CloseUp;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            label2.Location = new Point(178, 11);
            label2.Name = "label2";
            label2.Size = new Size(27, 17);
            label2.TabIndex = 9;
            label2.Text = "To ";
            // 
            // dateTimePicker1
            // 
            dateTimePicker1.CustomFormat = "dd-MM-yyyy";
            dateTimePicker1.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            dateTimePicker1.Format = DateTimePickerFormat.Custom;
            dateTimePicker1.Location = new Point(55, 7);
            dateTimePicker1.Name = "dateTimePicker1";
            dateTimePicker1.Size = new Size(116, 25);
            dateTimePicker1.TabIndex = 8;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            label1.Location = new Point(10, 11);
            label1.Name = "label1";
            label1.Size = new Size(44, 17);
            label1.TabIndex = 7;
            label1.Text = "From ";
            // 
            // reportViewer1
            // 
            this.reportViewer1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right));
            this.reportViewer1.DocumentMapWidth = 32;
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "valtanix.Report14.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(24, 110);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.ServerReport.BearerToken = null;
            this.reportViewer1.ShowBackButton = false;
            this.reportViewer1.ShowContextMenu = false;
            this.reportViewer1.ShowDocumentMapButton = false;
            this.reportViewer1.ShowFindControls = false;
            this.reportViewer1.ShowParameterPrompts = false;
            this.reportViewer1.ShowPrintButton = false;
            this.reportViewer1.ShowPromptAreaButton = false;
            this.reportViewer1.ShowRefreshButton = false;
            this.reportViewer1.ShowStopButton = false;
            this.reportViewer1.Size = new System.Drawing.Size(852, 598);
            this.reportViewer1.TabIndex = 58;
            this.reportViewer1.ZoomPercent = 150;
            // 
            // dateTimePicker4
            // 
            dateTimePicker4.CustomFormat = "dd-MM-yyyy";
            dateTimePicker4.Format = DateTimePickerFormat.Custom;
            dateTimePicker4.Location = new System.Drawing.Point(308, 206);
            dateTimePicker4.Name = "dateTimePicker4";
            dateTimePicker4.Size = new System.Drawing.Size(10, 20);
            dateTimePicker4.TabIndex = 60;
            // 
            // guna2Button1
            // 
            guna2Button1.BorderRadius = 5;
            guna2Button1.DisabledState.BorderColor = Color.DarkGray;
            guna2Button1.DisabledState.CustomBorderColor = Color.DarkGray;
            guna2Button1.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            guna2Button1.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            guna2Button1.FillColor = Color.FromArgb(225, 29, 72);
            guna2Button1.Font = new Font("Segoe UI", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            guna2Button1.ForeColor = Color.White;
            guna2Button1.Image = (Image)resources.GetObject("guna2Button1.Image");
            guna2Button1.ImageSize = new Size(30, 30);
            guna2Button1.Location = new Point(388, 59);
            guna2Button1.Name = "guna2Button1";
            guna2Button1.Size = new Size(116, 45);
            guna2Button1.TabIndex = 57;
            guna2Button1.Text = "Print";
            guna2Button1.Click += guna2Button1_Click;
            // 
            // dateTimePicker3
            // 
            dateTimePicker3.CustomFormat = "dd-MM-yyyy";
            dateTimePicker3.Format = DateTimePickerFormat.Custom;
            dateTimePicker3.Location = new Point(263, 232);
            dateTimePicker3.Name = "dateTimePicker3";
            dateTimePicker3.Size = new Size(10, 20);
            dateTimePicker3.TabIndex = 59;
            // 
            // label25
            // 
            label25.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            label25.AutoSize = true;
            label25.Cursor = Cursors.Hand;
            label25.Font = new Font("Calibri", 15.75F, FontStyle.Bold, GraphicsUnit.Point);
            label25.ForeColor = Color.FromArgb(15, 23, 42);
            label25.Image = (Image)resources.GetObject("label25.Image");
            label25.ImageAlign = ContentAlignment.MiddleLeft;
            label25.Location = new Point(795, 14);
            label25.Name = "label25";
            label25.Size = new Size(83, 26);
            label25.TabIndex = 1839;
            label25.Text = "      Back";
            label25.TextAlign = ContentAlignment.TopRight;
            label25.Click += label25_Click;
            // 
            // guna2Separator1
            // 
            guna2Separator1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            guna2Separator1.FillColor = Color.FromArgb(15, 23, 42);
            guna2Separator1.Location = new Point(-5, 43);
            guna2Separator1.Name = "guna2Separator1";
            guna2Separator1.Size = new Size(1289, 10);
            guna2Separator1.TabIndex = 1838;
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Font = new Font("Calibri", 15.75F, FontStyle.Bold, GraphicsUnit.Point);
            label24.ForeColor = Color.FromArgb(15, 23, 42);
            label24.Location = new Point(25, 16);
            label24.Name = "label24";
            label24.Size = new Size(231, 26);
            label24.TabIndex = 1837;
            label24.Text = "Bill Wise Discount Report";
            // 
            // Form28
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(900, 721);
            Controls.Add(reportViewer1);
            Controls.Add(label25);
            Controls.Add(guna2Separator1);
            Controls.Add(label24);
            Controls.Add(panel1);
            Controls.Add(dateTimePicker4);
            Controls.Add(guna2Button1);
            Controls.Add(dateTimePicker3);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "Form28";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Bill Wise Discount Report";
            Load += Form28_Load;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
