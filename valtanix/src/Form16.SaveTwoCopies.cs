/*
 * Handles the save-and-print button for an order whose rows sit in dataGridView2. It first
 * allocates an invoice number in inv and a KOT number in kotnum. It then writes one reports row
 * per item, folds each item into its per-date itemwise totals, updates the modes row for the date
 * and payment mode, and adds a bills row. Those writes must come first, because the printing steps
 * read the order back from reports by invoice number and date. It then removes duplicate kitchen
 * names from dataGridView5, prints one ticket per kitchen whose printer is not "off", and prints
 * two copies of each enabled bill layout on the settings printer, before resetting the form
 * fields.
 */
using Guna.UI2.WinForms;
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

using printer = valtanix.Form15.printer;
namespace valtanix
{
    public partial class Form16 : Form
    {
        /// <summary>
        /// Runs the whole save-and-print sequence on one click. Each database step opens its own
        /// connection, and most steps show a message on failure and let the method go on, so later
        /// steps still run after an earlier one fails. Only a failure while allocating the invoice
        /// number stops the method.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // The beep only sounds when bepso is exactly the text "on"; any other value stays
            // silent.
            if (bepso == "on")
            {
                Console.Beep();
            }
            // Restores the default colours of the flowLayoutPanel2 controls whose Name matches the
            // first cell of a dataGridView1 row, checking each row against every control in the
            // panel. It has to run before dataGridView1 is cleared, since those row values are the
            // only link to the controls.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                foreach (Control control in flowLayoutPanel2.Controls)
                {
                    if (control.Name == dataGridView1.Rows[i].Cells[0].Value.ToString())
                    {

                        control.BackColor = System.Drawing.SystemColors.Control;
                        control.ForeColor = System.Drawing.Color.Black;

                    }
                }
            }
            // dataGridView1 is emptied whether or not the order goes ahead, including when the
            // warning below is shown.
            dataGridView1.Rows.Clear();
            // label22 holding "0" means the order has no items. Only the warning appears, nothing
            // is written or printed, and the method drops through to the field resets at its end.
            if (label22.Text == "0")
            {
                MessageBox.Show("Please Enter Items.", "Fenrarex FC", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {

                // When no amount was set earlier, label58 takes the total from label7, rounded to
                // a whole number. Math.Round rounds halves to even here, so "245.5" becomes "246"
                // and "244.5" becomes "244".
                if (label58 == "0")
                {
                    label58 = label7.Text;
                    label58 = Math.Round(Convert.ToDouble(label58)).ToString();
                }

                // With bicou set to "on", invoices are numbered across all dates, so if the
                // highest invs overall is 57 the new invoice is 58. Otherwise numbering restarts
                // per date: the first order on a date gets 1, and later ones follow the highest
                // number stored for that date.
                if (bicou == "on")
                {
                    using (SqlConnection connection = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>"))
                    {
                        connection.Open();
                        using (SqlTransaction transaction = connection.BeginTransaction())
                        {
                            try
                            {
                                // Query to find the maximum invoice number
                                SqlCommand command = new SqlCommand("SELECT TOP 1 invs FROM [fc].[dbo].[inv] ORDER BY invs DESC;", connection, transaction);
                                // ExecuteScalar returns null when inv has no rows, which sends
                                // control to the branch that starts numbering at 1.
                                object result = command.ExecuteScalar();

                                if (result != null)
                                {
                                    int currentInvoiceNumber = Convert.ToInt32(result);
                                    // textBox2 carries the invoice number as text into every later
                                    // insert and into the report queries, so it must be set before
                                    // anything else is written.
                                    textBox2 = (currentInvoiceNumber + 1).ToString();

                                    // Insert the new record with the new invoice number
                                    SqlCommand insertCommand = new SqlCommand("INSERT INTO [fc].[dbo].[inv] (invs, datesa) VALUES (@newInvoiceNumber, @datesa);", connection, transaction);
                                    insertCommand.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
                                    insertCommand.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                    // The read and this insert share one transaction, so the
                                    // number that was read and the row that claims it are
                                    // committed together.
                                    insertCommand.ExecuteNonQuery();
                                }
                                else
                                {
                                    textBox2 = "1";
                                    SqlCommand insertCommand = new SqlCommand("INSERT INTO [fc].[dbo].[inv] (invs, datesa) VALUES (@newInvoiceNumber, @datesa);", connection, transaction);
                                    insertCommand.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
                                    insertCommand.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                    insertCommand.ExecuteNonQuery();
                                }

                                // Commit is reached only when both commands succeeded; an
                                // exception from either one goes to the catch, which rolls back.
                                transaction.Commit();
                            }
                            catch (Exception e1)
                            {
                                // A failure is shown and the order stops, so nothing is stored
                                // under a number that was not allocated.
                                transaction.Rollback();
                                Console.WriteLine(e1.Message);
                                MessageBox.Show(e1.Message);
                                // label58 goes back to "0" so the next click recomputes the amount
                                // from label7. The return also skips the field resets at the end
                                // of the method, so the order's labels and dataGridView2 rows stay
                                // as they were for another try.
                                label58 = "0";
                                return;
                            }
                        }
                    }
                }
                else
                {
                    using (SqlConnection connection = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>"))
                    {
                        connection.Open();
                        using (SqlTransaction transaction = connection.BeginTransaction())
                        {
                            try
                            {
                                // Style 103 in CONVERT reads both the stored datesa text and the
                                // picker text as day/month/year. Rows therefore match by calendar
                                // date rather than by identical text, and the highest invs for
                                // that date is taken.
                                SqlCommand command = new SqlCommand("SELECT TOP 1 invs FROM [fc].[dbo].[inv] where CONVERT(datetime,datesa,103) = CONVERT(datetime,@datesa,103) ORDER BY invs DESC;", connection, transaction);
                                command.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                object result = command.ExecuteScalar();

                                // A null result means no invoice exists yet for this date, so the
                                // new number is 1; if the highest for the date is 12, the new one
                                // is 13.
                                if (result != null)
                                {
                                    int currentInvoiceNumber = Convert.ToInt32(result);
                                    textBox2 = (currentInvoiceNumber + 1).ToString();
                                    SqlCommand insertCommand = new SqlCommand("INSERT INTO [fc].[dbo].[inv] (invs, datesa) VALUES (@newInvoiceNumber, @datesa);", connection, transaction);
                                    insertCommand.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
                                    insertCommand.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                    insertCommand.ExecuteNonQuery();
                                }
                                else
                                {
                                    textBox2 = "1";
                                    SqlCommand insertCommand = new SqlCommand("INSERT INTO [fc].[dbo].[inv] (invs, datesa) VALUES (@newInvoiceNumber, @datesa);", connection, transaction);
                                    insertCommand.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
                                    insertCommand.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
                                    insertCommand.ExecuteNonQuery();
                                }

                                transaction.Commit();
                            }
                            catch (Exception e1)
                            {
                                transaction.Rollback();
                                Console.WriteLine(e1.Message);
                                MessageBox.Show(e1.Message);
                                // As in the other branch, the amount is reset and the method
                                // returns without saving the order.
                                label58 = "0";
                                return;
                            }
                        }
                    }
                }

                // Reads the highest KOT number and sets koin to one more, so 14 gives "15". When
                // kotnum is empty the loop body never runs and koin keeps whatever value it
                // already held; a read error is shown and also leaves koin unchanged.
                SqlConnection kotConnection = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");
                SqlCommand kotCommand = new SqlCommand("select top 1 * from [fc].[dbo].[kotnum] order by kots desc;", kotConnection);
                try
                {
                    kotConnection.Open();
                    SqlDataReader reader1 = kotCommand.ExecuteReader();
                    while (reader1.Read())
                    {
                        int kotno = Convert.ToInt32(reader1["kots"]);
                        koin = (kotno + 1).ToString();
                    }

                }
                catch (Exception er22)
                {
                    MessageBox.Show(er22.Message);
                }

                kotConnection.Close();

                SqlConnection kotInsertConnection = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");
                SqlCommand kotInsertCommand = new SqlCommand("insert into [fc].[dbo].[kotnum] (kots) values (@v0);", kotInsertConnection);
                // koin is stored as a new kots row whatever the read above produced. An error in
                // this insert is ignored and the method goes on.
                AddQueryValues(kotInsertCommand, koin);

                try
                {
                    kotInsertConnection.Open();
                    // The insert runs through ExecuteReader, and the empty do-while only drains
                    // the reader. Its body runs once before the first Read, which does nothing.
                    // The same pattern follows every later insert and update.
                    SqlDataReader reader = kotInsertCommand.ExecuteReader();
                    do
                    {
                    } while (reader.Read());
                }
                catch (Exception)
                {
                }
                kotInsertConnection.Close();



                // label7 is rounded to a whole number before it is stored as billamount and as the
                // bills total. Halves round to even, so "199.5" becomes "200" and "198.5" becomes
                // "198".
                label7.Text = Math.Round(Convert.ToDouble(label7.Text)).ToString();





                // With label63.Text set to "on", a QR image is added to each reports row;
                // otherwise the insert in the else branch leaves out the qrcode column.
                if (label63.Text == "on")
                {
                    for (int i = 0; i < dataGridView2.Rows.Count; i++)
                    {
                        pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
                        qrdo = "";
                        if (qrtext2 == "" || qrtext2 == " ")
                        {
                            qrdo = label64;
                        }
                        else
                        {
                            if (fixedupiamt == "on")
                            {
                                qrdo = "upi://pay?pa=" + qrtext2 + "&pn=" + label64 + "&am=" + label58 ?? "";
                            }
                            else
                            {
                                qrdo = "upi://pay?pa=" + qrtext2 + "&pn=" + label64 ?? "";
                            }

                        }
                        // The same text is encoded for every item row of the order. The code uses
                        // error correction level Q, and GetGraphic(5) draws each module 5 pixels
                        // wide.
                        var qrGenerator = new QRCoder.QRCodeGenerator();
                        var qrCodeData = qrGenerator.CreateQrCode(qrdo, QRCoder.QRCodeGenerator.ECCLevel.Q);
                        var qrCode = new QRCoder.QRCode(qrCodeData);
                        // The image passes through pictureBox1 and is then encoded as JPEG into a
                        // memory stream; the resulting bytes become the @IMG parameter.
                        pictureBox1.Image = qrCode.GetGraphic(5);
                        MemoryStream ms = new MemoryStream();
                        pictureBox1.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                        byte[] img1 = ms.ToArray();

                        SqlConnection a1 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");
                        // One reports row is written per item. AddQueryValues numbers its
                        // arguments in order, so the list below must follow this @v order:
                        // invoice, date, item cells 1, 3, 5 and 6, label40 as modeas, the three
                        // tax labels, label58 as amt, label57, label59, label7 as billamount, the
                        // three customer labels, cell 8 as kitchen, label11 as times and koin as
                        // konumc. dep and sever are fixed text, and the bill-level totals repeat
                        // on every item row.
                        SqlCommand b1 = new SqlCommand("insert into [fc].[dbo].[reports] (Invoice,Dates,particulars,quantity,rate,amount,dep,modeas,gst,cgst,sgst,amt,disc,disamount,billamount,customerID,customername,custoemrphone,qrcode,sever,kitchen,times,konumc) values (@v0,@v1,@v2,@v3,@v4,@v5,'Zomato',@v6,@v7,@v8,@v9,@v10,@v11,@v12,@v13,@v14,@v15,@v16,@IMG,'SERVER',@v17,@v18,@v19);", a1);
                        AddQueryValues(b1, textBox2, dateTimePicker1.Text, dataGridView2.Rows[i].Cells[1].Value, dataGridView2.Rows[i].Cells[3].Value, dataGridView2.Rows[i].Cells[5].Value, dataGridView2.Rows[i].Cells[6].Value, label40, label50.Text, label51.Text, label53.Text, label58, label57, label59, label7.Text, label60, label61, label62, dataGridView2.Rows[i].Cells[8].Value, label11.Text, koin);

                        try
                        {
                            a1.Open();
                            // @IMG is added directly because AddQueryValues turns every value into
                            // a string, and the image has to stay a byte array.
                            b1.Parameters.Add(new SqlParameter("@IMG", img1));
                            SqlDataReader readers1 = b1.ExecuteReader();
                            do
                            {
                            } while (readers1.Read());

                            a1.Close();
                        }
                        catch (Exception ers)
                        {
                            // A failed row shows a warning, and the loop moves on to the next
                            // item.
                            MessageBox.Show(ers.Message, "ok", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        a1.Close();
                    }
                }
                else
                {
                    for (int i = 0; i < dataGridView2.Rows.Count; i++)
                    {
                        SqlConnection a1 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");
                        // This uses the same row layout as the QR branch but without the qrcode
                        // column, so the @v numbering and the argument list are identical.
                        SqlCommand b1 = new SqlCommand("insert into [fc].[dbo].[reports] (Invoice,Dates,particulars,quantity,rate,amount,dep,modeas,gst,cgst,sgst,amt,disc,disamount,billamount,customerID,customername,custoemrphone,sever,kitchen,times,konumc) values (@v0,@v1,@v2,@v3,@v4,@v5,'Zomato',@v6,@v7,@v8,@v9,@v10,@v11,@v12,@v13,@v14,@v15,@v16,'SERVER',@v17,@v18,@v19);", a1);
                        AddQueryValues(b1, textBox2, dateTimePicker1.Text, dataGridView2.Rows[i].Cells[1].Value, dataGridView2.Rows[i].Cells[3].Value, dataGridView2.Rows[i].Cells[5].Value, dataGridView2.Rows[i].Cells[6].Value, label40, label50.Text, label51.Text, label53.Text, label58, label57, label59, label7.Text, label60, label61, label62, dataGridView2.Rows[i].Cells[8].Value, label11.Text, koin);

                        try
                        {
                            a1.Open();
                            SqlDataReader readers1 = b1.ExecuteReader();
                            do
                            {
                            } while (readers1.Read());

                            a1.Close();
                        }
                        catch (Exception er22)
                        {
                            MessageBox.Show(er22.Message, "ok1");
                        }
                        a1.Close();
                    }
                }
                // Keeps a running per-date total for each item in itemwise. Rows are found by
                // exact particulars and Dates text. tt1 ends as the key of the last matching row,
                // or stays "0" when none matches.
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    tt1 = "0";
                    SqlConnection a5 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");
                    SqlCommand b5 = new SqlCommand("select * from [fc].[dbo].[itemwise] where particulars = @v0 and Dates = @v1;", a5);
                    AddQueryValues(b5, dataGridView2.Rows[i].Cells[1].Value, dateTimePicker1.Text);

                    try
                    {
                        a5.Open();
                        SqlDataReader reader5 = b5.ExecuteReader();
                        while (reader5.Read())
                        {

                            rated = reader5["zomrate"].ToString();
                            // qtys and amtout keep the stored quantity and amount for the update
                            // branch below.
                            qtys = reader5["zomqty"].ToString();
                            amtout = reader5["zomamt"].ToString();
                            tt1 = reader5["tt"].ToString();

                        }
                    }
                    catch (Exception ers)
                    {
                        MessageBox.Show(ers.Message);
                    }
                    a5.Close();



                    // When no itemwise row exists yet, a new one is built from the items row whose
                    // Nameas equals the item name. It copies each channel's rate and puts this
                    // item's quantity and amount in zomqty and zomamt, while the other quantities
                    // and amounts start at '0'. If items has no such name, the insert-select adds
                    // no row.
                    if (tt1 == "0")
                    {
                        SqlConnection p34 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");
                        SqlCommand p35 = new SqlCommand("insert into [fc].[dbo].[itemwise] (Dates,particulars,takerate,takeqty,takeamt,dinerate,dineqty,dineamt,pickrate,pickqty,pickamt,swigyrate,swigyqty,swigyamt,zomrate,zomqty,zomamt,dineacrate,dineacqtys,dineacamt) select @v0,Nameas,takeaway,'0','0',dineio,'0','0',pickup,'0','0',swiggy,'0','0',zomato,@v1,@v2,ac,'0','0' from [fc].[dbo].[items] where Nameas = @v3;", p34);
                        AddQueryValues(p35, dateTimePicker1.Text, dataGridView2.Rows[i].Cells[3].Value, dataGridView2.Rows[i].Cells[6].Value, dataGridView2.Rows[i].Cells[1].Value);
                        try
                        {
                            p34.Open();
                            SqlDataReader p36 = p35.ExecuteReader();
                            do
                            {
                            } while (p36.Read());

                            p34.Close();
                        }
                        catch (Exception ers)
                        {
                            MessageBox.Show(ers.Message, "ok1");
                        }
                        p34.Close();
                    }
                    else
                    {
                        // An existing row is updated by adding this line to it: a stored zomqty of
                        // 3 plus a quantity of 2 gives 5, and a stored zomamt of 300 plus an
                        // amount of 200 gives 500. Only these two columns change, and the row is
                        // picked by its tt key.
                        String qq = (Convert.ToDouble(qtys) + Convert.ToDouble(dataGridView2.Rows[i].Cells[3].Value)).ToString();
                        String aa = (Convert.ToDouble(amtout) + Convert.ToDouble(dataGridView2.Rows[i].Cells[6].Value)).ToString();

                        SqlConnection qw3 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");
                        SqlCommand qw4 = new SqlCommand("update [fc].[dbo].[itemwise] set zomqty = @v0 ,zomamt = @v1 where tt = @v2 ; ", qw3);
                        AddQueryValues(qw4, qq, aa, tt1);
                        try
                        {
                            qw3.Open();
                            SqlDataReader qw5 = qw4.ExecuteReader();
                            do
                            {
                            } while (qw5.Read());

                            qw3.Close();
                        }
                        catch (Exception ers)
                        {
                            MessageBox.Show(ers.Message, "ok2");
                        }
                        qw3.Close();
                    }
                    // Resetting these four fields after each item makes tt1 "0" mean that no
                    // itemwise row was read for the next item. That sends the next item to the
                    // insert branch.
                    rated = "0";
                    qtys = "0";
                    amtout = "0";
                    tt1 = "0";
                }
                // label41 and label42 start at "0" so that, when no modes row exists for this date
                // and payment mode, the counts below begin from zero and the insert branch is
                // taken.
                label41 = "0";
                label42 = "0";

                SqlConnection a4 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");
                // modes is looked up by date and payment mode (label40). The query reads bills,
                // amount and the tt key of the last matching row, and that key goes to label43 for
                // the update.
                SqlCommand b4 = new SqlCommand("select * from [fc].[dbo].[modes] where dates = @v0 and modeas = @v1;", a4);
                AddQueryValues(b4, dateTimePicker1.Text, label40);

                try
                {
                    a4.Open();
                    SqlDataReader reader4 = b4.ExecuteReader();
                    while (reader4.Read())
                    {
                        label41 = reader4["bills"].ToString();
                        label42 = reader4["amount"].ToString();
                        label43 = reader4["tt"].ToString();

                    }
                }
                catch (Exception ers)
                {
                    MessageBox.Show(ers.Message);
                }
                a4.Close();





                // h is the bill count plus one, and j is the stored amount plus this order's
                // label58. For example, 4 bills totalling 1000 and an order amount of 246 give h
                // "5" and j 1246. For a new row this yields 1 and the order amount.
                string h = (Convert.ToInt32(label41) + 1).ToString();
                double j = Convert.ToDouble(label42) + Convert.ToDouble(label58);

                // The two checks on label41 exclude each other, so exactly one of the insert or
                // the update runs.
                if (label41 == "0")
                {
                    SqlConnection p22 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");
                    SqlCommand p23 = new SqlCommand("insert into [fc].[dbo].[modes] (dates,modeas,bills,amount) values (@v0,@v1,@v2,@v3);", p22);
                    AddQueryValues(p23, dateTimePicker1.Text, label40, h, j);
                    try
                    {
                        p22.Open();
                        SqlDataReader p24 = p23.ExecuteReader();
                        do
                        {
                        } while (p24.Read());

                    }
                    catch (Exception ers)
                    {
                        MessageBox.Show(ers.Message, "ok3");
                    }
                    p22.Close();
                }
                if (label41 != "0")
                {
                    SqlConnection box1 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");
                    // The update targets the row by the tt key read into label43.
                    SqlCommand box2 = new SqlCommand("update [fc].[dbo].[modes] set bills = @v0, amount = @v1 where tt = @v2 ", box1);
                    AddQueryValues(box2, h, j, label43);
                    try
                    {
                        box1.Open();
                        SqlDataReader reader123 = box2.ExecuteReader();
                        do
                        {
                        } while (reader123.Read());
                    }
                    catch (Exception ers2)
                    {
                        MessageBox.Show(ers2.Message, "ok4");
                    }
                    box1.Close();
                }







                // dataGridView2 is cleared only after every per-item write above has read its
                // rows.
                dataGridView2.Rows.Clear();
                SqlConnection p16 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");
                // bills gets one row per order, under the same invoice number and date: label58 as
                // amount, label59 as disc and the rounded label7 as total.
                SqlCommand p26 = new SqlCommand("insert into [fc].[dbo].[bills] (Dates,billno,amount,disc,total) values (@v0,@v1,@v2,@v3,@v4);", p16);
                AddQueryValues(p26, dateTimePicker1.Text, textBox2, label58, label59, label7.Text);
                try
                {
                    p16.Open();
                    SqlDataReader pp26 = p26.ExecuteReader();
                    do
                    {
                    } while (pp26.Read());

                }
                catch (Exception ers)
                {
                    MessageBox.Show(ers.Message, "ok5");
                }
                p16.Close();


                // Removes rows of dataGridView5 that equal an earlier row in every cell, so each
                // kitchen gets one ticket. After a removal p steps back because the next row has
                // shifted into index p; rows A, B, A, A therefore become A, B.
                for (int o = 0; o < dataGridView5.Rows.Count - 1; o++)
                {
                    DataGridViewRow row1 = dataGridView5.Rows[o];
                    for (int p = o + 1; p < dataGridView5.Rows.Count; p++)
                    {
                        DataGridViewRow row2 = dataGridView5.Rows[p];
                        bool isEqual = true;
                        for (int c = 0; c < row2.Cells.Count; c++)
                        {
                            if (!row1.Cells[c].Value.Equals(row2.Cells[c].Value))
                            {
                                isEqual = false;
                                break;
                            }
                        }
                        if (isEqual)
                        {
                            dataGridView5.Rows.Remove(row2);
                            p--;
                        }
                    }
                }

                // With label65 set to "on", kitchen tickets are printed. For each kitchen name in
                // the first cell, the kit table supplies a printer name. If several rows match,
                // the last one read wins; if none match, prits keeps its value from the previous
                // kitchen or order.
                if (label65 == "on")
                {
                    for (int a = 0; a < dataGridView5.Rows.Count; a++)
                    {

                        SqlConnection p24 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");
                        SqlCommand p25 = new SqlCommand("select * from [fc].[dbo].[kit] where Nameas = @v0;", p24);
                        AddQueryValues(p25, dataGridView5.Rows[a].Cells[0].Value);

                        try
                        {
                            p24.Open();
                            SqlDataReader kitReader = p25.ExecuteReader();
                            while (kitReader.Read())
                            {

                                prits = kitReader["printer"].ToString();



                            }

                        }
                        catch (Exception er22)
                        {
                            MessageBox.Show(er22.Message);
                        }

                        p24.Close();




                        // A printer named "off" skips that kitchen. Otherwise that printer becomes
                        // the default, and the ticket lists only this invoice's reports rows for
                        // this kitchen with the fixed dep text.
                        if (prits != "off")
                        {
                            printer.SetDefaultPrinter(prits);
                            SqlConnection conn = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");
                            SqlDataAdapter adapter = new SqlDataAdapter(" SELECT * FROM [fc].[dbo].[reports] where Invoice = @v0 and Dates = @v1 and kitchen = @v2 and dep = 'Zomato';", conn);
                            AddQueryValues(adapter.SelectCommand, textBox2, dateTimePicker1.Text, dataGridView5.Rows[a].Cells[0].Value);
                            SqlDataAdapter adapterQ = new SqlDataAdapter("SELECT * FROM [fc].[dbo].[settings];", conn);
                            // Both adapters fill the typed DataSet2 before the connection is
                            // opened, since SqlDataAdapter.Fill opens and closes a closed
                            // connection by itself.
                            DataSet2 ds = new DataSet2();

                            adapter.Fill(ds, "DataTable1");
                            adapterQ.Fill(ds, "DataTable2");
                            try
                            {
                                conn.Open();
                                // Each ticket gets a fresh LocalReport that reuses the layout
                                // embedded in reportViewer3. It takes the data sources under the
                                // names DataSet1 and DataSet2 and passes label3.Text as
                                // ReportParameter1.
                                ReportDataSource dataSource = new ReportDataSource("DataSet1", ds.Tables[0]);
                                ReportDataSource dataSource1 = new ReportDataSource("DataSet2", ds.Tables[1]);

                                ReportParameterCollection reportParameters = new ReportParameterCollection();

                                reportParameters.Add(new ReportParameter("ReportParameter1", label3.Text));

                                LocalReport rptLocalReport = new LocalReport();

                                rptLocalReport.ReportEmbeddedResource = reportViewer3.LocalReport.ReportEmbeddedResource;
                                rptLocalReport.DataSources.Add(dataSource1);
                                rptLocalReport.DataSources.Add(dataSource);
                                rptLocalReport.SetParameters(reportParameters);

                                PrintToPrinter(rptLocalReport);
                                conn.Close();
                            }
                            catch (Exception er)
                            {
                                MessageBox.Show(er.Message);
                            }

                            conn.Close();
                        }

                    }
                }

                // The settings table supplies the bill printer and the image flag; if it has
                // several rows, the last one read wins.
                SqlConnection d3 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");
                SqlCommand d4 = new SqlCommand("SELECT * FROM [fc].[dbo].[settings];", d3);

                try
                {
                    d3.Open();
                    SqlDataReader reader4 = d4.ExecuteReader();
                    while (reader4.Read())
                    {
                        label37 = reader4["printer"].ToString();
                        label39 = reader4["image"].ToString();

                    }
                }
                catch (Exception ers)
                {
                    MessageBox.Show(ers.Message);
                }
                d3.Close();

                // The default printer is switched from any kitchen printer to the bill printer
                // before the bill copies print.
                printer.SetDefaultPrinter(label37.ToString());







                // Bill layouts are picked by independent flags: label39 "off" prints two copies
                // with the reportViewer1 layout, simple "on" prints two with reportViewer2, and
                // label39 "on" prints two with reportViewer4. With simple on, four copies print in
                // total. When label39 is neither "on" nor "off", only the simple copies can print.
                if (label39 == "off")
                {

                    for (int a = 0; a < 2; a++)
                    {

                        SqlConnection conn = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");
                        // With no kitchen filter, the bill lists every reports row of this invoice
                        // and date.
                        SqlDataAdapter adapter = new SqlDataAdapter(" SELECT * FROM [fc].[dbo].[reports] where Invoice = @v0 and Dates = @v1 and dep = 'Zomato';", conn);
                        AddQueryValues(adapter.SelectCommand, textBox2, dateTimePicker1.Text);
                        SqlDataAdapter adapterQ = new SqlDataAdapter("SELECT * FROM [fc].[dbo].[settings];", conn);
                        DataSet2 ds = new DataSet2();

                        adapter.Fill(ds, "DataTable1");
                        adapterQ.Fill(ds, "DataTable2");
                        try
                        {
                            conn.Open();
                            ReportDataSource dataSource = new ReportDataSource("DataSet1", ds.Tables[0]);
                            ReportDataSource dataSource1 = new ReportDataSource("DataSet2", ds.Tables[1]);

                            LocalReport rptLocalReport = new LocalReport();

                            rptLocalReport.ReportEmbeddedResource = reportViewer1.LocalReport.ReportEmbeddedResource;
                            rptLocalReport.DataSources.Add(dataSource1);
                            rptLocalReport.DataSources.Add(dataSource);
                            PrintToPrinter(rptLocalReport);
                            // Only this layout is also shown on screen: reportViewer1 gets the
                            // same two sources and is refreshed on each pass.
                            reportViewer1.LocalReport.DataSources.Clear();
                            reportViewer1.LocalReport.DataSources.Add(dataSource1);
                            reportViewer1.LocalReport.DataSources.Add(dataSource);
                            this.reportViewer1.RefreshReport();
                        }
                        catch (Exception ers)
                        {
                            MessageBox.Show(ers.Message);
                        }

                        conn.Close();
                    }
                }
                // The simple layout runs the same two-copy loop with the layout embedded in
                // reportViewer2.
                if (simple == "on")
                {

                    for (int a = 0; a < 2; a++)
                    {

                        SqlConnection conn = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");
                        SqlDataAdapter adapter = new SqlDataAdapter(" SELECT * FROM [fc].[dbo].[reports] where Invoice = @v0 and Dates = @v1 and dep = 'Zomato';", conn);
                        AddQueryValues(adapter.SelectCommand, textBox2, dateTimePicker1.Text);
                        SqlDataAdapter adapterQ = new SqlDataAdapter("SELECT * FROM [fc].[dbo].[settings];", conn);
                        DataSet2 ds = new DataSet2();

                        adapter.Fill(ds, "DataTable1");
                        adapterQ.Fill(ds, "DataTable2");
                        try
                        {
                            conn.Open();
                            ReportDataSource dataSource = new ReportDataSource("DataSet1", ds.Tables[0]);
                            ReportDataSource dataSource1 = new ReportDataSource("DataSet2", ds.Tables[1]);

                            LocalReport rptLocalReport = new LocalReport();

                            rptLocalReport.ReportEmbeddedResource = reportViewer2.LocalReport.ReportEmbeddedResource;
                            rptLocalReport.DataSources.Add(dataSource1);
                            rptLocalReport.DataSources.Add(dataSource);
                            PrintToPrinter(rptLocalReport);

                            conn.Close();
                        }
                        catch (Exception ers)
                        {
                            MessageBox.Show(ers.Message);
                        }

                        conn.Close();
                    }


                }
                // The image layout runs the same two-copy loop with the layout embedded in
                // reportViewer4.
                if (label39 == "on")
                {

                    for (int a = 0; a < 2; a++)
                    {

                        SqlConnection conn = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");
                        SqlDataAdapter adapter = new SqlDataAdapter(" SELECT * FROM [fc].[dbo].[reports] where Invoice = @v0 and Dates = @v1 and dep = 'Zomato';", conn);
                        AddQueryValues(adapter.SelectCommand, textBox2, dateTimePicker1.Text);
                        SqlDataAdapter adapterQ = new SqlDataAdapter("SELECT * FROM [fc].[dbo].[settings];", conn);
                        DataSet2 ds = new DataSet2();

                        adapter.Fill(ds, "DataTable1");
                        adapterQ.Fill(ds, "DataTable2");
                        try
                        {
                            conn.Open();
                            ReportDataSource dataSource = new ReportDataSource("DataSet1", ds.Tables[0]);
                            ReportDataSource dataSource1 = new ReportDataSource("DataSet2", ds.Tables[1]);

                            LocalReport rptLocalReport = new LocalReport();

                            rptLocalReport.ReportEmbeddedResource = reportViewer4.LocalReport.ReportEmbeddedResource;
                            rptLocalReport.DataSources.Add(dataSource1);
                            rptLocalReport.DataSources.Add(dataSource);
                            PrintToPrinter(rptLocalReport);

                            conn.Close();
                        }
                        catch (Exception ers)
                        {
                            MessageBox.Show(ers.Message);
                        }

                        conn.Close();
                    }


                }

            }

            // These resets run after a completed save and after the empty-order warning, but not
            // after an invoice-number failure, which returns earlier. The payment mode goes back
            // to "CASH" and the totals to "0".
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
            // dataGridView5 is cleared here so the next order's kitchen list starts empty.
            dataGridView5.Rows.Clear();
        }

        /// <summary>
        /// Keypad button: appends "7" to the text box last chosen as SelectedTextBox, and does
        /// nothing when none is chosen.
        /// </summary>
        private void guna2GradientButton25_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Text += "7"; // Append the number you want to enter
                // Focus can leave text selected, so the selection is dropped and the caret moved
                // to the end. Keyboard input then continues after the new digit instead of
                // replacing text.
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.Text.Length;
            }
        }

        /// <summary>
        /// Works like the 7 key, appending "8" instead.
        /// </summary>
        private void guna2GradientButton26_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Text += "8"; // Append the number you want to enter
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.Text.Length;
            }
        }

        // Binds the values to @v0, @v1, ... as text, the way they were written into the query before.
        private static void AddQueryValues(SqlCommand command, params object[] values)
        {
            // Argument i is bound as @vi, so callers must pass values in the order of the @v
            // numbers in their SQL. Other parameters in the text, such as @IMG, are added
            // separately.
            for (int i = 0; i < values.Length; i++)
            {
                // Convert.ToString turns null into an empty string and formats numbers with the
                // current culture. Every parameter is therefore sent as text, and SQL Server
                // converts it to the column type. For example, the double 1246.5 is sent as
                // "1246.5" under a culture that uses a point as the decimal separator.
                command.Parameters.AddWithValue("@v" + i, Convert.ToString(values[i]));
            }
        }
    }

}
