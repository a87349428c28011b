using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;

namespace valtanix
{
    /// <summary>
    /// Bills and settles an existing Dine In invoice invks of date datesa, as Form41's Print Bill
    /// settles a table on its first round: the live lines are marked printed as CASH with the bill
    /// total, the day's CASH row in modes and a bills row take the total, the receipt goes to the
    /// bill printer through the table board's Bill_Print, and table tab is freed in copytables.
    /// </summary>
    public partial class Form47 : Form
    {
        public string datesa, edit, invks, tab, tyid;
        private string total = "0";

        private const string Bill = "Invoice = @inv AND dep = 'Dine In' AND (delet IS NULL OR delet != 'true') AND date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2))";

        public Form47()
        {
            InitializeComponent();
        }

        private void Form47_Load(object sender, EventArgs e)
        {
            DataTable lines = new DataTable();
            using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
            using (SQLiteDataAdapter ada = new SQLiteDataAdapter("SELECT particulars AS Item, quantity AS Qty, rate AS Rate, amount AS Amount FROM reports WHERE " + Bill + ";", con))
            {
                ada.SelectCommand.Parameters.AddWithValue("@inv", invks ?? "");
                ada.SelectCommand.Parameters.AddWithValue("@date", datesa ?? "");
                ada.Fill(lines);
            }
            dataGridView1.DataSource = lines;
            // Rounded to a whole amount, as Form41 rounds a bill's total.
            total = Math.Round(lines.Rows.Cast<DataRow>().Sum(r => Convert.ToDouble(r["Amount"]))).ToString();
            label1.Text = "Table " + tab + "   Bill No " + invks + "   Total ₹ " + total;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            object printer;
            using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
            using (SQLiteCommand cmd = new SQLiteCommand(
                "UPDATE reports SET prt = 'on', modeas = 'CASH', PendingUpload = '1', amt = @amt WHERE " + Bill + ";" +
                "UPDATE modes SET bills = bills + 1, amount = amount + @amt, updates = @date, uptimes = @time WHERE modeas = 'CASH' AND date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));" +
                "INSERT INTO modes (dates,modeas,bills,amount,updates,uptimes) SELECT @date,'CASH',1,@amt,@date,@time WHERE changes() = 0;" +
                "INSERT INTO bills (Dates,billno,amount,disc,total,pad,balas,cusotmer,cuids,updates,uptimes) VALUES (@date,@inv,@amt,'0',@amt,'0',@amt,'NULL','NULL',@date,@time);" +
                "UPDATE copytables SET switc = 'off', invoice = '0', timesa = '00:00', PendingUpload = '1' WHERE names = @tab;" +
                "SELECT printer FROM settings;", con))
            {
                cmd.Parameters.AddWithValue("@amt", total);
                cmd.Parameters.AddWithValue("@inv", invks ?? "");
                cmd.Parameters.AddWithValue("@date", datesa ?? "");
                cmd.Parameters.AddWithValue("@time", DateTime.Now.ToString("hh:mm:ss tt"));
                cmd.Parameters.AddWithValue("@tab", tab ?? "");
                con.Open();
                printer = cmd.ExecuteScalar();
            }
            (Application.OpenForms.OfType<Form66>().FirstOrDefault() ?? new Form66()).Bill_Print(invks, datesa, "Dine In", "off", Convert.ToString(printer));
            Close();
        }
    }
}
