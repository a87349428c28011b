/*
 * Saves the bill on the form as a new invoice and prints it. The button handler picks the next
 * invoice number inside a transaction, advances the kotnum counter, and writes one reports row for
 * each line of dataGridView2, with a QR image when label63 is on. It then adds each line to the
 * per-day itemwise totals, adds the bill to the per-day totals for its mode, and stores a bills
 * row. After that it removes duplicate rows from dataGridView5 and prints kitchen slips and bill
 * copies, depending on the settings row and the form flags. The steps pass values through form
 * fields such as textBox2, koin, label58 and label41 to label43, so their order matters. The
 * keypad and Enter handlers share SelectedTextBox: focus sets it, and the keypad appends to it.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form15 : Form
    {
        /// <summary>
        /// Turns any value into text with Convert.ToString, so every parameter that passes through
        /// here reaches SQL Server as a string. A null object becomes an empty string, and so does
        /// a DBNull cell value, because DBNull converts to empty text.
        /// </summary>
        private static string ToSqlText(object value)
        {
            return Convert.ToString(value);
        }

        /// <summary>
        /// Runs the whole save in this order: reset the item buttons, check that the bill has
        /// items, assign the invoice number, bump kotnum, write the report lines, update itemwise
        /// and modes, insert the bills row, then print. Most steps open their own connection, and
        /// only the invoice-number step runs in a transaction. If that transaction fails, the
        /// method returns early and skips everything after it, including the field reset at the
        /// end.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // Sounds a beep only when the bepso field holds exactly "on"; any other value stays
            // silent.
            if (bepso == "on")
            {
                Console.Beep();
            }

            // Matches each row's first cell text against the Name of every control in
            // flowLayoutPanel2. Each control named after an item in the bill goes back to the
            // default colours, so this runs once for every pair of row and control.
            for (int x = 0; x < dataGridView1.Rows.Count; x++)
            {
                foreach (Control b in flowLayoutPanel2.Controls)
                {
                    if (b.Name == dataGridView1.Rows[x].Cells[0].Value.ToString())
                    {
                        b.BackColor = SystemColors.Control;
                        b.ForeColor = Color.Black;
                    }
                }
            }
            // The grid is cleared before the item-count check, so it is empty even when the
            // warning below is shown.
            dataGridView1.Rows.Clear();

            // A label22 text of "0" means no items were entered. The method then skips all saving
            // and printing and goes straight to the field reset at the end.
            if (label22.Text == "0")
            {
                MessageBox.Show("Please Enter Items.", "Fenrarex FC", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // A label58 of "0" means no amount has been set yet, so the amount is taken from
                // label7 and rounded to a whole number.
                if (label58 == "0")
                {
                    label58 = label7.Text;
                    // Math.Round rounds halves to even. For example, a label7 of "152.5" gives
                    // label58 "152", "153.5" gives "154", and "152.6" gives "153".
                    label58 = Math.Round(Convert.ToDouble(label58)).ToString();
                }

                // With bicou on, invoice numbers run on across all dates. Otherwise the branch
                // below numbers invoices separately for each date, starting again at 1.
                if (bicou == "on")
                {
                    using (SqlConnection connection = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD"))
                    {
                        connection.Open();

                        // The read of the highest number and the insert of the next one share this
                        // transaction, so either both are kept or neither is.
                        SqlTransaction transaction = connection.BeginTransaction();

                        try
                        {
                            // Sorting invs in descending order and taking the top row gives the
                            // highest invoice number stored.
                            using (SqlCommand command = new SqlCommand("SELECT TOP 1 invs FROM [fc].[dbo].[inv] ORDER BY invs DESC;", connection, transaction))
                            {
                                object value = command.ExecuteScalar();

                                // ExecuteScalar returns null when the table has no rows. In that
                                // case the first invoice becomes 1; otherwise it is the highest
                                // number plus one, for example 41 becomes 42.
                                if (value != null)
                                {
                                    int lastInvoiceNumber = Convert.ToInt32(value);
                                    // textBox2 holds the invoice number as text. Every later
                                    // insert and every report query filters on it, so it must be
                                    // set before any of them run.
                                    textBox2 = (lastInvoiceNumber + 1).ToString();

                                    using (SqlCommand insertCommand = new SqlCommand("INSERT INTO [fc].[dbo].[inv] (invs, datesa) VALUES (@newInvoiceNumber, @datesa);", connection, transaction))
                                    {
                                        insertCommand.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
                                        // The date is stored as the picker's display text, and the
                                        // later lookups compare against the same text.
                                        insertCommand.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                        insertCommand.ExecuteNonQuery();
                                    }
                                }
                                else
                                {
                                    textBox2 = 1.ToString();
                                    using (SqlCommand insertCommand = new SqlCommand("INSERT INTO [fc].[dbo].[inv] (invs, datesa) VALUES (@newInvoiceNumber, @datesa);", connection, transaction))
                                    {
                                        insertCommand.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
                                        insertCommand.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                        insertCommand.ExecuteNonQuery();
                                    }
                                }

                                // Commits after either branch has inserted its row, which makes
                                // the new invoice number lasting.
                                transaction.Commit();
                            }
                        }
                        catch (Exception ex)
                        {
                            // Undoes the insert and shows the error. label58 goes back to "0", so
                            // the next press takes the amount from label7 again. The return leaves
                            // dataGridView1 already cleared and the rest of the form untouched.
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
                    using (SqlConnection connection = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD"))
                    {
                        connection.Open();

                        SqlTransaction transaction = connection.BeginTransaction();

                        try
                        {
                            // CONVERT with style 103 reads both the stored text and the picker
                            // text as day/month/year. This turns the filter into a date
                            // comparison, and the highest invs is found only among that date's
                            // invoices.
                            using (SqlCommand command = new SqlCommand("SELECT TOP 1 invs FROM [fc].[dbo].[inv] where CONVERT(datetime,datesa,103) = CONVERT(datetime,@datesa,103) ORDER BY invs DESC;", connection, transaction))
                            {
                                command.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                object value = command.ExecuteScalar();

                                // When no invoice exists yet for the picked date, numbering for
                                // that date starts at 1; otherwise it continues from that date's
                                // highest number.
                                if (value != null)
                                {
                                    int lastInvoiceNumber = Convert.ToInt32(value);
                                    textBox2 = (lastInvoiceNumber + 1).ToString();

                                    using (SqlCommand insertCommand = new SqlCommand("INSERT INTO [fc].[dbo].[inv] (invs, datesa) VALUES (@newInvoiceNumber, @datesa);", connection, transaction))
                                    {
                                        insertCommand.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
                                        insertCommand.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                        insertCommand.ExecuteNonQuery();
                                    }
                                }
                                else
                                {
                                    textBox2 = 1.ToString();
                                    using (SqlCommand insertCommand = new SqlCommand("INSERT INTO [fc].[dbo].[inv] (invs, datesa) VALUES (@newInvoiceNumber, @datesa);", connection, transaction))
                                    {
                                        insertCommand.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
                                        insertCommand.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                        insertCommand.ExecuteNonQuery();
                                    }
                                }

                                transaction.Commit();
                            }
                        }
                        catch (Exception ex)
                        {
                            // Failure is handled as in the first branch: roll back, show the
                            // message, clear label58, and stop the method.
                            transaction.Rollback();
                            Console.WriteLine(ex.Message);
                            MessageBox.Show(ex.Message);
                            label58 = "0";
                            return;
                        }
                    }
                }

                // Reads the highest kots value and sets koin to one more than it. If the table has
                // no rows, the loop body never runs and koin keeps whatever it held before.
                var con4 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
                var cmd4 = new SqlCommand("select top 1 * from [fc].[dbo].[kotnum] order by kots desc;", con4);
                try
                {
                    con4.Open();
                    var rdr = cmd4.ExecuteReader();
                    while (rdr.Read())
                    {
                        int j = Convert.ToInt32(rdr["kots"]);
                        // If several rows came back, the last one read would decide koin. With TOP
                        // 1 there is at most one row.
                        koin = (j + 1).ToString();
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                con4.Close();

                // Stores koin as the new highest kots value, so the next bill reads it and goes
                // one higher. Any error in this step is caught and not shown.
                var con5 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
                var cmd5 = new SqlCommand("insert into [fc].[dbo].[kotnum] (kots) values (@kots);", con5);
                try
                {
                    con5.Open();
                    cmd5.Parameters.AddWithValue("@kots", ToSqlText(koin));
                    // ExecuteReader runs the INSERT, and the empty Read loop only drains a result
                    // set that is empty. The same pattern is used for every insert and update
                    // below.
                    var rdr = cmd5.ExecuteReader();

                    while (rdr.Read())
                    {

                    }
                }
                catch (Exception)
                {

                }
                con5.Close();

                // Rounds the displayed total the same way label58 was rounded. The rounded text is
                // stored as billamount and total below.
                label7.Text = Math.Round(Convert.ToDouble(label7.Text)).ToString();

                // With label63 on, each reports row also stores a QR image in the qrcode column;
                // otherwise the branch below inserts the same columns without it.
                if (label63.Text == "on")
                {
                    for (int o = 0; o < dataGridView2.Rows.Count; o++)
                    {
                        pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;

                        qrdo = "";
                        if (qrtext2 == "" || qrtext2 == " ")
                        {
                            qrdo = label64;
                        }
                        else if (fixedupiamt == "on")
                        {
                            qrdo = "upi://pay?pa=" + qrtext2 + "&pn=" + label64 + "&am=" + label58 ?? ""; //this part prepares the string to be qred
                        }
                        else
                        {
                            qrdo = "upi://pay?pa=" + qrtext2 + "&pn=" + label64 ?? ""; //this part prepares the string to be qred
                        }

                        // Builds the QR code with QRCoder at error-correction level Q and draws it
                        // at 5 pixels per module. qrdo depends only on form fields, so every row
                        // of one bill gets the same image.
                        QRCoder.QRCodeGenerator qrGenerator = new QRCoder.QRCodeGenerator();
                        QRCoder.QRCodeData qrCodeData = qrGenerator.CreateQrCode(qrdo, QRCoder.QRCodeGenerator.ECCLevel.Q);
                        QRCoder.QRCode qrCode = new QRCoder.QRCode(qrCodeData);
                        pictureBox1.Image = qrCode.GetGraphic(5);


                        // Saves the image as JPEG into memory. The resulting bytes become the @IMG
                        // parameter for the qrcode column.
                        MemoryStream ms = new MemoryStream();
                        pictureBox1.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                        byte[] picture_aray = ms.ToArray();

                        var con = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
                        // Inserts one reports row for each bill line, with fixed literals in dep
                        // and sever. Bill-level values such as the mode, the taxes, label58,
                        // label7 and the customer fields are repeated on every line's row.
                        var cmd = new SqlCommand("insert into [fc].[dbo].[reports] (Invoice,Dates,particulars,quantity,rate,amount,dep,modeas,gst,cgst,sgst,amt,disc,disamount,billamount,customerID,customername,custoemrphone,qrcode,sever,kitchen,times,konumc) values (@invoice,@dates,@particulars,@quantity,@rate,@amount,'Swiggy',@modeas,@gst,@cgst,@sgst,@amt,@disc,@disamount,@billamount,@customerID,@customername,@customerphone,@IMG,'SERVER',@kitchen,@times,@konumc);", con);
                        try
                        {
                            con.Open();
                            cmd.Parameters.Add(new SqlParameter("@IMG", picture_aray));
                            cmd.Parameters.AddWithValue("@invoice", ToSqlText(textBox2));
                            cmd.Parameters.AddWithValue("@dates", dateTimePicker1.Text);
                            // Reads the bill line's cells by index: 1 is the particulars, 3 the
                            // quantity, 5 the rate and 6 the amount. Cell 8 is read below for
                            // kitchen.
                            cmd.Parameters.AddWithValue("@particulars", ToSqlText(dataGridView2.Rows[o].Cells[1].Value));
                            cmd.Parameters.AddWithValue("@quantity", ToSqlText(dataGridView2.Rows[o].Cells[3].Value));
                            cmd.Parameters.AddWithValue("@rate", ToSqlText(dataGridView2.Rows[o].Cells[5].Value));
                            cmd.Parameters.AddWithValue("@amount", ToSqlText(dataGridView2.Rows[o].Cells[6].Value));
                            cmd.Parameters.AddWithValue("@modeas", ToSqlText(label40));
                            cmd.Parameters.AddWithValue("@gst", label50.Text);
                            cmd.Parameters.AddWithValue("@cgst", label51.Text);
                            cmd.Parameters.AddWithValue("@sgst", label53.Text);
                            cmd.Parameters.AddWithValue("@amt", ToSqlText(label58));
                            cmd.Parameters.AddWithValue("@disc", ToSqlText(label57));
                            cmd.Parameters.AddWithValue("@disamount", ToSqlText(label59));
                            cmd.Parameters.AddWithValue("@billamount", label7.Text);
                            cmd.Parameters.AddWithValue("@customerID", ToSqlText(label60));
                            cmd.Parameters.AddWithValue("@customername", ToSqlText(label61));
                            cmd.Parameters.AddWithValue("@customerphone", ToSqlText(label62));
                            cmd.Parameters.AddWithValue("@kitchen", ToSqlText(dataGridView2.Rows[o].Cells[8].Value));
                            cmd.Parameters.AddWithValue("@times", label11.Text);
                            cmd.Parameters.AddWithValue("@konumc", ToSqlText(koin));
                            // A failure on one line shows a warning and the loop carries on with
                            // the next line, so a bill can end up with only some of its rows
                            // stored.
                            var rdr = cmd.ExecuteReader();
                            while (rdr.Read())
                            {

                            }
                            con.Close();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        con.Close();
                    }
                }
                else
                {

                    // Same per-line insert as above, but without the qrcode column and without
                    // building any image.
                    for (int o = 0; o < dataGridView2.Rows.Count; o++)
                    {

                        var con = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
                        var cmd = new SqlCommand("insert into [fc].[dbo].[reports] (Invoice,Dates,particulars,quantity,rate,amount,dep,modeas,gst,cgst,sgst,amt,disc,disamount,billamount,customerID,customername,custoemrphone,sever,kitchen,times,konumc) values (@invoice,@dates,@particulars,@quantity,@rate,@amount,'Swiggy',@modeas,@gst,@cgst,@sgst,@amt,@disc,@disamount,@billamount,@customerID,@customername,@customerphone,'SERVER',@kitchen,@times,@konumc);", con);
                        try
                        {
                            con.Open();
                            cmd.Parameters.AddWithValue("@invoice", ToSqlText(textBox2));
                            cmd.Parameters.AddWithValue("@dates", dateTimePicker1.Text);
                            cmd.Parameters.AddWithValue("@particulars", ToSqlText(dataGridView2.Rows[o].Cells[1].Value));
                            cmd.Parameters.AddWithValue("@quantity", ToSqlText(dataGridView2.Rows[o].Cells[3].Value));
                            cmd.Parameters.AddWithValue("@rate", ToSqlText(dataGridView2.Rows[o].Cells[5].Value));
                            cmd.Parameters.AddWithValue("@amount", ToSqlText(dataGridView2.Rows[o].Cells[6].Value));
                            cmd.Parameters.AddWithValue("@modeas", ToSqlText(label40));
                            cmd.Parameters.AddWithValue("@gst", label50.Text);
                            cmd.Parameters.AddWithValue("@cgst", label51.Text);
                            cmd.Parameters.AddWithValue("@sgst", label53.Text);
                            cmd.Parameters.AddWithValue("@amt", ToSqlText(label58));
                            cmd.Parameters.AddWithValue("@disc", ToSqlText(label57));
                            cmd.Parameters.AddWithValue("@disamount", ToSqlText(label59));
                            cmd.Parameters.AddWithValue("@billamount", label7.Text);
                            cmd.Parameters.AddWithValue("@customerID", ToSqlText(label60));
                            cmd.Parameters.AddWithValue("@customername", ToSqlText(label61));
                            cmd.Parameters.AddWithValue("@customerphone", ToSqlText(label62));
                            cmd.Parameters.AddWithValue("@kitchen", ToSqlText(dataGridView2.Rows[o].Cells[8].Value));
                            cmd.Parameters.AddWithValue("@times", label11.Text);
                            cmd.Parameters.AddWithValue("@konumc", ToSqlText(koin));
                            var rdr = cmd.ExecuteReader();
                            while (rdr.Read())
                            {

                            }
                            con.Close();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok1");
                        }
                        con.Close();
                    }
                }

                // Adds each bill line to the per-item, per-date totals in itemwise: the lookup
                // finds the existing row, and then the line is either inserted or added on.
                for (int o = 0; o < dataGridView2.Rows.Count; o++)
                {
                    var con = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
                    tt1 = "0";
                    // Looks up the itemwise row for this item name and picker date. If more than
                    // one row matches, the values from the last one read are kept.
                    var cmd = new SqlCommand("select * from [fc].[dbo].[itemwise] where particulars = @particulars and Dates = @dates;", con);
                    try
                    {
                        con.Open();
                        cmd.Parameters.AddWithValue("@particulars", ToSqlText(dataGridView2.Rows[o].Cells[1].Value));
                        cmd.Parameters.AddWithValue("@dates", dateTimePicker1.Text);
                        var rdr = cmd.ExecuteReader();
                        while (rdr.Read())
                        {
                            rated = rdr["swigyrate"].ToString();
                            qtys = rdr["swigyqty"].ToString();
                            amtout = rdr["swigyamt"].ToString();
                            tt1 = rdr["tt"].ToString();
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    con.Close();



                    // tt1 is reset to "0" before every lookup, so "0" here means the lookup found no
                    // item-wise row for this item and date. In that case a new row is inserted
                    // instead of updated.
                    if (tt1 == "0")
                    {
                        var con1 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
                        // INSERT ... SELECT copies each channel's rate for the item from the items
                        // table and puts this line's quantity and amount into the swigy columns.
                        // Every other quantity and amount column starts at '0'. If no items row
                        // has a matching Nameas, nothing is inserted.
                        var cmd1 = new SqlCommand("insert into [fc].[dbo].[itemwise] (Dates,particulars,takerate,takeqty,takeamt,dinerate,dineqty,dineamt,pickrate,pickqty,pickamt,swigyrate,swigyqty,swigyamt,zomrate,zomqty,zomamt,dineacrate,dineacqtys,dineacamt) select @dates,Nameas,takeaway,'0','0',dineio,'0','0',pickup,'0','0',swiggy,@qty,@amt,zomato,'0','0',ac,'0','0' from [fc].[dbo].[items] where Nameas = @name;", con1);
                        try
                        {
                            con1.Open();
                            cmd1.Parameters.AddWithValue("@dates", dateTimePicker1.Text);
                            cmd1.Parameters.AddWithValue("@qty", ToSqlText(dataGridView2.Rows[o].Cells[3].Value));
                            cmd1.Parameters.AddWithValue("@amt", ToSqlText(dataGridView2.Rows[o].Cells[6].Value));
                            cmd1.Parameters.AddWithValue("@name", ToSqlText(dataGridView2.Rows[o].Cells[1].Value));
                            var rdr = cmd1.ExecuteReader();

                            while (rdr.Read())
                            {

                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok1");
                        }
                        con1.Close();
                    }
                    else
                    {
                        // Adds this line to the stored totals. For example, stored swigyqty "3"
                        // and swigyamt "300" plus a line of quantity 2 and amount 200 give "5" and
                        // "500".
                        string dat_qty9 = (Convert.ToDouble(qtys) + Convert.ToDouble(dataGridView2.Rows[o].Cells[3].Value)).ToString();
                        string dat_amt9 = (Convert.ToDouble(amtout) + Convert.ToDouble(dataGridView2.Rows[o].Cells[6].Value)).ToString();
                        var con1 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
                        // The update is keyed by the tt value read in the lookup, so it changes
                        // only the row that was found.
                        var cmd1 = new SqlCommand("update [fc].[dbo].[itemwise] set swigyqty = @qty ,swigyamt = @amt where tt = @tt ; ", con1);
                        try
                        {
                            con1.Open();
                            cmd1.Parameters.AddWithValue("@qty", dat_qty9);
                            cmd1.Parameters.AddWithValue("@amt", dat_amt9);
                            cmd1.Parameters.AddWithValue("@tt", ToSqlText(tt1));
                            var rdr = cmd1.ExecuteReader();
                            while (rdr.Read())
                            {

                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ok2");
                        }
                        con1.Close();

                    }
                    // This resets the lookup results so the next line's check at tt1 == "0"
                    // cannot see values left from this line.
                    rated = "0";
                    qtys = "0";
                    amtout = "0";
                    tt1 = "0";
                }




                // Both fields are set to "0" before the lookup, so if they are still "0"
                // afterwards, no modes row exists for this date and mode.
                label41 = "0";
                label42 = "0";


                var con2 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
                // Looks up the day's running totals for the payment mode in label40. The last
                // matching row read sets label41, label42 and label43.
                var cmd2 = new SqlCommand("select * from [fc].[dbo].[modes] where dates = @dates and modeas = @modeas;", con2);
                try
                {
                    con2.Open();
                    cmd2.Parameters.AddWithValue("@dates", dateTimePicker1.Text);
                    cmd2.Parameters.AddWithValue("@modeas", ToSqlText(label40));
                    var rdr = cmd2.ExecuteReader();
                    while (rdr.Read())
                    {
                        label41 = rdr["bills"].ToString();
                        label42 = rdr["amount"].ToString();
                        label43 = rdr["tt"].ToString();
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                con2.Close();

                // Adds this bill to the running totals. For example, bills "7" and amount "1500"
                // with label58 "250" give 8 and 1750. With no row found, they give 1 and 250.
                string dat_bills = (Convert.ToInt32(label41) + 1).ToString();
                double dat_amount = Convert.ToDouble(label42) + Convert.ToDouble(label58);
                // Inserts a new modes row when the lookup found none. label41 does not change
                // between the two checks, so exactly one of the insert and the update below runs.
                if (label41 == "0")
                {

                    var con3 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
                    var cmd3 = new SqlCommand("insert into [fc].[dbo].[modes] (dates,modeas,bills,amount) values (@dates,@modeas,@bills,@amount);", con3);
                    try
                    {
                        con3.Open();
                        cmd3.Parameters.AddWithValue("@dates", dateTimePicker1.Text);
                        cmd3.Parameters.AddWithValue("@modeas", ToSqlText(label40));
                        cmd3.Parameters.AddWithValue("@bills", dat_bills);
                        cmd3.Parameters.AddWithValue("@amount", dat_amount.ToString());
                        var rdr = cmd3.ExecuteReader();
                        while (rdr.Read())
                        {

                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ok3");
                    }
                    con3.Close();

                }
                if (label41 != "0")
                {
                    var con3 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
                    // Updates the existing row, identified by the tt value held in label43 from
                    // the lookup.
                    var cmd3 = new SqlCommand("update [fc].[dbo].[modes] set bills = @bills, amount = @amount where tt = @tt ", con3);
                    try
                    {
                        con3.Open();
                        cmd3.Parameters.AddWithValue("@bills", dat_bills);
                        cmd3.Parameters.AddWithValue("@amount", dat_amount.ToString());
                        cmd3.Parameters.AddWithValue("@tt", ToSqlText(label43));
                        var rdr = cmd3.ExecuteReader();
                        while (rdr.Read())
                        {

                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ok4");
                    }
                    con3.Close();
                }

                // Clears the bill lines only now, because every loop above reads dataGridView2 by
                // row index.
                dataGridView2.Rows.Clear();


                var con6 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
                // Records one bills row for the invoice. It holds the amount from label58, the
                // discount from label59 and the rounded total from label7.
                var cmd6 = new SqlCommand("insert into [fc].[dbo].[bills] (Dates,billno,amount,disc,total) values (@dates,@billno,@amount,@disc,@total);", con6);
                try
                {
                    con6.Open();
                    cmd6.Parameters.AddWithValue("@dates", dateTimePicker1.Text);
                    cmd6.Parameters.AddWithValue("@billno", ToSqlText(textBox2));
                    cmd6.Parameters.AddWithValue("@amount", ToSqlText(label58));
                    cmd6.Parameters.AddWithValue("@disc", ToSqlText(label59));
                    cmd6.Parameters.AddWithValue("@total", label7.Text);
                    var rdr = cmd6.ExecuteReader();
                    while (rdr.Read())
                    {

                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "ok5");
                }
                con6.Close();

                // Removes every later row whose cells all equal the current row's cells.
                // Rows.Count is read again on each pass, so the bounds shrink as rows go. For
                // example, rows A, B, A, A become A, B.
                for (int rowIndex = 0; rowIndex < dataGridView5.Rows.Count - 1; rowIndex++)
                {
                    DataGridViewRow currentRow = dataGridView5.Rows[rowIndex];

                    for (int compareRowIndex = rowIndex + 1; compareRowIndex < dataGridView5.Rows.Count; compareRowIndex++)
                    {
                        DataGridViewRow compareRow = dataGridView5.Rows[compareRowIndex];

                        bool isDuplicate = true;

                        for (int cellIndex = 0; cellIndex < compareRow.Cells.Count; cellIndex++)
                        {
                            if (!currentRow.Cells[cellIndex].Value.Equals(compareRow.Cells[cellIndex].Value))
                            {
                                isDuplicate = false;
                                break;
                            }
                        }

                        if (isDuplicate)
                        {
                            dataGridView5.Rows.Remove(compareRow);
                            // After a removal, the next row moves into the removed row's index.
                            // Stepping the index back makes sure that row is compared too.
                            compareRowIndex--;
                        }
                    }
                }

                // With label65 on, one slip is printed for each remaining row of dataGridView5,
                // using the name in its first cell to look up the printer.
                if (label65 == "on")
                {
                    for (int f = 0; f < dataGridView5.Rows.Count; f++)
                    {
                        var con = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
                        // Reads the printer for this name from the kit table. If no row matches,
                        // prits keeps the value from the previous row or the previous bill.
                        var cmd = new SqlCommand("select * from [fc].[dbo].[kit] where Nameas = @name;", con);
                        try
                        {
                            con.Open();
                            cmd.Parameters.AddWithValue("@name", ToSqlText(dataGridView5.Rows[f].Cells[0].Value));
                            var rdr = cmd.ExecuteReader();
                            while (rdr.Read())
                            {
                                prits = rdr["printer"].ToString();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        con.Close();

                        // A printer value of "off" skips this row. Any other value is made the
                        // system default printer before the slip is printed.
                        if (prits != "off")
                        {
                            printer.SetDefaultPrinter(prits);
                            SqlConnection con1 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
                            // Selects only this invoice's reports rows for the kitchen named in
                            // the row and the fixed dep literal, so each slip lists only that
                            // kitchen's lines.
                            SqlDataAdapter sda = new SqlDataAdapter(" SELECT * FROM [fc].[dbo].[reports] where Invoice = @invoice and Dates = @dates and kitchen = @kitchen and dep = 'Swiggy';", con1);
                            sda.SelectCommand.Parameters.AddWithValue("@invoice", ToSqlText(textBox2));
                            sda.SelectCommand.Parameters.AddWithValue("@dates", dateTimePicker1.Text);
                            sda.SelectCommand.Parameters.AddWithValue("@kitchen", ToSqlText(dataGridView5.Rows[f].Cells[0].Value));
                            SqlDataAdapter sda1 = new SqlDataAdapter("SELECT * FROM [fc].[dbo].[settings];", con1);
                            DataSet2 ds = new DataSet2();
                            // Fill opens and closes the connection by itself, so both tables are
                            // loaded before con1.Open is reached.
                            sda.Fill(ds, "DataTable1");
                            sda1.Fill(ds, "DataTable2");
                            try
                            {
                                con1.Open();
                                // The names "DataSet1" and "DataSet2" must match the dataset names
                                // in the report layout, or the report cannot bind its data.
                                ReportDataSource source1 = new ReportDataSource("DataSet1", ds.Tables[0]);
                                ReportDataSource source2 = new ReportDataSource("DataSet2", ds.Tables[1]);
                                ReportParameterCollection reportParameterCollection = new ReportParameterCollection();
                                reportParameterCollection.Add(new ReportParameter("ReportParameter1", label3.Text));
                                // A separate LocalReport takes reportViewer3's embedded layout, so
                                // the slip can be printed without changing what the viewer shows.
                                LocalReport source = new LocalReport()
                                {
                                    ReportEmbeddedResource = reportViewer3.LocalReport.ReportEmbeddedResource
                                };
                                source.DataSources.Add(source2);
                                source.DataSources.Add(source1);
                                source.SetParameters(reportParameterCollection);
                                // The parameters and both data sources must be attached before
                                // this call hands the report to PrintToPrinter.
                                PrintToPrinter(source);
                                con1.Close();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                            con1.Close();
                        }
                    }
                }

                //printing section

                var con7 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
                // Reads the bill printer and the image flag from settings. If there are several
                // rows, the last one read wins.
                var cmd7 = new SqlCommand("SELECT * FROM [fc].[dbo].[settings];", con7);
                try
                {
                    con7.Open();
                    var rdr = cmd7.ExecuteReader();
                    while (rdr.Read())
                    {
                        label37 = rdr["printer"].ToString();
                        label39 = rdr["image"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                con7.Close();

                // Makes the settings printer the default one, so every bill print below goes to it
                // instead of the last kitchen printer.
                printer.SetDefaultPrinter(label37.ToString());

                // With the image flag "off", the reportViewer1 layout is printed twice. Each pass
                // also reloads reportViewer1 with the same data, so the on-screen view matches the
                // printed bill.
                if (label39 == "off")
                {
                    for (int m = 0; m < 2; m++)
                    {
                        SqlConnection con = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
                        SqlDataAdapter sda = new SqlDataAdapter(" SELECT * FROM [fc].[dbo].[reports] where Invoice = @invoice and Dates = @dates and dep = 'Swiggy';", con);
                        sda.SelectCommand.Parameters.AddWithValue("@invoice", ToSqlText(textBox2));
                        sda.SelectCommand.Parameters.AddWithValue("@dates", dateTimePicker1.Text);
                        SqlDataAdapter sda1 = new SqlDataAdapter("SELECT * FROM [fc].[dbo].[settings];", con);
                        DataSet2 ds = new DataSet2();
                        sda.Fill(ds, "DataTable1");
                        sda1.Fill(ds, "DataTable2");
                        try
                        {
                            con.Open();
                            ReportDataSource source = new ReportDataSource("DataSet1", ds.Tables[0]);
                            ReportDataSource source1 = new ReportDataSource("DataSet2", ds.Tables[1]);
                            LocalReport source2 = new LocalReport()
                            {
                                ReportEmbeddedResource = reportViewer1.LocalReport.ReportEmbeddedResource
                            };
                            source2.DataSources.Add(source1);
                            source2.DataSources.Add(source);
                            PrintToPrinter(source2);
                            // Clears the viewer's old data sources first, so data from a previous
                            // pass or bill does not pile up.
                            reportViewer1.LocalReport.DataSources.Clear();
                            reportViewer1.LocalReport.DataSources.Add(source1);
                            reportViewer1.LocalReport.DataSources.Add(source);
                            reportViewer1.RefreshReport();

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        con.Close();
                    }
                }

                // The simple flag is checked on its own, apart from the image flag. When on, it
                // prints two more copies with the reportViewer2 layout, on top of any printed
                // above or below.
                if (simple == "on")
                {
                    for (int n = 0; n < 2; n++)
                    {
                        SqlConnection con = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
                        SqlDataAdapter sda = new SqlDataAdapter(" SELECT * FROM [fc].[dbo].[reports] where Invoice = @invoice and Dates = @dates and dep = 'Swiggy';", con);
                        sda.SelectCommand.Parameters.AddWithValue("@invoice", ToSqlText(textBox2));
                        sda.SelectCommand.Parameters.AddWithValue("@dates", dateTimePicker1.Text);
                        SqlDataAdapter sda1 = new SqlDataAdapter("SELECT * FROM [fc].[dbo].[settings];", con);
                        DataSet2 ds = new DataSet2();
                        sda.Fill(ds, "DataTable1");
                        sda1.Fill(ds, "DataTable2");
                        try
                        {
                            con.Open();
                            ReportDataSource source = new ReportDataSource("DataSet1", ds.Tables[0]);
                            ReportDataSource source1 = new ReportDataSource("DataSet2", ds.Tables[1]);
                            LocalReport source2 = new LocalReport()
                            {
                                ReportEmbeddedResource = reportViewer2.LocalReport.ReportEmbeddedResource
                            };
                            source2.DataSources.Add(source1);
                            source2.DataSources.Add(source);
                            PrintToPrinter(source2);
                            con.Close();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        con.Close();
                    }
                }

                // With the image flag "on", two copies are printed with the reportViewer4 layout.
                // A flag value that is neither "on" nor "off" prints neither of these two sets.
                if (label39 == "on")
                {
                    for (int n = 0; n < 2; n++)
                    {
                        SqlConnection con = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
                        SqlDataAdapter sda = new SqlDataAdapter(" SELECT * FROM [fc].[dbo].[reports] where Invoice = @invoice and Dates = @dates and dep = 'Swiggy';", con);
                        sda.SelectCommand.Parameters.AddWithValue("@invoice", ToSqlText(textBox2));
                        sda.SelectCommand.Parameters.AddWithValue("@dates", dateTimePicker1.Text);
                        SqlDataAdapter sda1 = new SqlDataAdapter("SELECT * FROM [fc].[dbo].[settings];", con);
                        DataSet2 ds = new DataSet2();
                        sda.Fill(ds, "DataTable1");
                        sda1.Fill(ds, "DataTable2");
                        try
                        {
                            con.Open();
                            ReportDataSource source = new ReportDataSource("DataSet1", ds.Tables[0]);
                            ReportDataSource source1 = new ReportDataSource("DataSet2", ds.Tables[1]);
                            LocalReport source2 = new LocalReport()
                            {
                                ReportEmbeddedResource = reportViewer4.LocalReport.ReportEmbeddedResource
                            };
                            source2.DataSources.Add(source1);
                            source2.DataSources.Add(source);
                            PrintToPrinter(source2);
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
            // Resets the bill fields for the next order. This runs after a normal save and after
            // the empty-bill warning, but not when an invoice-number transaction failed.
            label3.Visible = false;
            label3.Text = "*";
            label38 = "0";
            label22.Text = "0";
            label20.Text = "0";
            label7.Text = "0";
            // The payment mode goes back to "CASH", which the next bill's modes update will use
            // unless it is changed.
            label40 = "CASH";
            label5.Visible = false;
            label50.Text = "0";
            label51.Text = "0";
            label53.Text = "0";
            label57 = "0";
            label59 = "0";
            label58 = "0";
            // dataGridView5 is cleared last, after the kitchen slips that read it have been
            // printed.
            dataGridView5.Rows.Clear();
        }

        /// <summary>
        /// Appends "7" to the last text box that took focus and puts the caret after it. Nothing
        /// happens until one of the Enter handlers has set SelectedTextBox.
        /// </summary>
        private void guna2GradientButton25_Click(object sender, EventArgs e)
        {

            if (SelectedTextBox != null)
            {
                SelectedTextBox.Text += "7";
                // Focus is given back to the box because clicking the button took it away.
                SelectedTextBox.Focus();

                SelectedTextBox.DeselectAll(); // Deselect any selected text
                SelectedTextBox.SelectionStart = SelectedTextBox.Text.Length; // Set the selection start to the end of the text
            }
        }

        /// <summary>
        /// Highlights textBox4 and makes it the target for both SelectedTextBox and
        /// SelectedTextBox2. The as casts give null if the sender is not a TextBox.
        /// </summary>
        private void textBox4_Enter(object sender, EventArgs e)
        {
            textBox4.BackColor = Color.Yellow;

            this.SelectedTextBox = sender as System.Windows.Forms.TextBox;
            this.SelectedTextBox2 = sender as System.Windows.Forms.TextBox;
        }

        /// <summary>
        /// Only SelectedTextBox is set here, so SelectedTextBox2 keeps whatever box was set before,
        /// such as textBox4.
        /// </summary>
        private void textBox5_Enter(object sender, EventArgs e)
        {
            textBox5.BackColor = Color.Yellow;

            this.SelectedTextBox = sender as System.Windows.Forms.TextBox;
        }
    }
}
