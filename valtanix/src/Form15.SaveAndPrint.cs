/*
 * Saves the current order as a numbered bill in a local SQL Server database, then prints kitchen
 * tickets and customer receipts for it. The click handler clears the item controls and checks that
 * items exist. It then reserves an invoice number inside a transaction and takes the next ticket
 * number. It writes one reports row per order line and adds to the per-item and per-payment-mode
 * day totals, plus one bills summary row. Finally it prints from the reports rows it just wrote
 * and clears the totals and grids for the next bill. Form fields such as textBox2, koin, label58
 * and the tt1 group carry values from one step to the next, so the steps must run in this order.
 */
using Microsoft.Reporting.WinForms;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using Drawing = System.Drawing;
using System.Resources;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace valtanix
{
    public partial class Form15 : Form
    {

        /// <summary>
        /// Every database step opens its own connection. Only the invoice-number step runs in a
        /// transaction, so a failure in a later step leaves the rows written by earlier steps in
        /// place.
        /// </summary>
        private void guna2GradientButton2_Click(object sender, EventArgs e)
        {
            #region billworksa
            // Only the exact text "on" in bepso makes the beep; any other value skips it.
            if (bepso == "on")
            {
                Console.Beep();
            }
            // Each control in flowLayoutPanel2 whose Name matches the first cell of an order row
            // gets its default colours back. This runs before the item check, so it also happens
            // when the warning below is shown.
            for (int acv = 0; acv < dataGridView1.Rows.Count; acv++)
            {
                foreach (var item in flowLayoutPanel2.Controls)
                {
                    // This is an exact, case-sensitive string match, and ToString is called
                    // directly on the cell value.
                    if (((Control)item).Name == dataGridView1.Rows[acv].Cells[0].Value.ToString())
                    {
                        ((Control)item).BackColor = System.Drawing.SystemColors.Control;
                        ((Control)item).ForeColor = System.Drawing.Color.Black;
                    }
                }
            }
            // The first grid is cleared here, so if the invoice step below returns early, its rows
            // are already gone.
            dataGridView1.Rows.Clear();

            // Only the exact text "0" in label22 shows the warning. The reset block at the end of
            // the method still runs afterwards.
            if (label22.Text == "0")
            {
                MessageBox.Show("Please Enter Items.", "Fenrarex FC", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // If label58 is still "0", it is filled from label7 rounded to a whole number.
                // Math.Round rounds halves to even, so 245.6 gives "246" and 244.5 gives "244".
                if (label58 == "0")
                {
                    label58 = label7.Text;
                    label58 = Math.Round(Convert.ToDouble(label58)).ToString();
                }
                // bicou chooses the numbering scheme. When it is "on", numbers continue from the
                // highest invs in the whole table. Otherwise only rows whose date matches the
                // picker are searched, so numbering restarts at 1 for each day.
                if (bicou == "on")
                {

                    using (SqlConnection connection = new SqlConnection(@"Data Source=localhost\SQLEXPRESS; Initial Catalog=fc; User ID = sa; Password = YOUR_PASSWORD"))
                    {
                        connection.Open();

                        // Begin a transaction
                        SqlTransaction transaction = connection.BeginTransaction();
                        // The read of the last number and the insert of the next one share one
                        // transaction, so either both persist or the rollback drops the insert.
                        try
                        {
                            // Retrieve the last invoice number from the database using the transaction
                            SqlCommand selectCommand = new SqlCommand("SELECT TOP 1 invs FROM [fc].[dbo].[inv] ORDER BY invs DESC;", connection, transaction);
                            // ExecuteScalar returns null when the table has no rows, and that case
                            // goes to the else branch.
                            object lastInvoiceNumber = selectCommand.ExecuteScalar();

                            if (lastInvoiceNumber != null)
                            {
                                // Example: if the top invs is 41, textBox2 becomes "42" and a row
                                // holding 42 and the picker's text is inserted.
                                int lastInvoiceNumberValue = Convert.ToInt32(lastInvoiceNumber);
                                // textBox2 is a string field assigned directly. Every later insert
                                // and report query reads it as this bill's invoice number.
                                textBox2 = (lastInvoiceNumberValue + 1).ToString();

                                // Insert the new invoice number into the database using the transaction
                                SqlCommand insertCommand = new SqlCommand("INSERT INTO [fc].[dbo].[inv] (invs, datesa) VALUES (@newInvoiceNumber, @datesa);", connection, transaction);
                                insertCommand.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
                                // The date is stored as the picker's display text, and later
                                // queries match on that same text.
                                insertCommand.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                insertCommand.ExecuteNonQuery();
                            }
                            else
                            {
                                textBox2 = "1"; // Start with an initial value if the database is empty

                                // Insert the new invoice number into the database using the transaction
                                SqlCommand insertCommand = new SqlCommand("INSERT INTO [fc].[dbo].[inv] (invs, datesa) VALUES (@newInvoiceNumber, @datesa);", connection, transaction);
                                insertCommand.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
                                insertCommand.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                insertCommand.ExecuteNonQuery();
                            }

                            // Commit the transaction
                            transaction.Commit();
                        }
                        catch (Exception ex)
                        {
                            // Rollback the transaction in case of an error
                            transaction.Rollback();
                            // After a rollback, textBox2 keeps whatever was assigned before the
                            // failure, so the bill is not stored or printed.
                            Console.WriteLine(ex.Message);
                            // Resetting label58 to "0" makes the next click recompute it from
                            // label7. The return also skips the reset block at the end of the
                            // method, so the other totals stay as they are.
                            MessageBox.Show(ex.Message);
                            label58 = "0";
                            return;
                        }
                    }

                }
                else
                {

                    // Per-day numbering follows the same read-then-insert steps, in its own
                    // transaction on a fresh connection.
                    using (SqlConnection connection = new SqlConnection(@"Data Source=localhost\SQLEXPRESS; Initial Catalog=fc; User ID = sa; Password = YOUR_PASSWORD"))
                    {
                        connection.Open();

                        // Begin a transaction
                        SqlTransaction transaction = connection.BeginTransaction();
                        try
                        {
                            // Retrieve the last invoice number from the database using the transaction
                            SqlCommand selectCommand = new SqlCommand("SELECT TOP 1 invs FROM [fc].[dbo].[inv] where CONVERT(datetime,datesa,103) = CONVERT(datetime,@datesa,103) ORDER BY invs DESC;", connection, transaction);
                            // CONVERT with style 103 reads both the stored text and the parameter
                            // as day/month/year, so rows match on the calendar day rather than on
                            // the exact string.
                            selectCommand.Parameters.AddWithValue("@datesa", SqlValue(dateTimePicker1.Text));
                            // A null result means the picked day has no invoice yet, so numbering
                            // for that day starts at 1.
                            object lastInvoiceNumber = selectCommand.ExecuteScalar();

                            if (lastInvoiceNumber != null)
                            {
                                int lastInvoiceNumberValue = Convert.ToInt32(lastInvoiceNumber);
                                textBox2 = (lastInvoiceNumberValue + 1).ToString();

                                // Insert the new invoice number into the database using the transaction
                                SqlCommand insertCommand = new SqlCommand("INSERT INTO [fc].[dbo].[inv] (invs, datesa) VALUES (@newInvoiceNumber, @datesa);", connection, transaction);
                                insertCommand.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
                                insertCommand.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                insertCommand.ExecuteNonQuery();
                            }
                            else
                            {
                                textBox2 = "1"; // Start with an initial value if the database is empty

                                // Insert the new invoice number into the database using the transaction
                                SqlCommand insertCommand = new SqlCommand("INSERT INTO [fc].[dbo].[inv] (invs, datesa) VALUES (@newInvoiceNumber, @datesa);", connection, transaction);
                                insertCommand.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
                                insertCommand.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                insertCommand.ExecuteNonQuery();
                            }

                            // Commit the transaction
                            transaction.Commit();
                        }
                        catch (Exception ex)
                        {
                            // Rollback the transaction in case of an error
                            transaction.Rollback();
                            Console.WriteLine(ex.Message);
                            MessageBox.Show(ex.Message);
                            // The failure handling is the same as in the running-number branch:
                            // label58 is reset and the method returns early.
                            label58 = "0";
                            return;
                        }
                    }
                }

                
                // The ticket number is read after the invoice transaction has committed, on a
                // separate connection and outside that transaction.
                SqlConnection mySqlConnection = new SqlConnection(@"Data Source=localhost\SQLEXPRESS; Initial Catalog=fc; User ID = sa; Password = YOUR_PASSWORD");
                SqlCommand mySqlCommand = new SqlCommand(string.Format("select top 1 * from [fc].[dbo].[kotnum] order by kots desc;"), mySqlConnection);
                try
                {
                    mySqlConnection.Open();
                    SqlDataReader myreaders = mySqlCommand.ExecuteReader();
                    // The query returns at most one row, so koin becomes that kots plus one. When
                    // the table is empty the loop never runs and koin keeps the value it already
                    // held.
                    while (myreaders.Read())
                    {
                        int morts = Convert.ToInt32(myreaders["kots"]);
                        // Example: a stored kots of 17 gives koin "18".
                        koin = (morts + 1).ToString(); 
                    }
                    

                }
                catch (Exception ex)
                {

                    MessageBox.Show(ex.Message);
                }
                mySqlConnection.Close();

                SqlConnection mySqlConnec = new SqlConnection(@"Data Source=localhost\SQLEXPRESS; Initial Catalog=fc; User ID = sa; Password = YOUR_PASSWORD");
                // The new ticket number is stored straight away, so the next bill's read starts
                // from it.
                SqlCommand mySqlComman = new SqlCommand("insert into [fc].[dbo].[kotnum] (kots) values (@kots);", mySqlConnec);
                mySqlComman.Parameters.AddWithValue("@kots", SqlValue(koin));
                try
                {
                    mySqlConnec.Open();
                    // An insert returns no result set, so Read returns false at once. The later
                    // writes in this method use the same reader pattern.
                    SqlDataReader myreader = mySqlComman.ExecuteReader();
                    while (myreader.Read())
                    {
                    }
                }
                catch (Exception)
                {
                }
                mySqlConnec.Close();

                // label7 is rounded in place, so the reports and bills rows store a whole-number
                // total. label58 was rounded the same way only if it was still "0" above.
                label7.Text = Math.Round(Convert.ToDouble(label7.Text)).ToString();
                #endregion

                // When label63's text is "on", each reports row also carries a JPEG of a QR code.
                // Any other text uses the insert without the qrcode column.
                if (label63.Text == "on")
                {
                    for (int acvb = 0; acvb < dataGridView2.Rows.Count; acvb++)
                    {
                        pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage; // Set the SizeMode property according to your preference
                        qrdo = "";
                        if (qrtext2 == "" || qrtext2 == " ")
                        {
                            qrdo = label64;
                        }
                        else
                        {
                            if (fixedupiamt == "on")
                            {
                                qrdo = "upi://pay?pa=" + qrtext2 + "&pn=" + label64 + "&am=" + label58;
                            }
                            else
                            {
                                qrdo = "upi://pay?pa=" + qrtext2 + "&pn=" + label64;
                            }
                        }

                        // The QR content depends only on bill-level fields, so the same image is
                        // produced for every line. Error correction level Q and 5 pixels per
                        // module set its size.
                        QRCoder.QRCodeGenerator _qrcode = new QRCoder.QRCodeGenerator();
                        var qrcode = _qrcode.CreateQrCode(qrdo, QRCoder.QRCodeGenerator.ECCLevel.Q);
                        QRCoder.QRCode qrCode = new QRCoder.QRCode(qrcode);
                        pictureBox1.Image = qrCode.GetGraphic(5);
                        // The bitmap now shown in pictureBox1 is re-encoded as JPEG into a byte
                        // array, which is bound to @IMG below.
                        MemoryStream ms = new MemoryStream();
                        pictureBox1.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                        byte[] img = ms.ToArray();
                        SqlConnection myReportsCon = new SqlConnection(@"Data Source=localhost\SQLEXPRESS; Initial Catalog=fc; User ID = sa; Password = YOUR_PASSWORD");
                        // One reports row is written per order line. Line-level values come from
                        // dataGridView2 cells 1, 3, 5, 6 and 8, and every other value is
                        // bill-level and repeats on each row. dep and sever are literals in the
                        // SQL, and the print queries later filter on that same dep literal.
                        SqlCommand myReportsCmd = new SqlCommand("insert into [fc].[dbo].[reports] (Invoice,Dates,particulars,quantity,rate,amount,dep,modeas,gst,cgst,sgst,amt,disc,disamount,billamount,customerID,customername,custoemrphone,qrcode,sever,kitchen,times,konumc) values (@Invoice,@Dates,@particulars,@quantity,@rate,@amount,'Swiggy',@modeas,@gst,@cgst,@sgst,@amt,@disc,@disamount,@billamount,@customerID,@customername,@custoemrphone,@IMG,'SERVER',@kitchen,@times,@konumc);", myReportsCon);
                        myReportsCmd.Parameters.AddWithValue("@Invoice", SqlValue(textBox2));
                        myReportsCmd.Parameters.AddWithValue("@Dates", SqlValue(dateTimePicker1.Text));
                        myReportsCmd.Parameters.AddWithValue("@particulars", SqlValue(dataGridView2.Rows[acvb].Cells[1].Value));
                        myReportsCmd.Parameters.AddWithValue("@quantity", SqlValue(dataGridView2.Rows[acvb].Cells[3].Value));
                        myReportsCmd.Parameters.AddWithValue("@rate", SqlValue(dataGridView2.Rows[acvb].Cells[5].Value));
                        myReportsCmd.Parameters.AddWithValue("@amount", SqlValue(dataGridView2.Rows[acvb].Cells[6].Value));
                        // label40 fills modeas here and also keys the payment-mode totals further
                        // down.
                        myReportsCmd.Parameters.AddWithValue("@modeas", SqlValue(label40));
                        myReportsCmd.Parameters.AddWithValue("@gst", SqlValue(label50.Text));
                        myReportsCmd.Parameters.AddWithValue("@cgst", SqlValue(label51.Text));
                        myReportsCmd.Parameters.AddWithValue("@sgst", SqlValue(label53.Text));
                        myReportsCmd.Parameters.AddWithValue("@amt", SqlValue(label58));
                        myReportsCmd.Parameters.AddWithValue("@disc", SqlValue(label57));
                        myReportsCmd.Parameters.AddWithValue("@disamount", SqlValue(label59));
                        myReportsCmd.Parameters.AddWithValue("@billamount", SqlValue(label7.Text));
                        myReportsCmd.Parameters.AddWithValue("@customerID", SqlValue(label60));
                        myReportsCmd.Parameters.AddWithValue("@customername", SqlValue(label61));
                        myReportsCmd.Parameters.AddWithValue("@custoemrphone", SqlValue(label62));
                        myReportsCmd.Parameters.AddWithValue("@kitchen", SqlValue(dataGridView2.Rows[acvb].Cells[8].Value));
                        // label11's text is stored as the times column of each line.
                        myReportsCmd.Parameters.AddWithValue("@times", SqlValue(label11.Text));
                        // koin links every line of this bill to the ticket number taken above.
                        myReportsCmd.Parameters.AddWithValue("@konumc", SqlValue(koin));

                        try
                        {
                            myReportsCon.Open();
                            // @IMG is added after the open, and SqlParameter infers a binary type
                            // from the byte array.
                            myReportsCmd.Parameters.Add(new SqlParameter("@IMG", img));
                            SqlDataReader myReportsReader = myReportsCmd.ExecuteReader();
                            while (myReportsReader.Read())
                            {
                            }
                            myReportsCon.Close();
                        }
                        catch (Exception ex)
                        {
                            // A failed insert shows a warning and the loop moves on, so the
                            // remaining lines are still attempted.
                            MessageBox.Show(ex.Message, "ok", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        myReportsCon.Close();
                    }
                }
                else
                {
                    // This writes the same per-line rows as above, but the insert leaves out the
                    // qrcode column and no image is built.
                    for (int acvc = 0; acvc < dataGridView2.Rows.Count; acvc++)
                    {
                        SqlConnection myReportsCon = new SqlConnection(@"Data Source=localhost\SQLEXPRESS; Initial Catalog=fc; User ID = sa; Password = YOUR_PASSWORD");
                        SqlCommand myReportsCmd = new SqlCommand("insert into [fc].[dbo].[reports] (Invoice,Dates,particulars,quantity,rate,amount,dep,modeas,gst,cgst,sgst,amt,disc,disamount,billamount,customerID,customername,custoemrphone,sever,kitchen,times,konumc) values (@Invoice,@Dates,@particulars,@quantity,@rate,@amount,'Swiggy',@modeas,@gst,@cgst,@sgst,@amt,@disc,@disamount,@billamount,@customerID,@customername,@custoemrphone,'SERVER',@kitchen,@times,@konumc);", myReportsCon);
                        myReportsCmd.Parameters.AddWithValue("@Invoice", SqlValue(textBox2));
                        myReportsCmd.Parameters.AddWithValue("@Dates", SqlValue(dateTimePicker1.Text));
                        myReportsCmd.Parameters.AddWithValue("@particulars", SqlValue(dataGridView2.Rows[acvc].Cells[1].Value));
                        myReportsCmd.Parameters.AddWithValue("@quantity", SqlValue(dataGridView2.Rows[acvc].Cells[3].Value));
                        myReportsCmd.Parameters.AddWithValue("@rate", SqlValue(dataGridView2.Rows[acvc].Cells[5].Value));
                        myReportsCmd.Parameters.AddWithValue("@amount", SqlValue(dataGridView2.Rows[acvc].Cells[6].Value));
                        myReportsCmd.Parameters.AddWithValue("@modeas", SqlValue(label40));
                        myReportsCmd.Parameters.AddWithValue("@gst", SqlValue(label50.Text));
                        myReportsCmd.Parameters.AddWithValue("@cgst", SqlValue(label51.Text));
                        myReportsCmd.Parameters.AddWithValue("@sgst", SqlValue(label53.Text));
                        myReportsCmd.Parameters.AddWithValue("@amt", SqlValue(label58));
                        myReportsCmd.Parameters.AddWithValue("@disc", SqlValue(label57));
                        myReportsCmd.Parameters.AddWithValue("@disamount", SqlValue(label59));
                        myReportsCmd.Parameters.AddWithValue("@billamount", SqlValue(label7.Text));
                        myReportsCmd.Parameters.AddWithValue("@customerID", SqlValue(label60));
                        myReportsCmd.Parameters.AddWithValue("@customername", SqlValue(label61));
                        myReportsCmd.Parameters.AddWithValue("@custoemrphone", SqlValue(label62));
                        myReportsCmd.Parameters.AddWithValue("@kitchen", SqlValue(dataGridView2.Rows[acvc].Cells[8].Value));
                        myReportsCmd.Parameters.AddWithValue("@times", SqlValue(label11.Text));
                        myReportsCmd.Parameters.AddWithValue("@konumc", SqlValue(koin));
                        try
                        {
                            myReportsCon.Open();
                            SqlDataReader myReportsReader = myReportsCmd.ExecuteReader();
                            while (myReportsReader.Read())
                            {
                            }
                            myReportsCon.Close();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok1");
                        }
                        myReportsCon.Close();
                    }
                }

                #region pos
                // Per-item day totals: for each order line, the itemwise row for that item name
                // and date text is looked up, then either created or increased.
                for (int acvd = 0; acvd < dataGridView2.Rows.Count; acvd++)
                {
                    SqlConnection itemwiseCon = new SqlConnection(@"Data Source=localhost\SQLEXPRESS; Initial Catalog=fc; User ID = sa; Password = YOUR_PASSWORD");
                    SqlCommand itemwiseCmd = new SqlCommand("select * from [fc].[dbo].[itemwise] where particulars = @particulars and Dates = @Dates;", itemwiseCon);
                    itemwiseCmd.Parameters.AddWithValue("@particulars", SqlValue(dataGridView2.Rows[acvd].Cells[1].Value));
                    itemwiseCmd.Parameters.AddWithValue("@Dates", SqlValue(dateTimePicker1.Text));

                    try
                    {
                        itemwiseCon.Open();
                        SqlDataReader itemwiserader = itemwiseCmd.ExecuteReader();
                        // If several rows match, the last one read supplies the four values. If
                        // none match, the fields keep what they held, which after any earlier pass
                        // is "0".
                        while (itemwiserader.Read())
                        {
                            rated = itemwiserader["swigyrate"].ToString();
                            qtys = itemwiserader["swigyqty"].ToString();
                            amtout = itemwiserader["swigyamt"].ToString();
                            tt1 = itemwiserader["tt"].ToString();
                        }

                    }
                    catch (Exception ex)
                    {

                        MessageBox.Show(ex.Message);
                    }
                    itemwiseCon.Close();


                    // tt1 stays "0" only when no row was read, so a row whose swigyqty is stored as
                    // "0" is updated like any other. The insert copies each channel's rate from items
                    // and sets only the Swiggy quantity and amount from this line. If no items row
                    // has that name, nothing is inserted.
                    if (tt1 == "0")
                    {
                        SqlConnection myitm = new SqlConnection(@"Data Source=localhost\SQLEXPRESS; Initial Catalog=fc; User ID = sa; Password = YOUR_PASSWORD");
                        SqlCommand mycmd = new SqlCommand("insert into [fc].[dbo].[itemwise] (Dates,particulars,takerate,takeqty,takeamt,dinerate,dineqty,dineamt,pickrate,pickqty,pickamt,swigyrate,swigyqty,swigyamt,zomrate,zomqty,zomamt,dineacrate,dineacqtys,dineacamt) select @Dates,Nameas,takeaway,'0','0',dineio,'0','0',pickup,'0','0',swiggy,@swigyqty,@swigyamt,zomato,'0','0',ac,'0','0' from [fc].[dbo].[items] where Nameas = @Nameas;", myitm);
                        mycmd.Parameters.AddWithValue("@Dates", SqlValue(dateTimePicker1.Text));
                        mycmd.Parameters.AddWithValue("@swigyqty", SqlValue(dataGridView2.Rows[acvd].Cells[3].Value));
                        mycmd.Parameters.AddWithValue("@swigyamt", SqlValue(dataGridView2.Rows[acvd].Cells[6].Value));
                        mycmd.Parameters.AddWithValue("@Nameas", SqlValue(dataGridView2.Rows[acvd].Cells[1].Value));
                        try
                        {
                            myitm.Open();
                            SqlDataReader myread = mycmd.ExecuteReader();
                            while (myread.Read())
                            {

                            }
                            myitm.Close();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok1");
                        }
                        myitm.Close();
                    }
                    else
                    {
                        // Quantity and amount are added as doubles and stored back as text.
                        // Example: a stored swigyqty of "3" plus a line quantity of 2 gives "5",
                        // and a stored swigyamt of "300" plus 200 gives "500".
                        string qtyas = (Convert.ToDouble(qtys) + Convert.ToDouble(dataGridView2.Rows[acvd].Cells[3].Value)).ToString();
                        string amtsh = (Convert.ToDouble(amtout) + Convert.ToDouble(dataGridView2.Rows[acvd].Cells[6].Value)).ToString();
                        SqlConnection myitm = new SqlConnection(@"Data Source=localhost\SQLEXPRESS; Initial Catalog=fc; User ID = sa; Password = YOUR_PASSWORD");
                        // The update targets the row by the tt value read above, not by item name
                        // and date.
                        SqlCommand mycmd = new SqlCommand("update [fc].[dbo].[itemwise] set swigyqty = @swigyqty ,swigyamt = @swigyamt where tt = @tt ; ", myitm);
                        mycmd.Parameters.AddWithValue("@swigyqty", SqlValue(qtyas));
                        mycmd.Parameters.AddWithValue("@swigyamt", SqlValue(amtsh));
                        mycmd.Parameters.AddWithValue("@tt", SqlValue(tt1));
                        try
                        {
                            myitm.Open();
                            SqlDataReader myread = mycmd.ExecuteReader();
                            while (myread.Read())
                            {

                            }
                            myitm.Close();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok2");
                        }
                        myitm.Close();
                    }
                    // The four fields are reset after each line, so the next line's check of tt1
                    // reflects only its own lookup.
                    rated = "0";
                    qtys = "0";
                    amtout = "0";
                    tt1 = "0";
                }
                // label41 and label42 start at "0", so when no modes row exists for this date and
                // mode, the sums below start from zero and the insert branch runs.
                label41 = "0";
                label42 = "0";
                SqlConnection billring = new SqlConnection(@"Data Source=localhost\SQLEXPRESS; Initial Catalog=fc; User ID = sa; Password = YOUR_PASSWORD");
                SqlCommand billcmd = new SqlCommand("select * from [fc].[dbo].[modes] where dates = @dates and modeas = @modeas;", billring);
                billcmd.Parameters.AddWithValue("@dates", SqlValue(dateTimePicker1.Text));
                billcmd.Parameters.AddWithValue("@modeas", SqlValue(label40));
                try
                {
                    billring.Open();
                    SqlDataReader billreader = billcmd.ExecuteReader();
                    // The bills, amount and tt of the matching row are kept. label43 is not reset
                    // first, and only the update branch, where a row was found, reads it.
                    while (billreader.Read())
                    {
                        label41 = billreader["bills"].ToString();
                        label42 = billreader["amount"].ToString();
                        label43 = billreader["tt"].ToString();

                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                billring.Close();
                // Example: a stored bills of "4" and amount of "1200" with label58 "246" give bs
                // "5" and bsa 1446. With no row they give "1" and 246.
                string bs = (Convert.ToInt32(label41) + 1).ToString();
                // The mode total adds label58, not the rounded label7 total that the bills row
                // stores.
                double bsa = Convert.ToDouble(label42) + Convert.ToDouble(label58);
                // Both conditions test label41 as it was read, so exactly one of the insert and
                // the update runs.
                if (label41 == "0")
                {
                    SqlConnection billrin = new SqlConnection(@"Data Source=localhost\SQLEXPRESS; Initial Catalog=fc; User ID = sa; Password = YOUR_PASSWORD");
                    SqlCommand billcm = new SqlCommand("insert into [fc].[dbo].[modes] (dates,modeas,bills,amount) values (@dates,@modeas,@bills,@amount);", billrin);
                    billcm.Parameters.AddWithValue("@dates", SqlValue(dateTimePicker1.Text));
                    billcm.Parameters.AddWithValue("@modeas", SqlValue(label40));
                    billcm.Parameters.AddWithValue("@bills", SqlValue(bs));
                    // bsa is a double, so SqlValue turns it into text using the current culture's
                    // number format.
                    billcm.Parameters.AddWithValue("@amount", SqlValue(bsa));
                    try
                    {
                        billrin.Open();
                        SqlDataReader billrea = billcm.ExecuteReader();
                        while (billrea.Read())
                        {

                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ok3");
                    }
                    billrin.Close();
                }
                if (label41 != "0")
                {

                    SqlConnection billrin = new SqlConnection(@"Data Source=localhost\SQLEXPRESS; Initial Catalog=fc; User ID = sa; Password = YOUR_PASSWORD");
                    // The modes row matched by tt gets the new bill count and the running amount.
                    SqlCommand billcm = new SqlCommand("update [fc].[dbo].[modes] set bills = @bills, amount = @amount where tt = @tt ", billrin);
                    billcm.Parameters.AddWithValue("@bills", SqlValue(bs));
                    billcm.Parameters.AddWithValue("@amount", SqlValue(bsa));
                    billcm.Parameters.AddWithValue("@tt", SqlValue(label43));
                    try
                    {
                        billrin.Open();
                        SqlDataReader billrea = billcm.ExecuteReader();
                        while (billrea.Read())
                        {

                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ok4");
                    }
                    billrin.Close();
                }


                // The order-line grid is cleared only after the per-line writes above, because
                // they all read its cells.
                dataGridView2.Rows.Clear();


                SqlConnection billsConnection = new SqlConnection(@"Data Source=localhost\SQLEXPRESS; Initial Catalog=fc; User ID = sa; Password = YOUR_PASSWORD");
                // One summary row per bill holds the invoice number, label58 as amount, label59 as
                // discount and the rounded label7 as total.
                SqlCommand billsCommand = new SqlCommand("insert into [fc].[dbo].[bills] (Dates,billno,amount,disc,total) values (@Dates,@billno,@amount,@disc,@total);", billsConnection);
                billsCommand.Parameters.AddWithValue("@Dates", SqlValue(dateTimePicker1.Text));
                billsCommand.Parameters.AddWithValue("@billno", SqlValue(textBox2));
                billsCommand.Parameters.AddWithValue("@amount", SqlValue(label58));
                billsCommand.Parameters.AddWithValue("@disc", SqlValue(label59));
                billsCommand.Parameters.AddWithValue("@total", SqlValue(label7.Text));
                try
                {
                    billsConnection.Open();
                    SqlDataReader billsReader = billsCommand.ExecuteReader();
                    while (billsReader.Read())
                    {

                    }
                }
                catch (Exception ex)
                {

                    MessageBox.Show(ex.Message, "ok5");
                }
                billsConnection.Close();

                // This removes each dataGridView5 row that equals an earlier row in every cell,
                // leaving one of each. Rows.Count is re-read on each pass, so the loop bounds
                // shrink as rows are removed. Example: rows A, B, A, A become A, B.
                for (int acve = 0; acve < dataGridView5.Rows.Count - 1; acve++)
                {
                    DataGridViewRow rowi = dataGridView5.Rows[acve];

                    // Compare with subsequent rows for duplicates
                    for (int acvf = acve + 1; acvf < dataGridView5.Rows.Count; acvf++)
                    {
                        DataGridViewRow rowe = dataGridView5.Rows[acvf];

                        // Check if all columns in the rows are equal
                        bool rowsAreEqual = true;
                        for (int acvg = 0; acvg < rowe.Cells.Count; acvg++)
                        {
                            // Value.Equals compares boxed cell values by type and value, so the
                            // string "1" and the integer 1 count as different.
                            if (!rowi.Cells[acvg].Value.Equals(rowe.Cells[acvg].Value))
                            {
                                rowsAreEqual = false;
                                break;
                            }
                        }

                        // If the rows are duplicates, remove them
                        if (rowsAreEqual)
                        {
                            dataGridView5.Rows.Remove(rowe);
                            // Stepping the index back re-checks the same position, because the row
                            // after the removed one has moved into it.
                            acvf--; // Adjust the loop index after removing a row
                        }
                    }
                }
                // When label65 is "on", a ticket is printed per distinct dataGridView5 row, and
                // the row's first cell names the kitchen.
                if (label65 == "on")
                {
                    for (int acvh = 0; acvh < dataGridView5.Rows.Count; acvh++)
                    {
                        SqlConnection myitemss = new SqlConnection(@"Data Source=localhost\SQLEXPRESS; Initial Catalog=fc; User ID = sa; Password = YOUR_PASSWORD");
                        SqlCommand myitemdd = new SqlCommand("select * from [fc].[dbo].[kit] where Nameas = @Nameas;", myitemss);
                        myitemdd.Parameters.AddWithValue("@Nameas", SqlValue(dataGridView5.Rows[acvh].Cells[0].Value));
                        try
                        {
                            myitemss.Open();
                            SqlDataReader myitemre = myitemdd.ExecuteReader();

                            // prits takes the printer of the last matching kit row. If no row
                            // matches, it keeps its earlier value.
                            while (myitemre.Read())
                            {
                                prits = myitemre["printer"].ToString();

                            }
                        }
                        catch (Exception ex)
                        {

                            MessageBox.Show(ex.Message);
                        }
                        myitemss.Close();
                        // A kitchen whose printer is "off" gets no ticket. Otherwise its printer
                        // name is passed to printer.SetDefaultPrinter before the report is sent.
                        if (prits != "off")
                        {
                            printer.SetDefaultPrinter(prits);

                            SqlConnection con = new SqlConnection(@"Data Source=localhost\SQLEXPRESS; Initial Catalog=fc; User ID = sa; Password = YOUR_PASSWORD");
                            // Only this bill's lines for this kitchen are loaded, matched by
                            // invoice number, date text, kitchen and the same dep literal used in
                            // the reports insert.
                            SqlDataAdapter sda1 = new SqlDataAdapter(" SELECT * FROM [fc].[dbo].[reports] where Invoice = @Invoice and Dates = @Dates and kitchen = @kitchen and dep = 'Swiggy';", con);
                            sda1.SelectCommand.Parameters.AddWithValue("@Invoice", SqlValue(textBox2));
                            sda1.SelectCommand.Parameters.AddWithValue("@Dates", SqlValue(dateTimePicker1.Text));
                            sda1.SelectCommand.Parameters.AddWithValue("@kitchen", SqlValue(dataGridView5.Rows[acvh].Cells[0].Value));
                            SqlDataAdapter sda2 = new SqlDataAdapter("SELECT * FROM [fc].[dbo].[settings];", con);
                            DataSet2 ds = new DataSet2();
                            // Fill opens and closes the connection itself when it is closed, so
                            // both tables are loaded before con.Open below.
                            sda1.Fill(ds, "DataTable1");
                            sda2.Fill(ds, "DataTable2");

                            try
                            {
                                con.Open();
                                // The names DataSet1 and DataSet2 must match the dataset names in
                                // the report definition. The settings table is supplied as the
                                // second source.
                                ReportDataSource rds1 = new ReportDataSource("DataSet1", ds.Tables[0]);
                                ReportDataSource rds2 = new ReportDataSource("DataSet2", ds.Tables[1]);
                                ReportParameterCollection repparam = new ReportParameterCollection();

                                // label3's text is passed as ReportParameter1. The reset at the
                                // end of the method hides label3 and sets its text to "*".
                                repparam.Add(new ReportParameter("ReportParameter1", label3.Text));

                                // A separate LocalReport is built from reportViewer3's embedded
                                // layout and printed, and nothing is added to reportViewer3's own
                                // report.
                                LocalReport localReport = new LocalReport()
                                {
                                    ReportEmbeddedResource = reportViewer3.LocalReport.ReportEmbeddedResource
                                };


                                localReport.DataSources.Add(rds2);
                                localReport.DataSources.Add(rds1);

                                localReport.SetParameters(repparam);
                                PrintToPrinter(localReport);
                                con.Close();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                            con.Close();
                        }


                    }
                }

                // The settings table supplies the receipt printer name (printer) and the layout
                // switch (image). With several rows, the last one read wins.
                SqlConnection mytes = new SqlConnection(@"Data Source=localhost\SQLEXPRESS; Initial Catalog=fc; User ID = sa; Password = YOUR_PASSWORD");
                SqlCommand mystes = new SqlCommand("SELECT * FROM [fc].[dbo].[settings];", mytes);
                try
                {
                    mytes.Open();
                    SqlDataReader myrer = mystes.ExecuteReader();
                    while (myrer.Read())
                    {
                        label37 = myrer["printer"].ToString();
                        label39 = myrer["image"].ToString();


                    }
                }
                catch (Exception ex)
                {

                    MessageBox.Show(ex.Message);
                }
                mytes.Close();
                // The receipt printer replaces any kitchen printer that was made the default
                // above.
                printer.SetDefaultPrinter(label37.ToString());

                // label39 "off" picks reportViewer1's layout and "on" picks reportViewer4's, while
                // any other value prints neither. The simple switch is checked separately, so when
                // it is "on" the reportViewer2 layout prints as well.
                if (label39 == "off")
                {
                    // peqty is parsed again on each pass and sets the number of copies; "0" prints
                    // none.
                    for (int acvi = 0; acvi < System.Convert.ToInt32(peqty); acvi++)
                    {
                        SqlConnection con = new SqlConnection(@"Data Source=localhost\SQLEXPRESS; Initial Catalog=fc; User ID = sa; Password = YOUR_PASSWORD");
                        SqlDataAdapter sda1 = new SqlDataAdapter(" SELECT * FROM [fc].[dbo].[reports] where Invoice = @Invoice and Dates = @Dates and dep = 'Swiggy';", con);
                        sda1.SelectCommand.Parameters.AddWithValue("@Invoice", SqlValue(textBox2));
                        sda1.SelectCommand.Parameters.AddWithValue("@Dates", SqlValue(dateTimePicker1.Text));
                        SqlDataAdapter sda2 = new SqlDataAdapter("SELECT * FROM [fc].[dbo].[settings];", con);
                        DataSet2 ds = new DataSet2();
                        sda1.Fill(ds, "DataTable1");
                        sda2.Fill(ds, "DataTable2");

                        try
                        {
                            con.Open();
                            ReportDataSource rds1 = new ReportDataSource("DataSet1", ds.Tables[0]);
                            ReportDataSource rds2 = new ReportDataSource("DataSet2", ds.Tables[1]);

                            LocalReport localReport = new LocalReport()
                            {
                                ReportEmbeddedResource = reportViewer1.LocalReport.ReportEmbeddedResource
                            };

                            localReport.DataSources.Add(rds2);
                            localReport.DataSources.Add(rds1);

                            PrintToPrinter(localReport);
                            // After each copy prints, reportViewer1 is re-bound to the same data
                            // and refreshed, so the screen shows this bill's receipt.
                            reportViewer1.LocalReport.DataSources.Clear();
                            reportViewer1.LocalReport.DataSources.Add(rds2);
                            reportViewer1.LocalReport.DataSources.Add(rds1);
                            reportViewer1.RefreshReport();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        con.Close();
                    }
                }
                // With simple set to "on", peqty copies of reportViewer2's layout are printed from
                // the same two tables.
                if (simple == "on")
                {
                    for (int acvj = 0; acvj < System.Convert.ToInt32(peqty); acvj++)
                    {
                        SqlConnection con = new SqlConnection(@"Data Source=localhost\SQLEXPRESS; Initial Catalog=fc; User ID = sa; Password = YOUR_PASSWORD");
                        SqlDataAdapter sda1 = new SqlDataAdapter(" SELECT * FROM [fc].[dbo].[reports] where Invoice = @Invoice and Dates = @Dates and dep = 'Swiggy';", con);
                        sda1.SelectCommand.Parameters.AddWithValue("@Invoice", SqlValue(textBox2));
                        sda1.SelectCommand.Parameters.AddWithValue("@Dates", SqlValue(dateTimePicker1.Text));
                        SqlDataAdapter sda2 = new SqlDataAdapter("SELECT * FROM [fc].[dbo].[settings];", con);
                        DataSet2 ds = new DataSet2();
                        sda1.Fill(ds, "DataTable1");
                        sda2.Fill(ds, "DataTable2");

                        try
                        {
                            con.Open();
                            ReportDataSource rds1 = new ReportDataSource("DataSet1", ds.Tables[0]);
                            ReportDataSource rds2 = new ReportDataSource("DataSet2", ds.Tables[1]);
                            LocalReport localReport = new LocalReport()
                            {
                                ReportEmbeddedResource = reportViewer2.LocalReport.ReportEmbeddedResource
                            };

                            localReport.DataSources.Add(rds2);
                            localReport.DataSources.Add(rds1);

                            PrintToPrinter(localReport);
                            con.Close();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        con.Close();
                    }
                }

                // This uses the same query and settings table as the other receipts, printed with
                // reportViewer4's layout.
                if (label39 == "on")
                {
                    for (int acvk = 0; acvk < System.Convert.ToInt32(peqty); acvk++)
                    {
                        SqlConnection con = new SqlConnection(@"Data Source=localhost\SQLEXPRESS; Initial Catalog=fc; User ID = sa; Password = YOUR_PASSWORD");
                        SqlDataAdapter sda1 = new SqlDataAdapter(" SELECT * FROM [fc].[dbo].[reports] where Invoice = @Invoice and Dates = @Dates and dep = 'Swiggy';", con);
                        sda1.SelectCommand.Parameters.AddWithValue("@Invoice", SqlValue(textBox2));
                        sda1.SelectCommand.Parameters.AddWithValue("@Dates", SqlValue(dateTimePicker1.Text));
                        SqlDataAdapter sda2 = new SqlDataAdapter("SELECT * FROM [fc].[dbo].[settings];", con);
                        DataSet2 ds = new DataSet2();
                        sda1.Fill(ds, "DataTable1");
                        sda2.Fill(ds, "DataTable2");

                        try
                        {
                            con.Open();

                            ReportDataSource rds1 = new ReportDataSource("DataSet1", ds.Tables[0]);
                            ReportDataSource rds2 = new ReportDataSource("DataSet2", ds.Tables[1]);


                            LocalReport localReport = new LocalReport()
                            {
                                ReportEmbeddedResource = reportViewer4.LocalReport.ReportEmbeddedResource
                            };


                            localReport.DataSources.Add(rds2);
                            localReport.DataSources.Add(rds1);

                            PrintToPrinter(localReport);
                            con.Close();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        con.Close();
                    }
                }
                #endregion
            }
            // This block runs after the no-items warning and after a saved bill, but not after a
            // failed invoice step. It sets the totals, tax and discount labels back to "0", hides
            // label3 and label5, and sets the mode back to "CASH".
            label3.Visible = false;
            label3.Text = "*";
            label38 = "0";
            label22.Text = "0";
            label20.Text = "0";
            label7.Text = "0";


            // label40 goes back to "CASH" as the mode for the next bill.
            label40 = "CASH";


            label5.Visible = false;


            label50.Text = "0";
            label51.Text = "0";
            label53.Text = "0";
            label57 = "0";
            label59 = "0";
            label58 = "0";


            // dataGridView5 is cleared here on every path that reaches this point, whereas
            // dataGridView2 is cleared only after a bill is saved.
            dataGridView5.Rows.Clear();
        }

        /// <summary>
        /// Turns any value into text for a query parameter. A null object gives an empty string and
        /// numbers use the current culture's format, so every parameter is sent as a string.
        /// </summary>
        private static string SqlValue(object value)
        {
            return Convert.ToString(value) ?? "";
        }

        /// <summary>
        /// Passes the report to Export with the flag set to true. All four print paths in the click
        /// handler call this method.
        /// </summary>
        public static void PrintToPrinter(LocalReport report)
        {
            Export(report, true);
        }
    }
}
