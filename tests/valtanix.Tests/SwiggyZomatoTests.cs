/*
 * Drives the two order forms Form15 and Form16 against the fc catalog on a local SQL Server
 * Express instance through SqlClient, and checks how that database handles day-first dates, binary
 * parameters and transactions. Each test calls Seed first, which empties the tables and writes one
 * department with two items and printer settings. The tests share the database but inherit no rows
 * from one another. A test opens a form with Open and adds items through Tap or by typing a code
 * or name and calling the form's handlers. It then saves through a payment dialog or the second
 * save button and reads the rows back with Sql and Table. Form15 bills the items table's swiggy
 * price and Form16 its zomato price, each with 5% tax added.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using valtanix;
using Xunit;

namespace valtanix.Tests
{
    /// <summary>
    /// Form15 (Swiggy) and Form16 (Zomato) on the fc database of the SQL Server stand-in, reached through SqlClient.
    /// </summary>
    public class SwiggyZomatoTests
    {
        /// <summary>
        /// Each helper opens its own connection from this string, so every statement commits on its
        /// own unless a test opens a transaction itself.
        /// </summary>
        private const string Fc = @"Data Source=localhost\SQLEXPRESS; Initial Catalog=fc; User ID = sa; Password = x";
        /// <summary>
        /// Day-first dashed text, the same shape as the date strings the tests insert; it is
        /// computed once, when the class loads.
        /// </summary>
        private static readonly string Today = DateTime.Now.ToString("dd-MM-yyyy");

        private static object Sql(string sql, params object[] values)
        {
            using (SqlConnection con = new SqlConnection(Fc))
            using (SqlCommand cmd = new SqlCommand(sql, con))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    // AddWithValue infers the SQL type from each value, so strings go in as text
                    // and numbers as numbers.
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                }
                con.Open();
                return cmd.ExecuteScalar();
            }
        }

        private static DataTable Table(string sql)
        {
            DataTable table = new DataTable();
            // The adapter opens and closes the connection itself; callers use the table mostly to
            // count the rows matching a filter.
            new SqlDataAdapter(sql, Fc).Fill(table);
            return table;
        }

        /// <summary>
        /// A shop with one department of two items in two kitchens, all printers the "PDF" queue, Zomato and rooms off.
        /// </summary>
        private static void Seed()
        {
            Ui.Start();
            // The assertions look for invoice and bill number 1, so every table the forms write
            // to, inv and kotnum included, is emptied first.
            foreach (string t in new[] { "inv", "kotnum", "reports", "itemwise", "modes", "bills", "kit", "settings", "items", "yavsett", "dayend", "dep", "expenditure" })
            {
                // Table names come only from the fixed list above, which is why the bracketed name
                // can be built by concatenation.
                Sql("delete from [fc].[dbo].[" + t + "]");
            }
            // Sets zomato, qrcode and room to off and kot to on; the tests that need zomato or
            // qrcode switch them on afterwards.
            Sql("insert into [fc].[dbo].[yavsett] (dinein,takeaway,pickup,swigy,zomato,qrcode,kot,types,room,beepsou,billqty,billcont,mins,dayend,saledet,codes,rates,fixedupiamt) values ('on','on','on','on','off','off','on','','off','off','1','off','on','off','on','on','on','off')");
            Sql("insert into [fc].[dbo].[settings] (printer,image,qrtext,qrtext2) values ('PDF','off','Test Kitchen','')");
            Sql("insert into [fc].[dbo].[dep] (Nameas) values ('Starters')");
            // Prices by column are takeaway, dineio, pickup, swiggy, zomato and ac, so this item
            // costs 240 on Form15 and 250 on Form16, with tax 5.
            Sql("insert into [fc].[dbo].[items] (ID,Nameas,deprtment,typek,tax,kitchen,takeaway,dineio,pickup,swiggy,zomato,ac) values (101,'Paneer Tikka Masala','Starters','','5','Main','200','210','200','240','250','220')");
            // The second item goes to kitchen Bar while the first goes to Main, so a bill with
            // both items has lines for two kitchens.
            Sql("insert into [fc].[dbo].[items] (ID,Nameas,deprtment,typek,tax,kitchen,takeaway,dineio,pickup,swiggy,zomato,ac) values (102,'Veg Soup','Starters','','5','Bar','100','110','100','120','130','115')");
            // Both kitchens print to the same PDF queue as the bill printer set in settings.
            Sql("insert into [fc].[dbo].[kit] (Nameas,printer) values ('Main','PDF')");
            Sql("insert into [fc].[dbo].[kit] (Nameas,printer) values ('Bar','PDF')");
        }

        /// <summary>
        /// Shows a new form and leaves textBox3 focused, the state each test starts from; T needs a
        /// parameterless constructor.
        /// </summary>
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
            // Department buttons sit in flowLayoutPanel1 and the chosen department's item buttons
            // in flowLayoutPanel2; only the text Starters is routed to the first panel.
            FlowLayoutPanel panel = Ui.Get<FlowLayoutPanel>(form, name == "Starters" ? "flowLayoutPanel1" : "flowLayoutPanel2");
            // First throws when no button matches, and because the match uses Contains, a name
            // that sits inside another button's text picks whichever of them comes first.
            panel.Controls.Cast<Control>().OfType<Button>().First(c => c.Text.Contains(name)).PerformClick();
        }

        /// <summary>
        /// The bill lines live in dataGridView2; the tests read the item name from cell 1, the
        /// quantity from cell 3 and the amount from cell 6.
        /// </summary>
        private static DataGridView Bill(Form form) => Ui.Get<DataGridView>(form, "dataGridView2");

        private static string Run(string tool, string arguments)
        {
            // UseShellExecute must be false for output redirection, and the tool is started by its
            // plain program name.
            using (Process process = Process.Start(new ProcessStartInfo(tool, arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                // Output is read to the end before waiting, because waiting first could stall once
                // the tool fills the pipe.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void Form15SavesAndPrintsThroughPaymentDialog()
        {
            Seed();
            using (Form15 form = Open<Form15>())
            {
                // Two taps on the same item give one line of quantity 2: 2 x 240 + 120 = 600, and
                // 5% tax of 30 makes 630.
                Tap(form, "Starters");
                Tap(form, "Paneer Tikka Masala");
                Tap(form, "Paneer Tikka Masala");
                Tap(form, "Veg Soup");
                Assert.Equal("630", Ui.Get<Label>(form, "label7").Text);

                // Form49 receives the bill form and the amount due in frs; a 10% discount on 630
                // is 63, which leaves 567 to pay by UPI.
                using (Form49 pay = new Form49(form) { frs = "630" })
                {
                    pay.Show();
                    Ui.Get<ComboBox>(pay, "comboBox1").Text = "UPI";
                    Ui.Get<TextBox>(pay, "textBox1").Text = "10";
                    // The dialog's click handler is invoked directly, and the dialog is disposed
                    // when the using block ends.
                    Ui.Call(pay, "button1_Click", pay, EventArgs.Empty);
                }
                Ui.Pump(200);
                // The receipt printed and shown, rendered to PDF as the program does to send it.
                string pdf = Path.GetTempFileName();
                // Render's out parameters (MIME type, encoding, extension, streams and warnings)
                // are discarded; only the bytes are written to the temp file.
                File.WriteAllBytes(pdf, Ui.Get<ReportViewer>(form, "reportViewer1").LocalReport.Render("PDF", null, out _, out _, out _, out _, out _));
                string receipt = Run("pdftotext", "-layout " + pdf + " -");
                // Splitting with a null separator splits on any whitespace, so rejoining with
                // single spaces strips out the layout columns and line breaks before the phrase
                // match.
                receipt = string.Join(" ", receipt.Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
                // The 30 tax appears as two halves, CGST 15 and SGST 15, and the discount is taken
                // from the after-tax 630.
                Assert.Contains("Paneer Tikka Masala 2 240 480 Veg Soup 1 120 120 Sub Total 600 CGST 15 SGST 15 GST 30 After GST Amount 630 Discount %10 63 Bill Total UPI ₹ 567", receipt);
            }
            Assert.Empty(Ui.Messages);
            // There is one reports row per bill line, and each row carries the whole bill's paid
            // 567 and discount 63.
            Assert.Equal(2, Table("select * from [fc].[dbo].[reports] where Invoice = '1' and dep = 'Swiggy' and modeas = 'UPI' and amt = '567' and disamount = '63'").Rows.Count);
            Assert.Equal("2", Sql("select swigyqty from [fc].[dbo].[itemwise] where particulars = 'Paneer Tikka Masala'"));
            Assert.Equal("1", Sql("select bills from [fc].[dbo].[modes] where modeas = 'UPI'"));
            // The bills table keeps the pre-discount 630, while reports hold the 567 paid.
            Assert.Equal("630", Sql("select total from [fc].[dbo].[bills] where billno = '1'"));
            // kotnum ends with a single row for this bill, although its lines go to two kitchens.
            Assert.Equal(1, Sql("select count(*) from [fc].[dbo].[kotnum]"));
        }
            [Fact]
        public void StandInSelectsTopRowOfADateThroughConvert()
        {
            Seed();
            // Of the three rows, only the two dated on the later day match the filter, and
            // descending order puts 4 first; 7 is larger but falls on the earlier day.
            Sql("insert into [fc].[dbo].[inv] (invs, datesa) values (7, '14-12-2026')");
            Sql("insert into [fc].[dbo].[inv] (invs, datesa) values (3, '15-12-2026')");
            Sql("insert into [fc].[dbo].[inv] (invs, datesa) values (4, '15-12-2026')");
            // CONVERT with style 103 reads both sides day first; Convert.ToInt32 accepts whatever
            // integer type the scalar comes back as.
            Assert.Equal(4, Convert.ToInt32(Sql("SELECT TOP 1 invs FROM [fc].[dbo].[inv] where CONVERT(datetime,datesa,103) = CONVERT(datetime,@p0,103) ORDER BY invs DESC;", "15-12-2026")));
        }

        [Fact]
        public void StandInStoresBinaryParameters()
        {
            Seed();
            // The array includes zero bytes and must come back byte for byte.
            byte[] image = { 0xFF, 0xD8, 0x00, 0x10, 0xFF };
            using (SqlConnection con = new SqlConnection(Fc))
            using (SqlCommand cmd = new SqlCommand("insert into [fc].[dbo].[reports] (Invoice,Dates,qrcode) values (@Invoice,@Dates,@IMG);", con))
            {
                cmd.Parameters.AddWithValue("@Invoice", "9");
                cmd.Parameters.AddWithValue("@Dates", Today);
                cmd.Parameters.Add(new SqlParameter("@IMG", image));
                con.Open();
                // ExecuteNonQuery reports one row inserted.
                Assert.Equal(1, cmd.ExecuteNonQuery());
            }
            // xUnit compares the two arrays element by element.
            Assert.Equal(image, (byte[])Sql("select qrcode from [fc].[dbo].[reports] where Invoice = @p0", "9"));
        }

        [Fact]
        public void StandInCommitsAnUpdateInATransaction()
        {
            Seed();
            // The row is committed before the transaction opens, so only the update is inside it.
            Sql("insert into [fc].[dbo].[modes] (dates,modeas,bills,amount) values (@p0,'CASH','1','100')", Today);
            using (SqlConnection con = new SqlConnection(Fc))
            {
                con.Open();
                SqlTransaction transaction = con.BeginTransaction();
                SqlCommand cmd = new SqlCommand("update [fc].[dbo].[modes] set bills = @bills, amount = @amount where modeas = 'CASH'", con, transaction);
                cmd.Parameters.AddWithValue("@bills", "2");
                cmd.Parameters.AddWithValue("@amount", "250");
                Assert.Equal(1, cmd.ExecuteNonQuery());
                // After Commit a fresh connection sees the change; the query filters on the new
                // bills value, which also proves that both columns changed.
                transaction.Commit();
            }
            Assert.Equal("250", Sql("select amount from [fc].[dbo].[modes] where bills = '2'"));
        }

        [Fact]
        public void StandInRollsBackAndReportsErrorsAsSqlErrors()
        {
            Seed();
            using (SqlConnection con = new SqlConnection(Fc))
            {
                con.Open();
                SqlTransaction transaction = con.BeginTransaction();
                // This insert succeeds inside the transaction.
                new SqlCommand("insert into [fc].[dbo].[inv] (invs, datesa) values (1, '15-12-2026')", con, transaction).ExecuteNonQuery();
                // A table that does not exist must surface as SqlException, and the same
                // transaction is then rolled back.
                Assert.Throws<SqlException>(() => new SqlCommand("insert into [fc].[dbo].[nosuch] (a) values (1)", con, transaction).ExecuteNonQuery());
                transaction.Rollback();
            }
            // A count of 0 shows that the earlier, successful insert was undone too; Seed had
            // already emptied inv.
            Assert.Equal(0, Convert.ToInt32(Sql("select count(*) from [fc].[dbo].[inv]")));
        }

        [Fact]
        public void Form15WarnsOfAnUnknownItemName()
        {
            Seed();
            using (Form15 form = Open<Form15>())
            {
                Ui.Get<TextBox>(form, "textBox3").Text = "Masala Dosa";
                // The leave handler looks the name up; with no such item, the add button reports a
                // missing item code and adds no line.
                Ui.Call(form, "textBox3_Leave", form, EventArgs.Empty);
                Ui.Get<TextBox>(form, "textBox1").Text = "1";
                Ui.Call(form, "button2_Click", form, EventArgs.Empty);
                Assert.Equal(new[] { "Please Enter Item Code." }, Ui.Messages);
                Assert.Equal(0, Bill(form).Rows.Count);
            }
        }

        [Fact]
        public void Form15LoadsDepartmentsAndHidesSwitchedOffOrderTypes()
        {
            Seed();
            using (Form15 form = Open<Form15>())
            {
                // Starters is the only department, so its button comes first.
                Assert.Equal("Starters", Ui.Get<FlowLayoutPanel>(form, "flowLayoutPanel1").Controls[0].Text);
                // Buttons 7 and 8 are hidden while button 3 stays visible; button 7 is the one
                // that opens Form16 once zomato is on.
                Assert.False(Ui.Get<Button>(form, "guna2GradientButton7").Visible);
                Assert.False(Ui.Get<Button>(form, "guna2GradientButton8").Visible);
                Assert.True(Ui.Get<Button>(form, "guna2GradientButton3").Visible);
            }
        }

        [Fact]
        public void Form15DayTotalsShowTheDatesSalesAndExpenses()
        {
            Seed();
            Sql("insert into [fc].[dbo].[reports] (Invoice,Dates,amt,modeas) values ('1',@p0,'100','CASH')", Today);
            Sql("insert into [fc].[dbo].[reports] (Invoice,Dates,amt,modeas) values ('1',@p0,'100','CASH')", Today);
            Sql("insert into [fc].[dbo].[reports] (Invoice,Dates,amt,modeas) values ('2',@p0,'50','UPI')", Today);
            Sql("insert into [fc].[dbo].[reports] (Invoice,Dates,amt,modeas) values ('3',@p0,'70','CREDIT')", Today);
            Sql("insert into [fc].[dbo].[expenditure] (dates,amount) values (@p0,'30')", Today);
            using (Form15 form = Open<Form15>())
            {
                // The timer handler is called directly so the labels refresh without waiting for
                // the timer.
                Ui.Call(form, "timer1_Tick", form, EventArgs.Empty);
                // The expected 150 equals invoice 1's 100 counted once, though both of its lines
                // hold it, plus invoice 2's 50; the 70 on CREDIT is not part of it.
                Assert.Equal("150", Ui.Get<Label>(form, "label29").Text);
                // label31 shows the day's single expense of 30.
                Assert.Equal("30", Ui.Get<Label>(form, "label31").Text);
            }
        }

        [Fact]
        public void Form15AddsByCodeAndByName()
        {
            Seed();
            using (Form15 form = Open<Form15>())
            {
                // textBox4 takes an item code and textBox3 a name; each leave handler finds the
                // item, and button2 adds it with the quantity typed in textBox1.
                Ui.Get<TextBox>(form, "textBox4").Text = "102";
                Ui.Call(form, "textBox4_Leave", form, EventArgs.Empty);
                Ui.Get<TextBox>(form, "textBox1").Text = "3";
                Ui.Call(form, "button2_Click", form, EventArgs.Empty);
                Ui.Get<TextBox>(form, "textBox3").Text = "Paneer Tikka Masala";
                Ui.Call(form, "textBox3_Leave", form, EventArgs.Empty);
                Ui.Get<TextBox>(form, "textBox1").Text = "2";
                Ui.Call(form, "button2_Click", form, EventArgs.Empty);
                // Lines keep the order they were added in: 3 x 120 = 360, then 2 x 240 = 480.
                Assert.Equal(new[] { "Veg Soup 3 360", "Paneer Tikka Masala 2 480" }, Bill(form).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + " " + r.Cells[3].Value + " " + r.Cells[6].Value));
            }
        }

        [Fact]
        public void AnItemWithoutAPriceOrNoLongerListedChangesNoLine()
        {
            Seed();
            // Item 102 keeps its row but has no price on either form.
            Sql("update [fc].[dbo].[items] set swiggy = '', zomato = '' where ID = 102");
            // Both forms are open at once and go through the same steps.
            using (Form15 swiggy = Open<Form15>())
            using (Form16 zomato = Open<Form16>())
            {
                foreach (Form form in new Form[] { swiggy, zomato })
                {
                    Tap(form, "Starters");
                    Tap(form, "Paneer Tikka Masala");
                    // Tapping the unpriced item and adding it by code both leave the bill with
                    // only the priced line.
                    Tap(form, "Veg Soup");
                    Ui.Get<TextBox>(form, "textBox4").Text = "102";
                    Ui.Call(form, "textBox4_Leave", form, EventArgs.Empty);
                    Ui.Get<TextBox>(form, "textBox1").Text = "1";
                    Ui.Call(form, "button2_Click", form, EventArgs.Empty);
                    Assert.Equal(new[] { "Paneer Tikka Masala" }, Bill(form).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()));
                }
                // A quantity typed for a line whose item is no longer listed leaves the line.
                Sql("delete from [fc].[dbo].[items] where ID = 101");
                foreach (Form form in new Form[] { swiggy, zomato })
                {
                    // Item 101 was deleted while its line was on the bill; tapping it with
                    // quantity 2 typed leaves that line at 1.
                    Ui.Get<TextBox>(form, "textBox1").Text = "2";
                    Tap(form, "Paneer Tikka Masala");
                    Assert.Equal("1", Bill(form).Rows[0].Cells[3].Value.ToString());
                }
            }
            // Four messages are expected in all across the two forms.
            Assert.Equal(4, Ui.Messages.Count);
        }

        [Fact]
        public void Form15PlusMinusAndCloseChangeALine()
        {
            Seed();
            using (Form15 form = Open<Form15>())
            {
                Tap(form, "Starters");
                Tap(form, "Veg Soup");
                DataGridView bill = Bill(form);
                // The line is made current first, as a user's click on it would do.
                bill.CurrentCell = bill.Rows[0].Cells[1];
                // Column 4 adds one and column 2 takes one away, so 1 + 1 + 1 - 1 = 2 and 2 x 120
                // = 240; the total label adds 5% to show 252.
                Ui.Call(form, "dataGridView2_CellContentClick_1", bill, new DataGridViewCellEventArgs(4, 0));
                Ui.Call(form, "dataGridView2_CellContentClick_1", bill, new DataGridViewCellEventArgs(4, 0));
                Ui.Call(form, "dataGridView2_CellContentClick_1", bill, new DataGridViewCellEventArgs(2, 0));
                Assert.Equal("2 240", bill.Rows[0].Cells[3].Value + " " + bill.Rows[0].Cells[6].Value);
                Assert.Equal("252", Ui.Get<Label>(form, "label7").Text);
                // Column 7 removes the line.
                Ui.Call(form, "dataGridView2_CellContentClick_1", bill, new DataGridViewCellEventArgs(7, 0));
                Assert.Equal(0, bill.Rows.Count);
            }
        }

        [Fact]
        public void Form15NoteGoesOnTheBillUntilItIsSaved()
        {
            Seed();
            using (Form15 form = Open<Form15>())
            {
                // Form71 receives the bill form and writes the typed note into the form's label3.
                using (Form71 notes = new Form71(form))
                {
                    notes.Show();
                    Ui.Get<TextBox>(notes, "textBox1").Text = "Less spicy";
                    Ui.Call(notes, "button1_Click", notes, EventArgs.Empty);
                }
                Assert.Equal("Less spicy", form.label3.Text);
                Tap(form, "Starters");
                Tap(form, "Veg Soup");
                // Saving with button3 resets label3 to the asterisk, so the note does not carry
                // over to the next bill.
                Ui.Call(form, "button3_Click", form, EventArgs.Empty);
                Assert.Equal("*", form.label3.Text);
            }
        }

        [Fact]
        public void Form15EscClearsTheBill()
        {
            Seed();
            using (Form15 form = Open<Form15>())
            {
                Tap(form, "Starters");
                Tap(form, "Veg Soup");
                // Escape empties the lines and resets the total label to 0.
                Ui.Call(form, "Form15_KeyDown", form, new KeyEventArgs(Keys.Escape));
                Assert.Equal(0, Bill(form).Rows.Count);
                Assert.Equal("0", Ui.Get<Label>(form, "label7").Text);
            }
        }

        [Fact]
        public void Form15SecondSavePathSavesCashBill()
        {
            Seed();
            using (Form15 form = Open<Form15>())
            {
                Tap(form, "Starters");
                Tap(form, "Veg Soup");
                // button3 saves without a payment dialog, as cash: 120 plus 6 tax is 126, in both
                // reports and modes.
                Ui.Call(form, "button3_Click", form, EventArgs.Empty);
            }
            Assert.Empty(Ui.Messages);
            Assert.Equal("126", Sql("select amt from [fc].[dbo].[reports] where Invoice = '1' and dep = 'Swiggy' and modeas = 'CASH'"));
            Assert.Equal("126", Sql("select amount from [fc].[dbo].[modes] where modeas = 'CASH'"));
            Assert.Equal("1", Sql("select swigyqty from [fc].[dbo].[itemwise] where particulars = 'Veg Soup'"));
        }

        [Fact]
        public void Form15ZomatoButtonOpensForm16()
        {
            Seed();
            // With zomato on, button 7 is shown.
            Sql("update [fc].[dbo].[yavsett] set zomato = 'on'");
            // No using block here, because the click disposes Form15 as it opens Form16; the test
            // closes Form16 itself.
            Form15 form = Open<Form15>();
            Ui.Call(form, "guna2GradientButton7_Click", form, EventArgs.Empty);
            Ui.Pump(300);
            Form zomato = Application.OpenForms["Form16"];
            Assert.NotNull(zomato);
            Assert.True(form.IsDisposed);
            zomato.Close();
        }

        [Fact]
        public void Form15RepeatTapAfterSaveAddsTheItem()
        {
            Seed();
            using (Form15 form = Open<Form15>())
            {
                Tap(form, "Starters");
                Tap(form, "Veg Soup");
                // The two taps make one line of quantity 2, and after the save clears the bill a
                // third tap starts a fresh single line.
                Tap(form, "Veg Soup");
                Ui.Call(form, "button3_Click", form, EventArgs.Empty);
                Tap(form, "Veg Soup");
                Assert.Equal(1, Bill(form).Rows.Count);
            }
        }

        [Fact]
        public void Form16SavesAndPrintsThroughPaymentDialog()
        {
            Seed();
            // With qrcode and image on and qrtext2 set, the receipt carries a payment QR code and
            // the reports rows store its image.
            Sql("update [fc].[dbo].[yavsett] set qrcode = 'on'");
            Sql("update [fc].[dbo].[settings] set image = 'on', qrtext2 = 'shop@upi'");
            // Set one second back so that files written right at the start still count.
            DateTime start = DateTime.Now.AddSeconds(-1);
            using (Form16 form = Open<Form16>())
            {
                Tap(form, "Starters");
                Tap(form, "Paneer Tikka Masala");
                Tap(form, "Veg Soup");
                // The amount due is taken from label7: 250 + 130 = 380, plus 5% tax of 19, gives
                // 399, all paid by CARD with no discount.
                using (Form50 pay = new Form50(form) { frs = Ui.Get<Label>(form, "label7").Text })
                {
                    pay.Show();
                    Ui.Get<ComboBox>(pay, "comboBox1").Text = "CARD";
                    Ui.Call(pay, "button1_Click", pay, EventArgs.Empty);
                }
                Ui.Pump(200);
            }
            Assert.Empty(Ui.Messages);
            Assert.Equal(2, Table("select * from [fc].[dbo].[reports] where Invoice = '1' and dep = 'Zomato' and modeas = 'CARD' and amt = '399'").Rows.Count);
            Assert.Equal("1", Sql("select zomqty from [fc].[dbo].[itemwise] where particulars = 'Paneer Tikka Masala'"));
            Assert.Equal("399", Sql("select total from [fc].[dbo].[bills] where billno = '1'"));
            // The reports rows of both lines carry the QR image.
            Assert.Equal(2, Table("select * from [fc].[dbo].[reports] where qrcode is not null").Rows.Count);
            // The receipt with the QR code, after the two KOTs: its QR scans once its 3 x 8.3 in page, which the
            // program stretches over the queue's paper, is drawn at its own size again.
            string page = Path.GetTempFileName();
            // The newest PDF since the start is the receipt, and 600 x 1660 pixels keeps its 3 :
            // 8.3 ratio at 200 pixels per inch.
            Run("pdftoppm", "-scale-to-x 600 -scale-to-y 1660 -png -singlefile " + Ui.PdfsSince(start, 3).OrderBy(File.GetLastWriteTime).Last() + " " + page);
            using (Bitmap scan = new Bitmap(page + ".png"))
            {
                // The decoded text must begin with the payment scheme and the qrtext2 value; a
                // failed decode yields null and fails the assertion.
                Assert.StartsWith("upi://pay?pa=shop@upi", new ZXing.BarcodeReader().Decode(scan)?.Text);
            }
        }

        [Fact]
        public void Form16SecondSavePathAndRepeatTapAfterSave()
        {
            Seed();
            using (Form16 form = Open<Form16>())
            {
                Tap(form, "Starters");
                Tap(form, "Veg Soup");
                // Saving by button3 and then tapping again leaves a single line.
                Ui.Call(form, "button3_Click", form, EventArgs.Empty);
                Tap(form, "Veg Soup");
                Assert.Equal(1, Bill(form).Rows.Count);
            }
            Assert.Empty(Ui.Messages);
            // 130 plus 6.5 tax is 136.5, and the saved amount is expected to be 136.
            Assert.Equal("136", Sql("select amt from [fc].[dbo].[reports] where Invoice = '1' and dep = 'Zomato'"));
            Assert.Equal("1", Sql("select zomqty from [fc].[dbo].[itemwise] where particulars = 'Veg Soup'"));
        }
    }
}
