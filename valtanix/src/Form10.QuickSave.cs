/*
 * Saves the current bill when the save button is clicked, prints it, and clears the screen for the
 * next sale. A new bill first reserves an invoice number in inv and a kitchen ticket number in
 * kotnum. An edited bill keeps the number already in textBox2, and its old rows and totals are
 * reversed first, using dataGridView7 for its old lines. Each line in dataGridView2 is then
 * written to reports, kotsbills, item stock and the day's itemwise totals, followed by the
 * payment-mode total in modes and one row in bills. Kitchen tickets print per dataGridView5 row,
 * the bill prints through Bill_Print, and the shared form fields are reset at the end.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using QRCoder;

namespace valtanix
{
    public partial class Form10 : Form
    {
        /// <summary>
        /// Handles the save click. The inv step opens its own connection and transaction; every
        /// other database step opens its own connection and runs without a transaction. When one of
        /// those steps fails, a message box is shown and the method goes on to the next step, and
        /// earlier writes stay in place. Only a failure while reserving the invoice number stops
        /// the method, and it then stops before the reset block at the end. The handler is async
        /// void so that it can await Bill_Print on the UI thread.
        /// </summary>
        private async void button3_Click_1(object sender, EventArgs e)
        {
            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime businessDate = businessDateManager.GetBusinessDate();
            // currentTime is in 12-hour form with seconds and AM/PM, and it fills the uptimes
            // columns. label11 gets the shorter hour-and-minute form, which later goes into
            // reports.times.
            string currentTime = DateTime.Now.ToString("hh:mm:ss tt");
            label11.Text = DateTime.Now.ToString("hh:mm tt");

            // Every switch in this method is an exact, case-sensitive string match. bepso,
            // systemtype, bicou, onlineserver, fixedupiamt, label63.Text and label65 are compared
            // with "on", while kotreprint and billreprint are compared with "ON".
            if (bepso == "on")
            {
                Console.Beep();
            }

            // dataGridView1 is emptied on every click, whether or not a bill ends up being saved.
            dataGridView1.Rows.Clear();

            // When label22.Text is "0", nothing is written to the database. This branch only moves
            // focus, and control then falls to the reset block at the end, which still clears the
            // totals and customer fields.
            if (label22.Text == "0")
            {
                if (systemtype != "on")
                {
                    textBox4.Focus();
                }
            }
            else
            {
                // label58 is the bill amount that goes into reports.amt, bills.amount and the
                // modes total. While it is still "0", it is taken from label7.Text rounded to a
                // whole number. Math.Round sends halves to the even neighbour, so "249.6" gives
                // "250" and "248.5" gives "248". label7.Text must parse as a number here, because
                // this conversion is not inside a try.
                if (label58 == "0")
                {
                    label58 = label7.Text;
                    label58 = Math.Round(Convert.ToDouble(label58)).ToString();
                }

                // Only new bills get a fresh number; an edit saves under the number already held
                // in textBox2. textBox2 is set to "1" first and is then replaced inside the
                // transaction.
                if (type != "Edit")
                {
                    textBox2 = "1";
                    // With bicou on, numbering runs across all days. The new number is the highest
                    // invs in inv plus one, so a last value of 41 gives "42". The new number is
                    // inserted into inv together with dateTimePicker1.Text.
                    if (bicou == "on")
                    {
                        using (var connection = new SQLiteConnection(DatabaseConfig.ConnectionString))
                        {
                            connection.Open();
                            using (var transaction = connection.BeginTransaction())
                            {
                                try
                                {
                                    string maxInvQuery = "SELECT invs FROM inv ORDER BY invs DESC LIMIT 1;";
                                    using (var cmd = new SQLiteCommand(maxInvQuery, connection, transaction))
                                    {
                                        // ExecuteScalar returns the first column of the first row,
                                        // or null when the query finds no row, and that result
                                        // picks between the two branches below.
                                        var result = cmd.ExecuteScalar();
                                        if (result != null)
                                        {
                                            // The stored value is converted to int before one is
                                            // added, so the numbers in inv must stay within int
                                            // range.
                                            int lastInvNumber = Convert.ToInt32(result);
                                            textBox2 = (lastInvNumber + 1).ToString();
                                            string invs = @"
INSERT INTO inv (invs, datesa)
VALUES (@newInvoiceNumber, @datesa);";
                                            // The insert runs on the same transaction as the read,
                                            // so it is kept only if Commit is reached.
                                            var invsCmd = new SQLiteCommand(invs, connection, transaction);
                                            invsCmd.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
                                            invsCmd.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                            invsCmd.ExecuteNonQuery();
                                        }
                                        else
                                        {
                                            // Handle case with no records yet: start from 1
                                            textBox2 = "1";
                                            string invs = @"
INSERT INTO inv (invs, datesa)
VALUES (@newInvoiceNumber, @datesa);";
                                            var invsCmd = new SQLiteCommand(invs, connection, transaction);
                                            invsCmd.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
                                            invsCmd.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                            invsCmd.ExecuteNonQuery();
                                        }
                                    }
                                    // Reading the highest number and inserting the next one happen
                                    // in one transaction, so the reserved number is written
                                    // together with the read. A failure is rolled back and shown,
                                    // and the sale stops.
                                    transaction.Commit();
                                   
                                }
                                catch (Exception ex)
                                {
                                    // On any failure the transaction is undone, and the message is
                                    // written to the console and shown in a box. label58 goes back
                                    // to "0" and the handler returns, skipping both the save and
                                    // the reset block, so the lines in dataGridView2 stay on
                                    // screen for another try.
                                    transaction.Rollback();
                                    Console.WriteLine(ex.Message);
                                    MessageBox.Show(ex.Message);
                                    label58 = "0";
                                    return;
                                   
                                }
                               
                            }
                          
                        }
                    }
                    else
                    {
                        // Without bicou, numbering restarts each day. Only inv rows whose datesa
                        // falls on the picker's day are considered, so the first bill of a day is
                        // "1", and the bill after 17 on that day is "18".
                        using (var connection = new SQLiteConnection(DatabaseConfig.ConnectionString))
                        {
                            connection.Open();
                            using (var transaction = connection.BeginTransaction())
                            {
                                try
                                {
                                    // Query to check for existing invoice based on date parsing
                                    string maxInvQuery = "SELECT invs FROM inv where date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) ORDER BY invs DESC LIMIT 1;";
                                    using (var cmd = new SQLiteCommand(maxInvQuery, connection, transaction))
                                    {
                                        // Both sides of the date test are rebuilt from fixed
                                        // character positions (day at 1-2, month at 4-5, year at
                                        // 7-10) into yyyy-MM-dd for SQLite's date(). The picker
                                        // text and the stored column must therefore be laid out as
                                        // dd/MM/yyyy, with any single separator character. Any
                                        // other layout makes date() return NULL, which matches
                                        // nothing. Every date filter in this method works this
                                        // way.
                                        cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                                        var result = cmd.ExecuteScalar();
                                        if (result != null)
                                        {
                                            int lastInvNumber = Convert.ToInt32(result);
                                            textBox2 = (lastInvNumber + 1).ToString();
                                            string invs = @"
INSERT INTO inv (invs, datesa)
VALUES (@newInvoiceNumber, @datesa);";
                                            var invsCmd = new SQLiteCommand(invs, connection, transaction);
                                            invsCmd.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
                                            invsCmd.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                            invsCmd.ExecuteNonQuery();
                                        }
                                        else
                                        {
                                            textBox2 = "1";
                                            string invs = @"
INSERT INTO inv (invs, datesa)
VALUES (@newInvoiceNumber, @datesa);";
                                            var invsCmd = new SQLiteCommand(invs, connection, transaction);
                                            invsCmd.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
                                            invsCmd.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                            invsCmd.ExecuteNonQuery();
                                        }
                                    }
                                    transaction.Commit();
                                    
                                }
                                catch (Exception ex)
                                {
                                    // Failure handling is the same as on the all-days path: roll
                                    // back, show the message, reset label58 and leave the handler
                                    // without saving or resetting.
                                    transaction.Rollback();
                                    Console.WriteLine(ex.Message);
                                    MessageBox.Show(ex.Message);
                                    label58 = "0";
                                    return;
                                   
                                }
                                
                            }
                     
                        }
                    }
                }

               

                // Edit mode first undoes the old bill under invoice textBox2 on the picker's day,
                // and the common code below then saves the current lines as if they were new. The
                // order matters. The old rows must be flagged or deleted before the new reports,
                // kotsbills and bills rows with the same number and day are written; otherwise
                // these statements would hit the new rows too.
                if (type == "Edit")
                {
                    // Old report lines are kept but flagged with delet = 'true' and PendingUpload
                    // '1'. The delet filter only touches rows not yet flagged, so rows flagged by
                    // an earlier edit keep their current PendingUpload value.
                    string checkAndUpdateQuery = "UPDATE reports SET delet = 'true', PendingUpload = '1' WHERE Invoice = @invoice and (delet IS NULL OR delet != 'true') AND date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));";
                    // The connection is created inline and closed after the try. A failure only
                    // shows a message box, and the edit carries on with the deletes below.
                    var cmd = new SQLiteCommand(checkAndUpdateQuery, new SQLiteConnection(DatabaseConfig.ConnectionString));
                    cmd.Parameters.AddWithValue("@invoice", textBox2);
                    cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                    try
                    {
                        cmd.Connection.Open();
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ok5");
                    }
                    cmd.Connection.Close();

               

                    var conupdate = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    // The old bill's kotsbills lines, its bills row and its statment rows are
                    // deleted outright rather than flagged. Each delete filters on both the number
                    // and the day, so a bill with the same number on another day is left alone.
                    string query1 = "delete from kotsbills where inv = @inv and date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));";
                    var cmdupdate = new SQLiteCommand(query1, conupdate);
                    cmdupdate.Parameters.AddWithValue("@inv", textBox2);
                    cmdupdate.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                    try
                    {
                        conupdate.Open();
                        cmdupdate.ExecuteNonQuery();
                    }
                    catch (Exception ex2)
                    {
                        MessageBox.Show(ex2.Message, "ok5");
                    }
                    conupdate.Close();

                    //-------------------------
                    var conupdate2 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    string query2 = "delete from bills where billno = @billno and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));";
                    var cmdupdate2 = new SQLiteCommand(query2, conupdate2);
                    cmdupdate2.Parameters.AddWithValue("@billno", textBox2);
                    cmdupdate2.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                    try
                    {
                        conupdate2.Open();
                        cmdupdate2.ExecuteNonQuery();
                    }
                    catch (Exception ex2)
                    {
                        MessageBox.Show(ex2.Message, "ok5");
                    }
                    conupdate2.Close();

                    //----------------------
                    var conupdate3 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    // statment rows are matched on billno and datesa, following the same
                    // number-and-day pattern as the kotsbills delete.
                    string query3 = "delete from statment where billno = @billno and date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));";
                    var cmdupdate3 = new SQLiteCommand(query3, conupdate3);
                    cmdupdate3.Parameters.AddWithValue("@billno", textBox2);
                    cmdupdate3.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                    try
                    {
                        conupdate3.Open();
                        cmdupdate3.ExecuteNonQuery();
                    }
                    catch (Exception ex2)
                    {
                        MessageBox.Show(ex2.Message, "ok5");
                    }
                    conupdate3.Close();
                    //---------------------------------

                  

                 
                    if (onlineserver == "on" && CheckForInternetConnection())
                    {
                       // When onlineserver is on, the bills and statment deletes are repeated
                       // against a remote database named by servedatabse. That name is both the
                       // catalog in the connection string and the bracketed prefix of the table
                       // path. CheckForInternetConnection is only called when the switch is on,
                       // because && stops at the first false. Each remote delete has its own
                       // connection, closes it in finally, and shows errors in a box without
                       // stopping the edit.
                       SQLiteConnection mysqlCon9 = new SQLiteConnection(string.Format("Data Source=sqlserver.example,10008;Initial Catalog={0};User ID=dbuser;Password=YOUR_PASSWORD;Max Pool Size=100;MultipleActiveResultSets=True;Connect Timeout=120;", servedatabse));

                  
                
                        // Delete from bills table
                        var cmdOnline9 = new SQLiteCommand(
                            $"DELETE FROM [{servedatabse}].[dbo].[bills] WHERE billno = @billno AND date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));",
                            mysqlCon9
                        );
                        cmdOnline9.Parameters.AddWithValue("@billno", textBox2);
                        cmdOnline9.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                       

                        try
                        {
                            // The state check before Open and the one in finally mean the
                            // connection is opened at most once, and closed only if the open
                            // succeeded.
                            if (mysqlCon9.State != ConnectionState.Open)
                            {
                                mysqlCon9.Open();
                            }

                            cmdOnline9.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("An error occurred: " + ex.Message, "Error");
                        }
                        finally
                        {
                            if (mysqlCon9.State == ConnectionState.Open)
                            {
                                mysqlCon9.Close();
                            }
                        }

                        


                        // Delete from statment table
                        SQLiteConnection mysqlCon10 = new SQLiteConnection(string.Format("Data Source=sqlserver.example,10008;Initial Catalog={0};User ID=dbuser;Password=YOUR_PASSWORD;Max Pool Size=100;MultipleActiveResultSets=True;Connect Timeout=120;", servedatabse));
                       
                        // The statment delete uses a second connection, so a failed bills delete
                        // does not prevent this one from running.
                        var cmd10 = new SQLiteCommand(
                            $"DELETE FROM [{servedatabse}].[dbo].[statment] WHERE billno = @billno AND date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));",
                            mysqlCon10
                        );
                        cmd10.Parameters.AddWithValue("@billno", textBox2);
                        cmd10.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                      
                        try
                        {
                            if (mysqlCon10.State != ConnectionState.Open)
                            {
                                mysqlCon10.Open();
                            }

                            cmd10.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("An error occurred: " + ex.Message, "Error");
                        }
                        finally
                        {
                            if (mysqlCon10.State == ConnectionState.Open)
                            {
                                mysqlCon10.Close();
                            }
                        }

                    }
                    //-------------------------------------

                    var conupdate4 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    // modes holds one total per day and payment mode. The old bill is taken out of
                    // its mode edimode: the amount drops by edivalue and the bill count by one.
                    // The save below then adds the new bill to mode label40. With 1000 for the
                    // day, an old value of 200 and a new amount of 250, the day ends at 1050 with
                    // the same count. If the mode changed, the old mode loses the bill and the new
                    // mode gains it.
                    string query4 = "update modes set amount = amount - @amount,bills = bills - 1,updates = @date,uptimes = @time where date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and modeas = @mode;";
                    var cmdupdate4 = new SQLiteCommand(query4, conupdate4);
                    cmdupdate4.Parameters.AddWithValue("@amount", edivalue);
                    cmdupdate4.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                    cmdupdate4.Parameters.AddWithValue("@time", currentTime);
                    cmdupdate4.Parameters.AddWithValue("@mode", edimode);
                    try
                    {
                        conupdate4.Open();
                        cmdupdate4.ExecuteNonQuery();
                    }
                    catch (Exception ex2)
                    {
                        MessageBox.Show(ex2.Message, "ok5");
                    }
                    conupdate4.Close();

                    //-------------------------------------

                    if (edimode == "CREDIT")
                    {
                        var conupdate5 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        string query5 = "update creditcu set balance = balance - @amount,updates = @date,uptimes = @time,HotelID = @hotelId,PendingUpload = '1' where ID = @id;";
                        var cmdupdate5 = new SQLiteCommand(query5, conupdate5);
                        cmdupdate5.Parameters.AddWithValue("@amount", edivalue);
                        cmdupdate5.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                        cmdupdate5.Parameters.AddWithValue("@time", currentTime);
                        cmdupdate5.Parameters.AddWithValue("@hotelId", hotelID);
                        cmdupdate5.Parameters.AddWithValue("@id", edcuid);
                        try
                        {
                            conupdate5.Open();
                            cmdupdate5.ExecuteNonQuery();
                        }
                        catch (Exception ex2)
                        {
                            MessageBox.Show(ex2.Message, "ok5");
                        }
                        conupdate5.Close();
                    }

                    //-------------------------------------

                    for (int i = 0; i < dataGridView7.Rows.Count; i++)
                    {
                        // dataGridView7 holds the old bill's lines. Cell 0 is the item name, cell
                        // 1 the quantity, cell 2 the unit rate, and cell 3 the value taken off
                        // gstamt and takeamt. The amount is quantity times rate in decimal, so 2
                        // at 45.50 becomes "91.00". Every cell used here must hold a value.
                        string qty = dataGridView7.Rows[i].Cells[1].Value.ToString();
                        string amounts = Convert.ToDecimal(dataGridView7.Rows[i].Cells[1].Value) * Convert.ToDecimal(dataGridView7.Rows[i].Cells[2].Value) + "";
                        string gstamt = dataGridView7.Rows[i].Cells[3].Value.ToString();
                        string item = dataGridView7.Rows[i].Cells[0].Value.ToString();

                        var conupdate6 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // The per-day itemwise2 row for the item loses the old quantity, amount
                        // and tax. The values are passed as text, and SQLite turns them into
                        // numbers for the subtraction. An item with no row for that day changes
                        // nothing.
                        string query6 = "update itemwise2 set qtys = qtys - @qty,amounts = amounts - @amounts,gstamt = gstamt - @gstamt,updates = @date,uptimes = @time where date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and items = @item;";
                        var cmdupdate6 = new SQLiteCommand(query6, conupdate6);
                        cmdupdate6.Parameters.AddWithValue("@qty", qty);
                        cmdupdate6.Parameters.AddWithValue("@amounts", amounts);
                        cmdupdate6.Parameters.AddWithValue("@gstamt", gstamt);
                        cmdupdate6.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                        cmdupdate6.Parameters.AddWithValue("@time", currentTime);
                        cmdupdate6.Parameters.AddWithValue("@item", item);
                        try
                        {
                            conupdate6.Open();
                            cmdupdate6.ExecuteNonQuery();
                        }
                        catch (Exception ex2)
                        {
                            MessageBox.Show(ex2.Message, "ok5");
                        }
                        conupdate6.Close();

                        //------------------
                        var conupdate7 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // Stock is given back by the old quantity, but only for items with
                        // stockstatus 'Stock On' that are not flagged deleted. The matching
                        // reduction for the new lines happens further down, so a line whose
                        // quantity did not change nets to zero.
                        var cmdupdate7 = new SQLiteCommand(
                            "update items set stocks = stocks + @qty, PendingUpload = '1',updates = @date,uptimes = @time where Nameas = @item and stockstatus = 'Stock On' and (delet IS NULL OR delet != 'true') ;",
                            conupdate7
                          );
                        cmdupdate7.Parameters.AddWithValue("@qty", qty);
                        cmdupdate7.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                        cmdupdate7.Parameters.AddWithValue("@time", currentTime);
                        cmdupdate7.Parameters.AddWithValue("@item", item);
                        try
                        {
                            conupdate7.Open();
                            cmdupdate7.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        conupdate7.Close();

                        // The old line also comes off the day's take-away totals, by the amount
                        // the save added (cell 3), so saving the edit does not count it twice.
                        var conupdate8 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        var cmdupdate8 = new SQLiteCommand("update itemwise set takeqty = takeqty - @qty,takeamt = takeamt - @amounts where particulars = @item and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", conupdate8);
                        cmdupdate8.Parameters.AddWithValue("@qty", qty);
                        cmdupdate8.Parameters.AddWithValue("@amounts", dataGridView7.Rows[i].Cells[3].Value.ToString());
                        cmdupdate8.Parameters.AddWithValue("@item", item);
                        cmdupdate8.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                        try
                        {
                            conupdate8.Open();
                            cmdupdate8.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok5");
                        }
                        conupdate8.Close();
                    }
                }

                // A new bill takes the next kitchen ticket number: the highest kots plus one, kept
                // in koin and recorded in kotnum. If kotnum is empty, the read loop never runs and
                // koin keeps its earlier value. Edits skip this block and write koin as it already
                // stands.
                if (type != "Edit")
                {
                    var con = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    var cmd = new SQLiteCommand("select * from kotnum order by kots desc LIMIT 1;", con);
                    try
                    {
                        con.Open();
                        SQLiteDataReader dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            int koins = Convert.ToInt32(dr["kots"]);
                            koin = (koins + 1) + "";
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    con.Close();

                    var con1 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    // A failed kotnum insert is ignored without any message. The number in koin is
                    // still written to reports and kotsbills below.
                    var cmd1 = new SQLiteCommand("insert into kotnum (kots) values (@kots);", con1);
                    cmd1.Parameters.AddWithValue("@kots", koin);
                    try
                    {
                        con1.Open();
                        cmd1.ExecuteNonQuery();
                    }
                    catch (Exception) { }
                    con1.Close();
                }

                // label7.Text, the bill total, is rounded the same half-to-even way before it goes
                // into reports.billamount and bills.total. label58 was rounded earlier, but only
                // if it was still "0".
                label7.Text = Math.Round(Convert.ToDouble(label7.Text)).ToString();

                // When label63.Text is "on", this branch also draws a payment QR code into
                // pictureBox1; otherwise the else branch saves the same rows without it. The code
                // is rebuilt on every line with the same content. With an empty dataGridView2, no
                // code is drawn.
                if (label63.Text == "on")
                {
                    for (int i = 0; i < dataGridView2.Rows.Count; i++)
                    {
                        pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;

                        // Determine qrdo based on qrtext2 and fixedupiamt conditions
                        qrdo = "";
                        // If qrtext2 is empty or a single space, the code just encodes qrtext1.
                        // Otherwise it builds a UPI payment link with qrtext2 as the payee address
                        // and qrtext1 as the payee name. When fixedupiamt is on, it also adds am=
                        // with label58, so the paying app opens with the rounded bill amount
                        // filled in.
                        if (qrtext2 == "" || qrtext2 == " ")
                        {
                            qrdo = qrtext1;
                        }
                        else
                        {
                            if (fixedupiamt == "on")
                            {
                                qrdo = $"upi://pay?pa={qrtext2}&pn={qrtext1}&am={label58}";
                            }
                            else
                            {
                                qrdo = $"upi://pay?pa={qrtext2}&pn={qrtext1}";
                            }
                        }

                        // Generate QR code
                        QRCodeGenerator qrGenerator = new QRCodeGenerator();
                        // Error correction level Q lets the symbol still be read with about a
                        // quarter of it damaged. GetGraphic(5) draws each module as 5 by 5 pixels.
                        QRCodeData qrCodeData = qrGenerator.CreateQrCode(qrdo, QRCodeGenerator.ECCLevel.Q);
                        QRCode qrCode = new QRCode(qrCodeData);
                        pictureBox1.Image = qrCode.GetGraphic(5);
                        using (MemoryStream ms = new MemoryStream())
                        {
                            pictureBox1.Image.Save(ms, ImageFormat.Jpeg);
                            byte[] imageBytes = ms.ToArray();
                        }

                        string dt = "";

                        // Cell 11 holds the line's note. Both "..." and an empty string mean no
                        // note. Any other text is stored as "[Note] : " plus the text, and that
                        // value goes into reports.choices and kotsbills.choices. The cell must not
                        // be null.
                        if (dataGridView2.Rows[i].Cells[11].Value.ToString() == "...")
                        {
                            dt = "";
                        }
                        else if (dataGridView2.Rows[i].Cells[11].Value.ToString() == "")
                        {
                            dt = "";
                        }
                        else
                        {
                            dt = "[Note] : " + dataGridView2.Rows[i].Cells[11].Value.ToString();
                        }

                        var con10 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // One reports row is written per line. The line values come from
                        // dataGridView2 cells 1 (name), 3 (quantity), 5 (rate), 6 (amount), 8
                        // (kitchen), 12 (item rate) and 13 (per-item tax). The bill-level values
                        // repeat on every line of the same bill: mode label40, the three tax
                        // labels, label58, label57 and label59 into disc and disamount, the label7
                        // total, the customer fields, koin and label11. The sever column is fixed
                        // to 'SERVER'.
                        var cmd10 = new SQLiteCommand("insert into reports (Invoice,Dates,particulars,quantity,rate,amount,dep,modeas,gst,cgst,sgst,amt,disc,disamount,billamount,customerID,customername,custoemrphone,sever,kitchen,times,cusotmer,custids,cusphone,konumc,choices,itemrate,peritemtax,HotelID) values (@invoice,@dates,@particulars,@quantity,@rate,@amount,@dep,@modeas,@gst,@cgst,@sgst,@amt,@disc,@disamount,@billamount,@customerID,@customername,@custoemrphone,'SERVER',@kitchen,@times,@cusotmer,@custids,@cusphone,@konumc,@choices,@itemrate,@peritemtax,@hotelID);", con10);
                        cmd10.Parameters.AddWithValue("@invoice", textBox2);
                        cmd10.Parameters.AddWithValue("@dates", dateTimePicker1.Text);
                        cmd10.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        cmd10.Parameters.AddWithValue("@quantity", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        cmd10.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                        cmd10.Parameters.AddWithValue("@amount", Convert.ToString(dataGridView2.Rows[i].Cells[6].Value));
                        cmd10.Parameters.AddWithValue("@dep", tmod);
                        cmd10.Parameters.AddWithValue("@modeas", label40);
                        cmd10.Parameters.AddWithValue("@gst", label50.Text);
                        cmd10.Parameters.AddWithValue("@cgst", label51.Text);
                        cmd10.Parameters.AddWithValue("@sgst", label53.Text);
                        cmd10.Parameters.AddWithValue("@amt", label58);
                        cmd10.Parameters.AddWithValue("@disc", label57);
                        cmd10.Parameters.AddWithValue("@disamount", label59);
                        cmd10.Parameters.AddWithValue("@billamount", label7.Text);
                        cmd10.Parameters.AddWithValue("@customerID", label60);
                        cmd10.Parameters.AddWithValue("@customername", label61);
                        cmd10.Parameters.AddWithValue("@custoemrphone", label62);
                        cmd10.Parameters.AddWithValue("@kitchen", Convert.ToString(dataGridView2.Rows[i].Cells[8].Value));
                        cmd10.Parameters.AddWithValue("@times", label11.Text);
                        cmd10.Parameters.AddWithValue("@cusotmer", customer);
                        cmd10.Parameters.AddWithValue("@custids", custid);
                        cmd10.Parameters.AddWithValue("@cusphone", cusphone);
                        cmd10.Parameters.AddWithValue("@konumc", koin);
                        cmd10.Parameters.AddWithValue("@choices", dt);
                        cmd10.Parameters.AddWithValue("@itemrate", Convert.ToString(dataGridView2.Rows[i].Cells[12].Value));
                        cmd10.Parameters.AddWithValue("@peritemtax", Convert.ToString(dataGridView2.Rows[i].Cells[13].Value));
                        cmd10.Parameters.AddWithValue("@hotelID", Convert.ToString(hotelID));
                        try
                        {
                            con10.Open();
                            cmd10.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        con10.Close();

                        //-----------------------

                        var con11 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // Stock drops by the line quantity, for items with stockstatus 'Stock On'
                        // that are not flagged deleted. In an edit this follows the give-back
                        // above, so the net change is the new quantity minus the old one: an old 3
                        // and a new 5 leave stock 2 lower.
                        var cmd11 = new SQLiteCommand("update items set stocks = stocks - @qty, PendingUpload = '1',updates = @date,uptimes = @time where Nameas = @item and stockstatus = 'Stock On' and (delet IS NULL OR delet != 'true');", con11);
                        cmd11.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        cmd11.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                        cmd11.Parameters.AddWithValue("@time", currentTime);
                        cmd11.Parameters.AddWithValue("@item", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        try
                        {

                            con11.Open();
                            cmd11.ExecuteNonQuery();

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        con11.Close();

                        //---------------------
                        var con15 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // Each line is also written to kotsbills under the same invoice, day, koin
                        // and note. These rows are what the edit path deletes by number and day.
                        var cmd15 = new SQLiteCommand("insert into kotsbills (inv,datesa,dep,server,konumc,particulars,qty,rate,choices) values (@inv,@datesa,@dep,'SERVER',@konumc,@particulars,@qty,@rate,@choices);", con15);
                        cmd15.Parameters.AddWithValue("@inv", textBox2);
                        cmd15.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                        cmd15.Parameters.AddWithValue("@dep", tmod);
                        cmd15.Parameters.AddWithValue("@konumc", koin);
                        cmd15.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        cmd15.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        cmd15.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                        cmd15.Parameters.AddWithValue("@choices", dt);
                        try
                        {
                            con15.Open();
                            cmd15.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok5");
                        }
                        con15.Close();
                    }
                }
                else
                {
                    // The writes per line are the same as in the QR branch: a reports row, a stock
                    // reduction and a kotsbills row. Only the captions of the failure boxes
                    // differ.
                    for (int i = 0; i < dataGridView2.Rows.Count; i++)
                    {
                        string dt = "";
                        if (dataGridView2.Rows[i].Cells[11].Value.ToString() == "...")
                        {
                            dt = "";
                        }
                        else if (dataGridView2.Rows[i].Cells[11].Value.ToString() == "")
                        {
                            dt = "";
                        }
                        else
                        {
                            dt = "[Note] : " + dataGridView2.Rows[i].Cells[11].Value.ToString();
                        }

                        var con12 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        var cmd12 = new SQLiteCommand("insert into reports (Invoice,Dates,particulars,quantity,rate,amount,dep,modeas,gst,cgst,sgst,amt,disc,disamount,billamount,customerID,customername,custoemrphone,sever,kitchen,times,cusotmer,custids,cusphone,konumc,choices,itemrate,peritemtax,HotelID) values (@invoice,@dates,@particulars,@quantity,@rate,@amount,@dep,@modeas,@gst,@cgst,@sgst,@amt,@disc,@disamount,@billamount,@customerID,@customername,@custoemrphone,'SERVER',@kitchen,@times,@cusotmer,@custids,@cusphone,@konumc,@choices,@itemrate,@peritemtax,@hotelID);", con12);
                        cmd12.Parameters.AddWithValue("@invoice", textBox2);
                        cmd12.Parameters.AddWithValue("@dates", dateTimePicker1.Text);
                        cmd12.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        cmd12.Parameters.AddWithValue("@quantity", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        cmd12.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                        cmd12.Parameters.AddWithValue("@amount", Convert.ToString(dataGridView2.Rows[i].Cells[6].Value));
                        cmd12.Parameters.AddWithValue("@dep", tmod);
                        cmd12.Parameters.AddWithValue("@modeas", label40);
                        cmd12.Parameters.AddWithValue("@gst", label50.Text);
                        cmd12.Parameters.AddWithValue("@cgst", label51.Text);
                        cmd12.Parameters.AddWithValue("@sgst", label53.Text);
                        cmd12.Parameters.AddWithValue("@amt", label58);
                        cmd12.Parameters.AddWithValue("@disc", label57);
                        cmd12.Parameters.AddWithValue("@disamount", label59);
                        cmd12.Parameters.AddWithValue("@billamount", label7.Text);
                        cmd12.Parameters.AddWithValue("@customerID", label60);
                        cmd12.Parameters.AddWithValue("@customername", label61);
                        cmd12.Parameters.AddWithValue("@custoemrphone", label62);
                        cmd12.Parameters.AddWithValue("@kitchen", Convert.ToString(dataGridView2.Rows[i].Cells[8].Value));
                        cmd12.Parameters.AddWithValue("@times", label11.Text);
                        cmd12.Parameters.AddWithValue("@cusotmer", customer);
                        cmd12.Parameters.AddWithValue("@custids", custid);
                        cmd12.Parameters.AddWithValue("@cusphone", cusphone);
                        cmd12.Parameters.AddWithValue("@konumc", koin);
                        cmd12.Parameters.AddWithValue("@choices", dt);
                        cmd12.Parameters.AddWithValue("@itemrate", Convert.ToString(dataGridView2.Rows[i].Cells[12].Value));
                        cmd12.Parameters.AddWithValue("@peritemtax", Convert.ToString(dataGridView2.Rows[i].Cells[13].Value));
                        cmd12.Parameters.AddWithValue("@hotelID", Convert.ToString(hotelID));
                        try
                        {
                            con12.Open();
                            cmd12.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok1");
                        }
                        con12.Close();

                        //-----------------------

                        var con13 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        var cmd13 = new SQLiteCommand("update items set stocks = stocks - @qty, PendingUpload = '1',updates = @date,uptimes = @time where Nameas = @item and stockstatus = 'Stock On' and (delet IS NULL OR delet != 'true') ;", con13);
                        cmd13.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        cmd13.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                        cmd13.Parameters.AddWithValue("@time", currentTime);
                        cmd13.Parameters.AddWithValue("@item", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        try
                        {
                            con13.Open();
                            cmd13.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        con13.Close();

                        //---------------------
                        var con17 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        var cmd17 = new SQLiteCommand("insert into kotsbills (inv,datesa,dep,server,konumc,particulars,qty,rate,choices) values (@inv,@datesa,@dep,'SERVER',@konumc,@particulars,@qty,@rate,@choices);", con17);
                        cmd17.Parameters.AddWithValue("@inv", textBox2);
                        cmd17.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                        cmd17.Parameters.AddWithValue("@dep", tmod);
                        cmd17.Parameters.AddWithValue("@konumc", koin);
                        cmd17.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        cmd17.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        cmd17.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                        cmd17.Parameters.AddWithValue("@choices", dt);
                        try
                        {
                            con17.Open();
                            cmd17.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok5");
                        }
                        con17.Close();

                    }
                }

                //--------------------------------

                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    var con30 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    // Adds each line to the day's take-away columns in itemwise. The read loop
                    // leaves rated, qtys, amtout and tt1 holding the last matching row. When no
                    // row matches, they keep their earlier values, which the end of every pass
                    // sets to "0"; so tt1 of "0" means the item has no row for the day yet.
                    var cmd30 = new SQLiteCommand("select takerate,takeqty,takeamt,tt from itemwise where particulars = @particulars and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", con30);
                    cmd30.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                    cmd30.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                    try
                    {
                        con30.Open();
                        SQLiteDataReader dr = cmd30.ExecuteReader();
                        while (dr.Read())
                        {
                            rated = dr["takerate"].ToString();
                            qtys = dr["takeqty"].ToString();
                            amtout = dr["takeamt"].ToString();
                            tt1 = dr["tt"].ToString();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    con30.Close();
                    if (tt1 == "0")
                    {
                        var con31 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // A missing day row is created from the item's entry in items. The
                        // take-away price goes into takerate with this line's quantity and amount,
                        // and the item's other prices fill the other rate columns with zero
                        // quantities and amounts. Because this is INSERT ... SELECT, nothing is
                        // inserted if there is no items row with that name that is not flagged
                        // deleted.
                        var cmd31 = new SQLiteCommand("insert into itemwise (Dates,particulars,takerate,takeqty,takeamt,dinerate,dineqty,dineamt,pickrate,pickqty,pickamt,swigyrate,swigyqty,swigyamt,zomrate,zomqty,zomamt,dineacrate,dineacqtys,dineacamt) select @date,Nameas,takeaway,@qty,@amount,dineio,'0','0',pickup,'0','0',swiggy,'0','0',zomato,'0','0',ac,'0','0' from items where Nameas = @item and (delet IS NULL OR delet != 'true') ;", con31);
                        cmd31.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                        cmd31.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        cmd31.Parameters.AddWithValue("@amount", Convert.ToString(dataGridView2.Rows[i].Cells[6].Value));
                        cmd31.Parameters.AddWithValue("@item", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        try
                        {
                            con31.Open();
                            cmd31.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok1");
                        }
                        con31.Close();
                    }
                    else
                    {
                        // An existing row gets the line added to it. A takeqty of 3 plus a
                        // quantity of 2 gives "5", and a takeamt of 300 plus an amount of 200
                        // gives "500". The sums are made in double and written back to the row
                        // whose tt matches. Two lines for the same item each add in turn, because
                        // the second read sees the first update.
                        string newqty = (Convert.ToDouble(qtys) + Convert.ToDouble(dataGridView2.Rows[i].Cells[3].Value)) + "";
                        string newamt = (Convert.ToDouble(amtout) + Convert.ToDouble(dataGridView2.Rows[i].Cells[6].Value)) + "";
                        var con32 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        var cmd32 = new SQLiteCommand("update itemwise set takeqty = @qty ,takeamt = @amount where tt = @tt ; ", con32);
                        cmd32.Parameters.AddWithValue("@qty", newqty);
                        cmd32.Parameters.AddWithValue("@amount", newamt);
                        cmd32.Parameters.AddWithValue("@tt", tt1);
                        try
                        {
                            con32.Open();
                            cmd32.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok2");
                        }
                        con32.Close();
                    }
                    // This reset keeps one line's lookup from carrying into the next pass. Without
                    // it, a line whose item has no row would update the previous item's row
                    // instead.
                    rated = "0";
                    qtys = "0";
                    amtout = "0";
                    tt1 = "0";
                }

                //--------------------------------

                label41 = "0";
                // modeFound stays false when the day has no row for payment mode label40. The read
                // fills the bill count, the amount and the row key tt.
                label42 = "0";
                var con2 = new SQLiteConnection(DatabaseConfig.ConnectionString);

           

                // If several modes rows match the day and mode, the last row read supplies the
                // count, the amount and label43.
                var cmd2 = new SQLiteCommand("select bills,amount,tt from modes where date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and modeas = @mode;", con2);
                cmd2.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                cmd2.Parameters.AddWithValue("@mode", label40);
                bool modeFound = false;
                try
                {
                    con2.Open();
                    SQLiteDataReader dr = cmd2.ExecuteReader();
                    while (dr.Read())
                    {
                        modeFound = true;
                        label41 = dr["bills"].ToString();
                        label42 = dr["amount"].ToString();
                        label43 = dr["tt"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                con2.Close();

                // The new bill adds one to the count and label58 to the amount. A count of "12"
                // and an amount of "3400.5" with label58 "250" give "13" and 3650.5. With no row,
                // both start from "0", which gives "1" and the bill amount alone.
                string billsss = (Convert.ToInt32(label41) + 1) + "";
                double amountsss = Convert.ToDouble(label42) + Convert.ToDouble(label58);

                if (!modeFound)
                {
                    var con8 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    // With no row for the day and mode, one is inserted. The picker text fills
                    // both dates and updates.
                    var cmd8 = new SQLiteCommand("insert into modes (dates,modeas,bills,amount,updates,uptimes) values (@date,@mode,@bills,@amount,@date,@time);", con8);
                    cmd8.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                    cmd8.Parameters.AddWithValue("@mode", label40);
                    cmd8.Parameters.AddWithValue("@bills", billsss);
                    cmd8.Parameters.AddWithValue("@amount", amountsss.ToString());
                    cmd8.Parameters.AddWithValue("@time", currentTime);
                    try
                    {
                        con8.Open();
                        cmd8.ExecuteNonQuery();
                    }
                    catch (Exception ex7)
                    {
                        MessageBox.Show(ex7.Message, "ok3");
                    }
                    con8.Close();
                }

                if (modeFound)
                {
                    var con16 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    // An existing row gets its count and amount overwritten with the new totals,
                    // matched by the tt value saved in label43.
                    var cmd16 = new SQLiteCommand("update modes set bills = @bills, amount = @amount,updates = @date,uptimes = @time where tt = @tt ", con16);
                    cmd16.Parameters.AddWithValue("@bills", billsss);
                    cmd16.Parameters.AddWithValue("@amount", amountsss.ToString());
                    cmd16.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                    cmd16.Parameters.AddWithValue("@time", currentTime);
                    cmd16.Parameters.AddWithValue("@tt", label43);
                    try
                    {
                        con16.Open();
                        cmd16.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ok4");
                    }
                    con16.Close();
                }

                // The lines are cleared only after both line loops have run, since each loop reads
                // its values from the grid.
                dataGridView2.Rows.Clear();
                // A blank or one-space custid means no customer: both the id and the name become
                // the text "NULL". That text is stored in bills, and below it decides whether
                // Bill_Print gets "on" or "off".
                if (custid == "" || custid == " ")
                {
                    custid = "NULL";
                    customer = "NULL";
                }
                var con9 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // One bills row is written per bill: amount is label58, disc is label59 and total
                // is label7.Text. pad starts at '0' and balas at the full total.
                var cmd9 = new SQLiteCommand("insert into bills (Dates,billno,amount,disc,total,pad,balas,cusotmer,cuids,updates,uptimes) values (@date,@billno,@amount,@disc,@total,'0',@total,@customer,@custid,@date,@time);", con9);
                cmd9.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                cmd9.Parameters.AddWithValue("@billno", textBox2);
                cmd9.Parameters.AddWithValue("@amount", label58);
                cmd9.Parameters.AddWithValue("@disc", label59);
                cmd9.Parameters.AddWithValue("@total", label7.Text);
                cmd9.Parameters.AddWithValue("@customer", customer);
                cmd9.Parameters.AddWithValue("@custid", custid);
                cmd9.Parameters.AddWithValue("@time", currentTime);
                try
                {
                    con9.Open();
                    cmd9.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "ok5");
                }
                con9.Close();

                //------------------------------

                // Remove duplicate rows in dataGridView5
                for (int i = 0; i < dataGridView5.Rows.Count - 1; ++i)
                {
                    // Each row is compared cell by cell with every later row, and exact duplicates
                    // are removed. j-- makes the loop check the same index again, because the rows
                    // after a removed one shift up. Rows A, B, A, A end as A, B, leaving one
                    // ticket per distinct row. Every compared cell must hold a value.
                    var currentRow = dataGridView5.Rows[i];
                    for (int j = i + 1; j < dataGridView5.Rows.Count; ++j)
                    {
                        var nextRow = dataGridView5.Rows[j];
                        bool equal = true;

                        for (int k = 0; k < nextRow.Cells.Count; ++k)
                        {
                            if (!currentRow.Cells[k].Value.Equals(nextRow.Cells[k].Value))
                            {
                                equal = false;
                                break;
                            }
                        }

                        if (equal)
                        {
                            dataGridView5.Rows.Remove(nextRow);
                            j--;
                        }
                    }
                }

                // Kitchen tickets print only for new bills and only when label65 is on, so saving
                // an edit never prints them here.
                if (type != "Edit" && label65 == "on")
                {
                    for (int i = 0; i < dataGridView5.Rows.Count; i++)
                    {
                        var con10 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // Looks up, in kit, the printer for the kitchen named in cell 0. When kit
                        // has no such row, prits keeps its earlier value, possibly the previous
                        // kitchen's printer. A value of "off" skips printing, and with kotreprint
                        // "ON" a second copy goes to kotprinter.
                        var cmd10 = new SQLiteCommand("select printer from kit where Nameas = @name;", con10);
                        cmd10.Parameters.AddWithValue("@name", Convert.ToString(dataGridView5.Rows[i].Cells[0].Value));
                        try
                        {
                            con10.Open();
                            SQLiteDataReader dr1 = cmd10.ExecuteReader();
                            while (dr1.Read())
                            {
                                prits = dr1["printer"].ToString();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        con10.Close();
                        if (prits != "off")
                        {
                            Kot_Print(textBox2, dateTimePicker1.Text, dataGridView5.Rows[i].Cells[0].Value.ToString(), tmod, prits);

                            if (kotreprint == "ON")
                            {
                                Kot_Print(textBox2, dateTimePicker1.Text, dataGridView5.Rows[i].Cells[0].Value.ToString(), tmod, kotprinter);
                            }
                        }
                    }
                }

                //------------------
                
                var setcon = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // Settings are read again on every save, and if several rows exist, the last one
                // wins. label39, seheader, seaddres and footer are refreshed too, but this method
                // only uses label37, the bill printer name.
                var setcom = new SQLiteCommand("SELECT * FROM settings;", setcon);
                try
                {
                    setcon.Open();
                    SQLiteDataReader setdr = setcom.ExecuteReader();
                    while (setdr.Read())
                    {
                        label37 = setdr["printer"].ToString();
                        label39 = setdr["image"].ToString();
                        seheader = setdr["Headers"].ToString();
                        seaddres = setdr["address"].ToString();
                        footer = setdr["footer"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                setcon.Close();

                string pnmae1 = label37.ToString();
                // A printer name that is empty or whitespace only falls back to prits, the printer
                // last found for a kitchen.
                if (pnmae1 == "" || pnmae1 == " " || string.IsNullOrWhiteSpace(pnmae1))
                {
                    pnmae1 = prits;
                }

                ((Control)sender).Enabled = false;
                // The button is disabled just before this, for the whole print. The handler awaits
                // Bill_Print, so the form keeps handling clicks meanwhile, and a second press
                // could otherwise start another save. Bill_Print gets "on" when a customer is
                // attached and "off" when custid is "NULL". With billreprint "ON", a second copy
                // goes to billprinter after the first print finishes.
                if (custid != "NULL")
                {
                    await Bill_Print(textBox2, dateTimePicker1.Text, tmod, "on", pnmae1);
                    if (billreprint == "ON")
                    {
                        await Bill_Print(textBox2, dateTimePicker1.Text, tmod, "on", billprinter);
                    }
                }
                else
                {
                    await Bill_Print(textBox2, dateTimePicker1.Text, tmod, "off", pnmae1);
                    if (billreprint == "ON")
                    {
                        await Bill_Print(textBox2, dateTimePicker1.Text, tmod, "off", billprinter);
                    }
                }
                // last keeps the number of the bill just printed.
                last = textBox2;
                ((Control)sender).Enabled = true;
            }

            // The reset runs after a save and also when nothing was saved, but not after a
            // numbering failure. Totals and tax labels go to "0", the mode back to CASH, the
            // customer fields to the text "NULL", and dataGridView5 is emptied, so the next bill
            // starts clean.
            label3.Visible = false;
            label3.Text = "*";
            label38 = "0";
            label22.Text = "0";
            label20.Text = "0";
            label7.Text = "0";
            label40 = "CASH";
            label5.Visible = false;
            label50.Text = "0";
            label51.Text = "0";
            label53.Text = "0";
            label57 = "0";
            label59 = "0";
            label58 = "0";
            cusphone = "NULL";
            custid = "NULL";
            customer = "NULL";
            dataGridView5.Rows.Clear();
            label26.Text = "";

            if (systemtype != "on")
            {
                SelectedTextBox2.Focus();
            }

            // An edit form is used for one save only and closes once it is done, while new bills
            // keep the form open for the next sale.
            if (type == "Edit")
            {
                this.Close();
            }
        }
    }
}
