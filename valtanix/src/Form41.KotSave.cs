/*
 * Records a dine-in table order as one kitchen round of an invoice in the local SQLite database,
 * then prints the kitchen tickets and closes the form. The click handler works as a single
 * pipeline. The invoice number lands in the form field textBox2. The round number lands in kot,
 * the global KOT number in koin, and the running bill total in billamt and tot. Every later query
 * reads these values back, so none of them may be moved ahead of the step that sets it. Most
 * database work uses its own connection and try block, and a failing statement is shown or ignored
 * while the remaining steps still run. Only a failure while allocating the invoice number ends the
 * handler early. That exit skips the final reset and Close, so the order stays on screen.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using QRCoder;

namespace valtanix
{
    public partial class Form41 : Form
        {
                /// <summary>
                /// Saves the table's current order in a fixed sequence. First, it allocates an
                /// invoice on the first save, or undoes the old bill on an edit. Then it numbers
                /// the KOT round, inserts the item rows, updates daily sales and prints tickets.
                /// Finally, it folds repeated items into one row and recalculates tax. Later steps
                /// read rows the earlier ones wrote, so the order matters. Each statement opens its
                /// own connection and reports or ignores its own error, so a failure leaves the
                /// earlier steps in place.
                /// </summary>
                private void guna2GradientButton2_Click(object sender, EventArgs e)
                {
                    // The date queries below cut dateTimePicker1.Text at fixed offsets: day at 1,
                    // month at 4, year at 7. Its text has to be in that day-month-year layout
                    // before any of them run.
                    SetIndianDateFormat();
                    // Plays the button sound only when systemtype is exactly "on". This happens
                    // before the empty-order check, so an empty order still makes the sound.
                    if (systemtype == "on")
                    {
                        buttonsound();
                    }

                    // label27 keeps hours and minutes for the times column and copytables.
                    // formattedTime adds seconds and goes into uptimes.
                    DateTime now67 = DateTime.Now;
                    // The format uses a 12-hour clock with two-digit hours and an AM/PM
                    // designator, so 2:05 in the afternoon gives "02:05 PM" under an English
                    // culture. This text is later written to reports.times and copytables.timesa.
                    label27.Text = now67.ToString("hh:mm tt");
                    // DateTime.Now is read a second time here rather than reusing now67, so
                    // formattedTime can differ from label27 by whatever time passes between the
                    // two calls.
                    DateTime now = DateTime.Now;
                    // Adds seconds to the same 12-hour layout, for example "02:05:09 PM". This
                    // string becomes the uptimes value in modes, creditcu, itemwise2 and items.
                    string formattedTime = now.ToString("hh:mm:ss tt");

                    // A system beep sounds only when bepso is exactly "on". Any other value,
                    // including a different letter case, stays silent.
                    if (bepso == "on")
                    {
                        Console.Beep();
                    }

                    // An order with label22 at "0" saves nothing. The reset and Close at the end
                    // still run, so the form closes after the warning.
                    if (label22.Text == "0")
                    {
                        // The warning does not return. Control falls through to the reset block
                        // and Close at the end of the handler, and the empty grid is cleared as
                        // well.
                        MessageBox.Show("Please Enter Items.", "Fenrarex FC",
        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {


                        // Only the first save for a table allocates an invoice number. Later
                        // rounds and edits reuse the number already held in textBox2.
                        if (first == "first")
                        {
                            // bicou picks one of two numbering schemes. Both branches have the
                            // same structure: they read the highest number, insert the next one,
                            // and commit or roll back as a unit.
                            if (bicou == "on")
                            {
                                // The using block disposes the connection on every path out of it,
                                // including the return inside the catch below.
                                using (var connection = new SQLiteConnection(DatabaseConfig.ConnectionString))
                                {
                                    // Open sits outside the try below. If it throws, the exception
                                    // is not caught in this handler, and no invoice number is
                                    // allocated.
                                    connection.Open();
                                    // The read of the highest number and the insert of the next
                                    // one share one transaction, so they commit or roll back
                                    // together. A failure is shown and
                                    // ends the save, so nothing is stored under a number that
                                    // was not allocated.
                                    using (var transaction = connection.BeginTransaction())
                                    {
                                        // The try covers the read, the insert and the commit. Any
                                        // exception among them goes to the single rollback path.
                                        try
                                        {
                                            // With bicou "on", numbering runs on across days: the
                                            // highest invs in the whole table plus 1.
                                            SQLiteCommand command = new SQLiteCommand("SELECT invs FROM inv ORDER BY invs DESC LIMIT 1;", connection, transaction);
                                            // ExecuteScalar returns null when inv has no rows.
                                            // When the highest row holds a NULL invs, it returns
                                            // DBNull instead, and Convert.ToInt32 then throws
                                            // InvalidCastException, which the catch below handles.
                                            var lastInvoiceNumber = command.ExecuteScalar();

                                            // This null test separates an empty table from a table
                                            // with rows. It does not catch a DBNull value, which
                                            // fails at the conversion instead.
                                            if (lastInvoiceNumber != null)
                                            {
                                                // invs must convert to an integer. Example: a
                                                // highest value of 41 gives 42.
                                                int invoiceNumber = Convert.ToInt32(lastInvoiceNumber);
                                                // bilclabel3 holds the new number as text. After the
                                                // commit it goes to copytables and then to textBox2,
                                                // and every later query uses it as the invoice key.
                                                bilclabel3 = (invoiceNumber + 1).ToString();
                                                // The insert runs inside the same transaction as the
                                                // read above, so the number stays reserved only if
                                                // the commit below succeeds.
                                                SQLiteCommand command1 = new SQLiteCommand("INSERT INTO inv (invs, datesa) VALUES (@newInvoiceNumber, @datesa);", connection, transaction);
                                                command1.Parameters.AddWithValue("@newInvoiceNumber", bilclabel3);
                                                // datesa stores the picker text exactly as shown.
                                                // The day-based filters elsewhere read that text
                                                // back at the day-month-year offsets.
                                                command1.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                                // ExecuteNonQuery adds one inv row. After the
                                                // commit, the next save that reads this table sees
                                                // this number as the highest.
                                                command1.ExecuteNonQuery();
                                            }
                                            else
                                            {
                                                // The inv table is empty, so numbering starts at 1.
                                                bilclabel3 = "1";
                                                // Even the first invoice of an empty table gets an
                                                // inv row, so the next save finds 1 and continues
                                                // with 2.
                                                SQLiteCommand command1 = new SQLiteCommand("INSERT INTO inv (invs, datesa) VALUES (@newInvoiceNumber, @datesa);", connection, transaction);
                                                command1.Parameters.AddWithValue("@newInvoiceNumber", bilclabel3);
                                                command1.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                                command1.ExecuteNonQuery();
                                            }

                                            // Commit makes the read and the insert permanent
                                            // together. Only then does control reach the
                                            // copytables update and the assignment to textBox2.
                                            transaction.Commit();
                                        }
                                        catch (Exception ex)
                                        {
                                            // Rollback discards the inv row, if one was inserted,
                                            // so the number that was read stays free for the next
                                            // attempt.
                                            transaction.Rollback();
                                            Console.WriteLine(ex.Message);
                                            MessageBox.Show(ex.Message);
                                            // label58 is set back to "0" so the next attempt
                                            // rounds it again from label7 instead of keeping a
                                            // stale amount.
                                            label58 = "0";
                                            // This return leaves the whole click handler. It skips
                                            // the reset block and Close, so the order grid stays
                                            // filled and the user can try again.
                                            return;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // This is the per-day scheme. It has the same connection,
                                // transaction and rollback structure as the bicou branch above.
                                using (var connection = new SQLiteConnection(DatabaseConfig.ConnectionString))
                                {
                                    connection.Open();
                                    // The transaction again ties the daily lookup to the insert of
                                    // the new number.
                                    using (var transaction = connection.BeginTransaction())
                                    {
                                        try
                                        {
                                            // Without bicou only invoices dated on or after the
                                            // chosen day count, so numbering restarts at 1 each
                                            // day. datesa is read as day at offset 1, month at 4
                                            // and year at 7. "25-12-2024" becomes "2024-12-25" so
                                            // date() can compare it.
                                            SQLiteCommand command = new SQLiteCommand("SELECT invs FROM inv where date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) >= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2))  ORDER BY invs DESC LIMIT 1;", connection, transaction);
                                            // The same picker text fills @date in both the
                                            // substring parsing and the comparison, so it must
                                            // have the day-month-year layout that
                                            // SetIndianDateFormat sets.
                                            command.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                                            // The filter is on or after the chosen day, so
                                            // invoices dated later than the picker also count.
                                            // With the picker on an earlier day, numbering
                                            // continues from the highest later invoice rather than
                                            // from that day's own highest.
                                            var lastInvoiceNumber = command.ExecuteScalar();

                                            if (lastInvoiceNumber != null)
                                            {
                                                // Example: if the chosen day's invoices reach 7, the
                                                // next number is 8. A stored value that cannot
                                                // convert throws and rolls back through the catch
                                                // below.
                                                int invoiceNumber = Convert.ToInt32(lastInvoiceNumber);
                                                bilclabel3 = (invoiceNumber + 1).ToString();
                                                // The new inv row carries the picker date. This lets
                                                // the next day-filtered read on the same date find
                                                // it as the highest.
                                                SQLiteCommand command1 = new SQLiteCommand("INSERT INTO inv (invs, datesa) VALUES (@newInvoiceNumber, @datesa);", connection, transaction);
                                                command1.Parameters.AddWithValue("@newInvoiceNumber", bilclabel3);
                                                command1.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                                command1.ExecuteNonQuery();
                                            }
                                            else
                                            {
                                                // No invoice is dated on or after the chosen day, so
                                                // the day starts at 1.
                                                bilclabel3 = "1";
                                                SQLiteCommand command1 = new SQLiteCommand("INSERT INTO inv (invs, datesa) VALUES (@newInvoiceNumber, @datesa);", connection, transaction);
                                                command1.Parameters.AddWithValue("@newInvoiceNumber", bilclabel3);
                                                command1.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                                command1.ExecuteNonQuery();
                                            }

                                            // Commit here has the same role as in the bicou
                                            // branch: the number counts as allocated only once it
                                            // is committed.
                                            transaction.Commit();
                                        }
                                        catch (Exception ex)
                                        {
                                            // Rollback and the early return below work exactly as
                                            // in the bicou branch. The form stays open and nothing
                                            // else is written.
                                            transaction.Rollback();
                                            Console.WriteLine(ex.Message);
                                            MessageBox.Show(ex.Message);
                                            label58 = "0";
                                            return;
                                        }
                                    }
                                }
                            }



                            // The connection object is created here, but it is opened only inside
                            // the try. A failure in Open is swallowed like a failure of the update
                            // itself.
                            SQLiteConnection conn6555 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                            // Marks the copytables row keyed by label10 with switc 'on', the new
                            // invoice and the time. Any failure here is ignored.
                            SQLiteCommand cmd655 = new SQLiteCommand("update copytables set switc = 'on',invoice = @invoice,timesa = @timesa,PendingUpload = '1' where names = @names;", conn6555);
                            // bilclabel3 is the number just committed. The copytables row for the
                            // table therefore points at the new invoice before any item rows
                            // exist.
                            cmd655.Parameters.AddWithValue("@invoice", bilclabel3);
                            // label27 holds the hour-and-minute time set at the start of the
                            // handler, so copytables.timesa has no seconds.
                            cmd655.Parameters.AddWithValue("@timesa", label27.Text);
                            // label10 is the table key matched against names. When no row has that
                            // name, the update changes nothing and no error is raised.
                            cmd655.Parameters.AddWithValue("@names", label10.Text);
                            try
                            {
                                conn6555.Open();
                                // PendingUpload is set to '1' in the same statement, so the
                                // changed copytables row is marked along with switc and the
                                // invoice.
                                cmd655.ExecuteNonQuery();
                            }
                            catch (Exception)
                            {


                            }
                            // Close runs outside the try. Closing a connection that never opened
                            // does not throw.
                            conn6555.Close();
                            // From here on every query keys the bill on textBox2.
                            textBox2 = bilclabel3;





                        }

                        // label58 is filled only while it is still "0", from label7 rounded to a
                        // whole number. Halves go to even: 120.5 gives 120 and 121.5 gives 122.
                        if (label58 == "0")
                        {
                            // This copies the current total text from label7 into label58, as the
                            // first step of rounding it.
                            label58 = label7.Text;
                            label58 = Math.Round(Convert.ToDouble(label58)).ToString();
                        }
                        // Cleared so that a bill with no earlier live rows starts its running
                        // total from 0.
                        billamt = "0";


                        // An edit first undoes the stored bill. Its report rows are soft-deleted,
                        // and its KOT, bill and statement rows are removed. The payment-mode and
                        // credit totals are reduced by the old amount. The old items are taken
                        // back out of daily sales and returned to stock. The rows in the grid are
                        // then saved below as a new round of the same invoice.
                        if (type == "Edit")
                        {
                            // This is the first of four local clean-up statements. Each has its
                            // own connection and error box, and a failure in one does not stop the
                            // others.
                            SQLiteConnection conn220 = new SQLiteConnection(DatabaseConfig.ConnectionString);

                            // A lower and an upper bound on the same date select exactly that one
                            // day; the same pattern recurs in the queries below. Soft delete sets
                            // delet to 'true' and keeps the row. Every read in this handler skips
                            // such rows with the delet IS NULL OR delet != 'true' test.
                            SQLiteCommand cmd230 = new SQLiteCommand("UPDATE reports SET delet = 'true', PendingUpload = '1' WHERE Invoice = @invoice AND (delet IS NULL OR delet != 'true') and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) >= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) AND date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) <= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", conn220);
                            // textBox2 here is the invoice being edited. The first-save branch
                            // only replaces it when first is "first", so an edit keeps the number
                            // it was opened with.
                            cmd230.Parameters.AddWithValue("@invoice", textBox2);
                            cmd230.Parameters.AddWithValue("@date", dateTimePicker1.Text);


                            // Errors are shown with the caption "ok5" and then execution
                            // continues. The rows that could not be changed keep their old state.
                            try
                            {
                                conn220.Open();
                                cmd230.ExecuteNonQuery();
                            }
                            catch (Exception ek)
                            {
                                MessageBox.Show(ek.Message, "ok5");
                            }
                            conn220.Close();

                            SQLiteConnection conn5 = new SQLiteConnection(DatabaseConfig.ConnectionString);

                            // This is a hard delete. kotsbills rows of the invoice for the picker
                            // date are removed, not flagged, because the KOT lines of this save
                            // are inserted again below.
                            SQLiteCommand cmd56 = new SQLiteCommand("delete from kotsbills where inv = @invoice and date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", conn5);
                            // The invoice and date bind the same way as in the reports statement
                            // above, so both statements act on the same bill.
                            cmd56.Parameters.AddWithValue("@invoice", textBox2);
                            cmd56.Parameters.AddWithValue("@date", dateTimePicker1.Text);


                            try
                            {
                                conn5.Open();
                                // The return value of ExecuteNonQuery, the number of deleted rows,
                                // is not used. A bill without kotsbills rows passes silently.
                                cmd56.ExecuteNonQuery();
                            }
                            catch (Exception ek)
                            {
                                MessageBox.Show(ek.Message, "ok5");
                            }
                            conn5.Close();

                            SQLiteConnection conn6 = new SQLiteConnection(DatabaseConfig.ConnectionString);

                            // bills rows are matched on billno rather than Invoice. They are
                            // removed for the single picker day, using the same lower and upper
                            // bound pattern.
                            SQLiteCommand cmd58 = new SQLiteCommand("delete from bills where billno = @invoice and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) >= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) <= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", conn6);
                            cmd58.Parameters.AddWithValue("@invoice", textBox2);
                            cmd58.Parameters.AddWithValue("@date", dateTimePicker1.Text);


                            try
                            {
                                conn6.Open();
                                // As with the other clean-up statements, a failure here is shown
                                // and the edit continues, so the old bills row can remain.
                                cmd58.ExecuteNonQuery();
                            }
                            catch (Exception ek)
                            {
                                MessageBox.Show(ek.Message, "ok5");
                            }
                            conn6.Close();

                            SQLiteConnection conn57 = new SQLiteConnection(DatabaseConfig.ConnectionString);

                            // statment rows are matched on billno and on datesa parsed as
                            // day-month-year. Only that one day's rows are removed.
                            SQLiteCommand cmd59 = new SQLiteCommand("delete from statment where billno = @invoice and date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", conn57);
                            cmd59.Parameters.AddWithValue("@invoice", textBox2);
                            cmd59.Parameters.AddWithValue("@date", dateTimePicker1.Text);


                            try
                            {
                                conn57.Open();
                                // This is the last local delete before the optional remote step
                                // and the reversal of totals.
                                cmd59.ExecuteNonQuery();
                            }
                            catch (Exception ek)
                            {
                                MessageBox.Show(ek.Message, "ok5");
                            }
                            conn57.Close();



                            // This branch runs only when onlineserver is "on" and
                            // CheckForInternetConnection returns true. Its errors are shown with
                            // the caption "Error", and the edit continues either way.
                            if (onlineserver == "on")
                            {
                                // The connection check is evaluated once, and both statements in
                                // this branch depend on its result.
                                bool isConnected6 = CheckForInternetConnection();
                                if (isConnected6)
                                {
                                    string connectionString6 = "Data Source=mssql-server.example,10008;Initial Catalog=" + servedatabse + ";User ID=YOUR_USER_ID;Password=YOUR_PASSWORD;Max Pool Size=100;MultipleActiveResultSets=True;Connect Timeout=120;";


                                    SQLiteConnection conn51 = new SQLiteConnection(connectionString6);
                                    SQLiteCommand cmd60 = new SQLiteCommand($"DELETE FROM [{servedatabse}].[bills] WHERE billno = @billno AND date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", conn51);
                                    cmd60.Parameters.AddWithValue("@billno", textBox2);
                                    cmd60.Parameters.AddWithValue("@date", dateTimePicker1.Text);

                                    try
                                    {
                                        // Open is called only when the state is not already Open.
                                        // The finally block closes the connection only if it
                                        // reached the Open state.
                                        if (conn51.State != System.Data.ConnectionState.Open)
                                        {
                                            conn51.Open();
                                        }
                                        cmd60.ExecuteNonQuery();
                                    }
                                    catch (Exception ekk)
                                    {
                                        MessageBox.Show("An error occurred: " + ekk.Message, "Error");
                                    }
                                    finally
                                    {
                                        if (conn51.State == System.Data.ConnectionState.Open)
                                        {
                                            conn51.Close();
                                        }
                                    }



                                    // The second remote statement repeats the same open, execute
                                    // and finally-close pattern, this time for statment rows.
                                    SQLiteConnection conn571 = new SQLiteConnection(connectionString6);
                                    SQLiteCommand cmd591 = new SQLiteCommand($"DELETE FROM [{servedatabse}].[statment] WHERE billno = @billno AND date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", conn571);
                                    cmd591.Parameters.AddWithValue("@billno", textBox2);
                                    cmd591.Parameters.AddWithValue("@date", dateTimePicker1.Text);

                                    try
                                    {
                                        if (conn571.State != System.Data.ConnectionState.Open)
                                        {
                                            conn571.Open();
                                        }
                                        cmd591.ExecuteNonQuery();
                                    }
                                    catch (Exception ekk)
                                    {
                                        MessageBox.Show("An error occurred: " + ekk.Message, "Error");
                                    }
                                    finally
                                    {
                                        if (conn571.State == System.Data.ConnectionState.Open)
                                        {
                                            conn571.Close();
                                        }
                                    }
                                }


                            }


                            SQLiteConnection conn09 = new SQLiteConnection(DatabaseConfig.ConnectionString);

                            // Takes the old bill out of that day's total for its old payment mode
                            // edimode: amount drops by edivalue and the bill count drops by 1.
                            SQLiteCommand cmd090 = new SQLiteCommand("update modes set amount = amount - @amount,bills = bills - 1,updates = @date,uptimes = @uptimes where date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and modeas = @modeas;", conn09);
                            // edivalue is passed as text. SQLite converts numeric-looking text to
                            // a number inside the subtraction, so a value of "300" lowers amount
                            // by 300.
                            cmd090.Parameters.AddWithValue("@amount", Convert.ToString(edivalue));
                            // The picker date is used twice: it selects the day's modes row
                            // through the parsed dates column, and it is written into updates.
                            cmd090.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                            cmd090.Parameters.AddWithValue("@uptimes", formattedTime);
                            // The match on modeas uses edimode, the payment mode of the old bill.
                            // If that day has no row for the mode, nothing changes and no error is
                            // shown.
                            cmd090.Parameters.AddWithValue("@modeas", edimode);

                            try
                            {
                                conn09.Open();
                                // A failure leaves both amount and bills unchanged for that mode.
                                // The message box reports it, and the edit continues.
                                cmd090.ExecuteNonQuery();
                            }
                            catch (Exception ek)
                            {
                                MessageBox.Show(ek.Message, "ok5");
                            }
                            conn09.Close();

                            // A credit bill also lowers the credit customer's balance, for the
                            // customer in edcuid, by the same old amount.
                            if (edimode == "CREDIT")
                            {
                                SQLiteConnection conn0955 = new SQLiteConnection(DatabaseConfig.ConnectionString);

                                // Only the row whose ID equals edcuid changes. The statement also
                                // stamps hotelID, sets PendingUpload to '1', and writes the update
                                // date and time.
                                SQLiteCommand cmd0900 = new SQLiteCommand("update creditcu set balance = balance - @amount,updates = @date,uptimes = @uptimes,HotelID = @hotelID,PendingUpload = '1' where ID = @id;", conn0955);
                                cmd0900.Parameters.AddWithValue("@amount", Convert.ToString(edivalue));
                                cmd0900.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                                cmd0900.Parameters.AddWithValue("@uptimes", formattedTime);
                                // hotelID is passed through Convert.ToString, so the column
                                // receives its text form whatever its underlying type is.
                                cmd0900.Parameters.AddWithValue("@hotelID", Convert.ToString(hotelID));
                                cmd0900.Parameters.AddWithValue("@id", Convert.ToString(edcuid));

                                try
                                {
                                    conn0955.Open();
                                    // When edcuid matches no creditcu row, the update affects
                                    // nothing and no message appears.
                                    cmd0900.ExecuteNonQuery();
                                }
                                catch (Exception ek)
                                {
                                    MessageBox.Show(ek.Message, "ok5");
                                }
                                conn0955.Close();
                            }








                            // dataGridView7 holds the old bill's items. Cell 0 is the item name, 1
                            // the quantity, 2 the rate and 3 the line amount. Example: 2 at 150
                            // takes 300 off the day's amounts for that item.
                            for (int i = 0; i < dataGridView7.Rows.Count; i++)
                            {
                                // Each cell is read with Value.ToString() outside any try. An
                                // empty cell throws NullReferenceException, which ends the handler
                                // midway through the reversal.
                                string qty51 = dataGridView7.Rows[i].Cells[1].Value.ToString();
                                // The amount taken off is quantity times rate, computed from cells
                                // 1 and 2 as decimals. It is not read from cell 3, so cell 3 plays
                                // no part in it.
                                decimal amount5 = Convert.ToDecimal(dataGridView7.Rows[i].Cells[1].Value) * Convert.ToDecimal(dataGridView7.Rows[i].Cells[2].Value);
                                // The decimal is written back as text, so trailing zeros of the
                                // product, such as "300.00", pass through to the parameter
                                // unchanged.
                                string amounted5 = amount5.ToString();
                                // Cell 3 is the value subtracted from the gstamt column of
                                // itemwise2 for the item and day.
                                string gstamt5 = dataGridView7.Rows[i].Cells[3].Value.ToString();
                                // Cell 0 is the name matched against itemwise2.items and
                                // items.Nameas, so it must be spelled exactly as stored.
                                string itemid5 = dataGridView7.Rows[i].Cells[0].Value.ToString();

                                SQLiteConnection conn075 = new SQLiteConnection(DatabaseConfig.ConnectionString);

                                // itemwise2 loses the old quantity, amount and tax for the picker
                                // day. If the item has no row that day, nothing changes.
                                SQLiteCommand cmd085 = new SQLiteCommand("update itemwise2 set qtys = qtys - @qty,amounts = amounts - @amount,gstamt = gstamt - @gstamt,updates = @date,uptimes = @uptimes where date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and items = @item;", conn075);
                                cmd085.Parameters.AddWithValue("@qty", qty51);
                                cmd085.Parameters.AddWithValue("@amount", amounted5);
                                cmd085.Parameters.AddWithValue("@gstamt", gstamt5);
                                cmd085.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                                cmd085.Parameters.AddWithValue("@uptimes", formattedTime);
                                cmd085.Parameters.AddWithValue("@item", itemid5);

                                try
                                {
                                    conn075.Open();
                                    // Each item's reversal is a separate statement. A failure on
                                    // one item is shown, and the loop moves on to the next item.
                                    cmd085.ExecuteNonQuery();
                                }
                                catch (Exception ek)
                                {
                                    MessageBox.Show(ek.Message, "ok5");
                                }
                                conn075.Close();

                                // The itemwise loop below adds each line to the day's row, so the
                                // old line comes off it first.
                                itemwiseback(qty51, gstamt5, itemid5);





                                SQLiteConnection conn21 = new SQLiteConnection(DatabaseConfig.ConnectionString);

                                // Stock comes back only for live items whose stockstatus is 'Stock
                                // On'. The deduction below uses the same filter, so returns and
                                // deductions touch the same items.
                                SQLiteCommand cmd22 = new SQLiteCommand("update items set stocks = stocks + @qty, PendingUpload = '1',updates = @date,uptimes = @uptimes where (delet IS NULL OR delet != 'true') and Nameas = @item and stockstatus = 'Stock On';", conn21);
                                // qty51 is the text from cell 1. SQLite converts it to a number in
                                // stocks + @qty, so "2" adds two units back.
                                cmd22.Parameters.AddWithValue("@qty", qty51);
                                cmd22.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                                cmd22.Parameters.AddWithValue("@uptimes", formattedTime);
                                cmd22.Parameters.AddWithValue("@item", itemid5);

                                try
                                {
                                    conn21.Open();
                                    // Stock is returned before the new round deducts it again.
                                    // With the same item and quantity in both, stocks ends where
                                    // it started.
                                    cmd22.ExecuteNonQuery();
                                }
                                catch (Exception exs)
                                {
                                    MessageBox.Show(exs.Message);
                                }
                                conn21.Close();
                            }


                        }





                        // Finds the latest live row of this invoice on this day by kot. It serves
                        // two purposes: numbering this round and picking up the amount billed so
                        // far. kot becomes the stored value plus 1, and a blank or non-numeric kot
                        // counts as 0, so the round becomes 1. With no live rows, billamt stays
                        // "0" and kot keeps its current value. That happens for a new invoice, and
                        // for an edit whose rows were just soft-deleted.
                        SQLiteConnection count1 = new SQLiteConnection(DatabaseConfig.ConnectionString);

                        // Sorting on kot picks the latest round. If kot is stored as text, SQLite
                        // compares it as text, so the order follows the stored values.
                        SQLiteCommand count1cmd = new SQLiteCommand("select * from reports where (delet IS NULL OR delet != 'true') and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) >= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) <= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and Invoice = @invoice order by kot desc LIMIT 1;", count1);
                        count1cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                        // textBox2 is either the invoice just allocated or the one already held by
                        // the form, so later rounds of the same table find their earlier rows.
                        count1cmd.Parameters.AddWithValue("@invoice", textBox2);


                        try
                        {
                            count1.Open();
                            // The reader yields at most one row because of LIMIT 1. When it yields
                            // none, the loop body never runs.
                            SQLiteDataReader readde3r = count1cmd.ExecuteReader();

                            while (readde3r.Read())
                            {
                                // The null-conditional keeps a missing value from throwing. A NULL
                                // kot reads as DBNull, whose text is empty, so TryParse fails and
                                // nd becomes 0.
                                if (!int.TryParse(readde3r["kot"]?.ToString(), out int nd))
                                {
                                    nd = 0;
                                }
                                // billamount on any live row is the bill total after the last
                                // save, because every save writes tot onto all live rows of the
                                // invoice.
                                billamt = readde3r["billamount"].ToString();
                                // Example: a stored kot of 2 makes this round 3. A first round on
                                // a fresh invoice finds no row and keeps the kot value the form
                                // already held.
                                kot = (nd + 1).ToString();

                            }

                        }
                        catch (Exception)
                        {


                        }
                        // The connection is closed whether or not the read succeeded. Any
                        // exception in the block above was swallowed silently.
                        count1.Close();

                        // kotnum holds one row per issued KOT number across all bills. koin is the
                        // highest number plus 1 and is reserved by the insert below. With an empty
                        // table, koin keeps its current value.
                        SQLiteConnection conncou = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // The interpolated string contains no placeholders, so the query is fixed
                        // text. It reads the newest kotnum row by kots.
                        SQLiteCommand cmdcou = new SQLiteCommand($"select * from kotnum order by kots desc LIMIT 1;", conncou);

                        try
                        {
                            conncou.Open();
                            // There is one row at most. The loop only sets koin when that row
                            // exists.
                            SQLiteDataReader counreader = cmdcou.ExecuteReader();
                            while (counreader.Read())
                            {
                                // A null kots throws here and is reported by the message box,
                                // leaving koin unchanged.
                                int you = Convert.ToInt32(counreader["kots"]);
                                // Example: a highest kots of 57 gives koin "58". That number is
                                // printed on this round's reports and kotsbills rows as konumc.
                                koin = (you + 1).ToString();
                            }
                        }
                        catch (Exception ds)
                        {
                            MessageBox.Show(ds.Message);
                        }
                        conncou.Close();


                        SQLiteConnection conncou2 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // The insert reserves koin in kotnum, so the next save reads it as the
                        // highest and moves on by one.
                        SQLiteCommand cmdcou2 = new SQLiteCommand("insert into kotnum (kots) values (@kots);", conncou2);
                        // If the select above found no row or failed, koin keeps its earlier
                        // value, and that value is what gets inserted.
                        cmdcou2.Parameters.AddWithValue("@kots", koin);

                        try
                        {
                            conncou2.Open();
                            // A failed insert is ignored. This round's rows still use koin, but
                            // the number is not stored in kotnum.
                            cmdcou2.ExecuteNonQuery();
                        }
                        catch (Exception)
                        {


                        }
                        conncou2.Close();



                        // This round's total is rounded to a whole amount before it is added.
                        // Math.Round sends halves to the even neighbour, so 235.5 gives 236 and
                        // 234.5 gives 234.
                        label7.Text = Math.Round(Convert.ToDouble(label7.Text)).ToString();

                        // tot is the amount billed in earlier rounds plus this round. Example: 450
                        // from earlier rounds and 235.5 now, rounded to 236, give 686.
                        string tot = (Convert.ToDouble(billamt) + Convert.ToDouble(label7.Text)).ToString();

                        // Both branches save each grid row the same way: a reports row, a stock
                        // deduction and a kotsbills row. The "on" branch also renders label64 as a
                        // QR code into pictureBox1 for every row.
                        if (label63.Text == "on")
                        {
                            // The loop bound is read on each pass from the live row count, and
                            // this loop does not add or remove rows.
                            for (int i = 0; i < dataGridView2.Rows.Count; i++)
                            {
                                // These three values are reset for each item. gok is not reset, so
                                // when no row is found it keeps the value from the previous item
                                // or save.
                                qtls = "0";
                                ratel = "0";
                                itemsl = "0";

                                // A separate connection is opened for each item and each statement
                                // in the loop. Item count times statements determines how many
                                // times the database is opened.
                                SQLiteConnection countur = new SQLiteConnection(DatabaseConfig.ConnectionString);

                                // Reads the item's existing live row before this round's insert,
                                // so for an item new to the bill nothing is found and qtls stays
                                // "0". LIMIT 1 has no ORDER BY, so when several rows match, the
                                // one read is whichever SQLite returns first.
                                SQLiteCommand cmdurw = new SQLiteCommand("select * from reports where (delet IS NULL OR delet != 'true') and Invoice = @invoice and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and particulars = @particulars LIMIT 1;", countur);
                                cmdurw.Parameters.AddWithValue("@invoice", textBox2);
                                cmdurw.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                                // Cell 1 holds the item name. Convert.ToString turns an empty cell
                                // into an empty string, so it matches only a row whose particulars
                                // is empty.
                                cmdurw.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                                try
                                {
                                    countur.Open();
                                    // With LIMIT 1 there is at most one row, so these fields hold
                                    // that single row's quantity, rate, name and gst.
                                    SQLiteDataReader oppread = cmdurw.ExecuteReader();
                                    while (oppread.Read())
                                    {
                                        qtls = oppread["quantity"].ToString();
                                        ratel = oppread["rate"].ToString();
                                        itemsl = oppread["particulars"].ToString();
                                        gok = oppread["gst"].ToString();

                                    }
                                }
                                catch (Exception ex21)
                                {
                                    MessageBox.Show(ex21.Message);
                                }
                                countur.Close();

                                // gst1 adds the found row's gst to the current gst label as
                                // decimals. A gok or label50 text that cannot be parsed throws
                                // here, outside any try.
                                gst1 = (Convert.ToDecimal(gok) + Convert.ToDecimal(label50.Text)).ToString();
                                // cgst1 is half of gst1; for example, 27 gives 13.5. Decimal
                                // division keeps the fraction exactly.
                                cgst1 = (Convert.ToDecimal(gst1) / 2).ToString();





                                // StretchImage scales the QR bitmap to fill the picture box,
                                // whatever the generated size.
                                pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
                                QRCodeGenerator QrGenerator7 = new QRCodeGenerator();
                                // ECC level Q lets the code be read with roughly a quarter of its
                                // modules damaged.
                                QRCodeData QrCodeInfo7 = QrGenerator7.CreateQrCode(label64, QRCodeGenerator.ECCLevel.Q);
                                QRCode QrCode7 = new QRCode(QrCodeInfo7);
                                // GetGraphic(5) draws each module as a 5 by 5 pixel square.
                                Bitmap QrBitmap7 = QrCode7.GetGraphic(5);
                                // Assigning a new bitmap replaces the previous one in the picture
                                // box on each pass.
                                pictureBox1.Image = QrBitmap7;

                                // The displayed image is encoded as JPEG into a memory buffer and
                                // then copied out as a byte array.
                                MemoryStream ms7 = new MemoryStream();
                                pictureBox1.Image.Save(ms7, System.Drawing.Imaging.ImageFormat.Jpeg);
                                byte[] bitmapData7 = ms7.ToArray();

                                string v = "";
                                // A note cell of "..." or empty means no note. Any other text is
                                // stored as "[Note] : " plus the text, so "less salt" becomes
                                // "[Note] : less salt". The cell must hold a value, because
                                // ToString on a null one throws.
                                if (dataGridView2.Rows[i].Cells[11].Value.ToString() == "...")
                                {
                                    v = "";
                                }
                                else if (dataGridView2.Rows[i].Cells[11].Value.ToString() == "")
                                {
                                    v = "";
                                }
                                else
                                {
                                    v = "[Note] : " + dataGridView2.Rows[i].Cells[11].Value.ToString();
                                }

                                SQLiteConnection conn2a1743 = new SQLiteConnection(DatabaseConfig.ConnectionString);

                                // Grid columns used: 1 item, 3 quantity, 5 rate, 6 amount, 8
                                // kitchen, 11 note, 12 itemrate and 13 peritemtax. kot is this
                                // bill's round number, konumc the KOT number from kotnum, and kit
                                // the copytables key in label10. Bill-level values are copied onto
                                // every item row: mode, gst labels, discount, customer and tot.
                                SQLiteCommand cmd22d = new SQLiteCommand("insert into reports (Invoice,Dates,particulars,quantity,rate,amount,dep,modeas,gst,cgst,sgst,amt,disc,disamount,billamount,customerID,customername,custoemrphone,sever,kitchen,kot,kit,prt,times,konumc,choices,itemrate,peritemtax,HotelID) values (@invoice,@date,@particulars,@quantity,@rate,@amount,'Dine In',@modeas,@gst,@cgst,@sgst,@amt,@disc,@disamount,@billamount,@customerID,@customername,@custoemrphone,'SERVER',@kitchen,@kot,@kit,'off',@times,@konumc,@choices,@itemrate,@peritemtax,@hotelID);", conn2a1743);
                                // The invoice key is textBox2, the same string used for the
                                // lookups before and after this insert.
                                cmd22d.Parameters.AddWithValue("@invoice", textBox2);
                                cmd22d.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                                cmd22d.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                                cmd22d.Parameters.AddWithValue("@quantity", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                                cmd22d.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                                cmd22d.Parameters.AddWithValue("@amount", Convert.ToString(dataGridView2.Rows[i].Cells[6].Value));
                                // label40 is the payment mode. It is reset to "CASH" after every
                                // save.
                                cmd22d.Parameters.AddWithValue("@modeas", label40);
                                // The row stores the gst, cgst and sgst labels as they are now.
                                // The tax recalculation at the end of the handler overwrites all
                                // three on every live row.
                                cmd22d.Parameters.AddWithValue("@gst", label50.Text);
                                cmd22d.Parameters.AddWithValue("@cgst", label51.Text);
                                cmd22d.Parameters.AddWithValue("@sgst", label53.Text);
                                // label58 is the whole-number amount rounded earlier from label7.
                                cmd22d.Parameters.AddWithValue("@amt", label58);
                                cmd22d.Parameters.AddWithValue("@disc", label57);
                                cmd22d.Parameters.AddWithValue("@disamount", label59);
                                // tot already includes the earlier rounds, so each new row carries
                                // the bill total, not its own line amount.
                                cmd22d.Parameters.AddWithValue("@billamount", tot);
                                cmd22d.Parameters.AddWithValue("@customerID", label60);
                                cmd22d.Parameters.AddWithValue("@customername", label61);
                                cmd22d.Parameters.AddWithValue("@custoemrphone", label62);
                                cmd22d.Parameters.AddWithValue("@kitchen", Convert.ToString(dataGridView2.Rows[i].Cells[8].Value));
                                // kot is the round number for this invoice; it counts rounds
                                // within one bill.
                                cmd22d.Parameters.AddWithValue("@kot", kot);
                                cmd22d.Parameters.AddWithValue("@kit", label10.Text);
                                cmd22d.Parameters.AddWithValue("@times", label27.Text);
                                // koin is the KOT number reserved in kotnum; it counts across all
                                // bills.
                                cmd22d.Parameters.AddWithValue("@konumc", koin);
                                cmd22d.Parameters.AddWithValue("@choices", v);
                                // Cells 12 and 13 hold the item rate and the per-item tax. The
                                // folding pass later adds cell 13 to the rate to price the
                                // combined quantity.
                                cmd22d.Parameters.AddWithValue("@itemrate", Convert.ToString(dataGridView2.Rows[i].Cells[12].Value));
                                cmd22d.Parameters.AddWithValue("@peritemtax", Convert.ToString(dataGridView2.Rows[i].Cells[13].Value));
                                // hotelID is stored as its text form, in the same way as in the
                                // creditcu update.
                                cmd22d.Parameters.AddWithValue("@hotelID", Convert.ToString(hotelID));

                                try
                                {
                                    conn2a1743.Open();
                                    // When the insert fails, the stock deduction and kotsbills
                                    // insert below still run for the item.
                                    cmd22d.ExecuteNonQuery();
                                }
                                catch (Exception ex55)
                                {
                                    MessageBox.Show(ex55.Message, "ok", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                conn2a1743.Close();


                                SQLiteConnection conn011 = new SQLiteConnection(DatabaseConfig.ConnectionString);

                                // Deducts this round's quantity only from live items whose
                                // stockstatus is 'Stock On'; all other items are left untouched.
                                SQLiteCommand cmd0122 = new SQLiteCommand("update items set stocks = stocks - @qty, PendingUpload = '1',updates = @date,uptimes = @uptimes where (delet IS NULL OR delet != 'true') and Nameas = @item and stockstatus = 'Stock On';", conn011);
                                // The quantity from cell 3 is passed as text and converted by
                                // SQLite in stocks - @qty. The update does not check that stocks
                                // stays at or above zero.
                                cmd0122.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                                cmd0122.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                                cmd0122.Parameters.AddWithValue("@uptimes", formattedTime);
                                // Matching is on the item name from cell 1 against Nameas, the
                                // same key that the edit reversal uses from cell 0 of
                                // dataGridView7.
                                cmd0122.Parameters.AddWithValue("@item", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));

                                try
                                {
                                    conn011.Open();
                                    cmd0122.ExecuteNonQuery();
                                }
                                catch (Exception xs)
                                {
                                    MessageBox.Show(xs.Message);
                                }
                                conn011.Close();



                                SQLiteConnection conn56 = new SQLiteConnection(DatabaseConfig.ConnectionString);

                                // kotsbills keeps the lines of this round under the invoice, date,
                                // round number and KOT number.
                                SQLiteCommand cmd49 = new SQLiteCommand("insert into kotsbills (inv,datesa,dep,server,konumc,particulars,qty,rate,choices,kit,kot) values (@invoice,@date,'Dine In','SERVER',@konumc,@particulars,@qty,@rate,@choices,@kit,@kot);", conn56);
                                cmd49.Parameters.AddWithValue("@invoice", textBox2);
                                cmd49.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                                cmd49.Parameters.AddWithValue("@konumc", koin);
                                cmd49.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                                cmd49.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                                cmd49.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                                cmd49.Parameters.AddWithValue("@choices", v);
                                cmd49.Parameters.AddWithValue("@kit", label10.Text);
                                // kot and koin are both stored, so one bill's rounds and the
                                // global ticket numbers can be read from kotsbills.
                                cmd49.Parameters.AddWithValue("@kot", kot);


                                try
                                {
                                    conn56.Open();
                                    cmd49.ExecuteNonQuery();
                                }
                                catch (Exception ek)
                                {
                                    MessageBox.Show(ek.Message, "ok5");
                                }
                                conn56.Close();
                            }
                        }
                        else
                        {
                            // The order of steps differs from the "on" branch: the note is built
                            // first, and the tax values are computed after the lookup.
                            for (int i = 0; i < dataGridView2.Rows.Count; i++)
                            {
                                qtls = "0";
                                ratel = "0";
                                itemsl = "0";

                                string v = "";
                                if (dataGridView2.Rows[i].Cells[11].Value.ToString() == "...")
                                {
                                    v = "";
                                }
                                else if (dataGridView2.Rows[i].Cells[11].Value.ToString() == "")
                                {
                                    v = "";
                                }
                                else
                                {
                                    v = "[Note] : " + dataGridView2.Rows[i].Cells[11].Value.ToString();
                                }

                                SQLiteConnection countur = new SQLiteConnection(DatabaseConfig.ConnectionString);

                                // This lookup bounds the date from both sides, which selects the
                                // same single day as the equality test in the "on" branch.
                                SQLiteCommand cmdurw = new SQLiteCommand("select * from reports where (delet IS NULL OR delet != 'true') and Invoice = @invoice and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) >= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) <= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and particulars = @particulars LIMIT 1;", countur);
                                cmdurw.Parameters.AddWithValue("@invoice", textBox2);
                                cmdurw.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                                cmdurw.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                                try
                                {
                                    countur.Open();
                                    SQLiteDataReader oppread = cmdurw.ExecuteReader();
                                    while (oppread.Read())
                                    {
                                        qtls = oppread["quantity"].ToString();
                                        ratel = oppread["rate"].ToString();
                                        itemsl = oppread["particulars"].ToString();
                                        gok = oppread["gst"].ToString();

                                    }
                                }
                                catch (Exception ex21)
                                {
                                    MessageBox.Show(ex21.Message);
                                }
                                countur.Close();



                                // As in the "on" branch, a stale gok carries over to this
                                // calculation when the lookup above found no row.
                                gst1 = (Convert.ToDecimal(gok) + Convert.ToDecimal(label50.Text)).ToString();
                                cgst1 = (Convert.ToDecimal(gst1) / 2).ToString();


                                SQLiteConnection conn2a17 = new SQLiteConnection(DatabaseConfig.ConnectionString);

                                // The insert matches the "on" branch column for column, so both
                                // settings leave the same kind of row.
                                SQLiteCommand cmd22ds = new SQLiteCommand("insert into reports (Invoice,Dates,particulars,quantity,rate,amount,dep,modeas,gst,cgst,sgst,amt,disc,disamount,billamount,customerID,customername,custoemrphone,sever,kitchen,kot,kit,prt,times,konumc,choices,itemrate,peritemtax,HotelID) values (@invoice,@date,@particulars,@quantity,@rate,@amount,'Dine In',@modeas,@gst,@cgst,@sgst,@amt,@disc,@disamount,@billamount,@customerID,@customername,@custoemrphone,'SERVER',@kitchen,@kot,@kit,'off',@times,@konumc,@choices,@itemrate,@peritemtax,@hotelID);", conn2a17);
                                cmd22ds.Parameters.AddWithValue("@invoice", textBox2);
                                cmd22ds.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                                cmd22ds.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                                cmd22ds.Parameters.AddWithValue("@quantity", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                                cmd22ds.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                                cmd22ds.Parameters.AddWithValue("@amount", Convert.ToString(dataGridView2.Rows[i].Cells[6].Value));
                                cmd22ds.Parameters.AddWithValue("@modeas", label40);
                                cmd22ds.Parameters.AddWithValue("@gst", label50.Text);
                                cmd22ds.Parameters.AddWithValue("@cgst", label51.Text);
                                cmd22ds.Parameters.AddWithValue("@sgst", label53.Text);
                                cmd22ds.Parameters.AddWithValue("@amt", label58);
                                cmd22ds.Parameters.AddWithValue("@disc", label57);
                                cmd22ds.Parameters.AddWithValue("@disamount", label59);
                                // Every row inserted in this round carries tot. The update in the
                                // next loop brings older rows of the invoice up to the same value.
                                cmd22ds.Parameters.AddWithValue("@billamount", tot);
                                cmd22ds.Parameters.AddWithValue("@customerID", label60);
                                cmd22ds.Parameters.AddWithValue("@customername", label61);
                                cmd22ds.Parameters.AddWithValue("@custoemrphone", label62);
                                cmd22ds.Parameters.AddWithValue("@kitchen", Convert.ToString(dataGridView2.Rows[i].Cells[8].Value));
                                cmd22ds.Parameters.AddWithValue("@kot", kot);
                                cmd22ds.Parameters.AddWithValue("@kit", label10.Text);
                                cmd22ds.Parameters.AddWithValue("@times", label27.Text);
                                cmd22ds.Parameters.AddWithValue("@konumc", koin);
                                cmd22ds.Parameters.AddWithValue("@choices", v);
                                cmd22ds.Parameters.AddWithValue("@itemrate", Convert.ToString(dataGridView2.Rows[i].Cells[12].Value));
                                cmd22ds.Parameters.AddWithValue("@peritemtax", Convert.ToString(dataGridView2.Rows[i].Cells[13].Value));
                                cmd22ds.Parameters.AddWithValue("@hotelID", Convert.ToString(hotelID));

                                try
                                {
                                    conn2a17.Open();
                                    cmd22ds.ExecuteNonQuery();
                                }
                                catch (Exception ex55)
                                {
                                    MessageBox.Show(ex55.Message, "ok1");
                                }
                                conn2a17.Close();

                                SQLiteConnection conn0115 = new SQLiteConnection(DatabaseConfig.ConnectionString);

                                // The stock rule is the same: only live items with stockstatus
                                // 'Stock On' lose units.
                                SQLiteCommand cmd0122s = new SQLiteCommand("update items set stocks = stocks - @qty, PendingUpload = '1',updates = @date,uptimes = @uptimes where (delet IS NULL OR delet != 'true') and Nameas = @item and stockstatus = 'Stock On';", conn0115);
                                cmd0122s.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                                cmd0122s.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                                cmd0122s.Parameters.AddWithValue("@uptimes", formattedTime);
                                cmd0122s.Parameters.AddWithValue("@item", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));

                                try
                                {
                                    conn0115.Open();
                                    cmd0122s.ExecuteNonQuery();
                                }
                                catch (Exception xs)
                                {
                                    MessageBox.Show(xs.Message);
                                }
                                conn0115.Close();

                                SQLiteConnection conn329878 = new SQLiteConnection(DatabaseConfig.ConnectionString);

                                // One kotsbills line is written per grid row, with no duplicate
                                // guard. The folding pass later adds its own guard for repeated
                                // lines.
                                SQLiteCommand cmd598713a = new SQLiteCommand("insert into kotsbills (inv,datesa,dep,server,konumc,particulars,qty,rate,choices,kit,kot) values (@invoice,@date,'Dine In','SERVER',@konumc,@particulars,@qty,@rate,@choices,@kit,@kot);", conn329878);
                                cmd598713a.Parameters.AddWithValue("@invoice", textBox2);
                                cmd598713a.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                                cmd598713a.Parameters.AddWithValue("@konumc", koin);
                                cmd598713a.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                                cmd598713a.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                                cmd598713a.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                                cmd598713a.Parameters.AddWithValue("@choices", v);
                                cmd598713a.Parameters.AddWithValue("@kit", label10.Text);
                                cmd598713a.Parameters.AddWithValue("@kot", kot);

                                try
                                {
                                    conn329878.Open();
                                    cmd598713a.ExecuteNonQuery();
                                }
                                catch (Exception ek)
                                {
                                    MessageBox.Show(ek.Message, "ok5");
                                }
                                conn329878.Close();
                            }
                        }



                        // Per-item daily sales go to itemwise, split by seating. "Non A/C" fills
                        // the dine columns and "A/C" the dineac columns. Any other ac value
                        // changes nothing here.
                        qtys = "0";
                        // One pass per grid row. Each pass first refreshes billamount and then
                        // posts the row into itemwise.
                        for (int i = 0; i < dataGridView2.Rows.Count; i++)
                        {
                            SQLiteConnection counturq = new SQLiteConnection(DatabaseConfig.ConnectionString);

                            // Every live row of the invoice carries the bill total, so rows from
                            // earlier rounds are raised to tot too.
                            SQLiteCommand cmdurwq = new SQLiteCommand("update reports set billamount = @billamount, PendingUpload = '1' where (delet IS NULL OR delet != 'true') and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and Invoice = @invoice;", counturq);
                            // tot is the combined total computed before the first pass, so rows
                            // from every round of the day show the same bill amount.
                            cmdurwq.Parameters.AddWithValue("@billamount", tot);
                            cmdurwq.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                            cmdurwq.Parameters.AddWithValue("@invoice", textBox2);
                            try
                            {
                                counturq.Open();
                                cmdurwq.ExecuteNonQuery();
                            }
                            catch (Exception ex2)
                            {
                                MessageBox.Show(ex2.Message, "ok1");
                            }
                            counturq.Close();



                            // The comparison is exact. An ac value in any other spelling skips
                            // both blocks, and no itemwise change is made for the item.
                            if (ac == "Non A/C")
                            {



                                SQLiteConnection countur = new SQLiteConnection(DatabaseConfig.ConnectionString);

                                // The date range bounds the same day from both sides. The A/C
                                // block selects its row with an equality test instead.
                                SQLiteCommand cmdurw = new SQLiteCommand("select * from itemwise where particulars = @particulars and date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) >= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) <= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", countur);
                                cmdurw.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                                cmdurw.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                                try
                                {
                                    countur.Open();
                                    SQLiteDataReader oppread = cmdurw.ExecuteReader();
                                    // If several itemwise rows match, each read overwrites the
                                    // values, so the last row returned wins.
                                    while (oppread.Read())
                                    {
                                        rated = oppread["dinerate"].ToString();
                                        qtys = oppread["dineqty"].ToString();
                                        amtout = oppread["dineamt"].ToString();
                                        // tt identifies the row for the update below. It is left
                                        // at "0" only when nothing matched, because the last reset
                                        // put it there.
                                        tt1 = oppread["tt"].ToString();
                                    }
                                }
                                catch (Exception ex21)
                                {
                                    MessageBox.Show(ex21.Message);
                                }
                                countur.Close();






                                // tt1 left at "0" means no itemwise row was found for this item
                                // and day. A new row is created from the item's current rates for
                                // every channel, with only the dine quantity and amount filled.
                                if (tt1 == "0")
                                {


                                    SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                                    // INSERT ... SELECT copies each channel's rate from the live
                                    // items row. With no live items row for the name, nothing is
                                    // inserted and no error is raised.
                                    SQLiteCommand cmd = new SQLiteCommand("insert into itemwise (Dates,particulars,takerate,takeqty,takeamt,dinerate,dineqty,dineamt,pickrate,pickqty,pickamt,swigyrate,swigyqty,swigyamt,zomrate,zomqty,zomamt,dineacrate,dineacqtys,dineacamt) select @date,Nameas,takeaway,'0','0',dineio,@qty,@amount,pickup,'0','0',swiggy,'0','0',zomato,'0','0',ac,'0','0' from items where (delet IS NULL OR delet != 'true') and Nameas = @particulars;", conn);
                                    cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                                    // The dine quantity and amount come straight from cells 3 and
                                    // 6 as text. All other quantities and amounts start at '0'.
                                    cmd.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                                    cmd.Parameters.AddWithValue("@amount", Convert.ToString(dataGridView2.Rows[i].Cells[6].Value));
                                    cmd.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));

                                    try
                                    {
                                        conn.Open();
                                        cmd.ExecuteNonQuery();
                                    }
                                    catch (Exception txa)
                                    {
                                        MessageBox.Show(txa.Message, "ok1");
                                    }
                                    conn.Close();
                                }
                                else
                                {

                                    // Adds this round onto the stored totals. Example: 3 and 450
                                    // stored plus 2 and 300 now give 5 and 750. The row is found
                                    // again by its tt value.
                                    string qty = (Convert.ToDouble(qtys) + Convert.ToDouble(dataGridView2.Rows[i].Cells[3].Value)).ToString();
                                    // The amount is added as a double and written back with
                                    // ToString, so a sum like 750 is stored as "750" without
                                    // decimals.
                                    string amt = (Convert.ToDouble(amtout) + Convert.ToDouble(dataGridView2.Rows[i].Cells[6].Value)).ToString();


                                    SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                                    // The row is matched by tt alone, so the update touches
                                    // exactly the row found above and no other.
                                    SQLiteCommand cmd = new SQLiteCommand("update itemwise set dineqty = @qty ,dineamt = @amt where tt = @tt ; ", conn);
                                    cmd.Parameters.AddWithValue("@qty", qty);
                                    cmd.Parameters.AddWithValue("@amt", amt);
                                    cmd.Parameters.AddWithValue("@tt", tt1);

                                    try
                                    {
                                        conn.Open();
                                        cmd.ExecuteNonQuery();
                                    }
                                    catch (Exception txa)
                                    {
                                        MessageBox.Show(txa.Message, "ok2");
                                    }
                                    conn.Close();
                                }




                            }





                            if (ac == "A/C")
                            {

                                SQLiteConnection countur = new SQLiteConnection(DatabaseConfig.ConnectionString);

                                // Here the date is an equality test on the parsed Dates column,
                                // giving the same single day as the Non A/C range.
                                SQLiteCommand cmdurw = new SQLiteCommand("select * from itemwise where particulars = @particulars and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", countur);
                                cmdurw.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                                cmdurw.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                                try
                                {
                                    countur.Open();
                                    SQLiteDataReader oppread = cmdurw.ExecuteReader();
                                    while (oppread.Read())
                                    {
                                        // These read the A/C columns into the same shared fields
                                        // that the Non A/C block uses, which is why they are reset
                                        // after each item.
                                        rated = oppread["dineacrate"].ToString();
                                        qtys = oppread["dineacqtys"].ToString();
                                        amtout = oppread["dineacamt"].ToString();
                                        tt1 = oppread["tt"].ToString();
                                    }
                                }
                                catch (Exception ex21)
                                {
                                    MessageBox.Show(ex21.Message);
                                }
                                countur.Close();






                                // Same rule as the Non A/C case, but filling dineacqtys and
                                // dineacamt and leaving the dine columns at "0".
                                if (tt1 == "0")
                                {

                                    SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                                    // The A/C insert copies the same rates from items, but only
                                    // dineacqtys and dineacamt receive the grid quantity and
                                    // amount.
                                    SQLiteCommand cmd = new SQLiteCommand("insert into itemwise (Dates,particulars,takerate,takeqty,takeamt,dinerate,dineqty,dineamt,pickrate,pickqty,pickamt,swigyrate,swigyqty,swigyamt,zomrate,zomqty,zomamt,dineacrate,dineacqtys,dineacamt) select @date,Nameas,takeaway,'0','0',dineio,'0','0',pickup,'0','0',swiggy,'0','0',zomato,'0','0',ac,@qty,@amount from items where (delet IS NULL OR delet != 'true') and Nameas = @particulars;", conn);
                                    cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                                    cmd.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                                    cmd.Parameters.AddWithValue("@amount", Convert.ToString(dataGridView2.Rows[i].Cells[6].Value));
                                    cmd.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));

                                    try
                                    {
                                        conn.Open();
                                        cmd.ExecuteNonQuery();
                                    }
                                    catch (Exception txa)
                                    {
                                        MessageBox.Show(txa.Message, "ok1");
                                    }
                                    conn.Close();
                                }
                                else
                                {

                                    // Example: 1 unit and 180 stored plus 1 unit and 180 now give
                                    // 2 and 360 in the A/C columns.
                                    string qty = (Convert.ToDouble(qtys) + Convert.ToDouble(dataGridView2.Rows[i].Cells[3].Value)).ToString();
                                    string amt = (Convert.ToDouble(amtout) + Convert.ToDouble(dataGridView2.Rows[i].Cells[6].Value)).ToString();


                                    SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                                    // As in the Non A/C block, tt picks the single row to update.
                                    SQLiteCommand cmd = new SQLiteCommand("update itemwise set dineacqtys = @qty ,dineacamt = @amt where tt = @tt ; ", conn);
                                    cmd.Parameters.AddWithValue("@qty", qty);
                                    cmd.Parameters.AddWithValue("@amt", amt);
                                    cmd.Parameters.AddWithValue("@tt", tt1);

                                    try
                                    {
                                        conn.Open();
                                        cmd.ExecuteNonQuery();
                                    }
                                    catch (Exception exssda)
                                    {
                                        MessageBox.Show(exssda.Message, "ok2");
                                    }
                                    conn.Close();


                                }





                            }

                            // Reset so the next item does not pick up this item's itemwise values.
                            rated = "0";
                            // Without this reset, an item missing from itemwise would see the
                            // previous item's tt and update that item's row instead of inserting
                            // its own.
                            qtys = "0";
                            amtout = "0";
                            tt1 = "0";
                            // label41 and label42 are cleared with the itemwise values after every
                            // item.
                            label41 = "0";
                            label42 = "0";

                        }


                        // Rows in dataGridView5 name a kitchen in cell 0 and can repeat, so the
                        // grid is reduced to distinct rows before tickets are printed. A row is
                        // dropped only when every one of its cells equals the earlier row's.
                        // Example: A, B, A, A becomes A, B. Rows.Count is read again on every
                        // pass, so removals shrink both loop bounds.
                        for (int i = 0; i < dataGridView5.Rows.Count - 1; i++)
                        {
                            // row67 stays fixed while j scans every later row for copies of it.
                            DataGridViewRow row67 = dataGridView5.Rows[i];
                            // j starts after i, so each pair of rows is compared once.
                            for (int j = i + 1; j < dataGridView5.Rows.Count; j++)
                            {
                                DataGridViewRow compareRow = dataGridView5.Rows[j];

                                // A row counts as a duplicate until some cell differs.
                                bool isDuplicate = true;
                                // The cell count comes from compareRow. Both rows belong to the
                                // same grid, so they have the same columns.
                                for (int k = 0; k < compareRow.Cells.Count; k++)
                                {
                                    // object.Equals compares the boxed cell values. A null value
                                    // in row67 throws NullReferenceException outside any try,
                                    // which ends the handler before printing.
                                    if (!row67.Cells[k].Value.Equals(compareRow.Cells[k].Value))
                                    {
                                        isDuplicate = false;
                                        break;
                                    }
                                }

                                if (isDuplicate)
                                {
                                    // Remove drops the row from the grid, and the rows after it
                                    // shift up by one.
                                    dataGridView5.Rows.Remove(compareRow);
                                    // The following row has moved into slot j, so j steps back to
                                    // compare that row too.
                                    j--;
                                }
                            }
                        }


                        // KOT tickets are printed only for new orders; an edit prints nothing
                        // here.
                        if (type != "Edit")
                        {

                            // After the de-duplication each kitchen appears once, so it receives
                            // one ticket per save.
                            for (int i = 0; i < dataGridView5.Rows.Count; i++)
                            {
                                SQLiteConnection countur12 = new SQLiteConnection(DatabaseConfig.ConnectionString);

                                // Looks up the printer for the kitchen named in cell 0. prits
                                // keeps its previous value when no kit row matches.
                                SQLiteCommand cmdurw12 = new SQLiteCommand("select * from kit where Nameas = @name;", countur12);
                                // Cell 0 is the kitchen name matched against kit.Nameas.
                                cmdurw12.Parameters.AddWithValue("@name", Convert.ToString(dataGridView5.Rows[i].Cells[0].Value));
                                try
                                {
                                    countur12.Open();
                                    SQLiteDataReader oppread12 = cmdurw12.ExecuteReader();
                                    while (oppread12.Read())
                                    {
                                        // If several kit rows share the name, the last one read
                                        // sets prits.
                                        prits = oppread12["printer"].ToString();

                                    }
                                }
                                catch (Exception sa)
                                {
                                    MessageBox.Show(sa.Message);
                                }
                                countur12.Close();

                                // Each call passes the invoice, the picker date, the kitchen name,
                                // the fixed dine-in label, the printer and the round number.
                                Kot_Print(textBox2, dateTimePicker1.Text, dataGridView5.Rows[i].Cells[0].Value.ToString(), "Dine In", prits, kot);

                                // With kotreprint "ON", a second copy of the same ticket goes to
                                // kotprinter.
                                if (kotreprint == "ON")
                                {
                                    // The copy goes to kotprinter with the same invoice, date,
                                    // kitchen and round as the first ticket.
                                    Kot_Print(textBox2, dateTimePicker1.Text, dataGridView5.Rows[i].Cells[0].Value.ToString(), "Dine In",kotprinter,kot);
                                }
                            }
                        }


                        // Second pass over the grid. It runs after this round's rows exist, so an
                        // item that now has more than one live row can be folded into one.
                        if (label63.Text == "on")
                        {
                            // The loop uses the same grid rows as the first pass, which were
                            // inserted before the itemwise and printing steps ran.
                            for (int i = 0; i < dataGridView2.Rows.Count; i++)
                            {
                                // The reset here serves the combined quantity below: qtls must not
                                // keep the quantity of a previous item.
                                qtls = "0";
                                ratel = "0";
                                itemsl = "0";

                                SQLiteConnection countur1 = new SQLiteConnection(DatabaseConfig.ConnectionString);

                                // Without ORDER BY, this lookup may return either the earlier row
                                // or the row inserted in the first pass, depending on how SQLite
                                // returns them.
                                SQLiteCommand cmdurw1 = new SQLiteCommand("select * from reports where (delet IS NULL OR delet != 'true') and Invoice = @invoice and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and particulars = @particulars LIMIT 1;", countur1);
                                cmdurw1.Parameters.AddWithValue("@invoice", textBox2);
                                cmdurw1.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                                cmdurw1.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                                try
                                {
                                    countur1.Open();
                                    SQLiteDataReader oppread = cmdurw1.ExecuteReader();
                                    while (oppread.Read())
                                    {
                                        // qtls and ratel feed newQty and newAmount below, and gok
                                        // feeds the tax split.
                                        qtls = oppread["quantity"].ToString();
                                        ratel = oppread["rate"].ToString();
                                        itemsl = oppread["particulars"].ToString();
                                        gok = oppread["gst"].ToString();

                                    }
                                }
                                catch (Exception ex21)
                                {
                                    MessageBox.Show(ex21.Message);
                                }
                                countur1.Close();

                                // Tax for a folded row is the earlier row's gst plus the current
                                // gst label, split evenly between the two halves. Example: 9 and
                                // 18 give 27, with 13.5 on each half.
                                gst1 = (Convert.ToDecimal(gok) + Convert.ToDecimal(label50.Text)).ToString();
                                cgst1 = (Convert.ToDecimal(gst1) / 2).ToString();





                                // The QR rendering repeats the first pass exactly and redraws the
                                // same code for each item.
                                pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
                                QRCodeGenerator QrGenerator7 = new QRCodeGenerator();
                                QRCodeData QrCodeInfo7 = QrGenerator7.CreateQrCode(label64, QRCodeGenerator.ECCLevel.Q);
                                QRCode QrCode7 = new QRCode(QrCodeInfo7);
                                Bitmap QrBitmap7 = QrCode7.GetGraphic(5);
                                pictureBox1.Image = QrBitmap7;

                                MemoryStream ms7 = new MemoryStream();
                                pictureBox1.Image.Save(ms7, System.Drawing.Imaging.ImageFormat.Jpeg);
                                byte[] bitmapData7 = ms7.ToArray();





                                // A separate count decides whether folding is needed. The lookup
                                // above alone cannot tell whether one row or several exist.
                                SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);

                                // COUNT always returns exactly one row, so oal is refreshed for
                                // every item unless the query throws.
                                SQLiteCommand en = new SQLiteCommand("select COUNT(particulars) as 'no' from reports where (delet IS NULL OR delet != 'true') and Invoice = @invoice and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and particulars = @particulars;", con);
                                en.Parameters.AddWithValue("@invoice", textBox2);
                                en.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                                // This binding uses Value.ToString() rather than Convert.ToString,
                                // so an empty name cell throws NullReferenceException here.
                                en.Parameters.AddWithValue("@particulars", dataGridView2.Rows[i].Cells[1].Value.ToString());

                                try
                                {
                                    con.Open();
                                    SQLiteDataReader tore = en.ExecuteReader();
                                    while (tore.Read())
                                    {
                                        // oal is set to "0" and then to the count in the same
                                        // pass, so a read that succeeds leaves the count.
                                        oal = "0";
                                        oal = tore["no"].ToString();

                                    }
                                }


                                catch (Exception vb)
                                {
                                    MessageBox.Show(vb.Message);
                                }
                                // If the count query throws, oal keeps its previous value. The
                                // test below then uses the previous item's count.
                                con.Close();


                                // More than one live row for the item means it was already on the
                                // bill before this round, and the first pass has just added
                                // another row for it. Folding works in three steps. First, every
                                // live row for the item is soft-deleted. Next, a fresh row is
                                // inserted with this round's values. Finally, the update below
                                // raises that fresh row to the combined quantity. With a count of
                                // 1 the item is new to the bill, and the row from the first pass
                                // stays as it is.
                                if (Convert.ToInt32(oal) > 1)
                                {
                                    SQLiteConnection conn01 = new SQLiteConnection(DatabaseConfig.ConnectionString);

                                    // The soft delete includes the row just written in the first
                                    // pass. After this, no live row for the item remains on that
                                    // day.
                                    SQLiteCommand cmd01 = new SQLiteCommand("UPDATE reports SET delet = 'true', PendingUpload = '1' WHERE (delet IS NULL OR delet != 'true') and Invoice = @invoice AND date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) AND particulars = @particulars;", conn01);
                                    cmd01.Parameters.AddWithValue("@invoice", textBox2);
                                    cmd01.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                                    // The name binding again uses Value.ToString(), which has the
                                    // same null rule as the count query.
                                    cmd01.Parameters.AddWithValue("@particulars", dataGridView2.Rows[i].Cells[1].Value.ToString());

                                    try
                                    {
                                        conn01.Open();
                                        cmd01.ExecuteNonQuery();
                                    }
                                    catch (Exception ex55)
                                    {
                                        MessageBox.Show(ex55.Message, "ok", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                    conn01.Close();

                                    string bv;
                                    // The note is rebuilt from cell 11 with the same rule as in
                                    // the first pass, so the fresh row keeps the note.
                                    if (dataGridView2.Rows[i].Cells[11].Value.ToString() == "...")
                                    {
                                        bv = "";
                                    }
                                    else if (dataGridView2.Rows[i].Cells[11].Value.ToString() == "")
                                    {
                                        bv = "";
                                    }
                                    else
                                    {
                                        bv = "[Note] : " + dataGridView2.Rows[i].Cells[11].Value.ToString();
                                    }

                                    SQLiteConnection conn00 = new SQLiteConnection(DatabaseConfig.ConnectionString);

                                    // The fresh row starts with this round's quantity and amount
                                    // only. The update below raises it to the combined figures.
                                    SQLiteCommand cmd22 = new SQLiteCommand("insert into reports (Invoice,Dates,particulars,quantity,rate,amount,dep,modeas,gst,cgst,sgst,amt,disc,disamount,billamount,customerID,customername,custoemrphone,sever,kitchen,kot,kit,prt,times,konumc,choices,itemrate,peritemtax,HotelID) values (@invoice,@date,@particulars,@quantity,@rate,@amount,'Dine In',@modeas,@gst,@cgst,@sgst,@amt,@disc,@disamount,@billamount,@customerID,@customername,@custoemrphone,'SERVER',@kitchen,@kot,@kit,'off',@times,@konumc,@choices,@itemrate,@peritemtax,@hotelID);", conn00);
                                    cmd22.Parameters.AddWithValue("@invoice", textBox2);
                                    cmd22.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                                    cmd22.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                                    cmd22.Parameters.AddWithValue("@quantity", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                                    cmd22.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                                    cmd22.Parameters.AddWithValue("@amount", Convert.ToString(dataGridView2.Rows[i].Cells[6].Value));
                                    cmd22.Parameters.AddWithValue("@modeas", label40);
                                    cmd22.Parameters.AddWithValue("@gst", label50.Text);
                                    cmd22.Parameters.AddWithValue("@cgst", label51.Text);
                                    cmd22.Parameters.AddWithValue("@sgst", label53.Text);
                                    cmd22.Parameters.AddWithValue("@amt", label58);
                                    cmd22.Parameters.AddWithValue("@disc", label57);
                                    cmd22.Parameters.AddWithValue("@disamount", label59);
                                    cmd22.Parameters.AddWithValue("@billamount", tot);
                                    cmd22.Parameters.AddWithValue("@customerID", label60);
                                    cmd22.Parameters.AddWithValue("@customername", label61);
                                    cmd22.Parameters.AddWithValue("@custoemrphone", label62);
                                    cmd22.Parameters.AddWithValue("@kitchen", Convert.ToString(dataGridView2.Rows[i].Cells[8].Value));
                                    cmd22.Parameters.AddWithValue("@kot", kot);
                                    cmd22.Parameters.AddWithValue("@kit", label10.Text);
                                    cmd22.Parameters.AddWithValue("@times", label27.Text);
                                    cmd22.Parameters.AddWithValue("@konumc", koin);
                                    cmd22.Parameters.AddWithValue("@choices", bv);
                                    cmd22.Parameters.AddWithValue("@itemrate", Convert.ToString(dataGridView2.Rows[i].Cells[12].Value));
                                    cmd22.Parameters.AddWithValue("@peritemtax", Convert.ToString(dataGridView2.Rows[i].Cells[13].Value));
                                    cmd22.Parameters.AddWithValue("@hotelID", Convert.ToString(hotelID));

                                    try
                                    {
                                        conn00.Open();
                                        // When this insert fails, the update below finds no live
                                        // row for the item, and the item is left with none.
                                        cmd22.ExecuteNonQuery();
                                    }
                                    catch (Exception ex55)
                                    {
                                        MessageBox.Show(ex55.Message, "ok", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                    conn00.Close();


                                    SQLiteConnection conn56 = new SQLiteConnection(DatabaseConfig.ConnectionString);

                                    // NOT EXISTS skips the insert when kotsbills already has a row
                                    // with the same invoice, date text, KOT number and item. The
                                    // first pass writes exactly such a row, so the ticket line is
                                    // not doubled.
                                    SQLiteCommand cmd49 = new SQLiteCommand("insert into kotsbills (inv,datesa,dep,server,konumc,particulars,qty,rate,choices,kit,kot) select @invoice,@date,'Dine In','SERVER',@konumc,@particulars,@qty,@rate,@choices,@kit,@kot where not exists (select 1 from kotsbills where inv = @invoice and datesa = @date and konumc = @konumc and particulars = @particulars);", conn56);
                                    cmd49.Parameters.AddWithValue("@invoice", textBox2);
                                    cmd49.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                                    cmd49.Parameters.AddWithValue("@konumc", koin);
                                    cmd49.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                                    cmd49.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                                    cmd49.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                                    cmd49.Parameters.AddWithValue("@choices", bv);
                                    cmd49.Parameters.AddWithValue("@kit", label10.Text);
                                    // If the guard lets the insert through, the row gets the same
                                    // round number as the first pass.
                                    cmd49.Parameters.AddWithValue("@kot", kot);


                                    try
                                    {
                                        conn56.Open();
                                        cmd49.ExecuteNonQuery();
                                    }
                                    catch (Exception ek)
                                    {
                                        MessageBox.Show(ek.Message, "ok5");
                                    }
                                    conn56.Close();

                                    // The combined quantity is the earlier row's quantity plus
                                    // this round's, priced at the earlier row's rate plus the per-unit
                                    // tax (column 13) and rounded, as one round prices it. Example: 1
                                    // earlier at 220 with 5 % plus 1 now gives quantity 2 and amount 462.
                                    string newQty = (Convert.ToDecimal(qtls) + Convert.ToDecimal(dataGridView2.Rows[i].Cells[3].Value)).ToString();
                                    // Math.Round on a decimal with zero digits rounds halves to
                                    // the even neighbour, so 462.5 becomes 462. The format "0.00"
                                    // then writes it as "462.00".
                                    string newAmount = Math.Round(Convert.ToDecimal(newQty) * (Convert.ToDecimal(ratel) + Convert.ToDecimal(dataGridView2.Rows[i].Cells[13].Value)), 0).ToString("0.00");

                                    SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                                    // After the soft delete and the insert above, the only live
                                    // row for this item is the one just inserted, so this update
                                    // changes that row alone. sgst is written from @cgst, so both
                                    // halves always hold the same value.
                                    SQLiteCommand cmd = new SQLiteCommand("update reports set quantity = @quantity,rate = @rate, PendingUpload = '1',amount = @amount,dep = 'Dine In',modeas = @modeas,gst = @gst,cgst = @cgst,sgst = @cgst,amt = @amt,disc = @disc,disamount = @disamount,billamount = @billamount,customerID = @customerID,customername = @customername,custoemrphone = @custoemrphone,sever = 'SERVER',kitchen = @kitchen,kot = @kot,kit = @kit,prt = 'off',times = @times,konumc = @konumc where Invoice = @invoice and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and particulars = @particulars and (delet IS NULL OR delet != 'true');", conn);
                                    cmd.Parameters.AddWithValue("@quantity", newQty);
                                    // The rate written is this round's rate from cell 5, while the
                                    // amount above was priced from ratel, the rate of the row that
                                    // was read.
                                    cmd.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                                    cmd.Parameters.AddWithValue("@amount", newAmount);
                                    cmd.Parameters.AddWithValue("@modeas", label40);
                                    // gst1 and cgst1 come from this item's lookup, but the final
                                    // tax recalculation replaces them for every live row.
                                    cmd.Parameters.AddWithValue("@gst", gst1);
                                    cmd.Parameters.AddWithValue("@cgst", cgst1);
                                    cmd.Parameters.AddWithValue("@amt", label58);
                                    cmd.Parameters.AddWithValue("@disc", label57);
                                    cmd.Parameters.AddWithValue("@disamount", label59);
                                    // tot keeps the folded row's bill amount in step with the
                                    // other rows of the invoice.
                                    cmd.Parameters.AddWithValue("@billamount", tot);
                                    cmd.Parameters.AddWithValue("@customerID", label60);
                                    cmd.Parameters.AddWithValue("@customername", label61);
                                    cmd.Parameters.AddWithValue("@custoemrphone", label62);
                                    cmd.Parameters.AddWithValue("@kitchen", Convert.ToString(dataGridView2.Rows[i].Cells[8].Value));
                                    cmd.Parameters.AddWithValue("@kot", kot);
                                    cmd.Parameters.AddWithValue("@kit", label10.Text);
                                    cmd.Parameters.AddWithValue("@times", label27.Text);
                                    cmd.Parameters.AddWithValue("@konumc", koin);
                                    // The last three parameters select the row: invoice, picker
                                    // date and item name, limited to live rows.
                                    cmd.Parameters.AddWithValue("@invoice", textBox2);
                                    cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                                    cmd.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));


                                    try
                                    {
                                        conn.Open();
                                        // A failed update leaves the fresh row at this round's
                                        // quantity. The message box reports the failure.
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
                            // Same folding pass as the "on" branch, without the QR rendering.
                            for (int i = 0; i < dataGridView2.Rows.Count; i++)
                            {
                                // This branch starts with the same resets, lookup and count as the
                                // "on" branch.
                                qtls = "0";
                                ratel = "0";
                                itemsl = "0";

                                SQLiteConnection countur2 = new SQLiteConnection(DatabaseConfig.ConnectionString);

                                // It is the same unordered LIMIT 1 lookup, so it can return either
                                // the earlier row or the new one.
                                SQLiteCommand cmdurw2 = new SQLiteCommand("select * from reports where (delet IS NULL OR delet != 'true') and Invoice = @invoice and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and particulars = @particulars LIMIT 1;", countur2);
                                cmdurw2.Parameters.AddWithValue("@invoice", textBox2);
                                cmdurw2.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                                cmdurw2.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                                try
                                {
                                    countur2.Open();
                                    SQLiteDataReader oppread = cmdurw2.ExecuteReader();
                                    while (oppread.Read())
                                    {
                                        qtls = oppread["quantity"].ToString();
                                        ratel = oppread["rate"].ToString();
                                        itemsl = oppread["particulars"].ToString();
                                        gok = oppread["gst"].ToString();

                                    }
                                }
                                catch (Exception ex21)
                                {
                                    MessageBox.Show(ex21.Message);
                                }
                                countur2.Close();


                                SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);

                                // COUNT over live rows gives the number of rows the item now has
                                // on the bill for that day.
                                SQLiteCommand en = new SQLiteCommand("select COUNT(particulars) as 'no' from reports where (delet IS NULL OR delet != 'true') and Invoice = @invoice and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and particulars = @particulars;", con);
                                en.Parameters.AddWithValue("@invoice", textBox2);
                                en.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                                en.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));

                                try
                                {
                                    con.Open();
                                    SQLiteDataReader tore = en.ExecuteReader();
                                    while (tore.Read())
                                    {
                                        oal = "0";
                                        // If the query fails, oal again keeps the previous item's
                                        // count.
                                        oal = tore["no"].ToString();

                                    }
                                }


                                catch (Exception vb)
                                {
                                    MessageBox.Show(vb.Message);
                                }
                                con.Close();
                                // Same rule as above: a count above 1 means the item already had a
                                // live row before this round.
                                if (Convert.ToInt32(oal) > 1)
                                {
                                    // Tax is computed only when folding. It follows the same rule:
                                    // the earlier row's gst plus the current label, halved for
                                    // each side.
                                    gst1 = (Convert.ToDecimal(gok) + Convert.ToDecimal(label50.Text)).ToString();
                                    // Example: a gok of 9 and a label50 of 18 give 27, with 13.5
                                    // on each half.
                                    cgst1 = (Convert.ToDecimal(gst1) / 2).ToString();

                                    SQLiteConnection conn01 = new SQLiteConnection(DatabaseConfig.ConnectionString);

                                    // This soft delete has the same scope as in the "on" branch:
                                    // every live row of the item on that day.
                                    SQLiteCommand cmd01 = new SQLiteCommand("UPDATE reports SET delet = 'true', PendingUpload = '1' WHERE (delet IS NULL OR delet != 'true') and Invoice = @invoice AND date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) AND particulars = @particulars", conn01);
                                    cmd01.Parameters.AddWithValue("@invoice", textBox2);
                                    cmd01.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                                    cmd01.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));

                                    try
                                    {
                                        conn01.Open();
                                        cmd01.ExecuteNonQuery();
                                    }
                                    catch (Exception ex55)
                                    {
                                        MessageBox.Show(ex55.Message, "ok", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                    conn01.Close();



                                    string bv;
                                    // The note rule is the same: "..." or empty means no note, and
                                    // anything else gets the "[Note] : " prefix.
                                    if (dataGridView2.Rows[i].Cells[11].Value.ToString() == "...")
                                    {
                                        bv = "";
                                    }
                                    else if (dataGridView2.Rows[i].Cells[11].Value.ToString() == "")
                                    {
                                        bv = "";
                                    }
                                    else
                                    {
                                        bv = "[Note] : " + dataGridView2.Rows[i].Cells[11].Value.ToString();
                                    }

                                    SQLiteConnection conn2a17 = new SQLiteConnection(DatabaseConfig.ConnectionString);

                                    // The fresh row carries this round's quantity until the update
                                    // below runs.
                                    SQLiteCommand cmd22ds = new SQLiteCommand("insert into reports (Invoice,Dates,particulars,quantity,rate,amount,dep,modeas,gst,cgst,sgst,amt,disc,disamount,billamount,customerID,customername,custoemrphone,sever,kitchen,kot,kit,prt,times,konumc,choices,itemrate,peritemtax,HotelID) values (@invoice,@date,@particulars,@quantity,@rate,@amount,'Dine In',@modeas,@gst,@cgst,@sgst,@amt,@disc,@disamount,@billamount,@customerID,@customername,@custoemrphone,'SERVER',@kitchen,@kot,@kit,'off',@times,@konumc,@choices,@itemrate,@peritemtax,@hotelID);", conn2a17);
                                    cmd22ds.Parameters.AddWithValue("@invoice", textBox2);
                                    cmd22ds.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                                    cmd22ds.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                                    cmd22ds.Parameters.AddWithValue("@quantity", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                                    cmd22ds.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                                    cmd22ds.Parameters.AddWithValue("@amount", Convert.ToString(dataGridView2.Rows[i].Cells[6].Value));
                                    cmd22ds.Parameters.AddWithValue("@modeas", label40);
                                    cmd22ds.Parameters.AddWithValue("@gst", label50.Text);
                                    cmd22ds.Parameters.AddWithValue("@cgst", label51.Text);
                                    cmd22ds.Parameters.AddWithValue("@sgst", label53.Text);
                                    cmd22ds.Parameters.AddWithValue("@amt", label58);
                                    cmd22ds.Parameters.AddWithValue("@disc", label57);
                                    cmd22ds.Parameters.AddWithValue("@disamount", label59);
                                    cmd22ds.Parameters.AddWithValue("@billamount", tot);
                                    cmd22ds.Parameters.AddWithValue("@customerID", label60);
                                    cmd22ds.Parameters.AddWithValue("@customername", label61);
                                    cmd22ds.Parameters.AddWithValue("@custoemrphone", label62);
                                    cmd22ds.Parameters.AddWithValue("@kitchen", Convert.ToString(dataGridView2.Rows[i].Cells[8].Value));
                                    cmd22ds.Parameters.AddWithValue("@kot", kot);
                                    cmd22ds.Parameters.AddWithValue("@kit", label10.Text);
                                    cmd22ds.Parameters.AddWithValue("@times", label27.Text);
                                    cmd22ds.Parameters.AddWithValue("@konumc", koin);
                                    cmd22ds.Parameters.AddWithValue("@choices", bv);
                                    cmd22ds.Parameters.AddWithValue("@itemrate", Convert.ToString(dataGridView2.Rows[i].Cells[12].Value));
                                    cmd22ds.Parameters.AddWithValue("@peritemtax", Convert.ToString(dataGridView2.Rows[i].Cells[13].Value));
                                    cmd22ds.Parameters.AddWithValue("@hotelID", Convert.ToString(hotelID));

                                    try
                                    {
                                        conn2a17.Open();
                                        cmd22ds.ExecuteNonQuery();
                                    }
                                    catch (Exception ex55)
                                    {
                                        MessageBox.Show(ex55.Message, "ok1");
                                    }
                                    conn2a17.Close();

                                    SQLiteConnection conn329878 = new SQLiteConnection(DatabaseConfig.ConnectionString);

                                    // The same NOT EXISTS guard prevents a second kotsbills line
                                    // for the item under this KOT number.
                                    SQLiteCommand cmd598713a = new SQLiteCommand("insert into kotsbills (inv,datesa,dep,server,konumc,particulars,qty,rate,choices,kit,kot) select @invoice,@date,'Dine In','SERVER',@konumc,@particulars,@qty,@rate,@choices,@kit,@kot where not exists (select 1 from kotsbills where inv = @invoice and datesa = @date and konumc = @konumc and particulars = @particulars);", conn329878);
                                    cmd598713a.Parameters.AddWithValue("@invoice", textBox2);
                                    cmd598713a.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                                    cmd598713a.Parameters.AddWithValue("@konumc", koin);
                                    cmd598713a.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                                    cmd598713a.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                                    cmd598713a.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                                    cmd598713a.Parameters.AddWithValue("@choices", bv);
                                    cmd598713a.Parameters.AddWithValue("@kit", label10.Text);
                                    cmd598713a.Parameters.AddWithValue("@kot", kot);

                                    try
                                    {
                                        conn329878.Open();
                                        cmd598713a.ExecuteNonQuery();
                                    }
                                    catch (Exception ek)
                                    {
                                        MessageBox.Show(ek.Message, "ok5");
                                    }
                                    conn329878.Close();


                                    // Same combined quantity as above: earlier quantity plus this
                                    // round's, priced at the earlier row's rate plus the per-unit tax.
                                    string newQty = (Convert.ToDecimal(qtls) + Convert.ToDecimal(dataGridView2.Rows[i].Cells[3].Value)).ToString();
                                    // The rounding and format are the same as above, so both
                                    // settings store amounts like "462.00".
                                    string newAmount = Math.Round(Convert.ToDecimal(newQty) * (Convert.ToDecimal(ratel) + Convert.ToDecimal(dataGridView2.Rows[i].Cells[13].Value)), 0).ToString("0.00");


                                    SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                                    // Same single-row update as above; sgst again takes the cgst
                                    // value.
                                    SQLiteCommand cmd = new SQLiteCommand("update reports set quantity = @quantity, PendingUpload = '1',rate = @rate,amount = @amount,dep = 'Dine In',modeas = @modeas,gst = @gst,cgst = @cgst,sgst = @cgst,amt = @amt,disc = @disc,disamount = @disamount,billamount = @billamount,customerID = @customerID,customername = @customername,custoemrphone = @custoemrphone,sever = 'SERVER',kitchen = @kitchen,kot = @kot,kit = @kit,prt = 'off',times = @times,konumc = @konumc where Invoice = @invoice and date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and particulars = @particulars and (delet IS NULL OR delet != 'true');", conn);
                                    // The parameters are the same as in the "on" branch. The
                                    // filter reads the date column as dates, which SQLite matches
                                    // without regard to case.
                                    cmd.Parameters.AddWithValue("@quantity", newQty);
                                    cmd.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                                    cmd.Parameters.AddWithValue("@amount", newAmount);
                                    cmd.Parameters.AddWithValue("@modeas", label40);
                                    cmd.Parameters.AddWithValue("@gst", gst1);
                                    cmd.Parameters.AddWithValue("@cgst", cgst1);
                                    cmd.Parameters.AddWithValue("@amt", label58);
                                    cmd.Parameters.AddWithValue("@disc", label57);
                                    cmd.Parameters.AddWithValue("@disamount", label59);
                                    cmd.Parameters.AddWithValue("@billamount", tot);
                                    cmd.Parameters.AddWithValue("@customerID", label60);
                                    cmd.Parameters.AddWithValue("@customername", label61);
                                    cmd.Parameters.AddWithValue("@custoemrphone", label62);
                                    cmd.Parameters.AddWithValue("@kitchen", Convert.ToString(dataGridView2.Rows[i].Cells[8].Value));
                                    cmd.Parameters.AddWithValue("@kot", kot);
                                    cmd.Parameters.AddWithValue("@kit", label10.Text);
                                    cmd.Parameters.AddWithValue("@times", label27.Text);
                                    cmd.Parameters.AddWithValue("@konumc", koin);
                                    cmd.Parameters.AddWithValue("@invoice", textBox2);
                                    cmd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                                    cmd.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));

                                    try
                                    {
                                        conn.Open();
                                        // This is the last per-item write. After it, each folded
                                        // item has one live row holding the combined quantity.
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




                        // Tax is recalculated from scratch over every live row of the invoice, so
                        // the three accumulators start at "0".
                        str5551 = "0";
                        // str555 holds the subtotal and str555s the half-tax. Both are rebuilt
                        // from zero together with str5551.
                        str555 = "0";
                        str555s = "0";

                        SQLiteConnection conn00001 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // The read covers every live row of the invoice on that day, including
                        // older rounds and folded rows, so the tax covers the whole bill.
                        SQLiteCommand cmd0001 = new SQLiteCommand("SELECT * FROM reports WHERE (delet IS NULL OR delet != 'true') and Invoice = @invoice and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) >= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) <= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", conn00001);
                        cmd0001.Parameters.AddWithValue("@invoice", textBox2);
                        cmd0001.Parameters.AddWithValue("@date", dateTimePicker1.Text);

                        try
                        {
                            conn00001.Open();
                            // While this reader is open, each row opens a second connection to
                            // look up the item's tax.
                            SQLiteDataReader rdr00001 = cmd0001.ExecuteReader();

                            while (rdr00001.Read())
                            {
                                // These three fields come from the reports row and drive both the
                                // subtotal and the tax of that row.
                                string itemsdata = rdr00001["particulars"].ToString();
                                string qsty = rdr00001["quantity"].ToString();
                                string ratal = rdr00001["rate"].ToString();
                                // taxal starts at "0", so a row whose item cannot be found adds no
                                // tax.
                                string taxal = "0";

                                SQLiteConnection conn0001 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                                // The tax rate comes from the live items row with the same name,
                                // not from the reports row.
                                SQLiteCommand cmd001 = new SQLiteCommand("SELECT * FROM items WHERE (delet IS NULL OR delet != 'true') and Nameas = @name;", conn0001);
                                cmd001.Parameters.AddWithValue("@name", itemsdata);

                                try
                                {
                                    conn0001.Open();
                                    SQLiteDataReader rdr001 = cmd001.ExecuteReader();

                                    while (rdr001.Read())
                                    {
                                        // An item with no live items row leaves taxal at "0".
                                        taxal = rdr001["tax"].ToString();
                                    }
                                    // The connection is closed inside the try and again after the
                                    // catch. A second Close on a closed connection does not throw.
                                    conn0001.Close();
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message, "ok", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                conn0001.Close();



                                // With dinegst "off" the item tax is ignored, so the bill carries
                                // zero gst.
                                if (dinegst == "off")
                                {
                                    // This switch affects only tax. The subtotal in str555 still
                                    // adds every row.
                                    taxal = "0";
                                }
                                // str555 is the running subtotal of quantity times rate over the
                                // rows read so far.
                                decimal bsk = Convert.ToDecimal(qsty) * Convert.ToDecimal(ratal);

                                // The product is converted through a string and then added to
                                // str555. Example: 2 x 100 gives 200, and with 1 x 200 next str555
                                // becomes 400.
                                bsk = Convert.ToDecimal(bsk.ToString()) + Convert.ToDecimal(str555);
                                str555 = bsk.ToString();



                                // taxal is parsed as a double and written back as text, so a
                                // stored "5.0" becomes "5".
                                string zer = (Convert.ToDouble(taxal)).ToString();
                                // str5551 adds each row's quantity times rate at that row's tax
                                // percent, so every row is taxed at its own rate. Example with
                                // one rate: rows of 2 x 100 and 1 x 200 at 5 give a subtotal of 400, gst 20, and 10 on each half.
                                str5551 = (Convert.ToDouble(str5551) + Convert.ToDouble(qsty) * Convert.ToDouble(ratal) * Convert.ToDouble(zer) / 100).ToString();
                                // The half is taken from the running total after each row, so
                                // after the last row str555s is half of the full gst.
                                decimal aw = Convert.ToDecimal(str5551) / 2;
                                // The value is kept as decimal text, so 20 halves to "10" and 25
                                // to "12.5".
                                str555s = aw.ToString();

                            }

                            // The reader loop has ended, so the outer connection closes here. The
                            // outer catch reports any failure in the read.
                            conn00001.Close();

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        conn00001.Close();



                        SQLiteConnection conn0000 = new SQLiteConnection(DatabaseConfig.ConnectionString);

                        // Writes the same bill-level gst, cgst and sgst onto every live row of the
                        // invoice; sgst takes the cgst value.
                        SQLiteCommand cmd00 = new SQLiteCommand("update reports set gst = @gst, PendingUpload = '1',cgst = @cgst,sgst = @cgst where (delet IS NULL OR delet != 'true') and Invoice = @invoice and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", conn0000);
                        // str5551 is the bill-wide gst sum, written to every row. It is not each
                        // row's own share.
                        cmd00.Parameters.AddWithValue("@gst", str5551);
                        // str555s fills both cgst and sgst through the single @cgst parameter.
                        cmd00.Parameters.AddWithValue("@cgst", str555s);
                        cmd00.Parameters.AddWithValue("@invoice", textBox2);
                        // The invoice and day filter is the same one that the tax read used, so
                        // the rows updated are exactly the rows summed.
                        cmd00.Parameters.AddWithValue("@date", dateTimePicker1.Text);


                        try
                        {
                            conn0000.Open();
                            // A failure here leaves the gst values written by the inserts and
                            // folds on the rows.
                            cmd00.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        conn0000.Close();

                    }



                    // Runs after a save and after the empty-order warning. The grids and totals are reset, and
                    // label40 returns to "CASH" as the default mode.
                    dataGridView2.Rows.Clear();
                    // textBox4 gets focus here and again after the labels are reset, so it holds
                    // focus once the form finishes resetting.
                    textBox4.Focus();
                    textBox4.Focus();
                    // The label3 marker is hidden and set to "*" for the next order.
                    label3.Visible = false;
                    label3.Text = "*";
                    // label38 and the label22 count both go back to "0". With label22 at "0", a
                    // repeated click only shows the empty-order warning.
                    label38 = "0";
                    // label22 is the value that the empty-order check tests.
                    label22.Text = "0";
                    label20.Text = "0";
                    // The label7 total is cleared together with the tax labels, so the next order
                    // starts from zero.
                    label7.Text = "0";
                    // The payment mode goes back to "CASH" as the default for the next order.
                    label40 = "CASH";
                    label5.Visible = false;
                    // label50, label51 and label53 hold the gst, cgst and sgst figures, and all
                    // three are reset to "0".
                    label50.Text = "0";
                    label51.Text = "0";
                    label53.Text = "0";
                    // The discount fields label57 and label59 and the rounded amount label58 are
                    // cleared. The next save therefore rounds label58 again from label7.
                    label57 = "0";
                    label59 = "0";
                    label58 = "0";
                    // The kitchen grid is cleared, so the next save starts its ticket list empty.
                    dataGridView5.Rows.Clear();
                    // label28 is emptied for the next order.
                    label28.Text = "";
                    textBox4.Focus();

                    // After an edit, Form47 is opened modally with the invoice, date and table key
                    // before this form closes.
                    if (type == "Edit")
                    {
                        // ShowDialog blocks until Form47 closes. Form47 receives the invoice, the
                        // picker date, the table key, edit set to "edit" and tyid set to "off".
                        new Form47() { TopMost = true, invks = textBox2, edit = "edit", datesa = dateTimePicker1.Text, tab = label10.Text, tyid = "off" }.ShowDialog();
                    }

                // Closes the form after a save and after the empty-order warning.
                this.Close();
                }
    }
}
