using System;
using System.Data.SQLite;
using System.Windows.Forms;

namespace valtanix
{
    /// <summary>
    /// Payment for Form12's bill: frs is the bill total. Saving sets the payment fields that
    /// Form12's save reads and runs that save.
    /// </summary>
    public partial class Form48 : Form
    {
        public string frs;
        private readonly Form12 form12;

        public Form48(Form12 form12)
        {
            InitializeComponent();
            this.form12 = form12;
        }

        private void Form48_Load(object sender, EventArgs e)
        {
            label2.Text = frs;
            comboBox1.SelectedIndex = 0;
            textBox2_TextChanged(sender, e);
        }

        /// <summary>
        /// A discount in percent fills the discount amount.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            double.TryParse(textBox1.Text, out double percent);
            textBox2.Text = Math.Round(Convert.ToDouble(frs) * percent / 100, 2).ToString();
        }

        /// <summary>
        /// The payable amount is the total less the discount, rounded to a whole number.
        /// </summary>
        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            double.TryParse(textBox2.Text, out double discount);
            label6.Text = Math.Round(Convert.ToDouble(frs) - discount).ToString();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            form12.label40 = comboBox1.Text;
            form12.label57 = textBox1.Text == "" ? "0" : textBox1.Text;
            form12.label59 = textBox2.Text == "" ? "0" : textBox2.Text;
            form12.label58 = label6.Text;
            form12.label61 = textBox4.Text;
            form12.label62 = textBox3.Text;
            form12.printqr = checkBox1.Checked ? "on" : "off";
            using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
            using (SQLiteCommand cmd = new SQLiteCommand("select ID from customer where Phone = @phone;", con))
            {
                cmd.Parameters.AddWithValue("@phone", textBox3.Text);
                con.Open();
                form12.label60 = Convert.ToString(cmd.ExecuteScalar());
            }
            Close();
            form12.guna2GradientButton2.PerformClick();
        }
    }
}
