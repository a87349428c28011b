using System;
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form72 : Form
    {
        private readonly Form16 form16;

        public Form72(Form16 form16)
        {
            InitializeComponent();
            this.form16 = form16;
        }

        private void Form72_Load(object sender, EventArgs e)
        {
            textBox1.Text = form16.label3.Text == "*" ? "" : form16.label3.Text;
        }

        /// <summary>
        /// The note goes into the bill's label3, which the KOT prints; an empty note puts back "*".
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            form16.label3.Text = textBox1.Text == "" ? "*" : textBox1.Text;
            form16.label3.Visible = textBox1.Text != "";
            Close();
        }
    }
}
