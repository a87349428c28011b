/*
 * Completes a pick-up checkout. button3_Click first allocates an invoice number and a KOT number.
 * It then writes each cart row of dataGridView2 into the reports, kotsbills and itemwise tables,
 * lowers stock, and updates that date's totals for the payment mode. It adds one bills row, prints
 * kitchen tickets, and prints the bill in two passes. Form fields such as textBox2, koin, label58
 * and label7 carry the invoice number and totals from one step to the next, so the steps depend on
 * the order shown. Only the invoice-number step runs inside a transaction; every other statement
 * opens its own connection, and a failure there does not stop the later steps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using Console = System.Console;
using System.Data.SQLite;

using System.Net.Http;

using Label = System.Windows.Forms.Label;

namespace valtanix
{
    public partial class Form12 : Form
    {
        /// <summary>
        /// True only while the bill copies are being printed. A click that arrives during an await
        /// of Bill_Print returns at once instead of starting a second checkout.
        /// </summary>
        private bool checkoutBusy;

        /// <summary>
        /// Handler for the pick-up checkout button. On an empty cart it only warns and then resets
        /// the form. If allocating the invoice number fails, it returns before anything else is
        /// written and before the form reset at the end.
        /// </summary>
        private async void button3_Click(object sender, EventArgs e)
        {
            // Re-entry guard; see checkoutBusy. The flag is cleared in the finally block around
            // the printing loop.
            if (checkoutBusy)
            {
                return;
            }
            DateTime clockDateTime = DateTime.Now;
            // label11 holds the 12-hour clock time without seconds, for example "07:45 PM". It is
            // later stored in the times column of every reports row for this bill.
            label11.Text = clockDateTime.ToString("hh:mm tt");

            DateTime clockDateTimes = DateTime.Now;

            BusinessDateManager businessDateManager = new BusinessDateManager();
            // The business date, not the picker date, fills the updates columns of items, modes
            // and bills as dd-MM-yyyy. The row dates themselves come from dateTimePicker1.Text.
            DateTime businessDate = businessDateManager.GetBusinessDate();

            string dates = businessDate.ToString("dd-MM-yyyy");


            // The time with seconds, for example "07:45:12 PM", fills the uptimes columns next to
            // the business date.
            string time = clockDateTimes.ToString("hh:mm:ss tt");
            // The beep sounds only when bepso is exactly "on".
            if (bepso == "on")
            {
                System.Console.Beep();
            }
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                foreach (System.Windows.Forms.Control c in smoothScrollPanel2.Content.Controls)
                {
                    if (c.Name == dataGridView1.Rows[i].Cells[0].Value.ToString())
                    {
                    }
                }
            }
            // dataGridView1 is emptied before the empty-cart check, so it is cleared even when the
            // checkout stops with the warning.
            dataGridView1.Rows.Clear();
            // label22.Text of "0" means the cart has no items. Nothing is written and the code
            // falls through to the form reset at the end.
            if (label22.Text == "0")
            {
                MessageBox.Show("Please Enter Items.", "Fenrarex FC", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // label58 is the bill amount. It is stored as amt in reports and as amount in
                // bills, and it is added to the payment-mode total. If it is still "0", it takes
                // label7's total rounded to a whole number. Math.Round rounds halves to even: 12.5
                // gives 12, 13.5 gives 14, 12.6 gives 13.
                if (label58 == "0")
                {
                    label58 = label7.Text;
                    label58 = Math.Round(Convert.ToDouble(label58)).ToString();
                }

                // Default invoice number. Both branches below overwrite it with the allocated
                // value.
                textBox2 = "1";
                // When bicou is "on", invoice numbers run across all dates. Otherwise the else
                // branch restarts the sequence for each picker date.
                if (bicou == "on")
                {
                    using (SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString))
                    {
                        conn.Open();
                        // The read of the last number and the insert of the new inv row share one
                        // transaction. They are committed together, or rolled back together on
                        // error.
                        SQLiteTransaction transaction = conn.BeginTransaction();
                        try
                        {
                            // Takes the highest invs in the whole table. For example, a last value
                            // of 41 makes textBox2 "42", and a new inv row with 42 is inserted for
                            // the picker date.
                            object lastInvNo = new SQLiteCommand("SELECT invs FROM inv ORDER BY invs DESC LIMIT 1;", conn, transaction).ExecuteScalar();

                            if (lastInvNo != null)
                            {
                                int lastInvoiceNumber = Convert.ToInt32(lastInvNo);
                                textBox2 = (lastInvoiceNumber + 1).ToString();

                                using (SQLiteCommand cmd = new SQLiteCommand("INSERT INTO inv (invs, datesa) VALUES (@newInvoiceNumber, @datesa);", conn, transaction))
                                {
                                    cmd.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
                                    cmd.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                    cmd.ExecuteNonQuery();
                                }
                            }
                            else
                            {
                                // With no inv rows at all, numbering starts at 1.
                                textBox2 = "1";
                                using (SQLiteCommand cmd = new SQLiteCommand("INSERT INTO inv (invs, datesa) VALUES (@newInvoiceNumber, @datesa);", conn, transaction))
                                {
                                    cmd.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
                                    cmd.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                    cmd.ExecuteNonQuery();
                                }
                            }

                            transaction.Commit();
                        }
                        catch (Exception ex)
                        {
                            // On failure the transaction is rolled back and the error is shown.
                            // label58 returns to "0" so the next click recomputes it from label7.
                            // The return skips every later step and the form reset, so the totals
                            // on screen keep their values.
                            transaction.Rollback();
                            Console.WriteLine(ex.Message);
                            MessageBox.Show(ex.Message);
                            label58 = "0";
                            return;
                        }
                    }
                }
                else
                {
                    using (SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString))
                    {
                        conn.Open();
                        SQLiteTransaction transaction = conn.BeginTransaction();
                        try
                        {
                            // The substr calls turn dd-MM-yyyy text into yyyy-MM-dd so that
                            // SQLite's date() can compare it: characters 7–10 give the year, 4–5
                            // the month, 1–2 the day. If a stored value or the picker text has
                            // another layout, date() returns NULL and that row never matches. If
                            // no row matches, numbering restarts at 1.
                            SQLiteCommand lastInvCmd = new SQLiteCommand("SELECT invs FROM inv where date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) = date(substr(@datesa,7,4) || '-' || substr(@datesa,4,2) || '-' || substr(@datesa,1,2)) ORDER BY invs DESC LIMIT 1;", conn, transaction);
                            lastInvCmd.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                            object lastInvNo = lastInvCmd.ExecuteScalar();

                            if (lastInvNo != null)
                            {
                                int lastInvoiceNumber = Convert.ToInt32(lastInvNo);
                                textBox2 = (lastInvoiceNumber + 1).ToString();

                                using (SQLiteCommand cmd = new SQLiteCommand("INSERT INTO inv (invs, datesa) VALUES (@newInvoiceNumber, @datesa);", conn, transaction))
                                {
                                    cmd.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
                                    cmd.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                    cmd.ExecuteNonQuery();
                                }
                            }
                            else
                            {
                                // No invoice exists for this picker date yet, so this bill is
                                // number 1 for that date.
                                textBox2 = "1";
                                using (SQLiteCommand cmd = new SQLiteCommand("INSERT INTO inv (invs, datesa) VALUES (@newInvoiceNumber, @datesa);", conn, transaction))
                                {
                                    cmd.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
                                    cmd.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                    cmd.ExecuteNonQuery();
                                }
                            }

                            transaction.Commit();
                        }
                        catch (Exception ex)
                        {
                            transaction.Rollback();
                            Console.WriteLine(ex.Message);
                            MessageBox.Show(ex.Message);
                            label58 = "0";
                            return;
                        }
                    }
                }

                SQLiteConnection myConns = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // Reads the highest kots and sets koin to one more, for example 17 gives "18". If
                // the table is empty or the query fails, koin keeps whatever value it already
                // held.
                SQLiteCommand cmdn = new SQLiteCommand("select * from kotnum order by kots desc LIMIT 1;", myConns);
                try
                {
                    myConns.Open();
                    SQLiteDataReader myReaders = cmdn.ExecuteReader();
                    while (myReaders.Read())
                    {
                        int kotz = Convert.ToInt32(myReaders["kots"]);
                        koin = (kotz + 1).ToString();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                myConns.Close();

                SQLiteConnection myConnc = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // Records koin so that the next checkout continues from it. This runs on its own
                // connection after the invoice transaction has committed. Errors here are ignored
                // without a message, and a null koin is stored as an empty string.
                SQLiteCommand cmdc = new SQLiteCommand("insert into kotnum (kots) values (@kots);", myConnc);
                cmdc.Parameters.AddWithValue("@kots", koin ?? "");
                try
                {
                    myConnc.Open();
                    cmdc.ExecuteNonQuery();
                }
                catch (Exception ex)
                {

                }
                myConnc.Close();


                // label7 is rounded in place. This rounded value is stored as billamount in
                // reports and as total in bills. For example, "249.5" becomes "250" and "248.5"
                // becomes "248", because halves round to even.
                label7.Text = Math.Round(Convert.ToDouble(label7.Text)).ToString();
                // label63 set to "on" selects the branch that also builds a payment QR code for
                // each row. Both branches write the same reports, items and kotsbills statements
                // for each cart row.
                if (label63.Text == "on")
                {
                    for (int i = 0; i < dataGridView2.Rows.Count; i++)
                    {
                        pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
                        qrdo = "";
                        // An empty or single-space qrtext2 makes the QR carry qrtext1 unchanged.
                        // Otherwise it is a UPI payment URI with qrtext2 as pa and qrtext1 as pn,
                        // and am=label58 is appended when fixedupiamt is "on". For example,
                        // label58 "250" makes the URI end in "&am=250".
                        if (qrtext2 == "" || qrtext2 == " ")
                        {
                            qrdo = qrtext1;
                        }
                        else
                        {
                            if (fixedupiamt == "on")
                            {
                                qrdo = "upi://pay?pa=" + qrtext2 + "&pn=" + qrtext1 + "&am=" + label58 + "";
                            }
                            else
                            {
                                qrdo = "upi://pay?pa=" + qrtext2 + "&pn=" + qrtext1 + "";
                            }
                        }
                        // QRCoder encodes at error-correction level Q, and GetGraphic(5) draws
                        // each module as 5 pixels square. pictureBox1's image is replaced on every
                        // row, so after the loop it shows the code built for the last row.
                        var qrGenerator = new QRCoder.QRCodeGenerator();
                        var QRCodes = qrGenerator.CreateQrCode(qrdo, QRCoder.QRCodeGenerator.ECCLevel.Q);
                        var qrCode = new QRCoder.QRCode(QRCodes);
                        this.pictureBox1.Image = qrCode.GetGraphic(5);
                        MemoryStream memoryStream = new MemoryStream();
                        this.pictureBox1.Image.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                        memoryStream.ToArray();
                        string notes = "";

                        // Cell 11 is the row's note. "..." and an empty string both mean no note.
                        // Any other text gets the prefix "[Note] : ", so "less spicy" becomes
                        // "[Note] : less spicy". This value goes to choices in both reports and
                        // kotsbills.
                        if (dataGridView2.Rows[i].Cells[11].Value.ToString() == "...")
                        {
                            notes = "";
                        }
                        else if (dataGridView2.Rows[i].Cells[11].Value.ToString() == "")
                        {
                            notes = "";
                        }
                        else
                        {
                            notes = "[Note] : " + dataGridView2.Rows[i].Cells[11].Value.ToString() + "";
                        }
                        SQLiteConnection myConn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // One reports row is written per cart line, with dep fixed to 'Pick Up'
                        // and sever to 'SERVER'. Cells 1, 3, 5, 6, 8, 12 and 13 fill particulars,
                        // quantity, rate, amount, kitchen, itemrate and peritemtax. The bill-level
                        // values (mode, tax labels, totals, discount and customer fields) repeat
                        // on every row of the same invoice.
                        SQLiteCommand cmd = new SQLiteCommand("insert into reports (Invoice,Dates,particulars,quantity,rate,amount,dep,modeas,gst,cgst,sgst,amt,disc,disamount,billamount,customerID,customername,custoemrphone,sever,kitchen,times,konumc,choices,itemrate,peritemtax,HotelID) values (@Invoice,@Dates,@particulars,@quantity,@rate,@amount,'Pick Up',@modeas,@gst,@cgst,@sgst,@amt,@disc,@disamount,@billamount,@customerID,@customername,@custoemrphone,'SERVER',@kitchen,@times,@konumc,@choices,@itemrate,@peritemtax,@HotelID);", myConn);
                        cmd.Parameters.AddWithValue("@Invoice", textBox2);
                        cmd.Parameters.AddWithValue("@Dates", dateTimePicker1.Text);
                        cmd.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        cmd.Parameters.AddWithValue("@quantity", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        cmd.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                        cmd.Parameters.AddWithValue("@amount", Convert.ToString(dataGridView2.Rows[i].Cells[6].Value));
                        cmd.Parameters.AddWithValue("@modeas", label40 ?? "");
                        cmd.Parameters.AddWithValue("@gst", label50.Text);
                        cmd.Parameters.AddWithValue("@cgst", label51.Text);
                        cmd.Parameters.AddWithValue("@sgst", label53.Text);
                        cmd.Parameters.AddWithValue("@amt", label58 ?? "");
                        cmd.Parameters.AddWithValue("@disc", label57 ?? "");
                        cmd.Parameters.AddWithValue("@disamount", label59 ?? "");
                        cmd.Parameters.AddWithValue("@billamount", label7.Text);
                        cmd.Parameters.AddWithValue("@customerID", label60 ?? "");
                        cmd.Parameters.AddWithValue("@customername", label61 ?? "");
                        cmd.Parameters.AddWithValue("@custoemrphone", label62 ?? "");
                        cmd.Parameters.AddWithValue("@kitchen", Convert.ToString(dataGridView2.Rows[i].Cells[8].Value));
                        cmd.Parameters.AddWithValue("@times", label11.Text);
                        cmd.Parameters.AddWithValue("@konumc", koin ?? "");
                        cmd.Parameters.AddWithValue("@choices", notes);
                        cmd.Parameters.AddWithValue("@itemrate", Convert.ToString(dataGridView2.Rows[i].Cells[12].Value));
                        cmd.Parameters.AddWithValue("@peritemtax", Convert.ToString(dataGridView2.Rows[i].Cells[13].Value));
                        cmd.Parameters.AddWithValue("@HotelID", hotelID ?? "");
                        // A failed insert is shown and the loop goes on. The stock update and
                        // kotsbills insert for the same row still run.
                        try
                        {
                            myConn.Open();
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        myConn.Close();
                        SQLiteConnection myConn1 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // Subtracts the row quantity from stocks for items with the same name that
                        // are not marked deleted and whose stockstatus is 'Stock On'. It also sets
                        // PendingUpload to '1' and stamps the business date and time. If no item
                        // matches, nothing changes and no error is raised.
                        SQLiteCommand cmd1 = new SQLiteCommand("update items set stocks = stocks - @qty, PendingUpload = '1',updates = @updates,uptimes = @uptimes where (delet IS NULL OR delet != 'true') and Nameas = @Nameas and stockstatus = 'Stock On';", myConn1);
                        cmd1.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        cmd1.Parameters.AddWithValue("@updates", dates);
                        cmd1.Parameters.AddWithValue("@uptimes", time);
                        cmd1.Parameters.AddWithValue("@Nameas", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        try
                        {
                            myConn1.Open();
                            cmd1.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        myConn1.Close();
                        SQLiteConnection myConn2 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // Adds a kotsbills line for the row, carrying the same invoice number,
                        // date, KOT number and note as the reports row.
                        SQLiteCommand cmd2 = new SQLiteCommand("insert into kotsbills (inv,datesa,dep,server,konumc,particulars,qty,rate,choices) values (@inv,@datesa,'Pick Up','SERVER',@konumc,@particulars,@qty,@rate,@choices);", myConn2);
                        cmd2.Parameters.AddWithValue("@inv", textBox2);
                        cmd2.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                        cmd2.Parameters.AddWithValue("@konumc", koin ?? "");
                        cmd2.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        cmd2.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        cmd2.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                        cmd2.Parameters.AddWithValue("@choices", notes);
                        try
                        {
                            myConn2.Open();
                            cmd2.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok5");
                        }
                        myConn2.Close();
                    }
                }
                else
                {
                    // Same per-row writes as the QR branch, without QR generation. Only some
                    // message-box captions differ.
                    for (int i = 0; i < dataGridView2.Rows.Count; i++)
                    {
                        string notz = "";
                        if (dataGridView2.Rows[i].Cells[11].Value.ToString() == "...")
                        {
                            notz = "";
                        }
                        else if (dataGridView2.Rows[i].Cells[11].Value.ToString() == "")
                        {
                            notz = "";
                        }
                        else
                        {
                            notz = "[Note] : " + dataGridView2.Rows[i].Cells[11].Value.ToString() + "";
                        }
                        SQLiteConnection myConn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // Same reports insert as in the QR branch, with the same cell-to-column
                        // mapping and repeated bill-level values.
                        SQLiteCommand cmd = new SQLiteCommand("insert into reports (Invoice,Dates,particulars,quantity,rate,amount,dep,modeas,gst,cgst,sgst,amt,disc,disamount,billamount,customerID,customername,custoemrphone,sever,kitchen,times,konumc,choices,itemrate,peritemtax,HotelID) values (@Invoice,@Dates,@particulars,@quantity,@rate,@amount,'Pick Up',@modeas,@gst,@cgst,@sgst,@amt,@disc,@disamount,@billamount,@customerID,@customername,@custoemrphone,'SERVER',@kitchen,@times,@konumc,@choices,@itemrate,@peritemtax,@HotelID);", myConn);
                        cmd.Parameters.AddWithValue("@Invoice", textBox2);
                        cmd.Parameters.AddWithValue("@Dates", dateTimePicker1.Text);
                        cmd.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        cmd.Parameters.AddWithValue("@quantity", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        cmd.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                        cmd.Parameters.AddWithValue("@amount", Convert.ToString(dataGridView2.Rows[i].Cells[6].Value));
                        cmd.Parameters.AddWithValue("@modeas", label40 ?? "");
                        cmd.Parameters.AddWithValue("@gst", label50.Text);
                        cmd.Parameters.AddWithValue("@cgst", label51.Text);
                        cmd.Parameters.AddWithValue("@sgst", label53.Text);
                        cmd.Parameters.AddWithValue("@amt", label58 ?? "");
                        cmd.Parameters.AddWithValue("@disc", label57 ?? "");
                        cmd.Parameters.AddWithValue("@disamount", label59 ?? "");
                        cmd.Parameters.AddWithValue("@billamount", label7.Text);
                        cmd.Parameters.AddWithValue("@customerID", label60 ?? "");
                        cmd.Parameters.AddWithValue("@customername", label61 ?? "");
                        cmd.Parameters.AddWithValue("@custoemrphone", label62 ?? "");
                        cmd.Parameters.AddWithValue("@kitchen", Convert.ToString(dataGridView2.Rows[i].Cells[8].Value));
                        cmd.Parameters.AddWithValue("@times", label11.Text);
                        cmd.Parameters.AddWithValue("@konumc", koin ?? "");
                        cmd.Parameters.AddWithValue("@choices", notz);
                        cmd.Parameters.AddWithValue("@itemrate", Convert.ToString(dataGridView2.Rows[i].Cells[12].Value));
                        cmd.Parameters.AddWithValue("@peritemtax", Convert.ToString(dataGridView2.Rows[i].Cells[13].Value));
                        cmd.Parameters.AddWithValue("@HotelID", hotelID ?? "");
                        try
                        {
                            myConn.Open();
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok1");
                        }
                        myConn.Close();
                        SQLiteConnection myConn1 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // Same stock decrement as in the QR branch: only items that are not
                        // deleted and are 'Stock On' are affected, and they are flagged for
                        // upload.
                        SQLiteCommand cmd1 = new SQLiteCommand("update items set stocks = stocks - @qty, PendingUpload = '1',updates = @updates,uptimes = @uptimes where (delet IS NULL OR delet != 'true') and Nameas = @Nameas and stockstatus = 'Stock On';", myConn1);
                        cmd1.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        cmd1.Parameters.AddWithValue("@updates", dates);
                        cmd1.Parameters.AddWithValue("@uptimes", time);
                        cmd1.Parameters.AddWithValue("@Nameas", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        try
                        {
                            myConn1.Open();
                            cmd1.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        myConn1.Close();
                        SQLiteConnection myConn2 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        SQLiteCommand cmd2 = new SQLiteCommand("insert into kotsbills (inv,datesa,dep,server,konumc,particulars,qty,rate,choices) values (@inv,@datesa,'Pick Up','SERVER',@konumc,@particulars,@qty,@rate,@choices);", myConn2);
                        cmd2.Parameters.AddWithValue("@inv", textBox2);
                        cmd2.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                        cmd2.Parameters.AddWithValue("@konumc", koin ?? "");
                        cmd2.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        cmd2.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        cmd2.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                        cmd2.Parameters.AddWithValue("@choices", notz);
                        try
                        {
                            myConn2.Open();
                            cmd2.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok5");
                        }
                        myConn2.Close();
                    }
                }

                //itemwise 

                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    // itemwise keeps one running pick-up quantity and amount per item per date.
                    // The lookup matches on item name and on date, using the same dd-MM-yyyy to
                    // yyyy-MM-dd conversion. If several rows match, the last one read supplies
                    // rated, qtys, amtout and tt1.
                    SQLiteConnection myConni = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    SQLiteCommand cmdi = new SQLiteCommand("select * from itemwise where particulars = @particulars and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", myConni);
                    cmdi.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                    cmdi.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                    bool found = false;
                    try
                    {
                        myConni.Open();
                        SQLiteDataReader myReader = cmdi.ExecuteReader();
                        while (myReader.Read())
                        {
                            rated = myReader["pickrate"].ToString();
                            qtys = myReader["pickqty"].ToString();
                            amtout = myReader["pickamt"].ToString();
                            tt1 = myReader["tt"].ToString();
                            found = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    myConni.Close();
                    // found is false when the lookup returned no itemwise row for this item on this date. The
                    // new row copies each channel's rate from items and zeroes the other channels'
                    // quantities and amounts. If the item is missing or deleted in items, INSERT
                    // ... SELECT inserts nothing and raises no error.
                    if (!found)
                    {

                        SQLiteConnection myConnk = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // The row is built from a SELECT on items. Only the pick-up columns get
                        // this cart row's quantity (cell 3) and amount (cell 6).
                        SQLiteCommand cmdk = new SQLiteCommand("insert into itemwise (Dates,particulars,takerate,takeqty,takeamt,dinerate,dineqty,dineamt,pickrate,pickqty,pickamt,swigyrate,swigyqty,swigyamt,zomrate,zomqty,zomamt,dineacrate,dineacqtys,dineacamt) select @Dates,Nameas,takeaway,'0','0',dineio,'0','0',pickup,@pickqty,@pickamt,swiggy,'0','0',zomato,'0','0',ac,'0','0' from items where (delet IS NULL OR delet != 'true') and Nameas = @Nameas;", myConnk);
                        cmdk.Parameters.AddWithValue("@Dates", dateTimePicker1.Text);
                        cmdk.Parameters.AddWithValue("@pickqty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        cmdk.Parameters.AddWithValue("@pickamt", Convert.ToString(dataGridView2.Rows[i].Cells[6].Value));
                        cmdk.Parameters.AddWithValue("@Nameas", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        try
                        {
                            myConnk.Open();
                            cmdk.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok1");
                        }
                        myConnk.Close();
                    }
                    else
                    {
                        string qtyt = (Convert.ToDouble(qtys) + Convert.ToDouble(dataGridView2.Rows[i].Cells[3].Value)).ToString();
                        string amtt = (Convert.ToDouble(amtout) + Convert.ToDouble(dataGridView2.Rows[i].Cells[6].Value)).ToString();

                        SQLiteConnection myConnu = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // Updates the matched row through its tt value. Only pickqty and pickamt
                        // change; the other channels' columns are left as they are.
                        SQLiteCommand cmds = new SQLiteCommand("update itemwise set pickqty = @pickqty ,pickamt = @pickamt where tt = @tt ; ", myConnu);
                        cmds.Parameters.AddWithValue("@pickqty", qtyt);
                        cmds.Parameters.AddWithValue("@pickamt", amtt);
                        cmds.Parameters.AddWithValue("@tt", tt1 ?? "");
                        try
                        {
                            myConnu.Open();
                            cmds.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok2");
                        }
                        myConnu.Close();
                    }
                    // These resets clear the values read for this item. Without them, one item's
                    // totals would carry into the next item's update. The found flag starts
                    // false again for each item.
                    rated = "0";
                    qtys = "0";
                    amtout = "0";
                    tt1 = "0";
                }

                //modes amount

                label41 = "0";
                label42 = "0";
                // modes keeps, for each date and payment mode in label40, a bill count and an
                // amount. label41 and label42 start at "0", so when no row is found this bill
                // counts as the first one with a zero prior amount.
                SQLiteConnection myConnx = new SQLiteConnection(DatabaseConfig.ConnectionString);
                SQLiteCommand cmdx = new SQLiteCommand("select * from modes where date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and modeas = @modeas;", myConnx);
                cmdx.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                cmdx.Parameters.AddWithValue("@modeas", label40 ?? "");
                try
                {
                    myConnx.Open();
                    SQLiteDataReader myReader3 = cmdx.ExecuteReader();
                    while (myReader3.Read())
                    {
                        label41 = myReader3["bills"].ToString();
                        label42 = myReader3["amount"].ToString();
                        label43 = myReader3["tt"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                myConnx.Close();
                // cc is the count plus one and dd is the amount plus this bill's label58. For
                // example, bills "4", amount "1200" and label58 "250" give cc "5" and dd 1450.
                // With no existing row they give "1" and 250.
                string cc = (Convert.ToInt32(label41) + 1).ToString();
                double dd = Convert.ToDouble(label42) + Convert.ToDouble(label58);
                // A count still at "0" means no modes row was read, so a new row is inserted. The
                // next if is the opposite case: it updates the existing row found through label43.
                if (label41 == "0")
                {
                    SQLiteConnection myConnt = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    SQLiteCommand cmdt = new SQLiteCommand("insert into modes (dates,modeas,bills,amount,updates,uptimes) values (@dates,@modeas,@bills,@amount,@updates,@uptimes);", myConnt);
                    cmdt.Parameters.AddWithValue("@dates", dateTimePicker1.Text);
                    cmdt.Parameters.AddWithValue("@modeas", label40 ?? "");
                    cmdt.Parameters.AddWithValue("@bills", cc);
                    cmdt.Parameters.AddWithValue("@amount", dd.ToString());
                    cmdt.Parameters.AddWithValue("@updates", dates);
                    cmdt.Parameters.AddWithValue("@uptimes", time);
                    try
                    {
                        myConnt.Open();
                        cmdt.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ok3");
                    }
                    myConnt.Close();
                }
                if (label41 != "0")
                {
                    SQLiteConnection myConnt = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    SQLiteCommand cmdt = new SQLiteCommand("update modes set bills = @bills, amount = @amount,updates = @updates,uptimes = @uptimes where tt = @tt ", myConnt);
                    cmdt.Parameters.AddWithValue("@bills", cc);
                    cmdt.Parameters.AddWithValue("@amount", dd.ToString());
                    cmdt.Parameters.AddWithValue("@updates", dates);
                    cmdt.Parameters.AddWithValue("@uptimes", time);
                    cmdt.Parameters.AddWithValue("@tt", label43 ?? "");
                    try
                    {
                        myConnt.Open();
                        cmdt.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ok4");
                    }
                    myConnt.Close();
                }
                // The cart grid is cleared only after every per-row write has used it. The bills
                // insert below needs only form fields.
                dataGridView2.Rows.Clear();
                SQLiteConnection myConnfs = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // One bills row per checkout. It holds the invoice number, the amount from
                // label58, the discount from label59, and the rounded total from label7.
                SQLiteCommand cmdfs = new SQLiteCommand("insert into bills (Dates,billno,amount,disc,total,updates,uptimes) values (@Dates,@billno,@amount,@disc,@total,@updates,@uptimes);", myConnfs);
                cmdfs.Parameters.AddWithValue("@Dates", dateTimePicker1.Text);
                cmdfs.Parameters.AddWithValue("@billno", textBox2);
                cmdfs.Parameters.AddWithValue("@amount", label58 ?? "");
                cmdfs.Parameters.AddWithValue("@disc", label59 ?? "");
                cmdfs.Parameters.AddWithValue("@total", label7.Text);
                cmdfs.Parameters.AddWithValue("@updates", dates);
                cmdfs.Parameters.AddWithValue("@uptimes", time);
                try
                {
                    myConnfs.Open();
                    cmdfs.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "ok5");
                }
                myConnfs.Close();

                // Removes each later row of dataGridView5 whose cells all equal an earlier row's
                // cells, so each distinct entry gets one ticket below. For example, rows A, B, A,
                // A are reduced to A, B. The outer bound Rows.Count - 1 is read again on each
                // pass, so it follows the removals.
                for (int i = 0; i < this.dataGridView5.Rows.Count - 1; i++)
                {
                    DataGridViewRow row1 = this.dataGridView5.Rows[i];
                    for (int j = i + 1; j < this.dataGridView5.Rows.Count; j++)
                    {
                        DataGridViewRow row2 = this.dataGridView5.Rows[j];
                        bool rowsMatch = true;
                        for (int k = 0; k < row2.Cells.Count; k++)
                        {
                            if (!row1.Cells[k].Value.Equals(row2.Cells[k].Value))
                            {
                                rowsMatch = false;
                                break;
                            }
                        }
                        if (rowsMatch)
                        {
                            this.dataGridView5.Rows.Remove(row2);
                            j--; // Decrement to check for duplicates of the previous row again
                        }
                    }
                }
                // KOT printing happens only when label65 is "on". One ticket is printed per
                // remaining row of dataGridView5, and that row's cell 0 is the name looked up in
                // kit.
                if (label65 == "on")
                {
                    for (int i = 0; i < dataGridView5.Rows.Count; i++)
                    {
                        SQLiteConnection myConnz = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // The printer comes from the kit row with this name; if several match, the
                        // last one read wins. If none match, prits keeps its earlier value, which
                        // may belong to a previous name.
                        SQLiteCommand cmdz = new SQLiteCommand("select * from kit where Nameas = @Nameas;", myConnz);
                        cmdz.Parameters.AddWithValue("@Nameas", Convert.ToString(dataGridView5.Rows[i].Cells[0].Value));
                        try
                        {
                            myConnz.Open();
                            SQLiteDataReader myReaderz = cmdz.ExecuteReader();
                            while (myReaderz.Read())
                            {
                                prits = myReaderz["printer"].ToString();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        myConnz.Close();
                        Kot_Print(textBox2, dateTimePicker1.Text, dataGridView5.Rows[i].Cells[0].Value.ToString(), "Pick Up", prits);
                        // kotreprint must be exactly uppercase "ON". It sends a second copy of the
                        // same ticket to kotprinter.
                        if (kotreprint == "ON")
                        {
                            Kot_Print(textBox2, dateTimePicker1.Text, dataGridView5.Rows[i].Cells[0].Value.ToString(), "Pick Up", kotprinter);
                        }
                    }
                }
                SQLiteConnection myConnBill = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // Reads the bill printer, image, header, address and footer from settings into
                // form fields before printing. If several rows exist, the last one read wins.
                SQLiteCommand cmdBill = new SQLiteCommand("SELECT * FROM settings;", myConnBill);
                try
                {
                    myConnBill.Open();
                    SQLiteDataReader myReader = cmdBill.ExecuteReader();
                    while (myReader.Read())
                    {
                        label37 = myReader["printer"].ToString();
                        label39 = myReader["image"].ToString();
                        seheader = myReader["Headers"].ToString();
                        seaddres = myReader["address"].ToString();
                        footer = myReader["footer"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                myConnBill.Close();

                string pnmae1 = label37.ToString();
                // A blank printer setting falls back to prits, the printer last read from kit, or
                // whatever value prits already held.
                if (string.IsNullOrWhiteSpace(pnmae1))
                {
                    pnmae1 = prits;
                }
                // The busy flag is set just before the first await. The finally block clears it
                // even if Bill_Print throws.
                checkoutBusy = true;
                try
                {
                    // Two passes. Each pass prints to pnmae1 and, when billreprint is exactly
                    // "ON", also to billprinter, so each checkout prints either 2 or 4 copies.
                    for (int i = 0; i < 2; i++)
                    {
                        await Bill_Print(textBox2, dateTimePicker1.Text, "Pick Up", "off", pnmae1);
                        if (billreprint == "ON")
                        {
                            await Bill_Print(textBox2, dateTimePicker1.Text, "Pick Up", "off", billprinter);
                        }
                    }
                }
                finally
                {
                    checkoutBusy = false;
                }
            }
            // Puts the form back to an empty cart: the payment mode returns to "CASH", the totals,
            // tax and discount fields return to "0", and the KOT grid is cleared. This runs after
            // the empty-cart warning and after a completed save, but not after the invoice-number
            // failure returns early.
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
            dataGridView5.Rows.Clear();
            label26.Text = "";
        }
    }
}
