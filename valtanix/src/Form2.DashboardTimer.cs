/*
 * Refreshes a sales dashboard on each timer tick. It shows the business date and the clock,
 * rewrites stored date strings in several tables into dd-MM-yyyy, then totals the day's credit,
 * UPI, cash, card, other and expenditure amounts into labels and writes the credit total back to
 * the modes table. Static helpers render a LocalReport into in-memory EMF pages held in the shared
 * m_streams list, print them one page per PrintPage event, and close them in DisposePrint. Menu
 * and button handlers open other forms. Two async methods upload the dep and items rows flagged
 * PendingUpload=1 to a server and clear the flag when the reply reports success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using Microsoft.Reporting.WinForms;
using System.Data.SQLite;
using System.Net.Http;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Globalization;

namespace valtanix
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Runs the whole refresh in a fixed order, each step on its own connection. A failing step
        /// shows its message under a tag from YV1 to YV14, and the following steps still run. The
        /// date rewriting comes before the day queries because those queries read every stored date
        /// at positions 1, 4 and 7 as day, month and year.
        /// </summary>
        private async void timer1_Tick(object sender, EventArgs e)
        {
            DateTime dates = DateTime.Now;
            BusinessDateManager bizmg = new BusinessDateManager();
            // Stored dates and the date label come from the business date, while the times come
            // from the wall clock, so the two can name different days.
            DateTime loc = bizmg.GetBusinessDate();
            string datesa = loc.ToString("dd-MM-yyyy");

            string timess = dates.ToString("hh:mm:ss tt");
            DateTime date = DateTime.Now;
            label18.Text = loc.ToString("dd / MMM / yyyy");
            label19.Text = date.ToString("hh:mm:ss tt");

            // Calculate the AM/PM based on the current time
            DateTime now = DateTime.Now;
            // Keeps only the hour and AM/PM, so 15:20 gives "03 PM".
            string times = now.ToString("hh tt");
            string sdatesas = loc.ToString("dd-MM-yyyy");


            string myDocumentsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string specificDirectory = Path.Combine(myDocumentsPath, "Fenrarex Hotel");

            // Check if the directory exists, and if not, create it
            if (!Directory.Exists(specificDirectory))
            {
                // Only makes sure a folder under the user's Documents folder exists; nothing else
                // in this method uses the path.
                Directory.CreateDirectory(specificDirectory);
            }



            chart1.Series[0].Points.Clear();



            SQLiteConnection con1 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // The statement has no WHERE clause, so every row of yavsett gets the same date and
            // hour.
            SQLiteCommand cmd1 = new SQLiteCommand("update yavsett set date = @date,times = @times;", con1);
            cmd1.Parameters.AddWithValue("@date", sdatesas);
            cmd1.Parameters.AddWithValue("@times", times);
            try
            {
                con1.Open();
                cmd1.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "YV1");
            }
            con1.Close();


            SQLiteConnection con214 = new SQLiteConnection(DatabaseConfig.ConnectionString); string query214 = "SELECT * FROM yavsett;";
            SQLiteCommand cmd214 = new SQLiteCommand(query214, con214);
            try
            {
                con214.Open();
                SQLiteDataReader dr214 = cmd214.ExecuteReader();
                // Each row overwrites the three fields, so the last row read wins. If the table is
                // empty, the fields keep their values from an earlier tick.
                while (dr214.Read())
                {
                    dayend = dr214["dayend"].ToString();
                    itemty = dr214["itemwise"].ToString();
                    sales = dr214["sales"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "YV2");
            }
            con214.Close();

            // Matches the exact lowercase text "on"; any other value leaves both pickers as they
            // are.
            if (dayend == "on")
            {
                SQLiteConnection con218 = new SQLiteConnection(DatabaseConfig.ConnectionString); string query218 = "select * from dayend order by tt desc LIMIT 1;";
                SQLiteCommand cmd218 = new SQLiteCommand(query218, con218);
                try
                {
                    con218.Open(); SQLiteDataReader dr218 = cmd218.ExecuteReader();
                    while (dr218.Read())
                    {
                        // A datesa value that is not exactly dd-MM-yyyy throws FormatException,
                        // which is shown under YV3. Both pickers get the same day, and
                        // dateTimePicker1.Text then picks the day for every query below.
                        dateTimePicker1.Value = DateTime.ParseExact(dr218["datesa"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                        dateTimePicker3.Value = DateTime.ParseExact(dr218["datesa"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "YV3");
                }
                con218.Close();
            }


            // Splits on the first two slashes and pads each part to two digits with '00' and a
            // two-character tail. The order of the parts is kept, so "3/7/2024" becomes
            // "03-07-2024". The year is the last four characters.
            SQLiteConnection con2c = new SQLiteConnection(DatabaseConfig.ConnectionString); string query2c = $@"UPDATE modes
            SET dates =
                substr('00' || substr(dates, 1, instr(dates, '/') - 1), -2) || '-' ||
                substr('00' || substr(substr(dates, instr(dates, '/') + 1),
                1,
                instr(substr(dates, instr(dates, '/') + 1), '/') - 1), -2) || '-' ||
                substr(dates, length(dates) - 3, 4)

            WHERE dates LIKE '%/%'; ";
            SQLiteCommand cmd2c = new SQLiteCommand(query2c, con2c);
            try
            {
                con2c.Open(); cmd2c.ExecuteReader();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "YV4");
            }
            con2c.Close();


            // Swaps the first two fields and treats the value as month/day/year, so "07/03/2024"
            // becomes "03-07-2024". Only ten-character padded slash dates match.
            SQLiteConnection con2b = new SQLiteConnection(DatabaseConfig.ConnectionString); string query2b = $@"UPDATE bills
            SET dates =
                substr(dates, 4, 2) || '-' ||
                substr(dates, 1, 2) || '-' ||
                substr(dates, 7, 4)

            WHERE
                length(dates) = 10
                AND dates LIKE '__/__/____'; ";
            SQLiteCommand cmd2b = new SQLiteCommand(query2b, con2b);
            try
            {
                con2b.Open(); cmd2b.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "YV5");
            }
            con2b.Close();


            // Rewrites two shapes. "07/03/2024" is read as month first and becomes "03-07-2024",
            // and "2024-07-03" becomes "03-07-2024". In LIKE, '_' matches any single character, so
            // any ten-character value with dashes at positions 3 and 6 counts as done and is
            // skipped.
            SQLiteConnection con2a = new SQLiteConnection(DatabaseConfig.ConnectionString); string query2a = $@"UPDATE inv
            SET datesa =
            CASE

                -- MM / dd / yyyy->dd - MM - yyyy

                WHEN datesa LIKE '__/__/____'
                THEN
                    substr(datesa, 4, 2) || '-' ||
                    substr(datesa, 1, 2) || '-' ||
                    substr(datesa, 7, 4)

                -- yyyy - MM - dd->dd - MM - yyyy

                WHEN datesa LIKE '____-__-__'
                THEN
                    substr(datesa, 9, 2) || '-' ||
                    substr(datesa, 6, 2) || '-' ||
                    substr(datesa, 1, 4)

                ELSE datesa

            END

            WHERE
                datesa NOT LIKE '__-__-____'; ";
            SQLiteCommand cmd2a = new SQLiteCommand(query2a, con2a);
            try
            {
                con2a.Open(); cmd2a.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "YV6");
            }
            con2a.Close();


            // Reads day, month and year at fixed positions 1-2, 4-5 and 7-10, so "03/07/2024"
            // becomes "03-07-2024". Only padded slash dates are rewritten; any other shape is kept.
            SQLiteConnection con29 = new SQLiteConnection(DatabaseConfig.ConnectionString); string query29 = $@"UPDATE roomwise
            SET dates =
                substr('00' || substr(dates, 1, 2), -2, 2) || '-' ||
                substr('00' || substr(dates, 4, 2), -2, 2) || '-' ||
                substr(dates, 7, 4)

            WHERE
                dates LIKE '__/__/____'; ";
            SQLiteCommand cmd29 = new SQLiteCommand(query29, con29);
            try
            {
                con29.Open(); cmd29.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "YV7");
            }
            con29.Close();


            // Reads the value as month, day, year, builds "2024-07-03" from "07/03/2024", then
            // strftime returns "03-07-2024". Only padded slash dates are rewritten; any other shape
            // is kept.
            SQLiteConnection con28 = new SQLiteConnection(DatabaseConfig.ConnectionString); string query28 = $@"UPDATE roundingof
            SET datesa =
                strftime(
                    '%d-%m-%Y',
                    substr(datesa, 7, 4) || '-' ||
                    substr(datesa, 1, 2) || '-' ||
                    substr(datesa, 4, 2)
                )
            WHERE
                datesa LIKE '__/__/____'; ";
            SQLiteCommand cmd28 = new SQLiteCommand(query28, con28);
            try
            {
                con28.Open(); cmd28.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "YV8");
            }
            con28.Close();


            // Uses the same split-and-pad method as the modes update, but takes the year with
            // substr(datesa, -4). So "12/5/2024" becomes "12-05-2024" and keeps the first part as
            // the day.
            SQLiteConnection con23 = new SQLiteConnection(DatabaseConfig.ConnectionString); string query23 = $@"UPDATE voidkot
            SET datesa =
                substr('00' || substr(datesa, 1, instr(datesa, '/') - 1), -2, 2)
                || '-' ||
                substr('00' || substr(
                    datesa,
                    instr(datesa, '/') + 1,
                    instr(substr(datesa, instr(datesa, '/') + 1), '/') - 1
                ), -2, 2)
                || '-' ||
                substr(datesa, -4)

            WHERE
                datesa LIKE '%/%'; ";
            SQLiteCommand cmd23 = new SQLiteCommand(query23, con23);
            try
            {
                con23.Open(); cmd23.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "YV9");
            }
            con23.Close();


            // Turns ISO dates such as "2024-07-03" into "03-07-2024". It also sets PendingUpload
            // to '1', so every row it rewrites is marked again for upload. Rows marked deleted are
            // left as they are.
            SQLiteConnection con24 = new SQLiteConnection(DatabaseConfig.ConnectionString); string query24 = $@"UPDATE reports
            SET dates =
                substr(dates, 9, 2) || '-' ||
                substr(dates, 6, 2) || '-' ||
                substr(dates, 1, 4) , PendingUpload = '1'

            WHERE
                dates LIKE '____-__-__' and (delet IS NULL OR delet != 'true'); ";
            SQLiteCommand cmd24 = new SQLiteCommand(query24, con24);
            try
            {
                con24.Open(); cmd24.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "YV10");
            }
            con24.Close();



            // Uses the same two-shape CASE as the inv update: slash dates are read as month first,
            // ISO dates are reversed, and anything already dash-separated is skipped.
            SQLiteConnection con262 = new SQLiteConnection(DatabaseConfig.ConnectionString); string query262 = $@"UPDATE expenditure
            SET dates =
            CASE

                -- MM / dd / yyyy → dd - MM - yyyy

                WHEN dates LIKE '__/__/____'
                THEN
                    substr(dates, 4, 2) || '-' ||
                    substr(dates, 1, 2) || '-' ||
                    substr(dates, 7, 4)

                -- yyyy - MM - dd → dd - MM - yyyy

                WHEN dates LIKE '____-__-__'
                THEN
                    substr(dates, 9, 2) || '-' ||
                    substr(dates, 6, 2) || '-' ||
                    substr(dates, 1, 4)

                ELSE dates

            END

            WHERE
                dates NOT LIKE '__-__-____'; ";
            SQLiteCommand cmd262 = new SQLiteCommand(query262, con262);
            try
            {
                con262.Open(); cmd262.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "YV11");
            }
            con262.Close();



            // Removes customers whose name is the empty string. Rows with a NULL name do not match
            // '=' and are kept. The empty read loop only runs the statement.
            SQLiteConnection con26 = new SQLiteConnection(DatabaseConfig.ConnectionString); string query26 = "delete from customer where Namea= '';";
            SQLiteCommand cmd26 = new SQLiteCommand(query26, con26);
            try
            {
                con26.Open(); SQLiteDataReader dr26 = cmd26.ExecuteReader();
                while (dr26.Read())
                {

                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "YV12");
            }
            con26.Close();




            dataGridView8.Refresh();

            SQLiteConnection con202 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // Turns both the stored date and the picker text into ISO with date(), so the
            // comparison is by calendar day. The picker text must therefore have day, month and
            // year at positions 1, 4 and 7. GROUP BY merges rows with the same amount, invoice and
            // date, so two identical credit rows show as one grid row with TotalCount 2. Any group
            // passes HAVING COUNT(*) >= 1.
            SQLiteCommand cmd202 = new SQLiteCommand(
    @"SELECT
                billamount,
                Invoice,
                Dates,
                COUNT(*) AS TotalCount

            FROM reports

            WHERE (delet IS NULL OR delet != 'true') and 
                date(substr(Dates, 7, 4) || '-' ||
                        substr(Dates, 4, 2) || '-' ||
                        substr(Dates, 1, 2))
                =
                date(substr(@date, 7, 4) || '-' ||
                        substr(@date, 4, 2) || '-' ||
                        substr(@date, 1, 2))

                AND modeas = 'CREDIT'

            GROUP BY
                billamount,
                Invoice,
                Dates
            HAVING COUNT(*) >= 1; ", con202);
            cmd202.Parameters.AddWithValue("@date", dateTimePicker1.Text);

            try
            {
                var sda = new SQLiteDataAdapter();
                sda.SelectCommand = cmd202;
                DataTable dt = new DataTable();
                // The adapter opens the closed connection for the fill and closes it again
                // afterwards.
                sda.Fill(dt);
                BindingSource bs = new BindingSource();
                bs.DataSource = dt;
                // Column 0 of this grid is billamount, which tota() reads to build the credit
                // total.
                dataGridView8.DataSource = bs;
                sda.Update(dt);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "YV13");
            }
            con202.Close();

            // The day's other tiles as modes holds the payments: UPI through dataGridView9 and
            // mode(), then Cash, Card, every other mode but CREDIT, and the day's expenditure.
            string day = "date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2))";
            SQLiteConnection con205 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // Each UPI payment of the day becomes one row in dataGridView9, and mode() then sums
            // column 0 into label13.
            SQLiteCommand cmd205 = new SQLiteCommand("select amount from modes where " + day + " and modeas = 'UPI';", con205);
            cmd205.Parameters.AddWithValue("@date", dateTimePicker1.Text);
            // total() returns 0.0 instead of NULL when nothing matches, so a day with no payments
            // shows "0" in each label. Column 2 adds up every mode other than CASH, CARD, UPI and
            // CREDIT. Column 3 adds up the day's expenditure that is not marked deleted.
            SQLiteCommand cmd206 = new SQLiteCommand("with m as (select modeas, amount from modes where " + day + ") select (select total(amount) from m where modeas = 'CASH'), (select total(amount) from m where modeas = 'CARD'), (select total(amount) from m where modeas not in ('CASH', 'CARD', 'UPI', 'CREDIT')), (select total(amount) from expenditure where (delet IS NULL OR delet != 'true') and " + day + ");", con205);
            cmd206.Parameters.AddWithValue("@date", dateTimePicker1.Text);
            try
            {
                DataTable dt9 = new DataTable();
                // Fill runs while con205 is closed, so it leaves the connection closed again, and
                // the Open below is needed for cmd206.
                new SQLiteDataAdapter(cmd205).Fill(dt9);
                dataGridView9.DataSource = dt9;
                mode();
                con205.Open(); SQLiteDataReader dr206 = cmd206.ExecuteReader();
                // The outer SELECT has only scalar subqueries and no FROM, so it always returns
                // exactly one row.
                dr206.Read();
                label4.Text = dr206[0].ToString();
                label16.Text = dr206[1].ToString();
                label21.Text = dr206[2].ToString();
                label3.Text = dr206[3].ToString();
                dr206.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "YV13");
            }
            con205.Close();

            // Must run after dataGridView8 is bound above, because it sums that grid into label11
            // and credinv.
            tota();

            // Only the cash, card and other labels get this default. label3 and label13 are used
            // as they are.
            if (label4.Text == "" || label4.Text == " ")
            {
                label4.Text = "0";
            }
            if (label16.Text == "" || label16.Text == " ")
            {
                label16.Text = "0";
            }
            if (label21.Text == "" || label21.Text == " ")
            {
                label21.Text = "0";
            }

            label11.Text = Math.Round(Convert.ToDouble(label11.Text)).ToString();

            // Cash plus card with two decimals: 500 and 300 give "800.00".
            label4s = (Convert.ToDouble(label16.Text) + Convert.ToDouble(label4.Text)).ToString("0.00");
            // Day total = cash and card + UPI + credit + other modes − expenditure. With 800 cash
            // and card, 200 UPI, 150 credit, 50 other and 100 expenditure, label5 shows 1100.
            label5.Text = (Convert.ToDouble(label4s) + Convert.ToDouble(label13.Text) + Convert.ToDouble(label11.Text) + Convert.ToDouble(label21.Text) - Convert.ToDouble(label3.Text)).ToString();



            SQLiteConnection con204 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // Only updates an existing CREDIT row for the picker's day. If there is no such row,
            // nothing is written. updates gets the business date as dd-MM-yyyy, and uptimes gets
            // the wall-clock time.
            SQLiteCommand cmd204 = new SQLiteCommand("update modes set bills = @bills,amount = @amount,updates = @updates,uptimes = @uptimes where date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and modeas = 'CREDIT';", con204);
            cmd204.Parameters.AddWithValue("@bills", credinv);
            cmd204.Parameters.AddWithValue("@amount", label11.Text);
            cmd204.Parameters.AddWithValue("@updates", datesa);
            cmd204.Parameters.AddWithValue("@uptimes", timess);
            cmd204.Parameters.AddWithValue("@date", dateTimePicker1.Text);
            try
            {
                con204.Open(); cmd204.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "YV14");
            }
            con204.Close();
        }

        /// <summary>
        /// Sums columns 2 and 3 of dataGridView19 into rouinv and roudec as two-decimal text, so
        /// 12.5 and 3 give "12.50" and "3.00". Rows with a null or non-numeric cell are skipped by
        /// the empty catch.
        /// </summary>
        public void rouof()
        {
            double sum12 = 0;
            double sum13 = 0;
            for (int i = 0; i < dataGridView19.Rows.Count; i++)
            {
                try
                {
                    sum12 = sum12 + double.Parse(dataGridView19.Rows[i].Cells[2].Value.ToString());
                    sum13 = sum13 + double.Parse(dataGridView19.Rows[i].Cells[3].Value.ToString());
                }
                catch (Exception)
                {

                }
            }
            rouinv = sum12.ToString("0.00");
            roudec = sum13.ToString("0.00");
        }


        /// <summary>
        /// Adds column 0 (billamount) of every credit row into label11. Each row is one credit
        /// bill, so credinv counts the rows. Rows whose cells are null or non-numeric, such as the
        /// grid's new-row line, are skipped by the empty catch.
        /// </summary>
        public void tota()
        {
            double sum1 = 0;
            double sum18 = 0;
            for (int i = 0; i < dataGridView8.Rows.Count; i++)
            {
                try
                {
                    sum1 = sum1 + double.Parse(dataGridView8.Rows[i].Cells[0].Value.ToString());
                    sum18 = sum18 + 1;
                }
                catch (Exception)
                {

                }
            }
            // Written without formatting, for example "152.5". timer1_Tick rounds it to a whole
            // number afterwards.
            label11.Text = (sum1).ToString();
            credinv = (sum18).ToString();
        }

        /// <summary>
        /// Adds column 0 of every dataGridView9 row, which holds the day's UPI amounts, into
        /// label13. Rows that fail to parse, such as the new-row line, add nothing.
        /// </summary>
        public void mode()
        {
            double sum1 = 0;
            for (int i = 0; i < dataGridView9.Rows.Count; i++)
            {
                try
                {
                    sum1 = sum1 + double.Parse(dataGridView9.Rows[i].Cells[0].Value.ToString());
                }
                catch (Exception)
                {

                }
            }
            label13.Text = (sum1).ToString();
        }

        /// <summary>
        /// Renders the report and prints it at once. Call DisposePrint afterwards to close the page
        /// streams.
        /// </summary>
        public static void PrintToPrinter(LocalReport report)
        {
            Export(report, true);
        }

        /// <summary>
        /// Renders the report page by page into the static m_streams list. With print false, the
        /// pages are only kept in memory for a later Print call.
        /// </summary>
        public static void Export(LocalReport report, bool print = true)
        {
            // Sets a receipt-sized page, 3 inches wide and 8.3 inches tall, with no margins, and
            // EMF as the output format so each page can be loaded as a Metafile.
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

            m_streams = new List<System.IO.Stream>();
            Warning[] warnings;
            // The renderer calls CreateStream for each page it produces, so m_streams ends up with
            // one stream per page, in page order.
            report.Render("Image", deviceInfo, CreateStream, out warnings);

            // Rendering leaves each stream positioned at its end. Without this rewind, PrintPage
            // could not read the metafiles from the start.
            foreach (System.IO.Stream stream in m_streams)
                stream.Position = 0;

            if (print)
                Print();
        }
        /// <summary>
        /// Needs a prior Export. It throws if there are no pages or no valid default printer.
        /// </summary>
        public static void Print()
        {
            if (m_streams == null || m_streams.Count == 0)
                throw new Exception("Error: no stream to print.");

            PrintDocument printDoc = new PrintDocument();

            if (!printDoc.PrinterSettings.IsValid)
                throw new Exception("Error: cannot find the default printer.");

            // Resetting the index makes every print job start at the first page, even after an
            // earlier job.
            printDoc.PrintPage += PrintPage;
            m_currentPageIndex = 0;
            printDoc.Print();
        }

        /// <summary>
        /// Gives the renderer a new in-memory stream and records it in m_streams, which keeps it
        /// until DisposePrint.
        /// </summary>
        public static System.IO.Stream CreateStream(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
        {
            System.IO.Stream stream = new System.IO.MemoryStream();
            m_streams.Add(stream);
            return stream;
        }

        public static void PrintPage(object sender, PrintPageEventArgs ev)
        {
            // Loads the page that m_currentPageIndex points to. The rectangle below is shifted
            // back by the printer's hard margins so the image starts at the physical edge of the
            // paper.
            Metafile pageImage = new Metafile(m_streams[m_currentPageIndex]);

            // Adjust rectangular area with printer margins.

            System.Drawing.Rectangle adjustedRect = new System.Drawing.Rectangle(
                ev.PageBounds.Left - (int)ev.PageSettings.HardMarginX,
                ev.PageBounds.Top - (int)ev.PageSettings.HardMarginY,
                ev.PageBounds.Width,
                ev.PageBounds.Height);

            // Draw a white background for the report
            ev.Graphics.FillRectangle(Brushes.White, adjustedRect);

            // Draw the report content
            ev.Graphics.DrawImage(pageImage, adjustedRect);

            // Prepare for the next page.
            // Make sure we haven't hit the end.
            m_currentPageIndex++;
            // With three pages, the third call moves the index to 3, which sets HasMorePages to
            // false and ends the job.
            ev.HasMorePages = (m_currentPageIndex < m_streams.Count);
        }

        /// <summary>
        /// Closes every page stream and sets the list to null, so Print throws until Export runs
        /// again.
        /// </summary>
        public static void DisposePrint()
        {
            if (m_streams != null)
            {
                foreach (System.IO.Stream stream in m_streams)
                    stream.Close();
                m_streams = null;
            }
        }


        /// <summary>
        /// Each click creates and shows a new non-modal instance, so repeated clicks open extra
        /// windows. The next three handlers work the same way.
        /// </summary>
        private void departmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form3 f3 = new Form3();
            f3.Show();
        }

        private void kitchenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form4 f4 = new Form4();
            f4.Show();
        }

        private void taxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form5 f4 = new Form5();
            f4.Show();
        }

        private void menuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form6 f4 = new Form6();
            f4.Show();
        }

        /// <summary>
        /// Looks for an open form by the name "Form10". If one is found, it is maximized and kept
        /// on top, and no new form opens.
        /// </summary>
        private void guna2GradientButton1_Click(object sender, EventArgs e)
        {

            // Check if the form is already open
            Form openForm1 = Application.OpenForms["Form10"];

            // If the form is already open, bring it to the front
            if (openForm1 != null)
            {
                openForm1.WindowState = FormWindowState.Maximized;
                openForm1.TopMost = true;
                return;
            }
            Form10 f4 = new Form10();
            f4.TopMost = true;
            // Opens modally, so this handler does not return until the new form closes.
            f4.ShowDialog();
        }

        private void headderFooterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form18 f18 = new Form18();
            f18.Show();
        }

        /// <summary>
        /// Uploads every dep row with PendingUpload=1 as one JSON array. Any error from the
        /// database, the network or the timeout reaches the caller through the returned task. A
        /// NULL ID, HotelID or PendingUpload makes Convert throw, so nothing is sent.
        /// </summary>
        private async Task UploadLocalData()
        {
            List<DepModel> list = new List<DepModel>();

            // Runs the database and network work on a thread-pool thread, away from the UI thread.
            await Task.Run(async () =>
            {
                using (SQLiteConnection con =
                       new SQLiteConnection(DatabaseConfig.ConnectionString))
                {
                    await con.OpenAsync();

                    string q = "SELECT * FROM dep WHERE PendingUpload=1";

                    using (SQLiteCommand cmd = new SQLiteCommand(q, con))
                    using (SQLiteDataReader dr = (SQLiteDataReader)await cmd.ExecuteReaderAsync())
                    {
                        while (await dr.ReadAsync())
                        {
                            list.Add(new DepModel
                            {
                                ID = Convert.ToInt64(dr["ID"]),
                                Nameas = dr["Nameas"].ToString(),
                                updates = dr["updates"].ToString(),
                                uptimes = dr["uptimes"].ToString(),
                                delet = dr["delet"].ToString(),
                                SyncID = dr["SyncID"].ToString(),
                                HotelID = Convert.ToInt64(dr["HotelID"]),
                                PendingUpload = Convert.ToInt32(dr["PendingUpload"])
                            });
                        }
                    }

                    // With no pending rows, no request is sent.
                    if (list.Count > 0)
                    {
                        using (HttpClient client = new HttpClient())
                        {
                            client.Timeout = TimeSpan.FromMinutes(5);

                            var content = new StringContent(
                                JsonConvert.SerializeObject(list),
                                System.Text.Encoding.UTF8,
                                "application/json"
                            );

                            var response = await client.PostAsync(
                                Endpoints.Server + "/api/sync/depupload",
                                content
                            );

                            string result =
                                await response.Content.ReadAsStringAsync();

                            // Success is a substring test on the reply body. The HTTP status code
                            // is not checked.
                            if (result.Contains("SUCCESS"))
                            {
                                // All flags are cleared in one transaction, so either every
                                // uploaded row is marked done or none is.
                                using (var trans = con.BeginTransaction())
                                {
                                    foreach (var x in list)
                                    {
                                        string upd =
                                            "UPDATE dep SET PendingUpload=0 WHERE SyncID=@SyncID";

                                        using (SQLiteCommand updateCmd =
                                               new SQLiteCommand(upd, con))
                                        {
                                            updateCmd.Transaction = trans;
                                            updateCmd.Parameters.AddWithValue("@SyncID", x.SyncID);
                                            await updateCmd.ExecuteNonQueryAsync();
                                        }
                                    }

                                    trans.Commit();
                                }
                            }
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Uses the same read, post and clear-flag sequence as UploadLocalData for the items table,
        /// but without Task.Run, so it runs on the caller's context up to each await.
        /// </summary>
        private async Task ItemsData()
        {
            List<Items> list = new List<Items>();

            using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
            {
                await con.OpenAsync();
                string q = "SELECT * FROM items WHERE PendingUpload=1";
                using (SQLiteCommand cmd = new SQLiteCommand(q, con))
                using (SQLiteDataReader dr = (SQLiteDataReader)await cmd.ExecuteReaderAsync())
                {
                    while (await dr.ReadAsync())
                    {
                        // The four numeric columns become 0 when NULL. Text columns read through
                        // ToString, and a NULL there gives an empty string.
                        list.Add(new Items
                        {
                            ID = Convert.ToInt64(dr["ID"]),
                            Nameas = dr["Nameas"].ToString(),
                            takeaway = dr["takeaway"].ToString(),
                            dineio = dr["dineio"].ToString(),
                            pickup = dr["pickup"].ToString(),
                            swiggy = dr["swiggy"].ToString(),
                            zomato = dr["zomato"].ToString(),
                            tax = dr["tax"].ToString(),
                            deprtment = dr["deprtment"].ToString(),
                            kitchen = dr["kitchen"].ToString(),
                            ac = dr["ac"].ToString(),
                            typek = dr["typek"].ToString(),
                            room = dr["room"].ToString(),
                            stocks = dr["stocks"] == DBNull.Value ? 0 : Convert.ToDouble(dr["stocks"]),
                            remind = dr["remind"].ToString(),
                            dietary = dr["dietary"].ToString(),
                            updates = dr["updates"].ToString(),
                            uptimes = dr["uptimes"].ToString(),
                            delet = dr["delet"].ToString(),
                            stockstatus = dr["stockstatus"].ToString(),
                            gsttype = dr["gsttype"].ToString(),
                            minstock = dr["minstock"] == DBNull.Value ? 0 : Convert.ToDouble(dr["minstock"]),
                            purchase = dr["purchase"] == DBNull.Value ? 0 : Convert.ToDouble(dr["purchase"]),
                            margin = dr["margin"] == DBNull.Value ? 0 : Convert.ToDouble(dr["margin"]),
                            nostocnobil = dr["nostocnobil"].ToString(),
                            SyncID = dr["SyncID"].ToString(),
                            HotelID = Convert.ToInt64(dr["HotelID"]),
                            PendingUpload = Convert.ToInt32(dr["PendingUpload"])
                        });
                    }
                }


                if (list.Count > 0)
                {
                    using (HttpClient client = new HttpClient())
                    {
                        client.Timeout = TimeSpan.FromMinutes(5);
                        var content = new StringContent(JsonConvert.SerializeObject(list), System.Text.Encoding.UTF8, "application/json");
                        // Posts to the itemsupload path under the server address held in
                        // Endpoints.Server, with the five-minute timeout set above.
                        var response = await client.PostAsync(Endpoints.Server + "/api/sync/itemsupload", content);
                        string result = await response.Content.ReadAsStringAsync();

                        if (result.Contains("SUCCESS"))
                        {

                            using (var trans = con.BeginTransaction())
                            {
                                foreach (var x in list)
                                {
                                    string upd = "UPDATE items SET PendingUpload=0 WHERE SyncID=@SyncID";
                                    using (SQLiteCommand updateCmd = new SQLiteCommand(upd, con))
                                    {
                                        updateCmd.Transaction = trans;
                                        updateCmd.Parameters.AddWithValue("@SyncID", x.SyncID);
                                        await updateCmd.ExecuteNonQueryAsync();
                                    }
                                }
                                // Commits all the cleared flags together. If an update fails
                                // before this point, the transaction is disposed without commit,
                                // and every item stays pending for the next run.
                                trans.Commit();
                            }

                        }
                    }
                }
            }
        }

    }
}
