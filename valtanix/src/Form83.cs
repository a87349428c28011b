using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace valtanix
{
    /// <summary>
    /// Take-away credit sale: the bill (frs) goes to a credit customer's balance in mode CREDIT, then Form10's
    /// save and print run. Form10's edit takes the same amount off that balance again.
    /// </summary>
    public partial class Form83 : Form
    {
        public string frs;
        private readonly Form10 form10;

        public Form83(Form10 form10)
        {
            InitializeComponent();
            this.form10 = form10;
        }

        private void Form83_Load(object sender, EventArgs e)
        {
            label2.Text = frs;
            DataTable customers = new DataTable();
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter("select ID, Nameas, contact from creditcu where (delet IS NULL OR delet != 'true') order by Nameas;", DatabaseConfig.ConnectionString))
            {
                adapter.Fill(customers);
            }
            comboBox1.DisplayMember = "Nameas";
            comboBox1.DataSource = customers;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            DataRowView row = comboBox1.SelectedItem as DataRowView;
            if (row == null)
            {
                MessageBox.Show("Please Select Customer.", "Fenrarex FC", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string amount = Math.Round(Convert.ToDouble(frs)).ToString();
            form10.label40 = "CREDIT";
            form10.label57 = "0";
            form10.label59 = "0";
            form10.label58 = amount;
            form10.custid = form10.label60 = row["ID"].ToString();
            form10.customer = form10.label61 = row["Nameas"].ToString();
            form10.cusphone = form10.label62 = row["contact"].ToString();
            using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
            using (SQLiteCommand cmd = new SQLiteCommand("update creditcu set balance = ifnull(balance, 0) + @amount, PendingUpload = '1' where ID = @id;", con))
            {
                cmd.Parameters.AddWithValue("@amount", amount);
                cmd.Parameters.AddWithValue("@id", form10.custid);
                con.Open();
                cmd.ExecuteNonQuery();
            }
            // Closed first: while a dialog is open, Mono disables the other forms and a click on them is ignored.
            Close();
            form10.guna2GradientButton2.PerformClick();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
