using System;
using System.Windows.Forms;

namespace valtanix
{
    /// <summary>
    /// A bill line's note: edits notes and writes it back to cell 11 of Form10's bill row roid.
    /// </summary>
    public partial class Form69 : Form
    {
        public string notes, roid;
        private readonly Form10 form10;

        public Form69(Form10 form10)
        {
            InitializeComponent();
            this.form10 = form10;
        }

        private void Form69_Load(object sender, EventArgs e)
        {
            textBox1.Text = notes;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            form10.dataGridView2.Rows[Convert.ToInt32(roid)].Cells[11].Value = textBox1.Text;
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
