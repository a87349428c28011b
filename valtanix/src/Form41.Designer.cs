using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace valtanix
{
    partial class Form41
    {
    private void Form41_Load(object sender, EventArgs e)
        { if (this.first != "first") { this.textBox2 = this.invk; }
            label10.Text = tab;

            label28.Text = "";


            // for system mode
       System.Data.SQLite.SQLiteConnection myconnection5 = new System.Data.SQLite.SQLiteConnection(DatabaseConfig.ConnectionString);
System.Data.SQLite.SQLiteCommand mycommand5 = new System.Data.SQLite.SQLiteCommand("SELECT * FROM billsettings;", myconnection5);
            try
            {
                myconnection5.Open();
                System.Data.SQLite.SQLiteDataReader myreader5 = mycommand5.ExecuteReader();
                while (myreader5.Read())
                {

                    systemtype = myreader5["systemtype"].ToString();
                    tittlefont = myreader5["tittlefont"].ToString();
                    addrfont = myreader5["addrfont"].ToString();
                    showgst = myreader5["showgst"].ToString();
                    showafgst = myreader5["showafgst"].ToString();
                    showdisco = myreader5["showdisco"].ToString();
                    showfinal = myreader5["showfinal"].ToString();
                    QRSize = myreader5["qrsize"].ToString();
                    showbillno = myreader5["showbillno"].ToString().ToUpper();
                    showdate = myreader5["showdate"].ToString().ToUpper();
                    showtime = myreader5["showtime"].ToString().ToUpper();

                    
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TT Fenrarex");
            }

            myconnection5.Close();



            //disable entire gui for tt mode
            if (systemtype == "on")
            {

                SetTextBoxTabStop(this, false);
                this.MouseDown += new MouseEventHandler(RemoveTextBoxFocus);
                // Attach click event to ALL controls
                AttachClickEvents(this);
            }



            // for system mode

            if (systemtype == "on")
            {


                smoothScrollPanel1.Mode = ScrollMode.Touch;
                smoothScrollPanel2.Mode = ScrollMode.Touch;


                label24.Visible = false;
                label4.Visible = false;
                label3.Visible = false;
                label26.Visible = false;
                label11.Visible = false;
                textBox4.Visible = false;
                textBox3.Visible = false;
                textBox1.Visible = false;
                textBox5.Visible = false;
               




            }
            else
            {
                smoothScrollPanel1.Mode = ScrollMode.NonTouch;
                smoothScrollPanel2.Mode = ScrollMode.NonTouch;
            }

            flowLayoutPanel4.Left = (panel1.Width - flowLayoutPanel4.Width) / 2;









            
            System.Data.SQLite.SQLiteConnection myconnection14 = new System.Data.SQLite.SQLiteConnection(DatabaseConfig.ConnectionString);
            System.Data.SQLite.SQLiteCommand mycommand14 = new System.Data.SQLite.SQLiteCommand("SELECT * FROM billsettings;", myconnection14);
            try
            {
                myconnection14.Open();
                System.Data.SQLite.SQLiteDataReader myreader14 = mycommand14.ExecuteReader();
                while (myreader14.Read())
                {
                    deparIDon = myreader14["deparIDon"].ToString().ToUpper();
                    kotreprint = myreader14["kotreprint"].ToString().ToUpper();
                  kotprinter = myreader14["kotprinter"].ToString();
                    billreprint = myreader14["billreprint"].ToString().ToUpper();
                    billprinter = myreader14["billprinter"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            myconnection14.Close();



            // while opening assigning bussiness date

            BusinessDateManager businessDateManager = new BusinessDateManager();
            DateTime businessDate = businessDateManager.GetBusinessDate();
            dateTimePicker1.Text = businessDate.ToString("dd-MM-yyyy");


            // for hotel ID


            System.Data.SQLite.SQLiteConnection conn3 = new System.Data.SQLite.SQLiteConnection(DatabaseConfig.ConnectionString);

            System.Data.SQLite.SQLiteCommand myreds3 = new System.Data.SQLite.SQLiteCommand("select HotelID from settings;", conn3);





            try
            {
                conn3.Open();

                System.Data.SQLite.SQLiteDataReader reader3 = myreds3.ExecuteReader();

                while (reader3.Read())
                {
                    hotelID = reader3["HotelID"].ToString();


                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            conn3.Close();


            // for qr text
            System.Data.SQLite.SQLiteConnection myconnection = new System.Data.SQLite.SQLiteConnection(DatabaseConfig.ConnectionString);
            System.Data.SQLite.SQLiteCommand mycommand = new System.Data.SQLite.SQLiteCommand("SELECT * FROM settings;", myconnection);
            try
            {
                myconnection.Open();
                System.Data.SQLite.SQLiteDataReader myreader = mycommand.ExecuteReader();
                while (myreader.Read())
                {
                    qrtext1 = myreader["qrtext"].ToString();
                    qrtext2 = myreader["qrtext2"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ok1");
            }
            myconnection.Close();

            // for zero stock billing

            System.Data.SQLite.SQLiteConnection myconnection1 = new System.Data.SQLite.SQLiteConnection(DatabaseConfig.ConnectionString);
            System.Data.SQLite.SQLiteCommand mycommand1 = new System.Data.SQLite.SQLiteCommand("SELECT * FROM adminsettings;", myconnection1);
            try
            {
                myconnection1.Open();
                System.Data.SQLite.SQLiteDataReader myreader = mycommand1.ExecuteReader();
                while (myreader.Read())
                {
                    AllowZeroStockBilling = myreader["AllowZeroStockBilling"].ToString();

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ok1");
            }
            myconnection1.Close();






            // for day end and database
            System.Data.SQLite.SQLiteConnection myconnection2 = new System.Data.SQLite.SQLiteConnection(DatabaseConfig.ConnectionString);
            System.Data.SQLite.SQLiteCommand mycommand2 = new System.Data.SQLite.SQLiteCommand("SELECT * FROM yavsett;", myconnection2);
            try
            {
                myconnection2.Open();
                System.Data.SQLite.SQLiteDataReader myreader = mycommand2.ExecuteReader();
                while (myreader.Read())
                {
                    dayend = myreader["dayend"].ToString();
                    servedatabse = myreader["dataset"].ToString();
                    onlineserver = myreader["onlinview"].ToString();
                    perntqr = myreader["qrcode"].ToString();
                    alwayqr = myreader["alwaysQR"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ok2");
            }
            myconnection2.Close();

            if (dayend == "on")
            {
                System.Data.SQLite.SQLiteConnection conn8 = new System.Data.SQLite.SQLiteConnection(DatabaseConfig.ConnectionString);
                System.Data.SQLite.SQLiteCommand myreds8 = new System.Data.SQLite.SQLiteCommand("select * from dayend order by tt desc LIMIT 1;", conn8);


                try
                {

                    conn8.Open();
                    System.Data.SQLite.SQLiteDataReader reader8 = myreds8.ExecuteReader();

                    while (reader8.Read())
                    {
                         dateTimePicker1.Value = DateTime.ParseExact(reader8["datesa"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);

                    }
                }
                catch (Exception ex)
                {

                    MessageBox.Show(ex.Message);
                }
                conn8.Close();

            }


            // for the eidt option
            if (type == "Edit")
            {

                // for bussiness date
                System.Data.SQLite.SQLiteConnection conn8 = new System.Data.SQLite.SQLiteConnection(DatabaseConfig.ConnectionString);
                System.Data.SQLite.SQLiteCommand myreds8 = new System.Data.SQLite.SQLiteCommand("SELECT * FROM reports where (delet IS NULL OR delet != 'true') and Invoice = @invoice ORDER BY CAST(tt AS INTEGER) DESC LIMIT 1; ", conn8);
                myreds8.Parameters.AddWithValue("@invoice", textBox2 ?? "");

                try
                {

                    conn8.Open();
                    System.Data.SQLite.SQLiteDataReader reader8 = myreds8.ExecuteReader();

                    while (reader8.Read())
                    {
                        systemdate = reader8["Dates"].ToString();
                    }
                }
                catch (Exception)
                { 
                }
                conn8.Close();
                dateTimePicker1.Text = systemdate;


                System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection(DatabaseConfig.ConnectionString);

                System.Data.SQLite.SQLiteCommand myreds = new System.Data.SQLite.SQLiteCommand("SELECT * FROM reports where (delet IS NULL OR delet != 'true') and Invoice = @invoice and date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) >= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) <= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", conn);
                myreds.Parameters.AddWithValue("@invoice", textBox2 ?? "");
                myreds.Parameters.AddWithValue("@date", dateTimePicker1.Text);
                try
                {
                    conn.Open();

                    System.Data.SQLite.SQLiteDataReader reader = myreds.ExecuteReader();

                    while (reader.Read())
                    {

                        label38 = (Convert.ToInt32(label38) + 1).ToString();

                        String name = reader["particulars"].ToString();
                        String quan = reader["quantity"].ToString();
                        String amt = reader["rate"].ToString();
                        String rate = reader["amount"].ToString();
                        String kots = reader["kitchen"].ToString();
                        String gst = reader["gst"].ToString();
                        edimode = reader["modeas"].ToString();
                        edivalue = reader["amt"].ToString();
                        edcuid = reader["custids"].ToString();
                        String perserv = reader["peritemtax"].ToString();
                        String itemrate = reader["itemrate"].ToString();

                        System.IO.MemoryStream ms1 = new System.IO.MemoryStream();
                        pictureBox2.Image.Save(ms1, pictureBox2.Image.RawFormat);
                        byte[] img1 = ms1.ToArray();


                        System.IO.MemoryStream ms2 = new System.IO.MemoryStream();
                        pictureBox3.Image.Save(ms2, pictureBox3.Image.RawFormat);
                        byte[] img2 = ms2.ToArray();

                        System.IO.MemoryStream ms3 = new System.IO.MemoryStream();
                        pictureBox4.Image.Save(ms3, pictureBox4.Image.RawFormat);
                        byte[] img3 = ms3.ToArray();

                        dataGridView2.Rows.Add(label38, name, img1, quan, img2, amt, rate, img3, kots, gst, "", "",itemrate,perserv);
                        dataGridView7.Rows.Add(name, quan, amt, rate);

                        dataGridView5.Rows.Add(kots);
                        dataGridView1.Rows.Add(name);


                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                conn.Close();



                tt();
                att();

                label22.Text = dataGridView2.Rows.Count.ToString();
                GST();


                if (dataGridView2.Rows.Count != 0)
                {
                    dataGridView2.FirstDisplayedScrollingRowIndex = dataGridView2.RowCount - 1;
                }
            }

            this.KeyPreview = true;



            // to get the specialtable


            System.Data.SQLite.SQLiteConnection myconnection40 = new System.Data.SQLite.SQLiteConnection(DatabaseConfig.ConnectionString);
            System.Data.SQLite.SQLiteCommand mycommand40 = new System.Data.SQLite.SQLiteCommand("select * from tableas where (delet IS NULL OR delet != 'true') and Names = @name;", myconnection40);
            mycommand40.Parameters.AddWithValue("@name", label10.Text);
            try
            {
                myconnection40.Open();
                System.Data.SQLite.SQLiteDataReader myreader40 = mycommand40.ExecuteReader();
                while (myreader40.Read())
                {
                    ac = myreader40["special"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ok1");
            }
            myconnection40.Close();


            // product by buttots
            smoothScrollPanel1.Content.Controls.Clear();

            System.Data.SQLite.SQLiteConnection myconnectionProduct61 = new System.Data.SQLite.SQLiteConnection(DatabaseConfig.ConnectionString);
            System.Data.SQLite.SQLiteCommand mycommandProduct61 = new System.Data.SQLite.SQLiteCommand("SELECT * FROM dep WHERE (delet IS NULL OR delet != 'true');", myconnectionProduct61);
            try
            {
                myconnectionProduct61.Open();
                System.Data.SQLite.SQLiteDataReader myreaderProduct61 = mycommandProduct61.ExecuteReader();
                while (myreaderProduct61.Read())
                {
                    Guna.UI2.WinForms.Guna2GradientButton but = new Guna.UI2.WinForms.Guna2GradientButton();
                    but.Text = myreaderProduct61["Nameas"].ToString();
                    but.Tag = myreaderProduct61["Nameas"].ToString();


                    // Estimate line count: about 20 characters per line
                    int lineCount = (int)Math.Ceiling(but.Text.Length / 20.0);
                    but.Height = 55 + ((Math.Max(1, lineCount) - 1) * 20); // add ~20 px per extra line
                    but.Width = 180;
                    but.Margin = new Padding(0, 0, 0, 0);
                    but.FillColor = Color.White;         // Default background
                    but.FillColor2 = Color.White;        // Gradient bottom
                    but.PressedColor = Color.FromArgb(15, 23, 42); // Dark Slate - pressed color
                    but.TextAlign = HorizontalAlignment.Left;
                    but.CustomBorderColor = Color.Black;
                    but.CustomBorderThickness = new Padding(0, 0, 0, 1);
                    but.Font = new Font("Inter Medium", 11F, FontStyle.Regular);
                    but.ForeColor = Color.Black;
                    but.MouseUp += (s, es) => {
                        if (!smoothScrollPanel1.IsDraggingScroll)
                        {
                            // Simulate actual button click
                            this.OnClick(this, e, but.Tag.ToString());                       
                        }
                    };
                    smoothScrollPanel1.Content.Controls.Add(but);
                }

                smoothScrollPanel1.ArrangeItems();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                myconnectionProduct61.Close();
            }




            // for qr text label
            System.Data.SQLite.SQLiteConnection myconnection22 = new System.Data.SQLite.SQLiteConnection(DatabaseConfig.ConnectionString);
            System.Data.SQLite.SQLiteCommand mycommand22 = new System.Data.SQLite.SQLiteCommand("SELECT * FROM settings;", myconnection22);
            try
            {
                myconnection22.Open();
                System.Data.SQLite.SQLiteDataReader myreader = mycommand22.ExecuteReader();
                while (myreader.Read())
                {
                    label64 = myreader["qrtext"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ok1");
            }
            myconnection22.Close();



            // for kots and all
            System.Data.SQLite.SQLiteConnection myconnectionkot = new System.Data.SQLite.SQLiteConnection(DatabaseConfig.ConnectionString);
            System.Data.SQLite.SQLiteCommand mycommandkot = new System.Data.SQLite.SQLiteCommand("SELECT * FROM yavsett;", myconnectionkot);
            try
            {
                myconnectionkot.Open();
                System.Data.SQLite.SQLiteDataReader myreader = mycommandkot.ExecuteReader();
                while (myreader.Read())
                {
                    label44 = myreader["dinein"].ToString();
                    label45 = myreader["pickup"].ToString();
                    label46 = myreader["swigy"].ToString();
                    label47 = myreader["zomato"].ToString();
                    label63.Text = myreader["qrcode"].ToString();
                    label65 = myreader["kot"].ToString();
                    kotpri = myreader["types"].ToString();
                    bepso = myreader["beepsou"].ToString();
                    bicou = myreader["billcont"].ToString();
                    salede = myreader["saledet"].ToString();
                    code = myreader["codes"].ToString();
                    ratesa = myreader["rates"].ToString();
                    dinegst = myreader["dineingst"].ToString();
                    fixedupiamt = myreader["fixedupiamt"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ok2");
            }
            myconnectionkot.Close();
            // for bill continue
            oldinv = "0";


            System.Data.SQLite.SQLiteConnection myconnectioninvoice = new System.Data.SQLite.SQLiteConnection(DatabaseConfig.ConnectionString);
            System.Data.SQLite.SQLiteCommand mycommandinvoice = new System.Data.SQLite.SQLiteCommand("SELECT * FROM reports where (delet IS NULL OR delet != 'true') and Invoice = @invoice and date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) >= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) <= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", myconnectioninvoice);
            mycommandinvoice.Parameters.AddWithValue("@invoice", textBox2 ?? "");
            mycommandinvoice.Parameters.AddWithValue("@date", dateTimePicker1.Text);
            try
            {
                myconnectioninvoice.Open();
                System.Data.SQLite.SQLiteDataReader rea = mycommandinvoice.ExecuteReader();
                while (rea.Read())
                {

                    oldinv = rea["Invoice"].ToString();

                }
            }
            catch (Exception)
            {
            }
            myconnectioninvoice.Close();
            if (oldinv != "0")
            {
                guna2GradientButton3.Enabled = false;
            }



            if (smoothScrollPanel1.Content.Controls.Count > 0)
            {
                var firstButton = smoothScrollPanel1.Content.Controls[0] as Guna.UI2.WinForms.Guna2GradientButton;
                if (firstButton != null)
                {
                    OnClick(this, EventArgs.Empty, firstButton.Tag.ToString());
                }
            }


            if (onlineserver == "on" && CheckForInternetConnection() == false)
            {
                MessageBox.Show("Ther is No Internet is connected!", "Internet Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }


        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
