using System;
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form71 : Form
    {
        private readonly Form15 form15;

        public Form71(Form15 form15)
        {
            InitializeComponent();
            this.form15 = form15;
        }

        private void Form71_Load(object sender, EventArgs e)
        {
            textBox1.Text = form15.label3.Text == "*" ? "" : form15.label3.Text;
        }

        /// <summary>
        /// The note goes into the bill's label3, which the KOT prints; an empty note puts back "*".
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            form15.label3.Text = textBox1.Text == "" ? "*" : textBox1.Text;
            form15.label3.Visible = textBox1.Text != "";
            Close();
        }
    }
}
