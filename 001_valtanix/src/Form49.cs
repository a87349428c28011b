using System;
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form49 : Form
    {
        public string frs;
        private readonly Form15 form15;

        public Form49(Form15 form15)
        {
            InitializeComponent();
            this.form15 = form15;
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
            form15.label40 = comboBox1.Text;
            form15.label57 = textBox1.Text;
            form15.label59 = label2.Text;
            form15.label58 = label3.Text;
            form15.label61 = textBox2.Text;
            form15.label62 = textBox3.Text;
            Close();
            form15.guna2GradientButton2.PerformClick();
        }
    }
}
