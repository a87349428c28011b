/*
 * Runs dine-in service end to end: the table board Form66, the order screen Form41 for one table,
 * the running bill Form67 and the note form Form73, all printing to PDF. Seed empties the tables
 * these screens read and inserts the lobby Hall, tables T1 and T2, kitchens A and B, and two
 * items: Soup (code 901, 100 dine-in, 5 % added, stock 3) and Tea (code 902, 20, no tax). The
 * board's copytables rows set the table colours: 'off' is free and white, 'on' is running and red,
 * 'td' is yellow. One Soup bills 105 and one Tea 20, and every order total checked below follows
 * from these.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using valtanix;
using Xunit;

namespace valtanix.Tests
{
    /// <summary>
    /// The table board Form66 and a table's order Form41, on a lobby, two tables and two items of
    /// two kitchens that each test inserts.
    /// </summary>
    public class DineInTests
    {
        private static string Today => new BusinessDateManager().GetBusinessDate().ToString("dd-MM-yyyy");

        private static void Seed()
        {
            Ui.Start();
            foreach (string table in new[] { "reports", "kotsbills", "copytables", "tableas", "lobby", "dep", "items", "kit", "varition", "modes", "bills", "itemwise" })
                Ui.Exec("delete from " + table);
            Ui.Exec("update settings set printer = 'PDF'");
            Ui.Exec("update billsettings set systemtype = 'off'");
            Ui.Exec("update yavsett set dayend = 'off', dineingst = 'on', qrcode = 'off'");
            Ui.Exec("insert into lobby (Nameas) values ('Hall')");
            Ui.Exec("insert into tableas (Names, special, lobby) values ('T1', 'Non A/C', 'Hall'), ('T2', 'Non A/C', 'Hall')");
            Ui.Exec("insert into dep (Nameas) values ('Starters')");
            Ui.Exec("insert into kit (Nameas, printer) values ('Kitchen A', 'PDF'), ('Kitchen B', 'PDF')");
            // Soup's GST type 'Exclude' adds 5 % on top of its 100, while Tea's 'Include' at 0 %
            // leaves its 20 as it is.
            Ui.Exec("insert into items (ID, Nameas, dineio, ac, tax, gsttype, deprtment, kitchen, stocks, stockstatus, nostocnobil) values " +
                "(901, 'Soup', '100', '120', '5', 'Exclude', 'Starters', 'Kitchen A', 3, 'Stock On', 'on'), (902, 'Tea', '20', '25', '0', 'Include', 'Starters', 'Kitchen B', 0, 'Stock Off', 'off')");
        }

        private static Form66 Board()
        {
            // Shown, as the date picker's text (the business date every query uses) is only there
            // on a shown form under Mono.
            Form66 board = new Form66();
            board.Show();
            return board;
        }

        private static Form41 Order(string table, string invoice)
        {
            // Invoice "0" starts a new order, flagged with first = "first"; any other invoice
            // reopens that running bill.
            Form41 order = new Form41 { tab = table, invk = invoice, first = invoice == "0" ? "first" : null };
            order.Show();
            return order;
        }

        private static Form41 Ordered(params string[] items)
        {
            Form41 order = Order("T1", "0");
            // OnClick1 adds the named item, as a tap on its button would.
            foreach (string item in items)
                order.OnClick1(null, EventArgs.Empty, item);
            return order;
        }

        private static void Click(Form41 order, int row, int column)
        {
            // The current cell is moved first, so the grid's state matches a real click on that
            // row and column.
            order.dataGridView2.CurrentCell = order.dataGridView2.Rows[row].Cells[column];
            Ui.Call(order, "dataGridView2_CellContentClick", order, new DataGridViewCellEventArgs(column, row));
        }

        private static Color Colour(Form66 board, string table)
        {
            // The board's timer refreshes the buttons from copytables before the colour is read.
            Ui.Call(board, "timer1_Tick", board, EventArgs.Empty);
            return Ui.Get<SmoothScrollPanel>(board, "smoothScrollPanel1").Content.Controls.OfType<Button>().First(b => b.Text == table).BackColor;
        }

        [Fact]
        public void KotRoundsWriteRowsPrintPerKitchenAndTurnTheTableRed()
        {
            Seed();
            using (Form66 board = Board())
            {
                // The panel lists the lobby label first, then its tables in order.
                Assert.Equal(new[] { "Hall", "T1", "T2" }, Ui.Get<SmoothScrollPanel>(board, "smoothScrollPanel1").Content.Controls.Cast<Control>().Select(c => c.Text));
                // Showing the board creates one free copytables row for each table.
                Assert.Equal(2L, Ui.Exec("select count(*) from copytables where switc = 'off' and invoice = 0"));

                DateTime start = DateTime.Now;
                using (Form41 order = Order("T1", "0"))
                {
                    order.OnClick1(null, EventArgs.Empty, "Soup");
                    order.OnClick1(null, EventArgs.Empty, "Soup");
                    order.OnClick1(null, EventArgs.Empty, "Tea");
                    // Two Soups at 100 plus 5 % make 210, and Tea adds 20, for 230.
                    Assert.Equal("230", Ui.Get<Label>(order, "label7").Text);
                    // guna2GradientButton2 sends the KOT; Soup and Tea belong to different
                    // kitchens, so at least two PDFs appear.
                    Ui.Call(order, "guna2GradientButton2_Click", order, EventArgs.Empty);
                }
                Assert.True(Ui.PdfsSince(start, 2).Length >= 2);
                var rows = Ui.Rows("select particulars, quantity, kot, kit, Invoice from reports where dep = 'Dine In' and (delet is null or delet != 'true') order by particulars");
                // Round 1 wrote Soup as one line of 2 and Tea as 1, both with kot 1 and with the
                // table T1 in kit.
                Assert.Equal("Soup 2 1 T1|Tea 1 1 T1", string.Join("|", rows.Rows.Cast<System.Data.DataRow>().Select(r => r[0] + " " + r[1] + " " + r[2] + " " + r[3])));
                string invoice = rows.Rows[0]["Invoice"].ToString();
                // The table's copytables row switches on and holds the new invoice, which the next
                // round reopens.
                Assert.Equal(invoice, Ui.Exec("select invoice from copytables where names = 'T1' and switc = 'on'").ToString());

                Ui.Call(board, "timer1_Tick", board, EventArgs.Empty);
                Button t1 = Ui.Get<SmoothScrollPanel>(board, "smoothScrollPanel1").Content.Controls.OfType<Button>().First(b => b.Text == "T1");
                Assert.Equal(Color.FromArgb(225, 29, 72), t1.BackColor);

                start = DateTime.Now;
                // Reopening with that invoice adds round 2 to the same bill.
                using (Form41 order = Order("T1", invoice))
                {
                    order.OnClick1(null, EventArgs.Empty, "Tea");
                    Ui.Call(order, "guna2GradientButton2_Click", order, EventArgs.Empty);
                }
                Assert.NotEmpty(Ui.PdfsSince(start, 1));
                var tea = Ui.Rows("select quantity, kot from reports where particulars = 'Tea' and Invoice = @p0 and (delet is null or delet != 'true')", invoice);
                // The second Tea folds into the first line, giving quantity 2 and kot 2, the
                // latest round.
                Assert.Equal("2 2", tea.Rows[0][0] + " " + tea.Rows[0][1]);
                // The folded Tea keeps one kotsbills line for its round.
                Assert.Equal(1L, Ui.Exec("select count(*) from kotsbills where particulars = 'Tea' and kot = '2'"));
            }
        }
    
        [Fact]
        public void PrintAndSettleWritesTheCashRowsAndTheFixedUpiAmount()
        {
            Seed();
            // With fixedupiamt on, the bill total goes into the UPI QR text, and qrtext and
            // qrtext2 supply its payee name and address.
            Ui.Exec("update yavsett set fixedupiamt = 'on'");
            Ui.Exec("update settings set qrtext = 'Shop', qrtext2 = 'shop@upi'");
            DateTime start = DateTime.Now;
            using (Form41 order = Ordered("Soup", "Tea"))
            {
                // guna2GradientButton3 prints the bill and settles it as cash.
                Ui.Call(order, "guna2GradientButton3_Click", order, EventArgs.Empty);
                // am=125 is 105 for Soup plus 20 for Tea.
                Assert.Equal("upi://pay?pa=shop@upi&pn=Shop&am=125", Ui.Get<string>(order, "qrdo"));
            }
            // Both lines are marked printed and cash, each carrying the bill total 125 in amt.
            Assert.Equal(2L, Ui.Exec("select count(*) from reports where prt = 'on' and modeas = 'CASH' and amt = '125'"));
            // The day gets one cash bill in modes and one bills row of 125.
            Assert.Equal("1 125", Ui.Exec("select bills || ' ' || amount from modes where modeas = 'CASH'"));
            Assert.Equal("125", Ui.Exec("select amount from bills").ToString());
            // Soup is taxed at 5 % and Tea at 0 %, each line at its own rate.
            Assert.Equal("5.0", Convert.ToString(Ui.Exec("select group_concat(distinct gst) from reports")));
            Assert.NotEmpty(Ui.PdfsSince(start, 1));
        }

        [Fact]
        public void PrintAndSettleLeavesALaterDaysCashRowAlone()
        {
            Seed();
            // A cash row dated the day after the business date, which must keep its 5 bills and
            // 500.
            string tomorrow = DateTime.ParseExact(Today, "dd-MM-yyyy", null).AddDays(1).ToString("dd-MM-yyyy");
            Ui.Exec("insert into modes (dates, modeas, bills, amount) values (@p0, 'CASH', 5, 500)", tomorrow);
            using (Form41 order = Ordered("Soup", "Tea"))
            {
                Ui.Call(order, "guna2GradientButton3_Click", order, EventArgs.Empty);
            }
            Assert.Equal("5 500", Ui.Exec("select bills || ' ' || amount from modes where dates = @p0", tomorrow));
            // The settled bill opens its own row for today instead of adding to tomorrow's.
            Assert.Equal("1 125", Ui.Exec("select bills || ' ' || amount from modes where dates = @p0", Today));
        }

        [Fact]
        public void EditOfASettledBillTakesItsOldLinesOffTheDaysItemTotals()
        {
            Seed();
            using (Form41 order = Ordered("Soup", "Tea"))
                Ui.Call(order, "guna2GradientButton3_Click", order, EventArgs.Empty);
            // Only one invoice exists after the settle, so any report row gives it.
            string invoice = Ui.Exec("select Invoice from reports limit 1").ToString();
            // type Edit reopens the settled bill, and settling it again rewrites its lines.
            using (Form41 order = new Form41 { tab = "T1", invk = invoice, type = "Edit" })
            {
                order.Show();
                Ui.Call(order, "guna2GradientButton3_Click", order, EventArgs.Empty);
            }
            // Each item counts once, Soup 1 at 105 and Tea 1 at 20: the old lines were taken off
            // before the new ones were added, so nothing doubles to 2 and 210.
            Assert.Equal("Soup 1 105|Tea 1 20", string.Join("|", Ui.Rows("select particulars, dineqty, dineamt from itemwise order by particulars").Rows.Cast<System.Data.DataRow>().Select(r => r[0] + " " + r[1] + " " + r[2])));
        }

        [Fact]
        public void BoardColoursFollowCopytablesPreviewsABillAndWillNotCloseWhileATableRuns()
        {
            Seed();
            using (Form66 board = Board())
            {
                Assert.Equal(Color.White, Colour(board, "T1"));
                // Colours follow copytables alone: 'td' turns a table yellow without any report
                // row.
                Ui.Exec("update copytables set switc = 'td', invoice = 7 where names = 'T2'");
                Assert.Equal(Color.FromArgb(255, 230, 90), Colour(board, "T2"));
                Ui.Exec("update copytables set switc = 'on', invoice = 8 where names = 'T1'");
                // An unprinted Dine In line of 105 on invoice 8 makes T1 a running table, and
                // label5 then reads 105.
                Ui.Exec("insert into reports (Invoice, Dates, particulars, quantity, rate, amount, dep, kit, prt) values (8, @p0, 'Soup', 1, 100, 105, 'Dine In', 'T1', 'off')", Today);
                Assert.Equal(Color.FromArgb(225, 29, 72), Colour(board, "T1"));
                Assert.Equal("105", Ui.Get<Label>(board, "label5").Text);

                // hower for T1 opens guna2Panel1 and previews that table's bill through
                // reportViewer1's DataSet1.
                Ui.Call(board, "hower", board, EventArgs.Empty, "T1", "T1");
                Assert.True(Ui.Get<Control>(board, "guna2Panel1").Visible);
                var preview = Ui.Get<Microsoft.Reporting.WinForms.ReportViewer>(board, "reportViewer1").LocalReport.DataSources.First(d => d.Name == "DataSet1");
                Assert.Equal("Soup", ((System.Data.DataTable)preview.Value).Rows[0]["particulars"]);

                // Closing is refused while a table is on: a message asks to clear the bills and
                // the board stays visible.
                board.Close();
                Assert.Contains("Please Clear All Bills.", Ui.Messages);
                Assert.True(board.Visible);
                Ui.Exec("update copytables set switc = 'off'");
            }
        }

        [Fact]
        public void ARunningTableShowsItsBillAndReopensForAnotherRoundAndAFreeTableOpensAnOrder()
        {
            Seed();
            // A running bill of 2 Soups, 210 with tax, on invoice 8 for T1.
            Ui.Exec("insert into reports (Invoice, Dates, particulars, quantity, rate, amount, dep, kit, prt) values (8, @p0, 'Soup', 2, 100, 210, 'Dine In', 'T1', 'off')", Today);
            // Form146 supplies panel1, where a reopened order appears.
            using (Form146 main = new Form146())
            using (Form66 board = Board())
            using (Form67 bill = new Form67 { id = "8", tb = "T1" })
            {
                bill.Show();
                Assert.Equal("Total ₹ 210", Ui.Get<Label>(bill, "label2").Text);
                // button1 reopens the order for another round, with invoice 8 and table T1.
                Ui.Call(bill, "button1_Click", bill, EventArgs.Empty);
                Form41 order = Ui.Get<Panel>(main, "panel1").Controls.OfType<Form41>().Single();
                Assert.Equal("8 T1", order.invk + " " + order.tab);

                // A table without a copytables row, looked up after a running one (invoice 8).
                typeof(Form66).GetField("invok", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(board, "8");
                typeof(Form66).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new[] { typeof(object), typeof(EventArgs), typeof(string), typeof(string) }, null)
                    .Invoke(board, new object[] { board, EventArgs.Empty, "1", "T3" });
                Assert.Equal("T3", Ui.Get<Panel>(main, "panel1").Controls.OfType<Form41>().First().tab);
            }
        }

        [Fact]
        public void TwoKotRoundsAreBilledFromTheBoardWithTheFoldedLineTaxedAndFreeTheTable()
        {
            Seed();
            DateTime start = DateTime.Now;
            using (Form66 board = Board())
            {
                // Round 1 sends Soup and Tea to kitchens A and B, and round 2 sends one more Soup.
                using (Form41 order = Ordered("Soup", "Tea"))
                    Ui.Call(order, "guna2GradientButton2_Click", order, EventArgs.Empty);
                string invoice = Ui.Exec("select invoice from copytables where names = 'T1'").ToString();
                using (Form41 order = Order("T1", invoice))
                {
                    order.OnClick1(null, EventArgs.Empty, "Soup");
                    Ui.Call(order, "guna2GradientButton2_Click", order, EventArgs.Empty);
                }
                // Polls every 100 ms for a visible Form47, the bill screen that button3_Click
                // brings up, and clicks its button1; it disposes itself first, so it acts only
                // once.
                Timer timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    Form47 bill = Application.OpenForms.OfType<Form47>().FirstOrDefault(f => f.Visible);
                    if (bill != null)
                    {
                        timer.Dispose();
                        Ui.Call(bill, "button1_Click", bill, EventArgs.Empty);
                    }
                };
                // Started before the click, so it is already polling when the bill screen appears.
                timer.Start();
                using (Form67 table = new Form67 { id = invoice, tb = "T1" })
                {
                    table.Show();
                    Ui.Call(table, "button3_Click", table, EventArgs.Empty);
                }
                // Three KOTs (two kitchens, then one) and the receipt.
                Assert.True(Ui.PdfsSince(start, 4).Length >= 4);
                // The two Soups, folded into one taxed line of 210, plus Tea at 20 make one cash
                // bill of 230.
                Assert.Equal("1 230", Ui.Exec("select bills || ' ' || amount from modes where modeas = 'CASH'"));
                Assert.Equal("230", Ui.Exec("select amount from bills where billno = @p0", invoice).ToString());
                // Settling frees the table: switc goes back to off, the invoice to 0 and the
                // button to white.
                Assert.Equal("off 0", Ui.Exec("select switc || ' ' || invoice from copytables where names = 'T1'"));
                Assert.Equal(Color.White, Colour(board, "T1"));
            }
        }

        [Fact]
        public void OrderTakesItemsByCodeNotesQuantityButtonsEscAndKeypad()
        {
            Seed();
            using (Form41 order = Order("T1", "0"))
            {
                TextBox code = Ui.Get<TextBox>(order, "textBox4"), quantity = Ui.Get<TextBox>(order, "textBox1");
                // Code 901 entered and left looks up Soup; quantity 2 and then button2 add it as a
                // line of 2.
                code.Text = "901";
                Ui.Call(order, "textBox4_Leave", code, EventArgs.Empty);
                quantity.Text = "2";
                Ui.Call(order, "button2_Click", order, EventArgs.Empty);
                order.OnClick1(null, EventArgs.Empty, "Tea");
                Assert.Equal("Soup 2|Tea 1", string.Join("|", order.dataGridView2.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + " " + r.Cells[3].Value)));

                // roid "1" names the second grid row, Tea, and the note lands in its column 11.
                using (Form73 note = new Form73(order) { roid = "1", notes = "" })
                {
                    note.Show();
                    Ui.Get<TextBox>(note, "textBox1").Text = "no sugar";
                    Ui.Call(note, "button1_Click", note, EventArgs.Empty);
                }
                Assert.Equal("no sugar", order.dataGridView2.Rows[1].Cells[11].Value);

                // Plus on Soup (stock 3): its own quantity is checked and named, not the last tap.
                Click(order, 0, 4);
                Assert.Empty(Ui.Messages);
                Assert.Equal("3", order.dataGridView2.Rows[0].Cells[3].Value.ToString());
                Assert.StartsWith("Last Added : Soup", Ui.Get<Label>(order, "label28").Text);
                // Column 2 lowers the same line back to 2.
                Click(order, 0, 2);
                Assert.Equal("2", order.dataGridView2.Rows[0].Cells[3].Value.ToString());
                // A typed quantity that is not a whole number is refused and leaves the line.
                quantity.Text = "1.5";
                order.OnClick1(null, EventArgs.Empty, "Tea");
                Assert.Equal("Tea 1", order.dataGridView2.Rows[1].Cells[1].Value + " " + order.dataGridView2.Rows[1].Cells[3].Value);
                // Cleared so the refused value is not left in the box for later taps.
                quantity.Text = "";

                // Esc clears the bill; the next tap on the same item adds it again.
                Ui.Call(order, "Form41_KeyDown", order, new KeyEventArgs(Keys.Escape));
                order.OnClick1(null, EventArgs.Empty, "Tea");
                // Only the fresh Tea line remains.
                Assert.Equal(1, order.dataGridView2.Rows.Count);

                // A keypad digit appends to the quantity unless part of it is selected.
                quantity.Text = "12";
                // The box is entered, then the caret is put at the end with nothing selected, so
                // digit 5 is appended and 12 becomes 125.
                Ui.Call(order, "textBox1_Enter", quantity, EventArgs.Empty);
                quantity.Select(quantity.TextLength, 0);
                // The digit is taken from the sender's Text, so a new button whose Text is 5 is
                // passed as the sender.
                Ui.Call(order, "guna2GradientButton35_Click", new Guna.UI2.WinForms.Guna2GradientButton { Text = "5" }, EventArgs.Empty);
                Assert.Equal("125", quantity.Text);
            }
        }
    }
}
