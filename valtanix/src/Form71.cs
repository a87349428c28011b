using System;
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form71 : Form
    {
        private readonly Label note;

        public Form71(Form15 form15)
            : this(form15.label3)
        {
        }

        /// <summary>
        /// note is the bill's label3.
        /// </summary>
        protected Form71(Label note)
        {
            InitializeComponent();
            this.note = note;
        }

        private void Form71_Load(object sender, EventArgs e)
        {
            textBox1.Text = note.Text == "*" ? "" : note.Text;
        }

        /// <summary>
        /// The note goes into the bill's label3, which the KOT prints; an empty note puts back "*".
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            note.Text = textBox1.Text == "" ? "*" : textBox1.Text;
            note.Visible = textBox1.Text != "";
            Close();
        }
    }
}
