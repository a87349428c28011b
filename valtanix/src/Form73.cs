using System;
using System.Windows.Forms;

namespace valtanix
{
    /// <summary>
    /// A line's note in a table's order: shows the note of row roid and writes the edited text
    /// back into that row's note cell (11) of Form41's grid.
    /// </summary>
    public partial class Form73 : Form
    {
        public string notes, roid;
        private readonly Form41 order;

        public Form73(Form41 form41)
        {
            InitializeComponent();
            order = form41;
        }

        private void Form73_Load(object sender, EventArgs e)
        {
            textBox1.Text = notes;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            int row;
            if (int.TryParse(roid, out row) && row >= 0 && row < order.dataGridView2.Rows.Count)
            {
                order.dataGridView2.Rows[row].Cells[11].Value = textBox1.Text;
            }
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
