/*
 * Settles a pick-up order: the checkout handler allocates an invoice number and a KOT number,
 * writes each line of dataGridView2 to reports and kotsbills, lowers item stock, adds the line to
 * the per-day itemwise and per-mode modes totals, records the bill, prints KOTs and the bill, then
 * resets the order fields. The steps pass state through form fields held as strings: textBox2
 * carries the invoice number, koin the KOT number, label58 the bill total and label40 the payment
 * mode. That makes the order of steps matter: the numbers and totals are settled before any row is
 * written, and dataGridView2 is read in full before it is cleared. A text-change handler fills in
 * the item name and pick-up price from an ID typed into textBox4. Two static helpers render a
 * LocalReport into EMF page streams held in m_streams and can then call Print.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Guna.UI2.WinForms;
using QRCoder;
using Newtonsoft.Json;
using System.Data.SQLite;
using System.Net.Http;
using PdfSharp.Pdf;
using System.Net.Sockets;
using PdfSharp.Drawing;


namespace valtanix
{
    public partial class Form12 : Form
    {
        /// <summary>
        /// Among the failures the code catches, only one in the invoice allocation stops the
        /// method. Every other database step opens its own connection with no shared transaction
        /// and catches its own errors, so a failed step shows a message (or nothing) and the
        /// remaining steps still run.
        /// </summary>
        private async void guna2GradientButton2_Click(object sender, EventArgs e)//------------this is bill---------//
        {
            // checkoutBusy is set only around the awaited bill printing near the end. Everything
            // before the first await runs synchronously on the UI thread, so this guard is what
            // stops a second click from starting another checkout while bills are still printing.
            if (checkoutBusy)
            {
                return;
            }
            if (systemtype == "on")
            {
                buttonsound();
            }

            System.DateTime currentTime = DateTime.Now;
            // label11 keeps the 12-hour time with AM/PM, and that same text is later stored in
            // reports.times for every line of this bill.
            label11.Text = currentTime.ToString("hh:mm tt");

            System.DateTime datenow = DateTime.Now;

            // updates comes from BusinessDateManager, not from the picker, and stamps the updates
            // columns of items, modes and bills. The rows themselves are dated with
            // dateTimePicker1.Text, so the two can differ.
            BusinessDateManager businessDateManager2 = new BusinessDateManager();
            DateTime businessDate2 = businessDateManager2.GetBusinessDate();
            string updates = businessDate2.ToString("dd-MM-yyyy");  // today date
            // uptimes includes seconds and pairs with updates as the change stamp written to
            // items, modes and bills.
            string uptimes = datenow.ToString("hh:mm:ss tt");

            if (bepso == "on")
            {
                System.Console.Beep();
            }
          


            for (int k = 0; k < dataGridView1.Rows.Count; k++)
            {
                foreach (Control cc in this.smoothScrollPanel2.Content.Controls)
                {
                    if (cc.Name == dataGridView1.Rows[k].Cells[0].Value.ToString())
                    {
                    }
                }
            }

            // dataGridView1 is cleared on every click, including the empty-order path below.
            dataGridView1.Rows.Clear();//this is kotkey clearing bid grid
            //----------------




            if (label22.Text == "0")
            {

                // label22 is compared as text, so only the exact string "0" counts as an empty
                // order. The reset block at the end of the method still runs after this warning.
                MessageBox.Show("Please Enter Items.", "Fenrarex FC", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // A total already placed in label58 is kept. Only when label58 is still "0" is it
                // taken from label7 and rounded. Math.Round on a double rounds halves to the even
                // neighbour, so 245.5 becomes 246, 246.5 also becomes 246, and 245.6 becomes 246.
                if (label58 == "0")
                {
                    label58 = label7.Text;
                    label58 = Math.Round(Convert.ToDouble(label58)).ToString();
                }
                //------------------------bills increasing

                if (bicou == "on")
                {
                    // With bicou "on", numbering runs on across days: the next invoice is one
                    // above the highest invs in the whole inv table.
                    using (var con1 = new SQLiteConnection(DatabaseConfig.ConnectionString))
                    {
                        con1.Open();
                        // The read of the highest number and the insert of the new one share a
                        // transaction, so both are committed together or rolled back together.
                        using (SQLiteTransaction transaction = con1.BeginTransaction())
                        {
                            try
                            {
                                using (var selectCommand = new SQLiteCommand("SELECT invs FROM inv ORDER BY invs DESC LIMIT 1;", con1, transaction))
                                {
                                    // ExecuteScalar gives null when inv has no rows, which sends
                                    // control to the branch that starts at 1.
                                    object latestInvoiceNumber = selectCommand.ExecuteScalar();
                                    if (latestInvoiceNumber != null)
                                    {
                                        int latestInvoiceNumberInt = Convert.ToInt32(latestInvoiceNumber);
                                        int newInvoiceNumberInt = latestInvoiceNumberInt + 1;
                                        // textBox2 is a string field, not a control. It holds the
                                        // new number and serves as the invoice key for reports,
                                        // kotsbills, bills and both print calls. For example, a
                                        // highest invs of 41 gives "42".
                                        textBox2 = newInvoiceNumberInt.ToString();
                                        using (var insertCommand = new SQLiteCommand("INSERT INTO inv (invs, datesa) VALUES (@newInvoiceNumber, @datesa);", con1, transaction))
                                        {
                                            insertCommand.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
                                            // datesa stores the picker text as is, which is the
                                            // form that the date-matching queries below take apart
                                            // with substr.
                                            insertCommand.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                            insertCommand.ExecuteNonQuery();
                                        }
                                    }
                                    else
                                    {


                                        textBox2 = "1";
                                        using (var insertCommand = new SQLiteCommand("INSERT INTO inv (invs, datesa) VALUES (@newInvoiceNumber, @datesa);", con1, transaction))
                                        {
                                            insertCommand.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
                                            insertCommand.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                            insertCommand.ExecuteNonQuery();
                                        }


                                    }
                                }

                                transaction.Commit();
                            }
                            catch (Exception ex)
                            {
                                // On failure the insert is rolled back and the error is shown.
                                // The method then stops without settling the bill.
                                transaction.Rollback();
                                Console.WriteLine(ex.Message);
                                MessageBox.Show(ex.Message);
                                // label58 goes back to "0" so that the next attempt recomputes it
                                // from label7. The return also skips the reset block at the end of
                                // the method, so the other order fields keep their values.
                                label58 = "0";
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // Without bicou "on", numbering is per day: only inv rows carrying the same
                    // date as the picker count, so the first bill of each new day gets 1.
                    using (var con1 = new SQLiteConnection(DatabaseConfig.ConnectionString))
                    {
                        con1.Open();
                        using (SQLiteTransaction transaction = con1.BeginTransaction())
                        {
                            try
                            {

                                // Both datesa and @date are treated as dd-MM-yyyy text. Characters
                                // 7–10 give the year, 4–5 the month and 1–2 the day, joined as
                                // yyyy-MM-dd for SQLite's date(). Text in any other shape makes
                                // date() return NULL, nothing matches, and numbering falls back to
                                // 1.
                                string query1 = "SELECT invs FROM inv where date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) ORDER BY invs DESC LIMIT 1;";
                                using (var selectCommand = new SQLiteCommand(query1, con1, transaction))
                                {
                                    selectCommand.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                                    object latestInvoiceNumber = selectCommand.ExecuteScalar();
                                    if (latestInvoiceNumber != null)
                                    {
                                        int latestInvoiceNumberInt = Convert.ToInt32(latestInvoiceNumber);
                                        int newInvoiceNumberInt = latestInvoiceNumberInt + 1;
                                        // The new number is one above the highest invoice found
                                        // for that day.
                                        textBox2 = newInvoiceNumberInt.ToString();


                                        using (var insertCommand = new SQLiteCommand("INSERT INTO inv (invs, datesa) VALUES (@newInvoiceNumber, @datesa);", con1, transaction))
                                        {
                                            insertCommand.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
                                            insertCommand.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                            insertCommand.ExecuteNonQuery();
                                        }
                                    }
                                    else
                                    {


                                        // No invoice exists yet for the picker's day, so this bill
                                        // becomes number 1.
                                        textBox2 = "1";
                                        using (var insertCommand = new SQLiteCommand("INSERT INTO inv (invs, datesa) VALUES (@newInvoiceNumber, @datesa);", con1, transaction))
                                        {
                                            insertCommand.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
                                            insertCommand.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                            insertCommand.ExecuteNonQuery();
                                        }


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


                }







                //---------------bills ending

                //--kot
                SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // kotnum has no date filter, so KOT numbers keep rising across days. If the table
                // is empty, the loop body never runs and koin keeps whatever value it held before
                // this click.
                SQLiteCommand cmd = new SQLiteCommand("select * from kotnum order by kots desc LIMIT 1;", con);
                try
                {
                    con.Open();
                    SQLiteDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        int bb = Convert.ToInt32(dr["kots"]);
                        koin = (bb + 1).ToString();
                    }
                }
                catch (Exception ex)
                {
                    // After a failed read, the method carries on with the previous koin.
                    MessageBox.Show(ex.Message);
                }
                con.Close();

                SQLiteConnection conn1 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // The new KOT number is written back straight away, so the next checkout reads it
                // as the highest.
                SQLiteCommand cmd2 = new SQLiteCommand("insert into kotnum (kots) values (@kots);", conn1);
                cmd2.Parameters.AddWithValue("@kots", koin);
                try
                {
                    conn1.Open();
                    // Any failure of this insert is swallowed without a message, and the bill
                    // still uses koin.
                    cmd2.ExecuteNonQuery();
                }
                catch (Exception)
                {
                }
                conn1.Close();

                // label7 is rounded in place, the same way as label58. Both reports.billamount and
                // bills.amount take this rounded text.
                label7.Text = Math.Round(Convert.ToDouble(label7.Text)).ToString();





                //----------------normal reports---------

                if (label63.Text == "on")
                {
                    // When label63 shows "on", each line also rebuilds the payment QR code in
                    // pictureBox1. Apart from that, both branches write the same rows to reports,
                    // items and kotsbills.
                    for (int i = 0; i < dataGridView2.Rows.Count; i++)
                    {
                        //------tocash part 
                        pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
                        qrdo = "";
                        if (qrtext2 == "" || qrtext2 == " ")
                        {
                            qrdo = qrtext1;
                        }

                        else
                        {
                            if (fixedupiamt == "on")
                            {
                                qrdo = "upi://pay?pa=" + qrtext2 + "&pn=" + qrtext1 + "&am=" + label58;
                            }
                            else
                            {

                                qrdo = "upi://pay?pa=" + qrtext2 + "&pn=" + qrtext1;
                            }

                        }




                        string nohh1 = "";
                        // Column 11 holds the line's note. "..." and empty text both mean no note,
                        // and any other text is stored with a prefix, so "less spicy" becomes
                        // "[Note] : less spicy".
                        if (dataGridView2.Rows[i].Cells[11].Value.ToString() == "...")
                        {
                            nohh1 = "";
                        }
                        else if (dataGridView2.Rows[i].Cells[11].Value.ToString() == "")
                        {
                            nohh1 = "";
                        }
                        else
                        {
                            nohh1 = "[Note] : " + dataGridView2.Rows[i].Cells[11].Value.ToString();
                        }




                        QRCoder.QRCodeGenerator qrGenerator = new QRCoder.QRCodeGenerator();
                        // ECC level Q lets a QR code still be read with roughly a quarter of its
                        // modules damaged. The content is the same for every line of the bill.
                        QRCoder.QRCodeData qrCodeData = qrGenerator.CreateQrCode(qrdo, QRCoder.QRCodeGenerator.ECCLevel.Q);
                        QRCoder.QRCode qrCode = new QRCoder.QRCode(qrCodeData);
                        // GetGraphic(5) draws each QR module as a 5-pixel square, and StretchImage
                        // then scales the result to the picture box.
                        pictureBox1.Image = qrCode.GetGraphic(5);

                        System.IO.MemoryStream ms1 = new System.IO.MemoryStream();
                        pictureBox1.Image.Save(ms1, System.Drawing.Imaging.ImageFormat.Jpeg);
                        byte[] fff = ms1.ToArray();




                        SQLiteConnection con21 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // One reports row is written per line, with dep fixed to 'Pick Up' and
                        // sever fixed to 'SERVER'. Bill-level values are repeated on every line of
                        // the same invoice: mode, the three tax labels, label58, label57, label59,
                        // the rounded label7, customer fields, time, koin and hotelID.
                        SQLiteCommand cmd21 = new SQLiteCommand("insert into reports (Invoice,Dates,particulars,quantity,rate,amount,dep,modeas,gst,cgst,sgst,amt,disc,disamount,billamount,customerID,customername,custoemrphone,sever,kitchen,times,konumc,choices,itemrate,peritemtax,HotelID) values (@Invoice,@Dates,@particulars,@quantity,@rate,@amount,'Pick Up',@modeas,@gst,@cgst,@sgst,@amt,@disc,@disamount,@billamount,@customerID,@customername,@custoemrphone,'SERVER',@kitchen,@times,@konumc,@choices,@itemrate,@peritemtax,@HotelID);", con21);
                        cmd21.Parameters.AddWithValue("@Invoice", textBox2);
                        cmd21.Parameters.AddWithValue("@Dates", dateTimePicker1.Text);
                        // Grid columns in use: 1 is the item name, 3 quantity, 5 rate, 6 amount, 8
                        // kitchen, 12 itemrate and 13 peritemtax. Convert.ToString turns a null
                        // cell into an empty string instead of throwing.
                        cmd21.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        cmd21.Parameters.AddWithValue("@quantity", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        cmd21.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                        cmd21.Parameters.AddWithValue("@amount", Convert.ToString(dataGridView2.Rows[i].Cells[6].Value));
                        cmd21.Parameters.AddWithValue("@modeas", label40);
                        cmd21.Parameters.AddWithValue("@gst", label50.Text);
                        cmd21.Parameters.AddWithValue("@cgst", label51.Text);
                        cmd21.Parameters.AddWithValue("@sgst", label53.Text);
                        cmd21.Parameters.AddWithValue("@amt", label58);
                        cmd21.Parameters.AddWithValue("@disc", label57);
                        cmd21.Parameters.AddWithValue("@disamount", label59);
                        cmd21.Parameters.AddWithValue("@billamount", label7.Text);
                        cmd21.Parameters.AddWithValue("@customerID", Convert.ToString(label60));
                        cmd21.Parameters.AddWithValue("@customername", Convert.ToString(label61));
                        cmd21.Parameters.AddWithValue("@custoemrphone", Convert.ToString(label62));
                        cmd21.Parameters.AddWithValue("@kitchen", Convert.ToString(dataGridView2.Rows[i].Cells[8].Value));
                        cmd21.Parameters.AddWithValue("@times", label11.Text);
                        cmd21.Parameters.AddWithValue("@konumc", koin);
                        cmd21.Parameters.AddWithValue("@choices", nohh1);
                        cmd21.Parameters.AddWithValue("@itemrate", Convert.ToString(dataGridView2.Rows[i].Cells[12].Value));
                        cmd21.Parameters.AddWithValue("@peritemtax", Convert.ToString(dataGridView2.Rows[i].Cells[13].Value));
                        cmd21.Parameters.AddWithValue("@HotelID", Convert.ToString(hotelID));
                        try
                        {
                            con21.Open();
                            cmd21.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            // A failed insert shows a warning and the loop goes on, so one line
                            // can be missing from reports while its stock change and kotsbills row
                            // are still written.
                            MessageBox.Show(ex.Message, "ok", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        con21.Close();


                        SQLiteConnection conv1 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // Stock is lowered only for items that are not marked deleted and whose
                        // stockstatus is exactly 'Stock On'. Every such item with that name is
                        // changed, for example stocks 10 minus quantity 2 leaves 8. PendingUpload
                        // is set to '1' and the business date and time are stamped.
                        SQLiteCommand cmdv1 = new SQLiteCommand("update items set stocks = stocks - @qty, PendingUpload = '1',updates = @updates,uptimes = @uptimes where (delet IS NULL OR delet != 'true') and Nameas = @name and stockstatus = 'Stock On';", conv1);
                        cmdv1.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        cmdv1.Parameters.AddWithValue("@updates", updates);
                        cmdv1.Parameters.AddWithValue("@uptimes", uptimes);
                        cmdv1.Parameters.AddWithValue("@name", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        try
                        {
                            conv1.Open();
                            cmdv1.ExecuteNonQuery();
                        }
                        catch (Exception ex)//--------new stocks
                        {
                            MessageBox.Show(ex.Message);
                        }
                        conv1.Close();

                        SQLiteConnection conn21 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // kotsbills gets one row per line, keyed by invoice and koin, with the
                        // item, quantity, rate and note.
                        SQLiteCommand cmd22 = new SQLiteCommand("insert into kotsbills (inv,datesa,dep,server,konumc,particulars,qty,rate,choices) values (@inv,@datesa,'Pick Up','SERVER',@konumc,@particulars,@qty,@rate,@choices);", conn21);
                        cmd22.Parameters.AddWithValue("@inv", textBox2);
                        cmd22.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                        cmd22.Parameters.AddWithValue("@konumc", koin);
                        cmd22.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        cmd22.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        cmd22.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                        cmd22.Parameters.AddWithValue("@choices", nohh1);
                        try
                        {
                            conn21.Open();
                            cmd22.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok5");
                        }
                        conn21.Close();

                    }
                }
                else
                {
                    // This branch matches the one above except that no QR code is generated.
                    for (int i = 0; i < dataGridView2.Rows.Count; i++)
                    {
                        string nohh23 = "";
                        if (dataGridView2.Rows[i].Cells[11].Value.ToString() == "...")
                        {
                            nohh23 = "";
                        }
                        else if (dataGridView2.Rows[i].Cells[11].Value.ToString() == "")
                        {
                            nohh23 = "";
                        }
                        else
                        {
                            nohh23 = "[Note] : " + dataGridView2.Rows[i].Cells[11].Value.ToString();
                        }
                        SQLiteConnection con20 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        SQLiteCommand cmd20 = new SQLiteCommand("insert into reports (Invoice,Dates,particulars,quantity,rate,amount,dep,modeas,gst,cgst,sgst,amt,disc,disamount,billamount,customerID,customername,custoemrphone,sever,kitchen,times,konumc,choices,itemrate,peritemtax,HotelID) values (@Invoice,@Dates,@particulars,@quantity,@rate,@amount,'Pick Up',@modeas,@gst,@cgst,@sgst,@amt,@disc,@disamount,@billamount,@customerID,@customername,@custoemrphone,'SERVER',@kitchen,@times,@konumc,@choices,@itemrate,@peritemtax,@HotelID);", con20);
                        cmd20.Parameters.AddWithValue("@Invoice", textBox2);
                        cmd20.Parameters.AddWithValue("@Dates", dateTimePicker1.Text);
                        cmd20.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        cmd20.Parameters.AddWithValue("@quantity", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        cmd20.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                        cmd20.Parameters.AddWithValue("@amount", Convert.ToString(dataGridView2.Rows[i].Cells[6].Value));
                        cmd20.Parameters.AddWithValue("@modeas", label40);
                        cmd20.Parameters.AddWithValue("@gst", label50.Text);
                        cmd20.Parameters.AddWithValue("@cgst", label51.Text);
                        cmd20.Parameters.AddWithValue("@sgst", label53.Text);
                        cmd20.Parameters.AddWithValue("@amt", label58);
                        cmd20.Parameters.AddWithValue("@disc", label57);
                        cmd20.Parameters.AddWithValue("@disamount", label59);
                        cmd20.Parameters.AddWithValue("@billamount", label7.Text);
                        cmd20.Parameters.AddWithValue("@customerID", Convert.ToString(label60));
                        cmd20.Parameters.AddWithValue("@customername", Convert.ToString(label61));
                        cmd20.Parameters.AddWithValue("@custoemrphone", Convert.ToString(label62));
                        cmd20.Parameters.AddWithValue("@kitchen", Convert.ToString(dataGridView2.Rows[i].Cells[8].Value));
                        cmd20.Parameters.AddWithValue("@times", label11.Text);
                        cmd20.Parameters.AddWithValue("@konumc", koin);
                        cmd20.Parameters.AddWithValue("@choices", nohh23);
                        cmd20.Parameters.AddWithValue("@itemrate", Convert.ToString(dataGridView2.Rows[i].Cells[12].Value));
                        cmd20.Parameters.AddWithValue("@peritemtax", Convert.ToString(dataGridView2.Rows[i].Cells[13].Value));
                        cmd20.Parameters.AddWithValue("@HotelID", Convert.ToString(hotelID));
                        try
                        {
                            con20.Open();
                            cmd20.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok1");
                        }
                        con20.Close();

                        SQLiteConnection conv = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        SQLiteCommand cmdv = new SQLiteCommand("update items set stocks = stocks - @qty, PendingUpload = '1',updates = @updates,uptimes = @uptimes where (delet IS NULL OR delet != 'true') and Nameas = @name and stockstatus = 'Stock On';", conv);
                        cmdv.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        cmdv.Parameters.AddWithValue("@updates", updates);
                        cmdv.Parameters.AddWithValue("@uptimes", uptimes);
                        cmdv.Parameters.AddWithValue("@name", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        try
                        {
                            conv.Open();
                            cmdv.ExecuteNonQuery();
                        }
                        catch (Exception ex)//--------new stocks
                        {
                            MessageBox.Show(ex.Message);
                        }
                        conv.Close();

                        SQLiteConnection conn20 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        SQLiteCommand cmd21 = new SQLiteCommand("insert into kotsbills (inv,datesa,dep,server,konumc,particulars,qty,rate,choices) values (@inv,@datesa,'Pick Up','SERVER',@konumc,@particulars,@qty,@rate,@choices);", conn20);
                        cmd21.Parameters.AddWithValue("@inv", textBox2);
                        cmd21.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                        cmd21.Parameters.AddWithValue("@konumc", koin);
                        cmd21.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        cmd21.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        cmd21.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                        cmd21.Parameters.AddWithValue("@choices", nohh23);
                        try
                        {
                            conn20.Open();
                            cmd21.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok5");
                        }
                        conn20.Close();

                    }

                }


                //--------------------------itemwise reports--------------

                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    // itemwise keeps one running row per item name and day, with rate, quantity
                    // and amount columns for each order type. This checkout touches only the
                    // pick-up columns.
                    bool itemFound = false;
                    SQLiteConnection cone3 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    // The date is matched the same way as for invoices. If several rows match, the
                    // read loop keeps the values of the last one.
                    SQLiteCommand cmde3 = new SQLiteCommand("select * from itemwise where particulars = @particulars and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", cone3);
                    cmde3.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                    cmde3.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                    try
                    {
                        cone3.Open();
                        SQLiteDataReader dred3 = cmde3.ExecuteReader();
                        while (dred3.Read())
                        {
                            // rated, qtys, amtout and tt1 are form fields. tt1 is the row key that
                            // the update below uses.
                            rated = dred3["pickrate"].ToString();
                            qtys = dred3["pickqty"].ToString();
                            amtout = dred3["pickamt"].ToString();
                            tt1 = dred3["tt"].ToString();
                            itemFound = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    cone3.Close();
                    // The insert path is taken only when no row was found.
                    if (!itemFound)
                    {
                        SQLiteConnection conne3 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        // INSERT ... SELECT copies each order type's rate column from items and
                        // sets the pick-up quantity and amount to this line's values, with every
                        // other quantity and amount set to '0'. If no item with that name remains
                        // undeleted, the SELECT yields no rows and nothing is inserted.
                        SQLiteCommand cmdee3 = new SQLiteCommand("insert into itemwise (Dates,particulars,takerate,takeqty,takeamt,dinerate,dineqty,dineamt,pickrate,pickqty,pickamt,swigyrate,swigyqty,swigyamt,zomrate,zomqty,zomamt,dineacrate,dineacqtys,dineacamt) select @date,Nameas,takeaway,'0','0',dineio,'0','0',pickup,@qty,@amount,swiggy,'0','0',zomato,'0','0',ac,'0','0' from items where (delet IS NULL OR delet != 'true') and Nameas = @name;", conne3);
                        cmdee3.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                        cmdee3.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                        cmdee3.Parameters.AddWithValue("@amount", Convert.ToString(dataGridView2.Rows[i].Cells[6].Value));
                        cmdee3.Parameters.AddWithValue("@name", Convert.ToString(dataGridView2.Rows[i].Cells[1].Value));
                        try
                        {
                            conne3.Open();
                            cmdee3.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok1");
                        }
                        conne3.Close();

                    }
                    else
                    {
                        // The line is added to the running pick-up totals: pickqty "3" plus a line
                        // quantity of 2 gives "5", and pickamt "300" plus a line amount of 200
                        // gives "500". The row is then updated through the tt read above.
                        string hty = (Convert.ToDouble(qtys) + Convert.ToDouble(dataGridView2.Rows[i].Cells[3].Value)).ToString();
                        string jkk = (Convert.ToDouble(amtout) + Convert.ToDouble(dataGridView2.Rows[i].Cells[6].Value)).ToString();
                        SQLiteConnection conee3 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        SQLiteCommand cmduu3 = new SQLiteCommand("update itemwise set pickqty = @qty ,pickamt = @amount where tt = @tt ; ", conee3);
                        cmduu3.Parameters.AddWithValue("@qty", hty);
                        cmduu3.Parameters.AddWithValue("@amount", jkk);
                        cmduu3.Parameters.AddWithValue("@tt", tt1);
                        try
                        {
                            conee3.Open();
                            cmduu3.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok2");
                        }
                        conee3.Close();


                    }

                    // These fields outlive the loop, so they are set back to "0" after every line
                    // to keep one item's values from carrying into the next.
                    rated = "0";
                    qtys = "0";
                    amtout = "0";
                    tt1 = "0";
                }
                // The mode lookup below assigns label41 and label42 only when a row exists.
                // Setting them to "0" first means label41 still being "0" afterwards shows that no
                // modes row exists yet for this day and mode.
                label41 = "0";
                label42 = "0";

                //-------------------itemwise reports ending

                //------------------modewise report
                SQLiteConnection conns34 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // modes keeps one row per day and payment mode (label40) with a running bill count
                // and amount.
                SQLiteCommand cmdss34 = new SQLiteCommand("select * from modes where date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and modeas = @mode;", conns34);
                cmdss34.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                cmdss34.Parameters.AddWithValue("@mode", label40);

                try
                {
                    conns34.Open();
                    SQLiteDataReader ddr34 = cmdss34.ExecuteReader();
                    while (ddr34.Read())
                    {
                        label41 = ddr34["bills"].ToString();
                        label42 = ddr34["amount"].ToString();
                        label43 = ddr34["tt"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                conns34.Close();

                // Take an existing row with bills "4" and amount "1200" and a label58 of "250": mm
                // becomes "5" and ss 1450. With no row, the result is 1 and 250.
                string mm = (Convert.ToInt32(label41) + 1).ToString();
                double ss = (Convert.ToDouble(label42) + Convert.ToDouble(label58));

                // Both checks test the same unchanged label41, so exactly one of the insert and
                // the update runs.
                if (label41 == "0")
                {

                    SQLiteConnection conne34 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    SQLiteCommand cmdee34 = new SQLiteCommand("insert into modes (dates,modeas,bills,amount,updates,uptimes) values (@date,@mode,@bills,@amount,@updates,@uptimes);", conne34);
                    cmdee34.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                    cmdee34.Parameters.AddWithValue("@mode", label40);
                    cmdee34.Parameters.AddWithValue("@bills", mm);
                    cmdee34.Parameters.AddWithValue("@amount", ss.ToString());
                    cmdee34.Parameters.AddWithValue("@updates", updates);
                    cmdee34.Parameters.AddWithValue("@uptimes", uptimes);
                    try
                    {
                        conne34.Open();
                        cmdee34.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ok3");
                    }
                    conne34.Close();



                }
                if (label41 != "0")
                {
                    SQLiteConnection cone34 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    // label43 is not reset beforehand, but this update runs only when the lookup
                    // assigned label41, and that same read also assigned label43.
                    SQLiteCommand cmde34 = new SQLiteCommand("update modes set bills = @bills, amount = @amount,updates = @updates,uptimes = @uptimes where tt = @tt ", cone34);
                    cmde34.Parameters.AddWithValue("@bills", mm);
                    cmde34.Parameters.AddWithValue("@amount", ss.ToString());
                    cmde34.Parameters.AddWithValue("@updates", updates);
                    cmde34.Parameters.AddWithValue("@uptimes", uptimes);
                    cmde34.Parameters.AddWithValue("@tt", label43);
                    try
                    {
                        cone34.Open();
                        cmde34.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ok4");
                    }
                    cone34.Close();

                }

                //--------------------modewise reports ending


                dataGridView2.Rows.Clear(); //--------------------datagridview clear after added for bill added to reports

                //-----------------------------------bill table 

                SQLiteConnection cond = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // One bills row is written per checkout. amount is the rounded label7, disc is
                // label59 and total is label58. dataGridView2 has already been cleared, so nothing
                // after this reads the line items.
                SQLiteCommand cmdd = new SQLiteCommand("insert into bills (Dates,billno,amount,disc,total,updates,uptimes) values (@date,@billno,@amount,@disc,@total,@updates,@uptimes);", cond);
                cmdd.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                cmdd.Parameters.AddWithValue("@billno", textBox2);
                cmdd.Parameters.AddWithValue("@amount", label7.Text);
                cmdd.Parameters.AddWithValue("@disc", label59);
                cmdd.Parameters.AddWithValue("@total", label58);
                cmdd.Parameters.AddWithValue("@updates", updates);
                cmdd.Parameters.AddWithValue("@uptimes", uptimes);
                try
                {
                    cond.Open();
                    cmdd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "ok5");
                }
                cond.Close();


                //-----------------------------------bill table ending


               
                // making distinct on datagridview before KOT Print

                for (int i = 0; i < dataGridView5.Rows.Count - 1; i++)
                {
                    // Later rows whose every cell equals an earlier row's are removed and the
                    // first copy is kept, so each distinct row prints one KOT below; rows K1, K2,
                    // K1 become K1, K2. The outer loop stops one short because the last row has
                    // nothing after it to compare. Cells are compared with Equals on their boxed
                    // values, so the text "2" and the number 2 are not equal.
                    DataGridViewRow row1 = dataGridView5.Rows[i];
                    for (int j = i + 1; j < dataGridView5.Rows.Count; j++)
                    {
                        DataGridViewRow row2 = dataGridView5.Rows[j];
                        bool isDuplicate = true;
                        for (int k = 0; k < row2.Cells.Count; k++)
                        {
                            if (!row1.Cells[k].Value.Equals(row2.Cells[k].Value))
                            {
                                isDuplicate = false;
                                break;
                            }
                        }
                        if (isDuplicate)
                        {
                            dataGridView5.Rows.Remove(row2);
                            j--; // adjust index after row is removed
                        }
                    }
                }

                //----------ending


                if (label65 == "on")
                {
                    //---------kot print

                    for (int i = 0; i < dataGridView5.Rows.Count; i++)
                    {

                        // Cell 0 of each remaining row is looked up by Nameas in kit, and that
                        // row's printer goes into prits. If no kit row matches, prits keeps the
                        // printer from the previous row or from an earlier call, and that printer
                        // gets the KOT.
                        SQLiteConnection cone = new SQLiteConnection(DatabaseConfig.ConnectionString);
                        SQLiteCommand cmde = new SQLiteCommand("select * from kit where Nameas = @name;", cone);
                        cmde.Parameters.AddWithValue("@name", Convert.ToString(dataGridView5.Rows[i].Cells[0].Value));
                        try
                        {
                            cone.Open();
                            SQLiteDataReader dred = cmde.ExecuteReader();
                            while (dred.Read())
                            {

                                prits = dred["printer"].ToString();

                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        cone.Close();

                        // Each KOT is sent with the invoice number, the picker date, the kit name
                        // and the fixed order type "Pick Up".
                        Kot_Print(textBox2, dateTimePicker1.Text, dataGridView5.Rows[i].Cells[0].Value.ToString(), "Pick Up", prits);
                        // The string comparison is case-sensitive: this flag has to be exactly
                        // "ON", while several other flags in this method are compared with "on".
                        if (kotreprint == "ON")
                        {
                            Kot_Print(textBox2, dateTimePicker1.Text, dataGridView5.Rows[i].Cells[0].Value.ToString(), "Pick Up", kotprinter);
                        }
                    }
                    //--------kot print ending
                }

                //------------bill Print--------

                SQLiteConnection conbb = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // Settings are read into fields for the bill layout. If settings holds more than
                // one row, the last row read wins. label37 is the bill printer name.
                SQLiteCommand cmdbb = new SQLiteCommand("SELECT * FROM settings;", conbb);
                try
                {
                    conbb.Open();
                    SQLiteDataReader dredbb = cmdbb.ExecuteReader();
                    while (dredbb.Read())
                    {
                        label37 = dredbb["printer"].ToString();

                        label39 = dredbb["image"].ToString();
                        seheader = dredbb["Headers"].ToString();
                        seaddres = dredbb["address"].ToString();
                        footer = dredbb["footer"].ToString();


                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                conbb.Close();

                string pnmae1 = label37.ToString();


                // A blank bill printer setting falls back to prits, which is the last KOT printer
                // looked up. If KOT printing was skipped, prits holds whatever value it had
                // before.
                if (string.IsNullOrWhiteSpace(pnmae1))
                {
                    pnmae1 = prits;
                }

                // Any ook value other than "no" prints. The reset block sets ook to "" afterwards,
                // so the next checkout prints unless ook is set to "no" again.
                if (ook != "no")
                {
                    // The finally block releases checkoutBusy even when a print call throws, so
                    // the button never stays locked.
                    checkoutBusy = true;
                    try
                    {
                    // peqty sets the number of copies: "0" prints nothing. With "2" and
                    // billreprint "ON", there are four Bill_Print calls, two to pnmae1 and two to
                    // billprinter.
                    for (int i = 0; i < Convert.ToInt32(peqty); i++)
                    {
                        // Each print is awaited before the next one starts, so copies go out one
                        // at a time and in order.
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


                //--------bill print ending--------

            }
            // This reset runs both after a completed bill and after the empty-order warning, and
            // returns the order fields to a fresh state.
            label3.Visible = false;
            label3.Text = "*";

            label38 = "0";
            label22.Text = "0";
            label20.Text = "0";
            label7.Text = "0";
            // label40 goes back to "CASH", which becomes the mode written to reports and modes for
            // the next bill unless it is changed.
            label40 = "CASH";
            label5.Visible = false;
            label50.Text = "0";
            label51.Text = "0";
            label53.Text = "0";
            label57 = "0";
            label59 = "0";
            // With label58 at "0", the next checkout takes its total from label7 again.
            label58 = "0";
            ook = "";
            // dataGridView5 is cleared only here, so its kitchen rows last until the bill has
            // printed.
            dataGridView5.Rows.Clear();
            label26.Text = "";
        }


        /// <summary>
        /// Runs on every change to textBox4. It looks up the typed text as an item ID and shows
        /// that item's name in label5 and textBox3 and its pick-up price in textBox5.
        /// </summary>
        private void textBox4_TextChanged(object sender, EventArgs e)
        {
            // A lone "+", "*" or "-" is cleared. Setting Text to "" raises this handler again, and
            // that nested call runs the lookup with an empty ID and hides label5 before this call
            // resumes.
            if (textBox4.Text == "+" || textBox4.Text == "*" || textBox4.Text == "-")
            {
                textBox4.Text = "";
                textBox4.Focus();
            }
            else
            {
                // These defaults stay in place when the ID matches no undeleted item or when the
                // lookup fails: ID "12" with no such item leaves label5 "0", textBox3 empty and
                // textBox5 "0".
                label5.Text = "0";
                textBox3.Text = "";
                textBox5.Text = "0";
                SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
                SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and ID = @id;", con);
                // The ID is passed as text exactly as typed, so any character other than an
                // operator reaches the query.
                cmd.Parameters.AddWithValue("@id", textBox4.Text);
                try
                {
                    con.Open();
                    SQLiteDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        label5.Text = dr["Nameas"].ToString();
                        textBox3.Text = dr["Nameas"].ToString();


                        // The pick-up column is used here, so textBox5 shows the pick-up rate and
                        // not another order type's rate.
                        textBox5.Text = dr["pickup"].ToString();


                    }
                }
                catch (Exception)
                {
                }
                con.Close();
            }
            // Empty text or a single space hides label5. This handler never makes it visible.
            if (textBox4.Text == "" || textBox4.Text == " ")
            {
                label5.Visible = false;
            }
        }


        /// <summary>
        /// Renders the report and prints it in one step by calling Export with print set to true.
        /// </summary>
        public static void PrintToPrinter(LocalReport report)
        {

            Export(report, true);
        }


        /// <summary>
        /// The device info asks for EMF pages 3 inches wide and 8.3 inches tall with zero margins.
        /// Passing print as false only renders the pages and leaves the streams in m_streams.
        /// </summary>
        public static void Export(LocalReport report, bool print = true)
        {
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

            // m_streams is static and replaced with a new, empty list on each call, so streams
            // from an earlier render are not part of this one.
            m_streams = new List<Stream>();
            Warning[] warnings;
            // With format "Image" and OutputFormat EMF, Render calls CreateStream to obtain a
            // stream for each page it writes.
            report.Render("Image", deviceInfo, CreateStream, out warnings);
            // Writing leaves each stream positioned at its end. Setting Position back to 0 lets
            // anything that reads them next start at the first byte.
            foreach (Stream stream in m_streams)
                stream.Position = 0;

            if (print)
            {
                // Print runs only after every stream has been rewound.
                Print();
            
            }
        }


    }
}
