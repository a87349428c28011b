/*
 * Drives the takeaway billing form Form10 through its handlers and checks what it saves, prints
 * and shows. Open clears the tables, seeds one category with two items and returns a shown form,
 * so each test starts with fresh numbering. Items go on the bill through Tap, which calls OnClick1
 * with the item name, or by typing a code and a quantity. OnDialog must be armed before the call
 * that shows a modal dialog, and answers that dialog from a timer tick. Counts are compared as
 * long values such as 2L, and other values as text through Value.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using valtanix;
using Xunit;

namespace valtanix.Tests
{
    public class TakeAwayTests
    {
        /// <summary>
        /// Category "Snacks": Lemon Tea (code 901, 20, kitchen K1, 5% added on top) and Veg Puff (902, 15, kitchen K2,
        /// no tax, 3 in stock, no billing past stock); both kitchens and the bill print to the PDF queue.
        /// </summary>
        private static Form10 Open(string systemtype = "off")
        {
            Ui.Start();
            foreach (string table in new[] { "reports", "bills", "modes", "itemwise", "kotsbills", "statment", "inv", "dep", "items", "kit", "varition", "creditcu" })
            {
                Ui.Exec("delete from " + table);
            }
            Ui.Exec("insert into dep (Nameas) values ('Snacks')");
            // Exclude adds the 5% on top, so one Lemon Tea costs 21, while Include with 0% keeps
            // Veg Puff at 15; with nostocnobil on and AllowZeroStockBilling off, Veg Puff cannot
            // be billed past its 3 in stock.
            Ui.Exec("insert into items (ID, Nameas, takeaway, tax, deprtment, kitchen, gsttype, stockstatus, stocks, minstock, nostocnobil) values (901, 'Lemon Tea', '20', '5', 'Snacks', 'K1', 'Exclude', 'Stock Off', 0, 0, 'off'), (902, 'Veg Puff', '15', '0', 'Snacks', 'K2', 'Include', 'Stock On', 3, 0, 'on')");
            Ui.Exec("insert into kit (Nameas, printer) values ('K1', 'PDF'), ('K2', 'PDF')");
            Ui.Exec("update settings set printer = 'PDF'");
            // Only the keypad test passes systemtype 'on'; in that mode, entering a box brings up
            // the touch keypads.
            Ui.Exec("update billsettings set systemtype = @p0", systemtype);
            Ui.Exec("update adminsettings set AllowZeroStockBilling = 'off'");
            // With kot on, a save also writes KOT rows, which the first test counts per kitchen.
            Ui.Exec("update yavsett set kot = 'on', qrcode = 'off', mins = 'on', beepsou = 'off', billqty = '1', dayend = 'off', onlinview = 'off'");
            Form10 form = new Form10();
            form.Show();
            Ui.Pump(300);
            return form;
        }

        /// <summary>
        /// Runs the action on the first shown form of type T, as a person answering that dialog.
        /// </summary>
        private static void OnDialog<T>(Action<T> action) where T : Form
        {
            // A WinForms timer ticks on the UI thread and keeps ticking while a modal dialog runs
            // its own loop, so it can answer the dialog the tested call is blocked on.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog != null)
                {
                    // The timer is disposed before the action runs, so the dialog is answered
                    // once; if no such dialog ever appears, the timer keeps polling.
                    timer.Dispose();
                    action(dialog);
                }
            };
            timer.Start();
        }

        private static string Value(string sql)
        {
            // Convert.ToString turns a null result into an empty string and numbers into text, so
            // results compare as strings.
            return Convert.ToString(Ui.Exec(sql));
        }

        private static void Press(Form keypad, string key)
        {
            // The key is matched by exact text among the buttons of the keypad's first child
            // control; First throws when no key matches.
            Button button = keypad.Controls[0].Controls.OfType<Button>().First(b => b.Text == key);
            // The shared Key_Click handler is invoked with the button as sender, as a real press
            // would.
            Ui.Call(keypad, "Key_Click", button, EventArgs.Empty);
        }

        private static void Tap(Form10 form, string item)
        {
            // OnClick1 takes the item name as its third argument, so no button has to be found.
            form.OnClick1(form, EventArgs.Empty, item);
        }

        [Fact]
        public void TappedItemsPaidWithDiscountAreSavedAndPrintedWithKots()
        {
            DateTime start = DateTime.Now.AddSeconds(-1);
            using (Form10 form = Open())
            {
                Tap(form, "Lemon Tea");
                Tap(form, "Lemon Tea");
                Tap(form, "Veg Puff");
                // 2 x 20 = 40 plus 5% makes 42, and Veg Puff adds 15 with no tax: 57.
                Assert.Equal("57", Ui.Get<Label>(form, "label7").Text);
                // Armed before the pay click, because the payment dialog blocks that call; 10% of
                // 57 is 5.7, which leaves 51.3, saved as 51.
                OnDialog<Form46>(dialog =>
                {
                    Ui.Get<ComboBox>(dialog, "comboBox1").Text = "UPI";
                    Ui.Get<TextBox>(dialog, "textBox1").Text = "10";
                    Ui.Call(dialog, "button1_Click", dialog, EventArgs.Empty);
                });
                Ui.Call(form, "guna2GradientButton6_Click", form, EventArgs.Empty);
                Ui.Pump(500);

                // There is one reports row for each of the two lines.
                Assert.Equal(2L, Ui.Exec("select count(*) from reports where Invoice = '1' and modeas = 'UPI' and disc = '10' and disamount = '5.7' and amt = '51'"));
                Assert.Equal("2", Value("select quantity from reports where particulars = 'Lemon Tea'"));
                // Both the bills total and the UPI amount in modes hold the 51 paid.
                Assert.Equal("51", Value("select total from bills where billno = '1'"));
                Assert.Equal("51", Value("select amount from modes where modeas = 'UPI'"));
                // One KOT row for each of the two kitchens.
                Assert.Equal(2L, Ui.Exec("select count(*) from kotsbills where inv = '1'"));
                Assert.Equal("2", Value("select takeqty from itemwise where particulars = 'Lemon Tea'"));
                // Veg Puff stock drops from 3 to 2.
                Assert.Equal("2", Value("select stocks from items where ID = 902"));
                Assert.Equal("0", Ui.Get<Label>(form, "label22").Text);
                // The receipt and one KOT for each of the two kitchens.
                Assert.True(Ui.PdfsSince(start, 3).Length >= 3);
            }
        }

        [Fact]
        public void CodeWithQuantityPastStockIsRefused()
        {
            using (Form10 form = Open())
            {
                // Even with Yes as the answer, a quantity of 5 against 3 in stock adds no line.
                Ui.Answer = DialogResult.Yes;
                form.textBox4.Text = "902";
                Ui.Call(form, "textBox4_Leave", form, EventArgs.Empty);
                form.textBox1.Text = "5";
                Ui.Call(form, "button2_Click", form, EventArgs.Empty);
                Assert.Equal(new[] { "There is No Stock.No Bill.Do You Want To Add to Bill" }, Ui.Messages);
                Assert.Equal(0, form.dataGridView2.Rows.Count);

                form.textBox4.Text = "902";
                Ui.Call(form, "textBox4_Leave", form, EventArgs.Empty);
                // A quantity of 2 fits within stock: 2 x 15 = 30.00.
                form.textBox1.Text = "2";
                Ui.Call(form, "button2_Click", form, EventArgs.Empty);
                Assert.Equal("Veg Puff", form.dataGridView2.Rows[0].Cells[1].Value);
                Assert.Equal("30.00", form.dataGridView2.Rows[0].Cells[6].Value);
            }
        }

        [Fact]
        public void EmptyBillIsNeitherPaidNorSaved()
        {
            using (Form10 form = Open())
            {
                // Both the pay button and the save button refuse an empty bill with the same
                // message, and no reports row is written.
                Ui.Call(form, "guna2GradientButton6_Click", form, EventArgs.Empty);
                form.guna2GradientButton2.PerformClick();
                Assert.Equal(new[] { "Please Enter Items.", "Please Enter Items." }, Ui.Messages);
                Assert.Equal(0L, Ui.Exec("select count(*) from reports"));
            }
        }

        [Fact]
        public void LinesChangeBySubAddCloseTypedQuantityAndEscapeClears()
        {
            using (Form10 form = Open())
            {
                DataGridView grid = form.dataGridView2;
                Tap(form, "Lemon Tea");
                Tap(form, "Veg Puff");
                grid.CurrentCell = grid.Rows[0].Cells[1];
                // Column 4 adds one: 2 x 21 = 42.00.
                Ui.Call(form, "dataGridView2_CellContentClick", grid, new DataGridViewCellEventArgs(4, 0));
                Assert.Equal("42.00", grid.Rows[0].Cells[6].Value);
                // Column 2 takes it back to 21.00.
                Ui.Call(form, "dataGridView2_CellContentClick", grid, new DataGridViewCellEventArgs(2, 0));
                Assert.Equal("21.00", grid.Rows[0].Cells[6].Value);
                // Writing the quantity cell directly recalculates the line: 3 x 15 = 45.00, and
                // the total becomes 21 + 45 = 66.
                grid.Rows[1].Cells[3].Value = "3";
                Assert.Equal("45.00", grid.Rows[1].Cells[6].Value);
                Assert.Equal("66", Ui.Get<Label>(form, "label7").Text);
                grid.CurrentCell = grid.Rows[0].Cells[1];
                // Column 7 removes the current first line.
                Ui.Call(form, "dataGridView2_CellContentClick", grid, new DataGridViewCellEventArgs(7, 0));
                Assert.Equal("Veg Puff", grid.Rows.Cast<DataGridViewRow>().Single().Cells[1].Value);
                // A typed quantity that is not a whole number is refused and leaves the line.
                form.textBox1.Text = "1.5";
                Tap(form, "Veg Puff");
                Assert.Equal("3", grid.Rows[0].Cells[3].Value.ToString());
                // Exactly one message, for the refused 1.5.
                Assert.Single(Ui.Messages);

                Ui.Call(form, "Form10_KeyDown", form, new KeyEventArgs(Keys.Escape));
                Assert.Equal(0, grid.Rows.Count);
                Assert.Equal("0", Ui.Get<Label>(form, "label7").Text);
            }
        }

        [Fact]
        public void NotedLineSavedWithoutPrintAndMinusKeySavesTheNextBill()
        {
            using (Form10 form = Open())
            {
                Tap(form, "Lemon Tea");
                // Armed before the cell click, which is the call the note dialog blocks.
                OnDialog<Form69>(dialog =>
                {
                    Ui.Get<TextBox>(dialog, "textBox1").Text = "less sugar";
                    Ui.Call(dialog, "button1_Click", dialog, EventArgs.Empty);
                });
                form.dataGridView2.CurrentCell = form.dataGridView2.Rows[0].Cells[1];
                Ui.Call(form, "dataGridView2_CellClick", form.dataGridView2, new DataGridViewCellEventArgs(1, 0));
                // button12 saves without printing, and the note is stored with its line in
                // choices, behind the '[Note] : ' prefix.
                Ui.Call(form, "guna2GradientButton12_Click", form, EventArgs.Empty);
                Assert.Equal("[Note] : less sugar", Value("select choices from reports where Invoice = '1'"));

                Tap(form, "Veg Puff");
                // The minus key saves the next bill as invoice 2 in cash; the single CASH row in
                // modes sums both bills, 21 + 15 = 36.
                Ui.Call(form, "Form10_KeyDown", form, new KeyEventArgs(Keys.Subtract));
                Assert.Equal("2", Value("select Invoice from reports where particulars = 'Veg Puff'"));
                Assert.Equal(2L, Ui.Exec("select count(*) from bills"));
                Assert.Equal("CASH", Value("select modeas from modes"));
                Assert.Equal("36", Value("select amount from modes"));
            }
        }

        [Fact]
        public void CreditSaleGoesOnTheCustomersBalance()
        {
            using (Form10 form = Open())
            {
                // Customer 7 starts with a balance of 100.
                Ui.Exec("insert into creditcu (ID, Nameas, contact, balance) values (7, 'Ravi', '9000000001', 100)");
                Tap(form, "Lemon Tea");
                // The customer dialog's button1 is pressed once that dialog shows, choosing the
                // customer for the credit save.
                OnDialog<Form83>(dialog => Ui.Call(dialog, "button1_Click", dialog, EventArgs.Empty));
                Ui.Call(form, "guna2GradientButton16_Click", form, EventArgs.Empty);
                // The mode, customer ID and phone on the reports line are joined with || so one
                // comparison covers all three.
                Assert.Equal("CREDIT|7|9000000001", Value("select modeas || '|' || custids || '|' || cusphone from reports"));
                Assert.Equal("Ravi", Value("select cusotmer from bills"));
                // The balance grows by the bill: 100 + 21 = 121.
                Assert.Equal("121", Value("select balance from creditcu where ID = 7"));
            }
        }

        [Fact]
        public void VariationPickerAddsThePickedItem()
        {
            using (Form10 form = Open())
            {
                Ui.Exec("insert into varition (Nameas) values ('Juice')");
                // The two items share the variation Juice, so tapping Juice opens the picker
                // instead of adding an item.
                Ui.Exec("insert into items (ID, Nameas, takeaway, tax, deprtment, kitchen, gsttype, variation) values (903, 'Apple Juice', '50', '0', 'Snacks', 'K1', 'Include', 'Juice'), (904, 'Orange Juice', '40', '0', 'Snacks', 'K1', 'Include', 'Juice')");
                OnDialog<Form174>(dialog =>
                {
                    SmoothScrollPanel list = Ui.Get<SmoothScrollPanel>(dialog, "smoothScrollPanel1");
                    // Entries in the picker are controls named after their items, and a left
                    // mouse-up on Orange Juice picks it.
                    Ui.Call(list.Content.Controls["Orange Juice"], "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                });
                Tap(form, "Juice");
                Assert.Equal("Orange Juice", form.dataGridView2.Rows.Cast<DataGridViewRow>().Single().Cells[1].Value);
                // Orange Juice costs 40 with no tax.
                Assert.Equal("40", Ui.Get<Label>(form, "label7").Text);
            }
        }

        [Fact]
        public void TouchKeypadsTypeIntoTheBoxTheyAreGiven()
        {
            using (Form10 form = Open("on"))
            {
                form.textBox1.Text = "";
                Ui.Call(form, "textBox1_Enter", form.textBox1, EventArgs.Empty);
                // The box is emptied again after its enter handler, so only the pressed keys end
                // up in it.
                form.textBox1.Text = "";
                Press(KeyboardManager.NumericKeyboard, "4");
                Press(KeyboardManager.NumericKeyboard, "2");
                Assert.Equal("42", form.textBox1.Text);

                TextBox search = Ui.Get<TextBox>(form, "guna2TextBox2");
                Ui.Call(form, "guna2TextBox2_Enter", search, EventArgs.Empty);
                // The first Shift gives a capital l, the second Shift turns capitals off so e and
                // m stay lower case, giving Lem; Enter adds no character.
                foreach (string key in new[] { "Shift", "l", "Shift", "e", "m", "Enter" })
                {
                    Press(KeyboardManager.Keyboard, key);
                }
                Assert.Equal("Lem", search.Text);
                // The item list narrows to the single item that matches the search text.
                Assert.Equal("Lemon Tea", Ui.Get<SmoothScrollPanel>(form, "smoothScrollPanel2").Content.Controls.Cast<Control>().Single().Name);
            }
        }

        [Fact]
        public void DineInShowsTheBoardThatAPageHid()
        {
            using (Form10 form = Open())
            using (Form66 board = new Form66 { TopMost = true })
            using (Form146 main = new Form146())
            {
                board.Show();
                // Showing a page in Form146 hides the open Form66.
                main.ShowForm(new Form28());
                Assert.False(board.Visible);
                // The dine-in button shows the same Form66 again rather than opening a second one.
                Ui.Call(form, "guna2GradientButton5_Click", form, EventArgs.Empty);
                Assert.True(board.Visible);
                Assert.Same(board, Application.OpenForms.OfType<Form66>().Single());
            }
        }

        [Fact]
        public void BillsListOpensABillWhoseEditReplacesIt()
        {
            DateTime start = DateTime.Now.AddSeconds(-1);
            using (Form10 form = Open())
            {
                Tap(form, "Veg Puff");
                form.guna2GradientButton2.PerformClick();
                Tap(form, "Lemon Tea");
                Tap(form, "Lemon Tea");
                Tap(form, "Veg Puff");
                // Bill 1 is one Veg Puff at 15, and bill 2 is two Lemon Tea at 42 plus a Veg Puff:
                // 57.
                form.guna2GradientButton2.PerformClick();
                Ui.Call(form, "button1_Click", form, EventArgs.Empty);
                Form11 bills = Application.OpenForms.OfType<Form11>().Single();
                DataGridView list = Ui.Get<DataGridView>(bills, "dataGridView1");
                // Row 1 of the list is bill 2, with its number in cell 0 and its total in cell 3.
                Assert.Equal("2|57", list.Rows[1].Cells[0].Value + "|" + list.Rows[1].Cells[3].Value);
                // Clicking that row opens a Form10 of type Edit, loaded with the bill's two lines,
                // whose label50 shows number 2.
                Ui.Call(bills, "dataGridView1_CellClick", list, new DataGridViewCellEventArgs(0, 1));
                using (Form10 edit = Application.OpenForms.OfType<Form10>().Single(f => f.type == "Edit"))
                {
                    Ui.Pump(300);
                    Assert.Equal(2, edit.dataGridView2.Rows.Count);
                    Assert.Equal("2", Ui.Get<Label>(edit, "label50").Text);
                    edit.dataGridView2.CurrentCell = edit.dataGridView2.Rows[1].Cells[1];
                    // Removing the Veg Puff line and pressing minus saves the edit in place of
                    // bill 2.
                    Ui.Call(edit, "dataGridView2_CellContentClick", edit.dataGridView2, new DataGridViewCellEventArgs(7, 1));
                    Ui.Call(edit, "Form10_KeyDown", edit, new KeyEventArgs(Keys.Subtract));
                }
                // Bill 1 still has exactly one row with delet null; the edit does not touch it.
                Assert.Equal(1L, Ui.Exec("select count(*) from reports where Invoice = '1' and delet is null"));
                Assert.Equal("Lemon Tea", Value("select group_concat(particulars) from reports where Invoice = '2' and delet is null"));
                // Bill number 2 has one bills row, now totalling 42.0.
                Assert.Equal("1|42.0", Value("select count(*) || '|' || total from bills where billno = '2'"));
                // CASH in modes held 15 + 57 = 72 before the edit and 15 + 42 = 57 after it
                // replaces bill 2.
                Assert.Equal("57", Value("select amount from modes where modeas = 'CASH'"));
                // The edit takes the old lines off the day's item totals before adding its own.
                Assert.Equal("2|42.0", Value("select group_concat(takeqty || '|' || takeamt) from itemwise where particulars = 'Lemon Tea'"));
                // Two receipts with three KOTs, then the edited bill's receipt alone.
                Assert.True(Ui.PdfsSince(start, 6).Length >= 6);
            }
        }
    }
}
