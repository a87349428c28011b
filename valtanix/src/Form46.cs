using System;
using System.Data.SQLite;
using System.Windows.Forms;

namespace valtanix
{
    /// <summary>
    /// Take-away payment: the bill total (frs) less a discount in percent gives the amount paid in the chosen mode;
    /// Save hands mode, discount, amount, customer and the QR choice to Form10 and runs its save and print.
    /// </summary>
    public partial class Form46 : Form
    {
        public string frs;
        private readonly Form10 form10;
        private decimal discount;

        public Form46(Form10 form10)
        {
            InitializeComponent();
            this.form10 = form10;
        }

        private void Form46_Load(object sender, EventArgs e)
        {
            label2.Text = frs;
            comboBox1.SelectedIndex = 0;
            textBox1_TextChanged(sender, e);
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            decimal total = Convert.ToDecimal(frs), percent;
            decimal.TryParse(textBox1.Text, out percent);
            discount = Math.Round(total * percent / 100, 2);
            // The save rounds the amount to whole rupees as it does the bill total.
            label4.Text = Math.Round(total - discount).ToString();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            form10.label40 = comboBox1.Text;
            form10.label57 = textBox1.Text == "" ? "0" : textBox1.Text;
            form10.label59 = discount.ToString();
            form10.label58 = label4.Text;
            form10.label60 = "";
            form10.label61 = textBox2.Text;
            form10.label62 = textBox3.Text;
            if (textBox3.Text != "")
            {
                using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                using (SQLiteCommand cmd = new SQLiteCommand("select ID from customer where Phone = @phone;", con))
                {
                    cmd.Parameters.AddWithValue("@phone", textBox3.Text);
                    con.Open();
                    form10.label60 = Convert.ToString(cmd.ExecuteScalar());
                }
            }
            form10.printqr = checkBox1.Checked ? "on" : "";
            // Closed first: while a dialog is open, Mono disables the other forms and a click on them is ignored.
            Close();
            form10.guna2GradientButton2.PerformClick();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
