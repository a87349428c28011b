using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace valtanix
{
    /// <summary>
    /// A running table's bill: the unprinted Dine In lines of invoice id for table tb. Add Items
    /// reopens the table in Form41 for another round on the same invoice; Print Bill bills and
    /// settles it in Form47, which frees the table.
    /// </summary>
    public partial class Form67 : Form
    {
        public string id, tb;
        private string date;

        public Form67()
        {
            InitializeComponent();
        }

        private void Form67_Load(object sender, EventArgs e)
        {
            DataTable lines = new DataTable();
            using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
            using (SQLiteDataAdapter ada = new SQLiteDataAdapter("SELECT Dates, particulars AS Item, quantity AS Qty, rate AS Rate, amount AS Amount FROM reports WHERE Invoice = @invoice AND kit = @table AND dep = 'Dine In' AND prt = 'off' AND (delet IS NULL OR delet != 'true');", con))
            {
                ada.SelectCommand.Parameters.AddWithValue("@invoice", id ?? "");
                ada.SelectCommand.Parameters.AddWithValue("@table", tb ?? "");
                ada.Fill(lines);
            }
            // The invoice's date, kept for Form47 and left out of the grid.
            date = lines.Rows.Count > 0 ? lines.Rows[0]["Dates"].ToString() : "";
            lines.Columns.Remove("Dates");
            dataGridView1.DataSource = lines;
            double total = 0;
            foreach (DataRow line in lines.Rows)
            {
                double amount;
                if (double.TryParse(line["Amount"].ToString(), out amount))
                    total += amount;
            }
            label1.Text = "Table " + tb + "   Bill No " + id;
            label2.Text = "Total ₹ " + total;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Form41 f41 = new Form41 { invk = id, tab = tb };
            f41.FormClosed += (s, ea) => Form146.Instance.dineinformload();
            Close();
            Form146.Instance.ShowForm(f41);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            using (Form47 f47 = new Form47 { invks = id, datesa = date, tab = tb })
            {
                f47.ShowDialog();
            }
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
