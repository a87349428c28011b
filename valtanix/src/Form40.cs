using System;
using System.Windows.Forms;

namespace valtanix
{
    /// <summary>
    /// A room bill line's note: edits notes and writes it back to cell 11 of Form37's bill row roid
    /// (the Note button gives no roid: then the grid's current row).
    /// </summary>
    public partial class Form40 : Form
    {
        public string notes, roid;
        private readonly Form37 form37;

        public Form40(Form37 form37)
        {
            InitializeComponent();
            this.form37 = form37;
        }

        private void Form40_Load(object sender, EventArgs e)
        {
            if (roid == null && form37.dataGridView2.CurrentRow != null)
            {
                roid = form37.dataGridView2.CurrentRow.Index.ToString();
                notes = Convert.ToString(form37.dataGridView2.CurrentRow.Cells[11].Value);
            }
            textBox1.Text = notes;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (roid != null)
            {
                form37.dataGridView2.Rows[Convert.ToInt32(roid)].Cells[11].Value = textBox1.Text;
            }
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
