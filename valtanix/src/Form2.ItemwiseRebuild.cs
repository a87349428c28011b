/*
 * Rebuilds the stored per-item daily sales summary (itemwise2) and the per-date rounding record
 * (roundingof) for the day in dateTimePicker3, and hosts the main form's menu and button handlers
 * that open report and tool windows. loaitem does its database work on a thread-pool task: it
 * clears both tables for the date and reads the distinct items sold that day from reports. For
 * each item it totals quantity and value per rate and adds tax where needed. It writes one
 * itemwise2 row per item and finally removes duplicate item rows for the date. Most report
 * handlers call loaitem before opening their form. loaitem returns as soon as the task is started,
 * so each form opens while the rebuild may still be running.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Newtonsoft.Json;
using ZXing.Common;
namespace valtanix
{
    public partial class Form2 : Form
    {
        public void loaitem()
        {
            // The same timestamp pair (update, uptime) is written to every row inserted during
            // this rebuild.
            DateTime timenow = DateTime.Now;
            BusinessDateManager businessDateManager = new BusinessDateManager();
            // The business date from BusinessDateManager, not the picker date, goes into the
            // updates column.
            string update = businessDateManager.GetBusinessDate().ToString("dd-MM-yyyy");
            // 12-hour clock text with an AM/PM marker, such as "hh:mm:ss PM".
            var uptime = timenow.ToString("hh:mm:ss tt");
            Task.Run(() =>
            {
                try
                {
                    // Every date comparison in this method rearranges dd-MM-yyyy text into
                    // yyyy-MM-dd with substr so SQLite's date() can parse both sides. The offsets
                    // (7,4 for year, 4,2 for month, 1,2 for day) assume the picker text and the
                    // stored datesa/Dates values all use that dd-MM-yyyy layout.
                    using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                    using (SQLiteCommand cmdd = new SQLiteCommand("DELETE FROM itemwise2 WHERE date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", con))
                    {
                        cmdd.Parameters.AddWithValue("@date", dateTimePicker3.Text);
                        con.Open();
                        cmdd.ExecuteNonQuery();
                    }
                    using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                    using (SQLiteCommand cmddcs = new SQLiteCommand("DELETE FROM roundingof WHERE date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", con))
                    {
                        cmddcs.Parameters.AddWithValue("@date", dateTimePicker3.Text);
                        con.Open();
                        cmddcs.ExecuteNonQuery();
                    }
                    DataTable dbdata1 = new DataTable();
                    // Lists each distinct item name (particulars) in non-deleted report rows for
                    // the date; these names drive the per-item loop.
                    using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                    using (SQLiteCommand cmd = new SQLiteCommand(@"SELECT particulars
                        FROM reports
                        WHERE (delet IS NULL OR delet != 'true') and date(substr(Dates, 7, 4) || '-' || substr(Dates, 4, 2) || '-' || substr(Dates, 1, 2))
                        =
                        date(substr(@date, 7, 4) || '-' || substr(@date, 4, 2) || '-' || substr(@date, 1, 2))
                        GROUP BY particulars
                        HAVING COUNT(*) >= 1; ", con))
                    using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd))
                    {
                        cmd.Parameters.AddWithValue("@date", dateTimePicker3.Text);
                        adapter.Fill(dbdata1);
                    }
                    // The loop below reads item names back from dataGridView17, so the list must
                    // be bound to that grid before the loop starts.
                    qr(() =>
                    {
                        dataGridView17.DataSource = dbdata1;
                        dataGridView17.Refresh();
                    });

                    for (int i = 0; i < dataGridView17.Rows.Count; i++)
                    {

                        // A row with an empty or null name cell is skipped and produces no
                        // itemwise2 row.
                        string items = dataGridView17.Rows[i].Cells[0].Value?.ToString();
                        if (string.IsNullOrEmpty(items))
                            continue;
                        DataTable dbdata = new DataTable();
                        // Groups by particulars and itemrate, so one item yields one row per
                        // distinct rate. Example: 2 sold at 50 and 1 at 60 gives rows (qty 2,
                        // value 50, total 100) and (qty 1, value 60, total 60). Columns land in
                        // grid cells 0 to 3 as particulars, qty, value, total.
                        using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                        using (SQLiteCommand cmd = new SQLiteCommand(@"SELECT 
                                particulars,
                                SUM(quantity) AS qty,
                                itemrate AS value,
                                SUM(quantity * itemrate) AS total
                            FROM reports
                            WHERE (delet IS NULL OR delet != 'true') and 
                                date(substr(Dates, 7, 4) || '-' || substr(Dates, 4, 2) || '-' || substr(Dates, 1, 2))
                                = date(substr(@date, 7, 4) || '-' || substr(@date, 4, 2) || '-' || substr(@date, 1, 2))
                                AND particulars = @item
                            GROUP BY particulars, itemrate
                            HAVING COUNT(*) >= 1; ", con))
                        using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd))
                        {
                            cmd.Parameters.AddWithValue("@date", dateTimePicker3.Text);
                            cmd.Parameters.AddWithValue("@item", items);
                            adapter.Fill(dbdata);
                        }
                        qr(() =>
                        {
                            dataGridView5.DataSource = dbdata;
                            dataGridView5.Refresh();
                        });
                        // If the item is missing from items, tax stays "0" and gstype stays "",
                        // which routes every rate row to the non-Exclude branch below.
                        string tax = "0", gstype = "";
                        using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                        {

                            con.Open();
                            using (SQLiteCommand cmd = new SQLiteCommand("select tax,gsttype from items where (delet IS NULL OR delet != 'true') and Nameas = @item;", con))
                            {
                                cmd.Parameters.AddWithValue("@item", items);
                                using (SQLiteDataReader reader = cmd.ExecuteReader())
                                {
                                    if (reader.Read())
                                    {
                                        tax = reader["tax"].ToString();
                                        gstype = reader["gsttype"].ToString();
                                    }
                                }
                            }
                        }
                        string increaa = "0", decraa = "0";
                        using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                        {
                            con.Open();
                            using (SQLiteCommand cmd = new SQLiteCommand(@"SELECT increa, decra FROM roundingof WHERE date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", con))
                            {
                                cmd.Parameters.AddWithValue("@date", dateTimePicker3.Text);
                                using (SQLiteDataReader reader = cmd.ExecuteReader())
                                {
                                    if (reader.Read())
                                    {
                                        increaa = reader["increa"].ToString();
                                        decraa = reader["decra"].ToString();
                                    }
                                }
                            }
                        }

                        // Per invoice and date on the chosen day, takes only the first report row
                        // (RowNum = 1), computes amt minus billamount, and sums positive and
                        // negative differences into separate columns. Example: a difference of 3
                        // adds 3 to TotalPositiveDifference, and -2 adds 2 to
                        // TotalNegativeDifference. The query does not use the current item, so
                        // each loop pass gets the same result.
                        DataTable dbdataz = new DataTable();
                        using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                        using (SQLiteCommand cmd = new SQLiteCommand(@"WITH DuplicateRows AS (
                                SELECT 
                                    Invoice, 
                                    Dates, 
                                    COUNT(*) AS RowCount
                                FROM reports where (delet IS NULL OR delet != 'true')
                                GROUP BY Invoice, Dates
                                HAVING COUNT(*) >= 1
                            ), 

                            RankedRows AS (
                                SELECT 
                                    r.Invoice,
                                    r.Dates,
                                    r.amt,
                                    r.billamount,
                                    (r.amt - r.billamount) AS Difference,
                                    ROW_NUMBER() OVER (
                                        PARTITION BY r.Invoice, r.Dates 
                                        ORDER BY r.Invoice
                                    ) AS RowNum
                                FROM reports r 
                                JOIN DuplicateRows d 
                                    ON r.Invoice = d.Invoice 
                                    AND r.Dates = d.Dates 
                                WHERE (r.delet IS NULL OR r.delet != 'true') and
                                    (substr(r.Dates,7,4) || '-' || substr(r.Dates,4,2) || '-' || substr(r.Dates,1,2))
                                    =
                                    (substr(@date1,7,4) || '-' || substr(@date1,4,2) || '-' || substr(@date1,1,2))
                            )

                            SELECT 
                                Invoice,
                                Dates,
                                SUM(CASE WHEN Difference > 0 THEN Difference ELSE 0 END) AS TotalPositiveDifference,
                                SUM(CASE WHEN Difference < 0 THEN ABS(Difference) ELSE 0 END) AS TotalNegativeDifference
                            FROM RankedRows 
                            WHERE RowNum = 1 
                            GROUP BY Invoice, Dates;", con))
                        using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd))
                        {
                            cmd.Parameters.AddWithValue("@date1", dateTimePicker3.Text);
                            adapter.Fill(dbdataz);
                        }
                        // The invoice differences are bound to dataGridView19 before rouof runs.
                        qr(() =>
                        {
                            dataGridView19.DataSource = dbdataz;
                            dataGridView19.Refresh();
                        });
                        // rouinv and roudec, stored just below, are read only after rouof has run
                        // and dataGridView19 holds the day's invoice differences.
                        rouof();
                        using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                        {
                            con.Open();
                            if (increaa == "0" && decraa == "0")
                            {
                                using (SQLiteCommand cm = new SQLiteCommand("insert into roundingof (datesa,increa,decra,updates,uptimes) values (@date,@inc,@dec,@update,@uptime);", con))
                                {
                                    cm.Parameters.AddWithValue("@date", dateTimePicker3.Text);
                                    cm.Parameters.AddWithValue("@inc", rouinv);
                                    cm.Parameters.AddWithValue("@dec", roudec);
                                    cm.Parameters.AddWithValue("@update", update);
                                    cm.Parameters.AddWithValue("@uptime", uptime);
                                    cm.ExecuteNonQuery();
                                }
                            }
                            else
                            {
                                // Update path: overwrites increa and decra for the date with the
                                // current rouinv and roudec and refreshes the update timestamp.
                                using (SQLiteCommand cm = new SQLiteCommand(@"UPDATE roundingof SET decra = @dec, increa = @inc, updates = @update, uptimes = @uptime WHERE date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", con))
                                {
                                    cm.Parameters.AddWithValue("@dec", roudec);
                                    cm.Parameters.AddWithValue("@inc", rouinv);
                                    cm.Parameters.AddWithValue("@update", update);
                                    cm.Parameters.AddWithValue("@uptime", uptime);
                                    cm.Parameters.AddWithValue("@date", dateTimePicker3.Text);
                                    cm.ExecuteNonQuery();
                                }
                            }
                        }
                        // Builds dataGridView18 as one (quantity, amount) row per rate row in
                        // dataGridView5, skipping rows with any null cell.
                        qr(() =>
                        {
                            dataGridView18.Rows.Clear();
                            for (int f = 0; f < dataGridView5.Rows.Count; f++)
                            {
                                if (dataGridView5.Rows[f].Cells[0].Value != null &&
                                        dataGridView5.Rows[f].Cells[1].Value != null &&
                                        dataGridView5.Rows[f].Cells[2].Value != null &&
                                        dataGridView5.Rows[f].Cells[3].Value != null)
                                {

                                    // "Exclude" items get tax added on top: rate × tax / 100 × qty
                                    // + total, then rounded. Example: rate 100, tax 5, qty 2,
                                    // total 200 gives 5, then 10, then 210.
                                    if (gstype == "Exclude")
                                    {
                                        double calculated = Convert.ToDouble(dataGridView5.Rows[f].Cells[2].Value.ToString()) * Convert.ToDouble(tax) / 100;
                                        calculated = Convert.ToDouble(calculated.ToString());
                                        calculated = Convert.ToDouble(calculated.ToString()) * Convert.ToDouble(dataGridView5.Rows[f].Cells[1].Value.ToString());
                                        calculated = Math.Round(Convert.ToDouble(calculated.ToString()) + Convert.ToDouble(dataGridView5.Rows[f].Cells[3].Value.ToString()));
                                        string amts = calculated.ToString();
                                        dataGridView18.Rows.Add(dataGridView5.Rows[f].Cells[1].Value.ToString(), amts);
                                    }
                                    else
                                    {
                                        // For any other gsttype the stored total is used as is,
                                        // only rounded to a whole number.
                                        double calculated = Math.Round(Convert.ToDouble(dataGridView5.Rows[f].Cells[3].Value.ToString()));
                                        string amts = calculated.ToString();
                                        dataGridView18.Rows.Add(dataGridView5.Rows[f].Cells[1].Value.ToString(), amts);
                                    }
                                }
                            }
                        });

                        // qty and amt are captured by the closure below and summed over all rows
                        // of dataGridView18 for the current item.
                        double qty = 0, amt = 0;
                        qr(() =>
                        {
                            for (int f = 0; f < dataGridView18.Rows.Count; f++)
                            {
                                if (dataGridView18.Rows[f].Cells[0].Value != null &&
                                    dataGridView18.Rows[f].Cells[1].Value != null)
                                {
                                    // double.Parse uses the current culture, so the cell text must
                                    // be numeric in that culture.
                                    qty += double.Parse(dataGridView18.Rows[f].Cells[0].Value.ToString());
                                    amt += double.Parse(dataGridView18.Rows[f].Cells[1].Value.ToString());
                                }

                            }
                        });
                        // Totals are rounded to whole numbers and stored as text.
                        string qtysa = Math.Round(qty).ToString();
                        string amtsa = Math.Round(amt).ToString();
                        using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                        {
                            con.Open();
                            // The same rounded amount goes into both amounts and gstamt, so for
                            // "Exclude" items both already include tax.
                            using (SQLiteCommand cm = new SQLiteCommand("insert into itemwise2 (datesa,items,qtys,amounts,gstamt,updates,uptimes) values (@date,@item,@qty,@amt,@amt,@update,@uptime);", con))
                            {
                                cm.Parameters.AddWithValue("@date", dateTimePicker3.Text);
                                cm.Parameters.AddWithValue("@item", items);
                                cm.Parameters.AddWithValue("@qty", qtysa);
                                cm.Parameters.AddWithValue("@amt", amtsa);
                                cm.Parameters.AddWithValue("@update", update);
                                cm.Parameters.AddWithValue("@uptime", uptime);
                                cm.ExecuteNonQuery();
                            }

                        }

                    }
                    // After all items are written, keeps one itemwise2 row per item name for the
                    // date (row_num 1) and deletes the rest by rowid. Rows with equal items are
                    // ordered by items alone, so which duplicate survives is not fixed.
                    using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                    using (SQLiteCommand cmdz = new SQLiteCommand(@"WITH cte AS (
                            SELECT
                                items,
                                ROW_NUMBER() OVER(
                                    PARTITION BY items
                                    ORDER BY items
                                ) AS row_num
                            FROM itemwise2
                            WHERE
                                (substr(datesa, 7, 4) || '-' || substr(datesa, 4, 2) || '-' || substr(datesa, 1, 2))
                                =
                                (substr(@date, 7, 4) || '-' || substr(@date, 4, 2) || '-' || substr(@date, 1, 2))
                        )
                        DELETE FROM itemwise2
                        WHERE rowid IN(
                            SELECT rowid FROM cte WHERE row_num > 1
                        ); ", con))
                    {
                        // This final cleanup shares the dd-MM-yyyy substr conversion with the
                        // other queries; it compares the rearranged text directly, without date().
                        cmdz.Parameters.AddWithValue("@date", dateTimePicker3.Text);
                        con.Open();
                        cmdz.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    // Any exception ends the whole rebuild at that point. Each statement already
                    // run stays committed, because each one uses its own connection with no
                    // surrounding transaction.
                    qr(() =>
                    {
                        MessageBox.Show(ex.Message, "Error");
                    });
                }
            });

        }
        /// <summary>
        /// Keeps a single Form89 instance: closing is cancelled and the form is hidden, so later
        /// clicks show the same instance again. A new instance is made only if the field is null or
        /// the form was disposed.
        /// </summary>
        private void guna2GradientButton7_Click(object sender, EventArgs e)
        {
            if (f89 == null || f89.IsDisposed)
            {
                f89 = new Form89();
                f89.TopMost = true;
                f89.FormClosing += (s, ev) => { ev.Cancel = true; f89.Hide(); };
                f89.Show();
            }
            else
            {
                f89.Show();
                f89.BringToFront();
            }
        }


        private void creditClientToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Starts the background rebuild, then either raises an open form whose Name is "Form55" or
        /// creates a new one.
        /// </summary>
        private void roomWiseSaleReportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            loaitem();
            Form frl = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Name == "Form55");
            if (frl != null)
            {
                frl.TopMost = true;
            }
            else
            {
                Form55 form = new Form55();
                form.TopMost = true;
                form.Show();
            }
        }

        /// <summary>
        /// Loads non-deleted items into DataTable1 and settings into DataTable2 of a DataSet3,
        /// binds tables 0 and 1 to the report's DataSet1 and DataSet2 sources, and prints with
        /// reportViewer3's embedded report definition. The adapter Fill calls run before the try
        /// block, so their exceptions are not caught here.
        /// </summary>
        private void printMenuToolStripMenuItem_Click(object sender, EventArgs e)
        {

            SQLiteConnection cn = new SQLiteConnection(DatabaseConfig.ConnectionString);
            string squ = " select *  from items where (delet IS NULL OR delet != 'true');";
            SQLiteDataAdapter da2 = new SQLiteDataAdapter(squ, cn);
            SQLiteDataAdapter dat = new SQLiteDataAdapter("SELECT * FROM settings;", cn);
            DataSet3 ds = new DataSet3();
            da2.Fill(ds, "DataTable1");
            dat.Fill(ds, "DataTable2");

            try
            {
                cn.Open();

                ReportDataSource source = new ReportDataSource("DataSet1", ds.Tables[0]);
                ReportDataSource source2 = new ReportDataSource("DataSet2", ds.Tables[1]);
                LocalReport report = new LocalReport();

                report.DataSources.Add(source);
                report.DataSources.Add(source2);

                // Reusing the viewer's ReportEmbeddedResource makes the printed layout match the
                // one configured on reportViewer3.
                report.ReportEmbeddedResource = this.reportViewer3.LocalReport.ReportEmbeddedResource;

                PrintToPrinter(report);

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
            cn.Close();
        }

        /// <summary>
        /// The itemty flag picks the report form: "on" opens Form22 and "off" opens Form19; any
        /// other value opens nothing after the rebuild starts.
        /// </summary>
        private void dailyItemWiseSaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loaitem();
            if (itemty == "on")
            {
                Form22 form = new Form22();
                form.TopMost = true;

                form.Show();
            }
            if (itemty == "off")
            {
                Form19 form = new Form19();
                form.TopMost = true;

                form.Show();
            }

        }

        private void expenditureAccountWiseReportsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loaitem();
            Form23 form = new Form23();
            form.TopMost = true;

            form.Show();
        }

        private void paymentModeWiseReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loaitem();
            Form26 form = new Form26();
            form.TopMost = true;

            form.Show();
        }


        /// <summary>
        /// With sales "on", every click creates a new Form32. With "off", an open Form31 is raised
        /// instead of creating another.
        /// </summary>
        private void saleToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (sales == "on")
            {
                Form32 form = new Form32();
                form.TopMost = true;

                form.Show();
            }
            if (sales == "off")
            {
                Form frm = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Name == "Form31");
                if (frm != null)
                {
                    frm.TopMost = true;
                }
                else
                {
                    Form31 form = new Form31();
                    form.TopMost = true;
                    form.Show();
                }
            }
        }

        /// <summary>
        /// Single-instance lookup by form Name: an open Form29 is raised, otherwise a new one is
        /// shown.
        /// </summary>
        private void tagStickerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Name == "Form29");
            if (frm != null)
            {
                frm.TopMost = true;
            }
            else
            {
                Form29 form = new Form29();
                form.TopMost = true;
                form.Show();
            }
        }

        private void billWiseReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loaitem();
            Form27 form = new Form27();
            form.TopMost = true;
            form.Show();
        }

        private void billWiseDiscountReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form28 f = new Form28();
            f.TopMost = true;
            f.Show();
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void button1_Click_1(object sender, EventArgs e)
        {

        }

        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void staffToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same single-instance pattern for Form58.
        /// </summary>
        private void pictureBox19_Click(object sender, EventArgs e)
        {

            Form frm = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Name == "Form58");
            if (frm != null)
            {
                frm.TopMost = true;
            }
            else
            {
                Form58 form = new Form58();
                form.TopMost = true;
                form.Show();
            }
        }

        private void expenditureReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loaitem();
            Form21 form = new Form21();
            form.TopMost = true;

            form.Show();
        }


        /// <summary>
        /// An open Form15 is maximized and raised. Otherwise a new one opens modally with
        /// ShowDialog, which blocks this handler until that form closes.
        /// </summary>
        private void guna2GradientButton4_Click(object sender, EventArgs e)
        {
            Form frn = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Name == "Form15");
            if (frn != null)
            {
                frn.WindowState = FormWindowState.Maximized;
                frn.TopMost = true;
            }
            else
            {
                Form15 form = new Form15();
                form.TopMost = true;

                form.ShowDialog();
            }
        }

        /// <summary>
        /// Starts a rebuild on every close attempt. A label17 value other than "0" is treated as
        /// open dine-in bills: a warning is shown and the close is cancelled when it returns OK.
        /// </summary>
        private async void Form2_FormClosing(object sender, FormClosingEventArgs e)
        {
            loaitem();
            if (label17 != "0")
            {
                if (MessageBox.Show("Clear All Bills IN Dine-In.", "Fenrarex FC", MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    e.Cancel = true;
                }
            }
            else
            {

                // Reads paths and onf from settings into label9 and label10; if several settings
                // rows exist, the last row read wins.
                SQLiteConnection cn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                SQLiteCommand cmd = new SQLiteCommand("SELECT paths,onf FROM settings;", cn);
                try
                {
                    cn.Open();
                    SQLiteDataReader rd = cmd.ExecuteReader();
                    while (rd.Read())
                    {
                        label9 = rd["paths"].ToString();
                        label10 = rd["onf"].ToString();
                    }
                }
                catch (Exception ex)
                {

                    MessageBox.Show(ex.Message);
                }
                cn.Close();
                // Environment.Exit ends the process at once, including the thread-pool task
                // started by loaitem above, whatever stage it has reached.
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, then lets the
        /// base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
