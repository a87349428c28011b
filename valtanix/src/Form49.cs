using System;
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form49 : Form
    {
        public string frs;
        private readonly Action<string, string, string, string, string, string> save;

        public Form49(Form15 form15)
            : this((mode, discount, discountAmount, amount, name, phone) =>
            {
                form15.label40 = mode;
                form15.label57 = discount;
                form15.label59 = discountAmount;
                form15.label58 = amount;
                form15.label61 = name;
                form15.label62 = phone;
                form15.guna2GradientButton2.PerformClick();
            })
        {
        }

        /// <summary>
        /// save takes mode, discount %, discount amount, amount to pay, customer name and phone, and
        /// saves the caller's bill.
        /// </summary>
        protected Form49(Action<string, string, string, string, string, string> save)
        {
            InitializeComponent();
            this.save = save;
        }

        private void Form49_Load(object sender, EventArgs e)
        {
            label1.Text = frs;
            comboBox1.SelectedIndex = 0;
            textBox1_TextChanged(sender, e);
        }

        /// <summary>
        /// The discount is a percentage of the bill total; the amount to pay is shown rounded as the bill rounds it.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            double.TryParse(textBox1.Text, out double disc);
            double off = Math.Round(Convert.ToDouble(frs) * disc / 100);
            label2.Text = off.ToString();
            label3.Text = (Math.Round(Convert.ToDouble(frs)) - off).ToString();
        }

        /// <summary>
        /// Hands mode, discount, amount and customer to the bill and saves it through its save button.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Close();
            save(comboBox1.Text, textBox1.Text, label2.Text, label3.Text, textBox2.Text, textBox3.Text);
        }
    }
}
