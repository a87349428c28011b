/*
 * Polls a SQLite print queue held in the clientbill table and prints each queued job with a local
 * report, then deletes the job so that it is not printed again. Each tick re-reads the day-end
 * date, the feature switches in yavsett and the printer settings into form fields, then loads
 * every clientbill row into dataGridView6. Those grid rows are walked in order, and cells 3 (kot
 * marker) and 4 (kitchen) decide whether a row is a kitchen ticket, a kitchen ticket for one kot,
 * or a full bill. For the per-kot ticket, the tick also folds repeated lines of the same item on
 * the invoice into one row of the reports table. The loop reads only the grid and never rebinds
 * it, so deleting queue rows from the database does not shift the indices being walked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing.Printing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Policy;
using System.Windows.Forms;
using Guna.UI2.WinForms;
using Microsoft.Reporting.WinForms;
using QRCoder;
using static Microsoft.Reporting.WinForms.DataSourceInfo;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Net.Http;
using System.Web;
using Guna.UI2;
using OpenQA.Selenium.Chrome;
using Newtonsoft.Json.Linq;
using System.Windows.Interop;

using OpenQA.Selenium;
using System.Timers;

using Microsoft.Web.WebView2.Core;
using System.Globalization;


namespace valtanix
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Set while a tick is running and cleared in the finally block, so a tick that starts
        /// during that time returns at once instead of running the queue twice. This can happen
        /// when a message box from this handler is still open.
        /// </summary>
        private bool timer3Busy;

        /// <summary>
        /// Runs every step synchronously: there is no await in the body. Any exception not caught
        /// by the inner try blocks still passes through the finally, so timer3Busy is reset.
        /// </summary>
        private async void timer3_Tick(object sender, EventArgs e)
        {
            // The flag is checked and set before the try, so only the tick that set it clears it
            // in the finally.
            if (timer3Busy) return;
            timer3Busy = true;
            try
            {
            // dayend must be exactly "on"; any other value leaves both date pickers as they are.
            if (dayend == "on")
            {
                SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // Newest row by tt only; LIMIT 1 means the read loop below runs at most once.
                SQLiteCommand cmd = new SQLiteCommand("select * from dayend order by tt desc LIMIT 1;", conn);
                try
                {
                    conn.Open();
                    SQLiteDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        // datesa must be in dd-MM-yyyy form. Any other text makes ParseExact
                        // throw, and the message box below is shown with the pickers unchanged.
                        dateTimePicker1.Value = DateTime.ParseExact(dr["datesa"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                        dateTimePicker3.Value = DateTime.ParseExact(dr["datesa"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                    }
                }
                catch (Exception ex)
                {

                    MessageBox.Show(ex.Message, "YV23");

                }
                conn.Close();
            }
            // The switches are read into form fields that the queue loop below checks. label65
            // gates both kinds of kitchen ticket, and if yavsett holds several rows, the last row
            // read wins.
            SQLiteConnection conn287 = new SQLiteConnection(DatabaseConfig.ConnectionString);

            SQLiteCommand cmd287 = new SQLiteCommand("SELECT dinein,pickup,swigy,zomato,kot,types FROM yavsett;", conn287);
            try
            {
                conn287.Open();
                SQLiteDataReader dr = cmd287.ExecuteReader();
                while (dr.Read())
                {
                    label44 = dr["dinein"].ToString();
                    label45 = dr["pickup"].ToString();
                    label46 = dr["swigy"].ToString();
                    label47 = dr["zomato"].ToString();
                    label65 = dr["kot"].ToString();
                    kotpri = dr["types"].ToString();

                }
            }
            catch (Exception eeee)
            {

                MessageBox.Show(eeee.Message, "YV24");

            }
            conn287.Close();
            dataGridView6.Refresh();
            SQLiteConnection conn288 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // Cells are read by position further down: 0 invoice, 1 date text in dd-MM-yyyy, 2
            // printer name, 3 kot marker, 4 kitchen, 5 report parameter text, 6 department. The
            // column order of clientbill must stay in line with these indices.
            SQLiteCommand cmd288 = new SQLiteCommand("select * from clientbill;", conn288);
            try
            {
                SQLiteDataAdapter sda8 = new SQLiteDataAdapter();
                sda8.SelectCommand = cmd288;
                DataTable dbdataset8 = new DataTable();
                sda8.Fill(dbdataset8);
                BindingSource bsource8 = new BindingSource();
                bsource8.DataSource = dbdataset8;
                dataGridView6.DataSource = bsource8;

                sda8.Update(dbdataset8);
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, "YV25");

            }
            conn288.Close();

            SQLiteConnection conn291 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // label39 (the image column) later picks which bill report is used. printerll is
            // filled here but is replaced by the printer of each queued row once the loop runs.
            SQLiteCommand cmd291 = new SQLiteCommand("SELECT printer, image FROM settings;", conn291);
            try
            {
                conn291.Open();
                SQLiteDataReader dr = cmd291.ExecuteReader();
                while (dr.Read())
                {

                    printerll = dr["printer"].ToString();
                    label39 = dr["image"].ToString();
                }
            }
            catch (Exception ekkk)
            {

                MessageBox.Show(ekkk.Message, "YV26");

            }
            conn291.Close();
            // A row whose kot cell is not "aa" while its kitchen cell is "aa" matches none of the
            // branches below, so it is neither printed nor deleted and is loaded again at every
            // tick.
            if (dataGridView6.Rows.Count != 0)
            {
                for (int i = 0; i < dataGridView6.Rows.Count; i++)
                {
                    // Each job names its own printer. It is passed to printer.SetDefaultPrinter
                    // before any report for this row is printed.
                    printerll = dataGridView6.Rows[i].Cells[2].Value.ToString();
                    printer.SetDefaultPrinter(printerll);
                    // Kitchen ticket for a whole invoice: the kot marker is the literal "aa" and a
                    // real kitchen is named. Only lines for that kitchen are printed.
                    if (dataGridView6.Rows[i].Cells[3].Value.ToString() == "aa" && dataGridView6.Rows[i].Cells[4].Value.ToString() != "aa")
                    {
                        // When the kot switch is not "on", this row is neither printed nor deleted
                        // and stays in clientbill.
                        if (label65 == "on")
                        {
                            // Cell 5 reaches the report only as ReportParameter1 and is not used
                            // in any query.
                            string printerhhh = dataGridView6.Rows[i].Cells[5].Value.ToString();
                            SQLiteConnection constring45y = new SQLiteConnection(DatabaseConfig.ConnectionString);
                            // Both sides turn dd-MM-yyyy text into yyyy-MM-dd by position (year
                            // from character 7, month from 4, day from 1) before date() compares
                            // them. Text that does not yield a valid date gives NULL, and that row
                            // never matches. Rows marked delet = 'true' are left out.
                            SQLiteDataAdapter cmdpreview45outy = new SQLiteDataAdapter("SELECT * FROM reports WHERE (delet IS NULL OR delet != 'true') and Invoice = @invoice AND date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@dates,7,4) || '-' || substr(@dates,4,2) || '-' || substr(@dates,1,2)) AND kitchen = @kitchen", constring45y);
                            cmdpreview45outy.SelectCommand.Parameters.AddWithValue("@invoice", dataGridView6.Rows[i].Cells[0].Value.ToString());
                            cmdpreview45outy.SelectCommand.Parameters.AddWithValue("@dates", dataGridView6.Rows[i].Cells[1].Value.ToString());
                            cmdpreview45outy.SelectCommand.Parameters.AddWithValue("@kitchen", dataGridView6.Rows[i].Cells[4].Value.ToString());
                            SQLiteDataAdapter cmd45ty = new SQLiteDataAdapter("SELECT * FROM settings;", constring45y);
                            DataSet2 falcao45ty = new DataSet2();
                            try
                            {
                                // The table names DataTable1 and DataTable2 place the invoice
                                // lines and the settings into the first and second tables of
                                // DataSet2, which Tables[0] and Tables[1] read just below.
                                cmdpreview45outy.Fill(falcao45ty, "DataTable1");
                                cmd45ty.Fill(falcao45ty, "DataTable2");
                                constring45y.Open();
                                // The names DataSet1 and DataSet2 must match the dataset names
                                // inside the report definition. The order in which the two sources
                                // are added does not matter.
                                Microsoft.Reporting.WinForms.ReportDataSource rptDataSource45y = new Microsoft.Reporting.WinForms.ReportDataSource("DataSet1", falcao45ty.Tables[0]);
                                Microsoft.Reporting.WinForms.ReportDataSource rptDataSource45st = new Microsoft.Reporting.WinForms.ReportDataSource("DataSet2", falcao45ty.Tables[1]);
                                ReportParameterCollection reportParameters34y = new ReportParameterCollection();
                                reportParameters34y.Add(new ReportParameter("ReportParameter1", printerhhh));
                                // A fresh LocalReport borrows only the embedded report definition
                                // from reportViewer6, so printing never alters what that viewer
                                // shows.
                                LocalReport localReport45y = new LocalReport
                                {
                                    ReportEmbeddedResource = reportViewer6.LocalReport.ReportEmbeddedResource
                                };
                                localReport45y.DataSources.Add(rptDataSource45st);
                                localReport45y.DataSources.Add(rptDataSource45y);
                                localReport45y.SetParameters(reportParameters34y);
                                // Any exception from PrintToPrinter lands in the catch below,
                                // which skips the rest of this row.
                                PrintToPrinter(localReport45y);
                                constring45y.Close();
                            }
                            catch (Exception el)
                            {

                                MessageBox.Show(el.Message, "YV27");
                                constring45y.Close();
                                continue;

                            }
                            constring45y.Close();

                            // The delete runs only after the print; a job whose print
                            // failed stays queued and is tried again at the next tick.
                            SQLiteConnection conn30244 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                            // This delete compares dates as the exact stored text, unlike the
                            // normalised comparison used by the select. It removes every queued
                            // row of this invoice and kitchen, whatever its kot marker.
                            SQLiteCommand cmd30245 = new SQLiteCommand(@"DELETE FROM clientbill WHERE inv = @inv
                            AND dates = @dates
                            AND kitchen = @kitchen", conn30244);
                            cmd30245.Parameters.AddWithValue("@inv", dataGridView6.Rows[i].Cells[0].Value.ToString());
                            cmd30245.Parameters.AddWithValue("@dates", dataGridView6.Rows[i].Cells[1].Value.ToString());
                            cmd30245.Parameters.AddWithValue("@kitchen", dataGridView6.Rows[i].Cells[4].Value.ToString());
                            try
                            {

                                conn30244.Open();
                                cmd30245.ExecuteNonQuery();

                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "ok2");

                            }
                            conn30244.Close();


                        }

                    }

                    else if (dataGridView6.Rows[i].Cells[3].Value.ToString() != "aa" && dataGridView6.Rows[i].Cells[4].Value.ToString() != "aa")
                    {
                        // Kitchen ticket for one kot: both the kot marker and the kitchen are real
                        // values. After printing, the same invoice's repeated item lines are
                        // merged.
                        if (label65 == "on")
                        {

                            // Read again here because this block is a separate branch. It goes to
                            // the report in the same way as in the whole-invoice ticket.
                            string printerhhh = dataGridView6.Rows[i].Cells[5].Value.ToString();
                            SQLiteConnection constring45 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                            // Adds kot = @kot, so only the lines of this kot for this kitchen are
                            // printed.
                            SQLiteDataAdapter cmdpreview45out = new SQLiteDataAdapter(@"SELECT * FROM reports WHERE Invoice = @invoice AND (delet IS NULL OR delet != 'true') and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@dates,7,4) || '-' || substr(@dates,4,2) || '-' || substr(@dates,1,2)) AND kot = @kot AND kitchen = @kitchen", constring45);
                            cmdpreview45out.SelectCommand.Parameters.AddWithValue("@invoice", dataGridView6.Rows[i].Cells[0].Value.ToString());
                            cmdpreview45out.SelectCommand.Parameters.AddWithValue("@dates", dataGridView6.Rows[i].Cells[1].Value.ToString());
                            cmdpreview45out.SelectCommand.Parameters.AddWithValue("@kot", dataGridView6.Rows[i].Cells[3].Value.ToString());
                            cmdpreview45out.SelectCommand.Parameters.AddWithValue("@kitchen", dataGridView6.Rows[i].Cells[4].Value.ToString());
                            SQLiteDataAdapter cmd45 = new SQLiteDataAdapter("SELECT * FROM settings;", constring45);
                            DataSet2 falcao45 = new DataSet2();
                            try
                            {
                                cmdpreview45out.Fill(falcao45, "DataTable1");
                                cmd45.Fill(falcao45, "DataTable2");
                                constring45.Open();
                                Microsoft.Reporting.WinForms.ReportDataSource rptDataSource45 = new Microsoft.Reporting.WinForms.ReportDataSource("DataSet1", falcao45.Tables[0]);
                                Microsoft.Reporting.WinForms.ReportDataSource rptDataSource45st = new Microsoft.Reporting.WinForms.ReportDataSource("DataSet2", falcao45.Tables[1]);
                                ReportParameterCollection reportParameters34 = new ReportParameterCollection();
                                reportParameters34.Add(new ReportParameter("ReportParameter1", printerhhh));
                                LocalReport localReport45 = new LocalReport
                                {
                                    ReportEmbeddedResource = reportViewer6.LocalReport.ReportEmbeddedResource
                                };
                                localReport45.DataSources.Add(rptDataSource45st);
                                localReport45.DataSources.Add(rptDataSource45);
                                localReport45.SetParameters(reportParameters34);
                                PrintToPrinter(localReport45);
                                constring45.Close();
                            }
                            catch (Exception ssssssss)
                            {

                                // A failed print skips both the queue delete and the merge of
                                // repeated lines for this row, so both are tried again when the
                                // row is picked up at a later tick.
                                MessageBox.Show(ssssssss.Message, "YV28");
                                constring45.Close();
                                continue;

                            }
                            constring45.Close();

                            SQLiteConnection conn3024 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                            // Also matches kotbill, so other kots of the same invoice and kitchen
                            // remain queued.
                            SQLiteCommand cmd3024 = new SQLiteCommand(@"DELETE FROM clientbill WHERE inv = @inv AND dates = @dates AND kitchen = @kitchen AND kotbill = @kotbill", conn3024);
                            cmd3024.Parameters.AddWithValue("@inv", dataGridView6.Rows[i].Cells[0].Value.ToString());
                            cmd3024.Parameters.AddWithValue("@dates", dataGridView6.Rows[i].Cells[1].Value.ToString());
                            cmd3024.Parameters.AddWithValue("@kitchen", dataGridView6.Rows[i].Cells[4].Value.ToString());
                            cmd3024.Parameters.AddWithValue("@kotbill", dataGridView6.Rows[i].Cells[3].Value.ToString());
                            try
                            {

                                conn3024.Open();
                                cmd3024.ExecuteNonQuery();

                            }
                            catch (Exception ex)
                            {
                                // If this delete fails, the row stays queued and its ticket is
                                // printed again at the next tick, while the merge below still
                                // runs.
                                MessageBox.Show(ex.Message, "ok2");

                            }
                            conn3024.Close();
                            dataGridView10.Refresh();
                            SQLiteConnection conn6793 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                            // ROW_NUMBER numbers each item's live lines within the invoice, and
                            // RowNum > 1 keeps every line after the first. ORDER BY 1 orders by a
                            // constant, so which line counts as first is not fixed by the query.
                            // Dates is compared as exact text here, not through date().
                            SQLiteCommand cmd6793 = new SQLiteCommand(@"WITH CTE AS (
                                SELECT
                                    particulars,
                                    quantity,
                                    rate,
                                    tt,
                                    ROW_NUMBER() OVER(
                                        PARTITION BY particulars
                                        ORDER BY 1
                                    ) AS RowNum
                                FROM reports
                                WHERE (delet IS NULL OR delet != 'true') and Invoice = @invoice
                                AND Dates = @dates
                            )
                            SELECT particulars, quantity, rate, tt
                            FROM CTE
                            WHERE RowNum > 1; 
                            ", conn6793);
                            cmd6793.Parameters.AddWithValue("@invoice", dataGridView6.Rows[i].Cells[0].Value.ToString());
                            cmd6793.Parameters.AddWithValue("@dates", dataGridView6.Rows[i].Cells[1].Value.ToString());
                            try
                            {

                                SQLiteDataAdapter sda6793 = new SQLiteDataAdapter();
                                sda6793.SelectCommand = cmd6793;
                                DataTable dbdataset6793 = new DataTable();
                                sda6793.Fill(dbdataset6793);
                                BindingSource bsource6793 = new BindingSource();
                                bsource6793.DataSource = dbdataset6793;
                                // dataGridView10 serves as the work list for the merge loop: cell
                                // 0 particulars, 1 quantity, 2 rate, 3 tt.
                                dataGridView10.DataSource = bsource6793;

                                sda6793.Update(dbdataset6793);



                            }
                            catch (Exception ex)
                            {

                                MessageBox.Show(ex.Message, "YV29");


                            }
                            conn6793.Close();

                            // Rows whose tt was already seen are removed from the grid, so each
                            // line is merged once.
                            var set6793 = new HashSet<string>();
                            foreach (DataGridViewRow row in dataGridView10.Rows)
                            {
                                // The key is the row's tt, so every repeated row is merged in
                                // turn below, even when two repeats carry the same quantity.
                                var key = string.Format("{0}", row.Cells[3].Value);

                                if (!set6793.Add(key))
                                {
                                    dataGridView10.Rows.Remove(row);
                                }
                            }


                            // Worked example: the earliest live line of an item has quantity 2,
                            // and one repeat has quantity 3 at rate 40. kkk becomes 5 and the
                            // amount 200. Both lines are updated to 5 and 200, then the repeat is
                            // marked deleted, leaving one line of 5. A second repeat of quantity 1
                            // then reads 5 from the earliest line and brings it to 6.
                            for (int hk = 0; hk < dataGridView10.Rows.Count; hk++)
                            {
                                // Both start as "0", so the sum below starts from zero, and an
                                // item with no live line would be written with quantity 0 and
                                // amount 0.
                                string kkk = "0";
                                string esss = "0";

                                SQLiteConnection conn4536789 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                                // Reads the quantity of the earliest live row of this item,
                                // ordered by tt. Because of LIMIT 1 the loop below runs at most
                                // once, so kkk ends as that one row's quantity plus the repeated
                                // row's quantity.
                                SQLiteCommand cmd456789 = new SQLiteCommand("SELECT quantity FROM reports WHERE (delet IS NULL OR delet != 'true') and particulars = @particulars AND Invoice = @invoice AND date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@dates,7,4) || '-' || substr(@dates,4,2) || '-' || substr(@dates,1,2)) ORDER BY tt ASC LIMIT 1;", conn4536789);
                                cmd456789.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView10.Rows[hk].Cells[0].Value));
                                cmd456789.Parameters.AddWithValue("@invoice", dataGridView6.Rows[i].Cells[0].Value.ToString());
                                cmd456789.Parameters.AddWithValue("@dates", dataGridView6.Rows[i].Cells[1].Value.ToString());
                                try
                                {
                                    conn4536789.Open();
                                    SQLiteDataReader dr = cmd456789.ExecuteReader();
                                    while (dr.Read())
                                    {
                                        string kk = dr["quantity"].ToString();
                                        // Quantity must hold a whole number; a fractional or blank
                                        // value makes Convert.ToInt32 throw, the message box is
                                        // shown and this item is left unmerged. If no live row
                                        // matches, kkk stays "0".
                                        kkk = (Convert.ToInt32(kkk) + Convert.ToInt32(kk) + Convert.ToInt32(dataGridView10.Rows[hk].Cells[1].Value)).ToString();



                                    }
                                }
                                catch (Exception eq)
                                {

                                    MessageBox.Show(eq.Message, "YV30");
                                    conn4536789.Close();
                                    // Skipping here leaves both the quantity update and the delete
                                    // mark undone for this repeat.
                                    continue;

                                }
                                conn4536789.Close();

                                // Amount is rate times the merged quantity, computed as a decimal
                                // and written back as text in the current culture's number format,
                                // for example 40 × 5 giving 200.
                                esss = (Convert.ToDecimal(dataGridView10.Rows[hk].Cells[2].Value) * Convert.ToDecimal(kkk)).ToString();

                                SQLiteConnection conn45367891 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                                // Every live line of the item on this invoice gets the merged
                                // quantity, including the repeat itself. That is why the repeat
                                // must be marked deleted next, or it would still be counted.
                                // PendingUpload is set to '1' on each changed line.
                                SQLiteCommand cmd456789111 = new SQLiteCommand("UPDATE reports SET quantity = @quantity, PendingUpload = '1',amount = @amount WHERE (delet IS NULL OR delet != 'true') and particulars = @particulars AND Invoice = @invoice AND date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@dates,7,4) || '-' || substr(@dates,4,2) || '-' || substr(@dates,1,2));", conn45367891);
                                cmd456789111.Parameters.AddWithValue("@quantity", kkk);
                                cmd456789111.Parameters.AddWithValue("@amount", esss);
                                cmd456789111.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView10.Rows[hk].Cells[0].Value));
                                cmd456789111.Parameters.AddWithValue("@invoice", dataGridView6.Rows[i].Cells[0].Value.ToString());
                                cmd456789111.Parameters.AddWithValue("@dates", dataGridView6.Rows[i].Cells[1].Value.ToString());
                                try
                                {

                                    conn45367891.Open();
                                    cmd456789111.ExecuteNonQuery();
                                    conn45367891.Close();
                                }
                                catch (Exception ef)
                                {
                                    MessageBox.Show(ef.Message, "ok", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                conn45367891.Close();

                                SQLiteConnection conntyhj453 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                                // Marks only the line whose tt equals the repeat's tt. The
                                // earliest line of the item keeps the merged totals.
                                SQLiteCommand cmdtyhh453 = new SQLiteCommand("UPDATE reports SET delet = 'true', PendingUpload = '1' WHERE (delet IS NULL OR delet != 'true') and  tt = @tt", conntyhj453);
                                cmdtyhh453.Parameters.AddWithValue("@tt", Convert.ToString(dataGridView10.Rows[hk].Cells[3].Value));
                                try
                                {

                                    conntyhj453.Open();
                                    cmdtyhh453.ExecuteNonQuery();
                                    conntyhj453.Close();
                                }
                                catch (Exception eg)
                                {
                                    MessageBox.Show(eg.Message, "ok", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                conntyhj453.Close();
                            }

                        }

                    }

                    else if (dataGridView6.Rows[i].Cells[3].Value.ToString() == "aa" && dataGridView6.Rows[i].Cells[4].Value.ToString() == "aa" && dataGridView6.Rows[i].Cells[6].Value.ToString() != "Dine In")
                    {
                        // Full bill for a department other than Dine In: both markers are "aa".
                        // When label39 is "off", the bill is printed with reportViewer5's
                        // definition and also shown in reportViewer5.
                        if (label39 == "off")
                        {
                            SQLiteConnection constring94ok = new SQLiteConnection(DatabaseConfig.ConnectionString);
                            // All live lines of the invoice on that day are printed, across every
                            // kitchen and department.
                            SQLiteDataAdapter cmdpreview94okout = new SQLiteDataAdapter(@" SELECT * FROM reports WHERE (delet IS NULL OR delet != 'true') and Invoice = @invoice AND date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@dates,7,4) || '-' || substr(@dates,4,2) || '-' || substr(@dates,1,2));", constring94ok);
                            cmdpreview94okout.SelectCommand.Parameters.AddWithValue("@invoice", dataGridView6.Rows[i].Cells[0].Value.ToString());
                            cmdpreview94okout.SelectCommand.Parameters.AddWithValue("@dates", dataGridView6.Rows[i].Cells[1].Value.ToString());
                            SQLiteDataAdapter cmd94bnm = new SQLiteDataAdapter("SELECT * FROM settings;", constring94ok);
                            DataSet2 nikhuepk = new DataSet2();
                            try
                            {
                                cmdpreview94okout.Fill(nikhuepk, "DataTable1");
                                cmd94bnm.Fill(nikhuepk, "DataTable2");
                                constring94ok.Open();
                                Microsoft.Reporting.WinForms.ReportDataSource rptDataSource94asd = new Microsoft.Reporting.WinForms.ReportDataSource("DataSet1", nikhuepk.Tables[0]);
                                Microsoft.Reporting.WinForms.ReportDataSource rptDataSource94jrom = new Microsoft.Reporting.WinForms.ReportDataSource("DataSet2", nikhuepk.Tables[1]);
                                LocalReport localReport94ok = new LocalReport
                                {
                                    ReportEmbeddedResource = reportViewer5.LocalReport.ReportEmbeddedResource
                                };
                                localReport94ok.DataSources.Add(rptDataSource94jrom);
                                localReport94ok.DataSources.Add(rptDataSource94asd);

                                PrintToPrinter(localReport94ok);

                                //raport
                                reportViewer5.LocalReport.DataSources.Clear();
                                // Clearing first keeps the viewer from holding the data sources of
                                // an earlier bill next to this one.
                                reportViewer5.LocalReport.DataSources.Add(rptDataSource94jrom);
                                reportViewer5.LocalReport.DataSources.Add(rptDataSource94asd);
                                reportViewer5.RefreshReport();
                            }


                            catch (Exception op)
                            {

                                // A failure while printing or previewing skips the queue delete,
                                // so this bill is tried again at the next tick.
                                MessageBox.Show(op.Message, "YV31");
                                constring94ok.Close();
                                continue;

                            }
                            constring94ok.Close();
                        }
                        // When label39 is "on", the bill is printed with reportViewer4's
                        // definition and nothing is previewed. If label39 is neither "off" nor
                        // "on", nothing is printed, yet the queue row is still deleted below.
                        if (label39 == "on")
                        {
                            SQLiteConnection constring94 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                            SQLiteDataAdapter cmdpreview94out = new SQLiteDataAdapter(@"SELECT * 
                            FROM reports
                            WHERE (delet IS NULL OR delet != 'true') and Invoice = @invoice
                            AND date(
                                substr(Dates, 7, 4) || '-' || substr(Dates, 4, 2) || '-' || substr(Dates, 1, 2)
                            )
                            =
                            date(
                                substr(@dates, 7, 4) || '-' ||
                                substr(@dates, 4, 2) || '-' ||
                                substr(@dates, 1, 2)
                            ); ", constring94);
                            cmdpreview94out.SelectCommand.Parameters.AddWithValue("@invoice", dataGridView6.Rows[i].Cells[0].Value.ToString());
                            cmdpreview94out.SelectCommand.Parameters.AddWithValue("@dates", dataGridView6.Rows[i].Cells[1].Value.ToString());
                            SQLiteDataAdapter cmd94 = new SQLiteDataAdapter("SELECT * FROM settings;", constring94);
                            DataSet2 falcao94 = new DataSet2();
                            try
                            {
                                cmdpreview94out.Fill(falcao94, "DataTable1");
                                cmd94.Fill(falcao94, "DataTable2");
                                constring94.Open();
                                Microsoft.Reporting.WinForms.ReportDataSource rptDataSource94 = new Microsoft.Reporting.WinForms.ReportDataSource("DataSet1", falcao94.Tables[0]);
                                Microsoft.Reporting.WinForms.ReportDataSource rptDataSource94st = new Microsoft.Reporting.WinForms.ReportDataSource("DataSet2", falcao94.Tables[1]);
                                LocalReport localReport94 = new LocalReport
                                {
                                    ReportEmbeddedResource = reportViewer4.LocalReport.ReportEmbeddedResource
                                };
                                localReport94.DataSources.Add(rptDataSource94st);
                                localReport94.DataSources.Add(rptDataSource94);

                                PrintToPrinter(localReport94);

                            }

                            catch (Exception qw)
                            {

                                MessageBox.Show(qw.Message, "YV32");
                                constring94.Close();
                                continue;

                            }
                            constring94.Close();
                        }
                        SQLiteConnection conn937 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // The dates are compared after rearranging them to yyyy-MM-dd but without
                        // date(). The kitchen value here is the literal "aa" taken from cell 4.
                        SQLiteCommand cmd937 = new SQLiteCommand(@"DELETE FROM clientbill WHERE inv = @inv AND substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2) = substr(@dates,7,4) || '-' || substr(@dates,4,2) || '-' || substr(@dates,1,2) AND kitchen = @kitchen;", conn937);
                        cmd937.Parameters.AddWithValue("@inv", dataGridView6.Rows[i].Cells[0].Value.ToString());
                        cmd937.Parameters.AddWithValue("@dates", dataGridView6.Rows[i].Cells[1].Value.ToString());
                        cmd937.Parameters.AddWithValue("@kitchen", dataGridView6.Rows[i].Cells[4].Value.ToString());
                        try
                        {

                            conn937.Open();
                            cmd937.ExecuteNonQuery();

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok2");

                        }
                        conn937.Close();
                    }

                    else if (dataGridView6.Rows[i].Cells[3].Value.ToString() == "aa" && dataGridView6.Rows[i].Cells[4].Value.ToString() == "aa" && dataGridView6.Rows[i].Cells[6].Value.ToString() == "Dine In")
                    {
                        // Full bill for Dine In: same switch on label39 as the branch above, but
                        // only lines whose dep is 'Dine In' are printed.
                        if (label39 == "off")
                        {
                            SQLiteConnection constring94453 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                            // The added dep = 'Dine In' filter is what sets this bill apart from
                            // the one printed for other departments.
                            SQLiteDataAdapter cmdpreview94453out = new SQLiteDataAdapter("SELECT * FROM reports WHERE (delet IS NULL OR delet != 'true') and Invoice = @invoice AND substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2) = substr(@dates,7,4) || '-' || substr(@dates,4,2) || '-' || substr(@dates,1,2) AND dep = 'Dine In';", constring94453);
                            cmdpreview94453out.SelectCommand.Parameters.AddWithValue("@invoice", dataGridView6.Rows[i].Cells[0].Value.ToString());
                            cmdpreview94453out.SelectCommand.Parameters.AddWithValue("@dates", dataGridView6.Rows[i].Cells[1].Value.ToString());
                            SQLiteDataAdapter cmd94453 = new SQLiteDataAdapter("SELECT * FROM settings;", constring94453);
                            DataSet2 falcao94453 = new DataSet2();
                            try
                            {
                                cmdpreview94453out.Fill(falcao94453, "DataTable1");
                                cmd94453.Fill(falcao94453, "DataTable2");
                                constring94453.Open();
                                Microsoft.Reporting.WinForms.ReportDataSource rptDataSource9443453 = new Microsoft.Reporting.WinForms.ReportDataSource("DataSet1", falcao94453.Tables[0]);
                                Microsoft.Reporting.WinForms.ReportDataSource rptDataSource94st453 = new Microsoft.Reporting.WinForms.ReportDataSource("DataSet2", falcao94453.Tables[1]);
                                LocalReport localReport94453 = new LocalReport
                                {
                                    ReportEmbeddedResource = reportViewer5.LocalReport.ReportEmbeddedResource
                                };
                                localReport94453.DataSources.Add(rptDataSource94st453);
                                localReport94453.DataSources.Add(rptDataSource9443453);

                                PrintToPrinter(localReport94453);

                                //raport
                                reportViewer5.LocalReport.DataSources.Clear();
                                reportViewer5.LocalReport.DataSources.Add(rptDataSource94st453);
                                reportViewer5.LocalReport.DataSources.Add(rptDataSource9443453);
                                reportViewer5.RefreshReport();
                            }

                            catch (Exception wwww)
                            {

                                MessageBox.Show(wwww.Message, "YV33");
                                constring94453.Close();
                                continue;

                            }
                            constring94453.Close();
                        }
                        if (label39 == "on")
                        {
                            SQLiteConnection constring944 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                            // The interpolated Environment.NewLine values only add line breaks
                            // inside the SQL text and do not change the query. The dates are
                            // compared as rearranged text without date().
                            SQLiteDataAdapter cmdpreview944out = new SQLiteDataAdapter($@"SELECT * 
                            FROM reports
                            WHERE (delet IS NULL OR delet != 'true') and Invoice = @invoice
                            AND({Environment.NewLine}                                substr(Dates, 7, 4) || '-' || substr(Dates, 4, 2) || '-' || substr(Dates, 1, 2)
                            ){Environment.NewLine}                            =
                            ({Environment.NewLine}                                substr(@dates, 7, 4) || '-' ||
                                substr(@dates, 4, 2) || '-' ||
                                substr(@dates, 1, 2)
                            )
                            AND dep = 'Dine In'; ", constring944);
                            cmdpreview944out.SelectCommand.Parameters.AddWithValue("@invoice", dataGridView6.Rows[i].Cells[0].Value.ToString());
                            cmdpreview944out.SelectCommand.Parameters.AddWithValue("@dates", dataGridView6.Rows[i].Cells[1].Value.ToString());
                            SQLiteDataAdapter cmd944 = new SQLiteDataAdapter("SELECT * FROM settings;", constring944);
                            DataSet2 falcao944 = new DataSet2();
                            try
                            {
                                cmdpreview944out.Fill(falcao944, "DataTable1");
                                cmd944.Fill(falcao944, "DataTable2");
                                constring944.Open();
                                Microsoft.Reporting.WinForms.ReportDataSource rptDataSource944 = new Microsoft.Reporting.WinForms.ReportDataSource("DataSet1", falcao944.Tables[0]);
                                Microsoft.Reporting.WinForms.ReportDataSource rptDataSource944st = new Microsoft.Reporting.WinForms.ReportDataSource("DataSet2", falcao944.Tables[1]);
                                LocalReport localReport944 = new LocalReport
                                {
                                    ReportEmbeddedResource = reportViewer4.LocalReport.ReportEmbeddedResource
                                };
                                localReport944.DataSources.Add(rptDataSource944st);
                                localReport944.DataSources.Add(rptDataSource944);

                                PrintToPrinter(localReport944);

                            }

                            catch (Exception f)
                            {

                                MessageBox.Show(f.Message, "YV34");
                                constring944.Close();
                                continue;

                            }
                            constring944.Close();
                        }
                        SQLiteConnection conn9372 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // Unlike the delete for other departments, this one passes both sides
                        // through date(). A stored date that date() cannot parse therefore never
                        // matches, and that queue row is not removed.
                        SQLiteCommand cmd9372 = new SQLiteCommand("DELETE FROM clientbill WHERE inv = @inv AND date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) = date(substr(@dates,7,4) || '-' || substr(@dates,4,2) || '-' || substr(@dates,1,2)) AND kitchen = @kitchen", conn9372);
                        cmd9372.Parameters.AddWithValue("@inv", dataGridView6.Rows[i].Cells[0].Value.ToString());
                        cmd9372.Parameters.AddWithValue("@dates", dataGridView6.Rows[i].Cells[1].Value.ToString());
                        cmd9372.Parameters.AddWithValue("@kitchen", dataGridView6.Rows[i].Cells[4].Value.ToString());
                        try
                        {

                            conn9372.Open();
                            cmd9372.ExecuteNonQuery();

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok2");

                        }
                        conn9372.Close();
                    }
                }
            }
            }
            finally
            {
                // Cleared whether the tick ends normally or by an exception, so later ticks can
                // run.
                timer3Busy = false;
            }



        }
    }
}
