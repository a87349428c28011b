/*
 * Loads the form's settings and category buttons, and fills an item panel when a category is
 * clicked. Form16_Load reads option flags from the yavsett table into fields. It can set
 * dateTimePicker1 from the latest dayend row, builds one button per dep row in flowLayoutPanel1,
 * reads QR text and hides order-type buttons switched "off". Clicking a category button calls
 * OnClick with that button's Tag. OnClick highlights the button, queries items for that department
 * and builds item buttons in flowLayoutPanel2 that call OnClick1. The code and ratesa flags set in
 * Form16_Load decide item button text, so loading must happen before any click.
 */
using Guna.UI2.WinForms;
using Microsoft.Reporting.WinForms;
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;

namespace valtanix
{
    public partial class Form16 : Form
    {
        /// <summary>
        /// Tag is the department name taken from the clicked category button's Tag, which
        /// Form16_Load sets from dep.Nameas.
        /// </summary>
        private void OnClick(object senders, EventArgs es, string tag)
        {
            // bepso is loaded from the beepsou column, and only the exact text "on" makes a beep.
            if (bepso == "on")
            {
                Console.Beep();
            }
            // label1 holds the previously selected department; an empty value means nothing was
            // selected yet, so there is no highlight to undo.
            if (label1 != "")
            {
                // Restores default colours on the old selection before the new one is highlighted
                // below.
                foreach (Control control in flowLayoutPanel1.Controls)
                {
                    if (control.Tag != label1)
                    {
                        continue;
                    }
                    control.BackColor = SystemColors.Control;
                    control.ForeColor = Color.Black;
                }
            }
            foreach (Control control1 in flowLayoutPanel1.Controls)
            {
                if (control1.Tag != tag)
                {
                    continue;
                }
                control1.BackColor = Color.DarkRed;
                control1.ForeColor = Color.Black;
            }
            // label17 is reset to "0" on every department change.
            label17 = "0";
            // Remembering the new tag lets the next click undo this highlight.
            label1 = tag;
            SqlConnection sqlConnection = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
            SqlCommand sqlCommand = new SqlCommand("SELECT * FROM [fc].[dbo].[items] where deprtment = @deprtment;", sqlConnection);
            sqlCommand.Parameters.AddWithValue("@deprtment", (object)label1 ?? DBNull.Value);
            try
            {
                sqlConnection.Open();
                SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
                // The item panel is cleared only after the reader opens, so if Open or
                // ExecuteReader throws, the previous department's items stay on screen.
                flowLayoutPanel2.Controls.Clear();
                while (sqlDataReader.Read())
                {
                    Guna2Button guna2Button = new Guna2Button();
                    guna2Button.Size = new Size(80, 80);
                    guna2Button.BorderColor = Color.LightYellow;
                    guna2Button.BorderRadius = 10;
                    guna2Button.BorderThickness = 1;
                    // With both flags on, an item with ID 12, name Tea and zomato 20 shows "(12)
                    // Tea (₹ 20)". With code only it shows "(12) Tea", with ratesa only "Tea (₹
                    // 20)", and with neither just "Tea".
                    if (ratesa == "on" && code == "on")
                    {
                        guna2Button.Text = string.Concat(new string[] { "(", sqlDataReader["ID"].ToString(), ") ", sqlDataReader["Nameas"].ToString(), " (₹ ", sqlDataReader["zomato"].ToString(), ")" });
                    }
                    else if (code == "on")
                    {
                        guna2Button.Text = string.Concat("(", sqlDataReader["ID"].ToString(), ") ", sqlDataReader["Nameas"].ToString());
                    }
                    else if (ratesa == "on")
                    {
                        guna2Button.Text = string.Concat(sqlDataReader["Nameas"].ToString(), " (₹ ", sqlDataReader["zomato"].ToString(), ")");
                    }
                    else
                    {
                        guna2Button.Text = sqlDataReader["Nameas"].ToString();
                    }
                    // Tag keeps the item ID while Name keeps the item name; OnClick1 and the
                    // highlight loop below both work from Name.
                    guna2Button.Tag = sqlDataReader["ID"].ToString();
                    guna2Button.Name = sqlDataReader["Nameas"].ToString();
                    guna2Button.FillColor = Color.LightGreen;
                    guna2Button.Font = new Font("Segoe UI", 9f);
                    guna2Button.ForeColor = Color.Black;
                    // Set once per row to the same value, so label18 changes only when the
                    // department has at least one item.
                    label18 = tag.ToString();
                    flowLayoutPanel2.Controls.Add(guna2Button);
                    // The lambda captures this iteration's button, so each button passes its own
                    // name to OnClick1.
                    guna2Button.Click += (object senders1, EventArgs es1) => OnClick1(this, es, guna2Button.Name);
                }
            }
            catch (Exception)
            {
            }
            // Any error while reading items is swallowed silently, leaving whatever buttons were
            // added before it failed.
            sqlConnection.Close();
            // Marks items already in dataGridView1 by matching each row's first cell text to
            // button names; a row whose first cell is "Tea" turns the Tea button dark red.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                foreach (Control control2 in flowLayoutPanel2.Controls)
                {
                    if (control2.Name != dataGridView1.Rows[i].Cells[0].Value.ToString())
                    {
                        continue;
                    }
                    control2.BackColor = Color.DarkRed;
                    control2.ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// Steps run in order because later steps depend on flags read first: dayend gates the date
        /// lookup, and room and label44 to label47 decide button visibility.
        /// </summary>
        private void Form16_Load(object sender, EventArgs e)
        {
            SqlConnection sqlConnection = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
            SqlCommand sqlCommand = new SqlCommand("SELECT * FROM [fc].[dbo].[yavsett];", sqlConnection);
            try
            {
                sqlConnection.Open();
                SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
                // If yavsett has several rows, the last row's values win; with no rows the fields
                // keep their prior values.
                while (sqlDataReader.Read())
                {
                    label44 = sqlDataReader["dinein"].ToString();
                    label45 = sqlDataReader["takeaway"].ToString();
                    label46 = sqlDataReader["pickup"].ToString();
                    label47 = sqlDataReader["swigy"].ToString();
                    label63.Text = sqlDataReader["qrcode"].ToString();
                    label65 = sqlDataReader["kot"].ToString();
                    kotpri = sqlDataReader["types"].ToString();
                    room = sqlDataReader["room"].ToString();
                    bepso = sqlDataReader["beepsou"].ToString();
                    peqty = sqlDataReader["billqty"].ToString();
                    bicou = sqlDataReader["billcont"].ToString();
                    mins = sqlDataReader["mins"].ToString();
                    dayend = sqlDataReader["dayend"].ToString();
                    salede = sqlDataReader["saledet"].ToString();
                    code = sqlDataReader["codes"].ToString();
                    ratesa = sqlDataReader["rates"].ToString();
                    fixedupiamt = sqlDataReader["fixedupiamt"].ToString();
                }
            }
            catch (Exception exception)
            {
                // The caption "ok2" tells this failure apart from the "ok1" settings-table failure
                // below.
                MessageBox.Show(exception.Message, "ok2");
            }
            sqlConnection.Close();
            // Only when dayend is "on" does the date picker move to the date of the most recent
            // dayend row, ordered by tt descending.
            if (dayend == "on")
            {
                SqlConnection sqlConnection1 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
                SqlCommand sqlCommand1 = new SqlCommand("select top 1 * from [fc].[dbo].[dayend] order by tt desc;", sqlConnection1);
                try
                {
                    sqlConnection1.Open();
                    SqlDataReader sqlDataReader1 = sqlCommand1.ExecuteReader();
                    while (sqlDataReader1.Read())
                    {
                        // datesa must be day-month-year with dashes and a four-digit year; any
                        // other format throws and is reported in a message box.
                        dateTimePicker1.Value = DateTime.ParseExact(sqlDataReader1["datesa"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                    }
                }
                catch (Exception exception1)
                {
                    Exception exception2 = exception1;
                    MessageBox.Show(exception2.Message);
                }
                sqlConnection1.Close();
            }
            // KeyPreview lets the form receive key events before the focused control does.
            KeyPreview = true;
            SqlConnection sqlConnection2 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
            SqlCommand sqlCommand2 = new SqlCommand("SELECT * FROM [fc].[dbo].[dep];", sqlConnection2);
            try
            {
                sqlConnection2.Open();
                SqlDataReader sqlDataReader2 = sqlCommand2.ExecuteReader();
                // Cleared inside the try after the reader opens, so the panel is rebuilt only when
                // the query starts successfully.
                flowLayoutPanel1.Controls.Clear();
                while (sqlDataReader2.Read())
                {
                    Guna2Button guna2Button = new Guna2Button();
                    guna2Button.Size = new Size(70, 70);
                    guna2Button.BorderColor = Color.Blue;
                    guna2Button.BorderRadius = 10;
                    guna2Button.BorderThickness = 1;
                    guna2Button.Text = sqlDataReader2["Nameas"].ToString();
                    // The department name is stored as Tag because OnClick matches it against
                    // items.deprtment and the Tags of this panel's buttons.
                    guna2Button.Tag = sqlDataReader2["Nameas"].ToString();
                    guna2Button.FillColor = Color.Cyan;
                    guna2Button.PressedColor = Color.DarkBlue;
                    guna2Button.Font = new Font("Segoe UI", 9f);
                    guna2Button.ForeColor = Color.Black;
                    guna2Button.BorderStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    flowLayoutPanel1.Controls.Add(guna2Button);
                    // Each category button forwards its own Tag to OnClick.
                    guna2Button.Click += (object senders, EventArgs es) => OnClick(this, e, guna2Button.Tag.ToString());
                }
            }
            catch (Exception)
            {
            }
            sqlConnection2.Close();
            SqlConnection sqlConnection3 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
            SqlCommand sqlCommand3 = new SqlCommand("SELECT * FROM [fc].[dbo].[settings];", sqlConnection3);
            try
            {
                sqlConnection3.Open();
                SqlDataReader sqlDataReader3 = sqlCommand3.ExecuteReader();
                while (sqlDataReader3.Read())
                {
                    // As with yavsett, the last settings row's qrtext and qrtext2 are the ones
                    // kept.
                    label64 = sqlDataReader3["qrtext"].ToString();
                    qrtext2 = sqlDataReader3["qrtext2"].ToString();
                }
            }
            catch (Exception exception4)
            {
                MessageBox.Show(exception4.Message, "ok1");
            }
            sqlConnection3.Close();
            // Only the exact text "off" hides a button; any other value, including empty, leaves
            // it visible.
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
                guna2GradientButton6.Visible = false;
            }
            if (label46 == "off")
            {
                guna2GradientButton3.Visible = false;
            }
            if (label47 == "off")
            {
                guna2GradientButton4.Visible = false;
            }
            // The report viewers are refreshed only after all settings above have been loaded.
            reportViewer3.RefreshReport();
            reportViewer1.RefreshReport();
            reportViewer4.RefreshReport();
        }

        /// <summary>
        /// Disposes designer-created components only on explicit disposal, then lets the base Form
        /// release its own resources.
        /// </summary>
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
