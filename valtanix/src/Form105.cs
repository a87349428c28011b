/*
 * Shows revenue, expenses and net profit per day for a date range in a ReportViewer, and prints
 * the same report to the default printer. Load reads two settings rows, sets the date pickers from
 * the business date or the latest day-end row, and fills the viewer from the modes tables. Closing
 * or changing the To picker reloads the viewer from the reports tables and sets label3s to "c".
 * The Print button reads label3s to pick its query and pickers. Printing renders a fresh
 * LocalReport into per-page EMF streams held in static fields, which Export, Print and PrintPage
 * use in that order.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Media;
using System.Text;
using System.Windows.Forms;
using valtanix.Properties;
using System.Globalization;

namespace valtanix
{
    public partial class Form105 : Form
    {
        /// <summary>
        /// Holds the dayend value from the yavsett table. When it equals "on", load replaces the
        /// business date in all four pickers with the date of the latest day-end row.
        /// </summary>
        private string dayend;
        /// <summary>
        /// Chooses which query and which pickers the Print button uses. Load sets "a" and
        /// dateTimePicker2_CloseUp sets "c". The string is compared exactly, so any other value
        /// makes Print do nothing beyond the optional sound.
        /// </summary>
        private string label3s;
        /// <summary>
        /// Set from billsettings at load. Only the exact value "on" turns on the click chime in the
        /// Print and Back handlers. If the read fails it stays null and no sound plays.
        /// </summary>
        string systemtype;
        // Bell sound effect
        private System.Windows.Forms.Timer bellFadeTimer;
        /// <summary>
        /// Countdown shared by every fade timer started in buttonsound. It starts at 5 and each
        /// tick lowers it by one.
        /// </summary>
        private int bellAmplitude = 0;
        /// <summary>
        /// Last SoundPlayer created, kept so the next chime can stop and dispose it before a new
        /// one starts.
        /// </summary>
        private SoundPlayer currentPlayer;

        public Form105()
        {
            // The constructor only builds the controls. Data loading waits for the Load event,
            // which the designer code wires to Form105_Load.
            InitializeComponent();
        }

        private void Form105_Load(object sender, EventArgs e)
        {
            // Reads systemtype from billsettings. The loop keeps the value of the last row
            // returned, so with several rows the last one wins; with none the field stays null.
            SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd = new SQLiteCommand("SELECT systemtype FROM billsettings;", conn);
            try
            {
                conn.Open();
                SQLiteDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    systemtype = reader["systemtype"].ToString();
                }

            }
            catch (Exception ex)
            {
                // An open or query error is only shown in a message box, and loading continues
                // with systemtype unchanged.
                MessageBox.Show(ex.Message, "TT Fenrarex");
            }
            // Close sits outside the try, so it is reached both after success and after a caught
            // error.
            conn.Close();

            // Same pattern for yavsett: every row is read, and dayend ends up holding the last
            // row's value.
            SQLiteConnection conn9 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmds = new SQLiteCommand("SELECT * FROM yavsett;", conn9);
            try
            {
                conn9.Open();
                SQLiteDataReader reader = cmds.ExecuteReader();

                while (reader.Read())
                {
                    dayend = reader["dayend"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ok2");
            }
            conn9.Close();

            // The business date is the default for all four pickers. The narrow pickers 3 and 4
            // feed the Print queries for branches "a" and "b".
            BusinessDateManager bdm = new BusinessDateManager();
            DateTime businessDate = bdm.GetBusinessDate();
            // time set
            dateTimePicker1.Text = businessDate.ToString("dd-MM-yyyy");
            // Assigning dateTimePicker2 can raise ValueChanged, which the designer also routes to
            // dateTimePicker2_CloseUp. That handler sets label3s to "c" and refreshes the viewer.
            // label3s is set to "a" only after all picker assignments, so "a" is the value that
            // stands when loading ends.
            dateTimePicker2.Text = businessDate.ToString("dd-MM-yyyy");
            dateTimePicker3.Text = businessDate.ToString("dd-MM-yyyy");
            dateTimePicker4.Text = businessDate.ToString("dd-MM-yyyy");
            // Only the exact string "on" triggers the override. A null dayend, from a failed read
            // or an empty table, leaves the business date in place.
            if (dayend == "on")
            {

                SQLiteConnection conns = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // Ordering by tt descending with LIMIT 1 returns at most one row, so the loop body
                // runs once or not at all. With no rows, the pickers keep the business date.
                SQLiteCommand cmdd = new SQLiteCommand("select * from dayend order by tt desc LIMIT 1;", conns);
                try
                {
                    conns.Open();
                    SQLiteDataReader reader = cmdd.ExecuteReader();

                    while (reader.Read())
                    {
                        // datesa must be text in exactly dd-MM-yyyy form. Otherwise ParseExact
                        // throws, the catch shows the message, and the pickers not yet assigned
                        // keep the business date.
                        dateTimePicker1.Value = DateTime.ParseExact(reader["datesa"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                        dateTimePicker2.Value = DateTime.ParseExact(reader["datesa"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                        dateTimePicker3.Value = DateTime.ParseExact(reader["datesa"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                        dateTimePicker4.Value = DateTime.ParseExact(reader["datesa"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);

                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                conns.Close();


            }

            // Makes Print's first branch, a single day taken from dateTimePicker3, the default
            // until the To date changes.
            label3s = "a";

            SQLiteConnection conn2 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // Builds one row per distinct dates string in modes and modesolddata within the range.
            // Each date text is rearranged with substr (positions 7-10 year, 4-5 month, 1-2 day)
            // into yyyy-MM-dd so SQLite's date() can compare it. Revenue and expenses come from
            // correlated subqueries that sum amount for that day. COALESCE turns an empty sum into
            // 0, and expenditure rows with delet 'true' are left out. A day with expenses but no
            // modes row produces no output row.
            SQLiteDataAdapter adapter = new SQLiteDataAdapter(
                @" SELECT 
                        m.dates AS Date,

                        COALESCE(
                            (
                                SELECT SUM(amount)
                                FROM (SELECT * FROM modes UNION ALL SELECT * FROM modesolddata) AS allmodes
                                WHERE date(
                                        substr(dates,7,4) || '-' ||
                                        substr(dates,4,2) || '-' ||
                                        substr(dates,1,2)
                                     )
                                   =
                                     date(
                                        substr(m.dates,7,4) || '-' ||
                                        substr(m.dates,4,2) || '-' ||
                                        substr(m.dates,1,2)
                                     )
                            ), 0
                        ) AS Revenue,

                        COALESCE(
                            (
                                SELECT SUM(amount)
                                FROM (SELECT * FROM expenditure UNION ALL SELECT * FROM expenditureolddata) AS allexpenditure
                                WHERE (delet IS NULL OR delet != 'true') and date(
                                        substr(dates,7,4) || '-' ||
                                        substr(dates,4,2) || '-' ||
                                        substr(dates,1,2)
                                     )
                                   =
                                     date(
                                        substr(m.dates,7,4) || '-' ||
                                        substr(m.dates,4,2) || '-' ||
                                        substr(m.dates,1,2)
                                     )
                            ), 0
                        ) AS Expenses,

                        (
                            COALESCE(
                                (
                                    SELECT SUM(amount)
                                    FROM (SELECT * FROM modes UNION ALL SELECT * FROM modesolddata) AS allmodes
                                    WHERE date(
                                            substr(dates,7,4) || '-' ||
                                            substr(dates,4,2) || '-' ||
                                            substr(dates,1,2)
                                         )
                                       =
                                         date(
                                            substr(m.dates,7,4) || '-' ||
                                            substr(m.dates,4,2) || '-' ||
                                            substr(m.dates,1,2)
                                         )
                                ), 0
                            )

                            -

                            COALESCE(
                                (
                                    SELECT SUM(amount)
                                    FROM (SELECT * FROM expenditure UNION ALL SELECT * FROM expenditureolddata) AS allexpenditure
                                    WHERE (delet IS NULL OR delet != 'true') and date(
                                            substr(dates,7,4) || '-' ||
                                            substr(dates,4,2) || '-' ||
                                            substr(dates,1,2)
                                         )
                                       =
                                         date(
                                            substr(m.dates,7,4) || '-' ||
                                            substr(m.dates,4,2) || '-' ||
                                            substr(m.dates,1,2)
                                         )
                                ), 0
                            )
                        ) AS NetProfit

                    FROM (SELECT * FROM modes UNION ALL SELECT * FROM modesolddata) m

                    WHERE date(
                            substr(m.dates,7,4) || '-' ||
                            substr(m.dates,4,2) || '-' ||
                            substr(m.dates,1,2)
                          )

                    BETWEEN

                    date(
                            substr(@from,7,4) || '-' ||
                            substr(@from,4,2) || '-' ||
                            substr(@from,1,2)
                         )

                    AND

                    date(
                            substr(@to,7,4) || '-' ||
                            substr(@to,4,2) || '-' ||
                            substr(@to,1,2)
                         )

                    GROUP BY m.dates

                    ORDER BY date(
                                substr(m.dates,7,4) || '-' ||
                                substr(m.dates,4,2) || '-' ||
                                substr(m.dates,1,2)
                             );",
            conn2);
            // The picker text is already dd-MM-yyyy because of its custom format, which is the
            // layout the substr positions expect.
            adapter.SelectCommand.Parameters.AddWithValue("@from", dateTimePicker1.Text);
            adapter.SelectCommand.Parameters.AddWithValue("@to", dateTimePicker2.Text);

            // The settings table goes into the second table of the data set and reaches the report
            // as DataSet2.
            SQLiteDataAdapter adapter2 = new SQLiteDataAdapter(
                "SELECT * FROM settings;",
                conn2);

            DataSet21 ds = new DataSet21();
            // Fill opens and closes the connection itself when it is closed, so these fills run
            // before the Open call below.
            adapter.Fill(ds, "DataTable1");
            adapter2.Fill(ds, "DataTable2");

            try
            {
                conn2.Open();

                // Create ReportDataSource objects and associate them with the DataSet's DataTables
                ReportDataSource reportDataSource1 = new ReportDataSource("DataSet1", ds.Tables[0]);
                // The names DataSet1 and DataSet2 have to match the dataset names declared in
                // Report38.rdlc. Tables are taken by index, so DataSet21's table order decides
                // which table each name receives.
                ReportDataSource reportDataSource2 = new ReportDataSource("DataSet2", ds.Tables[1]);


                ReportParameterCollection reportParameters = new ReportParameterCollection();
                // ReportParameter1 and ReportParameter2 receive the range as the same dd-MM-yyyy
                // text that was sent to the query.
                reportParameters.Add(new ReportParameter("ReportParameter1", dateTimePicker1.Text));
                reportParameters.Add(new ReportParameter("ReportParameter2", dateTimePicker2.Text));

                // Clearing first keeps the viewer from holding earlier sources under the same
                // names when the report is reloaded.
                reportViewer1.LocalReport.DataSources.Clear();
                reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
                reportViewer1.LocalReport.DataSources.Add(reportDataSource2);
                reportViewer1.LocalReport.SetParameters(reportParameters);
                reportViewer1.RefreshReport();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            conn2.Close();

            // Refresh runs again after the try, so the viewer is redrawn even when the block above
            // failed part way.
            reportViewer1.RefreshReport();
        }
        #region Printer2

        /// <summary>
        /// Renders the given report and prints it at once, by calling Export with print set to
        /// true.
        /// </summary>
        public static void PrintToPrinter(Microsoft.Reporting.WinForms.LocalReport report)
        {
            Export(report, true);
        }

        // routine to print to a printer
        public static void Export(LocalReport report, bool print = true)
        {
            // Renders for a 3 by 8.3 inch page with all margins zero. The EMF output format yields
            // one metafile per rendered page.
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
            // The list is static, so every instance of the form shares it. Each export starts a
            // fresh list, which Print and PrintPage then read.
            m_streams = new List<Stream>();
            Warning[] warnings;
            // Render calls CreateStream once for each page it produces, so after this call
            // m_streams holds one stream per page, in page order.
            report.Render("Image", deviceInfo, CreateStream, out warnings);
            // Each stream is rewound because rendering leaves its position at the end, and the
            // Metafile constructor in PrintPage reads from the current position.
            foreach (Stream stream in m_streams)
                stream.Position = 0;

            // With print false, the pages stay in m_streams until Print is called.
            if (print)
            {
                Print();
            }
        }

        public static void Print()
        {
            // Guards against calling Print before Export has filled the list.
            if (m_streams == null || m_streams.Count == 0)
                throw new Exception("Error: no stream to print.");
            PrintDocument printDoc = new PrintDocument();
            // A new PrintDocument targets the default printer. IsValid is false when no such
            // printer is available, and the exception thrown here reaches the caller's catch.
            if (!printDoc.PrinterSettings.IsValid)
            {
                throw new Exception("Error: cannot find the default printer.");
            }
            else
            {
                printDoc.PrintPage += new PrintPageEventHandler(PrintPage);
                // Resetting the index makes printing start from the first page, even after an
                // earlier job.
                m_currentPageIndex = 0;
                // Print raises PrintPage once per page until a handler sets HasMorePages to false.
                printDoc.Print();
            }
        }


        /// <summary>
        /// Page images from the latest Export, one MemoryStream per page.
        /// </summary>
        private static List<Stream> m_streams;

        /// <summary>
        /// Index of the next page for PrintPage to draw.
        /// </summary>
        private static int m_currentPageIndex;
        /// <summary>
        /// Matches the callback signature Render expects. The arguments are ignored, and each page
        /// gets a new in-memory stream appended to m_streams.
        /// </summary>
        public static Stream CreateStream(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
        {
            Stream stream = new MemoryStream();
            m_streams.Add(stream);
            return stream;
        }

        // handler for PrintPage
        public static void PrintPage(object sender, PrintPageEventArgs ev)
        {
            // Reads the page at the current index, relying on Export having rewound the stream.
            // The Graphics origin sits at the printable area's corner, so the rectangle below
            // subtracts the hard margins to start at the sheet corner; with HardMarginX 4 its left
            // edge is -4.
            Metafile pageImage = new Metafile(m_streams[m_currentPageIndex]);

            // Adjust rectangular area with printer margins.
            Rectangle adjustedRect = new Rectangle(ev.PageBounds.Left - (int)ev.PageSettings.HardMarginX, ev.PageBounds.Top - (int)ev.PageSettings.HardMarginY, ev.PageBounds.Width, ev.PageBounds.Height);

            // Draw a white background for the report

            ev.Graphics.FillRectangle(Brushes.White, adjustedRect);

            // Draw the report content
            ev.Graphics.DrawImage(pageImage, adjustedRect);

            // Prepare for the next page. Make sure we haven't hit the end.

            m_currentPageIndex++;

            // Example with three pages: after the first page the index is 1, and 1 < 3 keeps
            // printing. After the third it is 3, 3 < 3 is false, and the job ends.
            ev.HasMorePages = (m_currentPageIndex < m_streams.Count);

        }
        /// <summary>
        /// Closes every page stream and drops the list. After this, Print throws until Export runs
        /// again.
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

        #endregion Printer2
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty. The refresh on a new To date comes through the second ValueChanged subscription,
        /// to dateTimePicker2_CloseUp, in the designer code.
        /// </summary>
        private void dateTimePicker2_ValueChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Starts the chime, then sets the countdown to 5 and starts a new timer. Each call creates
        /// its own timer; the field keeps only the latest, while older timers run on and decrement
        /// the same counter.
        /// </summary>
        public void buttonsound()
        {
            PlayAttractiveChime();
            bellAmplitude = 5;

            // Prepare the fade-out timer
            bellFadeTimer = new System.Windows.Forms.Timer();
            // At 15 ms per tick, the counter goes from 5 to 0 in five ticks. The sixth tick, about
            // 90 ms after the start, disposes the timer.
            bellFadeTimer.Interval = 15; // quickly fade
            bellFadeTimer.Tick += BellFadeTimer_Tick;
            bellFadeTimer.Start();
        }
        /// <summary>
        /// It disposes the timer that raised the tick (the sender), not necessarily the one held in
        /// the field.
        /// </summary>
        private void BellFadeTimer_Tick(object sender, EventArgs e)
        {
            // Fade amplitude gradually down
            if (bellAmplitude > 0)
            {
                bellAmplitude--; // slow gradual fade
            }
            else
            {
                ((System.Windows.Forms.Timer)sender).Dispose();
            }
        }
        /// <summary>
        /// Builds the WAV bytes and writes them to one fixed temp path, which each call overwrites.
        /// It then plays them through a new SoundPlayer.
        /// </summary>
        private void PlayAttractiveChime()
        {
            // The empty catch swallows every error, such as a failed write to the temp file, so a
            // sound problem never interrupts the button handlers.
            try
            {
                // Generate modern POS beep sound
                byte[] audioData = GenerateModernSoftClick();

                string tempPath = Path.Combine(Path.GetTempPath(), "pos_click.wav");
                File.WriteAllBytes(tempPath, audioData);

                // Dispose previous player if exists
                if (currentPlayer != null)
                {
                    // Stopping the last player first ends a chime that is still sounding before
                    // the new one begins.
                    currentPlayer.Stop();
                    currentPlayer.Dispose();
                }

                currentPlayer = new SoundPlayer(tempPath);
                // Play returns at once, and the sound continues in the background.
                currentPlayer.Play(); // Non-blocking playback
            }
            catch { }
        }
        /// <summary>
        /// Synthesizes the chime as mono 16-bit PCM samples by summing several decaying tones per
        /// sample, then wraps them in a WAV header.
        /// </summary>
        private byte[] GenerateModernSoftClick()
        {
            int sampleRate = 44100;
            int durationMs = 250; // slightly shorter for a clean click
            // 44100 × 250 / 1000 = 11025 samples. At two bytes each, the buffer is 22050 bytes.
            int sampleCount = sampleRate * durationMs / 1000;
            byte[] audioData = new byte[sampleCount * 2];

            for (int i = 0; i < sampleCount; i++)
            {
                // t is the sample's time in seconds; sample 441 falls at 0.01 s.
                double t = i / (double)sampleRate;
                double sample = 0;

                // --- KEY CLICK (soft, 8ms) ---
                if (t < 0.008)
                {
                    // During the first 8 ms, the click's gain ramps linearly from 0 to 0.4. At t =
                    // 4 ms it is 0.2.
                    double clickEnvelope = (t / 0.008) * 0.4;
                    sample += clickEnvelope * Math.Sin(2 * Math.PI * 2500 * t);
                    sample += clickEnvelope * 0.7 * Math.Sin(2 * Math.PI * 4500 * t);
                }

                // --- KEY BODY & OVERTONES ---
                double bodyDecay = Math.Exp(-t * 35);
                // These three tones at 880, 1320 and 1760 Hz share one exponential decay. At t =
                // 0.1 s the factor is e^-3.5, about 0.03.
                sample += Math.Sin(2 * Math.PI * 880 * t) * 0.35 * bodyDecay;
                sample += Math.Sin(2 * Math.PI * 1320 * t) * 0.25 * bodyDecay;
                sample += Math.Sin(2 * Math.PI * 1760 * t) * 0.15 * bodyDecay;

                // --- SOFT DOWNWARD GLIDE ---
                if (t < 0.05)
                {
                    // For the first 50 ms, the glide factor falls from 1 to 0. This lowers the
                    // tone's frequency from 400 Hz toward 220 Hz and fades its level at the same
                    // time.
                    double glide = 1 - (t / 0.05);
                    sample += Math.Sin(2 * Math.PI * (220 + (180 * glide)) * t) * 0.2 * glide;
                }

                // --- METALLIC SHIMMER ---
                double shimmerDecay = Math.Exp(-t * 80) * Math.Sin(2 * Math.PI * 3200 * t);
                // The shimmer decays faster than the body (rate 80 against 35). At 30 ms its
                // factor is e^-2.4, about 0.09.
                sample += shimmerDecay * 0.12;

                // --- BELL-LIKE COMPONENT (very soft) ---
                double bellDecay = Math.Exp(-t * 12) * (1 - Math.Exp(-t * 150));
                // The bell term rises with 1 - e^-150t and falls with e^-12t, so it swells over
                // the first few milliseconds before decaying.
                sample += Math.Sin(2 * Math.PI * 660 * t) * 0.08 * bellDecay;

                // --- ENVELOPE CONTROL ---
                double fade = 1.0;
                // The last 50 ms fade linearly to silence. At t = 0.225 s the factor is 0.5 and at
                // 0.25 s it is 0; the check against 0 keeps it from going negative.
                if (t > 0.2)
                {
                    fade = 1 - ((t - 0.2) / 0.05);
                    if (fade < 0) fade = 0;
                }
                sample *= fade;

                // --- NORMALIZATION ---
                sample = Math.Max(-0.95, Math.Min(0.95, sample * 1.2));

                // After the 1.2 gain, the sample is clamped to ±0.95, so the value here stays
                // within ±28500 and fits a short.
                short value = (short)(sample * 30000);
                // Stores the sample little-endian, low byte first, as WAV PCM expects.
                audioData[i * 2] = (byte)(value & 0xFF);
                audioData[i * 2 + 1] = (byte)((value >> 8) & 0xFF);
            }

            return CreateWavFile(audioData, sampleRate);
        }

        /// <summary>
        /// Writes the 44-byte header for a mono 16-bit PCM WAV, followed by the sample bytes.
        /// </summary>
        private byte[] CreateWavFile(byte[] audioData, int sampleRate)
        {
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(ms))
            {
                writer.Write(System.Text.Encoding.ASCII.GetBytes("RIFF"));
                // The RIFF size counts everything after its own eight bytes: 36 header bytes plus
                // the data. For 22050 data bytes it is 22086, and the whole file is 22094 bytes.
                writer.Write(36 + audioData.Length);
                writer.Write(System.Text.Encoding.ASCII.GetBytes("WAVE"));
                writer.Write(System.Text.Encoding.ASCII.GetBytes("fmt "));
                // The fmt chunk length is 16, and format code 1 means uncompressed PCM.
                writer.Write(16); writer.Write((short)1);
                // Channel count, one for mono.
                writer.Write((short)1);
                writer.Write(sampleRate);
                // The byte rate is sampleRate × 2 because each mono 16-bit sample takes two bytes:
                // 88200 at 44100 Hz.
                writer.Write(sampleRate * 2);
                // Block align is 2 bytes per frame, and there are 16 bits per sample.
                writer.Write((short)2); writer.Write((short)16);
                writer.Write(System.Text.Encoding.ASCII.GetBytes("data"));
                // Size of the data chunk: the number of sample bytes that follow.
                writer.Write(audioData.Length);
                writer.Write(audioData);
                // ToArray runs inside the using blocks, so the bytes are taken before the writer
                // and stream are disposed.
                return ms.ToArray();
            }
        }
        /// <summary>
        /// Prints through Export rather than through the viewer. The branch taken depends on
        /// label3s, and the data is queried again instead of reusing what the viewer shows.
        /// </summary>
        private void guna2Button1_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();

            }
            // Branch "a" is a single day: both BETWEEN bounds come from @date, taken from
            // dateTimePicker3. Branch "b" uses dateTimePicker4 as From and dateTimePicker3 as To.
            // Branch "c" uses the two visible pickers. In this form label3s is assigned "a" at load
            // and "c" when the To date closes.
            if (label3s == "a")
            {
                // Same modes-based query as at load, except both ends of BETWEEN use @date, so
                // only rows for that one day are kept.
                SQLiteConnection conn2 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(
                    @" SELECT 
                            m.dates AS Date,

                            COALESCE(
                                (
                                    SELECT SUM(amount)
                                    FROM (SELECT * FROM modes UNION ALL SELECT * FROM modesolddata) AS allmodes
                                    WHERE date(
                                            substr(dates,7,4) || '-' ||
                                            substr(dates,4,2) || '-' ||
                                            substr(dates,1,2)
                                          )
                                          =
                                          date(
                                            substr(m.dates,7,4) || '-' ||
                                            substr(m.dates,4,2) || '-' ||
                                            substr(m.dates,1,2)
                                          )
                                ), 0
                            ) AS Revenue,

                            COALESCE(
                                (
                                    SELECT SUM(amount)
                                    FROM (SELECT * FROM expenditure UNION ALL SELECT * FROM expenditureolddata) AS allexpenditure
                                    WHERE (delet IS NULL OR delet != 'true') and date(
                                            substr(dates,7,4) || '-' ||
                                            substr(dates,4,2) || '-' ||
                                            substr(dates,1,2)
                                          )
                                          =
                                          date(
                                            substr(m.dates,7,4) || '-' ||
                                            substr(m.dates,4,2) || '-' ||
                                            substr(m.dates,1,2)
                                          )
                                ), 0
                            ) AS Expenses,

                            (
                                COALESCE(
                                    (
                                        SELECT SUM(amount)
                                        FROM (SELECT * FROM modes UNION ALL SELECT * FROM modesolddata) AS allmodes
                                        WHERE date(
                                                substr(dates,7,4) || '-' ||
                                                substr(dates,4,2) || '-' ||
                                                substr(dates,1,2)
                                              )
                                              =
                                              date(
                                                substr(m.dates,7,4) || '-' ||
                                                substr(m.dates,4,2) || '-' ||
                                                substr(m.dates,1,2)
                                              )
                                    ), 0
                                )

                                -

                                COALESCE(
                                    (
                                        SELECT SUM(amount)
                                        FROM (SELECT * FROM expenditure UNION ALL SELECT * FROM expenditureolddata) AS allexpenditure
                                        WHERE (delet IS NULL OR delet != 'true') and date(
                                                substr(dates,7,4) || '-' ||
                                                substr(dates,4,2) || '-' ||
                                                substr(dates,1,2)
                                              )
                                              =
                                              date(
                                                substr(m.dates,7,4) || '-' ||
                                                substr(m.dates,4,2) || '-' ||
                                                substr(m.dates,1,2)
                                              )
                                    ), 0
                                )
                            ) AS NetProfit

                        FROM (SELECT * FROM modes UNION ALL SELECT * FROM modesolddata) m

                        WHERE date(
                                substr(m.dates,7,4) || '-' ||
                                substr(m.dates,4,2) || '-' ||
                                substr(m.dates,1,2)
                              )

                        BETWEEN

                        date(
                            substr(@date,7,4) || '-' ||
                            substr(@date,4,2) || '-' ||
                            substr(@date,1,2)
                        )

                        AND

                        date(
                            substr(@date,7,4) || '-' ||
                            substr(@date,4,2) || '-' ||
                            substr(@date,1,2)
                        )

                        GROUP BY m.dates

                        ORDER BY date(
                                    substr(m.dates,7,4) || '-' ||
                                    substr(m.dates,4,2) || '-' ||
                                    substr(m.dates,1,2)
                                 );",
                    conn2);
                // dateTimePicker3 holds the business date, or the latest day-end date, as set at
                // load.
                adapter.SelectCommand.Parameters.AddWithValue("@date", dateTimePicker3.Text);

                SQLiteDataAdapter adapter2 = new SQLiteDataAdapter(
                "SELECT * FROM settings;",
                conn2);

                DataSet21 ds = new DataSet21();
                adapter.Fill(ds, "DataTable1");
                adapter2.Fill(ds, "DataTable2");

                try
                {
                    conn2.Open();

                    // Create ReportDataSource objects and associate them with the DataSet's DataTables
                    ReportDataSource reportDataSource1 = new ReportDataSource("DataSet1", ds.Tables[0]);
                    ReportDataSource reportDataSource2 = new ReportDataSource("DataSet2", ds.Tables[1]);


                    ReportParameterCollection reportParameters = new ReportParameterCollection();
                    reportParameters.Add(new ReportParameter("ReportParameter1", dateTimePicker3.Text));
                    // Both report parameters carry the same date, so the printed header range
                    // spans one day.
                    reportParameters.Add(new ReportParameter("ReportParameter2", dateTimePicker3.Text));
                    // Printing uses a separate LocalReport loaded from the viewer's embedded
                    // resource name, so the on-screen viewer's data sources are left untouched.
                    LocalReport report1 = new LocalReport();
                    
                    string reportDirectory = Path.GetDirectoryName(Application.ExecutablePath);
                    report1.ReportEmbeddedResource = reportViewer1.LocalReport.ReportEmbeddedResource;
                    report1.DataSources.Add(reportDataSource1);
                    report1.DataSources.Add(reportDataSource2);
                    report1.SetParameters(reportParameters);
                    // A render failure or a missing default printer surfaces as an exception and
                    // is shown by the catch below.
                    PrintToPrinter(report1);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                conn2.Close();
            }
            if (label3s == "b")
            {
                SQLiteConnection conn2 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // Same structure as the load query, but each amount is cast to REAL before
                // summing, so text amounts are added as numbers.
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(
                    @" SELECT 
                                m.dates AS Date,

                                COALESCE(
                                    (
                                        SELECT SUM(CAST(amount AS REAL))
                                        FROM (SELECT * FROM modes UNION ALL SELECT * FROM modesolddata) AS allmodes
                                        WHERE date(
                                                substr(dates,7,4) || '-' ||
                                                substr(dates,4,2) || '-' ||
                                                substr(dates,1,2)
                                             )
                                             =
                                             date(
                                                substr(m.dates,7,4) || '-' ||
                                                substr(m.dates,4,2) || '-' ||
                                                substr(m.dates,1,2)
                                             )
                                    ), 0
                                ) AS Revenue,

                                COALESCE(
                                    (
                                        SELECT SUM(CAST(amount AS REAL))
                                        FROM (SELECT * FROM expenditure UNION ALL SELECT * FROM expenditureolddata) AS allexpenditure
                                        WHERE (delet IS NULL OR delet != 'true') and date(
                                                substr(dates,7,4) || '-' ||
                                                substr(dates,4,2) || '-' ||
                                                substr(dates,1,2)
                                             )
                                             =
                                             date(
                                                substr(m.dates,7,4) || '-' ||
                                                substr(m.dates,4,2) || '-' ||
                                                substr(m.dates,1,2)
                                             )
                                    ), 0
                                ) AS Expenses,

                                (
                                    COALESCE(
                                        (
                                            SELECT SUM(CAST(amount AS REAL))
                                            FROM (SELECT * FROM modes UNION ALL SELECT * FROM modesolddata) AS allmodes
                                            WHERE date(
                                                    substr(dates,7,4) || '-' ||
                                                    substr(dates,4,2) || '-' ||
                                                    substr(dates,1,2)
                                                 )
                                                 =
                                                 date(
                                                    substr(m.dates,7,4) || '-' ||
                                                    substr(m.dates,4,2) || '-' ||
                                                    substr(m.dates,1,2)
                                                 )
                                        ), 0
                                    )

                                    -

                                    COALESCE(
                                        (
                                            SELECT SUM(CAST(amount AS REAL))
                                            FROM (SELECT * FROM expenditure UNION ALL SELECT * FROM expenditureolddata) AS allexpenditure
                                            WHERE (delet IS NULL OR delet != 'true') and date(
                                                    substr(dates,7,4) || '-' ||
                                                    substr(dates,4,2) || '-' ||
                                                    substr(dates,1,2)
                                                 )
                                                 =
                                                 date(
                                                    substr(m.dates,7,4) || '-' ||
                                                    substr(m.dates,4,2) || '-' ||
                                                    substr(m.dates,1,2)
                                                 )
                                        ), 0
                                    )
                                ) AS NetProfit

                            FROM (SELECT * FROM modes UNION ALL SELECT * FROM modesolddata) m

                            WHERE date(
                                    substr(m.dates,7,4) || '-' ||
                                    substr(m.dates,4,2) || '-' ||
                                    substr(m.dates,1,2)
                                  )

                            BETWEEN

                            date(
                                    substr(@from,7,4) || '-' ||
                                    substr(@from,4,2) || '-' ||
                                    substr(@from,1,2)
                                )

                            AND

                            date(
                                    substr(@to,7,4) || '-' ||
                                    substr(@to,4,2) || '-' ||
                                    substr(@to,1,2)
                                )

                            GROUP BY m.dates

                            ORDER BY date(
                                        substr(m.dates,7,4) || '-' ||
                                        substr(m.dates,4,2) || '-' ||
                                        substr(m.dates,1,2)
                                     );",
                    conn2);
                // The range runs from dateTimePicker4 to dateTimePicker3. Both hold the same date
                // after load, so the range covers one day unless they are changed.
                adapter.SelectCommand.Parameters.AddWithValue("@from", dateTimePicker4.Text);
                adapter.SelectCommand.Parameters.AddWithValue("@to", dateTimePicker3.Text);

                SQLiteDataAdapter adapter2 = new SQLiteDataAdapter(
                "SELECT * FROM settings;",
                conn2);

                DataSet21 ds = new DataSet21();
                adapter.Fill(ds, "DataTable1");
                adapter2.Fill(ds, "DataTable2");

                try
                {
                    conn2.Open();

                    // Create ReportDataSource objects and associate them with the DataSet's DataTables
                    ReportDataSource reportDataSource1 = new ReportDataSource("DataSet1", ds.Tables[0]);
                    ReportDataSource reportDataSource2 = new ReportDataSource("DataSet2", ds.Tables[1]);


                    ReportParameterCollection reportParameters = new ReportParameterCollection();
                    reportParameters.Add(new ReportParameter("ReportParameter1", dateTimePicker4.Text));
                    // The report parameters mirror the query bounds: From from dateTimePicker4, To
                    // from dateTimePicker3.
                    reportParameters.Add(new ReportParameter("ReportParameter2", dateTimePicker3.Text));
                    LocalReport report1 = new LocalReport();
                    string reportDirectory = Path.GetDirectoryName(Application.ExecutablePath);
                    report1.ReportEmbeddedResource = reportViewer1.LocalReport.ReportEmbeddedResource;
                    report1.DataSources.Add(reportDataSource1);
                    report1.DataSources.Add(reportDataSource2);
                    report1.SetParameters(reportParameters);
                    PrintToPrinter(report1);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                conn2.Close();
            }
            if (label3s == "c")
            {
                SQLiteConnection conn2 = new SQLiteConnection(DatabaseConfig.ConnectionString);

                // Revenue here comes from reports and reportsolddata instead of modes. The inner
                // query keeps one amount per day, mode and invoice, the largest amt, so an invoice
                // stored on three rows of 100 under one mode counts 100, not 300. Modes are
                // trimmed and upper-cased, so " cash" and "CASH" group together. Expenses sum the
                // undeleted expenditure rows per day. Days from both sides are united, so a day
                // with only expenses still appears with revenue 0. strftime writes the date back
                // as dd-mm-yyyy.
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(
                    @" 
                        WITH rev AS (
                            SELECT d, SUM(inv_amt) AS revenue
                            FROM (
                                SELECT d, mode, Invoice, MAX(COALESCE(amt,0)) AS inv_amt
                                FROM (
                                    SELECT date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) AS d,
                                           UPPER(TRIM(COALESCE(modeas,''))) AS mode,
                                           Invoice, amt, delet
                                    FROM reports
                                    UNION ALL
                                    SELECT date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) AS d,
                                           UPPER(TRIM(COALESCE(modeas,''))) AS mode,
                                           Invoice, amt, delet
                                    FROM reportsolddata
                                ) AS allreports
                                WHERE (delet IS NULL OR delet != 'true')
                                  AND d BETWEEN date(substr(@from,7,4) || '-' || substr(@from,4,2) || '-' || substr(@from,1,2))
                                            AND date(substr(@to,7,4) || '-' || substr(@to,4,2) || '-' || substr(@to,1,2))
                                GROUP BY d, mode, Invoice
                            )
                            GROUP BY d
                        ),
                        exp AS (
                            SELECT d, SUM(COALESCE(amount,0)) AS expenses
                            FROM (
                                SELECT date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) AS d,
                                       amount, delet
                                FROM expenditure
                                UNION ALL
                                SELECT date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) AS d,
                                       amount, delet
                                FROM expenditureolddata
                            ) AS allexp
                            WHERE (delet IS NULL OR delet != 'true')
                              AND d BETWEEN date(substr(@from,7,4) || '-' || substr(@from,4,2) || '-' || substr(@from,1,2))
                                        AND date(substr(@to,7,4) || '-' || substr(@to,4,2) || '-' || substr(@to,1,2))
                            GROUP BY d
                        )
                        SELECT strftime('%d-%m-%Y', a.d) AS Date,
                               COALESCE(r.revenue, 0) AS Revenue,
                               COALESCE(e.expenses, 0) AS Expenses,
                               COALESCE(r.revenue, 0) - COALESCE(e.expenses, 0) AS NetProfit
                        FROM (SELECT d FROM rev UNION SELECT d FROM exp) AS a
                        LEFT JOIN rev r ON r.d = a.d
                        LEFT JOIN exp e ON e.d = a.d
                        ORDER BY a.d;",
                    conn2);
                // Uses the visible From and To pickers, the same range the viewer shows after
                // dateTimePicker2_CloseUp.
                adapter.SelectCommand.Parameters.AddWithValue("@from", dateTimePicker1.Text);
                adapter.SelectCommand.Parameters.AddWithValue("@to", dateTimePicker2.Text);

                SQLiteDataAdapter adapter2 = new SQLiteDataAdapter(
                "SELECT * FROM settings;",
                conn2);

                DataSet21 ds = new DataSet21();
                adapter.Fill(ds, "DataTable1");
                adapter2.Fill(ds, "DataTable2");

                try
                {
                    conn2.Open();

                    // Create ReportDataSource objects and associate them with the DataSet's DataTables
                    ReportDataSource reportDataSource1 = new ReportDataSource("DataSet1", ds.Tables[0]);
                    ReportDataSource reportDataSource2 = new ReportDataSource("DataSet2", ds.Tables[1]);

                    ReportParameterCollection reportParameters = new ReportParameterCollection();
                    reportParameters.Add(new ReportParameter("ReportParameter1", dateTimePicker1.Text));
                    reportParameters.Add(new ReportParameter("ReportParameter2", dateTimePicker2.Text));
                    LocalReport report1 = new LocalReport();
                    string reportDirectory = Path.GetDirectoryName(Application.ExecutablePath);
                    report1.ReportEmbeddedResource = reportViewer1.LocalReport.ReportEmbeddedResource;
                    report1.DataSources.Add(reportDataSource1);
                    report1.DataSources.Add(reportDataSource2);
                    report1.SetParameters(reportParameters);
                    PrintToPrinter(report1);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                conn2.Close();
            }
        }

        private void label25_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();

            }

            // After the optional chime, passes this form to BackForm on the shared Form146
            // instance.
            Form146.Instance.BackForm(this);
        }
        /// <summary>
        /// Runs when the To calendar closes and, through the designer's second subscription,
        /// whenever its value changes. It sets label3s to "c" so that Print matches the screen,
        /// then reloads the viewer with the reports-based query.
        /// </summary>
        private void dateTimePicker2_CloseUp(object sender, EventArgs e)
        {
            label3s = "c";
            SQLiteConnection conn2 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // This query is the same as the one in Print's "c" branch. A change to one belongs in
            // the other as well, so that the screen and the printout agree.
            SQLiteDataAdapter adapter = new SQLiteDataAdapter(
                @"WITH rev AS (
                    SELECT d, SUM(inv_amt) AS revenue
                    FROM (
                        SELECT d, mode, Invoice, MAX(COALESCE(amt,0)) AS inv_amt
                        FROM (
                            SELECT date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) AS d,
                                   UPPER(TRIM(COALESCE(modeas,''))) AS mode,
                                   Invoice, amt, delet
                            FROM reports
                            UNION ALL
                            SELECT date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) AS d,
                                   UPPER(TRIM(COALESCE(modeas,''))) AS mode,
                                   Invoice, amt, delet
                            FROM reportsolddata
                        ) AS allreports
                        WHERE (delet IS NULL OR delet != 'true')
                          AND d BETWEEN date(substr(@from,7,4) || '-' || substr(@from,4,2) || '-' || substr(@from,1,2))
                                    AND date(substr(@to,7,4) || '-' || substr(@to,4,2) || '-' || substr(@to,1,2))
                        GROUP BY d, mode, Invoice
                    )
                    GROUP BY d
                ),
                exp AS (
                    SELECT d, SUM(COALESCE(amount,0)) AS expenses
                    FROM (
                        SELECT date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) AS d,
                               amount, delet
                        FROM expenditure
                        UNION ALL
                        SELECT date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) AS d,
                               amount, delet
                        FROM expenditureolddata
                    ) AS allexp
                    WHERE (delet IS NULL OR delet != 'true')
                      AND d BETWEEN date(substr(@from,7,4) || '-' || substr(@from,4,2) || '-' || substr(@from,1,2))
                                AND date(substr(@to,7,4) || '-' || substr(@to,4,2) || '-' || substr(@to,1,2))
                    GROUP BY d
                )
                SELECT strftime('%d-%m-%Y', a.d) AS Date,
                       COALESCE(r.revenue, 0) AS Revenue,
                       COALESCE(e.expenses, 0) AS Expenses,
                       COALESCE(r.revenue, 0) - COALESCE(e.expenses, 0) AS NetProfit
                FROM (SELECT d FROM rev UNION SELECT d FROM exp) AS a
                LEFT JOIN rev r ON r.d = a.d
                LEFT JOIN exp e ON e.d = a.d
                ORDER BY a.d;",
            conn2);
            // If From is later than To, BETWEEN matches no dates and the first table gets no rows.
            adapter.SelectCommand.Parameters.AddWithValue("@from", dateTimePicker1.Text);
            adapter.SelectCommand.Parameters.AddWithValue("@to", dateTimePicker2.Text);

            SQLiteDataAdapter adapter2 = new SQLiteDataAdapter(
            "SELECT * FROM settings;",
            conn2);

            DataSet21 ds = new DataSet21();
            adapter.Fill(ds, "DataTable1");
            adapter2.Fill(ds, "DataTable2");

            try
            {
                conn2.Open();

                // Create ReportDataSource objects and associate them with the DataSet's DataTables
                ReportDataSource reportDataSource1 = new ReportDataSource("DataSet1", ds.Tables[0]);
                ReportDataSource reportDataSource2 = new ReportDataSource("DataSet2", ds.Tables[1]);


                ReportParameterCollection reportParameters = new ReportParameterCollection();
                reportParameters.Add(new ReportParameter("ReportParameter1", dateTimePicker1.Text));
                reportParameters.Add(new ReportParameter("ReportParameter2", dateTimePicker2.Text));

                // The previous call's sources are removed first, so only this query's tables are
                // bound under DataSet1 and DataSet2.
                reportViewer1.LocalReport.DataSources.Clear();
                reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
                reportViewer1.LocalReport.DataSources.Add(reportDataSource2);
                reportViewer1.LocalReport.SetParameters(reportParameters);
                // RefreshReport redraws the viewer with the new sources and parameters.
                reportViewer1.RefreshReport();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            conn2.Close();
        }
    }
}
