/*
 * Handles the checkout button. It restores the colours of controls highlighted for the current
 * order and, if the item count label is not "0", takes the next invoice number inside a
 * transaction. It then takes the next kitchen-order number, writes one reports row per line of
 * dataGridView2, adds to the daily per-item and per-payment-mode totals, and stores a bills row.
 * Last, it prints kitchen tickets and bill copies. The order matters: textBox2 and koin must be
 * set before any insert, and the reports rows must exist before printing, because every printout
 * reads them back from the database. The shared fields are cleared at the end for the next order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;

using System.Runtime.CompilerServices;
using System.Web;
using System.IO;
using System.Drawing.Printing;
using System.Runtime.Remoting.Lifetime;
using ZXing;
using ZXing.Common;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Newtonsoft.Json;
using System.Security.Policy;
using Microsoft.Reporting.WinForms;


using printer = valtanix.Form15.printer;
namespace valtanix
{
    public partial class Form16 : Form
    {

        
        /// <summary>
        /// Passes the report to Export with the flag set to true. Each printout in this file goes
        /// through here, right after printer.SetDefaultPrinter has chosen the target.
        /// </summary>
        public static void PrintToPrinter(LocalReport report)
        {


            Export(report, true);

        }



        private void guna2GradientButton2_Click(object sender, EventArgs e)
        {

            // An optional audible click, switched by the bepso field being exactly "on".
            if (bepso == "on")
            {
                System.Console.Beep();
            }


            // For each row in dataGridView1, any control in flowLayoutPanel2 whose Name equals
            // that row's first cell text gets its default colours back. This works as long as the
            // highlighted controls are named after the values in that cell. A row whose first cell
            // is null makes ToString throw here.
            for (int a = 0; a < dataGridView1.Rows.Count; a++)
            {

                foreach (Control ctrl in flowLayoutPanel2.Controls)
                {

                   
                    if (ctrl.Name == dataGridView1.Rows[a].Cells[0].Value.ToString())
                    {
                        ctrl.BackColor = SystemColors.Control;
                        ctrl.ForeColor = Color.Black;
                    }


                }


            }



            // The grid is emptied before the item count is checked, so it is cleared even when the
            // checkout stops at the next test.
            dataGridView1.Rows.Clear();


            // label22 holding "0" means no items were added. Only the message is shown, and
            // control falls through to the field reset at the end of the method.
            if (label22.Text == "0")
            {
                MessageBox.Show("Please Enter Items.", "Fenrarex FC", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }




            else
            {


                // label58 stays "0" until an amount is set elsewhere, so here it takes the
                // displayed bill total from label7. Math.Round uses banker's rounding by default,
                // so 12.5 becomes "12" and 13.5 becomes "14".
                if (label58 == "0")
                {

                    label58 = label7.Text;
                    label58 = Math.Round(Convert.ToDouble(label58)).ToString();

                }



                // When bicou is "on", invoice numbers run on from the highest invs in the whole
                // table. Otherwise the else branch numbers them per selected date, starting from 1
                // on each new date.
                if (bicou == "on")
                {

                    using (var connection = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD"))
                    {
                        connection.Open();

                        // The read of the highest number and the insert of the next one run in one
                        // transaction. If either fails, the rollback removes the half-done step.
                        SqlTransaction transaction = connection.BeginTransaction();

                        try
                        {
                            // invs is ordered as stored. For example, a top value of 41 gives
                            // textBox2 = "42".
                            SqlCommand command = new SqlCommand("SELECT TOP 1 invs FROM [fc].[dbo].[inv] ORDER BY invs DESC;", connection, transaction);
                            object lastInvoiceNumberObject = command.ExecuteScalar();

                            // ExecuteScalar returns null when the table has no rows. In that case
                            // numbering starts at "1".
                            if (lastInvoiceNumberObject != null)
                            {
                                int lastInvoiceNumber = Convert.ToInt32(lastInvoiceNumberObject);
                                int newInvoiceNumber = lastInvoiceNumber + 1;
                                // textBox2 now holds the invoice number as text. Each later insert
                                // and each report query uses this exact value as the Invoice or
                                // billno key.
                                textBox2 = newInvoiceNumber.ToString();

                                using (SqlCommand insertCommand = new SqlCommand("INSERT INTO [fc].[dbo].[inv] (invs, datesa) VALUES (@newInvoiceNumber, @datesa);", connection, transaction))
                                {
                                    // The date column stores dateTimePicker1.Text as it is shown.
                                    // The date-based lookups later in this method compare against
                                    // that same text.
                                    insertCommand.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
                                    insertCommand.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                    insertCommand.ExecuteNonQuery();
                                }
                            }
                            else
                            {
                                textBox2 = "1";

                                using (SqlCommand insertCommand = new SqlCommand("INSERT INTO [fc].[dbo].[inv] (invs, datesa) VALUES (@newInvoiceNumber, @datesa);", connection, transaction))
                                {
                                    insertCommand.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
                                    insertCommand.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                    insertCommand.ExecuteNonQuery();
                                }


                            }



                            transaction.Commit();

                        }
                        catch (Exception ex)
                        {

                            // A failure is shown and the checkout stops, so nothing is stored
                            // under a number that was not allocated.
                            transaction.Rollback();
                            Console.WriteLine(ex.Message);
                            MessageBox.Show(ex.Message);
                            // Clearing label58 makes the next attempt recompute the amount from
                            // label7 instead of keeping this run's value.
                            label58 = "0";
                            return;
                        }
                    }
                }



                else
                {


                    using (var connection = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD"))
                    {
                        connection.Open();

                        SqlTransaction transaction = connection.BeginTransaction();

                        try
                        {

                            // Style 103 in CONVERT reads text as day/month/year on both sides. So
                            // the stored datesa text and the picker text must both parse in that
                            // order, or the query fails and the catch below ends the checkout.
                            SqlCommand command = new SqlCommand("SELECT TOP 1 invs FROM [fc].[dbo].[inv] where CONVERT(datetime,datesa,103) = CONVERT(datetime,@datesa,103) ORDER BY invs DESC;", connection, transaction);
                            command.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                            object lastInvoiceNumberObject = command.ExecuteScalar();

                            // No row for this date gives a null result and the number restarts at
                            // "1". A date with highest invs 7 gives "8".
                            if (lastInvoiceNumberObject != null)
                            {
                                int lastInvoiceNumber = Convert.ToInt32(lastInvoiceNumberObject);
                                int newInvoiceNumber = lastInvoiceNumber + 1;
                                textBox2 = newInvoiceNumber.ToString();

                                using (SqlCommand insertCommand = new SqlCommand("INSERT INTO [fc].[dbo].[inv] (invs, datesa) VALUES (@newInvoiceNumber, @datesa);", connection, transaction))
                                {
                                    insertCommand.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
                                    insertCommand.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                    insertCommand.ExecuteNonQuery();
                                }
                            }
                            else
                            {
                                textBox2 = "1";

                                using (SqlCommand insertCommand = new SqlCommand("INSERT INTO [fc].[dbo].[inv] (invs, datesa) VALUES (@newInvoiceNumber, @datesa);", connection, transaction))
                                {
                                    insertCommand.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
                                    insertCommand.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                    insertCommand.ExecuteNonQuery();
                                }


                            }




                            transaction.Commit();

                        }
                        catch (Exception ex)
                        {

                            transaction.Rollback();
                            Console.WriteLine(ex.Message);
                            MessageBox.Show(ex.Message);
                            // As in the other branch, the amount is cleared so a retry recomputes
                            // it from label7.
                            label58 = "0";
                            return;
                        }
                    }

                }





                // The kitchen-order number is the highest kots plus one. If the table is empty, or
                // the read fails, koin keeps whatever value it held from an earlier checkout.
                SqlConnection connectionkot = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
                SqlCommand commandkot = new SqlCommand("select top 1 * from [fc].[dbo].[kotnum] order by kots desc;", connectionkot);
                try
                {
                    connectionkot.Open();
                    SqlDataReader readerkot = commandkot.ExecuteReader();

                    while (readerkot.Read())
                    {
                        int kbg = Convert.ToInt32(readerkot["kots"]);
                        // With a top kots of 19, koin becomes "20". The reader loop runs at most
                        // once because of TOP 1.
                        koin = (kbg + 1).ToString();


                    }


                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                connectionkot.Close();


                SqlConnection connectionkotz = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
                // Storing koin reserves it, so the next checkout reads it as the highest and moves
                // on by one. Any failure here is dropped without a message.
                SqlCommand commandsetz = new SqlCommand("insert into [fc].[dbo].[kotnum] (kots) values (@kots);", connectionkotz);
                // A null koin is written as an empty string rather than sent as a null parameter.
                commandsetz.Parameters.AddWithValue("@kots", koin ?? "");
                try
                {
                    connectionkotz.Open();
                    SqlDataReader readersetz = commandsetz.ExecuteReader();

                    while (readersetz.Read())
                    {

                    }
                }
                catch (Exception)
                {
                }
                connectionkotz.Close();


                // label7 is rounded in place, so the billamount and total values written below are
                // whole numbers. For example, 349.6 becomes "350".
                label7.Text = Math.Round(Convert.ToDouble(label7.Text)).ToString();


                // label63 set to "on" picks the insert that also stores a QR image. Any other
                // value uses the insert without the qrcode column.
                if (label63.Text == "on")
                {

                    for (int ab = 0; ab < dataGridView2.Rows.Count; ab++)
                    {


                        pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;

                        // qrdo is rebuilt for every row, but its inputs do not change inside the
                        // loop, so every row of this bill gets the same code.
                        qrdo = "";

                        // With no payee in qrtext2 (empty or a single space), the code only
                        // encodes label64's text.
                        if (qrtext2 == "" || qrtext2 == " ")
                        {
                            qrdo = label64;

                        }

                        else if (fixedupiamt == "on")
                        {
                            // When fixedupiamt is "on", the payment URI also carries the bill
                            // amount: pa is the payee from qrtext2, pn is label64, and am is
                            // label58. For example, an amount of "350" ends the text with
                            // "&am=350". Because + binds tighter than ??, the ?? applies to the
                            // whole joined string.
                            qrdo = "upi://pay?pa=" + qrtext2 + "&pn=" + label64 + "&am=" + label58 ?? "";
                        }

                        else
                        {
                            // Without a fixed amount, the URI has only the payee and name.
                            qrdo = "upi://pay?pa=" + qrtext2 + "&pn=" + label64 ?? "";
                        }


                        QRCoder.QRCodeGenerator qr = new QRCoder.QRCodeGenerator();
                        // Error-correction level Q lets a reader recover the code with roughly a
                        // quarter of it damaged.
                        QRCoder.QRCodeData dqr = qr.CreateQrCode(qrdo, QRCoder.QRCodeGenerator.ECCLevel.Q);
                        QRCoder.QRCode code = new QRCoder.QRCode(dqr);

                        // GetGraphic(5) draws each QR module as a 5-pixel square. The image is
                        // placed in pictureBox1 so it can be saved from there.
                        pictureBox1.Image = code.GetGraphic(5);

                        MemoryStream ms = new MemoryStream();

                        // The image is stored as JPEG bytes in the qrcode column through the @IMG
                        // parameter.
                        pictureBox1.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                        byte[] img = ms.ToArray();



                        SqlConnection conedt = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
                        // One reports row is written per grid line. Line-level values come from
                        // cell 1 (particulars), 3 (quantity), 5 (rate), 6 (amount) and 8
                        // (kitchen). The bill-level totals, customer fields, time and
                        // kitchen-order number repeat on each row. dep and sever are fixed
                        // literals; the print queries later filter on that same dep text.
                        SqlCommand cmddt = new SqlCommand("insert into [fc].[dbo].[reports] (Invoice,Dates,particulars,quantity,rate,amount,dep,modeas,gst,cgst,sgst,amt,disc,disamount,billamount,customerID,customername,custoemrphone,qrcode,sever,kitchen,times,konumc) " +

                                     "values (@Invoice,@Dates,@particulars,@quantity,@rate,@amount,'Zomato',@modeas,@gst,@cgst,@sgst,@amt,@disc,@disamount,@billamount,@customerID,@customername,@custoemrphone,@IMG,'SERVER',@kitchen,@times,@konumc);", conedt);


                        try
                        {
                            conedt.Open();
                            cmddt.Parameters.AddWithValue("@Invoice", textBox2 ?? "");
                            cmddt.Parameters.AddWithValue("@Dates", dateTimePicker1.Text);
                            cmddt.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[ab].Cells[1].Value));
                            cmddt.Parameters.AddWithValue("@quantity", Convert.ToString(dataGridView2.Rows[ab].Cells[3].Value));
                            cmddt.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[ab].Cells[5].Value));
                            cmddt.Parameters.AddWithValue("@amount", Convert.ToString(dataGridView2.Rows[ab].Cells[6].Value));
                            cmddt.Parameters.AddWithValue("@modeas", label40 ?? "");
                            cmddt.Parameters.AddWithValue("@gst", label50.Text);
                            cmddt.Parameters.AddWithValue("@cgst", label51.Text);
                            cmddt.Parameters.AddWithValue("@sgst", label53.Text);
                            cmddt.Parameters.AddWithValue("@amt", label58 ?? "");
                            cmddt.Parameters.AddWithValue("@disc", label57 ?? "");
                            cmddt.Parameters.AddWithValue("@disamount", label59 ?? "");
                            cmddt.Parameters.AddWithValue("@billamount", label7.Text);
                            cmddt.Parameters.AddWithValue("@customerID", label60 ?? "");
                            cmddt.Parameters.AddWithValue("@customername", label61 ?? "");
                            cmddt.Parameters.AddWithValue("@custoemrphone", label62 ?? "");
                            cmddt.Parameters.AddWithValue("@kitchen", Convert.ToString(dataGridView2.Rows[ab].Cells[8].Value));
                            cmddt.Parameters.AddWithValue("@times", label11.Text);
                            cmddt.Parameters.AddWithValue("@konumc", koin ?? "");
                            cmddt.Parameters.Add(new SqlParameter("@IMG", img));
                            // ExecuteReader runs the insert. The empty loop just drains a result
                            // set that the insert does not produce.
                            SqlDataReader readerdt = cmddt.ExecuteReader();
                            while (readerdt.Read())
                            {

                            }
                            conedt.Close();
                        }


                        catch (Exception ex)
                        {
                            // A failed row shows a message and the loop goes on to the next line,
                            // so a bill can end up with only some of its rows stored.
                            MessageBox.Show(ex.Message, "ok", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        conedt.Close();
                    }

                }
                else
                {

                    // Same row-per-line insert as above, without the qrcode column, used when
                    // label63 is not "on".
                    for (int ab = 0; ab < dataGridView2.Rows.Count; ab++)
                    {

                        SqlConnection conedt1 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
                        SqlCommand cmddt1 = new SqlCommand("insert into [fc].[dbo].[reports] (Invoice,Dates,particulars,quantity,rate,amount,dep,modeas,gst,cgst,sgst,amt,disc,disamount,billamount,customerID,customername,custoemrphone,sever,kitchen,times,konumc) " +

                                    "values (@Invoice,@Dates,@particulars,@quantity,@rate,@amount,'Zomato',@modeas,@gst,@cgst,@sgst,@amt,@disc,@disamount,@billamount,@customerID,@customername,@custoemrphone,'SERVER',@kitchen,@times,@konumc);", conedt1);





                        try
                        {
                            conedt1.Open();
                            cmddt1.Parameters.AddWithValue("@Invoice", textBox2 ?? "");
                            cmddt1.Parameters.AddWithValue("@Dates", dateTimePicker1.Text);
                            cmddt1.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[ab].Cells[1].Value));
                            cmddt1.Parameters.AddWithValue("@quantity", Convert.ToString(dataGridView2.Rows[ab].Cells[3].Value));
                            cmddt1.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[ab].Cells[5].Value));
                            cmddt1.Parameters.AddWithValue("@amount", Convert.ToString(dataGridView2.Rows[ab].Cells[6].Value));
                            cmddt1.Parameters.AddWithValue("@modeas", label40 ?? "");
                            cmddt1.Parameters.AddWithValue("@gst", label50.Text);
                            cmddt1.Parameters.AddWithValue("@cgst", label51.Text);
                            cmddt1.Parameters.AddWithValue("@sgst", label53.Text);
                            cmddt1.Parameters.AddWithValue("@amt", label58 ?? "");
                            cmddt1.Parameters.AddWithValue("@disc", label57 ?? "");
                            cmddt1.Parameters.AddWithValue("@disamount", label59 ?? "");
                            cmddt1.Parameters.AddWithValue("@billamount", label7.Text);
                            cmddt1.Parameters.AddWithValue("@customerID", label60 ?? "");
                            cmddt1.Parameters.AddWithValue("@customername", label61 ?? "");
                            cmddt1.Parameters.AddWithValue("@custoemrphone", label62 ?? "");
                            cmddt1.Parameters.AddWithValue("@kitchen", Convert.ToString(dataGridView2.Rows[ab].Cells[8].Value));
                            cmddt1.Parameters.AddWithValue("@times", label11.Text);
                            cmddt1.Parameters.AddWithValue("@konumc", koin ?? "");

                            SqlDataReader readerdt1 = cmddt1.ExecuteReader();
                            while (readerdt1.Read())
                            {

                            }
                            conedt1.Close();
                        }


                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok1");
                        }
                        conedt1.Close();
                    }
                }






                // Keeps one itemwise row per item per date. Only the zomqty and zomamt columns are
                // added to here. Unlike the invoice lookup, the match on Dates is plain text
                // equality with the picker text.
                for (int a = 0; a < dataGridView2.Rows.Count; a++)
                {


                    SqlConnection connectionda = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
                    SqlCommand commanda = new SqlCommand("select * from [fc].[dbo].[itemwise] where particulars = @particulars and Dates = @Dates;", connectionda);
                    commanda.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[a].Cells[1].Value));
                    commanda.Parameters.AddWithValue("@Dates", dateTimePicker1.Text);
                    bool rowFound = false;
                    try
                    {
                        connectionda.Open();
                        SqlDataReader readerda = commanda.ExecuteReader();

                        // If several rows match, the fields keep the values of the last one read.
                        // tt1 is the key later used for the update.
                        while (readerda.Read())
                        {
                            rated = readerda["zomrate"].ToString();
                            qtys = readerda["zomqty"].ToString();
                            amtout = readerda["zomamt"].ToString();

                            tt1 = readerda["tt"].ToString();
                            rowFound = true;

                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    connectionda.Close();

                    // qtys is reset to "0" after every item. When no itemwise row exists for this
                    // item and date, a row is inserted. A row whose zomqty is stored as "0" is
                    // updated like any other existing row.
                    if (!rowFound)
                    {

                        SqlConnection cone12itemwise = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
                        // INSERT ... SELECT copies each channel's rate from the items row whose
                        // Nameas equals this line's name. It sets the other channels' quantities
                        // and amounts to '0' and puts this line's quantity and amount in the zom
                        // columns. If no items row matches, nothing is inserted and no error is
                        // raised.
                        SqlCommand cmd1itemwise = new SqlCommand("insert into [fc].[dbo].[itemwise] (Dates,particulars,takerate,takeqty,takeamt,dinerate,dineqty,dineamt,pickrate,pickqty,pickamt,swigyrate,swigyqty,swigyamt,zomrate,zomqty,zomamt,dineacrate,dineacqtys,dineacamt) select @Dates,Nameas,takeaway,'0','0',dineio,'0','0',pickup,'0','0',swiggy,'0','0',zomato,@zomqty,@zomamt,ac,'0','0' from [fc].[dbo].[items] where Nameas = @Nameas;", cone12itemwise);
                        cmd1itemwise.Parameters.AddWithValue("@Dates", dateTimePicker1.Text);
                        cmd1itemwise.Parameters.AddWithValue("@zomqty", Convert.ToString(dataGridView2.Rows[a].Cells[3].Value));
                        cmd1itemwise.Parameters.AddWithValue("@zomamt", Convert.ToString(dataGridView2.Rows[a].Cells[6].Value));
                        cmd1itemwise.Parameters.AddWithValue("@Nameas", Convert.ToString(dataGridView2.Rows[a].Cells[1].Value));

                        try
                        {
                            cone12itemwise.Open();

                            SqlDataReader reader1itemwise = cmd1itemwise.ExecuteReader();
                            while (reader1itemwise.Read())
                            {

                            }
                            cone12itemwise.Close();
                        }


                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok1");
                        }

                        cone12itemwise.Close();
                    }



                    else
                    {
                        // This adds the line to the stored totals. For example, a stored zomqty of
                        // "3" plus a line quantity of 2 gives "5", and a stored zomamt of "150"
                        // plus 100 gives "250". These conversions sit outside any try, so
                        // non-numeric text would throw out of the handler.
                        string sum1 = (Convert.ToDouble(qtys) + Convert.ToDouble(dataGridView2.Rows[a].Cells[3].Value)).ToString();
                        string sum2 = (Convert.ToDouble(amtout) + Convert.ToDouble(dataGridView2.Rows[a].Cells[6].Value)).ToString();


                        SqlConnection cone13itemwise = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
                        // The update targets the single row found above through its tt key, not
                        // through the item name and date.
                        SqlCommand cmd13itemwise = new SqlCommand("update [fc].[dbo].[itemwise] set zomqty = @zomqty ,zomamt = @zomamt where tt = @tt ; ", cone13itemwise);
                        cmd13itemwise.Parameters.AddWithValue("@zomqty", sum1);
                        cmd13itemwise.Parameters.AddWithValue("@zomamt", sum2);
                        cmd13itemwise.Parameters.AddWithValue("@tt", tt1 ?? "");
                        try
                        {
                            cone13itemwise.Open();

                            SqlDataReader reader13itemwise = cmd13itemwise.ExecuteReader();
                            while (reader13itemwise.Read())
                            {

                            }
                            cone13itemwise.Close();
                        }


                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok2");
                        }

                        cone13itemwise.Close();

                    }


                    rated = "0";
                    qtys = "0";
                    amtout = "0";
                    tt1 = "0";
                }






                // Starting both at "0" means a mode with no row yet for this date works out to 1
                // bill and an amount equal to label58.
                label41 = "0";
                label42 = "0";

                SqlConnection cone52mode = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
                // Reads the running count and amount for this date and payment mode. label40 holds
                // the mode and is reset to "CASH" at the end of the method.
                SqlCommand cmd1mode = new SqlCommand("select * from [fc].[dbo].[modes] where dates = @dates and modeas = @modeas;", cone52mode);
                cmd1mode.Parameters.AddWithValue("@dates", dateTimePicker1.Text);
                cmd1mode.Parameters.AddWithValue("@modeas", label40 ?? "");
                try
                {
                    cone52mode.Open();
                    SqlDataReader reader1mode = cmd1mode.ExecuteReader();

                    while (reader1mode.Read())
                    {

                        label41 = reader1mode["bills"].ToString();
                        label42 = reader1mode["amount"].ToString();
                        label43 = reader1mode["tt"].ToString();

                    }


                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

                cone52mode.Close();

                // This adds the current bill to the mode totals. For example, bills "4", amount
                // "1200" and label58 "350" give label44 = "5" and label45 = 1550.
                string label44 = (Convert.ToInt32(label41) + 1).ToString();
                double label45 = Convert.ToDouble(label42) + Convert.ToDouble(label58);




                // A count of "0" means no row was found and a new one is inserted. A stored row
                // whose bills is "0" also goes this way.
                if (label41 == "0")
                {

                    SqlConnection cone5amount = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
                    SqlCommand cmd1amount = new SqlCommand("insert into [fc].[dbo].[modes] (dates,modeas,bills,amount) values (@dates,@modeas,@bills,@amount);", cone5amount);
                    cmd1amount.Parameters.AddWithValue("@dates", dateTimePicker1.Text);
                    cmd1amount.Parameters.AddWithValue("@modeas", label40 ?? "");
                    cmd1amount.Parameters.AddWithValue("@bills", label44);
                    cmd1amount.Parameters.AddWithValue("@amount", label45.ToString());


                    try
                    {
                        cone5amount.Open();

                        SqlDataReader reader1amount = cmd1amount.ExecuteReader();
                        while (reader1amount.Read())
                        {

                        }
                    }

                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ok3");
                    }

                    cone5amount.Close();
                }


                // label41 does not change between the two tests, so exactly one of the insert and
                // the update runs. The update finds the row through the tt key kept in label43.
                if (label41 != "0")
                {


                    SqlConnection cone6amount = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
                    SqlCommand cmd6amount = new SqlCommand("update [fc].[dbo].[modes] set bills = @bills, amount = @amount where tt = @tt ", cone6amount);
                    cmd6amount.Parameters.AddWithValue("@bills", label44);
                    cmd6amount.Parameters.AddWithValue("@amount", label45.ToString());
                    cmd6amount.Parameters.AddWithValue("@tt", label43 ?? "");
                    try
                    {
                        cone6amount.Open();

                        SqlDataReader reader6amount = cmd6amount.ExecuteReader();
                        while (reader6amount.Read())
                        {

                        }
                    }

                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ok4");
                    }

                    cone6amount.Close();
                }



                // The line grid is emptied here. All printing below reads the lines back from the
                // reports table by invoice number and date.
                dataGridView2.Rows.Clear();


                SqlConnection cone35bills = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
                // One bills row per checkout: amount is label58, disc is label59, and total is the
                // rounded label7.
                SqlCommand cmd35bills = new SqlCommand("insert into [fc].[dbo].[bills] (Dates,billno,amount,disc,total) values (@Dates,@billno,@amount,@disc,@total);", cone35bills);
                cmd35bills.Parameters.AddWithValue("@Dates", dateTimePicker1.Text);
                cmd35bills.Parameters.AddWithValue("@billno", textBox2 ?? "");
                cmd35bills.Parameters.AddWithValue("@amount", label58 ?? "");
                cmd35bills.Parameters.AddWithValue("@disc", label59 ?? "");
                cmd35bills.Parameters.AddWithValue("@total", label7.Text);

                try
                {
                    cone35bills.Open();

                    SqlDataReader reader35bills = cmd35bills.ExecuteReader();
                    while (reader35bills.Read())
                    {

                    }


                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "ok5");
                }
                cone35bills.Close();






                // Removes rows of dataGridView5 that match an earlier row in every cell, compared
                // with Equals, so each kitchen is printed at most once. For example, rows A, B, A
                // leave A, B. A null cell value in the earlier row makes Equals throw.
                for (int i = 0; i < dataGridView5.Rows.Count - 1; i++)
                {
                    DataGridViewRow thisRow = dataGridView5.Rows[i];

                    for (int j = i + 1; j < dataGridView5.Rows.Count; j++)
                    {
                        DataGridViewRow otherRow = dataGridView5.Rows[j];
                        bool identical = true;

                        for (int k = 0; k < otherRow.Cells.Count; k++)
                        {
                            if (!thisRow.Cells[k].Value.Equals(otherRow.Cells[k].Value))
                            {
                                identical = false;
                                break;
                            }
                        }

                        if (identical)
                        {
                            dataGridView5.Rows.Remove(otherRow);
                            j--; // Decrement the index to account for the removed row
                        }
                    }
                }



                // Kitchen tickets print only when label65 is "on". The first cell of each
                // remaining dataGridView5 row is used as the kitchen name.
                if (label65 == "on")
                {


                    for (int z = 0; z < dataGridView5.Rows.Count; z++)
                    {

                        SqlConnection connectiond = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
                        SqlCommand commandd = new SqlCommand("select * from [fc].[dbo].[kit] where Nameas = @Nameas;", connectiond);
                        commandd.Parameters.AddWithValue("@Nameas", Convert.ToString(dataGridView5.Rows[z].Cells[0].Value));
                        try
                        {
                            connectiond.Open();
                            SqlDataReader readerd = commandd.ExecuteReader();

                            while (readerd.Read())
                            {

                                // The kit table maps a kitchen name to a printer. If no row
                                // matches, prits keeps the printer found for the previous kitchen,
                                // or the value from an earlier checkout.
                                prits = readerd["printer"].ToString();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        connectiond.Close();






                        // A kitchen whose printer is "off" gets no ticket.
                        if (prits != "off")
                        {




                            // Switching the default printer first makes the ticket produced by
                            // PrintToPrinter go to this kitchen's printer.
                            printer.SetDefaultPrinter(prits);



                            SqlConnection cone = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");



                            // The ticket holds only this invoice's rows for this kitchen.
                            // DataTable2 gets the settings rows for header data. Fill opens and
                            // closes the connection itself when it is closed, so the data is
                            // loaded before the Open below.
                            SqlDataAdapter cmd = new SqlDataAdapter(" SELECT * FROM [fc].[dbo].[reports] where Invoice = @Invoice and Dates = @Dates and kitchen = @kitchen and dep = 'Zomato';", cone);
                            cmd.SelectCommand.Parameters.AddWithValue("@Invoice", textBox2 ?? "");
                            cmd.SelectCommand.Parameters.AddWithValue("@Dates", dateTimePicker1.Text);
                            cmd.SelectCommand.Parameters.AddWithValue("@kitchen", Convert.ToString(dataGridView5.Rows[z].Cells[0].Value));

                            SqlDataAdapter cmd1bills = new SqlDataAdapter("SELECT * FROM [fc].[dbo].[settings];", cone);


                            DataSet2 db = new DataSet2();
                            cmd.Fill(db, "DataTable1");
                            cmd1bills.Fill(db, "DataTable2");

                            try
                            {
                                cone.Open();



                                // The names "DataSet1" and "DataSet2" must match the dataset names
                                // in the embedded report definition, or rendering fails.
                                ReportDataSource ds = new ReportDataSource("DataSet1", db.Tables[0]);
                                ReportDataSource ds1 = new ReportDataSource("DataSet2", db.Tables[1]);


                                ReportParameterCollection parameters = new ReportParameterCollection();
                                // The embedded layout must declare ReportParameter1. It receives
                                // label3's text, which is reset to "*" at the end of the method.
                                parameters.Add(new ReportParameter("ReportParameter1", label3.Text));

                                // A fresh LocalReport borrows the layout set up on reportViewer3,
                                // so the ticket prints without the viewer being shown or changed.
                                LocalReport lrep = new LocalReport
                                {
                                    ReportEmbeddedResource = reportViewer3.LocalReport.ReportEmbeddedResource,
                                };
                                lrep.DataSources.Add(ds1);
                                lrep.DataSources.Add(ds);
                                lrep.SetParameters(parameters);

                                PrintToPrinter(lrep);







                                cone.Close();


                            }

                            catch (Exception ex)
                            {

                                MessageBox.Show(ex.Message);

                            }

                            cone.Close();

                        }
                    }

                }




                // The settings row gives the bill printer (printer) and a layout switch (image).
                // If several rows exist, the last one read wins.
                SqlConnection cone2 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
                SqlCommand cmd1 = new SqlCommand("SELECT * FROM [fc].[dbo].[settings];", cone2);
                try
                {
                    cone2.Open();
                    SqlDataReader reader1 = cmd1.ExecuteReader();

                    while (reader1.Read())
                    {

                        label37 = reader1["printer"].ToString();
                        label39 = reader1["image"].ToString();


                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                cone2.Close();


                // This sets the target printer for every bill copy that follows, and it replaces
                // any kitchen printer chosen above.
                printer.SetDefaultPrinter(label37.ToString());


                // image "off" prints with reportViewer1's layout and image "on" with
                // reportViewer4's. Any other value prints neither of these.
                if (label39 == "off")
                {

                    // peqty gives the number of copies. For example, "2" prints the bill twice,
                    // and "0" prints nothing.
                    for (int p = 0; p < Convert.ToInt32(peqty); p++)
                    {

                        SqlConnection cone = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");



                        // Bill copies read every reports row of this invoice and date, across all
                        // kitchens.
                        SqlDataAdapter cmd = new SqlDataAdapter(" SELECT * FROM [fc].[dbo].[reports] where Invoice = @Invoice and Dates = @Dates and dep = 'Zomato';", cone);
                        cmd.SelectCommand.Parameters.AddWithValue("@Invoice", textBox2 ?? "");
                        cmd.SelectCommand.Parameters.AddWithValue("@Dates", dateTimePicker1.Text);

                        SqlDataAdapter cmd1bills = new SqlDataAdapter("SELECT * FROM [fc].[dbo].[settings];", cone);


                        DataSet2 db = new DataSet2();
                        cmd.Fill(db, "DataTable1");
                        cmd1bills.Fill(db, "DataTable2");

                        try
                        {
                            cone.Open();



                            ReportDataSource ds = new ReportDataSource("DataSet1", db.Tables[0]);
                            ReportDataSource ds1 = new ReportDataSource("DataSet2", db.Tables[1]);







                            LocalReport lrep = new LocalReport
                            {
                                ReportEmbeddedResource = reportViewer1.LocalReport.ReportEmbeddedResource,
                            };
                            lrep.DataSources.Add(ds1);
                            lrep.DataSources.Add(ds);



                            PrintToPrinter(lrep);







                            // reportViewer1 is also given the same data and refreshed, so the
                            // on-screen view shows the bill just printed. Only this branch updates
                            // a viewer.
                            reportViewer1.LocalReport.DataSources.Clear();
                            reportViewer1.LocalReport.DataSources.Add(ds1);
                            reportViewer1.LocalReport.DataSources.Add(ds);
                            reportViewer1.RefreshReport();

                        }
                        catch (Exception ex)
                        {

                            MessageBox.Show(ex.Message);

                        }

                        cone.Close();



                    }





                }


                // simple set to "on" prints extra copies with reportViewer2's layout. This is in
                // addition to the image-based copies, not instead of them.
                if (simple == "on")
                {

                    for (int p = 0; p < Convert.ToInt32(peqty); p++)
                    {

                        SqlConnection cone44 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");



                        SqlDataAdapter cmd3 = new SqlDataAdapter(" SELECT * FROM [fc].[dbo].[reports] where Invoice = @Invoice and Dates = @Dates and dep = 'Zomato';", cone44);
                        cmd3.SelectCommand.Parameters.AddWithValue("@Invoice", textBox2 ?? "");
                        cmd3.SelectCommand.Parameters.AddWithValue("@Dates", dateTimePicker1.Text);

                        SqlDataAdapter cmd4bills = new SqlDataAdapter("SELECT * FROM [fc].[dbo].[settings];", cone44);


                        DataSet2 db1 = new DataSet2();
                        cmd3.Fill(db1, "DataTable1");
                        cmd4bills.Fill(db1, "DataTable2");

                        try
                        {
                            cone44.Open();



                            ReportDataSource ds3 = new ReportDataSource("DataSet1", db1.Tables[0]);
                            ReportDataSource ds4 = new ReportDataSource("DataSet2", db1.Tables[1]);





                            LocalReport lrep3 = new LocalReport
                            {
                                ReportEmbeddedResource = reportViewer2.LocalReport.ReportEmbeddedResource,
                            };
                            lrep3.DataSources.Add(ds4);
                            lrep3.DataSources.Add(ds3);

                            PrintToPrinter(lrep3);




                            cone44.Close();


                        }
                        catch (Exception ex)
                        {

                            MessageBox.Show(ex.Message);

                        }

                        cone44.Close();



                    }





                }



                // This uses the same data as the "off" branch, with the layout taken from
                // reportViewer4.
                if (label39 == "on")
                {

                    for (int p = 0; p < Convert.ToInt32(peqty); p++)
                    {

                        SqlConnection cone = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");



                        SqlDataAdapter cmd = new SqlDataAdapter(" SELECT * FROM [fc].[dbo].[reports] where Invoice = @Invoice and Dates = @Dates and dep = 'Zomato';", cone);
                        cmd.SelectCommand.Parameters.AddWithValue("@Invoice", textBox2 ?? "");
                        cmd.SelectCommand.Parameters.AddWithValue("@Dates", dateTimePicker1.Text);

                        SqlDataAdapter cmd1bills = new SqlDataAdapter("SELECT * FROM [fc].[dbo].[settings];", cone);


                        DataSet2 db = new DataSet2();
                        cmd.Fill(db, "DataTable1");
                        cmd1bills.Fill(db, "DataTable2");

                        try
                        {
                            cone.Open();



                            ReportDataSource ds = new ReportDataSource("DataSet1", db.Tables[0]);
                            ReportDataSource ds1 = new ReportDataSource("DataSet2", db.Tables[1]);







                            LocalReport lrep = new LocalReport
                            {
                                ReportEmbeddedResource = reportViewer4.LocalReport.ReportEmbeddedResource,
                            };
                            lrep.DataSources.Add(ds1);
                            lrep.DataSources.Add(ds);



                            PrintToPrinter(lrep);




                            cone.Close();

                        }
                        catch (Exception ex)
                        {

                            MessageBox.Show(ex.Message);

                        }

                        cone.Close();


                    }

                }
            }


            // Runs on both paths, including the no-items case. It clears the totals, discount and
            // amount fields, restores the default payment mode "CASH", and empties the kitchen
            // list so the next order starts clean.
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
            // label58 returns to "0", so the next checkout again takes its amount from label7 in
            // the step near the start.
            label58 = "0";
            dataGridView5.Rows.Clear();




        }

    }
}
