using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using valtanix;
using Xunit;

namespace valtanix.Tests
{
    /// <summary>
    /// Form15 (Swiggy) and Form16 (Zomato) on the fc database of the SQL Server stand-in, reached through SqlClient.
    /// </summary>
    public class SwiggyZomatoTests
    {
        private const string Fc = @"Data Source=localhost\SQLEXPRESS; Initial Catalog=fc; User ID = sa; Password = x";
        private static readonly string Today = DateTime.Now.ToString("dd-MM-yyyy");

        private static object Sql(string sql, params object[] values)
        {
            using (SqlConnection con = new SqlConnection(Fc))
            using (SqlCommand cmd = new SqlCommand(sql, con))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                }
                con.Open();
                return cmd.ExecuteScalar();
            }
        }

        private static DataTable Table(string sql)
        {
            DataTable table = new DataTable();
            new SqlDataAdapter(sql, Fc).Fill(table);
            return table;
        }

        /// <summary>
        /// A shop with one department of two items in two kitchens, all printers the "PDF" queue, Zomato and rooms off.
        /// </summary>
        private static void Seed()
        {
            Ui.Start();
            foreach (string t in new[] { "inv", "kotnum", "reports", "itemwise", "modes", "bills", "kit", "settings", "items", "yavsett", "dayend", "dep", "expenditure" })
            {
                Sql("delete from [fc].[dbo].[" + t + "]");
            }
            Sql("insert into [fc].[dbo].[yavsett] (dinein,takeaway,pickup,swigy,zomato,qrcode,kot,types,room,beepsou,billqty,billcont,mins,dayend,saledet,codes,rates,fixedupiamt) values ('on','on','on','on','off','off','on','','off','off','1','off','on','off','on','on','on','off')");
            Sql("insert into [fc].[dbo].[settings] (printer,image,qrtext,qrtext2) values ('PDF','off','Test Kitchen','')");
            Sql("insert into [fc].[dbo].[dep] (Nameas) values ('Starters')");
            Sql("insert into [fc].[dbo].[items] (ID,Nameas,deprtment,typek,tax,kitchen,takeaway,dineio,pickup,swiggy,zomato,ac) values (101,'Paneer Tikka','Starters','','5','Main','200','210','200','240','250','220')");
            Sql("insert into [fc].[dbo].[items] (ID,Nameas,deprtment,typek,tax,kitchen,takeaway,dineio,pickup,swiggy,zomato,ac) values (102,'Veg Soup','Starters','','5','Bar','100','110','100','120','130','115')");
            Sql("insert into [fc].[dbo].[kit] (Nameas,printer) values ('Main','PDF')");
            Sql("insert into [fc].[dbo].[kit] (Nameas,printer) values ('Bar','PDF')");
        }

        private static T Open<T>() where T : Form, new()
        {
            T form = new T();
            form.Show();
            Ui.Pump(300);
            Ui.Get<TextBox>(form, "textBox3").Focus();
            Ui.Pump(100);
            return form;
        }

        private static void Tap(Form form, string name)
        {
            FlowLayoutPanel panel = Ui.Get<FlowLayoutPanel>(form, name == "Starters" ? "flowLayoutPanel1" : "flowLayoutPanel2");
            panel.Controls.Cast<Control>().OfType<Button>().First(c => c.Text.Contains(name)).PerformClick();
        }

        private static DataGridView Bill(Form form) => Ui.Get<DataGridView>(form, "dataGridView2");

        [Fact]
        public void Form15SavesAndPrintsThroughPaymentDialog()
        {
            Seed();
            using (Form15 form = Open<Form15>())
            {
                Tap(form, "Starters");
                Tap(form, "Paneer Tikka");
                Tap(form, "Paneer Tikka");
                Tap(form, "Veg Soup");
                Assert.Equal("630", Ui.Get<Label>(form, "label7").Text);

                using (Form49 pay = new Form49(form) { frs = "630" })
                {
                    pay.Show();
                    Ui.Get<ComboBox>(pay, "comboBox1").Text = "UPI";
                    Ui.Get<TextBox>(pay, "textBox1").Text = "10";
                    Ui.Call(pay, "button1_Click", pay, EventArgs.Empty);
                }
                Ui.Pump(200);
            }
            Assert.Empty(Ui.Messages);
            Assert.Equal(2, Table("select * from [fc].[dbo].[reports] where Invoice = '1' and dep = 'Swiggy' and modeas = 'UPI' and amt = '567' and disamount = '63'").Rows.Count);
            Assert.Equal("2", Sql("select swigyqty from [fc].[dbo].[itemwise] where particulars = 'Paneer Tikka'"));
            Assert.Equal("1", Sql("select bills from [fc].[dbo].[modes] where modeas = 'UPI'"));
            Assert.Equal("630", Sql("select total from [fc].[dbo].[bills] where billno = '1'"));
            Assert.Equal(1, Sql("select count(*) from [fc].[dbo].[kotnum]"));
        }
    }
}
