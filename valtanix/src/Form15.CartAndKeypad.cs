/*
 * Runs a point-of-sale cart screen: on-screen keypad buttons type into the text box held in
 * SelectedTextBox, and dataGridView2 holds cart lines that its sub, add and close buttons change.
 * Each cart change reads the item's tax percentage from the items table by item name, writes the
 * whole row back with SetValues, then calls tt, att and GST and shows the row count in label22.
 * Removing a line also removes matching rows from dataGridView1, resets the colors of matching
 * controls in flowLayoutPanel2, and renumbers the remaining rows through the string field label38.
 * textBox4 looks up an item by ID as it is typed, and Form15_KeyDown maps hardware keys onto the
 * same buttons and dialogs.
 */
using Guna.UI2.WinForms.Enums;
using QRCoder;
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Web;


namespace valtanix
{
    public partial class Form15 : Form
    {

        #region GUICON

        /// <summary>
        /// Each digit button appends its character to the text box SelectedTextBox points at,
        /// refocuses it and puts the caret at the end. With no selected box the click does nothing.
        /// This button appends "8".
        /// </summary>
        private void guna2GradientButton26_Click(object sender, EventArgs e)
        {

            if (SelectedTextBox != null)
            {
                SelectedTextBox.Text += "8";
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                // DeselectAll followed by SelectionStart at Text.Length leaves an empty selection
                // at the end of the text. A key typed next is then inserted after the existing
                // text rather than replacing a selected range.
                SelectedTextBox.SelectionStart = SelectedTextBox.Text.Length;
            }
        }

        /// <summary>
        /// Same pattern as the other digit buttons, appending "9".
        /// </summary>
        private void guna2GradientButton27_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Text += "9";
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.Text.Length;
            }
        }

        /// <summary>
        /// Same pattern, appending "4"; the buttons from here to 34 cover the remaining digits.
        /// </summary>
        private void guna2GradientButton28_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Text += "4";
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.Text.Length;
            }
        }

        private void guna2GradientButton29_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Text += "5";
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.Text.Length;
            }
        }

        private void guna2GradientButton30_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Text += "6";
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.Text.Length;
            }
        }

        private void guna2GradientButton31_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Text += "1";
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.Text.Length;
            }
        }
        private void guna2GradientButton32_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Text += "2";
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.Text.Length;
            }
        }

        private void guna2GradientButton33_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Text += "3";
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.Text.Length;
            }
        }

        /// <summary>
        /// Appends "0" with the same focus and caret handling.
        /// </summary>
        private void guna2GradientButton34_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Text += "0";
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.Text.Length;
            }
        }

        /// <summary>
        /// The dot is appended as is, with no check for a dot already in the text, so two presses
        /// give "..".
        /// </summary>
        private void guna2GradientButton35_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Text += ".";
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.Text.Length;
            }
        }

        /// <summary>
        /// Backspace is done by sending a keystroke, not by editing Text. SendKeys delivers to the
        /// focused control, so focusing the box and moving the caret to the end must come first;
        /// that way the character removed is the last one.
        /// </summary>
        private void guna2GradientButton36_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.Text.Length;
                SendKeys.Send("{BACKSPACE}");
            }
        }

        /// <summary>
        /// Sends a MULTIPLY keystroke to the focused box. If that box is textBox4 and the result is
        /// a lone "*", textBox4_TextChanged clears it again.
        /// </summary>
        private void guna2GradientButton14_Click(object sender, EventArgs e)
        {

            if (SelectedTextBox != null)
            {
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.Text.Length;
                SendKeys.Send("{MULTIPLY}");
            }
        }

        /// <summary>
        /// Sends a SUBTRACT keystroke the same way; a lone "-" in textBox4 is likewise cleared by
        /// textBox4_TextChanged.
        /// </summary>
        private void guna2GradientButton15_Click(object sender, EventArgs e)
        {

            if (SelectedTextBox != null)
            {
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.Text.Length;
                SendKeys.Send("{SUBTRACT}");
            }
        }

        /// <summary>
        /// Sends ENTER to the focused box, so whatever that box or the form does on Enter runs as
        /// if the key had been pressed.
        /// </summary>
        private void guna2GradientButton13_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.Text.Length;
                SendKeys.Send("{ENTER}");
            }
        }

        /// <summary>
        /// Restores a white background once focus leaves textBox1.
        /// </summary>
        private void textBox1_Leave(object sender, EventArgs e)
        {
            textBox1.BackColor = Color.White;
        }

        /// <summary>
        /// Restores a white background once focus leaves textBox5.
        /// </summary>
        private void textBox5_Leave(object sender, EventArgs e)
        {
            textBox5.BackColor = Color.White;
        }

        /// <summary>
        /// Handles the sub, add and close buttons in the cart grid. The three sections are separate
        /// if statements on the clicked column's name, so one click runs at most one of them. The
        /// row acted on comes from CurrentCell, not e.RowIndex. Each section ends by calling tt,
        /// att, updating label22 and calling GST, in that order.
        /// </summary>
        private void dataGridView2_CellContentClick_1(object sender, DataGridViewCellEventArgs e)
        {
            #region sub 
            // Beeps only when bepso is exactly "on".
            if (bepso == "on")
            {
                Console.Beep();
            }

            if (dataGridView2.Columns[e.ColumnIndex].Name == "sub")
            {
                int rowIndex = dataGridView2.CurrentCell.RowIndex;
                // "rate" is the count in cell 3 minus one: a count of 3 becomes 2 and keeps the
                // row, while a count of 1 becomes 0 and takes the removal path.
                double rate = Convert.ToDouble(dataGridView2.Rows[rowIndex].Cells[3].Value) - 1;
                if (rate == 0)
                {
                    // The item name in cell 1 is matched against the first cell of each
                    // dataGridView1 row. For each match, flowLayoutPanel2 controls whose Name
                    // equals that text get the default background and black text back.
                    string remove = dataGridView2.Rows[rowIndex].Cells[1].Value.ToString();
                    dataGridView2.Rows.RemoveAt(rowIndex);
                    for (int j = 0; j < dataGridView1.Rows.Count; j++)
                    {
                        if (dataGridView1.Rows[j].Cells[0].Value.ToString() == remove)
                        {
                            foreach (Control rem in flowLayoutPanel2.Controls)
                            {
                                if (rem.Name == dataGridView1.Rows[j].Cells[0].Value.ToString())
                                {
                                    rem.BackColor = SystemColors.Control;
                                    rem.ForeColor = Color.Black;
                                }


                            }
                            // The dataGridView1 row is removed only after the panel loop, because
                            // that loop still reads the row's cell 0 to compare names.
                            dataGridView1.Rows.RemoveAt(j);
                        }
                    }


                    // label38 is a string counter that restarts at "0" and is incremented once per
                    // remaining row, so serial numbers are rewritten 1..n. For example, after
                    // deleting the second of three lines, the old third line becomes "2".
                    label38 = "0";

                    for (int i = 0; i < dataGridView2.Rows.Count; i++)
                    {

                        // Each remaining row's values are read as strings and written back. Only
                        // the serial number and the tax value in the last cell are recomputed.
                        string billitem = dataGridView2.Rows[i].Cells[1].Value.ToString();
                        string rate1 = dataGridView2.Rows[i].Cells[3].Value.ToString();
                        string amnt1 = dataGridView2.Rows[i].Cells[5].Value.ToString();
                        string total1 = dataGridView2.Rows[i].Cells[6].Value.ToString();
                        string item1 = dataGridView2.Rows[i].Cells[8].Value.ToString();
                        string row = (Convert.ToInt32(label38) + 1).ToString();
                        label38 = row;


                        // Tax is fetched again by item name for every remaining line. If several
                        // rows match, the last one read wins. If none matches or the query throws,
                        // the exception is swallowed and label48 stays at 0, so the line carries
                        // no tax.
                        label48 = "0";
                        SqlConnection sqlCon = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_DB_PASSWORD");

                        SqlCommand sCmd = new SqlCommand(@"SELECT * FROM [fc].[dbo].[items] where Nameas = @Nameas;", sqlCon);
                        sCmd.Parameters.AddWithValue("@Nameas", billitem);

                        try
                        {

                            sqlCon.Open();

                            SqlDataReader r = sCmd.ExecuteReader();



                            while (r.Read())
                            {
                                label48 = r["tax"].ToString();
                            }

                        }

                        catch (Exception ff)
                        {

                        }

                        sqlCon.Close();

                        double dec2 = Convert.ToDouble(label48);
                        double de2 = Convert.ToDouble(total1) * dec2 / 100;

                        // Each row gets new byte arrays saved from pictureBox2, pictureBox3 and
                        // pictureBox4 in each picture's RawFormat, placed in cells 2, 4 and 7.
                        // Each picture box needs an Image set, or the Save call dereferences null.
                        MemoryStream ms = new MemoryStream();
                        pictureBox2.Image.Save(ms, pictureBox2.Image.RawFormat);
                        byte[] img = ms.ToArray();

                        MemoryStream ms2 = new MemoryStream();
                        pictureBox3.Image.Save(ms2, pictureBox3.Image.RawFormat);
                        byte[] img2 = ms2.ToArray();

                        MemoryStream ms3 = new MemoryStream();
                        pictureBox4.Image.Save(ms3, pictureBox4.Image.RawFormat);
                        byte[] img3 = ms3.ToArray();


                        // SetValues fills cells in column order, so the ten arguments must match
                        // the grid's layout: serial, name, image, count, image, unit amount,
                        // total, image, cell 8 value, tax.
                        dataGridView2.Rows[i].SetValues(row, billitem, img, rate1, img2, amnt1, total1, img3, item1, de2);

                    }

                    // The totals helpers run only after every row has been rewritten, so they see
                    // the final renumbered grid.
                    tt();



                    att();
                    label22.Text = dataGridView2.Rows.Count.ToString();
                    GST();


                }
                else
                {


                    // Decrement path that keeps the row: the line total drops by one unit amount.
                    // A total of 150 with an amount of 50 gives tott 100, while the count goes
                    // from 3 to 2.
                    double total = Convert.ToDouble(dataGridView2.Rows[rowIndex].Cells[6].Value);
                    double amount = Convert.ToDouble(dataGridView2.Rows[rowIndex].Cells[5].Value);
                    double tott = total - amount;

                    string item1 = dataGridView2.Rows[rowIndex].Cells[8].Value.ToString();
                    string Sno = dataGridView2.Rows[rowIndex].Cells[0].Value.ToString();
                    string bill = dataGridView2.Rows[rowIndex].Cells[1].Value.ToString();



                    // Only this row's tax is looked up, by the item name in cell 1. If several
                    // items share that name, the last row read sets label48.
                    SqlConnection sqlCon = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_DB_PASSWORD");

                    SqlCommand sCmd = new SqlCommand(@"SELECT * FROM [fc].[dbo].[items] where Nameas = @Nameas;", sqlCon);
                    sCmd.Parameters.AddWithValue("@Nameas", bill);

                    try
                    {

                        sqlCon.Open();

                        SqlDataReader r = sCmd.ExecuteReader();



                        while (r.Read())
                        {
                            label48 = r["tax"].ToString();
                        }

                    }

                    catch (Exception ff)
                    {

                    }

                    sqlCon.Close();

                    double dec2 = Convert.ToDouble(label48);
                    // Tax on the reduced total: 100 at a tax of 5 gives 5.
                    double de2 = Convert.ToDouble(tott) * dec2 / 100;

                    MemoryStream ms = new MemoryStream();
                    pictureBox2.Image.Save(ms, pictureBox2.Image.RawFormat);
                    byte[] img = ms.ToArray();

                    MemoryStream ms2 = new MemoryStream();
                    pictureBox3.Image.Save(ms2, pictureBox3.Image.RawFormat);
                    byte[] img2 = ms2.ToArray();

                    MemoryStream ms3 = new MemoryStream();
                    pictureBox4.Image.Save(ms3, pictureBox4.Image.RawFormat);
                    byte[] img3 = ms3.ToArray();

                    // The serial and name are written back unchanged as read, and the count goes
                    // back as a double.
                    dataGridView2.Rows[rowIndex].SetValues(Sno, bill, img, rate, img2, amount, tott, img3, item1, de2);

                    tt();

                    att();
                    label22.Text = dataGridView2.Rows.Count.ToString();
                    GST();



                }

            }
            #endregion

            #region add

            // Increment path: the count rises by one and the total by one unit amount. A count of
            // 3, amount of 50 and total of 150 become 4 and 200, and a tax of 10 then gives 20.
            if (dataGridView2.Columns[e.ColumnIndex].Name == "add")
            {
                int rowIndex = dataGridView2.CurrentCell.RowIndex;
                double rate = Convert.ToDouble(dataGridView2.Rows[rowIndex].Cells[3].Value) + 1;
                double total = Convert.ToDouble(dataGridView2.Rows[rowIndex].Cells[6].Value);
                double amount = Convert.ToDouble(dataGridView2.Rows[rowIndex].Cells[5].Value);
                double tot = total + amount;

                string item1 = dataGridView2.Rows[rowIndex].Cells[8].Value.ToString();
                string Sno = dataGridView2.Rows[rowIndex].Cells[0].Value.ToString();
                string bill = dataGridView2.Rows[rowIndex].Cells[1].Value.ToString();



                // A new connection is opened and closed for each lookup. An exception inside the
                // try block is swallowed, and the code goes on with the current label48.
                SqlConnection sqlCon = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_DB_PASSWORD");

                SqlCommand sCmd = new SqlCommand(@"SELECT * FROM [fc].[dbo].[items] where Nameas = @Nameas;", sqlCon);
                sCmd.Parameters.AddWithValue("@Nameas", bill);

                try
                {

                    sqlCon.Open();

                    SqlDataReader r = sCmd.ExecuteReader();



                    while (r.Read())
                    {
                        label48 = r["tax"].ToString();
                    }

                }

                catch (Exception ff)
                {

                }

                sqlCon.Close();

                double dec2 = Convert.ToDouble(label48);
                double de2 = Convert.ToDouble(tot) * dec2 / 100;

                MemoryStream ms = new MemoryStream();
                pictureBox2.Image.Save(ms, pictureBox2.Image.RawFormat);
                byte[] img = ms.ToArray();

                MemoryStream ms2 = new MemoryStream();
                pictureBox3.Image.Save(ms2, pictureBox3.Image.RawFormat);
                byte[] img2 = ms2.ToArray();

                MemoryStream ms3 = new MemoryStream();
                pictureBox4.Image.Save(ms3, pictureBox4.Image.RawFormat);
                byte[] img3 = ms3.ToArray();

                dataGridView2.Rows[rowIndex].SetValues(Sno, bill, img, rate, img2, amount, tot, img3, item1, de2);

                tt();

                att();
                label22.Text = dataGridView2.Rows.Count.ToString();
                GST();



            }
            #endregion

            #region close

            // Close removes the clicked line whatever its count. It then does the same
            // dataGridView1 and panel cleanup, renumbering and per-row tax refresh as the removal
            // path under sub.
            if (dataGridView2.Columns[e.ColumnIndex].Name == "close")
            {
                int rowIndex = dataGridView2.CurrentCell.RowIndex;
                string remove = dataGridView2.Rows[rowIndex].Cells[1].Value.ToString();
                dataGridView2.Rows.RemoveAt(rowIndex);
                for (int j = 0; j < dataGridView1.Rows.Count; j++)
                {
                    if (dataGridView1.Rows[j].Cells[0].Value.ToString() == remove)
                    {
                        foreach (Control rem in flowLayoutPanel2.Controls)
                        {
                            if (rem.Name == dataGridView1.Rows[j].Cells[0].Value.ToString())
                            {
                                rem.BackColor = SystemColors.Control;
                                rem.ForeColor = Color.Black;
                            }


                        }
                        dataGridView1.Rows.RemoveAt(j);
                    }
                }


                label38 = "0";

                // Every remaining row needs its own tax query, so closing a line in a cart of n
                // lines issues n queries.
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {

                    string billitem = dataGridView2.Rows[i].Cells[1].Value.ToString();
                    string rate1 = dataGridView2.Rows[i].Cells[3].Value.ToString();
                    string amnt1 = dataGridView2.Rows[i].Cells[5].Value.ToString();
                    string total1 = dataGridView2.Rows[i].Cells[6].Value.ToString();
                    string item1 = dataGridView2.Rows[i].Cells[8].Value.ToString();

                    string row = (Convert.ToInt32(label38) + 1).ToString();
                    label38 = row;


                    // Resetting label48 for each row means an item with no match gets tax 0
                    // instead of the previous row's value.
                    label48 = "0";
                    SqlConnection sqlCon = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_DB_PASSWORD");

                    SqlCommand sCmd = new SqlCommand(@"SELECT * FROM [fc].[dbo].[items] where Nameas = @Nameas;", sqlCon);
                    sCmd.Parameters.AddWithValue("@Nameas", billitem);

                    try
                    {

                        sqlCon.Open();

                        SqlDataReader r = sCmd.ExecuteReader();



                        while (r.Read())
                        {
                            label48 = r["tax"].ToString();
                        }

                    }

                    catch (Exception ff)
                    {

                    }

                    sqlCon.Close();

                    double dec2 = Convert.ToDouble(label48);
                    double de2 = Convert.ToDouble(total1) * dec2 / 100;

                    MemoryStream ms = new MemoryStream();
                    pictureBox2.Image.Save(ms, pictureBox2.Image.RawFormat);
                    byte[] img = ms.ToArray();

                    MemoryStream ms2 = new MemoryStream();
                    pictureBox3.Image.Save(ms2, pictureBox3.Image.RawFormat);
                    byte[] img2 = ms2.ToArray();

                    MemoryStream ms3 = new MemoryStream();
                    pictureBox4.Image.Save(ms3, pictureBox4.Image.RawFormat);
                    byte[] img3 = ms3.ToArray();


                    dataGridView2.Rows[i].SetValues(row, billitem, img, rate1, img2, amnt1, total1, img3, item1, de2);

                }
                tt();



                att();
                label22.Text = dataGridView2.Rows.Count.ToString();
                GST();


            }
            #endregion



        }
        /// <summary>
        /// Closes every stream in the static m_streams and sets it to null, so a second call does
        /// nothing. Because the field is static, this acts on the streams shared by all instances.
        /// </summary>
        public static void DisposePrint()
        {
            if (m_streams != null)
            {
                foreach (Stream stream in m_streams)
                    stream.Close();
                m_streams = null;
            }
        }

        /// <summary>
        /// A text of exactly "+", "*" or "-" is cleared, so operator keys from the numeric keypad
        /// leave no character in the ID box. Clearing Text raises TextChanged again with "", which
        /// then runs the lookup path and hides label5.
        /// </summary>
        private void textBox4_TextChanged(object sender, EventArgs e)
        {


            if (textBox4.Text == "+" || textBox4.Text == "*" || textBox4.Text == "-")
            {
                textBox4.Text = "";
                textBox4.Focus();
            }
            else
            {
                // These defaults stay in place when no item has the typed ID or the query throws:
                // label5 shows "0", textBox3 is empty and textBox5 is "0".
                label5.Visible = true;
                label5.Text = "0";
                textBox3.Text = "";
                textBox5.Text = "0";

                SqlConnection sqlCon = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_DB_PASSWORD");

                SqlCommand sCmd = new SqlCommand(@"SELECT * FROM [fc].[dbo].[items] where ID = @ID;", sqlCon);
                // The lookup runs on every change, so typing 12 queries ID 1 and then ID 12.
                sCmd.Parameters.AddWithValue("@ID", textBox4.Text);

                try
                {

                    sqlCon.Open();

                    SqlDataReader r = sCmd.ExecuteReader();



                    while (r.Read())
                    {

                        // If several rows match, the last one read wins. The name goes to both
                        // label5 and textBox3, and the swiggy column goes to textBox5.
                        label5.Text = r["Nameas"].ToString();
                        textBox3.Text = r["Nameas"].ToString();
                        textBox5.Text = r["swiggy"].ToString();

                    }

                }

                catch (Exception ff)
                {

                }

                sqlCon.Close();
            }
            // This check runs after the lookup, so an empty or single-space box hides label5 even
            // though the else branch just made it visible.
            if (textBox4.Text == "" || textBox4.Text == " ")
            {
                label5.Visible = false;
            }



        }

        /// <summary>
        /// Beeps when bepso is "on", then opens Form71 as a top-most modal dialog with this form
        /// passed in. The call blocks until that dialog closes.
        /// </summary>
        private void guna2GradientButton1_Click(object sender, EventArgs e)
        {
            if (bepso == "on")
            {
                Console.Beep();
            }
            Form71 f = new Form71(this);
            f.TopMost = true;
            f.ShowDialog();
        }

        /// <summary>
        /// Same sub, add and close handling as dataGridView2_CellContentClick_1, but with no beep
        /// and no zero check in sub.
        /// </summary>
        private void dataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            #region sub 

            if (dataGridView2.Columns[e.ColumnIndex].Name == "sub")
            {
                // With no zero check, a line at count 1 goes to count 0 and total 0 here and stays
                // in the grid.
                int rowIndex = dataGridView2.CurrentCell.RowIndex;
                double rate = Convert.ToDouble(dataGridView2.Rows[rowIndex].Cells[3].Value) - 1;




                double total = Convert.ToDouble(dataGridView2.Rows[rowIndex].Cells[6].Value);
                double amount = Convert.ToDouble(dataGridView2.Rows[rowIndex].Cells[5].Value);
                double tott = total - amount;

                string item1 = dataGridView2.Rows[rowIndex].Cells[8].Value.ToString();
                string Sno = dataGridView2.Rows[rowIndex].Cells[0].Value.ToString();
                string bill = dataGridView2.Rows[rowIndex].Cells[1].Value.ToString();



                SqlConnection sqlCon = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_DB_PASSWORD");

                SqlCommand sCmd = new SqlCommand(@"SELECT * FROM [fc].[dbo].[items] where Nameas = @Nameas;", sqlCon);
                sCmd.Parameters.AddWithValue("@Nameas", bill);

                try
                {

                    sqlCon.Open();

                    SqlDataReader r = sCmd.ExecuteReader();



                    while (r.Read())
                    {
                        label48 = r["tax"].ToString();
                    }

                }

                catch (Exception ff)
                {

                }

                sqlCon.Close();

                double dec2 = Convert.ToDouble(label48);
                double de2 = Convert.ToDouble(tott) * dec2 / 100;

                MemoryStream ms = new MemoryStream();
                pictureBox2.Image.Save(ms, pictureBox2.Image.RawFormat);
                byte[] img = ms.ToArray();

                MemoryStream ms2 = new MemoryStream();
                pictureBox3.Image.Save(ms2, pictureBox3.Image.RawFormat);
                byte[] img2 = ms2.ToArray();

                MemoryStream ms3 = new MemoryStream();
                pictureBox4.Image.Save(ms3, pictureBox4.Image.RawFormat);
                byte[] img3 = ms3.ToArray();

                dataGridView2.Rows[rowIndex].SetValues(Sno, bill, img, rate, img2, amount, tott, img3, item1, de2);

                tt();

                att();
                label22.Text = dataGridView2.Rows.Count.ToString();
                GST();


            }
            #endregion

            #region add

            // Increment path, identical to the one in the other handler: count plus one, total
            // plus one unit amount, tax taken on the new total.
            if (dataGridView2.Columns[e.ColumnIndex].Name == "add")
            {
                int rowIndex = dataGridView2.CurrentCell.RowIndex;
                double rate = Convert.ToDouble(dataGridView2.Rows[rowIndex].Cells[3].Value) + 1;
                double total = Convert.ToDouble(dataGridView2.Rows[rowIndex].Cells[6].Value);
                double amount = Convert.ToDouble(dataGridView2.Rows[rowIndex].Cells[5].Value);
                double tot = total + amount;

                string item1 = dataGridView2.Rows[rowIndex].Cells[8].Value.ToString();
                string Sno = dataGridView2.Rows[rowIndex].Cells[0].Value.ToString();
                string bill = dataGridView2.Rows[rowIndex].Cells[1].Value.ToString();



                SqlConnection sqlCon = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_DB_PASSWORD");

                SqlCommand sCmd = new SqlCommand(@"SELECT * FROM [fc].[dbo].[items] where Nameas = @Nameas;", sqlCon);
                sCmd.Parameters.AddWithValue("@Nameas", bill);

                try
                {

                    sqlCon.Open();

                    SqlDataReader r = sCmd.ExecuteReader();



                    while (r.Read())
                    {
                        label48 = r["tax"].ToString();
                    }

                }

                catch (Exception ff)
                {

                }

                sqlCon.Close();

                double dec2 = Convert.ToDouble(label48);
                double de2 = Convert.ToDouble(tot) * dec2 / 100;

                MemoryStream ms = new MemoryStream();
                pictureBox2.Image.Save(ms, pictureBox2.Image.RawFormat);
                byte[] img = ms.ToArray();

                MemoryStream ms2 = new MemoryStream();
                pictureBox3.Image.Save(ms2, pictureBox3.Image.RawFormat);
                byte[] img2 = ms2.ToArray();

                MemoryStream ms3 = new MemoryStream();
                pictureBox4.Image.Save(ms3, pictureBox4.Image.RawFormat);
                byte[] img3 = ms3.ToArray();

                dataGridView2.Rows[rowIndex].SetValues(Sno, bill, img, rate, img2, amount, tot, img3, item1, de2);

                tt();

                att();
                label22.Text = dataGridView2.Rows.Count.ToString();
                GST();



            }
            #endregion

            #region close 

            // Removes the line, clears the matching dataGridView1 rows and panel colors, then
            // renumbers and re-taxes the remaining rows.
            if (dataGridView2.Columns[e.ColumnIndex].Name == "close")
            {
                int rowIndex = dataGridView2.CurrentCell.RowIndex;
                string remove = dataGridView2.Rows[rowIndex].Cells[1].Value.ToString();
                dataGridView2.Rows.RemoveAt(rowIndex);
                for (int j = 0; j < dataGridView1.Rows.Count; j++)
                {
                    if (dataGridView1.Rows[j].Cells[0].Value.ToString() == remove)
                    {
                        foreach (Control rem in flowLayoutPanel2.Controls)
                        {
                            if (rem.Name == dataGridView1.Rows[j].Cells[0].Value.ToString())
                            {
                                rem.BackColor = SystemColors.Control;
                                rem.ForeColor = Color.Black;
                            }


                        }
                        dataGridView1.Rows.RemoveAt(j);
                    }
                }


                label38 = "0";

                // Serial numbers restart from label38 = "0" before this loop, so the remaining
                // rows are numbered 1..n again.
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {



                    string billitem = dataGridView2.Rows[i].Cells[1].Value.ToString();
                    string rate1 = dataGridView2.Rows[i].Cells[3].Value.ToString();
                    string amnt1 = dataGridView2.Rows[i].Cells[5].Value.ToString();
                    string total1 = dataGridView2.Rows[i].Cells[6].Value.ToString();
                    string item1 = dataGridView2.Rows[i].Cells[8].Value.ToString();
                    string row = (Convert.ToInt32(label38) + 1).ToString();
                    label38 = row;


                    SqlConnection sqlCon = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_DB_PASSWORD");

                    SqlCommand sCmd = new SqlCommand(@"SELECT * FROM [fc].[dbo].[items] where Nameas = @Nameas;", sqlCon);
                    sCmd.Parameters.AddWithValue("@Nameas", billitem);

                    try
                    {

                        sqlCon.Open();

                        SqlDataReader r = sCmd.ExecuteReader();



                        while (r.Read())
                        {
                            label48 = r["tax"].ToString();
                        }

                    }

                    catch (Exception ff)
                    {

                    }

                    sqlCon.Close();

                    double dec2 = Convert.ToDouble(label48);
                    double de2 = Convert.ToDouble(total1) * dec2 / 100;

                    MemoryStream ms = new MemoryStream();
                    pictureBox2.Image.Save(ms, pictureBox2.Image.RawFormat);
                    byte[] img = ms.ToArray();

                    MemoryStream ms2 = new MemoryStream();
                    pictureBox3.Image.Save(ms2, pictureBox3.Image.RawFormat);
                    byte[] img2 = ms2.ToArray();

                    MemoryStream ms3 = new MemoryStream();
                    pictureBox4.Image.Save(ms3, pictureBox4.Image.RawFormat);
                    byte[] img3 = ms3.ToArray();


                    dataGridView2.Rows[i].SetValues(row, billitem, img, rate1, img2, amnt1, total1, img3, item1, de2);

                }
                tt();



                att();
                label22.Text = dataGridView2.Rows.Count.ToString();
                GST();
            }
            #endregion


        }

        /// <summary>
        /// Maps hardware keys onto cart actions. Escape clears the cart, or shows a warning when it
        /// is already empty.
        /// </summary>
        private void Form15_KeyDown(object sender, KeyEventArgs e)
        {



            if (e.KeyCode == Keys.Escape)
            {
                if (dataGridView2.Rows.Count == 0)
                {
                    MessageBox.Show("Please Enter Items.", "FENRAREX FC", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // After the rows are cleared the totals helpers run on an empty grid, and
                    // label38 goes back to "0" so the next serial number is 1.
                    dataGridView2.Rows.Clear();
                    tt();
                    att();
                    label22.Text = dataGridView2.Rows.Count.ToString();
                    label38 = "0";
                }

            }




            // Add and Up both trigger guna2GradientButton2. Activate and the focus call then
            // return keyboard input to this form and SelectedTextBox2 after the click.
            if (e.KeyCode == Keys.Add || e.KeyCode == Keys.Up)
            {
                guna2GradientButton2.PerformClick();
                this.Activate();
                SelectedTextBox2.Focus();

            }
            // Subtract triggers button3 only when mins is "on"; otherwise the key does nothing
            // here.
            if (e.KeyCode == Keys.Subtract)
            {
                if (mins == "on")
                {
                    button3.PerformClick();
                    this.Activate();
                    SelectedTextBox2.Focus();

                }


            }
            // Opens Form49 top-most and modal. frs is set from label7 before ShowDialog, which
            // blocks until the dialog closes.
            if (e.KeyCode == Keys.Multiply)
            {
                Form49 f = new Form49(this);
                f.TopMost = true;
                f.frs = label7.Text;
                f.ShowDialog();

            }




            #endregion
        }
    }
}
