/*
 * Saves a dine-in bill from the form's item grid into the local SQLite tables as a cash sale and
 * prints it. guna2GradientButton3_Click runs as one long sequence: it takes a new invoice number
 * on a first save, undoes an edited bill's earlier effects (itemwiseback reverses the day's
 * itemwise totals line by line), writes report, kitchen-order and stock rows for each grid line,
 * merges repeated items, recomputes tax, updates the day's CASH total and bills row, prints
 * kitchen and bill slips, and closes the form. The steps share state through form fields such as
 * textBox2, kot, koin, billamt and the label fields, so their order matters.
 */
using Microsoft.Reporting.WinForms;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using QRCoder;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Media;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form41 : Form
    {
        /// <summary>
        /// Runs the whole save on a click. Apart from the invoice-number step, which uses a
        /// transaction, each statement gets its own connection, is opened, run and closed on its
        /// own, and commits by itself. Most failures show a message box and the method carries on
        /// with the next step. Failures in the kot reads, the kotnum insert and the payment-type
        /// update are caught with no message at all. Only a failure while taking the invoice number
        /// returns early. That return also skips the form reset and Close at the bottom.
        /// </summary>
        private void guna2GradientButton3_Click(object sender, EventArgs e)
        {
            // Runs before anything reads dateTimePicker1.Text. Every date filter below slices that
            // text at fixed character positions: characters 1 to 2 as day, 4 to 5 as month and 7
            // to 10 as year. It then rebuilds them as year-month-day so SQLite's date() can
            // compare dates instead of raw text. Text laid out differently gives date() nothing
            // valid, and the filters then match no rows.
            SetIndianDateFormat();

            // The click sound and the console beep are separate switches. buttonsound runs when
            // systemtype is exactly "on", and Console.Beep runs when bepso is exactly "on". Both
            // happen before the empty-bill check, so they sound even when no items were entered.
            if (systemtype == "on")
            {
                buttonsound();
            }

            // label27 holds hours and minutes with AM or PM and is written into each new reports
            // row as times. prontime, on the next line, adds seconds and is what the updates and
            // uptimes columns get throughout the save.
            label27.Text = DateTime.Now.ToString("hh:mm tt");

            string prontime = DateTime.Now.ToString("hh:mm:ss tt");

            if (bepso == "on")
            {
                Console.Beep();
            }

            // Only the exact text "0" in label22 counts as an empty bill. Any other text, even a
            // blank, goes on to the save. On the warning path nothing is written, but the reset
            // block after this if/else still runs and closes the form.
            if (label22.Text == "0")
            {
                MessageBox.Show("Please Enter Items.", "Fenrarex FC", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // bill no

                if (first == "first")
                {
                    // A number is allocated only when first is "first". Later saves of the same
                    // bill keep the textBox2 value set at that time. With bicou "on", numbering
                    // continues from the highest invs in the whole inv table, whatever its date.
                    // Otherwise only inv rows dated on or after the picked day count, so the
                    // number falls back to 1 when there are none.
                    if (bicou == "on")
                    {
                        using (SQLiteConnection invConn = new SQLiteConnection(DatabaseConfig.ConnectionString))
                        {
                            invConn.Open();
                            // The read of the top number and the insert of the next one share this
                            // transaction. They are committed together, or both rolled back by the
                            // catch below, so inv never keeps a half-finished step from this
                            // connection.
                            using (SQLiteTransaction transaction = invConn.BeginTransaction())
                            {
                                try
                                {
                                    string invoiceQuery = "SELECT invs FROM inv ORDER BY invs DESC LIMIT 1;";
                                    SQLiteCommand invoiceCommand = new SQLiteCommand(invoiceQuery, invConn, transaction);
                                    // ExecuteScalar returns null when the query finds no row,
                                    // which sends control to the branch that starts at "1". A NULL
                                    // stored in invs comes back as DBNull instead, and
                                    // Convert.ToInt32 turns that into 0, giving 1 as well.
                                    object result = invoiceCommand.ExecuteScalar();

                                    if (result != null)
                                    {
                                        // The next invoice number is the stored top plus one.
                                        // Example: a top invs of 41 gives 42, which goes into
                                        // bilclabel3 as "42" and is inserted with the picked date
                                        // text. The next save then sees 42 as the new top.
                                        int existingInvoiceNumber = Convert.ToInt32(result);
                                        int newInvoiceNumber = existingInvoiceNumber + 1;

                                        bilclabel3 = newInvoiceNumber.ToString();

                                        string insertQuery = "INSERT INTO inv (invs, datesa) VALUES (@newInvoiceNumber, @datesa);";
                                        SQLiteCommand insertCommand = new SQLiteCommand(insertQuery, invConn, transaction);
                                        insertCommand.Parameters.AddWithValue("@newInvoiceNumber", bilclabel3);
                                        insertCommand.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                        insertCommand.ExecuteNonQuery();
                                    }
                                    else
                                    {
                                        // With no earlier invoice, the bill becomes number 1. It
                                        // is still inserted into inv so the next save can continue
                                        // from it.
                                        bilclabel3 = "1";

                                        string insertQuery = "INSERT INTO inv (invs, datesa) VALUES (@newInvoiceNumber, @datesa);";
                                        SQLiteCommand insertCommand = new SQLiteCommand(insertQuery, invConn, transaction);
                                        insertCommand.Parameters.AddWithValue("@newInvoiceNumber", bilclabel3);
                                        insertCommand.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                        insertCommand.ExecuteNonQuery();
                                    }

                                    transaction.Commit();
                                }
                                catch (Exception ex)
                                {
                                    // Rolling back removes this connection's uncommitted insert,
                                    // so inv keeps its previous top number. bilclabel3 may already
                                    // hold the new number by this point, but textBox2 is not
                                    // updated because the method returns before reaching it.
                                    transaction.Rollback();
                                    // A failure here is shown and the save stops.
                                    Console.WriteLine(ex.Message);
                                    MessageBox.Show(ex.Message);
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        using (SQLiteConnection invConn = new SQLiteConnection(DatabaseConfig.ConnectionString))
                        {
                            invConn.Open();
                            using (SQLiteTransaction transaction = invConn.BeginTransaction())
                            {
                                try
                                {
                                    // Counts only inv rows dated on or after the picked day. The
                                    // datesa column and the @date parameter are both rebuilt from
                                    // their day, month and year positions before date() compares
                                    // them. Example: if the highest invs among rows from that day
                                    // onward is 17, the new invoice is 18, whatever larger numbers
                                    // older rows hold.
                                    string invoiceQuery = "SELECT invs FROM inv where date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) >= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2))  ORDER BY invs DESC LIMIT 1;";
                                    SQLiteCommand invoiceCommand = new SQLiteCommand(invoiceQuery, invConn, transaction);
                                    invoiceCommand.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                                    object result = invoiceCommand.ExecuteScalar();

                                    if (result != null)
                                    {
                                        int existingInvoiceNumber = Convert.ToInt32(result);
                                        int newInvoiceNumber = existingInvoiceNumber + 1;

                                        bilclabel3 = newInvoiceNumber.ToString();

                                        string insertQuery = "INSERT INTO inv (invs, datesa) VALUES (@newInvoiceNumber, @datesa);";
                                        SQLiteCommand insertCommand = new SQLiteCommand(insertQuery, invConn, transaction);
                                        insertCommand.Parameters.AddWithValue("@newInvoiceNumber", bilclabel3);
                                        insertCommand.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                        insertCommand.ExecuteNonQuery();
                                    }
                                    else
                                    {
                                        bilclabel3 = "1";

                                        string insertQuery = "INSERT INTO inv (invs, datesa) VALUES (@newInvoiceNumber, @datesa);";
                                        SQLiteCommand insertCommand = new SQLiteCommand(insertQuery, invConn, transaction);
                                        insertCommand.Parameters.AddWithValue("@newInvoiceNumber", bilclabel3);
                                        insertCommand.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                        insertCommand.ExecuteNonQuery();
                                    }

                                    transaction.Commit();
                                }
                                catch (Exception ex)
                                {
                                    // Same rollback and early return as the branch above. The
                                    // message shows the exception text, and nothing after this
                                    // point runs for this click.
                                    transaction.Rollback();
                                    Console.WriteLine(ex.Message);
                                    MessageBox.Show(ex.Message);
                                    return;
                                }
                            }
                        }
                    }

                    // From here on, textBox2 is the invoice key. Every query and insert below
                    // filters on it or writes it, together with the picked date text.
                    textBox2 = bilclabel3;
                }

                //amount

                if (label58 == "0")
                {
                    // label58 holds the payable amount. When it is still "0", it takes label7's
                    // text rounded by Math.Round, which by default rounds a half to the nearest
                    // even number. Examples: 199.5 gives 200, 198.5 gives 198 and 199.4 gives 199.
                    // A label58 already set elsewhere is kept as it is.
                    label58 = this.label7.Text;
                    label58 = Math.Round(Convert.ToDouble(label58)).ToString();
                }

                // billamt starts at "0" on every save. It only changes when the reports query
                // below finds a live line of this invoice, so amounttotal includes an earlier
                // amount only in that case.
                this.billamt = "0";

                SQLiteConnection conn;
                SQLiteCommand cmd;

                // edit

                if (type == "Edit")
                {
                    // mark the bill's report rows deleted

                    conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    // Soft-deletes the bill's live report lines for the picked day by setting
                    // delet to 'true' and PendingUpload to '1'. The >= and <= pair on the same
                    // date amounts to an equality. Because these rows are now deleted, the kot and
                    // billamount query further down finds none of them. billamt therefore stays
                    // "0", and an edited bill is rebuilt from the current grid alone.
                    cmd = new SQLiteCommand("UPDATE reports SET delet = 'true', PendingUpload = '1' WHERE Invoice = @inv AND (delet IS NULL OR delet != 'true') and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) >= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) AND date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) <= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", conn);
                    cmd.Parameters.AddWithValue("@inv", this.textBox2);
                    cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                    try
                    {
                        conn.Open();
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ok5");
                    }
                    conn.Close();

                    // update the bills is deleted
                    conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    // Removes, rather than flags, the invoice's kitchen-order rows for that day.
                    // The insert loops below write them again from the grid under the new koin.
                    cmd = new SQLiteCommand("delete from kotsbills where inv = @inv and date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", conn);
                    cmd.Parameters.AddWithValue("@inv", this.textBox2);
                    cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                    try
                    {
                        conn.Open();
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ok5");
                    }
                    conn.Close();

                    // update the bills is deleted
                    conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    // Removes the invoice's bills row for the day. The save inserts a fresh one
                    // near the end with the current label58 amount, so the edited bill ends with a
                    // row for the new total.
                    cmd = new SQLiteCommand("delete from bills where billno = @inv and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) >= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) <= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", conn);
                    cmd.Parameters.AddWithValue("@inv", this.textBox2);
                    cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                    try
                    {
                        conn.Open();
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ok5");
                    }
                    conn.Close();

                    // update the bills is deleted
                    conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    // Removes the invoice's statment rows dated that day. Like the steps above,
                    // any error is shown with its own caption and the next step still runs.
                    cmd = new SQLiteCommand("delete from statment where billno = @inv and date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", conn);
                    cmd.Parameters.AddWithValue("@inv", this.textBox2);
                    cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                    try
                    {
                        conn.Open();
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ok5");
                    }
                    conn.Close();



                    // CLOUD

                    if (onlineserver == "on" && CheckForInternetConnection())
                    {
                        // Runs only when onlineserver is "on" and CheckForInternetConnection
                        // returns true. The connection is built from a formatted string whose
                        // catalog is servedatabse, and the same name qualifies the table in the
                        // DELETE. The bills rows for this billno on the picked day are removed
                        // there. An error is shown, and the finally block closes the connection
                        // only if it got as far as Open.
                        conn = new SQLiteConnection(string.Format("Data Source=sql-server.example,10008;Initial Catalog={0};User ID=<USER_ID>;Password=<PASSWORD>;Max Pool Size=100;MultipleActiveResultSets=True;Connect Timeout=120;", servedatabse));
                        cmd = new SQLiteCommand(string.Format("DELETE FROM [{0}].[bills] WHERE billno = @billno AND date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", servedatabse), conn);
                        cmd.Parameters.AddWithValue("@billno", this.textBox2);
                        cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);

                        try
                        {
                            if (conn.State != ConnectionState.Open)
                            {
                                conn.Open();
                            }

                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("An error occurred: " + ex.Message, "Error");
                        }
                        finally
                        {
                            if (conn.State == ConnectionState.Open)
                            {
                                conn.Close();
                            }
                        }

                        conn = new SQLiteConnection(string.Format("Data Source=sql-server.example,10008;Initial Catalog={0};User ID=<USER_ID>;Password=<PASSWORD>;Max Pool Size=100;MultipleActiveResultSets=True;Connect Timeout=120;", servedatabse));
                        // Second remote delete, for the statment rows of this billno on the same
                        // day. It has its own connection and its own error handling, so it still
                        // runs when the bills delete above failed.
                        cmd = new SQLiteCommand(string.Format("DELETE FROM [{0}].[statment] WHERE billno = @billno AND date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", servedatabse), conn);
                        cmd.Parameters.AddWithValue("@billno", this.textBox2);
                        cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);

                        try
                        {
                            if (conn.State != ConnectionState.Open)
                            {
                                conn.Open();
                            }

                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("An error occurred: " + ex.Message, "Error");
                        }
                        finally
                        {
                            if (conn.State == ConnectionState.Open)
                            {
                                conn.Close();
                            }
                        }
                    }


                    // mode update and customer
                    conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    // Takes the old bill off the day's totals for its former payment mode. On the
                    // modes row whose dates match and whose modeas equals edimode, amount drops by
                    // edivalue and bills drops by one. Example: a row at 5 bills and 2000 with
                    // edivalue 300 becomes 4 and 1700. The payment step later adds the bill to the
                    // CASH row, so an edited bill is counted there.
                    cmd = new SQLiteCommand("update modes set amount = amount - @value,bills = bills - 1,updates = @date,uptimes = @time where date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and modeas = @mode;", conn);
                    cmd.Parameters.AddWithValue("@value", Convert.ToString(edivalue));
                    cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                    cmd.Parameters.AddWithValue("@time", prontime);
                    cmd.Parameters.AddWithValue("@mode", Convert.ToString(edimode));
                    try
                    {
                        conn.Open();
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ok5");
                    }
                    conn.Close();

                    // A credit bill also lowers the customer's balance in creditcu by edivalue.
                    // The row is found by edcuid and flagged PendingUpload with the current
                    // hotelID. Example: a balance of 900 with edivalue 300 leaves 600. Other modes
                    // leave creditcu untouched.
                    if (edimode == "CREDIT")
                    {
                        conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        cmd = new SQLiteCommand("update creditcu set balance = balance - @value,updates = @date,uptimes = @time,HotelID = @hotel,PendingUpload = '1' where ID = @id;", conn);
                        cmd.Parameters.AddWithValue("@value", Convert.ToString(edivalue));
                        cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                        cmd.Parameters.AddWithValue("@time", prontime);
                        cmd.Parameters.AddWithValue("@hotel", Convert.ToString(hotelID));
                        cmd.Parameters.AddWithValue("@id", Convert.ToString(edcuid));
                        try
                        {
                            conn.Open();
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok5");
                        }
                        conn.Close();
                    }


                    // dataGridView7 holds the lines as they stood before the edit. Cells[0] is the
                    // item, Cells[1] (read into itemname1) is passed as the quantity, Cells[1] ×
                    // Cells[2] is the amount and Cells[3], the stored line amount, the gst. All
                    // four cells must be non-null, or ToString throws. Example: 2 × 150 removes
                    // 300 from that item's itemwise2 amount.
                    for (int i = 0; i < dataGridView7.Rows.Count; i++)
                    {
                        // Cells[1] feeds the itemwise2 quantity, the itemwise reversal and the
                        // restocking below. The same old quantity is therefore taken back in all
                        // three places for each line.
                        string itemname1 = dataGridView7.Rows[i].Cells[1].Value.ToString();
                        decimal amtdm = Convert.ToDecimal(dataGridView7.Rows[i].Cells[1].Value) * Convert.ToDecimal(dataGridView7.Rows[i].Cells[2].Value);
                        string amt6 = amtdm.ToString();
                        string gstamtx = dataGridView7.Rows[i].Cells[3].Value.ToString();
                        string itname1 = dataGridView7.Rows[i].Cells[0].Value.ToString();

                        // itemwise
                        conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // Subtracts the old line from the item's itemwise2 row for the day:
                        // quantity from qtys, quantity times price from amounts, and the Cells[3]
                        // value from gstamt. Example: qtys 10 and amounts 1500, with a line of 2 ×
                        // 150, leave 8 and 1200. With no matching row, nothing changes.
                        cmd = new SQLiteCommand("update itemwise2 set qtys = qtys - @qty,amounts = amounts - @amount,gstamt = gstamt - @gst,updates = @date,uptimes = @time where date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and items = @item;", conn);
                        cmd.Parameters.AddWithValue("@qty", itemname1);
                        cmd.Parameters.AddWithValue("@amount", amt6);
                        cmd.Parameters.AddWithValue("@gst", gstamtx);
                        cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                        cmd.Parameters.AddWithValue("@time", prontime);
                        cmd.Parameters.AddWithValue("@item", itname1);
                        try
                        {
                            conn.Open();
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok5");
                        }
                        conn.Close();

                        // The save below adds each line to the day's itemwise row, so the old
                        // line comes off it first.
                        itemwiseback(itemname1, gstamtx, itname1);

                        // items stock add
                        conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // Returns the old quantity to stock. This applies only to a live items row
                        // whose Nameas matches and whose stockstatus is exactly 'Stock On'; other
                        // items are left alone. The new lines are subtracted again in the insert
                        // loops, so a line that did not change ends at its starting stock.
                        cmd = new SQLiteCommand("update items set stocks = stocks + @qty, PendingUpload = '1',updates = @date,uptimes = @time where (delet IS NULL OR delet != 'true') and Nameas = @item and stockstatus = 'Stock On';", conn);
                        cmd.Parameters.AddWithValue("@qty", itemname1);
                        cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                        cmd.Parameters.AddWithValue("@time", prontime);
                        cmd.Parameters.AddWithValue("@item", itname1);

                        try
                        {
                            conn.Open();
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        conn.Close();
                    }
                }



                // main update 
                conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // Looks for a live line of this invoice on the picked day, as when items are added
                // to a bill already saved. The row taken is the one that sorts first by kot
                // descending. billamt gets its billamount and kot becomes its kot plus one.
                // Example: billamount 450 and kot 2 give billamt "450" and kot "3". With no row,
                // kot keeps its previous value. Errors here are swallowed.
                cmd = new SQLiteCommand("select * from reports where (delet IS NULL OR delet != 'true') and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) >= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) <= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and Invoice = @inv order by kot desc LIMIT 1;", conn);
                cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                cmd.Parameters.AddWithValue("@inv", this.textBox2);
                try
                {
                    conn.Open();
                    SQLiteDataReader reader;
                    reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        int kotValue;
                        // A kot that does not parse counts as 0, so the next kot is 1. A NULL
                        // column comes back as DBNull, whose text is empty. TryParse fails on
                        // that, and the same fallback applies.
                        if (!int.TryParse(reader["kot"]?.ToString(), out kotValue))
                        {
                            kotValue = 0;
                        }

                        this.billamt = reader["billamount"].ToString();

                        this.kot = (kotValue + 1).ToString();
                    }
                }
                catch (Exception ex)
                {

                }
                conn.Close();



                // kot number count


                conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // koin, the kitchen-order number written on every line of this round, is the
                // highest kots in kotnum plus one. Example: a top of 57 gives "58". With kotnum
                // empty, the loop never runs and koin keeps its earlier value. A NULL kots throws,
                // is shown, and also leaves koin unchanged.
                cmd = new SQLiteCommand("select * from kotnum order by kots desc LIMIT 1;", conn);
                try
                {
                    conn.Open();
                    SQLiteDataReader reader;
                    reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        int kotValue = Convert.ToInt32(reader["kots"]);

                        this.koin = (kotValue + 1).ToString();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                conn.Close();

                conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // Records koin in kotnum so the next save continues from it. Any error here is
                // caught without a message.
                cmd = new SQLiteCommand("insert into kotnum (kots) values (@kots);", conn);
                cmd.Parameters.AddWithValue("@kots", koin);
                try
                {
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {

                }
                conn.Close();



                //round off
                this.label7.Text = Math.Round(Convert.ToDouble(this.label7.Text)).ToString();


                // amount

                string amounttotal;

                // amounttotal is the running bill amount: the earlier billamount found above plus
                // this round's rounded label7. Example: 450 + 200 gives "650". On a first or
                // edited save billamt is "0", so it equals label7. It is written as billamount
                // into every report row of the invoice.
                amounttotal = (Convert.ToDouble(this.billamt) + Convert.ToDouble(this.label7.Text)).ToString();



                //kitchen
                if (this.label63.Text == "on")
                {

                    // The two insert loops do the same work. This one runs when label63's text is
                    // "on", also draws a QR image from label64 for every line, and matches earlier
                    // lines by date equality. The grid columns it uses are Cells[1] item name, [3]
                    // quantity, [5] rate, [6] amount, [8] kitchen, [11] note, [12] item rate and
                    // [13] per-item tax.
                    for (int i = 0; i < dataGridView2.Rows.Count; ++i)
                    {
                        // qtls, ratel and itemsl reset to "0" for each line, so a line with no
                        // earlier report row does not carry over the previous line's values. gok
                        // is not reset, so it keeps the last gst read, even from an earlier line.
                        qtls = "0";
                        ratel = "0";
                        itemsl = "0";


                        SQLiteConnection conn5 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // Reads one live report row already stored for this item on this invoice
                        // and day. On a new bill nothing matches yet. On a bill saved before, this
                        // gives the earlier quantity, rate and gst. This runs before the insert
                        // below, so this round's own line is not seen.
                        SQLiteCommand cmd5 = new SQLiteCommand("select * from reports where (delet IS NULL OR delet != 'true') and Invoice = @inv and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and particulars = @item LIMIT 1;", conn5);
                        cmd5.Parameters.AddWithValue("@inv", this.textBox2);
                        cmd5.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                        cmd5.Parameters.AddWithValue("@item", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        try
                        {
                            conn5.Open();
                            SQLiteDataReader reader5;
                            reader5 = cmd5.ExecuteReader();
                            while (reader5.Read())
                            {
                                qtls = reader5["quantity"].ToString();
                                ratel = reader5["rate"].ToString();
                                itemsl = reader5["particulars"].ToString();

                                gok = reader5["gst"].ToString();

                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        conn5.Close();

                        // gst1 is the earlier line's gst plus label50's current tax, and cgst1 is
                        // half of that. Example: gok 18 and label50 12 give gst1 30 and cgst1 15.
                        // Convert.ToDecimal throws a FormatException on text that is not a number,
                        // such as an empty gok.
                        this.gst1 = (Convert.ToDecimal(gok) + Convert.ToDecimal(this.label50.Text)).ToString();

                        this.cgst1 = (Convert.ToDecimal(gst1) / 2).ToString();

                        this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;

                        QRCodeGenerator qrGenerator = new QRCodeGenerator();
                        // Encodes label64 with QRCoder at error-correction level Q and draws it at
                        // 5 pixels per module. The image replaces pictureBox1's image and is then
                        // saved into a memory stream as JPEG bytes.
                        QRCodeData qrCodeData = qrGenerator.CreateQrCode(label64, QRCodeGenerator.ECCLevel.Q);
                        QRCode qrCode = new QRCode(qrCodeData);
                        Bitmap qrCodeImage = qrCode.GetGraphic(5);
                        this.pictureBox1.Image = qrCodeImage;

                        MemoryStream ms = new MemoryStream();
                        this.pictureBox1.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                        byte[] picture2 = ms.ToArray();


                        string notes1;
                        // Cells[11] is the line's note. "..." and an empty string both mean no
                        // note, and anything else is stored with a "[Note] : " prefix in the
                        // choices column. ToString is called on the cell directly, so the cell
                        // must not be null.
                        if (dataGridView2.Rows[i].Cells[11].Value.ToString() == "...")
                        {
                            notes1 = "";
                        }
                        else if (dataGridView2.Rows[i].Cells[11].Value.ToString() == "")
                        {
                            notes1 = "";
                        }
                        else
                        {
                            notes1 = "[Note] : " + dataGridView2.Rows[i].Cells[11].Value.ToString();
                        }


                        // reports insert
                        conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // Inserts one reports row per grid line. The bill-level values are
                        // repeated on each row: label40 as mode, the tax labels, label58, label57
                        // and label59, amounttotal, the customer fields, kot, koin and the label27
                        // time. dep, sever and kitchen values come from fixed text or the grid.
                        // prt starts as 'off' until the payment step sets it to 'on'.
                        cmd = new SQLiteCommand("insert into reports (Invoice,Dates,particulars,quantity,rate,amount,dep,modeas,gst,cgst,sgst,amt,disc,disamount,billamount,customerID,customername,custoemrphone,sever,kitchen,kot,kit,prt,times,konumc,choices,itemrate,peritemtax,HotelID) values (@inv,@date,@item,@qty,@rate,@amount,'Dine In',@mode,@gst,@cgst,@sgst,@amt,@disc,@disamount,@billamount,@cuid,@cuname,@cuphone,'SERVER',@kitchen,@kot,@kit,'off',@times,@konumc,@choices,@itemrate,@peritemtax,@hotel);", conn);
                        cmd.Parameters.AddWithValue("@inv", textBox2);
                        cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                        cmd.Parameters.AddWithValue("@item", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        cmd.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        cmd.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                        cmd.Parameters.AddWithValue("@amount", Convert.ToString(dataGridView2.Rows[i].Cells[6].Value));
                        cmd.Parameters.AddWithValue("@mode", label40);
                        cmd.Parameters.AddWithValue("@gst", label50.Text);
                        cmd.Parameters.AddWithValue("@cgst", label51.Text);
                        cmd.Parameters.AddWithValue("@sgst", label53.Text);
                        cmd.Parameters.AddWithValue("@amt", label58);
                        cmd.Parameters.AddWithValue("@disc", label57);
                        cmd.Parameters.AddWithValue("@disamount", label59);
                        cmd.Parameters.AddWithValue("@billamount", amounttotal);
                        cmd.Parameters.AddWithValue("@cuid", Convert.ToString(label60));
                        cmd.Parameters.AddWithValue("@cuname", Convert.ToString(label61));
                        cmd.Parameters.AddWithValue("@cuphone", Convert.ToString(label62));
                        cmd.Parameters.AddWithValue("@kitchen", Convert.ToString(dataGridView2.Rows[i].Cells[8].Value));
                        cmd.Parameters.AddWithValue("@kot", kot);
                        cmd.Parameters.AddWithValue("@kit", label10.Text);
                        cmd.Parameters.AddWithValue("@times", label27.Text);
                        cmd.Parameters.AddWithValue("@konumc", koin);
                        cmd.Parameters.AddWithValue("@choices", notes1);
                        cmd.Parameters.AddWithValue("@itemrate", Convert.ToString(dataGridView2.Rows[i].Cells[12].Value));
                        cmd.Parameters.AddWithValue("@peritemtax", Convert.ToString(dataGridView2.Rows[i].Cells[13].Value));
                        cmd.Parameters.AddWithValue("@hotel", Convert.ToString(hotelID));
                        try
                        {
                            conn.Open();
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        conn.Close();

                        // items stock minus
                        conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // Takes the line's quantity out of stock for a live item whose stockstatus
                        // is 'Stock On'. Example: stocks 20 and quantity 3 leave 17. On an edit,
                        // the old quantities were already returned above.
                        cmd = new SQLiteCommand("update items set stocks = stocks - @qty, PendingUpload = '1',updates = @date,uptimes = @time where (delet IS NULL OR delet != 'true') and Nameas = @item and stockstatus = 'Stock On';", conn);
                        cmd.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                        cmd.Parameters.AddWithValue("@time", prontime);
                        cmd.Parameters.AddWithValue("@item", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));

                        try
                        {
                            conn.Open();
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        conn.Close();

                        //connection kotsbills
                        // items
                        conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // Adds the line to kotsbills under this round's koin. The merge pass
                        // further down checks for this exact row by inv, date text, konumc and
                        // particulars before inserting again.
                        cmd = new SQLiteCommand("insert into kotsbills (inv,datesa,dep,server,konumc,particulars,qty,rate,choices,kit,kot) values (@inv,@date,'Dine In','SERVER',@konumc,@item,@qty,@rate,@choices,@kit,@kot);", conn);
                        cmd.Parameters.AddWithValue("@inv", this.textBox2);
                        cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                        cmd.Parameters.AddWithValue("@konumc", koin);
                        cmd.Parameters.AddWithValue("@item", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        cmd.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        cmd.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                        cmd.Parameters.AddWithValue("@choices", notes1);
                        cmd.Parameters.AddWithValue("@kit", label10.Text);
                        cmd.Parameters.AddWithValue("@kot", kot);
                        try
                        {
                            conn.Open();
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok5");
                        }
                        conn.Close();
                    }
                }
                else
                {
                    // Same per-line work as the branch above, without the QR image. The lookup of
                    // an earlier line uses a same-day >= and <= range, which matches the same rows
                    // as an equality.
                    for (int i = 0; i < dataGridView2.Rows.Count; ++i)
                    {
                        qtls = "0";
                        ratel = "0";
                        itemsl = "0";


                        string notes1;
                        // Same note rule: "..." or empty gives no note, otherwise the text gets
                        // the "[Note] : " prefix. The cell must hold a value, since ToString is
                        // called on it.
                        if (dataGridView2.Rows[i].Cells[11].Value.ToString() == "...")
                        {
                            notes1 = "";
                        }
                        else if (dataGridView2.Rows[i].Cells[11].Value.ToString() == "")
                        {
                            notes1 = "";
                        }
                        else
                        {
                            notes1 = "[Note] : " + dataGridView2.Rows[i].Cells[11].Value.ToString();
                        }

                        SQLiteConnection conn5 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        SQLiteCommand cmd5 = new SQLiteCommand("select * from reports where (delet IS NULL OR delet != 'true') and Invoice = @inv and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) >= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) <= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and particulars = @item LIMIT 1;", conn5);
                        cmd5.Parameters.AddWithValue("@inv", this.textBox2);
                        cmd5.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                        cmd5.Parameters.AddWithValue("@item", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        try
                        {
                            conn5.Open();
                            SQLiteDataReader reader5;
                            reader5 = cmd5.ExecuteReader();
                            while (reader5.Read())
                            {
                                qtls = reader5["quantity"].ToString();
                                ratel = reader5["rate"].ToString();
                                itemsl = reader5["particulars"].ToString();
                                gok = reader5["gst"].ToString();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        conn5.Close();

                        // Worked out here as in the QR branch, from the earlier line's gst and
                        // label50. In this branch, gst1 and cgst1 are not used by the insert; they
                        // are form fields that later steps may overwrite.
                        this.gst1 = (Convert.ToDecimal(gok) + Convert.ToDecimal(this.label50.Text)).ToString();
                        this.cgst1 = (Convert.ToDecimal(gst1) / 2).ToString();

                        // reports insert
                        conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // Same reports insert as the QR branch. Only the caption of its error
                        // message differs.
                        cmd = new SQLiteCommand("insert into reports (Invoice,Dates,particulars,quantity,rate,amount,dep,modeas,gst,cgst,sgst,amt,disc,disamount,billamount,customerID,customername,custoemrphone,sever,kitchen,kot,kit,prt,times,konumc,choices,itemrate,peritemtax,HotelID) values (@inv,@date,@item,@qty,@rate,@amount,'Dine In',@mode,@gst,@cgst,@sgst,@amt,@disc,@disamount,@billamount,@cuid,@cuname,@cuphone,'SERVER',@kitchen,@kot,@kit,'off',@times,@konumc,@choices,@itemrate,@peritemtax,@hotel);", conn);
                        cmd.Parameters.AddWithValue("@inv", textBox2);
                        cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                        cmd.Parameters.AddWithValue("@item", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        cmd.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        cmd.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                        cmd.Parameters.AddWithValue("@amount", Convert.ToString(dataGridView2.Rows[i].Cells[6].Value));
                        cmd.Parameters.AddWithValue("@mode", label40);
                        cmd.Parameters.AddWithValue("@gst", label50.Text);
                        cmd.Parameters.AddWithValue("@cgst", label51.Text);
                        cmd.Parameters.AddWithValue("@sgst", label53.Text);
                        cmd.Parameters.AddWithValue("@amt", label58);
                        cmd.Parameters.AddWithValue("@disc", label57);
                        cmd.Parameters.AddWithValue("@disamount", label59);
                        cmd.Parameters.AddWithValue("@billamount", amounttotal);
                        cmd.Parameters.AddWithValue("@cuid", Convert.ToString(label60));
                        cmd.Parameters.AddWithValue("@cuname", Convert.ToString(label61));
                        cmd.Parameters.AddWithValue("@cuphone", Convert.ToString(label62));
                        cmd.Parameters.AddWithValue("@kitchen", Convert.ToString(dataGridView2.Rows[i].Cells[8].Value));
                        cmd.Parameters.AddWithValue("@kot", kot);
                        cmd.Parameters.AddWithValue("@kit", label10.Text);
                        cmd.Parameters.AddWithValue("@times", label27.Text);
                        cmd.Parameters.AddWithValue("@konumc", koin);
                        cmd.Parameters.AddWithValue("@choices", notes1);
                        cmd.Parameters.AddWithValue("@itemrate", Convert.ToString(dataGridView2.Rows[i].Cells[12].Value));
                        cmd.Parameters.AddWithValue("@peritemtax", Convert.ToString(dataGridView2.Rows[i].Cells[13].Value));
                        cmd.Parameters.AddWithValue("@hotel", Convert.ToString(hotelID));
                        try
                        {
                            conn.Open();
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok1");
                        }
                        conn.Close();

                        // items stock remove
                        conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // Subtracts the line's quantity from stock under the same 'Stock On' and
                        // live-item rule as above.
                        cmd = new SQLiteCommand("update items set stocks = stocks - @qty, PendingUpload = '1',updates = @date,uptimes = @time where (delet IS NULL OR delet != 'true') and Nameas = @item and stockstatus = 'Stock On';", conn);
                        cmd.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                        cmd.Parameters.AddWithValue("@time", prontime);
                        cmd.Parameters.AddWithValue("@item", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));

                        try
                        {
                            conn.Open();
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        conn.Close();

                        //connection kotsbills
                        // items
                        conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        cmd = new SQLiteCommand("insert into kotsbills (inv,datesa,dep,server,konumc,particulars,qty,rate,choices,kit,kot) values (@inv,@date,'Dine In','SERVER',@konumc,@item,@qty,@rate,@choices,@kit,@kot);", conn);
                        cmd.Parameters.AddWithValue("@inv", this.textBox2);
                        cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                        cmd.Parameters.AddWithValue("@konumc", koin);
                        cmd.Parameters.AddWithValue("@item", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        cmd.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        cmd.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                        cmd.Parameters.AddWithValue("@choices", notes1);
                        cmd.Parameters.AddWithValue("@kit", label10.Text);
                        cmd.Parameters.AddWithValue("@kot", kot);
                        try
                        {
                            conn.Open();
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok5");
                        }
                        conn.Close();
                    }
                }


                // qtys is cleared before the itemwise loop, so the first line's lookup does not
                // start from a quantity left over from an earlier save.
                qtys = "0";

                // itemwise report
                for (int i = 0; i < dataGridView2.Rows.Count; ++i)
                {
                    // Writes amounttotal to every live report row of the invoice on that day.
                    // Lines from earlier rounds then carry the same bill amount as the new ones.
                    conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    cmd = new SQLiteCommand("update reports set billamount = @billamount, PendingUpload = '1' where (delet IS NULL OR delet != 'true') and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and Invoice = @inv;", conn);
                    cmd.Parameters.AddWithValue("@billamount", amounttotal);
                    cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                    cmd.Parameters.AddWithValue("@inv", this.textBox2);
                    try
                    {
                        conn.Open();
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ok1");
                    }
                    conn.Close();

                    //non a/c
                    if (ac == "Non A/C")
                    {


                        conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // Non A/C lines go into the dine columns of itemwise. The day's row for
                        // the item gives dinerate, dineqty, dineamt and tt into rated, qtys,
                        // amtout and tt1. tt identifies that row for the update below. With
                        // several rows the last one read wins, and tt1 still "0" means none was
                        // found.
                        cmd = new SQLiteCommand("select * from itemwise where particulars = @item and date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) >= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) <= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", conn);
                        cmd.Parameters.AddWithValue("@item", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                        try
                        {
                            conn.Open();
                            SQLiteDataReader reader;
                            reader = cmd.ExecuteReader();
                            while (reader.Read())
                            {
                                rated = reader["dinerate"].ToString();
                                qtys = reader["dineqty"].ToString();
                                amtout = reader["dineamt"].ToString();
                                tt1 = reader["tt"].ToString();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        conn.Close();

                        // With no row for the day, one is built from the item's items record. Its
                        // channel prices are copied into the rate columns, this line's quantity
                        // and amount go into the dine columns, and every other count is '0'. If
                        // the item is missing from items or deleted there, the select yields
                        // nothing and no row is written.
                        if (tt1 == "0")
                        {


                            conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                            cmd = new SQLiteCommand("insert into itemwise (Dates,particulars,takerate,takeqty,takeamt,dinerate,dineqty,dineamt,pickrate,pickqty,pickamt,swigyrate,swigyqty,swigyamt,zomrate,zomqty,zomamt,dineacrate,dineacqtys,dineacamt) select @date,Nameas,takeaway,'0','0',dineio,@qty,@amount,pickup,'0','0',swiggy,'0','0',zomato,'0','0',ac,'0','0' from items where (delet IS NULL OR delet != 'true') and Nameas = @item;", conn);
                            cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                            cmd.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                            cmd.Parameters.AddWithValue("@amount", Convert.ToString(dataGridView2.Rows[i].Cells[6].Value));
                            cmd.Parameters.AddWithValue("@item", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                            try
                            {
                                conn.Open();
                                cmd.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "ok1");
                            }
                            conn.Close();
                        }
                        else
                        {
                            string qty1;
                            string amt5;

                            // Adds the line to the totals read above in C#, then writes them back
                            // by tt. Example: dineqty 3 and dineamt 300 plus a line of 2 and 200
                            // give 5 and 500. An empty qtys or amtout throws a FormatException
                            // here.
                            qty1 = (Convert.ToDouble(qtys) + Convert.ToDouble(dataGridView2.Rows[i].Cells[3].Value)).ToString();
                            amt5 = (Convert.ToDouble(amtout) + Convert.ToDouble(dataGridView2.Rows[i].Cells[6].Value)).ToString();

                            conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                            cmd = new SQLiteCommand("update itemwise set dineqty = @qty ,dineamt = @amount where tt = @tt ; ", conn);
                            cmd.Parameters.AddWithValue("@qty", qty1);
                            cmd.Parameters.AddWithValue("@amount", amt5);
                            cmd.Parameters.AddWithValue("@tt", tt1);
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
                        }



                    }

                    //a/c
                    if (this.ac == "A/C")
                    {


                        conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // A/C lines use the dineac columns instead: dineacrate, dineacqtys and
                        // dineacamt are read into the same shared fields. A line whose ac is
                        // neither "Non A/C" nor "A/C" is written to neither set of columns.
                        cmd = new SQLiteCommand("select * from itemwise where particulars = @item and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", conn);
                        cmd.Parameters.AddWithValue("@item", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                        try
                        {
                            conn.Open();
                            SQLiteDataReader reader;
                            reader = cmd.ExecuteReader();
                            while (reader.Read())
                            {
                                rated = reader["dineacrate"].ToString();
                                qtys = reader["dineacqtys"].ToString();
                                amtout = reader["dineacamt"].ToString();
                                tt1 = reader["tt"].ToString();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        conn.Close();

                        if (tt1 == "0")
                        {


                            conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                            // Inserts an itemwise row for the day from the items record, with this
                            // line's quantity and amount in the dineac columns and zeros
                            // elsewhere. As above, nothing is written when the item is not found
                            // among live items.
                            cmd = new SQLiteCommand("insert into itemwise (Dates,particulars,takerate,takeqty,takeamt,dinerate,dineqty,dineamt,pickrate,pickqty,pickamt,swigyrate,swigyqty,swigyamt,zomrate,zomqty,zomamt,dineacrate,dineacqtys,dineacamt) select @date,Nameas,takeaway,'0','0',dineio,'0','0',pickup,'0','0',swiggy,'0','0',zomato,'0','0',ac,@qty,@amount from items where (delet IS NULL OR delet != 'true') and Nameas = @item;", conn);
                            cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                            cmd.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                            cmd.Parameters.AddWithValue("@amount", Convert.ToString(dataGridView2.Rows[i].Cells[6].Value));
                            cmd.Parameters.AddWithValue("@item", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                            try
                            {
                                conn.Open();
                                cmd.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "ok1");
                            }
                            conn.Close();
                        }
                        else
                        {
                            string qty1;
                            string amt5;

                            // Same addition as the dine branch, written to dineacqtys and
                            // dineacamt. Example: 4 and 480 plus a line of 1 and 120 give 5 and
                            // 600.
                            qty1 = (Convert.ToDouble(qtys) + Convert.ToDouble(dataGridView2.Rows[i].Cells[3].Value)).ToString();
                            amt5 = (Convert.ToDouble(amtout) + Convert.ToDouble(dataGridView2.Rows[i].Cells[6].Value)).ToString();


                            conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                            cmd = new SQLiteCommand("update itemwise set dineacqtys = @qty ,dineacamt = @amount where tt = @tt ; ", conn);
                            cmd.Parameters.AddWithValue("@qty", qty1);
                            cmd.Parameters.AddWithValue("@amount", amt5);
                            cmd.Parameters.AddWithValue("@tt", tt1);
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

                        }
                    }

                    // Resets the shared fields after each line, so the next line's lookup starts
                    // from tt1 "0". label41 and label42 are also set to "0" here. The CASH step
                    // below depends on that when the day has no CASH row yet.
                    rated = "0";
                    qtys = "0";
                    amtout = "0";
                    tt1 = "0";
                    label41 = "0";
                    label42 = "0";

                }



                // Remove duplicate entries from dataGridView5
                for (int i = 0; i < dataGridView5.Rows.Count - 1; i++)
                {
                    // dataGridView5 lists the kitchens for this round; a kitchen printer is looked
                    // up for each row. Duplicates are removed so each kitchen gets one slip. Two
                    // rows count as equal when every cell's value Equals the other's boxed value,
                    // so 1 and "1" differ. A null cell in the earlier row of a pair throws.
                    DataGridViewRow firstRow = dataGridView5.Rows[i];
                    for (int j = i + 1; j < dataGridView5.Rows.Count; j++)
                    {
                        DataGridViewRow currentRow = dataGridView5.Rows[j];
                        bool rowsAreEqual = true;

                        // Check if all columns are equal
                        for (int k = 0; k < currentRow.Cells.Count; k++)
                        {
                            if (!firstRow.Cells[k].Value.Equals(currentRow.Cells[k].Value))
                            {
                                rowsAreEqual = false;
                                break;
                            }
                        }

                        if (rowsAreEqual == true)
                        {
                            dataGridView5.Rows.Remove(currentRow);
                            j--; // Adjust index after removal
                        }
                    }
                }

                // Kitchen slips are printed only for a new bill or a bill being added to. An
                // edited bill saves without reprinting them.
                if (type != "Edit")
                {
                    for (int i = 0; i < dataGridView5.Rows.Count; ++i)
                    {
                        conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // Finds the kitchen's printer by Nameas in kit. With no match, prits keeps
                        // whatever printer it held before, from an earlier kitchen or an earlier
                        // save.
                        cmd = new SQLiteCommand("select * from kit where Nameas = @kitchen;", conn);
                        cmd.Parameters.AddWithValue("@kitchen", Convert.ToString(dataGridView5.Rows[i].Cells[0].Value));
                        try
                        {
                            conn.Open();
                            SQLiteDataReader reader;
                            reader = cmd.ExecuteReader();
                            while (reader.Read())
                            {
                                prits = reader["printer"].ToString();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        conn.Close();

                        // Kot_Print gets the invoice, the date text, the kitchen name, 'Dine In',
                        // the printer and kot. With kotreprint exactly "ON", the same slip also
                        // goes to kotprinter.
                        Kot_Print(this.textBox2, dateTimePicker1.Text, dataGridView5.Rows[i].Cells[0].Value.ToString(), "Dine In", prits, kot);

                        if (kotreprint == "ON")
                        {
                            Kot_Print(this.textBox2, dateTimePicker1.Text, dataGridView5.Rows[i].Cells[0].Value.ToString(), "Dine In", kotprinter, kot);
                        }
                    }
                }


                // A second pass over the lines merges an item that already has a live report row
                // on this invoice and day, so the bill keeps one line per item. It runs after the
                // inserts, so this round's line is already stored. A count above one therefore
                // means an earlier line, or a second grid line, exists for the same item.
                if (this.label63.Text == "on")
                {
                    for (int i = 0; i < dataGridView2.Rows.Count; ++i)
                    {
                        qtls = "0";
                        ratel = "0";
                        itemsl = "0";

                        SQLiteConnection conn5 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // This read runs after this round's insert, so it may return either the
                        // new line or an earlier one. There is no ORDER BY, and LIMIT 1 keeps
                        // whichever row SQLite returns first. qtls and ratel come from that row.
                        SQLiteCommand cmd5 = new SQLiteCommand("select * from reports where (delet IS NULL OR delet != 'true') and Invoice = @inv and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and particulars = @item LIMIT 1;", conn5);
                        cmd5.Parameters.AddWithValue("@inv", this.textBox2);
                        cmd5.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                        cmd5.Parameters.AddWithValue("@item", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        try
                        {
                            conn5.Open();
                            SQLiteDataReader reader5;
                            reader5 = cmd5.ExecuteReader();
                            while (reader5.Read())
                            {
                                qtls = reader5["quantity"].ToString();
                                ratel = reader5["rate"].ToString();
                                itemsl = reader5["particulars"].ToString();

                                gok = reader5["gst"].ToString();

                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        conn5.Close();

                        this.gst1 = (Convert.ToDecimal(gok) + Convert.ToDecimal(this.label50.Text)).ToString();

                        this.cgst1 = (Convert.ToDecimal(gst1) / 2).ToString();

                        this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;

                        QRCodeGenerator qrGenerator = new QRCodeGenerator();
                        QRCodeData qrCodeData = qrGenerator.CreateQrCode(label64, QRCodeGenerator.ECCLevel.Q);
                        QRCode qrCode = new QRCode(qrCodeData);
                        Bitmap qrCodeImage = qrCode.GetGraphic(5);
                        this.pictureBox1.Image = qrCodeImage;

                        MemoryStream ms = new MemoryStream();
                        this.pictureBox1.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                        byte[] picture2 = ms.ToArray();

                        string notes1;
                        if (dataGridView2.Rows[i].Cells[11].Value.ToString() == "...")
                        {
                            notes1 = "";
                        }
                        else if (dataGridView2.Rows[i].Cells[11].Value.ToString() == "")
                        {
                            notes1 = "";
                        }
                        else
                        {
                            notes1 = "[Note] : " + dataGridView2.Rows[i].Cells[11].Value.ToString();
                        }

                        SQLiteConnection conn6 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // COUNT returns exactly one row, so oal is set on every pass. It is 1 for
                        // an item stored once and 2 or more when it appears more than once.
                        // Example: an item billed in an earlier round and again now counts 2.
                        SQLiteCommand cmd6 = new SQLiteCommand("select COUNT(particulars) as 'no' from reports where (delet IS NULL OR delet != 'true') and Invoice = @inv and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and particulars = @item;", conn6);
                        cmd6.Parameters.AddWithValue("@inv", this.textBox2);
                        cmd6.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                        cmd6.Parameters.AddWithValue("@item", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        try
                        {
                            conn6.Open();
                            SQLiteDataReader reader6;
                            reader6 = cmd6.ExecuteReader();
                            while (reader6.Read())
                            {
                                oal = "0";
                                oal = reader6["no"].ToString();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        conn6.Close();

                        // For a repeated item, every live line of it is flagged deleted, and one
                        // new line is inserted. That line is then updated with the merged quantity
                        // and amount.
                        if (Convert.ToInt32(oal) > 1)
                        {
                            SQLiteConnection conn7 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                            // Flags all live rows for this item, on this invoice and day, as
                            // deleted and pending upload, including the one inserted earlier in
                            // this save. Only the row inserted next stays live.
                            SQLiteCommand cmd7 = new SQLiteCommand("UPDATE reports SET delet = 'true', PendingUpload = '1' WHERE (delet IS NULL OR delet != 'true') and Invoice = @inv AND date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) AND particulars = @item;", conn7);
                            cmd7.Parameters.AddWithValue("@inv", this.textBox2);
                            cmd7.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                            cmd7.Parameters.AddWithValue("@item", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                            try
                            {
                                conn7.Open();
                                cmd7.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "ok", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            conn7.Close();


                            // reports insert
                            conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                            // Inserts the single surviving line with this round's grid values. The
                            // update further down then overwrites its quantity, amount and tax
                            // with the merged figures.
                            cmd = new SQLiteCommand("insert into reports (Invoice,Dates,particulars,quantity,rate,amount,dep,modeas,gst,cgst,sgst,amt,disc,disamount,billamount,customerID,customername,custoemrphone,sever,kitchen,kot,kit,prt,times,konumc,choices,itemrate,peritemtax,HotelID) values (@inv,@date,@item,@qty,@rate,@amount,'Dine In',@mode,@gst,@cgst,@sgst,@amt,@disc,@disamount,@billamount,@cuid,@cuname,@cuphone,'SERVER',@kitchen,@kot,@kit,'off',@times,@konumc,@choices,@itemrate,@peritemtax,@hotel);", conn);
                            cmd.Parameters.AddWithValue("@inv", textBox2);
                            cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                            cmd.Parameters.AddWithValue("@item", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                            cmd.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                            cmd.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                            cmd.Parameters.AddWithValue("@amount", Convert.ToString(dataGridView2.Rows[i].Cells[6].Value));
                            cmd.Parameters.AddWithValue("@mode", label40);
                            cmd.Parameters.AddWithValue("@gst", label50.Text);
                            cmd.Parameters.AddWithValue("@cgst", label51.Text);
                            cmd.Parameters.AddWithValue("@sgst", label53.Text);
                            cmd.Parameters.AddWithValue("@amt", label58);
                            cmd.Parameters.AddWithValue("@disc", label57);
                            cmd.Parameters.AddWithValue("@disamount", label59);
                            cmd.Parameters.AddWithValue("@billamount", amounttotal);
                            cmd.Parameters.AddWithValue("@cuid", Convert.ToString(label60));
                            cmd.Parameters.AddWithValue("@cuname", Convert.ToString(label61));
                            cmd.Parameters.AddWithValue("@cuphone", Convert.ToString(label62));
                            cmd.Parameters.AddWithValue("@kitchen", Convert.ToString(dataGridView2.Rows[i].Cells[8].Value));
                            cmd.Parameters.AddWithValue("@kot", kot);
                            cmd.Parameters.AddWithValue("@kit", label10.Text);
                            cmd.Parameters.AddWithValue("@times", label27.Text);
                            cmd.Parameters.AddWithValue("@konumc", koin);
                            cmd.Parameters.AddWithValue("@choices", notes1);
                            cmd.Parameters.AddWithValue("@itemrate", Convert.ToString(dataGridView2.Rows[i].Cells[12].Value));
                            cmd.Parameters.AddWithValue("@peritemtax", Convert.ToString(dataGridView2.Rows[i].Cells[13].Value));
                            cmd.Parameters.AddWithValue("@hotel", Convert.ToString(hotelID));
                            try
                            {
                                conn.Open();
                                cmd.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "ok", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            conn.Close();




                            //connection kotsbills
                            // items
                            conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                            // kotsbills gets a row for the item here only when the first pass has
                            // not written this round's line.
                            cmd = new SQLiteCommand("insert into kotsbills (inv,datesa,dep,server,konumc,particulars,qty,rate,choices,kit,kot) select @inv,@date,'Dine In','SERVER',@konumc,@item,@qty,@rate,@choices,@kit,@kot where not exists (select 1 from kotsbills where inv = @inv and datesa = @date and konumc = @konumc and particulars = @item);", conn);
                            cmd.Parameters.AddWithValue("@inv", this.textBox2);
                            cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                            cmd.Parameters.AddWithValue("@konumc", koin);
                            cmd.Parameters.AddWithValue("@item", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                            cmd.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                            cmd.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                            cmd.Parameters.AddWithValue("@choices", notes1);
                            cmd.Parameters.AddWithValue("@kit", label10.Text);
                            cmd.Parameters.AddWithValue("@kot", kot);
                            try
                            {
                                conn.Open();
                                cmd.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "ok5");
                            }
                            conn.Close();

                            // The merged quantity is qtls plus this line's quantity, and the
                            // amount is that times ratel. Example: qtls 2, ratel 100 and a new
                            // quantity of 1 give 3 and 300. Which row supplied qtls depends on the
                            // LIMIT 1 read at the top of this iteration.
                            decimal qutity = Convert.ToDecimal(qtls) + Convert.ToDecimal(dataGridView2.Rows[i].Cells[3].Value);
                            string qizzz = qutity.ToString();

                            decimal amt1 = Convert.ToDecimal(qizzz) * Convert.ToDecimal(ratel);
                            string itemamt2 = amt1.ToString();

                            conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                            // Updates the live row left after the soft delete, which is the one
                            // just inserted. quantity and amount get the merged values, gst gets
                            // gst1, and both cgst and sgst get cgst1. The bill-level fields are
                            // written again. choices, itemrate and peritemtax keep what the insert
                            // gave them.
                            cmd = new SQLiteCommand("update reports set quantity = @qty,rate = @rate, PendingUpload = '1',amount = @amount,dep = 'Dine In',modeas = @mode,gst = @gst,cgst = @cgst,sgst = @cgst,amt = @amt,disc = @disc,disamount = @disamount,billamount = @billamount,customerID = @cuid,customername = @cuname,custoemrphone = @cuphone,sever = 'SERVER',kitchen = @kitchen,kot = @kot,kit = @kit,prt = 'off',times = @times,konumc = @konumc where Invoice = @inv and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and particulars = @item and (delet IS NULL OR delet != 'true');", conn);
                            cmd.Parameters.AddWithValue("@qty", qizzz);
                            cmd.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                            cmd.Parameters.AddWithValue("@amount", itemamt2);
                            cmd.Parameters.AddWithValue("@mode", label40);
                            cmd.Parameters.AddWithValue("@gst", gst1);
                            cmd.Parameters.AddWithValue("@cgst", cgst1);
                            cmd.Parameters.AddWithValue("@amt", label58);
                            cmd.Parameters.AddWithValue("@disc", label57);
                            cmd.Parameters.AddWithValue("@disamount", label59);
                            cmd.Parameters.AddWithValue("@billamount", amounttotal);
                            cmd.Parameters.AddWithValue("@cuid", Convert.ToString(label60));
                            cmd.Parameters.AddWithValue("@cuname", Convert.ToString(label61));
                            cmd.Parameters.AddWithValue("@cuphone", Convert.ToString(label62));
                            cmd.Parameters.AddWithValue("@kitchen", Convert.ToString(dataGridView2.Rows[i].Cells[8].Value));
                            cmd.Parameters.AddWithValue("@kot", kot);
                            cmd.Parameters.AddWithValue("@kit", label10.Text);
                            cmd.Parameters.AddWithValue("@times", label27.Text);
                            cmd.Parameters.AddWithValue("@konumc", this.koin);
                            cmd.Parameters.AddWithValue("@inv", textBox2);
                            cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                            cmd.Parameters.AddWithValue("@item", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                            try
                            {
                                conn.Open();
                                cmd.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "ok", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            conn.Close();
                        }


                    }
                }
                else
                {
                    // Same merge as above, without the QR image. Here gst1 and cgst1 are worked
                    // out only when a merge happens, so a line stored once leaves them as they
                    // were.
                    for (int i = 0; i < dataGridView2.Rows.Count; ++i)
                    {
                        qtls = "0";
                        ratel = "0";
                        itemsl = "0";

                        SQLiteConnection conn5 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // Reads one live line for this item on the picked day, before the count
                        // below. As in the other branch, the row returned may be this round's line
                        // or an earlier one.
                        SQLiteCommand cmd5 = new SQLiteCommand("select * from reports where (delet IS NULL OR delet != 'true') and Invoice = @inv and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and particulars = @item LIMIT 1;", conn5);
                        cmd5.Parameters.AddWithValue("@inv", this.textBox2);
                        cmd5.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                        cmd5.Parameters.AddWithValue("@item", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        try
                        {
                            conn5.Open();
                            SQLiteDataReader reader5;
                            reader5 = cmd5.ExecuteReader();
                            while (reader5.Read())
                            {
                                qtls = reader5["quantity"].ToString();
                                ratel = reader5["rate"].ToString();
                                itemsl = reader5["particulars"].ToString();

                                gok = reader5["gst"].ToString();

                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        conn5.Close();

                        SQLiteConnection conn6 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // One-row count of live lines for the item. A value above one starts the
                        // soft delete, reinsert and merged update below.
                        SQLiteCommand cmd6 = new SQLiteCommand("select COUNT(particulars) as 'no' from reports where (delet IS NULL OR delet != 'true') and Invoice = @inv and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and particulars = @item;", conn6);
                        cmd6.Parameters.AddWithValue("@inv", this.textBox2);
                        cmd6.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                        cmd6.Parameters.AddWithValue("@item", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        try
                        {
                            conn6.Open();
                            SQLiteDataReader reader6;
                            reader6 = cmd6.ExecuteReader();
                            while (reader6.Read())
                            {
                                oal = "0";
                                oal = reader6["no"].ToString();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        conn6.Close();

                        if (Convert.ToInt32(oal) > 1)
                        {
                            this.gst1 = (Convert.ToDecimal(gok) + Convert.ToDecimal(this.label50.Text)).ToString();
                            this.cgst1 = (Convert.ToDecimal(gst1) / 2).ToString();


                            SQLiteConnection conn7 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                            SQLiteCommand cmd7 = new SQLiteCommand("UPDATE reports SET delet = 'true', PendingUpload = '1' WHERE (delet IS NULL OR delet != 'true') and Invoice = @inv AND date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) AND particulars = @item", conn7);
                            cmd7.Parameters.AddWithValue("@inv", this.textBox2);
                            cmd7.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                            cmd7.Parameters.AddWithValue("@item", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                            try
                            {
                                conn7.Open();
                                cmd7.ExecuteNonQuery();

                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "ok", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            conn7.Close();


                            string notes1;
                            if (dataGridView2.Rows[i].Cells[11].Value.ToString() == "...")
                            {
                                notes1 = "";
                            }
                            else if (dataGridView2.Rows[i].Cells[11].Value.ToString() == "")
                            {
                                notes1 = "";
                            }
                            else
                            {
                                notes1 = "[Note] : " + dataGridView2.Rows[i].Cells[11].Value.ToString();
                            }

                            // reports insert
                            conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                            cmd = new SQLiteCommand("insert into reports (Invoice,Dates,particulars,quantity,rate,amount,dep,modeas,gst,cgst,sgst,amt,disc,disamount,billamount,customerID,customername,custoemrphone,sever,kitchen,kot,kit,prt,times,konumc,choices,itemrate,peritemtax,HotelID) values (@inv,@date,@item,@qty,@rate,@amount,'Dine In',@mode,@gst,@cgst,@sgst,@amt,@disc,@disamount,@billamount,@cuid,@cuname,@cuphone,'SERVER',@kitchen,@kot,@kit,'off',@times,@konumc,@choices,@itemrate,@peritemtax,@hotel);", conn);
                            cmd.Parameters.AddWithValue("@inv", textBox2);
                            cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                            cmd.Parameters.AddWithValue("@item", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                            cmd.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                            cmd.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                            cmd.Parameters.AddWithValue("@amount", Convert.ToString(dataGridView2.Rows[i].Cells[6].Value));
                            cmd.Parameters.AddWithValue("@mode", label40);
                            cmd.Parameters.AddWithValue("@gst", label50.Text);
                            cmd.Parameters.AddWithValue("@cgst", label51.Text);
                            cmd.Parameters.AddWithValue("@sgst", label53.Text);
                            cmd.Parameters.AddWithValue("@amt", label58);
                            cmd.Parameters.AddWithValue("@disc", label57);
                            cmd.Parameters.AddWithValue("@disamount", label59);
                            cmd.Parameters.AddWithValue("@billamount", amounttotal);
                            cmd.Parameters.AddWithValue("@cuid", Convert.ToString(label60));
                            cmd.Parameters.AddWithValue("@cuname", Convert.ToString(label61));
                            cmd.Parameters.AddWithValue("@cuphone", Convert.ToString(label62));
                            cmd.Parameters.AddWithValue("@kitchen", Convert.ToString(dataGridView2.Rows[i].Cells[8].Value));
                            cmd.Parameters.AddWithValue("@kot", kot);
                            cmd.Parameters.AddWithValue("@kit", label10.Text);
                            cmd.Parameters.AddWithValue("@times", label27.Text);
                            cmd.Parameters.AddWithValue("@konumc", koin);
                            cmd.Parameters.AddWithValue("@choices", notes1);
                            cmd.Parameters.AddWithValue("@itemrate", Convert.ToString(dataGridView2.Rows[i].Cells[12].Value));
                            cmd.Parameters.AddWithValue("@peritemtax", Convert.ToString(dataGridView2.Rows[i].Cells[13].Value));
                            cmd.Parameters.AddWithValue("@hotel", Convert.ToString(hotelID));
                            try
                            {
                                conn.Open();
                                cmd.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "ok1");
                            }
                            conn.Close();




                            //connection kotsbills
                            // items
                            conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                            // The guard skips the insert when this round's kotsbills row for the
                            // item, under the same konumc, is already there from the insert loop.
                            // A new row is added only when it is missing.
                            cmd = new SQLiteCommand("insert into kotsbills (inv,datesa,dep,server,konumc,particulars,qty,rate,choices,kit,kot) select @inv,@date,'Dine In','SERVER',@konumc,@item,@qty,@rate,@choices,@kit,@kot where not exists (select 1 from kotsbills where inv = @inv and datesa = @date and konumc = @konumc and particulars = @item);", conn);
                            cmd.Parameters.AddWithValue("@inv", this.textBox2);
                            cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                            cmd.Parameters.AddWithValue("@konumc", koin);
                            cmd.Parameters.AddWithValue("@item", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                            cmd.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                            cmd.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                            cmd.Parameters.AddWithValue("@choices", notes1);
                            cmd.Parameters.AddWithValue("@kit", label10.Text);
                            cmd.Parameters.AddWithValue("@kot", kot);
                            try
                            {
                                conn.Open();
                                cmd.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "ok5");
                            }
                            conn.Close();

                            decimal qutity = Convert.ToDecimal(qtls) + Convert.ToDecimal(dataGridView2.Rows[i].Cells[3].Value);
                            string qizzz = qutity.ToString();

                            decimal amt1 = Convert.ToDecimal(qizzz) * Convert.ToDecimal(ratel);
                            string itemamt2 = amt1.ToString();

                            conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                            // Writes the merged quantity, amount and tax fields to the one live
                            // line left for the item. The date filter here uses the lower-case
                            // dates column name; SQLite matches column names regardless of case.
                            cmd = new SQLiteCommand("update reports set quantity = @qty, PendingUpload = '1',rate = @rate,amount = @amount,dep = 'Dine In',modeas = @mode,gst = @gst,cgst = @cgst,sgst = @cgst,amt = @amt,disc = @disc,disamount = @disamount,billamount = @billamount,customerID = @cuid,customername = @cuname,custoemrphone = @cuphone,sever = 'SERVER',kitchen = @kitchen,kot = @kot,kit = @kit,prt = 'off',times = @times,konumc = @konumc where Invoice = @inv and date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and particulars = @item and (delet IS NULL OR delet != 'true');", conn);
                            cmd.Parameters.AddWithValue("@qty", qizzz);
                            cmd.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                            cmd.Parameters.AddWithValue("@amount", itemamt2);
                            cmd.Parameters.AddWithValue("@mode", label40);
                            cmd.Parameters.AddWithValue("@gst", gst1);
                            cmd.Parameters.AddWithValue("@cgst", cgst1);
                            cmd.Parameters.AddWithValue("@amt", label58);
                            cmd.Parameters.AddWithValue("@disc", label57);
                            cmd.Parameters.AddWithValue("@disamount", label59);
                            cmd.Parameters.AddWithValue("@billamount", amounttotal);
                            cmd.Parameters.AddWithValue("@cuid", Convert.ToString(label60));
                            cmd.Parameters.AddWithValue("@cuname", Convert.ToString(label61));
                            cmd.Parameters.AddWithValue("@cuphone", Convert.ToString(label62));
                            cmd.Parameters.AddWithValue("@kitchen", Convert.ToString(dataGridView2.Rows[i].Cells[8].Value));
                            cmd.Parameters.AddWithValue("@kot", kot);
                            cmd.Parameters.AddWithValue("@kit", label10.Text);
                            cmd.Parameters.AddWithValue("@times", label27.Text);
                            cmd.Parameters.AddWithValue("@konumc", this.koin);
                            cmd.Parameters.AddWithValue("@inv", textBox2);
                            cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                            cmd.Parameters.AddWithValue("@item", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                            try
                            {
                                conn.Open();
                                cmd.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "ok", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            conn.Close();
                        }
                    }
                }

                // bill count

                at = "0";
                // at, bt and by are running totals for the invoice: tax, half of the tax, and the
                // amount before tax. They start again at "0" on each save, before the loop below.
                bt = "0";
                by = "0";

                conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // Reads every live line of the invoice on the day after the merge, so each
                // surviving line, new or from an earlier round, is taxed once.
                cmd = new SQLiteCommand("SELECT * FROM reports WHERE (delet IS NULL OR delet != 'true') and Invoice = @inv and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) >= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) <= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", conn);
                cmd.Parameters.AddWithValue("@inv", this.textBox2);
                cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                try
                {
                    conn.Open();
                    SQLiteDataReader reader;
                    reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        string itemname6 = reader["particulars"].ToString();
                        string qtls2 = reader["quantity"].ToString();
                        string rated = reader["rate"].ToString();
                        string gst5 = "0";

                        SQLiteConnection conn5 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // Looks up the item's tax rate in items. An item that is not found leaves
                        // gst5 at "0". With dinegst "off", the rate is forced to 0 for every line.
                        SQLiteCommand cmd5 = new SQLiteCommand("SELECT * FROM items WHERE (delet IS NULL OR delet != 'true') and Nameas = @item;", conn5);
                        cmd5.Parameters.AddWithValue("@item", itemname6);
                        SQLiteDataReader reader5;

                        try
                        {
                            conn5.Open();
                            reader5 = cmd5.ExecuteReader();
                            while (reader5.Read())
                            {
                                gst5 = reader5["tax"].ToString();
                            }
                            conn5.Close();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        conn5.Close();
                        if (dinegst == "off")
                        {
                            gst5 = "0";
                        }

                        // The line value is the stored quantity times the stored rate, not the
                        // amount column. Merged lines are therefore taxed on their merged
                        // quantity.
                        string itemamt = (Convert.ToDecimal(qtls2) * Convert.ToDecimal(rated)).ToString();
                        by = (Convert.ToDecimal(itemamt) + Convert.ToDecimal(by)).ToString();

                        string gst6 = Convert.ToDouble(gst5).ToString();


                        // at adds each row's amount times that row's own tax rate, so after the
                        // loop it is the whole bill's tax.
                        // Example: rows 2 × 100 and 1 × 50, both at 5 percent, give by 250, at
                        // 12.5 and bt 6.25.
                        at = (Convert.ToDouble(at) + Convert.ToDouble(itemamt) * Convert.ToDouble(gst6) / 100).ToString();

                        // bt is worked out again after each row, so once the loop ends it is half
                        // of the final at.
                        bt = (Convert.ToDecimal(at) / 2).ToString();
                    }
                    conn.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "ok", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                conn.Close();






                conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // Writes the bill's total tax into every live line: gst gets at, and both cgst and
                // sgst get bt. Each row then carries the bill's totals rather than its own share.
                cmd = new SQLiteCommand("update reports set gst = @gst, PendingUpload = '1',cgst = @cgst,sgst = @cgst where (delet IS NULL OR delet != 'true') and Invoice = @inv and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", conn);
                cmd.Parameters.AddWithValue("@gst", at);
                cmd.Parameters.AddWithValue("@cgst", bt);
                cmd.Parameters.AddWithValue("@inv", textBox2);
                cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                try
                {
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "ok", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                conn.Close();





                // QR GENERATE

                this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;

                qrdo = "";
                // qrtext2 empty or a single space means there is no payment address, and the QR
                // carries qrtext1 as plain text. Otherwise it is a UPI pay URI with qrtext2 as pa
                // and qrtext1 as pn. With fixedupiamt "on", label58 is appended as am, so a 350
                // bill scans with 350 filled in.
                if (qrtext2 == "" || qrtext2 == " ")
                {
                    qrdo = qrtext1;
                }
                else if (fixedupiamt == "on")
                {
                    qrdo = "upi://pay?pa=" + qrtext2 + "&pn=" + qrtext1 + "&am=" + label58;
                }
                else
                {
                    qrdo = "upi://pay?pa=" + qrtext2 + "&pn=" + qrtext1;
                }

                QRCodeGenerator billQrGenerator = new QRCodeGenerator();
                // Draws the bill QR at level Q and 5 pixels per module into pictureBox1. It also
                // saves the image as JPEG bytes in billQrBytes. This replaces any per-line QR
                // image drawn by the earlier loops.
                QRCodeData billQrData = billQrGenerator.CreateQrCode(qrdo, QRCodeGenerator.ECCLevel.Q);
                QRCode billQrCode = new QRCode(billQrData);
                Bitmap billQrImage = billQrCode.GetGraphic(5);
                this.pictureBox1.Image = billQrImage;

                MemoryStream billQrStream = new MemoryStream();
                this.pictureBox1.Image.Save(billQrStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                byte[] billQrBytes = billQrStream.ToArray();




                //payment type
                conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // Marks every live line of the invoice as printed and paid in CASH, and stores the
                // final label58 in amt. This overrides the label40 mode that the inserts wrote.
                // Any exception is caught without a message.
                cmd = new SQLiteCommand("update reports set prt = 'on',modeas = 'CASH', PendingUpload = '1',amt = @amt where (delet IS NULL OR delet != 'true') and Invoice = @inv and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) ;", conn);
                cmd.Parameters.AddWithValue("@amt", label58);
                cmd.Parameters.AddWithValue("@inv", textBox2);
                cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                try
                {
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {

                }
                conn.Close();

                // mode edit
                conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // This reads the CASH total for the day. The filter covers only the picked date.
                // modeFound stays false when no row is found.
                cmd = new SQLiteCommand("select * from modes where date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2))  and modeas = 'CASH';", conn);
                cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                bool modeFound = false;
                try
                {
                    conn.Open();
                    SQLiteDataReader reader;
                    reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        modeFound = true;
                        // label41, label42 and label43 take bills, amount and tt from the day's
                        // CASH row. With several matching rows, the last one read wins.
                        label41 = reader["bills"].ToString();
                        this.label42 = reader["amount"].ToString();
                        this.label43 = reader["tt"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                conn.Close();


                string billincr;
                // billincr and amtadd are the CASH row's new count and total. Example: bills 4 and
                // amount 1200 with label58 350 give 5 and 1550. With no CASH row, label41 and
                // label42 hold the "0" set in the itemwise loop, giving 1 and 350. An empty value
                // throws a FormatException here.
                billincr = (Convert.ToInt32(label41) + 1).ToString();

                double amtadd;

                amtadd = 0;



                amtadd = Convert.ToDouble(this.label42) + Convert.ToDouble(this.label58);


                if (!modeFound)
                {


                    conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    // Creates the day's CASH row with the new count and amount. updates gets the
                    // picked date text and uptimes gets the time with seconds.
                    cmd = new SQLiteCommand("insert into modes (dates,modeas,bills,amount,updates,uptimes) values (@date,'CASH',@bills,@amount,@date,@time);", conn);
                    cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                    cmd.Parameters.AddWithValue("@bills", billincr);
                    cmd.Parameters.AddWithValue("@amount", amtadd.ToString());
                    cmd.Parameters.AddWithValue("@time", prontime);
                    try
                    {
                        conn.Open();
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ok3");
                    }
                    conn.Close();
                }
                if (modeFound)
                {

                    conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    // Writes the new count and amount back to the CASH row identified by the tt
                    // read above.
                    cmd = new SQLiteCommand("update modes set bills = @bills, amount = @amount,updates = @date,uptimes = @time where tt = @tt ", conn);
                    cmd.Parameters.AddWithValue("@bills", billincr);
                    cmd.Parameters.AddWithValue("@amount", amtadd.ToString());
                    cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                    cmd.Parameters.AddWithValue("@time", prontime);
                    cmd.Parameters.AddWithValue("@tt", this.label43);
                    try
                    {
                        conn.Open();
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ok4");
                    }
                    conn.Close();
                }


                conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // Adds the bill to bills: amount, total and balas all get label58, disc and pad
                // get '0', and both customer columns get the text 'NULL'. Example: a payable of
                // 350 gives 350 in amount, total and balas.
                cmd = new SQLiteCommand("insert into bills (Dates,billno,amount,disc,total,pad,balas,cusotmer,cuids,updates,uptimes) values (@date,@inv,@amount,'0',@amount,'0',@amount,'NULL','NULL',@date,@time);", conn);
                cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                cmd.Parameters.AddWithValue("@inv", this.textBox2);
                cmd.Parameters.AddWithValue("@amount", this.label58);
                cmd.Parameters.AddWithValue("@time", prontime);
                try
                {
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "ok5");
                }
                conn.Close();



                //settings
                conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // Reads the print settings. With several rows, the last one read wins. label37
                // becomes the bill printer, and label39 decides below whether a bill is printed.
                cmd = new SQLiteCommand("SELECT * FROM settings;", conn);
                try
                {
                    conn.Open();
                    SQLiteDataReader reader;
                    reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        label37 = reader["printer"].ToString();
                        label39 = reader["image"].ToString();
                        seheader = reader["Headers"].ToString();
                        seaddres = reader["address"].ToString();
                        footer = reader["footer"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                conn.Close();




                // billing

                string prints;
                prints = label37.ToString();

                // Bills print peqty copies when label39 is "off", "ok" or "on". Both loops do the
                // same thing. Any other value prints nothing, and a peqty of 0 or less gives no
                // copies. With billreprint exactly "ON", each copy also goes to billprinter, so 2
                // copies make 4 prints.
                if (label39 == "off" || label39 == "ok")
                {
                    for (int i = 0; i < Convert.ToInt32(peqty); i++)
                    {
                        Bill_Print(this.textBox2, dateTimePicker1.Text, "Dine In", "off", prints);
                        if (billreprint == "ON")
                        {
                            Bill_Print(this.textBox2, dateTimePicker1.Text, "Dine In", "off", billprinter);
                        }
                    }
                }
                if (label39 == "on")
                {

                    for (int a = 0; a < Convert.ToInt32(peqty); a++)
                    {
                        Bill_Print(this.textBox2, dateTimePicker1.Text, "Dine In", "off", prints);
                        if (billreprint == "ON")
                        {
                            Bill_Print(this.textBox2, dateTimePicker1.Text, "Dine In", "off", billprinter);
                        }
                    }
                }
            }


            // Clears the item grid and resets the labels and amount fields for the next bill. This
            // block runs on both paths, including after the empty-bill warning, and ends by
            // closing the form. The early returns in the invoice step skip it.
            dataGridView2.Rows.Clear();

            textBox4.Focus();
            textBox4.Focus();
            label3.Visible = false;
            label3.Text = "*";
            this.label38 = "0";
            label22.Text = "0";
            label20.Text = "0";
            label7.Text = "0";
            // label40 goes back to "CASH" as the default mode. label58 goes back to "0", so the
            // next save takes its payable from label7 again.
            label40 = "CASH";
            this.label5.Visible = false;
            this.label50.Text = "0";
            this.label51.Text = "0";
            this.label53.Text = "0";
            this.label57 = "0";
            this.label59 = "0";
            this.label58 = "0";

            // Clears the kitchen list, so the next bill's slips are built only from its own lines.
            dataGridView5.Rows.Clear();

            label28.Text = "";
            textBox4.Focus();
            this.Close();
        }

        /// <summary>
        /// Takes an old bill line off the day's itemwise row, in the dine or dineac columns as ac
        /// says, where the save adds it: the quantity off the quantity column and the stored line
        /// amount off the amount column.
        /// </summary>
        private void itemwiseback(string qty, string amount, string item)
        {
            // Any ac value other than exactly "A/C" uses the dine columns. Only the column names
            // are joined into the SQL, from two fixed strings. The quantity, amount, date and item
            // stay parameters.
            string dinecols = ac == "A/C" ? "dineacqtys = dineacqtys - @qty,dineacamt = dineacamt - @amount" : "dineqty = dineqty - @qty,dineamt = dineamt - @amount";
            SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // The row is matched by item name and by date equality on the picked day. With no
            // matching row, nothing changes. Example: dineqty 5 and dineamt 500, with a qty of 2
            // and an amount of 200, leave 3 and 300.
            SQLiteCommand cmd = new SQLiteCommand("update itemwise set " + dinecols + " where particulars = @item and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", conn);
            cmd.Parameters.AddWithValue("@qty", qty);
            cmd.Parameters.AddWithValue("@amount", amount);
            cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
            cmd.Parameters.AddWithValue("@item", item);
            try
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ok5");
            }
            conn.Close();
        }
    }
}
