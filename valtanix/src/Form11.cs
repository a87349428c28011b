using System;
using System.Data.SQLite;
using System.Windows.Forms;

namespace valtanix
{
    /// <summary>
    /// Take-away bills of Form10's business date. Choosing one opens it in a new Form10 in edit
    /// mode: type "Edit", the bill number in textBox2 and the bill's date in the picker, which
    /// Form10's load reads to reload the bill's lines.
    /// </summary>
    public partial class Form11 : Form
    {
        private readonly Form10 form10;

        public Form11(Form10 form10)
        {
            InitializeComponent();
            this.form10 = form10;
        }

        private void Form11_Load(object sender, EventArgs e)
        {
            using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
            using (SQLiteCommand cmd = new SQLiteCommand("select Invoice, times, modeas, billamount from reports where dep = @dep and Dates = @date and (delet IS NULL OR delet != 'true') group by Invoice order by cast(Invoice as integer);", con))
            {
                cmd.Parameters.AddWithValue("@dep", form10.tmod);
                cmd.Parameters.AddWithValue("@date", form10.dateTimePicker1.Text);
                con.Open();
                using (SQLiteDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        dataGridView1.Rows.Add(dr["Invoice"].ToString(), dr["times"].ToString(), dr["modeas"].ToString(), dr["billamount"].ToString());
                    }
                }
            }
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            Form10 edit = new Form10 { type = "Edit", textBox2 = dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString() };
            edit.dateTimePicker1.Text = form10.dateTimePicker1.Text;
            edit.TopMost = true;
            edit.Show();
            Close();
        }
    }
}
