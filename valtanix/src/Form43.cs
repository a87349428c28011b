using System;
using System.Data.SQLite;
using System.Windows.Forms;

namespace valtanix
{
    /// <summary>
    /// Room bill settle: the bill total (frs) less a discount in percent gives the amount to pay; Save hands mode,
    /// discount, amount and customer to Form37 and runs its save and print. CREDIT books the amount on the credit
    /// customer (creditcu) of that phone, whose balance Form37's edit takes off again.
    /// </summary>
    public partial class Form43 : Form
    {
        public string frs;
        private readonly Form37 form37;
        private decimal discount;

        public Form43(Form37 form37)
        {
            InitializeComponent();
            this.form37 = form37;
        }

        private void Form43_Load(object sender, EventArgs e)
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
            label4.Text = Math.Round(total - discount).ToString();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string customerId = "";
            if (comboBox1.Text == "CREDIT")
            {
                using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                {
                    con.Open();
                    SQLiteCommand find = new SQLiteCommand("select ID from creditcu where (delet IS NULL OR delet != 'true') and contact = @phone;", con);
                    find.Parameters.AddWithValue("@phone", textBox3.Text);
                    customerId = Convert.ToString(find.ExecuteScalar());
                    if (customerId == "")
                    {
                        MessageBox.Show("No credit customer with this phone.", "Fenrarex FC", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // The amount to pay, which Form37 books for the bill and its edit takes off again.
                    SQLiteCommand book = new SQLiteCommand("update creditcu set balance = ifnull(balance, 0) + @amount, PendingUpload = '1' where ID = @id;", con);
                    book.Parameters.AddWithValue("@amount", label4.Text);
                    book.Parameters.AddWithValue("@id", customerId);
                    book.ExecuteNonQuery();
                }
            }
            form37.label40 = comboBox1.Text;
            form37.label57 = textBox1.Text == "" ? "0" : textBox1.Text;
            form37.label59 = discount.ToString();
            form37.label58 = label4.Text;
            form37.label60 = customerId;
            form37.label61 = textBox2.Text;
            form37.label62 = textBox3.Text;
            // Closed first: while a dialog is open, Mono disables the other forms and a click on them is ignored.
            Close();
            form37.guna2GradientButton2.PerformClick();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
