/*
 * Tests for room service. Seed clears the shared tables and sets up room R101, two priced items,
 * two PDF kitchens and one credit customer. OpenRoom goes through the room board to reach the room
 * bill (Form37). The modal dialogs for settling, notes and variations are answered by OnDialog,
 * whose timer must be set up before the call that opens the dialog. Tests settle bills with
 * discount, credit and cash, edit saved bills, and check that the amounts in reports, roomwise,
 * modes, bills, creditcu, itemwise and items agree.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using valtanix;
using Xunit;

namespace valtanix.Tests
{
    /// <summary>
    /// Room service: the room board Form36, the room bill Form37 and its settle dialog Form43.
    /// </summary>
    public class RoomTests
    {
        /// <summary>
        /// Room R101; category Starters: Paneer Tikka (101, room price 200, 5% on top, kitchen Main, 10 in stock) and
        /// Veg Soup (102, room price 100, 5% included, kitchen Bar); everything prints to the PDF queue.
        /// </summary>
        private static void Seed()
        {
            Ui.Start();
            // Every table the room flow reads or writes is emptied, so counts and sums reflect
            // only this test.
            foreach (string table in new[] { "reports", "kotsbills", "bills", "itemwise", "itemwise2", "modes", "roomwise", "statment", "inv", "kotnum", "items", "dep", "rooms", "kit", "creditcu", "varition" })
            {
                Ui.Exec("delete from " + table);
            }
            Ui.Exec("insert into rooms (Names) values ('R101')");
            Ui.Exec("insert into dep (Nameas) values ('Starters')");
            // Only Paneer Tikka tracks stock ('Stock On', 10), and this is what lets a test check
            // that stock goes down on sale.
            Ui.Exec("insert into items (ID, Nameas, room, tax, deprtment, kitchen, gsttype, stockstatus, stocks, minstock, nostocnobil) values (101, 'Paneer Tikka', '200', '5', 'Starters', 'Main', 'Exclude', 'Stock On', 10, 0, 'off'), (102, 'Veg Soup', '100', '5', 'Starters', 'Bar', 'Include', 'Stock Off', 0, 0, 'off')");
            Ui.Exec("insert into kit (Nameas, printer) values ('Main', 'PDF'), ('Bar', 'PDF')");
            // Customer 7 starts at balance 0, so a credit settle shows the whole credited amount
            // as the new balance.
            Ui.Exec("insert into creditcu (ID, Nameas, contact, balance) values (7, 'Guest Seven', '9000000007', 0)");
            Ui.Exec("update settings set printer = 'PDF'");
            Ui.Exec("update billsettings set systemtype = 'off'");
            Ui.Exec("update yavsett set kot = 'on', qrcode = 'off', beepsou = 'off', billqty = '1', dayend = 'off', onlinview = 'off'");
        }

        /// <summary>
        /// Opens R101's bill from the room board, as the room's button does.
        /// </summary>
        private static Form37 OpenRoom()
        {
            using (Form36 board = new Form36())
            {
                board.Show();
                Ui.Pump(200);
                // textBox1 is the staff name and textBox2 the service amount; reports later store
                // them as staff 'Ravi' and servicesa '20'.
                Ui.Get<TextBox>(board, "textBox1").Text = "Ravi";
                Ui.Get<TextBox>(board, "textBox2").Text = "20";
                Ui.Get<FlowLayoutPanel>(board, "flowLayoutPanel1").Controls.OfType<Button>().Single(b => b.Text == "R101").PerformClick();
                Ui.Pump(300);
            }
            // The board itself is disposed, and Single requires the room button to have opened
            // exactly one Form37.
            return Application.OpenForms.OfType<Form37>().Single();
        }

        /// <summary>
        /// Runs the action on the first shown form of type T, as a person answering that dialog.
        /// </summary>
        private static void OnDialog<T>(Action<T> action) where T : Form
        {
            // Polls every 100 ms for a visible T. Because it is started before the opening call,
            // it also fires while a modal dialog's own message loop blocks the caller.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog != null)
                {
                    // Disposed before the action runs, so the action runs once even if the dialog
                    // stays open a moment longer.
                    timer.Dispose();
                    action(dialog);
                }
            };
            timer.Start();
        }

        private static void Settle(Form37 form, string mode, string discount, string phone)
        {
            // Fills in mode, discount and phone, then confirms Form43, which is opened by the
            // settle button below.
            OnDialog<Form43>(dialog =>
            {
                Ui.Get<ComboBox>(dialog, "comboBox1").Text = mode;
                Ui.Get<TextBox>(dialog, "textBox1").Text = discount;
                Ui.Get<TextBox>(dialog, "textBox3").Text = phone;
                Ui.Call(dialog, "button1_Click", dialog, EventArgs.Empty);
            });
            Ui.Call(form, "guna2GradientButton6_Click", form, EventArgs.Empty);
            Ui.Pump(300);
        }

        private static string Value(string sql)
        {
            // Compares results as strings, whether the column holds text or numbers.
            return Convert.ToString(Ui.Exec(sql));
        }

        [Fact]
        public void RoomBillSettledWithDiscountIsSavedWithServiceAndPrinted()
        {
            Seed();
            // One second back so that PDFs written within the same second as the start are
            // counted.
            DateTime start = DateTime.Now.AddSeconds(-1);
            Form37 form = OpenRoom();
            Assert.Equal("R101", Ui.Get<Label>(form, "label24").Text);
            form.OnClick1(form, EventArgs.Empty, "Paneer Tikka");
            form.OnClick1(form, EventArgs.Empty, "Paneer Tikka");
            form.OnClick1(form, EventArgs.Empty, "Veg Soup");
            // Paneer Tikka 200 plus 5% = 210, twice = 420. Veg Soup's tax is included, so it stays
            // 100, and the total is 520.
            Assert.Equal("520", Ui.Get<Label>(form, "label7").Text);
            Settle(form, "UPI", "10", "");

            Assert.True(form.IsDisposed);
            Assert.Empty(Ui.Messages);
            // 10% of 520 = 52 and 520 − 52 = 468. There is one report row per bill line, and each
            // carries the whole bill's figures.
            Assert.Equal(2L, Ui.Exec("select count(*) from reports where Invoice = '1' and dep = 'Room' and room = 'R101' and staff = 'Ravi' and servicesa = '20' and modeas = 'UPI' and disc = '10' and disamount = '52' and amt = '468' and billamount = '520'"));
            // The room's total adds the 20 service to the paid 468: 488.
            Assert.Equal("488", Value("select amount from roomwise where room = 'R101'"));
            Assert.Equal("468", Value("select amount from modes where modeas = 'UPI'"));
            Assert.Equal("468", Value("select total from bills where billno = '1' and rooms = 'R101'"));
            Assert.Equal(2L, Ui.Exec("select count(*) from kotsbills where inv = '1' and dep = 'Room'"));
            Assert.Equal("2", Value("select pickqty from itemwise where particulars = 'Paneer Tikka'"));
            // 10 in stock less the 2 sold.
            Assert.Equal("8", Value("select stocks from items where ID = 101"));
            // A KOT for each of the two kitchens, then the receipt, whose Bill Total is the reports' amt.
            Assert.True(Ui.PdfsSince(start, 3).Length >= 3);
        }

        [Fact]
        public void EditReversesACreditBillWithItsServiceAndBooksItAgain()
        {
            Seed();
            Form37 form = OpenRoom();
            form.OnClick1(form, EventArgs.Empty, "Paneer Tikka");
            form.OnClick1(form, EventArgs.Empty, "Paneer Tikka");
            Settle(form, "CREDIT", "10", "9000000007");
            // 420 less 10% (42) = 378, which is added to the customer's balance of 0.
            Assert.Equal("378", Value("select balance from creditcu where ID = 7"));

            // Reopens invoice 1 of R101 in Edit mode, with the same staff and service as the
            // original bill.
            form = new Form37 { room = "R101", staf = "Ravi", sercies = "20", type = "Edit", textBox2 = "1" };
            form.Show();
            Ui.Pump(300);
            // Each line gets its own tax again: 2 x 10.00.
            Assert.Equal("20.00", Convert.ToString(form.dataGridView2.Rows[0].Cells[9].Value));
            // Re-saving without a discount reverses the credit and books the bill again as cash.
            form.guna2GradientButton2.PerformClick();
            Ui.Pump(300);

            Assert.Empty(Ui.Messages);
            Assert.Equal("0", Value("select balance from creditcu where ID = 7"));
            // 420 with no discount, plus the 20 service.
            Assert.Equal("440", Value("select amount from roomwise where room = 'R101'"));
            Assert.Equal("1", Value("select bils from roomwise where room = 'R101'"));
            Assert.Equal("420", Value("select amount from modes where modeas = 'CASH'"));
            // The edited bill leaves one live CASH report row for its single line.
            Assert.Equal(1L, Ui.Exec("select count(*) from reports where Invoice = '1' and modeas = 'CASH' and delet is null"));
        }

        [Fact]
        public void EditOfTheDaysOnlyCashBillKeepsOneCashRow()
        {
            Seed();
            Form37 form = OpenRoom();
            form.OnClick1(form, EventArgs.Empty, "Paneer Tikka");
            Settle(form, "CASH", "0", "");
            form = new Form37 { room = "R101", staf = "Ravi", sercies = "20", type = "Edit", textBox2 = "1" };
            form.Show();
            Ui.Pump(300);
            form.guna2GradientButton2.PerformClick();
            Ui.Pump(300);
            // Editing the only cash bill of the day replaces its modes entry rather than adding to
            // it: 1 bill of 210.
            Assert.Equal("1 210", Value("select group_concat(bills || ' ' || amount) from modes where modeas = 'CASH'"));
        }

        [Fact]
        public void RepeatTapAfterEscAddsTheItemAndNoteGoesOnItsLine()
        {
            Seed();
            Form37 form = OpenRoom();
            form.OnClick1(form, EventArgs.Empty, "Veg Soup");
            // Escape clears the line that was just tapped, so the second tap must add Veg Soup
            // again.
            Ui.Call(form, "Form37_KeyDown", form, new KeyEventArgs(Keys.Escape));
            form.OnClick1(form, EventArgs.Empty, "Veg Soup");
            Assert.Equal(1, form.dataGridView2.Rows.Count);

            OnDialog<Form40>(dialog =>
            {
                Ui.Get<TextBox>(dialog, "textBox1").Text = "no onion";
                Ui.Call(dialog, "button1_Click", dialog, EventArgs.Empty);
            });
            form.dataGridView2.CurrentCell = form.dataGridView2.Rows[0].Cells[1];
            // The cell click opens the Form40 note dialog, and its text lands in column 11 of the
            // clicked line.
            Ui.Call(form, "dataGridView2_CellClick", form.dataGridView2, new DataGridViewCellEventArgs(1, 0));
            Assert.Equal("no onion", form.dataGridView2.Rows[0].Cells[11].Value);
            form.Close();
        }

        [Fact]
        public void TypedQuantityThatIsNotWholeOrForADelistedItemLeavesTheLineAsItIs()
        {
            Seed();
            Form37 form = OpenRoom();
            form.OnClick1(form, EventArgs.Empty, "Paneer Tikka");
            form.textBox1.Text = "1.5";
            form.OnClick1(form, EventArgs.Empty, "Paneer Tikka");
            // The non-whole quantity 1.5 is refused with one message.
            Assert.Single(Ui.Messages);
            Ui.Exec("update items set delet = 'true' where ID = 101");
            form.textBox1.Text = "2";
            // The item is now delisted, so this tap with quantity 2 is ignored as well.
            form.OnClick1(form, EventArgs.Empty, "Paneer Tikka");
            Assert.Equal("Paneer Tikka 1", form.dataGridView2.Rows[0].Cells[1].Value + " " + form.dataGridView2.Rows[0].Cells[3].Value);
            form.Close();
        }

        [Fact]
        public void EveryButtonSoundTimerStops()
        {
            Seed();
            Form37 form = OpenRoom();
            form.buttonsound();
            Timer first = Ui.Get<Timer>(form, "bellFadeTimer");
            // A second call while the first timer runs replaces bellFadeTimer, and the first timer
            // must still stop.
            form.buttonsound();
            Ui.Pump(500);
            Assert.False(first.Enabled);
            Assert.False(Ui.Get<Timer>(form, "bellFadeTimer").Enabled);
            form.Close();
        }

        [Fact]
        public void VariationPickerShowsRoomPricesAndAddsThePick()
        {
            Seed();
            // With rates on, each variation button shows a price label.
            Ui.Exec("update yavsett set codes = 'off', rates = 'on'");
            Ui.Exec("insert into varition (Nameas) values ('Dosa')");
            Ui.Exec("insert into items (ID, Nameas, room, tax, deprtment, kitchen, gsttype, variation) values (201, 'Plain Dosa', '80', '0', 'Starters', 'Main', 'Include', 'Dosa'), (202, 'Masala Dosa', '120', '0', 'Starters', 'Main', 'Include', 'Dosa')");
            Form37 form = OpenRoom();
            string[] prices = null;
            OnDialog<Form175>(dialog =>
            {
                Control[] picks = Ui.Get<SmoothScrollPanel>(dialog, "smoothScrollPanel1").Content.Controls.Cast<Control>().ToArray();
                prices = picks.Select(b => b.Text + " " + b.Controls.OfType<Label>().First().Text).ToArray();
                // A left mouse-up on the Masala Dosa button is what picks it.
                Ui.Call(picks.First(b => b.Text == "Masala Dosa"), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            });
            // Tapping the variation group name opens the Form175 picker rather than adding a line.
            form.OnClick1(form, EventArgs.Empty, "Dosa");
            Assert.Equal(new[] { "Plain Dosa ₹ 80", "Masala Dosa ₹ 120" }, prices);
            // Masala Dosa is added at its room price; with 0% tax included, that is 120.00.
            Assert.Equal("Masala Dosa 120.00", form.dataGridView2.Rows[0].Cells[1].Value + " " + form.dataGridView2.Rows[0].Cells[6].Value);
            form.Close();
        }
    }
}
