using System;
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form70 : Form
    {
        public string notes, roid;
        private readonly Form12 form12;

        public Form70(Form12 form12)
        {
            InitializeComponent();
            this.form12 = form12;
        }

        private void Form70_Load(object sender, EventArgs e)
        {
            // The Note button gives no line: the note is then for the selected line.
            if (roid == null && form12.dataGridView2.CurrentRow != null)
            {
                roid = form12.dataGridView2.CurrentRow.Index.ToString();
                notes = Convert.ToString(form12.dataGridView2.CurrentRow.Cells[11].Value);
            }
            textBox1.Text = notes == "..." ? "" : notes;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Cell 11 is the line's note, which the bill saves as "[Note] : " and the text.
            if (roid != null)
            {
                form12.dataGridView2.Rows[Convert.ToInt32(roid)].Cells[11].Value = textBox1.Text;
            }
            Close();
        }
    }
}
