/*
 * Runs the ordering screen of a point-of-sale form against a local SQL Server database. On load it
 * reads settings, date, department and QR-text rows, builds one button per department, and hides
 * the order-type buttons that are switched off. A department tap fills a second panel with item
 * buttons. An item tap adds a line to the order grid or adds to an existing one, taking price,
 * kitchen and tax from the items table. State passes between the handlers through string fields
 * such as label1, label13, label19, label38 and label48, and Form15_Load must run first because it
 * sets the beep, code and rate flags that both click handlers read.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using QRCoder;
using Microsoft.Reporting.WinForms;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Data.SQLite;
using Guna.UI2.WinForms;
using System.Globalization;


namespace valtanix
{
    public partial class Form15 : Form
    {

        /// <summary>
        /// Handles a tap on an item button, where tag1 is the item's name rather than its ID. Both
        /// sender and event arguments are ignored.
        /// </summary>
        private void OnClick1(object senders1, EventArgs es1, string tag1)
        {


            if (bepso == "on")
            {
                Console.Beep();
            }
            // Marks the tapped item red in the item panel. Every control whose Name equals the
            // item name is marked.
            foreach (Control control in flowLayoutPanel2.Controls)
            {

                if (control.Name == tag1)
                {

                    control.BackColor = Color.Red;
                    control.ForeColor = Color.Black;


                }
            }
            // dataGridView1 keeps one row per tap, duplicates included. OnClick reads it back to
            // re-mark tapped items after a department switch.
            dataGridView1.Rows.Add(tag1);
            // label13 holds the last dish tapped; the counter starts at 0 on every tap.
            label12 = "0";
            label13 = tag1;
            // Order grid column 1 holds the item name, so an order line is found by name alone.
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                if (label13 == dataGridView2.Rows[i].Cells[1].Value.ToString())
                {

                    label12 = "2";
                }
            }
            // The scan above sets the counter to 2 whenever the dish already has an order row, so
            // an existing line always gives 3 here. A dish without a row gives 1.
            label12 = (Convert.ToInt32(label12) + 1).ToString();
            int cunt1 = Convert.ToInt32(label12);
            // An empty quantity box, or one holding a single space, means "add one unit". Any
            // other text is taken as a quantity and parsed with Convert.ToInt32 further down.
            if (textBox1.Text == "" || textBox1.Text == " ")
            {
                if (cunt1 > 1)
                {

                    // label12 is reused here as the one unit to add to the line's current
                    // quantity.
                    label12 = "1";

                    // New lines are only added when no row has this name, so this loop normally
                    // updates a single row.
                    for (int i = 0; i < dataGridView2.Rows.Count; i++)
                    {
                        if (label13 == dataGridView2.Rows[i].Cells[1].Value.ToString())
                        {
                            SqlConnection con1 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");

                            // Dishes are matched by name, not ID. If several items share a name,
                            // the last row read supplies price, kitchen and tax. If the lookup
                            // fails, the error is shown and the tap ends.
                            SqlCommand cmd2 = new SqlCommand("SELECT * FROM [fc].[dbo].[items] where Nameas = @name;", con1);
                            cmd2.Parameters.AddWithValue("@name", label13);
                            SqlDataReader rdr2;
                            try
                            {
                                con1.Open();

                                rdr2 = cmd2.ExecuteReader();
                                while (rdr2.Read())
                                {

                                    // label19 is the unit price, label34 the kitchen and label48
                                    // the tax percentage. They are kept as strings and parsed
                                    // where they are used.
                                    label19 = rdr2["swiggy"].ToString();
                                    label34 = rdr2["kitchen"].ToString();
                                    label48 = rdr2["tax"].ToString();

                                }



                            }
                            catch (Exception rt)
                            {
                                MessageBox.Show(rt.Message);
                                con1.Close();
                                return;
                            }
                            con1.Close();

                            // Order grid layout: 0 serial, 1 name, 3 quantity, 5 unit price, 6
                            // amount, 8 kitchen, 9 tax amount. Columns 2, 4 and 7 hold images.
                            int cunt3 = Convert.ToInt32(dataGridView2.Rows[i].Cells[3].Value);
                            int cunt4 = Convert.ToInt32(dataGridView2.Rows[i].Cells[6].Value);
                            string s1 = dataGridView2.Rows[i].Cells[0].Value.ToString();
                            string s8 = dataGridView2.Rows[i].Cells[8].Value.ToString();

                            string cu1 = (cunt4 + Convert.ToInt32(label19)).ToString();
                            // For example, a stored quantity of 2 gives a new quantity of 3, and
                            // at a price of 120 the amount becomes 360. The amount is recomputed
                            // from the current price, not added to the stored amount.
                            label14 = (Convert.ToInt32(label12) + cunt3).ToString();
                            label15 = (Convert.ToInt32(label19) * Convert.ToInt32(label14)).ToString();
                            label16 = (Convert.ToInt32(label15)).ToString();



                            double aaa = Convert.ToDouble(label48);
                            // Tax is a percentage of the line amount: 360 at 5 gives 18.0.
                            double bbb = Convert.ToDouble(label16) * aaa / 100;


                            // The three picture boxes are serialised in their own formats, and
                            // these bytes fill the image columns of the row.
                            MemoryStream ms3 = new MemoryStream();
                            pictureBox2.Image.Save(ms3, pictureBox2.Image.RawFormat);
                            byte[] data3 = ms3.ToArray();
                            MemoryStream ms4 = new MemoryStream();
                            pictureBox3.Image.Save(ms4, pictureBox3.Image.RawFormat);
                            byte[] data4 = ms4.ToArray();
                            MemoryStream ms5 = new MemoryStream();
                            pictureBox4.Image.Save(ms5, pictureBox4.Image.RawFormat);
                            byte[] data5 = ms5.ToArray();
                            // The serial number and kitchen are kept from the existing row, while
                            // price, quantity, amount and tax are overwritten.
                            dataGridView2.Rows[i].SetValues(s1, label13, data3, label14, data4, label19, label16, data5, s8, bbb);
                            // On every path that changes the order grid, tt, att, the row-count
                            // label and GST follow in this order.
                            tt();
                            att();
                            label22.Text = dataGridView2.Rows.Count.ToString();


                            GST();
                        }
                    }

                }
                else
                {
                    // No line has this name yet, so a new line with quantity 1 is added.
                    SqlConnection con2 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");

                    SqlCommand cmd2 = new SqlCommand("SELECT * FROM [fc].[dbo].[items] where Nameas = @name;", con2);
                    cmd2.Parameters.AddWithValue("@name", label13);
                    SqlDataReader rdr2;
                    try
                    {
                        con2.Open();

                        rdr2 = cmd2.ExecuteReader();
                        while (rdr2.Read())
                        {

                            label19 = rdr2["swiggy"].ToString();
                            // The int parse sits inside the try, so a non-integer price shows its
                            // message and ends the tap without adding a row.
                            label25 = Convert.ToInt32(label19).ToString();
                            label34 = rdr2["kitchen"].ToString();
                            label48 = rdr2["tax"].ToString();

                        }



                    }
                    catch (Exception rt)
                    {
                        MessageBox.Show(rt.Message);
                        con2.Close();
                        return;
                    }
                    con2.Close();

                    // label38 is the running serial number for new lines. Only the add paths
                    // increment it, and nothing here lowers it.
                    string variab = (Convert.ToInt32(label38) + 1).ToString();
                    label38 = variab;

                    double aaa = Convert.ToDouble(label48);
                    // The tax on a new line covers a single unit, for example 120 at 5 gives 6.0.
                    double bbb = Convert.ToDouble(label25) * aaa / 100;


                    MemoryStream ms3 = new MemoryStream();
                    pictureBox2.Image.Save(ms3, pictureBox2.Image.RawFormat);
                    byte[] data3 = ms3.ToArray();
                    MemoryStream ms4 = new MemoryStream();
                    pictureBox3.Image.Save(ms4, pictureBox3.Image.RawFormat);
                    byte[] data4 = ms4.ToArray();
                    MemoryStream ms5 = new MemoryStream();
                    pictureBox4.Image.Save(ms5, pictureBox4.Image.RawFormat);
                    byte[] data5 = ms5.ToArray();
                    // The new row gets quantity 1 and an amount equal to the unit price.
                    dataGridView2.Rows.Add(label38, label13, data3, 1, data4, label19, label25, data5, label34, bbb);
                    // dataGridView5 gets one kitchen entry per new order line. Later quantity
                    // changes add nothing to it.
                    dataGridView5.Rows.Add(label34);
                    tt();
                    att();



                    label22.Text = dataGridView2.Rows.Count.ToString();


                    GST();
                }


            }
            else
            {

                // "aa" stands for "no existing line updated". The check after the loop reads it to
                // decide whether a new row is needed.
                label6 = "aa";
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    if (label13 == dataGridView2.Rows[i].Cells[1].Value.ToString())
                    {
                        SqlConnection con1 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");

                        SqlCommand cmd2 = new SqlCommand("SELECT * FROM [fc].[dbo].[items] where Nameas = @name;", con1);
                        cmd2.Parameters.AddWithValue("@name", label13);
                        SqlDataReader rdr2;
                        try
                        {
                            con1.Open();

                            rdr2 = cmd2.ExecuteReader();
                            while (rdr2.Read())
                            {

                                label19 = rdr2["swiggy"].ToString();
                                // A quantity that is not an integer throws inside the try. The
                                // message is shown and the method returns before the boxes are
                                // cleared at the end.
                                label6 = (Convert.ToInt32(label19) * Convert.ToInt32(textBox1.Text)).ToString();
                                label34 = rdr2["kitchen"].ToString();
                                label48 = rdr2["tax"].ToString();
                            }



                        }
                        catch (Exception rt)
                        {
                            MessageBox.Show(rt.Message);
                            con1.Close();
                            return;
                        }
                        con1.Close();
                        // An item no longer listed leaves label6 "aa" and the bill as it is.
                        if (label6 == "aa")
                        {
                            return;
                        }

                        int cunt3 = Convert.ToInt32(dataGridView2.Rows[i].Cells[3].Value);
                        int cunt4 = Convert.ToInt32(dataGridView2.Rows[i].Cells[6].Value);

                        string s1 = dataGridView2.Rows[i].Cells[0].Value.ToString();
                        string s8 = dataGridView2.Rows[i].Cells[8].Value.ToString();

                        string cu1 = (cunt4 + Convert.ToInt32(label19)).ToString();
                        // For example, a stored quantity of 2 plus a typed 4 gives 6.
                        label14 = (Convert.ToInt32(textBox1.Text) + cunt3).ToString();
                        // Unlike the single-unit path, this adds price times typed quantity to the
                        // stored amount: 240 + 120 × 4 = 720, and tax at 5 is then 36.0.
                        label15 = (Convert.ToInt32(label6) + cunt4).ToString();


                        double aaa = Convert.ToDouble(label48);
                        double bbb = Convert.ToDouble(label15) * aaa / 100;



                        MemoryStream ms3 = new MemoryStream();
                        pictureBox2.Image.Save(ms3, pictureBox2.Image.RawFormat);
                        byte[] data3 = ms3.ToArray();
                        MemoryStream ms4 = new MemoryStream();
                        pictureBox3.Image.Save(ms4, pictureBox3.Image.RawFormat);
                        byte[] data4 = ms4.ToArray();
                        MemoryStream ms5 = new MemoryStream();
                        pictureBox4.Image.Save(ms5, pictureBox4.Image.RawFormat);
                        byte[] data5 = ms5.ToArray();




                        dataGridView2.Rows[i].SetValues(s1, label13, data3, label14, data4, label19, label15, data5, s8, bbb);
                        tt();
                        att();
                        label22.Text = dataGridView2.Rows.Count.ToString();
                        GST();
                    }
                }
                // label6 still being "aa" means no order row had this name, so a line is created
                // using the typed quantity.
                if (label6 == "aa")
                {
                    SqlConnection con2 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");

                    SqlCommand cmd2 = new SqlCommand("SELECT * FROM [fc].[dbo].[items] where Nameas = @name;", con2);
                    cmd2.Parameters.AddWithValue("@name", label13);
                    SqlDataReader rdr2;
                    try
                    {
                        con2.Open();

                        rdr2 = cmd2.ExecuteReader();
                        while (rdr2.Read())
                        {

                            // This path keeps the unit price in label2 instead of label19, and the
                            // new row reads its price from label2.
                            label2 = rdr2["swiggy"].ToString();
                            label6 = (Convert.ToInt32(label2) * Convert.ToInt32(textBox1.Text)).ToString();
                            label34 = rdr2["kitchen"].ToString();
                            label48 = rdr2["tax"].ToString();

                        }



                    }
                    catch (Exception rt)
                    {
                        MessageBox.Show(rt.Message);
                        con2.Close();
                        return;
                    }
                    con2.Close();

                    string variab = (Convert.ToInt32(label38) + 1).ToString();
                    label38 = variab;

                    double aaa = Convert.ToDouble(label48);
                    double bbb = Convert.ToDouble(label6) * aaa / 100;



                    MemoryStream ms3 = new MemoryStream();
                    pictureBox2.Image.Save(ms3, pictureBox2.Image.RawFormat);
                    byte[] data3 = ms3.ToArray();
                    MemoryStream ms4 = new MemoryStream();
                    pictureBox3.Image.Save(ms4, pictureBox3.Image.RawFormat);
                    byte[] data4 = ms4.ToArray();
                    MemoryStream ms5 = new MemoryStream();
                    pictureBox4.Image.Save(ms5, pictureBox4.Image.RawFormat);
                    byte[] data5 = ms5.ToArray();
                    // The quantity cell gets the box text as typed, while the amount is price
                    // times that quantity.
                    dataGridView2.Rows.Add(label38, label13, data3, textBox1.Text, data4, label2, label6, data5, label34, bbb);
                    dataGridView5.Rows.Add(label34);
                    tt();
                    att();
                    label22.Text = dataGridView2.Rows.Count.ToString();




                    GST();
                }
            }

            // Clearing the boxes and resetting the tax only happens on normal completion. Every
            // early return above leaves them as they were.
            textBox1.Text = "";
            textBox3.Text = "";
            label48 = "0";



        }

        
        /// <summary>
        /// Handles a tap on a department button, where tag is the department name. It rebuilds the
        /// item panel for that department.
        /// </summary>
        private void OnClick(object senders, EventArgs es, string tag)
        {

            if (bepso == "on")
            {
                Console.Beep();
            }

            // label1 holds the previously selected department. It starts empty, so the first tap
            // has nothing to un-mark.
            if (label1 != "")
            {
                foreach (Control control in flowLayoutPanel1.Controls)
                {
                    // Both operands are typed as object, so this compares references. It matches
                    // because the department click handler passes the button's own Tag string.
                    if (control.Tag == (object)label1)
                    {

                        control.BackColor = SystemColors.Control;
                        control.ForeColor = Color.Black;

                    }

                }
            }
            foreach (Control control in flowLayoutPanel1.Controls)
            {
                if (control.Tag == (object)tag)
                {

                    control.BackColor = Color.Red;
                    control.ForeColor = Color.Black;



                }

            }


            // label17 is reset on every department change.
            label17 = "0";

            label1 = tag;

            SqlConnection conn = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");

            SqlCommand cmd = new SqlCommand("SELECT * FROM [fc].[dbo].[items] where deprtment = @department;", conn);
            // A null department would be sent as SQL NULL, which the equality in the query never
            // matches, so the panel would be left empty.
            cmd.Parameters.AddWithValue("@department", (object)label1 ?? DBNull.Value);

            try
            {

                conn.Open();
                SqlDataReader rdr = cmd.ExecuteReader();

                // The item panel is cleared only after the connection has opened. If opening
                // fails, the previous department's items stay on screen.
                flowLayoutPanel2.Controls.Clear();
                while (rdr.Read())
                {
                    Guna2Button but = new Guna2Button();
                    but.Size = new Size(80, 80);
                    but.BorderColor = Color.LightYellow;
                    but.BorderRadius = 10;
                    but.BorderThickness = 1;
                    // The caption depends on two settings flags. With both on, an item with ID 12
                    // and price 20 reads "(12) Tea (₹ 20)", and with both off only the name is
                    // shown.
                    if (ratesa == "on" && code == "on")
                    {
                        but.Text = "(" + rdr["ID"].ToString() + ") " + rdr["Nameas"].ToString() + " (\u20B9 " + rdr["swiggy"].ToString() + ")";
                    }
                    else if (code == "on")
                    {
                        but.Text = "(" + rdr["ID"].ToString() + ") " + rdr["Nameas"].ToString();
                    }
                    else if (ratesa == "on")
                    {
                        but.Text = rdr["Nameas"].ToString() + " (\u20B9 " + rdr["swiggy"].ToString() + ")";
                    }
                    else
                    {
                        but.Text = rdr["Nameas"].ToString();
                    }
                    // Tag holds the ID, but OnClick1 is given Name. Items are therefore handled by
                    // name from here on.
                    but.Tag = rdr["ID"].ToString();
                    but.Name = rdr["Nameas"].ToString();
                    but.FillColor = Color.LightGreen;
                    but.Font = new Font("Segoe UI", 9.0F, FontStyle.Regular);
                    but.ForeColor = Color.Black;
                    label18 = tag.ToString();
                    flowLayoutPanel2.Controls.Add(but);
                    // The lambda captures this button, so each handler passes its own item name.
                    but.Click += (senders1, es1) => OnClick1(this, es, but.Name);


                }

            }
            catch (Exception x)
            {

            }
            // Any error while loading items is swallowed without a message, leaving the panel
            // empty or partly filled.
            conn.Close();

            // Every item tapped earlier, in any department, is marked red again if it appears in
            // the new panel. The check runs once per tap row and control pair.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {

                foreach (Control control in flowLayoutPanel2.Controls)
                {

                    if (control.Name == dataGridView1.Rows[i].Cells[0].Value.ToString())
                    {

                        control.BackColor = Color.Red;
                        control.ForeColor = Color.Black;

                    }
                }
            }



        }



        /// <summary>
        /// Loads the screen's settings and builds the department buttons. This has to run before
        /// any click handler, because they read the flags set here.
        /// </summary>
        private void Form15_Load(object sender, EventArgs e)
        {


            SqlConnection con = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");

            SqlCommand cmd = new SqlCommand("SELECT * FROM [fc].[dbo].[yavsett];", con);

            SqlDataReader rdr;

            try
            {

                con.Open();


                rdr = cmd.ExecuteReader();


                // Each settings row overwrites the fields, so with several rows the last one read
                // decides. Most flags are compared against "on" or "off" elsewhere.
                while (rdr.Read())
                {



                    label44 = rdr["dinein"].ToString();
                    label45 = rdr["takeaway"].ToString();
                    label46 = rdr["pickup"].ToString();
                    label47 = rdr["zomato"].ToString();
                    label63.Text = rdr["qrcode"].ToString();
                    label65 = rdr["kot"].ToString();
                    kotpri = rdr["types"].ToString();
                    room = rdr["room"].ToString();
                    bepso = rdr["beepsou"].ToString();
                    this.peqty = rdr["billqty"].ToString();
                    bicou = rdr["billcont"].ToString();
                    mins = rdr["mins"].ToString();

                    dayend = rdr["dayend"].ToString();
                    salede = rdr["saledet"].ToString();
                    code = rdr["codes"].ToString();
                    ratesa = rdr["rates"].ToString();
                    fixedupiamt = rdr["fixedupiamt"].ToString();







                }




            }
            catch (Exception x)
            {

                // If the settings read fails, the message is shown and loading carries on. Fields
                // not yet read keep whatever they already held.
                MessageBox.Show(x.Message, "ok2");
            }

            con.Close();

            // When the day-end option is on, the date picker is set to the date of the latest
            // day-end row, ordered by its tt column.
            if (dayend == "on")
            {



                SqlConnection cn = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");

                SqlCommand cmd2 = new SqlCommand("select top 1 * from [fc].[dbo].[dayend] order by tt desc;", cn);

                try
                {

                    cn.Open();


                    SqlDataReader rdr2 = cmd2.ExecuteReader();


                    while (rdr2.Read())
                    {
                        // The stored date must be exactly day-month-year with dashes. Any other
                        // form throws and is reported by the catch below.
                        dateTimePicker1.Value = DateTime.ParseExact(rdr2["datesa"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);



                    }




                }
                catch (Exception x)
                {

                    MessageBox.Show(x.Message);
                }

                cn.Close();



            }


            // KeyPreview lets the form see key presses before the focused control does.
            KeyPreview = true;
            SqlConnection con1 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");

            SqlCommand cmd1 = new SqlCommand("SELECT * FROM [fc].[dbo].[dep];", con1);

            try
            {

                con1.Open();
                SqlDataReader rdr1 = cmd1.ExecuteReader();

                // Departments are rebuilt from scratch, one 70 by 70 button per row, with the
                // department name as both text and tag.
                flowLayoutPanel1.Controls.Clear();
                while (rdr1.Read())
                {

                    Guna2Button but = new Guna2Button();

                    but.Size = new Size(70, 70);
                    but.BorderColor = Color.Blue;
                    but.BorderRadius = 10;
                    but.BorderThickness = 1;
                    but.Text = rdr1["Nameas"].ToString();
                    but.Tag = rdr1["Nameas"].ToString();
                    but.FillColor = Color.Cyan;
                    but.PressedColor = Color.DarkBlue;
                    but.Font = new Font("Segoe UI", 9.0F, FontStyle.Regular);
                    but.ForeColor = Color.Black;
                    but.BorderStyle = DashStyle.Solid;
                    flowLayoutPanel1.Controls.Add(but);
                    // The handler passes this button's own Tag string, which is what makes the
                    // reference comparison in OnClick succeed.
                    but.Click += (senders, es) => OnClick(this, e, but.Tag.ToString());


                }

            }
            catch (Exception x)
            {
            }
            // Errors while loading departments are swallowed, so the panel may end up empty with
            // no message shown.
            con1.Close();
            SqlConnection con3 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");

            SqlCommand cmd3 = new SqlCommand("SELECT * FROM [fc].[dbo].[settings];", con3);

            try
            {

                con3.Open();
                SqlDataReader rdr3 = cmd3.ExecuteReader();
                while (rdr3.Read())
                {
                    // label64 and qrtext2 take the QR text settings from the last settings row
                    // read.
                    label64 = rdr3["qrtext"].ToString();
                    qrtext2 = rdr3["qrtext2"].ToString();
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, "ok1");

            }
            con3.Close();
            // Only the exact value "off" hides a button. Any other value, including one left
            // unread after a failed settings query, keeps it visible.
            if (room == "off")
            {
                guna2GradientButton8.Visible = false;
            }

            if (label44 == "off")
            {
                guna2GradientButton5.Visible = false;
            }
            if (label45 == "off")
            {
                guna2GradientButton3.Visible = false;
            }
            if (label46 == "off")
            {
                guna2GradientButton4.Visible = false;
            }
            if (label47 == "off")
            {
                guna2GradientButton7.Visible = false;
            }







            // The three report viewers are refreshed once the settings and buttons are in place.
            this.reportViewer3.RefreshReport();
            this.reportViewer1.RefreshReport();
            this.reportViewer4.RefreshReport();











        }

        /// <summary>
        /// Disposes the designer's component container only when called with disposing true, then
        /// lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
