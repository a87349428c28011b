/*
 * Saves the bill on this form to the local SQLite database when the gradient button is clicked,
 * then prints it. For a new bill it first claims the next invoice number and the next
 * kitchen-order number. For an edit it first removes or reverses every record of the same invoice
 * and date, including optional remote copies, so the rewrite does not count twice. It then writes
 * each dataGridView2 line to reports and kotsbills, lowers stock, updates the daily item and
 * payment-mode totals, and adds one bills row and one statment row. Kitchen tickets go out for
 * each unique dataGridView5 row, then the bill copies are printed and the form fields are reset.
 * Form fields such as textBox2, koin, label58 and label40 are read and overwritten along the way,
 * so the order of the steps matters.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form10 : Form
    {
        private async void guna2GradientButton2_Click(object sender, EventArgs e)
        {

            // times includes seconds and fills the updates/uptimes stamps written below. label11
            // gets the shorter hour-and-minute form, and that text is what goes into the reports
            // times column. Both formats use "hh", a 12-hour clock with an AM/PM marker.
            DateTime currentTime = DateTime.Now;
            string times = currentTime.ToString("hh:mm:ss tt");
            DateTime currentTime1 = DateTime.Now;
            label11.Text = currentTime1.ToString("hh:mm tt");

            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                foreach (Control panel in smoothScrollPanel2.Content.Controls)
                {
                    if (panel.Name == dataGridView1.Rows[i].Cells[0].Value.ToString())
                    {
                    }
                }
            }
            // dataGridView1 is emptied before any check or save. It is cleared even when the bill
            // is refused just below.
            dataGridView1.Rows.Clear();

            // If label22 reads "0", the save is refused with a warning. Control still falls
            // through to the reset block at the end, so totals, customer fields and dataGridView5
            // are cleared in that case too.
            if (label22.Text == "0")
            {
                MessageBox.Show("Please Enter Items.", "Fenrarex FC", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Focus moves to textBox4 only when systemtype is anything other than "on".
                if (systemtype != "on")
                {
                    textBox4.Focus();
                }
            }
            else
            {

                // label58 holds the payable total as a string. While it is still "0" it is copied
                // from label7.Text and rounded with Math.Round's default to-even rule: 249.5
                // becomes 250, 250.5 becomes 250, and 249.4 becomes 249. This value later feeds
                // the reports amt column, the bills total, the payment-mode total and the UPI
                // amount.
                if (label58 == "0")
                {
                    label58 = label7.Text;
                    label58 = Math.Round(Convert.ToDouble(label58)).ToString();
                }
                // These three locals are reused by the kitchen-order lookup and by the
                // payment-mode lookup further down.
                SQLiteConnection con0;
                SQLiteCommand cmdb;
                SQLiteDataReader ssd;

                // Only a new bill takes a fresh invoice number. An edit keeps the textBox2 value
                // it already has and uses it to find the old records to replace.
                if (type != "Edit")
                {
                    // This is only a default; both branches below overwrite it before it is used.
                    textBox2 = "1";
                    // When bicou is "on", invoice numbers run across all dates: the new number is
                    // the highest invs in inv plus one. In the other branch the count restarts for
                    // each date.
                    if (bicou == "on")
                    {
                        using (SQLiteConnection connection = new SQLiteConnection(DatabaseConfig.ConnectionString))
                        {
                            connection.Open();

                            // Start a transaction
                            SQLiteTransaction transaction = connection.BeginTransaction();

                            // Reading the top number and inserting its successor happen in one
                            // transaction, so both are committed or both are rolled back.
                            try
                            {
                                // Get the current max invoice number
                                string selectQuery = "SELECT invs FROM inv ORDER BY invs DESC LIMIT 1;";
                                SQLiteCommand selectCommand = new SQLiteCommand(selectQuery, connection, transaction);
                                // ExecuteScalar returns null when inv has no rows, which sends
                                // control to the else branch and starts the numbering at 1. For
                                // example, a top invs of 41 gives 42.
                                object maxResult = selectCommand.ExecuteScalar(); // get the max invoice number

                                if (maxResult != null)
                                {
                                    // Parse the max invoice number and increment it by 1
                                    int maxInvoiceNumber = Convert.ToInt32(maxResult);
                                    // textBox2 is a string field here, not a control. Every later
                                    // statement uses it as Invoice, billno or inv.
                                    textBox2 = (maxInvoiceNumber + 1).ToString(); // Convert the new invoice number to string

                                    // Insert the new invoice number
                                    string insertQuery = "INSERT INTO inv (invs, datesa) VALUES (@newInvoiceNumber, @datesa);";
                                    SQLiteCommand insertCommand = new SQLiteCommand(insertQuery, connection, transaction);
                                    insertCommand.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
                                    insertCommand.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                    insertCommand.ExecuteNonQuery();
                                }
                                else
                                {
                                    textBox2 = "1";
                                    string insertQuery = "INSERT INTO inv (invs, datesa) VALUES (@newInvoiceNumber, @datesa);";
                                    SQLiteCommand insertCommand = new SQLiteCommand(insertQuery, connection, transaction);
                                    insertCommand.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
                                    insertCommand.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                    insertCommand.ExecuteNonQuery();
                                }

                                // Commit the transaction
                                transaction.Commit();
                            }
                            catch (Exception ex)
                            {
                                // Rollback if any error occurs
                                transaction.Rollback();
                                // On any failure the transaction is rolled back, the message is
                                // shown, and label58 is set back to "0". The handler then returns
                                // at once, skipping the whole save and the end-of-handler reset,
                                // so dataGridView2 still holds the lines.
                                Console.WriteLine(ex.Message);
                                MessageBox.Show(ex.Message);
                                label58 = "0";
                                return;
                            }
                        }
                    }
                    else
                    {
                        using (SQLiteConnection connection = new SQLiteConnection(DatabaseConfig.ConnectionString))
                        {
                            connection.Open();

                            // Start a transaction
                            SQLiteTransaction transaction = connection.BeginTransaction();

                            try
                            {
                                // Get the current max invoice number
                                string selectQuery = "SELECT invs FROM inv where date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) ORDER BY invs DESC LIMIT 1;";
                                // The query rebuilds both the stored datesa text and the picker
                                // text as year-month-day from character positions 7–10, 4–5 and
                                // 1–2, and compares them through SQLite's date(). Only rows of the
                                // same date count, so the first bill of a date gets 1 and a day
                                // whose top number is 7 gets 8.
                                SQLiteCommand selectCommand = new SQLiteCommand(selectQuery, connection, transaction);
                                selectCommand.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                                object maxResult = selectCommand.ExecuteScalar(); // get the max invoice number

                                if (maxResult != null)
                                {
                                    // Parse the max invoice number and increment it by 1
                                    int maxInvoiceNumber = Convert.ToInt32(maxResult);
                                    textBox2 = (maxInvoiceNumber + 1).ToString(); // Convert the new invoice number to string

                                    // Insert the new invoice number
                                    string insertQuery = "INSERT INTO inv (invs, datesa) VALUES (@newInvoiceNumber, @datesa);";
                                    SQLiteCommand insertCommand = new SQLiteCommand(insertQuery, connection, transaction);
                                    insertCommand.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
                                    insertCommand.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                    insertCommand.ExecuteNonQuery();
                                }
                                else
                                {
                                    textBox2 = "1";
                                    string insertQuery = "INSERT INTO inv (invs, datesa) VALUES (@newInvoiceNumber, @datesa);";
                                    SQLiteCommand insertCommand = new SQLiteCommand(insertQuery, connection, transaction);
                                    insertCommand.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
                                    insertCommand.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                    insertCommand.ExecuteNonQuery();
                                }

                                // Commit the transaction
                                transaction.Commit();
                            }
                            catch (Exception ex)
                            {
                                // Rollback if any error occurs
                                transaction.Rollback();
                                Console.WriteLine(ex.Message);
                                MessageBox.Show(ex.Message);
                                // Failure handling is the same as in the all-dates branch: roll
                                // back, reset label58, and leave without saving.
                                label58 = "0";
                                return;
                            }
                        }

                    }
                }

                // A new bill also takes the next kitchen-order number into koin. An edit keeps the
                // koin it already has.
                if (type != "Edit")
                {
                    con0 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    cmdb = new SQLiteCommand("select * from kotnum order by kots desc LIMIT 1;", con0);

                    try
                    {
                        con0.Open();
                        ssd = cmdb.ExecuteReader();

                        // The query returns at most one row, the highest kots, and koin becomes
                        // that value plus one. When kotnum is empty the loop body never runs, and
                        // koin keeps whatever value it held before.
                        while (ssd.Read())
                        {
                            int kot = Convert.ToInt32(ssd["kots"]);
                            koin = (kot + 1).ToString();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    con0.Close();
                    SQLiteConnection con2 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    // Inserting koin into kotnum claims the number, so the next bill reads it as
                    // the highest. Any exception from this insert is caught with no message.
                    SQLiteCommand myCommand4 = new SQLiteCommand("insert into kotnum (kots) values (@kots);", con2);
                    myCommand4.Parameters.AddWithValue("@kots", koin);
                    try
                    {
                        con2.Open();
                        myCommand4.ExecuteNonQuery();


                    }
                    catch (Exception)
                    {
                    }

                    con2.Close();

                }

                // Edit path. Before the bill is written again, every record of this invoice number
                // and date is removed or reversed, in this order: reports flagged, kotsbills,
                // bills and statment deleted, remote copies deleted, mode and credit totals
                // lowered, then item totals and stock reversed for each dataGridView7 line.
                if (type == "Edit")
                {
                    SQLiteConnection con2 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    // reports rows are not deleted. They are flagged with delet = 'true' and
                    // PendingUpload = '1', and the extra condition leaves rows already flagged
                    // untouched. Each edit step opens its own connection and shows errors in a box
                    // titled "ok5", but the following steps still run.
                    SQLiteCommand myCommand42 = new SQLiteCommand("UPDATE reports SET delet = 'true', PendingUpload = '1' WHERE Invoice = @invoice and (delet IS NULL OR delet != 'true') AND date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", con2);
                    myCommand42.Parameters.AddWithValue("@invoice", textBox2);
                    myCommand42.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                    try
                    {
                        con2.Open();
                        myCommand42.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ok5");
                    }
                    con2.Close();

                    SQLiteConnection con3 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    // kotsbills, bills and statment rows for the invoice and date are removed
                    // outright, matched on inv or billno and the same rebuilt-date comparison.
                    SQLiteCommand myCommand43 = new SQLiteCommand("delete from kotsbills where inv = @inv and date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", con3);
                    myCommand43.Parameters.AddWithValue("@inv", textBox2);
                    myCommand43.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                    try
                    {
                        con3.Open();
                        myCommand43.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ok5");
                    }
                    con3.Close();
                    SQLiteConnection con4 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    SQLiteCommand myCommand44 = new SQLiteCommand("delete from bills where billno = @billno and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", con4);
                    myCommand44.Parameters.AddWithValue("@billno", textBox2);
                    myCommand44.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                    try
                    {
                        con4.Open();
                        myCommand44.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ok5");
                    }
                    con4.Close();
                    SQLiteConnection con5 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    SQLiteCommand myCommand45 = new SQLiteCommand("delete from statment where billno = @billno and date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", con5);
                    myCommand45.Parameters.AddWithValue("@billno", textBox2);
                    myCommand45.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                    try
                    {
                        con5.Open();
                        myCommand45.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ok5");
                    }
                    con5.Close();

                    // delete from online
                    if (onlineserver == "on" && CheckForInternetConnection())
                    {
                        var serverConnection = @"Data Source=db-server.example,10008;Initial Catalog=" + servedatabse + ";User ID=appuser;Password=YOUR_PASSWORD;Max Pool Size=100;MultipleActiveResultSets=True;Connect Timeout=120;";

                        SQLiteConnection serverCon = new SQLiteConnection(serverConnection);
                        SQLiteCommand deleteCommand = new SQLiteCommand($"DELETE FROM [{servedatabse}].[dbo].[bills] WHERE billno = @billno AND date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", serverCon);
                        deleteCommand.Parameters.AddWithValue("@billno", textBox2);
                        deleteCommand.Parameters.AddWithValue("@date", dateTimePicker1.Text);

                        try
                        {
                            // The connection is opened only if it is not already open, and it is
                            // closed in finally whether the delete succeeds or throws. An error
                            // shows a message, and the statment delete still runs afterwards.
                            if (serverCon.State != ConnectionState.Open)
                            {
                                serverCon.Open();
                            }
                            deleteCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("An error occurred: " + ex.Message, "Error");
                        }
                        finally
                        {
                            if (serverCon.State == ConnectionState.Open)
                            {
                                serverCon.Close();
                            }
                        }

                        SQLiteConnection serverCon1 = new SQLiteConnection(serverConnection);
                        SQLiteCommand deleteCommand1 = new SQLiteCommand($"DELETE FROM [{servedatabse}].[dbo].[statment] WHERE billno = @billno AND date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", serverCon1);
                        deleteCommand1.Parameters.AddWithValue("@billno", textBox2);
                        deleteCommand1.Parameters.AddWithValue("@date", dateTimePicker1.Text);

                        try
                        {
                            if (serverCon1.State != ConnectionState.Open)
                            {
                                serverCon1.Open();
                            }
                            deleteCommand1.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("An error occurred: " + ex.Message, "Error");
                        }
                        finally
                        {
                            if (serverCon1.State == ConnectionState.Open)
                            {
                                serverCon1.Close();
                            }
                        }

                    }

                    // The old bill is taken out of the daily payment-mode totals: edivalue is
                    // subtracted from amount and one from bills, on the row whose date matches and
                    // whose modeas equals edimode. For example, 5 bills worth 1250 with an old
                    // value of 250 become 4 and 1000.
                    SQLiteConnection con111 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    SQLiteCommand myCommand1123 = new SQLiteCommand("update modes set amount = amount - @value,bills = bills - 1,updates = @date,uptimes = @time where date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and modeas = @modeas;", con111);
                    myCommand1123.Parameters.AddWithValue("@value", Convert.ToString(edivalue));
                    myCommand1123.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                    myCommand1123.Parameters.AddWithValue("@time", times);
                    myCommand1123.Parameters.AddWithValue("@modeas", edimode);
                    try
                    {
                        con111.Open();
                        myCommand1123.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ok5");
                    }
                    con111.Close();

                    // Only when edimode is "CREDIT" is creditcu touched. The balance of customer
                    // edcuid is lowered by edivalue, HotelID is set, and the row is flagged
                    // PendingUpload = '1'.
                    if (edimode == "CREDIT")
                    {
                        SQLiteConnection con1111 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        SQLiteCommand myCommand11233 = new SQLiteCommand("update creditcu set balance = balance - @value,updates = @date,uptimes = @time,HotelID = @hotelID,PendingUpload = '1' where ID = @id;", con1111);
                        myCommand11233.Parameters.AddWithValue("@value", Convert.ToString(edivalue));
                        myCommand11233.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                        myCommand11233.Parameters.AddWithValue("@time", times);
                        myCommand11233.Parameters.AddWithValue("@hotelID", Convert.ToString(hotelID));
                        myCommand11233.Parameters.AddWithValue("@id", Convert.ToString(edcuid));
                        try
                        {
                            con1111.Open();
                            myCommand11233.ExecuteNonQuery();
                        }

                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok5");
                        }
                        con1111.Close();
                    }
                    // dataGridView7 holds the old lines. Cells[0] is the item name, and the
                    // variable rate (Cells[1]) is passed as the quantity to reverse. amounts is
                    // Cells[1] × Cells[2], and Cells[3] is passed as gstamt. For example, Cells[1]
                    // = 2 and Cells[2] = 120 give amounts 240.
                    for (int i = 0; i < dataGridView7.Rows.Count; i++)
                    {
                        string rate = dataGridView7.Rows[i].Cells[1].Value.ToString();
                        string amounts = (Convert.ToDecimal(dataGridView7.Rows[i].Cells[1].Value) * Convert.ToDecimal(dataGridView7.Rows[i].Cells[2].Value)).ToString();
                        string gstamt = dataGridView7.Rows[i].Cells[3].Value.ToString();
                        string items = dataGridView7.Rows[i].Cells[0].Value.ToString();

                        SQLiteConnection con112 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // The same-date itemwise2 row for the item is lowered by the quantity,
                        // amount and gstamt values computed above, and its update stamps are set.
                        SQLiteCommand myCommand112 = new SQLiteCommand("update itemwise2 set qtys = qtys - @qty,amounts = amounts - @amounts,gstamt = gstamt - @gstamt,updates = @date,uptimes = @time where date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and items = @items;", con112);
                        myCommand112.Parameters.AddWithValue("@qty", rate);
                        myCommand112.Parameters.AddWithValue("@amounts", amounts);
                        myCommand112.Parameters.AddWithValue("@gstamt", gstamt);
                        myCommand112.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                        myCommand112.Parameters.AddWithValue("@time", times);
                        myCommand112.Parameters.AddWithValue("@items", items);
                        try
                        {
                            con112.Open();
                            myCommand112.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok5");
                        }
                        con112.Close();

                        SQLiteConnection con113 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // Stock is given back by adding the quantity. Only items with stockstatus
                        // 'Stock On' that are not flagged deleted change; other items are left as
                        // they are.
                        SQLiteCommand myCommand113 = new SQLiteCommand("update items set stocks = stocks + @qty, PendingUpload = '1',updates = @date,uptimes = @time where Nameas = @name and stockstatus = 'Stock On' and (delet IS NULL OR delet != 'true');", con113);
                        myCommand113.Parameters.AddWithValue("@qty", rate);
                        myCommand113.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                        myCommand113.Parameters.AddWithValue("@time", times);
                        myCommand113.Parameters.AddWithValue("@name", items);
                        try
                        {
                            con113.Open();
                            myCommand113.ExecuteNonQuery();


                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        con113.Close();

                        SQLiteConnection con114 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // The item's take-away totals for the date in itemwise are lowered, with
                        // takeamt reduced by the Cells[3] value of the same line.
                        SQLiteCommand myCommand114 = new SQLiteCommand("update itemwise set takeqty = takeqty - @qty,takeamt = takeamt - @amounts where particulars = @items and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", con114);
                        myCommand114.Parameters.AddWithValue("@qty", rate);
                        myCommand114.Parameters.AddWithValue("@amounts", dataGridView7.Rows[i].Cells[3].Value.ToString());
                        myCommand114.Parameters.AddWithValue("@items", items);
                        myCommand114.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                        try
                        {
                            con114.Open();
                            myCommand114.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok5");
                        }
                        con114.Close();

                    }
                }
                // label7 is rounded in place with the same to-even rule, so 99.5 becomes 100. The
                // bills amount, the statment amount and every reports billamount use this rounded
                // text.
                label7.Text = Math.Round(Convert.ToDouble(label7.Text)).ToString();
                // When label63 is "on", each line also gets a QR image rebuilt. The else branch
                // writes the same reports, stock and kotsbills records without the QR step.
                if (label63.Text == "on")
                {
                    for (int i = 0; i < dataGridView2.Rows.Count; i++)
                    {

                        pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;

                        qrdo = "";
                        if (qrtext2 == "" || qrtext2 == " ")
                        {
                            qrdo = qrtext1;
                        }
                        else if (fixedupiamt == "on")
                        {
                            qrdo = "upi://pay?pa=" + qrtext2 + "&pn=" + qrtext1 + "&am=" + label58 ?? "";
                        }
                        else
                        {
                            qrdo = "upi://pay?pa=" + qrtext2 + "&pn=" + qrtext1 ?? "";
                        }

                        // The per-line note comes from Cells[11]. The values "..." and "" mean no
                        // note; any other text is stored as "[Note] : " followed by that text, in
                        // both reports and kotsbills.
                        string noting = "";
                        if (dataGridView2.Rows[i].Cells[11].Value.ToString() == "...")
                        {
                            noting = "";
                        }
                        else if (dataGridView2.Rows[i].Cells[11].Value.ToString() == "")
                        {
                            noting = "";
                        }
                        else
                        {
                            noting = "[Note] : " + dataGridView2.Rows[i].Cells[11].Value.ToString();
                        }

                        // QRCoder encodes qrdo at error-correction level Q and draws it at 5
                        // pixels per module into pictureBox1. The image is then saved as JPEG
                        // bytes into the local items. qrdo is the same for every line, so each
                        // pass rebuilds the same image.
                        QRCoder.QRCodeGenerator qrGenerator3 = new QRCoder.QRCodeGenerator();
                        QRCoder.QRCodeData qrCodeData = qrGenerator3.CreateQrCode(qrdo, QRCoder.QRCodeGenerator.ECCLevel.Q);
                        QRCoder.QRCode qrCode = new QRCoder.QRCode(qrCodeData);
                        pictureBox1.Image = qrCode.GetGraphic(5);

                        MemoryStream ms = new MemoryStream();
                        pictureBox1.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                        byte[] items = ms.ToArray();

                        // One reports row is written per line. The per-line values come from
                        // dataGridView2 cells 1, 3, 5, 6, 8, 12 and 13. Bill-wide values (label40
                        // mode, the tax labels, label58, label57, label59, label7, the customer
                        // fields, koin and label11) repeat on every row, and sever is always
                        // 'SERVER'.
                        SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        SQLiteCommand myCommand = new SQLiteCommand("insert into reports (Invoice,Dates,particulars,quantity,rate,amount,dep,modeas,gst,cgst,sgst,amt,disc,disamount,billamount,customerID,customername,custoemrphone,sever,kitchen,times,cusotmer,custids,cusphone,konumc,choices,itemrate,peritemtax,HotelID) values (@invoice,@dates,@particulars,@quantity,@rate,@amount,@dep,@modeas,@gst,@cgst,@sgst,@amt,@disc,@disamount,@billamount,@customerID,@customername,@custoemrphone,'SERVER',@kitchen,@times,@cusotmer,@custids,@cusphone,@konumc,@choices,@itemrate,@peritemtax,@HotelID);", con);
                        myCommand.Parameters.AddWithValue("@invoice", textBox2);
                        myCommand.Parameters.AddWithValue("@dates", dateTimePicker1.Text);
                        myCommand.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        myCommand.Parameters.AddWithValue("@quantity", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        myCommand.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                        myCommand.Parameters.AddWithValue("@amount", Convert.ToString(dataGridView2.Rows[i].Cells[6].Value));
                        myCommand.Parameters.AddWithValue("@dep", tmod);
                        myCommand.Parameters.AddWithValue("@modeas", label40);
                        myCommand.Parameters.AddWithValue("@gst", label50.Text);
                        myCommand.Parameters.AddWithValue("@cgst", label51.Text);
                        myCommand.Parameters.AddWithValue("@sgst", label53.Text);
                        myCommand.Parameters.AddWithValue("@amt", label58);
                        myCommand.Parameters.AddWithValue("@disc", label57);
                        myCommand.Parameters.AddWithValue("@disamount", label59);
                        myCommand.Parameters.AddWithValue("@billamount", label7.Text);
                        myCommand.Parameters.AddWithValue("@customerID", label60);
                        myCommand.Parameters.AddWithValue("@customername", label61);
                        myCommand.Parameters.AddWithValue("@custoemrphone", label62);
                        myCommand.Parameters.AddWithValue("@kitchen", Convert.ToString(dataGridView2.Rows[i].Cells[8].Value));
                        myCommand.Parameters.AddWithValue("@times", label11.Text);
                        myCommand.Parameters.AddWithValue("@cusotmer", customer);
                        myCommand.Parameters.AddWithValue("@custids", custid);
                        myCommand.Parameters.AddWithValue("@cusphone", cusphone);
                        myCommand.Parameters.AddWithValue("@konumc", koin);
                        myCommand.Parameters.AddWithValue("@choices", noting);
                        myCommand.Parameters.AddWithValue("@itemrate", Convert.ToString(dataGridView2.Rows[i].Cells[12].Value));
                        myCommand.Parameters.AddWithValue("@peritemtax", Convert.ToString(dataGridView2.Rows[i].Cells[13].Value));
                        myCommand.Parameters.AddWithValue("@HotelID", Convert.ToString(hotelID));
                        try
                        {
                            con.Open();
                            myCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        con.Close();

                        SQLiteConnection con1 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // Stock is lowered by the line quantity in Cells[3], matched on Nameas =
                        // Cells[1]. Only non-deleted items with stockstatus 'Stock On' change.
                        SQLiteCommand myCommand1 = new SQLiteCommand("update items set stocks = stocks - @qty, PendingUpload = '1',updates = @date,uptimes = @time where Nameas = @name and stockstatus = 'Stock On' and (delet IS NULL OR delet != 'true');", con1);
                        myCommand1.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        myCommand1.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                        myCommand1.Parameters.AddWithValue("@time", times);
                        myCommand1.Parameters.AddWithValue("@name", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        try
                        {
                            con1.Open();
                            myCommand1.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        con1.Close();


                        SQLiteConnection con11 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // The kotsbills row ties the line to invoice textBox2 and kitchen number
                        // koin. The edit path removes these rows by inv and date before a bill is
                        // written again.
                        SQLiteCommand myCommand11 = new SQLiteCommand("insert into kotsbills (inv,datesa,dep,server,konumc,particulars,qty,rate,choices) values (@inv,@datesa,@dep,'SERVER',@konumc,@particulars,@qty,@rate,@choices);", con11);
                        myCommand11.Parameters.AddWithValue("@inv", textBox2);
                        myCommand11.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                        myCommand11.Parameters.AddWithValue("@dep", tmod);
                        myCommand11.Parameters.AddWithValue("@konumc", koin);
                        myCommand11.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        myCommand11.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        myCommand11.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                        myCommand11.Parameters.AddWithValue("@choices", noting);
                        try
                        {
                            con11.Open();
                            myCommand11.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok5");
                        }
                        con11.Close();
                    }
                }
                else
                {
                    // Same per-line writes as the QR branch, without building an image. Errors
                    // from the reports insert show under the title "ok1".
                    for (int i = 0; i < dataGridView2.Rows.Count; i++)
                    {
                        string noting = "";
                        if (dataGridView2.Rows[i].Cells[11].Value.ToString() == "...")
                        {
                            noting = "";
                        }
                        else if (dataGridView2.Rows[i].Cells[11].Value.ToString() == "")
                        {
                            noting = "";
                        }
                        else
                        {
                            noting = "[Note] : " + dataGridView2.Rows[i].Cells[11].Value.ToString();
                        }

                        SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        SQLiteCommand myCommand = new SQLiteCommand("insert into reports (Invoice,Dates,particulars,quantity,rate,amount,dep,modeas,gst,cgst,sgst,amt,disc,disamount,billamount,customerID,customername,custoemrphone,sever,kitchen,times,cusotmer,custids,cusphone,konumc,choices,itemrate,peritemtax,HotelID) values (@invoice,@dates,@particulars,@quantity,@rate,@amount,@dep,@modeas,@gst,@cgst,@sgst,@amt,@disc,@disamount,@billamount,@customerID,@customername,@custoemrphone,'SERVER',@kitchen,@times,@cusotmer,@custids,@cusphone,@konumc,@choices,@itemrate,@peritemtax,@HotelID);", con);
                        myCommand.Parameters.AddWithValue("@invoice", textBox2);
                        myCommand.Parameters.AddWithValue("@dates", dateTimePicker1.Text);
                        myCommand.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        myCommand.Parameters.AddWithValue("@quantity", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        myCommand.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                        myCommand.Parameters.AddWithValue("@amount", Convert.ToString(dataGridView2.Rows[i].Cells[6].Value));
                        myCommand.Parameters.AddWithValue("@dep", tmod);
                        myCommand.Parameters.AddWithValue("@modeas", label40);
                        myCommand.Parameters.AddWithValue("@gst", label50.Text);
                        myCommand.Parameters.AddWithValue("@cgst", label51.Text);
                        myCommand.Parameters.AddWithValue("@sgst", label53.Text);
                        myCommand.Parameters.AddWithValue("@amt", label58);
                        myCommand.Parameters.AddWithValue("@disc", label57);
                        myCommand.Parameters.AddWithValue("@disamount", label59);
                        myCommand.Parameters.AddWithValue("@billamount", label7.Text);
                        myCommand.Parameters.AddWithValue("@customerID", label60);
                        myCommand.Parameters.AddWithValue("@customername", label61);
                        myCommand.Parameters.AddWithValue("@custoemrphone", label62);
                        myCommand.Parameters.AddWithValue("@kitchen", Convert.ToString(dataGridView2.Rows[i].Cells[8].Value));
                        myCommand.Parameters.AddWithValue("@times", label11.Text);
                        myCommand.Parameters.AddWithValue("@cusotmer", customer);
                        myCommand.Parameters.AddWithValue("@custids", custid);
                        myCommand.Parameters.AddWithValue("@cusphone", cusphone);
                        myCommand.Parameters.AddWithValue("@konumc", koin);
                        myCommand.Parameters.AddWithValue("@choices", noting);
                        myCommand.Parameters.AddWithValue("@itemrate", Convert.ToString(dataGridView2.Rows[i].Cells[12].Value));
                        myCommand.Parameters.AddWithValue("@peritemtax", Convert.ToString(dataGridView2.Rows[i].Cells[13].Value));
                        myCommand.Parameters.AddWithValue("@HotelID", Convert.ToString(hotelID));
                        try
                        {
                            con.Open();
                            myCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok1");
                        }
                        con.Close();


                        // The stock deduction here follows the same rule as the QR branch:
                        // Cells[3] is subtracted only from 'Stock On' items that are not deleted.
                        SQLiteConnection con1 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        SQLiteCommand myCommand1 = new SQLiteCommand("update items set stocks = stocks - @qty, PendingUpload = '1',updates = @date,uptimes = @time where Nameas = @name and stockstatus = 'Stock On' and (delet IS NULL OR delet != 'true');", con1);
                        myCommand1.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        myCommand1.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                        myCommand1.Parameters.AddWithValue("@time", times);
                        myCommand1.Parameters.AddWithValue("@name", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        try
                        {
                            con1.Open();
                            myCommand1.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        con1.Close();


                        // The kotsbills record for the line carries the same inv, koin and note as
                        // its reports row.
                        SQLiteConnection con11 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        SQLiteCommand myCommand11 = new SQLiteCommand("insert into kotsbills (inv,datesa,dep,server,konumc,particulars,qty,rate,choices) values (@inv,@datesa,@dep,'SERVER',@konumc,@particulars,@qty,@rate,@choices);", con11);
                        myCommand11.Parameters.AddWithValue("@inv", textBox2);
                        myCommand11.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                        myCommand11.Parameters.AddWithValue("@dep", tmod);
                        myCommand11.Parameters.AddWithValue("@konumc", koin);
                        myCommand11.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        myCommand11.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        myCommand11.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                        myCommand11.Parameters.AddWithValue("@choices", noting);
                        try
                        {
                            con11.Open();
                            myCommand11.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok5");
                        }
                        con11.Close();

                    }
                }
                // Daily take-away totals in itemwise, one row per item and date. found marks that
                // the lookup returned a row, so a stored takeqty of "0" is updated like any other.
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    bool found = false;
                    SQLiteConnection con1 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    SQLiteCommand myCommand11 = new SQLiteCommand("select takerate,takeqty,takeamt,tt from itemwise where particulars = @particulars and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", con1);
                    myCommand11.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                    myCommand11.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                    try
                    {
                        con1.Open();
                        SQLiteDataReader myReader11 = myCommand11.ExecuteReader();
                        while (myReader11.Read())
                        {
                            // If more than one row matches the item and date, the last row read
                            // wins, and its tt decides which row is updated below.
                            rated = myReader11["takerate"].ToString();
                            qtys = myReader11["takeqty"].ToString();
                            amtout = myReader11["takeamt"].ToString();
                            tt1 = myReader11["tt"].ToString();
                            found = true;
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    con1.Close();

                    if (!found)
                    {

                        SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // INSERT ... SELECT copies the item's per-channel rates from items
                        // (takeaway, dineio, pickup, swiggy, zomato, ac) into the new row. The
                        // take-away quantity and amount come from this line, and every other
                        // quantity and amount starts at '0'. If no live items row has the name in
                        // Cells[1], the SELECT yields nothing and no row is inserted.
                        SQLiteCommand myCommand1 = new SQLiteCommand("insert into itemwise (Dates,particulars,takerate,takeqty,takeamt,dinerate,dineqty,dineamt,pickrate,pickqty,pickamt,swigyrate,swigyqty,swigyamt,zomrate,zomqty,zomamt,dineacrate,dineacqtys,dineacamt) select @dates,Nameas,takeaway,@takeqty,@takeamt,dineio,'0','0',pickup,'0','0',swiggy,'0','0',zomato,'0','0',ac,'0','0' from items where (delet IS NULL OR delet != 'true') and Nameas = @name;", con);
                        myCommand1.Parameters.AddWithValue("@dates", dateTimePicker1.Text);
                        myCommand1.Parameters.AddWithValue("@takeqty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        myCommand1.Parameters.AddWithValue("@takeamt", Convert.ToString(dataGridView2.Rows[i].Cells[6].Value));
                        myCommand1.Parameters.AddWithValue("@name", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        try
                        {
                            con.Open();
                            myCommand1.ExecuteNonQuery();
                        }

                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok1");
                        }
                        con.Close();


                    }
                    else
                    {
                        // The stored values are added to the line's values as doubles. For
                        // example, a stored takeqty of 3 and takeamt of 300, plus a line of 2 and
                        // 200, give 5 and 500. These are written to the row keyed by tt1.
                        string nqtys = (Convert.ToDouble(qtys) + Convert.ToDouble(dataGridView2.Rows[i].Cells[3].Value)).ToString();
                        string nqamt = (Convert.ToDouble(amtout) + Convert.ToDouble(dataGridView2.Rows[i].Cells[6].Value)).ToString();


                        SQLiteConnection con44 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        SQLiteCommand myCommand12 = new SQLiteCommand("update itemwise set takeqty = @takeqty ,takeamt = @takeamt where tt = @tt ; ", con44);
                        myCommand12.Parameters.AddWithValue("@takeqty", nqtys);
                        myCommand12.Parameters.AddWithValue("@takeamt", nqamt);
                        myCommand12.Parameters.AddWithValue("@tt", tt1);
                        try
                        {
                            con44.Open();
                            myCommand12.ExecuteNonQuery();
                        }

                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok2");
                        }
                        con44.Close();


                    }
                    // Resetting here keeps one line's values out of the next line's update.
                    rated = "0";
                    qtys = "0";
                    amtout = "0";
                    tt1 = "0";


                }
                // Daily totals per payment mode. label41 and label42 start at "0", and a date and
                // mode with no row leaves modeFound false, which sends the save to the insert below.
                // For example, 4 bills worth 1000 plus a bill of 250 give 5 and 1250; with no row
                // the result is 1 and 250.
                label41 = "0";
                label42 = "0";
                con0 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // The lookup is keyed on the bill date and the payment mode in label40. If several
                // rows match, the last one read supplies label41, label42 and label43.
                cmdb = new SQLiteCommand("select bills,amount,tt from modes where date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and modeas = @modeas;", con0);
                cmdb.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                cmdb.Parameters.AddWithValue("@modeas", label40);

                bool modeFound = false;
                try
                {
                    con0.Open();
                    ssd = cmdb.ExecuteReader();

                    while (ssd.Read())
                    {
                        modeFound = true;
                        label41 = ssd["bills"].ToString();
                        label42 = ssd["amount"].ToString();
                        label43 = ssd["tt"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                con0.Close();
                string bills = (Convert.ToInt32(label41) + 1).ToString();
                // The mode total grows by label58, the rounded payable total, not by label7.
                double mode = Convert.ToDouble(label42) + Convert.ToDouble(label58);

                if (!modeFound)
                {


                    SQLiteConnection con11 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    // A new mode row uses the bill date for both dates and updates, with bills and
                    // amount computed just above.
                    SQLiteCommand myCommand11 = new SQLiteCommand("insert into modes (dates,modeas,bills,amount,updates,uptimes) values (@dates,@modeas,@bills,@amount,@dates,@uptimes);", con11);
                    myCommand11.Parameters.AddWithValue("@dates", dateTimePicker1.Text);
                    myCommand11.Parameters.AddWithValue("@modeas", label40);
                    myCommand11.Parameters.AddWithValue("@bills", bills);
                    myCommand11.Parameters.AddWithValue("@amount", mode.ToString());
                    myCommand11.Parameters.AddWithValue("@uptimes", times);
                    try
                    {
                        con11.Open();
                        myCommand11.ExecuteNonQuery();
                    }

                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ok3");
                    }
                    con11.Close();
                }

                if (modeFound)
                {

                    SQLiteConnection con7 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    // The existing row is found by its tt value, label43, taken from the lookup.
                    SQLiteCommand myCommand7 = new SQLiteCommand("update modes set bills = @bills, amount = @amount,updates = @updates,uptimes = @uptimes where tt = @tt ", con7);
                    myCommand7.Parameters.AddWithValue("@bills", bills);
                    myCommand7.Parameters.AddWithValue("@amount", mode.ToString());
                    myCommand7.Parameters.AddWithValue("@updates", dateTimePicker1.Text);
                    myCommand7.Parameters.AddWithValue("@uptimes", times);
                    myCommand7.Parameters.AddWithValue("@tt", label43);
                    try
                    {
                        con7.Open();
                        myCommand7.ExecuteNonQuery();
                    }

                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ok4");
                    }
                    con7.Close();
                }

                // dataGridView2 is cleared only after every per-line loop above has read it.
                dataGridView2.Rows.Clear();
                // A blank or single-space custid turns both custid and customer into the text
                // "NULL". The print step below checks for that same text to pick its "off" form.
                if (custid == "" || custid == " ")
                {
                    custid = "NULL";
                    customer = "NULL";
                }

                SQLiteConnection con21 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // One bills row per save: amount comes from label7, disc from label59 and total
                // from label58. pad is '0' and balas starts equal to amount. The bill date is also
                // written as updates.
                SQLiteCommand myCommand2 = new SQLiteCommand("insert into bills (Dates,billno,amount,disc,total,pad,balas,cusotmer,cuids,updates,uptimes) values (@dates,@billno,@amount,@disc,@total,'0',@amount,@cusotmer,@cuids,@dates,@uptimes);", con21);
                myCommand2.Parameters.AddWithValue("@dates", dateTimePicker1.Text);
                myCommand2.Parameters.AddWithValue("@billno", textBox2);
                myCommand2.Parameters.AddWithValue("@amount", label7.Text);
                myCommand2.Parameters.AddWithValue("@disc", label59);
                myCommand2.Parameters.AddWithValue("@total", label58);
                myCommand2.Parameters.AddWithValue("@cusotmer", customer);
                myCommand2.Parameters.AddWithValue("@cuids", custid);
                myCommand2.Parameters.AddWithValue("@uptimes", times);
                try
                {
                    con21.Open();
                    myCommand2.ExecuteNonQuery();
                }

                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "ok5");
                }
                con21.Close();

                SQLiteConnection con22 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // The statment row records the bill amount from label7 with paymet '0', plus the
                // customer id, name and phone.
                SQLiteCommand myCommand22 = new SQLiteCommand("insert into statment (billno,datesa,billamot,paymet,cusids,cunames,cuphone) values (@billno,@datesa,@billamot,'0',@cusids,@cunames,@cuphone);", con22);
                myCommand22.Parameters.AddWithValue("@billno", textBox2);
                myCommand22.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                myCommand22.Parameters.AddWithValue("@billamot", label7.Text);
                myCommand22.Parameters.AddWithValue("@cusids", custid);
                myCommand22.Parameters.AddWithValue("@cunames", customer);
                myCommand22.Parameters.AddWithValue("@cuphone", cusphone);
                try
                {
                    con22.Open();
                    myCommand22.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "ok", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                con22.Close();

                // Removes repeated kitchen rows. Each row is compared cell by cell with every
                // later row using Equals, and each identical later row is removed. After a
                // removal, j-- makes the loop look again at the row that moved into slot j. For
                // example, A, B, A, A becomes A, B. The loop bounds are read again on every pass,
                // so they follow the shrinking count.
                for (int i = 0; i < dataGridView5.Rows.Count - 1; i++)
                {
                    DataGridViewRow currentRow = dataGridView5.Rows[i];

                    // Loop through the remaining rows to compare
                    for (int j = i + 1; j < dataGridView5.Rows.Count; j++)
                    {
                        DataGridViewRow nextRow = dataGridView5.Rows[j];
                        bool isIdentical = true;

                        // Compare each cell in the current and next rows
                        for (int k = 0; k < nextRow.Cells.Count; k++)
                        {
                            if (!currentRow.Cells[k].Value.Equals(nextRow.Cells[k].Value))
                            {
                                isIdentical = false;
                                break;
                            }
                        }

                        // If rows are identical, remove the next row
                        if (isIdentical)
                        {
                            dataGridView5.Rows.Remove(nextRow);
                            j--; // Adjust index after removal
                        }
                    }
                }

                // Kitchen tickets print only for a new bill when label65 is "on" and prko is not
                // "on". Edits never print them.
                if (type != "Edit" && label65 == "on" && prko != "on")
                {
                    for (int i = 0; i < dataGridView5.Rows.Count; i++)
                    {
                        SQLiteConnection sag21 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // The printer for each kitchen name in dataGridView5 Cells[0] is read from
                        // kit. If no row matches, prits keeps its earlier value. The value "off"
                        // skips printing for that row.
                        SQLiteCommand sqcsd = new SQLiteCommand("select printer from kit where Nameas = @name;", sag21);
                        sqcsd.Parameters.AddWithValue("@name", Convert.ToString(dataGridView5.Rows[i].Cells[0].Value));
                        try
                        {
                            sag21.Open();
                            SQLiteDataReader dafs = sqcsd.ExecuteReader();

                            while (dafs.Read())
                            {
                                prits = dafs["printer"].ToString();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        sag21.Close();
                        if (prits != "off")
                        {
                            Kot_Print(textBox2, dateTimePicker1.Text, dataGridView5.Rows[i].Cells[0].Value.ToString(), tmod, prits);
                            // When kotreprint is "ON" in upper case, a second ticket goes to
                            // kotprinter after the first.
                            if (kotreprint == "ON")
                            {
                                Kot_Print(textBox2, dateTimePicker1.Text, dataGridView5.Rows[i].Cells[0].Value.ToString(), tmod, kotprinter);
                            }
                        }
                    }
                }


                //print

                SQLiteConnection con34 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // Every settings row is read, and the last one supplies the printer, image,
                // header, address and footer fields used for printing.
                SQLiteCommand cmdb4 = new SQLiteCommand("SELECT * FROM settings;", con34);

                try
                {
                    con34.Open();
                    SQLiteDataReader ssd4 = cmdb4.ExecuteReader();

                    while (ssd4.Read())
                    {
                        label37 = ssd4["printer"].ToString();
                        label39 = ssd4["image"].ToString();
                        seheader = ssd4["Headers"].ToString();
                        seaddres = ssd4["address"].ToString();
                        footer = ssd4["footer"].ToString();
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                con34.Close();

                string pnmae1 = label37.ToString();

                // A blank settings printer falls back to prits, the printer value left over from
                // the kitchen step.
                if (string.IsNullOrWhiteSpace(pnmae1))
                {
                    pnmae1 = prits;
                }

                ((Control)sender).Enabled = false;
                // The clicked control is disabled for the duration of the awaited prints and
                // enabled again after them, so it cannot start a second save meanwhile. When ook
                // is "no", no bill copy is printed.
                if (ook != "no")
                {
                    // Prints peqty copies; a value of "0" prints none. The fourth argument is "on"
                    // unless custid is the text "NULL". Each copy is also sent to billprinter when
                    // billreprint is "ON".
                    for (int i = 0; i < Convert.ToInt32(peqty); i++)
                    {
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
                    }
                }
                // last keeps the invoice number of the bill just saved.
                last = textBox2;
                ((Control)sender).Enabled = true;
            }

            // This reset runs after a completed save and after the empty-bill warning. It sets
            // label40 back to "CASH", the totals to "0", the customer fields to "NULL", clears the
            // ook, prel and prko flags, and empties dataGridView5.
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
            ook = "";
            prel = "off";
            prko = "";
            dataGridView5.Rows.Clear();
            label26.Text = "";


            // The cursor goes to SelectedTextBox2 only when systemtype is not "on".
            if (systemtype != "on")
            {
                SelectedTextBox2.Focus();
            }


            // An edit closes the form once the bill has been written again. A new-bill form stays
            // open for the next bill.
            if (type == "Edit")
            {
                this.Close();
            }
        }

    }
}
