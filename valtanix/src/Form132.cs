/*
 * Manages the stock levels of stock items. The grid lists rows from stockitems, and clicking a row
 * loads that item into the edit fields. The save button then removes, adds or sets a quantity,
 * writes the new stock back, and records the change in storestoadjus and adjuststoreitem under one
 * shared history number. Each database step opens its own SQLite connection from DatabaseConfig
 * and, apart from the delete, reports errors in a message box. An on-screen keyboard of gradient
 * buttons types into SelectedTextBox, the text box that last raised Enter, and the Caps Lock state
 * is read from the system and shown as the text of guna2GradientButton41.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;
using Guna.UI2.WinForms;
using System.Runtime.InteropServices;




namespace valtanix
{
    public partial class Form132 : Form
    {
        /// <summary>
        /// Last TextBox that raised Enter through textBox_Enter. Every on-screen key writes to it
        /// or focuses it, and while it is still null those keys do nothing.
        /// </summary>
        private TextBox SelectedTextBox;

        private void textBox_Enter(object sender, EventArgs e)
        {
            // The cast expects the sender to be a TextBox; any other control hooked to this
            // handler would throw here.
            SelectedTextBox = (TextBox)sender;
        }

        /// <summary>
        /// New stock value worked out in button5_Click and written to stockitems.stocks, kept as
        /// text.
        /// </summary>
        string stova;
        string maring;
        /// <summary>
        /// History number shared by the storestoadjus and adjuststoreitem rows written by one save,
        /// so the two rows can be matched.
        /// </summary>
        string inv;
        /// <summary>
        /// Kind of change written to adjuststoreitem.typesa: "Removed", "Added" or "Adjust". It is
        /// a field that button5_Click never resets, so a save with no option checked keeps the
        /// value from the last save.
        /// </summary>
        string type;

        private System.ComponentModel.IContainer components;
        private TextBox textBox4;
        private Label label5;

        private Label label16;
        private Label label15;
        private Button button4;
        private Button button5;
        private Button button6;
        private TextBox textBox3;
        private Label label3;
        private ComboBox comboBox1;
        private Label label4;

        private Label label18;
        private TextBox textBox2;
        private Label label1;
        private TextBox textBox1;
        private Label label2;
        private Guna.UI2.WinForms.Guna2TextBox guna2TextBox2;
        private Label label13;
        private Label label14;
        private DataGridView dataGridView1;
        private Label label31;
        private GroupBox groupBox1;
        private Label label12;
        public TextBox textBox18;
        private Label label30;

        private RadioButton radioButton1;
        private Label label29;
        private RadioButton radioButton3;
        private RadioButton radioButton4;
        private Label label28;
        private TextBox textBox5;
        private Label label6;
        private Panel panel1;
        private Guna2GradientButton guna2GradientButton32;
        private Guna2GradientButton guna2GradientButton34;
        private Guna2GradientButton guna2GradientButton35;
        private Guna2GradientButton guna2GradientButton36;
        private Guna2GradientButton guna2GradientButton38;
        private Guna2GradientButton guna2GradientButton40;
        private Guna2GradientButton guna2GradientButton42;
        private Guna2GradientButton guna2GradientButton43;
        private Guna2GradientButton guna2GradientButton44;
        private Guna2GradientButton guna2GradientButton45;
        private Guna2GradientButton guna2GradientButton46;
        private Guna2GradientButton guna2GradientButton47;
        private Guna2GradientButton guna2GradientButton48;
        private Guna2GradientButton guna2GradientButton49;
        private Guna2GradientButton guna2GradientButton50;
        private Guna2GradientButton guna2GradientButton33;
        private Guna2GradientButton guna2GradientButton37;
        private Guna2GradientButton guna2GradientButton39;
        private Guna2GradientButton guna2GradientButton41;
        private Guna2GradientButton guna2GradientButton21;
        private Guna2GradientButton guna2GradientButton22;
        private Guna2GradientButton guna2GradientButton23;
        private Guna2GradientButton guna2GradientButton24;
        private Guna2GradientButton guna2GradientButton26;
        private Guna2GradientButton guna2GradientButton27;
        private Guna2GradientButton guna2GradientButton28;
        private Guna2GradientButton guna2GradientButton29;
        private Guna2GradientButton guna2GradientButton30;
        private Guna2GradientButton guna2GradientButton31;
        private Guna2GradientButton guna2GradientButton11;
        private Guna2GradientButton guna2GradientButton12;
        private Guna2GradientButton guna2GradientButton13;
        private Guna2GradientButton guna2GradientButton14;
        private Guna2GradientButton guna2GradientButton15;
        private Guna2GradientButton guna2GradientButton16;
        private Guna2GradientButton guna2GradientButton17;
        private Guna2GradientButton guna2GradientButton18;
        private Guna2GradientButton guna2GradientButton19;
        private Guna2GradientButton guna2GradientButton20;
        private Guna2GradientButton guna2GradientButton10;
        private Guna2GradientButton guna2GradientButton8;
        private Guna2GradientButton guna2GradientButton7;
        private Guna2GradientButton guna2GradientButton6;
        private Guna2GradientButton guna2GradientButton5;
        private Guna2GradientButton guna2GradientButton4;
        private Guna2GradientButton guna2GradientButton3;
        private Guna2GradientButton guna2GradientButton2;
        private Guna2GradientButton guna2GradientButton1;
        private Guna2GradientButton guna2GradientButton25;
        private DateTimePicker dateTimePicker1;

        /// <summary>
        /// Win32 call that injects a synthetic key event. In dwFlags, bit 1 marks an extended key
        /// and bit 2 a key release, so a full key press takes two calls.
        /// </summary>
        [DllImport("user32.dll")]
        static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);

        public Form132()
        {
            InitializeComponent();
        }



        /// <summary>
        /// Set to "0" on each row click and then to the name of the picked item.
        /// </summary>
        string label12sa = "0";







        private void Form132_Load(object sender, EventArgs e)
        {

            // KeyPreview lets the form see every key before the focused control does, so
            // Form132_KeyDown refreshes the Caps Lock label whichever field has focus.
            KeyPreview = true;
            // The label text set here is what guna2GradientButton41_Click later reads to choose
            // upper or lower case.
            if (Control.IsKeyLocked(Keys.CapsLock))
            {
                guna2GradientButton41.Text = "Caps Lock On";
            }
            else
            {
                guna2GradientButton41.Text = "Caps Lock Off";
            }



            // The picker shows the business date, not the clock date, as dd-MM-yyyy, and its text
            // is stored as the dates column of each history row.
            BusinessDateManager BusinessDateManagero = new BusinessDateManager();
            DateTime todays = BusinessDateManagero.GetBusinessDate();
            dateTimePicker1.Text = todays.ToString("dd-MM-yyyy");

            dataGridView1.Refresh();
            SQLiteConnection sqlcon = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // Casting ID to integer sorts the IDs numerically, so "10" comes after "9" rather than
            // after "1".
            SQLiteCommand cmd = new SQLiteCommand("select ID,Nameas as 'Name',unit as 'Unit',ministock as 'Minimum Stock' from stockitems order by CAST(ID AS INTEGER) asc;", sqlcon);
            try
            {

                // Fill opens and closes the connection itself when it is closed, which is why no
                // Open call precedes it.
                SQLiteDataAdapter sd = new SQLiteDataAdapter { SelectCommand = cmd };



                DataTable dt = new DataTable();
                sd.Fill(dt);

                BindingSource BindSrc = new BindingSource();
                BindSrc.DataSource = dt;
                dataGridView1.DataSource = BindSrc;
                sd.Update(dt);
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
            sqlcon.Close();

            // The item count shown to the user is taken from the grid rows after binding.
            label13.Text = dataGridView1.Rows.Count.ToString();

            // Default ID kept when stockitems has no rows, because the reader loop below then
            // never runs.
            textBox1.Text = "1";

            SQLiteConnection sqlcon4 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // Reads only the row with the highest numeric ID. With IDs 1, 2 and 41, textBox1
            // becomes "42".
            SQLiteCommand cmd4 = new SQLiteCommand("select * from stockitems order by CAST(ID AS INTEGER) desc LIMIT 1;", sqlcon4);
            try
            {
                sqlcon4.Open();
                SQLiteDataReader dr4 = cmd4.ExecuteReader();
                while (dr4.Read())
                {
                    int a;
                    a = Convert.ToInt32(dr4["ID"]);
                    textBox1.Text = (a + 1).ToString();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            sqlcon4.Close();
        }



        /// <summary>
        /// Shows the length of the item name in label18 and colours it green or red.
        /// </summary>
        private void textBox2_TextChanged(object sender, EventArgs e)
        {

            // The colour is chosen from label18 as it stood before this change, since the new
            // length is only written at the end. label18 must already hold a number or Convert
            // throws.
            int totalchar = Convert.ToInt32(label18.Text);
            if (totalchar < 23)
            {
                label18.ForeColor = System.Drawing.Color.Green;
            }
            // Both checks run in turn, so at 22 the second one wins: up to 21 shows green, 22 and
            // above shows red.
            if (totalchar >= 22)
            {
                label18.ForeColor = System.Drawing.Color.Red;
            }



            label18.Text = textBox2.TextLength.ToString();
        }

        /// <summary>
        /// Same Caps Lock reading as the load handler, run on every key press through
        /// Form132_KeyDown.
        /// </summary>
        private void keydo()
        {
            if (Control.IsKeyLocked(Keys.CapsLock))
            {
                guna2GradientButton41.Text = "Caps Lock On";
                return;
            }
            guna2GradientButton41.Text = "Caps Lock Off";
        }

        private void button6_Click(object sender, EventArgs e)
        {
            this.Close();



        }




        private void Form132_KeyDown(object sender, KeyEventArgs e)
        {
            keydo();
        }




        /// <summary>
        /// Types the clicked button's own Text, so any letter button hooked to this handler types
        /// its own label. Case follows the text of guna2GradientButton41, not the live key state.
        /// </summary>
        private void guna2GradientButton41_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                var button = (Guna.UI2.WinForms.Guna2GradientButton)sender;
                if (guna2GradientButton41.Text == "Caps Lock On")
                {
                    SelectedTextBox.Text += button.Text.ToUpper();

                    // Clicking the on-screen button took focus away, so focus goes back to the
                    // text box and the caret is moved to the end for the next key.
                    SelectedTextBox.Focus();
                    SelectedTextBox.DeselectAll();
                    SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
                    return;
                }
                SelectedTextBox.Text += button.Text.ToLower();

                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
            }
        }

        private void guna2GradientButton37_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Text += " ";

                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
            }
        }

        /// <summary>
        /// Toggles the real Caps Lock by injecting a press and then a release of the Caps Lock key.
        /// </summary>
        private void guna2GradientButton31_Click(object sender, EventArgs e)
        {

            keybd_event(0x14, 0x45, 1, (UIntPtr)0);     //KeyDown Capslock
            keybd_event(0x14, 0x45, 1 | 0x2, (UIntPtr)0);  //KeyUp Capslock

            // The label is set to the opposite of what IsKeyLocked reports straight after the
            // injected key events.
            if (Control.IsKeyLocked(Keys.CapsLock))
            {
                guna2GradientButton41.Text = "Caps Lock Off";
                return;
            }
            guna2GradientButton41.Text = "Caps Lock On";
        }

        private void guna2GradientButton33_Click(object sender, EventArgs e)
        {

            // Tab moves focus on to the next control. SendKeys sends to whichever control has
            // focus, hence the Focus call first.
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }

        private void guna2GradientButton39_Click(object sender, EventArgs e)
        {

            if (SelectedTextBox != null)
            {
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
                // Presses and then releases Ctrl (flag 2 is key up) with no other key in between.
                keybd_event((byte)Keys.ControlKey, 0, 0, UIntPtr.Zero);
                keybd_event((byte)Keys.ControlKey, 0, 2, UIntPtr.Zero);
            }
        }

        private void guna2GradientButton48_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                // Appends the button's Text unchanged, without the case handling of the letter
                // handler, so it suits digits and symbols.
                var button = (Guna.UI2.WinForms.Guna2GradientButton)sender;
                SelectedTextBox.Text += button.Text;

                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
            }

        }

        private void guna2GradientButton50_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
                // With the caret at the end, Backspace removes the last character.
                System.Windows.Forms.SendKeys.Send("{BACKSPACE}");
            }
        }

        private void guna2GradientButton35_Click(object sender, EventArgs e)
        {

            if (SelectedTextBox != null)
            {
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
                System.Windows.Forms.SendKeys.Send("{ENTER}");
            }
        }

        private void guna2GradientButton34_Click(object sender, EventArgs e)
        {

            if (SelectedTextBox != null)
            {
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
                // Sends the numeric keypad multiply key to the focused box.
                System.Windows.Forms.SendKeys.Send("{MULTIPLY}");
            }
        }

        private void guna2GradientButton32_Click(object sender, EventArgs e)
        {

            if (SelectedTextBox != null)
            {
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
                // Sends the numeric keypad subtract key to the focused box.
                System.Windows.Forms.SendKeys.Send("{SUBTRACT}");
            }
        }

        /// <summary>
        /// Saves a stock change for the item loaded in textBox1, then records it in both history
        /// tables and refreshes the grid.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {

            DateTime currentDateTime = DateTime.Now;

            BusinessDateManager BusinessDateManagero = new BusinessDateManager();
            DateTime today = BusinessDateManagero.GetBusinessDate();

            String upDate = today.ToString("dd-MM-yyyy");
            // A 12-hour clock time with AM/PM taken from the real clock, while the date comes from
            // the business date.
            String Uptimes = currentDateTime.ToString("hh:mm:ss tt");


            // A single space counts as empty, but other whitespace passes this check.
            if (textBox2.Text == "" || textBox2.Text == " ")
            {
                MessageBox.Show("Select Item.", "Fenrarex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // "0" is refused as a quantity, but "00" or "0.0" pass.
            if (textBox18.Text == "" || textBox18.Text == " " || textBox18.Text == "0")
            {
                MessageBox.Show("Enter Stock.", "Fenrarex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBox18.Focus();
                return;
            }
            if (textBox5.Text == "" || textBox5.Text == " ")
            {
                // A blank purchase price is saved as 0.
                textBox5.Text = "0";
            }




            // If none of the three options is checked, stova stays "0" and the item's stock is
            // written as 0.
            stova = "0";
            maring = "0";

            // Example with stock 10 in textBox4 and 3 entered: Removed gives 7, Added gives 13,
            // and Adjust sets the stock to 3. textBox4 holds the stock read on the row click.
            if (radioButton4.Checked)
            {
                stova = (Convert.ToDecimal(textBox4.Text) - Convert.ToDecimal(textBox18.Text)).ToString();

            }
            if (radioButton3.Checked)
            {
                stova = (Convert.ToDecimal(textBox4.Text) + Convert.ToDecimal(textBox18.Text)).ToString();

            }
            if (radioButton1.Checked)
            {
                stova = (Convert.ToDecimal(textBox18.Text)).ToString();

            }



            SQLiteConnection sqlcon = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // Writes the new stock, the purchase price, and the business date and time of this
            // change to the item whose ID is in textBox1.
            SQLiteCommand cmd = new SQLiteCommand("update stockitems set stocks = @stocks,purchase = @purchase,updates = @updates,uptimes = @uptimes where ID = @id ;", sqlcon);
            cmd.Parameters.AddWithValue("@stocks", stova);
            cmd.Parameters.AddWithValue("@purchase", textBox5.Text);
            cmd.Parameters.AddWithValue("@updates", upDate);
            cmd.Parameters.AddWithValue("@uptimes", Uptimes);
            cmd.Parameters.AddWithValue("@id", textBox1.Text);


            // Each step below has its own connection and try block, so a failed step shows its
            // message and the later steps still run.
            try
            {
                sqlcon.Open();

                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
            sqlcon.Close();





            // The next history number is the highest inv plus one, or 1 with no history rows.
            inv = "1";
            SQLiteConnection sqlcon4 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd4 = new SQLiteCommand("select * from adjuststoreitem order by inv desc LIMIT 1;", sqlcon4);
            try
            {
                sqlcon4.Open();
                SQLiteDataReader dr4 = cmd4.ExecuteReader();
                while (dr4.Read())
                {
                    int a;
                    a = Convert.ToInt32(dr4["inv"]);
                    inv = (a + 1).ToString();

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            sqlcon4.Close();





            // The detail row in storestoadjus stores the entered quantity, not the new stock, with
            // a literal type text that matches the field set here.
            if (radioButton4.Checked)
            {
                type = "Removed";
                SQLiteConnection sqlcon63 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                SQLiteCommand cmd63 = new SQLiteCommand("insert into storestoadjus (itemsa,stocks,typesa,ids,inv) values (@itemsa,@stocks,'Removed',@ids,@inv);", sqlcon63);
                cmd63.Parameters.AddWithValue("@itemsa", textBox2.Text);
                cmd63.Parameters.AddWithValue("@stocks", textBox18.Text);
                cmd63.Parameters.AddWithValue("@ids", textBox1.Text);
                cmd63.Parameters.AddWithValue("@inv", inv);
                try
                {

                    sqlcon63.Open();

                    cmd63.ExecuteNonQuery();

                }
                catch (Exception ex)
                {

                    MessageBox.Show(ex.Message);
                }
                sqlcon63.Close();
            }
            if (radioButton3.Checked)
            {
                type = "Added";
                SQLiteConnection sqlcon67 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                SQLiteCommand cmd67 = new SQLiteCommand("insert into storestoadjus (itemsa,stocks,typesa,ids,inv) values (@itemsa,@stocks,'Added',@ids,@inv);", sqlcon67);
                cmd67.Parameters.AddWithValue("@itemsa", textBox2.Text);
                cmd67.Parameters.AddWithValue("@stocks", textBox18.Text);
                cmd67.Parameters.AddWithValue("@ids", textBox1.Text);
                cmd67.Parameters.AddWithValue("@inv", inv);
                try
                {

                    sqlcon67.Open();

                    cmd67.ExecuteNonQuery();

                }
                catch (Exception ex)
                {

                    MessageBox.Show(ex.Message);
                }
                sqlcon67.Close();
            }
            if (radioButton1.Checked)
            {
                type = "Adjust";
                SQLiteConnection sqlcon68 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                SQLiteCommand cmd68 = new SQLiteCommand("insert into storestoadjus (itemsa,stocks,typesa,ids,inv) values (@itemsa,@stocks,'Adjust',@ids,@inv);", sqlcon68);
                cmd68.Parameters.AddWithValue("@itemsa", textBox2.Text);
                cmd68.Parameters.AddWithValue("@stocks", textBox18.Text);
                cmd68.Parameters.AddWithValue("@ids", textBox1.Text);
                cmd68.Parameters.AddWithValue("@inv", inv);
                try
                {

                    sqlcon68.Open();

                    cmd68.ExecuteNonQuery();

                }
                catch (Exception ex)
                {

                    MessageBox.Show(ex.Message);
                }
                sqlcon68.Close();
            }
            SQLiteConnection sqlcon69 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // History row: opst and opvale are the stock and its value at load time (label31), and
            // adst and advale are the entered quantity and its value (label12). dates holds the
            // picker text, while updates holds the business date.
            SQLiteCommand cmd69 = new SQLiteCommand("insert into adjuststoreitem (dates,items,opst,opvale,adst,advale,ids,typesa,inv,updates,uptimes) values (@dates,@items,@opst,@opvale,@adst,@advale,@ids,@typesa,@inv,@updates,@uptimes);", sqlcon69);
            cmd69.Parameters.AddWithValue("@dates", dateTimePicker1.Text);
            cmd69.Parameters.AddWithValue("@items", textBox2.Text);
            cmd69.Parameters.AddWithValue("@opst", textBox4.Text);
            cmd69.Parameters.AddWithValue("@opvale", label31.Text);
            cmd69.Parameters.AddWithValue("@adst", textBox18.Text);
            cmd69.Parameters.AddWithValue("@advale", label12.Text);
            cmd69.Parameters.AddWithValue("@ids", textBox1.Text);
            cmd69.Parameters.AddWithValue("@typesa", type);
            cmd69.Parameters.AddWithValue("@inv", inv);
            cmd69.Parameters.AddWithValue("@updates", upDate);
            cmd69.Parameters.AddWithValue("@uptimes", Uptimes);
            try
            {

                sqlcon69.Open();

                cmd69.ExecuteNonQuery();

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
            sqlcon69.Close();





            // Reloads the grid and keeps the search in guna2TextBox2 when it has text, so the
            // user's filtered view survives the save.
            if (guna2TextBox2.Text != "" && guna2TextBox2.Text != " ")
            {
                dataGridView1.Refresh();
                SQLiteConnection sqlcon5 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // The name is joined into the LIKE pattern as a parameter.
                SQLiteCommand cmd5 = new SQLiteCommand("select ID,Nameas as 'Name',unit as 'Unit',ministock as 'Minimum Stock' from stockitems where Nameas like '%' || @name || '%' order by CAST(ID AS INTEGER) asc;", sqlcon5);
                cmd5.Parameters.AddWithValue("@name", guna2TextBox2.Text);
                try
                {
                    SQLiteDataAdapter sd = new SQLiteDataAdapter { SelectCommand = cmd5 };


                    DataTable dt = new DataTable();
                    sd.Fill(dt);

                    BindingSource BindSrc = new BindingSource();
                    BindSrc.DataSource = dt;
                    dataGridView1.DataSource = BindSrc;
                    sd.Update(dt);
                }
                catch (Exception ex)
                {

                    MessageBox.Show(ex.Message);
                }

                sqlcon5.Close();

                label13.Text = dataGridView1.Rows.Count.ToString();
            }
            else
            if (guna2TextBox2.Text == "" || guna2TextBox2.Text == " ")
            {
                // With no search text, the grid lists every item again.
                dataGridView1.Refresh();
                SQLiteConnection sqlcon5 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                SQLiteCommand cmd5 = new SQLiteCommand("select ID,Nameas as 'Name',unit as 'Unit',ministock as 'Minimum Stock' from stockitems order by CAST(ID AS INTEGER) asc;", sqlcon5);
                try
                {

                    SQLiteDataAdapter sd = new SQLiteDataAdapter { SelectCommand = cmd5 };


                    DataTable dt = new DataTable();
                    sd.Fill(dt);

                    BindingSource BindSrc = new BindingSource();
                    BindSrc.DataSource = dt;
                    dataGridView1.DataSource = BindSrc;
                    sd.Update(dt);
                }
                catch (Exception ex)
                {

                    MessageBox.Show(ex.Message);
                }
                sqlcon5.Close();

                label13.Text = dataGridView1.Rows.Count.ToString();
            }

            // Clearing textBox18 fires textBox18_TextChanged, which sets label12 back to "0".
            // Clearing textBox2 updates label18 through its own handler.
            textBox1.Text = "";
            textBox2.Text = "";
            textBox3.Text = "";
            textBox4.Text = "";
            label31.Text = "0";
            label12.Text = "0";
            textBox5.Text = "";
            comboBox1.Text = "KG";
            textBox18.Text = "";
            textBox2.Focus();


            // Each pass overwrites label16, so it ends with the ID, name and unit of the last grid
            // row. With no rows it keeps its old text.
            for (int aok = 0; aok < dataGridView1.Rows.Count; aok++)
            {
                label16.Text = dataGridView1.Rows[aok].Cells[0].Value.ToString() + "  " + dataGridView1.Rows[aok].Cells[1].Value.ToString() + "   " + dataGridView1.Rows[aok].Cells[2].Value.ToString();
            }
        }

        /// <summary>
        /// Loads the clicked item into the edit fields and works out its stock value.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The fields are cleared first, so a click whose ID finds no row leaves them blank.
            textBox1.Text = "";
            textBox2.Text = "";
            textBox3.Text = "";
            textBox4.Text = "";
            label31.Text = "0";
            label12.Text = "0";
            textBox5.Text = "";
            textBox18.Text = "";
            comboBox1.Text = "KG";

            label12sa = "0";

            // Header clicks give a RowIndex of -1 and only clear the fields.
            if (e.RowIndex >= 0)
            {
                DataGridViewRow row = dataGridView1.Rows[e.RowIndex];

                label12sa = "0";



                SQLiteConnection sqlcon = new SQLiteConnection(DatabaseConfig.ConnectionString);

                SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM stockitems where ID = @id;", sqlcon);
                // The first cell is the ID column of the grid query.
                cmd.Parameters.AddWithValue("@id", Convert.ToString(row.Cells[0].Value));

                try
                {
                    sqlcon.Open();
                    SQLiteDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        textBox1.Text = dr["ID"].ToString();
                        textBox2.Text = dr["Nameas"].ToString();
                        textBox3.Text = dr["ministock"].ToString();
                        label12sa = dr["Nameas"].ToString();
                        textBox4.Text = dr["stocks"].ToString();
                        comboBox1.Text = dr["Unit"].ToString();
                        textBox5.Text = dr["purchase"].ToString();
                    }

                }


                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                sqlcon.Close();


                // Stock value is stock times purchase price at two decimals, so 12 × 4.5 gives
                // "54.00". It is saved as opvale on the next save.
                label31.Text = (Convert.ToDecimal(textBox4.Text) * Convert.ToDecimal(textBox5.Text)).ToString("0.00");

                // Unit falls back to KG when it is stored blank.
                if (comboBox1.Text == "" || comboBox1.Text == " ")
                {
                    comboBox1.Text = "KG";

                }
            }
        }

        /// <summary>
        /// Deletes the item whose ID is in textBox1, then reloads the grid and clears the fields.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            SQLiteConnection sqlcon = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd = new SQLiteCommand("Delete from stockitems where ID = @id;", sqlcon);
            cmd.Parameters.AddWithValue("@id", textBox1.Text);

            // Errors from the delete are dropped without any message, and the reload runs either
            // way.
            try
            {
                sqlcon.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {

            }
            sqlcon.Close();
            dataGridView1.Refresh();
            SQLiteConnection sqlcon5 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // This reload lists every item, whatever the search box holds.
            SQLiteCommand cmd5 = new SQLiteCommand("select ID,Nameas as 'Name',unit as 'Unit',ministock as 'Minimum Stock' from stockitems order by CAST(ID AS INTEGER) asc;", sqlcon5);
            try
            {
                SQLiteDataAdapter sd = new SQLiteDataAdapter { SelectCommand = cmd5 };


                DataTable dt = new DataTable();
                sd.Fill(dt);

                BindingSource BindSrc = new BindingSource();
                BindSrc.DataSource = dt;
                dataGridView1.DataSource = BindSrc;
                sd.Update(dt);
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
            sqlcon5.Close();

            label13.Text = dataGridView1.Rows.Count.ToString();

            textBox1.Text = "";
            textBox2.Text = "";
            textBox3.Text = "";
            textBox4.Text = "";
            label31.Text = "0";
            label12.Text = "0";
            textBox5.Text = "";
            textBox18.Text = "";
            comboBox1.Text = "KG";


        }





        /// <summary>
        /// Each option unchecks the other two, so at most one of radioButton4 (Removed),
        /// radioButton3 (Added) and radioButton1 (Adjust) stays selected. button5_Click relies on
        /// this to pick a single stock formula.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton3.Checked)
            {
                radioButton1.Checked = false;
                radioButton4.Checked = false;
            }
        }

        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton4.Checked)
            {
                radioButton1.Checked = false;
                radioButton3.Checked = false;
            }
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1.Checked)
            {
                radioButton3.Checked = false;
                radioButton4.Checked = false;
            }
        }

        /// <summary>
        /// label12 is the purchase price textBox5 times the entered quantity at two decimals, so
        /// 4 × 2.5 gives "10.00". textBox5 is filled by the row click, so an item must be picked
        /// first or the conversion throws.
        /// </summary>
        private void textBox18_TextChanged(object sender, EventArgs e)
        {
            if (textBox18.Text.Length > 0)
            {
                // Typing a lone "0" or a space shows the warning at once and leaves label12 at its
                // last value.
                if (textBox18.Text == " " || textBox18.Text == "0")
                {
                    MessageBox.Show("Enter Stock.", "Fenrarex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    textBox18.Focus();
                    return;
                }


                label12.Text = (Convert.ToDecimal(textBox5.Text) * Convert.ToDecimal(textBox18.Text)).ToString("0.00");
            }
            else
            {
                // A cleared quantity resets the value label to "0".
                label12.Text = "0";
            }
        }
    }
}
