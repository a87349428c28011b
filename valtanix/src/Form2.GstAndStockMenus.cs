/*
 * Part of the main form that opens other windows from menu items and buttons, and runs two timer
 * jobs that recompute GST figures for the day chosen in dateTimePicker3. Most menu handlers look
 * up a form by name in Application.OpenForms and reuse it if it is open; a few always create a new
 * instance. timer5_Tick reads each invoice's line items, looks up each item's tax percentage, and
 * writes totals, GST and a CGST/SGST split back to reports. timer6_Tick deletes that day's gstrep
 * rows, removes duplicate payment-mode rows, and rebuilds gstrep from the totals stored in
 * reports. When dayend is "on", both timers first move the date pickers to the latest day-end
 * date, so every later query uses that date.
 */
using Guna.UI2.WinForms;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using QRCoder;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using System.Xml.Serialization;
using ZXing;
using ZXing.Common;


using Microsoft.Web.WebView2.WinForms;
using System.Globalization;




namespace valtanix
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Creates a new Form101 on every click without checking Application.OpenForms, so repeated
        /// clicks open several copies.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            Form101 f = new Form101();
            f.TopMost = true;
            f.Show();
        }

        private async void timer7_Tick(object sender, EventArgs e)
        {

           


        }
        private void webView21_WebMessageReceived(object sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            
        }

        private async void timer4_Tick(object sender, EventArgs e)
        {

           


        }
       

        /// <summary>
        /// Recomputes stored totals for every unprinted invoice on the selected day; the invoice
        /// list comes first, then each invoice's lines, then each line's tax rate, then one UPDATE
        /// per invoice.
        /// </summary>
        private async void timer5_Tick(object sender, EventArgs e)
        {

            // With day-end on, the latest dayend row (highest tt) supplies the working date; if
            // the table is empty the pickers keep their values.
            if (dayend == "on")
            {
                SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                SQLiteCommand cmd = new SQLiteCommand("select * from dayend order by tt desc LIMIT 1;", conn);
                try
                {
                    conn.Open();
                    SQLiteDataReader reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {

                        // ParseExact throws a FormatException unless datesa is exactly dd-MM-yyyy;
                        // the catch shows it with caption "YV36" and the pickers stay unchanged.
                        dateTimePicker1.Value = DateTime.ParseExact(reader["datesa"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                        // dateTimePicker3 is the one that matters below, because its Text is the
                        // date key for every query in this tick.
                        dateTimePicker3.Value = DateTime.ParseExact(reader["datesa"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);


                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "YV36");
                }
                conn.Close();
            }

            {
                List<string> ids = new List<string>();
                ids.Clear();
                SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);

                // The substr calls reorder dd-MM-yyyy text into yyyy-MM-dd on both sides, so the
                // layouts must match. Only invoices with prt = 'off' that are not soft-deleted
                // qualify. Rows are grouped by billamount as well as Invoice, so an invoice whose
                // rows carry different billamount values appears in ids once per value and is
                // processed more than once.
                SQLiteCommand cmd = new SQLiteCommand(@"SELECT billamount, Invoice, Dates, COUNT(*) 
            FROM reports
            WHERE
            (
                substr(Dates, 7, 4) || '-' || substr(Dates, 4, 2) || '-' || substr(Dates, 1, 2)
            )
            =
            (
                substr(@date, 7, 4) || '-' || substr(@date, 4, 2) || '-' || substr(@date, 1, 2)
            )
            AND prt = 'off' and (delet IS NULL OR delet != 'true')
            GROUP BY billamount, Invoice, Dates
            HAVING COUNT(*) >= 1; ", conn);
                // Passing the picker's display text means its Custom or Short format must put day,
                // month and year at the character positions the substr calls read.
                cmd.Parameters.AddWithValue("@date", dateTimePicker3.Text);
                try
                {
                    conn.Open();

                    SQLiteDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        ids.Add(reader["Invoice"].ToString());

                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "YV37");
                }
                conn.Close();

                // Each invoice goes through the same steps: load lines, tax each line into
                // dataGridView14, sum the grid, write the totals back.
                string[] id = ids.ToArray();

                for (int i = 0; i < id.Length; i++)
                {
                    // dataGridView14 serves as scratch space, so it is cleared at the start of
                    // every invoice; otherwise one invoice's lines would add into the next one's
                    // totals.
                    dataGridView14.Rows.Clear();

                    List<string> children = new List<string>();
                    children.Clear();
                    List<string> names = new List<string>();
                    names.Clear();
                    List<string> rates = new List<string>();
                    rates.Clear();

                    // tax is reset to 0 for each line, so a line whose name matches no items row
                    // is taxed at 0. If several items rows match, the last one read wins.
                    string tax = "0";

                    SQLiteConnection conn1 = new SQLiteConnection(DatabaseConfig.ConnectionString);

                    // Unlike the invoice list, this query does not filter on prt, so every
                    // non-deleted line of the invoice on that date is included. The lists
                    // children, names and rates hold particulars, quantity and amount, kept
                    // parallel by index.
                    SQLiteCommand cmd1 = new SQLiteCommand(@"SELECT particulars, quantity, amount 
                FROM reports
                WHERE
                date(substr(Dates, 7, 4) || '-' || substr(Dates, 4, 2) || '-' || substr(Dates, 1, 2))
                =
                date(substr(@date, 7, 4) || '-' || substr(@date, 4, 2) || '-' || substr(@date, 1, 2))
                AND Invoice = @invoice and (delet IS NULL OR delet != 'true') ; ", conn1);
                    cmd1.Parameters.AddWithValue("@date", dateTimePicker3.Text);
                    cmd1.Parameters.AddWithValue("@invoice", id[i]);
                    try
                    {
                        conn1.Open();

                        SQLiteDataReader reader1 = cmd1.ExecuteReader();
                        while (reader1.Read())
                        {
                            children.Add(reader1["particulars"].ToString());
                            names.Add(reader1["quantity"].ToString());
                            rates.Add(reader1["amount"].ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ok2");
                    }
                    conn1.Close();

                    string[] part = children.ToArray();
                    string[] qty = names.ToArray();
                    string[] amt = rates.ToArray();

                    for (int k = 0; k < part.Length; k++)
                    {
                        tax = "0";
                        SQLiteConnection conn2 = new SQLiteConnection(DatabaseConfig.ConnectionString);

                        // The item is matched by its Nameas column equal to the line's particulars
                        // text, so a renamed item no longer matches and its line is taxed at 0.
                        SQLiteCommand cmd2 = new SQLiteCommand(@"select tax from items where (delet IS NULL OR delet != 'true') and Nameas = @name;", conn2);
                        cmd2.Parameters.AddWithValue("@name", part[k]);
                        try
                        {
                            conn2.Open();

                            SQLiteDataReader reader2 = cmd2.ExecuteReader();
                            while (reader2.Read())
                            {
                                tax = reader2["tax"].ToString();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok2");
                        }
                        conn2.Close();

                        double tays;
                        // TryParse leaves tays at 0 when the tax text is not a number, which
                        // treats the line as tax-free.
                        double.TryParse(tax, out tays);

                        double taxi = (Convert.ToDouble(amt[k]) * tays) / 100;

                        // Column 0 holds the line tax and column 1 the line amount; the summing
                        // loop below reads them by these indexes.
                        dataGridView14.Rows.Add(taxi, amt[k]);
                    }



                    double tamt = 0;
                    double gst = 0;

                    // Any row whose cell value is null or fails to parse is skipped by the empty
                    // catch and adds nothing to either sum.
                    for (int j = 0; j < dataGridView14.Rows.Count; j++)
                    {
                        try
                        {
                            tamt = tamt + double.Parse(dataGridView14.Rows[j].Cells[1].Value.ToString());

                            gst = gst + double.Parse(dataGridView14.Rows[j].Cells[0].Value.ToString());
                        }
                        catch (Exception ex)
                        { }
                    }

                    string gsta = gst.ToString();
                    // billamount is the unrounded total, converted through decimal and back to
                    // text.
                    string siia = Convert.ToDecimal(tamt.ToString()).ToString();
                    // Math.Round on a decimal rounds half to even, so 210.5 becomes 210 and 211.5
                    // becomes 212. The result is stored as amt.
                    string amais = Math.Round(Convert.ToDecimal(siia)).ToString();
                    // Total GST is split evenly into CGST and SGST. For the two lines above:
                    // amount 300, gst 22, and cgst and sgst 11 each.
                    string gstaz = (Convert.ToDecimal(gsta) / (2)).ToString();

                    SQLiteConnection conn3 = new SQLiteConnection(DatabaseConfig.ConnectionString);

                    // Every non-deleted line row of this invoice on this date gets the same
                    // invoice-level totals, and PendingUpload is set to '1' on each of them.
                    SQLiteCommand cmd3 = new SQLiteCommand("UPDATE reports SET amt = @amt, billamount = @billamount, gst = @gst, cgst = @cgst, sgst = @sgst, PendingUpload = '1' WHERE date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) AND Invoice = @invoice and (delet IS NULL OR delet != 'true');", conn3);
                    cmd3.Parameters.AddWithValue("@amt", amais);
                    cmd3.Parameters.AddWithValue("@billamount", siia);
                    cmd3.Parameters.AddWithValue("@gst", gsta);
                    cmd3.Parameters.AddWithValue("@cgst", gstaz);
                    cmd3.Parameters.AddWithValue("@sgst", gstaz);
                    cmd3.Parameters.AddWithValue("@date", dateTimePicker3.Text);
                    cmd3.Parameters.AddWithValue("@invoice", id[i]);
                    try
                    {

                        conn3.Open();



                        cmd3.ExecuteNonQuery();

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ok2");
                    }
                    conn3.Close();
                }
            }





        }

        /// <summary>
        /// Like pictureBox2_Click, this opens a new Form101 on each click with no instance check.
        /// </summary>
        private void guna2Button2_Click(object sender, EventArgs e)
        {
            Form101 f = new Form101();
            f.TopMost = true;
            f.Show();
        }

        private void reportsToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void button2_Click(object sender, EventArgs e)
        {


           
        }

        /// <summary>
        /// Creates a fresh Form103 each time; an existing copy is not reused.
        /// </summary>
        private void voidKOTCopyBillsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form103 f = new Form103();
            f.TopMost = true;
            f.Show();
        }

        /// <summary>
        /// Creates a fresh Form105 each time; an existing copy is not reused.
        /// </summary>
        private void profitLossReportsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form105 f = new Form105();
            f.TopMost = true;
            f.Show();
        }

        private void kOTCopyBillsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The string indexer of Application.OpenForms matches on Form.Name, so reuse only
            // works while the Form106 instance keeps that Name.
            Form existingForm = Application.OpenForms["Form106"];

            if (existingForm != null)
            {
                // An existing window only gets TopMost set; it is not shown, restored or
                // activated, so a minimized copy stays minimized.
                existingForm.TopMost = true;

            }
            else
            {
                Form106 f = new Form106();
                f.TopMost = true;
                f.Show();
            }

       
        }

        private void creditCustomerToolStripMenuItem_Click(object sender, EventArgs e)
        {




        }

        private async void timer8_Tick(object sender, EventArgs e)
        {

           
        }



        private void supplierToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same find-or-create pattern as the KOT copy bills handler, keyed on the name
            // "Form116".
            Form existingForm = Application.OpenForms["Form116"];

            if (existingForm != null)
            {
                existingForm.TopMost = true;
                
            }
            else
            {
                Form116 f = new Form116();
                f.TopMost = true;
                f.Show();
            }

        
        }

        private void stockEntryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The stock entry window follows the same pattern, with at most one Form114 reused by
            // name.
            Form existingForm = Application.OpenForms["Form114"];

            if (existingForm != null)
            {
                existingForm.TopMost = true;

            }
            else
            {
                Form114 f = new Form114();
                f.TopMost = true;
                f.Show();
            }



        }

        private void stockEnteryReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form existingForm = Application.OpenForms["Form121"];

            if (existingForm != null)
            {
                existingForm.TopMost = true;

            }
            else
            {
                Form121 f = new Form121();
                f.TopMost = true;
                f.Show();
            }


        }

        private void lowStockNegativeStockReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This report window is reused by the name "Form122" when it is already open.
            Form existingForm = Application.OpenForms["Form122"];

            if (existingForm != null)
            {
                existingForm.TopMost = true;

            }
            else
            {
                Form122 f = new Form122();
                f.TopMost = true;
                f.Show();
            }


        }

        private void stockBalanceReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form existingForm = Application.OpenForms["Form123"];

            if (existingForm != null)
            {
                existingForm.TopMost = true;

            }
            else
            {
                Form123 f = new Form123();
                f.TopMost = true;
                f.Show();
            }


        }

        private void adjustWastStockReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form existingForm = Application.OpenForms["Form125"];

            if (existingForm != null)
            {
                existingForm.TopMost = true;

            }
            else
            {
                Form125 f = new Form125();
                f.TopMost = true;
                f.Show();
            }


        }

        private void purchaseCopyBillsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Purchase copy bills reuse an open "Form126" rather than opening a second one.
            Form existingForm = Application.OpenForms["Form126"];

            if (existingForm != null)
            {
                existingForm.TopMost = true;

            }
            else
            {
                Form126 f = new Form126();
                f.TopMost = true;
                f.Show();
            }


        }

        private void storeItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form existingForm = Application.OpenForms["Form127"];

            if (existingForm != null)
            {
                existingForm.TopMost = true;

            }
            else
            {
                Form127 f = new Form127();
                f.TopMost = true;
                f.Show();
            }



        }

        private void inWordAddPurchaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Inward purchase entry keeps to one Form128 window, found by name.
            Form existingForm = Application.OpenForms["Form128"];

            if (existingForm != null)
            {
                existingForm.TopMost = true;

            }
            else
            {
                Form128 f = new Form128();
                f.TopMost = true;
                f.Show();
            }



        }

        private void outWordIssueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Outward issue entry keeps to one Form130 window, found by name.
            Form existingForm = Application.OpenForms["Form130"];

            if (existingForm != null)
            {
                existingForm.TopMost = true;

            }
            else
            {
                Form130 f = new Form130();
                f.TopMost = true;
                f.Show();
            }



        }

        private void storeItemStockAdjustToolStripMenuItem_Click(object sender, EventArgs e)
        {


        }

        private void stockBalanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The store stock balance view reuses "Form134" when it is already open.
            Form existingForm = Application.OpenForms["Form134"];

            if (existingForm != null)
            {
                existingForm.TopMost = true;

            }
            else
            {
                Form134 f = new Form134();
                f.TopMost = true;
                f.Show();
            }

        }

        private void issueReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form existingForm = Application.OpenForms["Form135"];

            if (existingForm != null)
            {
                existingForm.TopMost = true;

            }
            else
            {
                Form135 f = new Form135();
                f.TopMost = true;
                f.Show();
            }


        }

        private void stockBalanceReportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Form existingForm = Application.OpenForms["Form136"];

            if (existingForm != null)
            {
                existingForm.TopMost = true;

            }
            else
            {
                Form136 f = new Form136();
                f.TopMost = true;
                f.Show();
            }



        }

        private void adjustWastStockReportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Form existingForm = Application.OpenForms["Form137"];

            if (existingForm != null)
            {
                existingForm.TopMost = true;

            }
            else
            {
                Form137 f = new Form137();
                f.TopMost = true;
                f.Show();
            }


        }

        private void inWardAddPurchaseCopyBillsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form existingForm = Application.OpenForms["Form138"];

            if (existingForm != null)
            {
                existingForm.TopMost = true;

            }
            else
            {
                Form138 f = new Form138();
                f.TopMost = true;
                f.Show();
            }


        }

        private void outWardIssueCopyBillsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form existingForm = Application.OpenForms["Form139"];

            if (existingForm != null)
            {
                existingForm.TopMost = true;

            }
            else
            {
                Form139 f = new Form139();
                f.TopMost = true;
                f.Show();
            }


        }

        private void storeStockAdjustOnlyAdminToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike its neighbours, this handler neither checks for an open Form133 nor sets
            // TopMost, so each click opens another window that can sit behind others.
            Form133 f = new Form133();
            f.Show();
        }

        private void storeToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void datewiseSalesSummaryToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Datewise sales summary uses the same find-or-create pattern, keyed on "Form140".
            Form existingForm = Application.OpenForms["Form140"];

            if (existingForm != null)
            {
                existingForm.TopMost = true;

            }
            else
            {
                Form140 f = new Form140();
                f.TopMost = true;
                f.Show();
            }

        }

        private void userSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void statementToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void button2_Click_1(object sender, EventArgs e)
        {





        }

        private void button2_Click_2(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reports connectivity by sending one ICMP ping to Endpoints.PingHost. This blocks the
        /// caller for up to 3000 ms.
        /// </summary>
        private bool CheckForInternetConnection()
        {
            try
            {
                using (var ping = new System.Net.NetworkInformation.Ping())
                {
                    var reply = ping.Send(Endpoints.PingHost, 3000); // 3s timeout
                    // Only an IPStatus.Success reply counts as online; a timeout or unreachable
                    // status returns false, as does a host that drops ICMP even if it is reachable
                    // otherwise.
                    return reply.Status == System.Net.NetworkInformation.IPStatus.Success;
                }
            }
            catch
            {
                // Any exception from Ping, such as a name that does not resolve, is treated as
                // offline rather than passed on.
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the gstrep rows for the selected day from reports. The order is delete, then
        /// deduplicate modes, then insert.
        /// </summary>
        private async void timer6_Tick(object sender, EventArgs e)
        {

            // The same day-end date sync as in timer5_Tick, with the error shown without a
            // caption.
            if (dayend == "on")
            {
                SQLiteConnection dayConn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                SQLiteCommand dayCmd = new SQLiteCommand("select * from dayend order by tt desc LIMIT 1;", dayConn);
                try
                {
                    dayConn.Open();
                    SQLiteDataReader reader = dayCmd.ExecuteReader();

                    while (reader.Read())
                    {

                        dateTimePicker1.Value = DateTime.ParseExact(reader["datesa"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                        dateTimePicker3.Value = DateTime.ParseExact(reader["datesa"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);


                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                dayConn.Close();
            }

            // Delete existing rows for the selected date
            SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // The day's gstrep rows are deleted first so that the INSERT further down does not
            // pile up duplicate rows on each tick.
            SQLiteCommand cmd = new SQLiteCommand("DELETE FROM gstrep WHERE date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", conn);
            cmd.Parameters.AddWithValue("@date", dateTimePicker3.Text);
            try
            {
                conn.Open();

                cmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ok2");
            }
            conn.Close();
            SQLiteConnection conns = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // Within the day, modes rows are grouped on modeas, bills and amount, and every row
            // numbered above 1 is deleted, leaving one row per group. For example, three identical
            // rows lose two. Because ORDER BY uses only the partition columns, which copy survives
            // is not defined.
            SQLiteCommand cmds = new SQLiteCommand(@"WITH cte AS (
                SELECT
                    rowid,
                    modeas,
                    bills,
                    amount,
                    ROW_NUMBER() OVER(
                        PARTITION BY modeas, bills, amount
                        ORDER BY modeas, bills, amount
                    ) AS row_num
                FROM modes
                WHERE
                    (substr(dates, 7, 4) || '-' || substr(dates, 4, 2) || '-' || substr(dates, 1, 2))
                    =
                    (substr(@date, 7, 4) || '-' || substr(@date, 4, 2) || '-' || substr(@date, 1, 2))
            )
            DELETE FROM modes
            WHERE rowid IN(
                SELECT rowid FROM cte WHERE row_num > 1
            ); ", conns);
            cmds.Parameters.AddWithValue("@date", dateTimePicker3.Text);
            try
            {
                conns.Open();

                cmds.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ok2");
            }
            conns.Close();
            // uptimes comes from the wall clock, while updates comes from BusinessDateManager, so
            // the two can refer to different calendar days.
            DateTime date = DateTime.Now;

            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime dateas = businessDateManager.GetBusinessDate();

            string datess = dateas.ToString("dd-MM-yyyy");

            // The "hh" and "tt" format gives 12-hour time with an AM/PM designator taken from the
            // current culture.
            string timess = date.ToString("hh:mm:ss tt");

            SQLiteConnection conn1 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // One gstrep row is inserted per distinct Invoice, Dates, amt and gst, using the amt
            // and gst that timer5_Tick writes. An invoice whose rows disagree on amt or gst gets
            // more than one gstrep row.
            SQLiteCommand cmd1 = new SQLiteCommand(@"INSERT INTO gstrep (billno, datesa, amount, gst, updates, uptimes)
            SELECT
                Invoice,
                Dates,
                amt,
                gst,
                @updates,
                @uptimes
            FROM reports
            WHERE (delet IS NULL OR delet != 'true') and 
                date(substr(Dates, 7, 4) || '-' || substr(Dates, 4, 2) || '-' || substr(Dates, 1, 2))
                =
                date(substr(@date, 7, 4) || '-' || substr(@date, 4, 2) || '-' || substr(@date, 1, 2))
            GROUP BY Invoice, Dates, amt, gst; ", conn1);
            cmd1.Parameters.AddWithValue("@updates", datess);
            cmd1.Parameters.AddWithValue("@uptimes", timess);
            cmd1.Parameters.AddWithValue("@date", dateTimePicker3.Text);
            try
            {
                conn1.Open();

                cmd1.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ok2");
            }
            conn1.Close();







        }

       

        private void billWiseGSTReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // loaitem runs before Form100 is created, so whatever it prepares is in place when the
            // report opens.
            loaitem();

            Form100 f = new Form100();
            f.TopMost = true;
            f.Show();
        }

        private void guna2GradientButton8_Click(object sender, EventArgs e)
        {
            loaitem();
            // Form95 receives this form in its constructor, and ShowDialog opens it modally, so
            // this handler waits until it is closed.
            Form95 form = new Form95(this);
            form.TopMost = true;
            form.ShowDialog();


        }
    }
}
