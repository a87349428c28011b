/*
 * Runs the order-entry screen and prints reports. An item is found by code (textBox4) or by name
 * (textBox3) in the items table, which fills label5 with the name, textBox5 with the price and
 * onof with the item's typek. button2_Click then adds, merges, removes or renumbers lines in
 * dataGridView2, keeping dataGridView1 and the colours of the flowLayoutPanel2 controls in step. A
 * timer rebinds the day's sales and expenditure grids. The static printing path shares m_streams
 * and m_currentPageIndex, so Export must fill the streams before Print or PrintPage can run.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
namespace valtanix
{
    public partial class Form15 : Form
    {
        /// <summary>
        /// Renders the report with the "Image" renderer, which calls CreateStream once per page so
        /// that each page ends up as an EMF stream in m_streams. The streams are rewound, and Print
        /// runs only when print is true. With print false, the pages stay in m_streams for a later
        /// Print call.
        /// </summary>
        public static void Export(LocalReport report, bool print = true)
        {
            // Each rendered page is 3in wide and 8.3in tall with zero margins, so PrintPage draws
            // images of this size.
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
            // A new list on every call means Print only sees the pages from the latest render.
            m_streams = new List<Stream>();
            Warning[] warnings;
            // Rendering warnings are received but never examined.
            report.Render("Image", deviceInfo, CreateStream, out warnings);

            // After rendering, each stream's position is at its end. Rewinding lets the Metafile
            // constructor in PrintPage read the page from the start.
            foreach (Stream stream in m_streams)
            {
                stream.Position = 0;
            }

            if (print)
            {
                Print();
            }
        }
        /// <summary>
        /// Throws when there is nothing to print or when the default printer's settings are
        /// invalid. Otherwise it resets the page index, and PrintDocument.Print raises PrintPage
        /// once per page until HasMorePages is false.
        /// </summary>
        public static void Print()
        {
            if (m_streams == null || m_streams.Count == 0)
                throw new Exception("Error: no stream to print.");
            PrintDocument printDoc = new PrintDocument();
            if (!printDoc.PrinterSettings.IsValid)
            {
                throw new Exception("Error: cannot find the default printer.");
            }
            else
            {
                // The handler is attached to a new PrintDocument on each call, so handlers never
                // pile up across prints.
                printDoc.PrintPage += new PrintPageEventHandler(PrintPage);
                // Resetting the index lets a second Print call over the same streams start again
                // from the first page.
                m_currentPageIndex = 0;
                printDoc.Print();
            }
        }
        /// <summary>
        /// Render callback that ignores all its parameters. Each MemoryStream is appended in the
        /// order pages are produced, and that order is the order PrintPage prints them in.
        /// </summary>
        public static Stream CreateStream(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
        {
            Stream stream = new MemoryStream();
            m_streams.Add(stream);
            return stream;
        }
        /// <summary>
        /// Enter in the code box moves focus to the quantity box. Leaving the code box fires
        /// textBox4_Leave, which does the lookup.
        /// </summary>
        private void textBox4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)(Keys.Return))
            {
                textBox1.Focus();
            }
        }

        /// <summary>
        /// Only digits and control characters get through, so a quantity can't hold a decimal point
        /// or a minus sign. On Enter, an item whose typek is "Allow" goes on to the price box. Any
        /// other item is submitted straight away through button2, and focus returns to
        /// SelectedTextBox2, which textBox3_Enter records.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar)
                                       && !char.IsDigit(e.KeyChar))
            {
                // Setting Handled drops the character. Return is a control character, so it is not
                // blocked and reaches the check below.
                e.Handled = true;
            }
            if (e.KeyChar == (char)(Keys.Return))
            {
                if (onof == "Allow")
                {
                    textBox5.Focus();
                }
                else
                {
                    button2.PerformClick();
                    SelectedTextBox2.Focus();
                }

            }
        }

        /// <summary>
        /// Highlights the box and defaults an empty or single-space quantity to 1.
        /// </summary>
        private void textBox1_Enter(object sender, EventArgs e)
        {
            textBox1.BackColor = Color.Yellow;
            // SelectedTextBox records whichever entry box last took focus.
            SelectedTextBox = sender as TextBox;
            if (textBox1.Text == "" || textBox1.Text == " ")
            {
                textBox1.Text = "1";
            }
            
        }

        /// <summary>
        /// Looks up the item by code. If no row matches, or the query fails, label5 keeps its
        /// previous value and onof stays empty.
        /// </summary>
        private void textBox4_Leave(object sender, EventArgs e)
        {


            // The quantity is reset to 1 every time the code box is left, even if the code didn't
            // change.
            textBox4.BackColor = Color.White;
            textBox1.Text = "1";
            label5.Visible = true;
            // typika records which field performed the lookup: "cod" here and "nam" in
            // textBox3_Leave.
            typika = "cod";
            SqlConnection qw = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");

            SqlCommand com = new SqlCommand("SELECT * FROM [fc].[dbo].[items] where ID = @id;", qw);
            com.Parameters.AddWithValue("@id", textBox4.Text);
            // onof is cleared before the query. A failed or empty lookup therefore leaves the
            // price box disabled.
            onof = "";
            try
            {
                qw.Open();
                SqlDataReader dr = com.ExecuteReader();

                // If several rows share the ID, the values from the last row read are kept.
                while (dr.Read())
                {
                    label5.Text = dr["Nameas"].ToString();
                    textBox3.Text = dr["Nameas"].ToString();
                    onof = dr["typek"].ToString();

                }
            }
            catch (Exception)
            {
            }
            qw.Close();
            // Only items whose typek is exactly "Allow" get an editable price.
            if(onof == "Allow")
            {
                label8.Enabled = true;
                textBox5.Enabled = true;
            }
            else
            {
                label8.Enabled = false;
                textBox5.Enabled = false;
            }
        }

        /// <summary>
        /// Has three outcomes. A quantity of "0" removes the line. An empty or single-space
        /// quantity changes nothing. Any other quantity either merges into an existing line with
        /// the same name or adds a new line. label6 starts as the marker "aa"; the merge path
        /// overwrites it with a total, so if it is still "aa" after the loop, no existing line
        /// matched and a new line is added.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            label6 = "aa";
            // textBox3_Leave sets label5 to "0" before its lookup, so "0" here means no item name
            // was found.
            if( label5.Text == "0")
            {
                MessageBox.Show("Please Enter Item Code.", "Fenrarex FC", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                SelectedTextBox2.Focus();
                return;
            }
            if(textBox1.Text == "0")
            {
                // Lines are matched by the name in column 1 of dataGridView2.
                for (int x = 0; x < dataGridView2.Rows.Count; x++)
                {
                    if (label5.Text == dataGridView2.Rows[x].Cells[1].Value.ToString())
                    {
                        string boy = dataGridView2.Rows[x].Cells[1].Value.ToString();

                        dataGridView2.Rows.RemoveAt(x);
                        // dataGridView1 holds one item name per order line in column 0. Matching
                        // rows are removed, and any panel control whose Name equals that item name
                        // goes back to default colours.
                        for (int a = 0; a < dataGridView1.Rows.Count; a++)
                        {
                            if (dataGridView1.Rows[a].Cells[0].Value.ToString() == boy)
                            {


                                foreach (Control ctrl in flowLayoutPanel2.Controls)
                                {

                                    if (ctrl.Name == dataGridView1.Rows[a].Cells[0].Value.ToString())
                                    {
                                        ctrl.BackColor = SystemColors.Control;
                                        ctrl.ForeColor = Color.Black;
                                    }
                                }

                                dataGridView1.Rows.RemoveAt(a);
                            }
                        }

                        label38 = "0";
                        for (int a = 0; a < dataGridView2.Rows.Count; a++)
                        {
                            // Columns 1, 3, 5, 6 and 8 are read as name, quantity, price, total
                            // and the column-8 value stored when the line was added.
                            string naman = dataGridView2.Rows[a].Cells[1].Value.ToString();
                            string qunaty = dataGridView2.Rows[a].Cells[3].Value.ToString();
                            string coki = dataGridView2.Rows[a].Cells[5].Value.ToString();
                            string totalx = dataGridView2.Rows[a].Cells[6].Value.ToString();
                            string orderk = dataGridView2.Rows[a].Cells[8].Value.ToString();
                            string daa = (Convert.ToInt32(label38) + 1).ToString();
                            label38 = daa;


                    

                        // tax

                        SqlConnection am = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");

                        // The tax rate is looked up by name for every line that remains.
                        SqlCommand bx = new SqlCommand("SELECT * FROM [fc].[dbo].[items] where Nameas = @name;", am);
                        bx.Parameters.AddWithValue("@name", naman);

                        SqlDataReader cx;
                        try
                        {
                            am.Open();

                            cx = bx.ExecuteReader();

                            while (cx.Read())
                            {
                                // If no row is returned, label48 keeps whatever rate it held
                                // before.
                                label48 = cx["tax"].ToString();

                            }
                        }
                        catch (Exception)
                        {
                        }
                        am.Close();
                        // Tax is the total times the rate over 100. For example, a total of 250 at
                        // a rate of 5 gives 12.5.
                        double flang = Convert.ToDouble(label48);
                        double atax = Convert.ToDouble(totalx) * flang / 100;
                        
                                // The images in pictureBox2, 3 and 4 are serialized in their own
                                // format into the three image columns (2, 4 and 7) of every row.
                                System.IO.MemoryStream pain = new System.IO.MemoryStream();
                                pictureBox2.Image.Save(pain, pictureBox2.Image.RawFormat);
                                byte[] tam = pain.ToArray();




                                System.IO.MemoryStream pain1 = new System.IO.MemoryStream();
                                pictureBox3.Image.Save(pain1, pictureBox3.Image.RawFormat);
                                byte[] tam1 = pain1.ToArray();

                                System.IO.MemoryStream pain2 = new System.IO.MemoryStream();
                                pictureBox4.Image.Save(pain2, pictureBox4.Image.RawFormat);
                                byte[] tam2 = pain2.ToArray();


                        // SetValues writes all ten cells in column order: serial, name, image,
                        // quantity, image, price, total, image, column-8 value, tax.
                        dataGridView2.Rows[a].SetValues(daa, naman, tam, qunaty, tam1, coki, totalx, tam2, orderk, atax);

                        }
                        // tt, att and GST run after every grid change. label22 shows the current
                        // number of lines.
                        tt();
                        att();
                        label22.Text = dataGridView2.Rows.Count.ToString();
                        GST();
                        textBox1.Text = "";
                        textBox4.Text = "";
                        label5.Visible = false;


                    }
                }
                // Returning here skips the common reset at the end, so textBox3 keeps its text and
                // focus stays where it is.
                return;
            }
            else
            {
                if (textBox1.Text == "" || textBox1.Text == " ")
                {

                }
                else
                {

                    // An existing line with the same name has the typed quantity added to it
                    // instead of getting a second line.
                    for (int x = 0; x < dataGridView2.Rows.Count; x++)
                    {

                        if (label5.Text == dataGridView2.Rows[x].Cells[1].Value.ToString())
                        {

                            SqlConnection qw = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");

                            SqlCommand com = new SqlCommand("SELECT * FROM [fc].[dbo].[items] where Nameas = @name;", qw);
                            com.Parameters.AddWithValue("@name", label5.Text);

                            SqlDataReader dr;

                            try
                            {
                                qw.Open();

                                dr = com.ExecuteReader();

                                while (dr.Read())
                                {

                                    // The new quantity is the typed amount plus the line's current
                                    // quantity. For example, typing 3 onto an existing 2 gives 5.
                                    // The total then uses the price currently in textBox5, so 40 ×
                                    // 5 = 200.
                                    label9 = (Convert.ToInt32(textBox1.Text) + Convert.ToInt32(dataGridView2.Rows[x].Cells[3].Value)).ToString();
                                    

                                    label6 = (Convert.ToDecimal(textBox5.Text) * Convert.ToDecimal(label9)).ToString();
                                    // label34 and label48 are read here, but only the tax rate
                                    // affects the merged row. Its column-8 value is carried over
                                    // unchanged.
                                    label34 = dr["kitchen"].ToString();
                                    label48 = dr["tax"].ToString();



                                }
                            }
                            catch (Exception ex)
                            {
                                // On a query failure the message is shown and the method returns
                                // before the row or the inputs change.
                                MessageBox.Show(ex.Message);
                                qw.Close();
                                return;
                            }
                            qw.Close();


                            // The serial number and column-8 value are kept so that merging
                            // doesn't renumber the line.
                            string naming = dataGridView2.Rows[x].Cells[0].Value.ToString();
                            string order = dataGridView2.Rows[x].Cells[8].Value.ToString();

                            double flang = Convert.ToDouble(label48);
                            double atax = Convert.ToDouble(label6) * flang / 100;


                            System.IO.MemoryStream pain = new System.IO.MemoryStream();
                            pictureBox2.Image.Save(pain, pictureBox2.Image.RawFormat);
                            byte[] tam = pain.ToArray();




                            System.IO.MemoryStream pain1 = new System.IO.MemoryStream();
                            pictureBox3.Image.Save(pain1, pictureBox3.Image.RawFormat);
                            byte[] tam1 = pain1.ToArray();

                            System.IO.MemoryStream pain2 = new System.IO.MemoryStream();
                            pictureBox4.Image.Save(pain2, pictureBox4.Image.RawFormat);
                            byte[] tam2 = pain2.ToArray();


                            // The line is rewritten with the summed quantity, the current price
                            // and the recalculated total and tax.
                            dataGridView2.Rows[x].SetValues(naming, label5.Text, tam, label9, tam1, textBox5.Text, label6, tam2, order, atax);
                            tt();
                            att();
                            label22.Text = dataGridView2.Rows.Count.ToString();
                            GST();
                        }
                    }
                    // Reached with "aa" only when no existing line matched the item name.
                    if(label6 == "aa")
                    {
                        SqlConnection qw = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");

                        SqlCommand com = new SqlCommand("SELECT * FROM [fc].[dbo].[items] where Nameas = @name;", qw);
                        com.Parameters.AddWithValue("@name", label5.Text);

                        SqlDataReader dr;

                        try
                        {
                            qw.Open();

                            dr = com.ExecuteReader();

                            while (dr.Read())
                            {


                                // The new line's total is price times quantity. Either may have
                                // decimals.
                                label6 = (Convert.ToDecimal(textBox5.Text) * Convert.ToDecimal(textBox1.Text)).ToString();
                                label34 = dr["kitchen"].ToString();
                                label48 = dr["tax"].ToString();


                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                            qw.Close();
                            return;
                        }
                        qw.Close();


                        // The next serial number is one past label38. For example, three lines
                        // give "4". This depends on label38 matching the line count, which the
                        // remove path and guna2GradientButton6_Click maintain.
                        string daa = (Convert.ToInt32(label38) + 1).ToString();
                        label38 = daa;


                        // The tax rate comes from label48 as the query loop last set it.
                        double flang = Convert.ToDouble(label48);
                        double atax = Convert.ToDouble(label6) * flang / 100;



                        System.IO.MemoryStream pain = new System.IO.MemoryStream();
                        pictureBox2.Image.Save(pain, pictureBox2.Image.RawFormat);
                        byte[] tam = pain.ToArray();




                        System.IO.MemoryStream pain1 = new System.IO.MemoryStream();
                        pictureBox3.Image.Save(pain1, pictureBox3.Image.RawFormat);
                        byte[] tam1 = pain1.ToArray();

                        System.IO.MemoryStream pain2 = new System.IO.MemoryStream();
                        pictureBox4.Image.Save(pain2, pictureBox4.Image.RawFormat);
                        byte[] tam2 = pain2.ToArray();


                        // New lines store the item's kitchen value in column 8.
                        dataGridView2.Rows.Add(daa, label5.Text, tam, textBox1.Text, tam1, textBox5.Text, label6, tam2, label34, atax);

                        // dataGridView5 gets the kitchen value and dataGridView1 gets the item
                        // name for the new line.
                        dataGridView5.Rows.Add(label34);
                        dataGridView1.Rows.Add(label5.Text);

                        // Every item listed in dataGridView1, not just the new one, has its
                        // matching panel control painted red.
                        for (int xs = 0; xs < dataGridView1.Rows.Count; xs++)
                        {
                            

                            foreach (Control ctrl in flowLayoutPanel2.Controls)
                            {

                                    if (ctrl.Name == dataGridView1.Rows[xs].Cells[0].Value.ToString())
                                    {
                                        ctrl.BackColor = Color.Red;
                                        ctrl.ForeColor = Color.Black;
                                    }
                        }
                           
                        }





                        tt();
                        att();
                        label22.Text = dataGridView2.Rows.Count.ToString();
                        GST();


                    }
                }
            }
            // Common reset after an add, a merge or an empty quantity. Focus goes back to the box
            // textBox3_Enter recorded.
            textBox1.Text = "";
            textBox4.Text = "";
            SelectedTextBox2.Focus();
            textBox3.Text = "";
            label5.Visible = false;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            
            
                // Each click opens a new Form14 and passes this form to it.
                Form14 form = new Form14(this);
                form.TopMost = true;
                form.Show();

            
        }

        /// <summary>
        /// Beeps when bepso is "on". It then reuses an open form named "Form10", found through
        /// Application.OpenForms, or creates one, and finally closes this form. The other
        /// navigation buttons follow the same pattern with different form names.
        /// </summary>
        private void guna2GradientButton3_Click(object sender, EventArgs e)
        {
            if (bepso == "on")
            {
                Console.Beep();

            }
            Form form10 = Application.OpenForms["Form10"];

            if (form10 != null)
            {
                form10.WindowState = FormWindowState.Maximized;
                form10.TopMost = true;
            }
            else
            {
                Form10 form = new Form10();
                form.TopMost = true;
                form.Show();
            }

            Close();
        }

        private void guna2GradientButton5_Click(object sender, EventArgs e)
        {


            if (bepso == "on")
            {
                Console.Beep();

            }

           
            

            // Unlike the other navigation handlers, this one also calls Show on the form it finds
            // already open.
            Form form99 = Application.OpenForms["Form66"];

            if (form99 != null)
            {
                form99.WindowState = FormWindowState.Maximized;
                form99.Show();
                form99.TopMost = true;
            }
            else
            {
                Form66 form = new Form66();
                form.TopMost = true;
                form.Show();
            }

            Close();
        }

        

        private void guna2GradientButton4_Click(object sender, EventArgs e)
        {
            if (bepso == "on")
            {
                Console.Beep();

            }


            Form form13 = Application.OpenForms["Form12"];

            if (form13 != null)
            {
                form13.WindowState = FormWindowState.Maximized;
                form13.TopMost = true;
            }
            else
            {
                Form12 form = new Form12();
                form.TopMost = true;
                form.Show();
            }

            Close();
        }

        private void guna2GradientButton7_Click(object sender, EventArgs e)
        {
            if (bepso == "on")
            {
                Console.Beep();

            }
            Form form13 = Application.OpenForms["Form16"];

            if (form13 != null)
            {
                form13.WindowState = FormWindowState.Maximized;
                form13.TopMost = true;
            }
            else
            {
                Form16 form = new Form16();
                form.TopMost = true;
                form.Show();
            }
            
            
            
            Close();
        }

        /// <summary>
        /// When dayend is "on", the date picker is set from the newest dayend row, ordered by tt.
        /// The clock label is then updated and both summary grids are rebound for the picker's
        /// date. Both date filters pass dateTimePicker1.Text, so rows match only when the stored
        /// text equals the picker's displayed format.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (dayend == "on")
            {


                SqlConnection qw = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");

                
                

                SqlCommand com = new SqlCommand("select top 1 * from [fc].[dbo].[dayend] order by tt desc;", qw);
               
                try
                {
                    qw.Open();
                    SqlDataReader dr = com.ExecuteReader();

                    while (dr.Read())
                    {
                        // datesa must be exactly dd-MM-yyyy. Any other format throws, and the
                        // exception is caught and shown below on every tick.
                        dateTimePicker1.Value = DateTime.ParseExact(dr["datesa"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                       
                    }
                }
                catch (Exception ae)
                {
                    MessageBox.Show(ae.Message);
                }
                qw.Close();
            }
            DateTime dt = DateTime.Now;
            // "hh" with "tt" gives a 12-hour time with an AM/PM designator.
            label11.Text = dt.ToString("hh:mm tt");

           

            dataGridView3.Refresh();
            SqlConnection conString = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");



            // Grouping on amt, Invoice and Dates returns one row per distinct combination, so
            // several report rows for the same invoice and amount collapse into one. Rows whose
            // modeas is 'CREDIT' are excluded.
            SqlCommand cmdString = new SqlCommand("SELECT amt,Invoice,Dates,COUNT(*) FROM [fc].[dbo].[reports] where Dates = @dates and modeas != 'CREDIT' GROUP BY amt,Invoice,Dates HAVING COUNT(*) >= 1;", conString);
            cmdString.Parameters.AddWithValue("@dates", dateTimePicker1.Text);


            try
            {

                // Grab your data and dump into a table
                SqlDataAdapter sda = new SqlDataAdapter();
                sda.SelectCommand = cmdString;
                DataTable dbdataset = new DataTable();
                // Fill opens and closes the connection by itself, so the Close below has nothing
                // left to close.
                sda.Fill(dbdataset);
                BindingSource bSource = new BindingSource();
                bSource.DataSource = dbdataset;

                dataGridView3.DataSource = bSource;

                // Update Database with changes in DataSource (table)
                sda.Update(dbdataset);
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ok");
            }

            conString.Close();


            // tot runs after the sales grid is bound, and exp runs after the expenditure grid is
            // bound.
            tot();

            dataGridView4.Refresh();
            
            SqlConnection conString1 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");


            SqlCommand cmdString99 = new SqlCommand("select amount from [fc].[dbo].[expenditure] where dates = @dates;", conString1);
            cmdString99.Parameters.AddWithValue("@dates", dateTimePicker1.Text);
            
            try
            {

                // Grab your data and dump into a table
                SqlDataAdapter sda = new SqlDataAdapter();
                sda.SelectCommand = cmdString99;
                DataTable dbdataset = new DataTable();
                sda.Fill(dbdataset);
                BindingSource bSource = new BindingSource();
                bSource.DataSource = dbdataset;

                dataGridView4.DataSource = bSource;

                // Update Database with changes in DataSource (table)
                sda.Update(dbdataset);
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ok");
            }

            conString1.Close();

            exp();
        }

        

        private void guna2GradientButton8_Click(object sender, EventArgs e)
        {
            if (bepso == "on")
            {
                Console.Beep();

            }
            
            Form form40 = Application.OpenForms["Form36"];

            if (form40 != null)
            {
                form40.WindowState = FormWindowState.Maximized;
                form40.TopMost = true;
            }
            else
            {
                Form36 form = new Form36();
                form.TopMost = true;
                form.Show();
            }

            Close();
            
        }

        /// <summary>
        /// Draws the metafile for the current page over a white background. The rectangle is
        /// shifted by the printer's hard margins so that the image starts at the physical corner of
        /// the page. With two streams, the first call advances the index from 0 to 1 and reports
        /// more pages; the second advances it to 2 and stops.
        /// </summary>
        public static void PrintPage(object sender, PrintPageEventArgs ev)
        {
            Metafile pageImage = new Metafile(m_streams[m_currentPageIndex]);
            // Adjust rectangular area with printer margins.
            Rectangle adjustedRect = new Rectangle(
                ev.PageBounds.Left - (int)ev.PageSettings.HardMarginX,
                ev.PageBounds.Top - (int)ev.PageSettings.HardMarginY,
                ev.PageBounds.Width,
                ev.PageBounds.Height);

            // Draw a white background for the report
            ev.Graphics.FillRectangle(Brushes.White, adjustedRect);

            // Draw the report content
            ev.Graphics.DrawImage(pageImage, adjustedRect);

            // Prepare for the next page. Make sure we haven't hit the end.
            m_currentPageIndex++;
            ev.HasMorePages = (m_currentPageIndex < m_streams.Count);
        }

        /// <summary>
        /// Cancels the whole order. Panel controls for every item listed in dataGridView1 go back
        /// to default colours, both grids are cleared, totals are recalculated and the line counter
        /// restarts at zero, so the next added line is numbered 1.
        /// </summary>
        private void guna2GradientButton6_Click(object sender, EventArgs e)
        {
            if (bepso == "on")
            {
                Console.Beep();

            }


            if (dataGridView2.Rows.Count == 0 )
            {
                MessageBox.Show("Please Enter Items.", "FENRAREX FC", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }
            else
            {
                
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
                dataGridView1.Rows.Clear();
                dataGridView2.Rows.Clear();
                tt();
                att();
                label22.Text = dataGridView2.Rows.Count.ToString();
                label38 = "0";

            }
            
        }

        /// <summary>
        /// Records this box as SelectedTextBox2 so that later submits return focus here. The
        /// autocomplete list is rebuilt from every item name in the table each time the box gets
        /// focus.
        /// </summary>
        private void textBox3_Enter(object sender, EventArgs e)
        {

            SelectedTextBox2 = sender as TextBox;
            textBox3.BackColor = Color.Yellow;
            SelectedTextBox = sender as TextBox;



            

            textBox3.AutoCompleteCustomSource.Clear();

            AutoCompleteStringCollection MySource = new AutoCompleteStringCollection();

            SqlConnection qw = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");


            SqlCommand com = new SqlCommand("SELECT * FROM [fc].[dbo].[items];", qw);
            try
            {
                qw.Open();
                SqlDataReader dr = com.ExecuteReader();

                while (dr.Read())
                {
                    string boy = dr["Nameas"].ToString();
                    MySource.Add(boy);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            qw.Close();
            textBox3.AutoCompleteCustomSource = MySource;
        }

        /// <summary>
        /// A text of "+", "*" or "-" is cleared and focus stays in the box. Anything else is looked
        /// up by name.
        /// </summary>
        private void textBox3_Leave(object sender, EventArgs e)
        {

            textBox3.BackColor = Color.White;
            if(textBox3.Text == "+" || textBox3.Text == "*" || textBox3.Text == "-")
            {
                textBox3.Text = "";
                textBox3.Focus();
            }
            else
            {
                label5.Visible = true;
                // label5 and the price start at "0" so that an unknown name leaves label5 at "0",
                // which button2_Click rejects.
                label5.Text = "0";
                typika = "nam";
                textBox5.Text = "0";
                SqlConnection qw = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");

                SqlCommand com = new SqlCommand("SELECT * FROM [fc].[dbo].[items] where Nameas = @name;", qw);
                // onof is not cleared before this query, so an unmatched name keeps the previous
                // item's typek.
                com.Parameters.AddWithValue("@name", textBox3.Text);
                try
                {
                    qw.Open();
                    SqlDataReader dr = com.ExecuteReader();

                    while (dr.Read())
                    {
                        label5.Text = dr["Nameas"].ToString();
                        textBox4.Text = dr["ID"].ToString();
                        // The price is taken from the swiggy column.
                        textBox5.Text = dr["swiggy"].ToString();
                        onof = dr["typek"].ToString();
                    }
                }
                catch (Exception)
                {
                }
                qw.Close();

                if (onof == "Allow")
                {
                    label8.Enabled = true;
                    textBox5.Enabled = true;
                }
                else
                {
                    label8.Enabled = false;
                    textBox5.Enabled = false;
                }
            }
            // Hides the name label when the box is left empty.
            if (textBox3.Text == "" || textBox3.Text == " ")
            {
                label5.Visible = false;
            }
        }

        /// <summary>
        /// Enter moves on to the quantity box only when a name other than "", " " or "0" has been
        /// typed. The Left and Right arrows jump to the code box.
        /// </summary>
        private void textBox3_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                
                if (textBox3.Text == "" || textBox3.Text == " " || textBox3.Text == "0")
                {

                    MessageBox.Show("Enter Item Name.", "Fenrarex", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    textBox3.Focus();
                }
                else
                {
                    textBox1.Focus();
                }
                    
                }
               if(e.KeyCode == Keys.Right)
            {
                textBox4.Focus();
            }
             if (e.KeyCode == Keys.Left)
            {
                textBox4.Focus();
            }
            






        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        /// <summary>
        /// The Left and Right arrows jump back to the name box.
        /// </summary>
        private void textBox4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left)
            {
                textBox3.Focus();
            }
            if (e.KeyCode == Keys.Right)
            {
                textBox3.Focus();
            }
        }

        /// <summary>
        /// Accepts only digits and control characters in the price. Enter submits the line through
        /// button2 and returns focus to SelectedTextBox2.
        /// </summary>
        private void textBox5_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar)
                                       && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == (char)(Keys.Return))
            {
                button2.PerformClick();
                SelectedTextBox2.Focus();
            }
        }

        private void guna2GradientButton11_Click(object sender, EventArgs e)
        {
            // Runs guna2GradientButton2's click handlers, so both buttons do the same thing.
            guna2GradientButton2.PerformClick();
        }
    }
}
