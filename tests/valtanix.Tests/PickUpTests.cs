/*
 * Tests for pick-up billing in Form12. Open clears the shared database tables, seeds two PU1 items
 * and shows the form, and each test then drives the form through its private handlers, which are
 * called by name. Tests add lines by tapping, typing a code and searching, then change quantities,
 * notes and Escape, and end with a save or a payment through Form48. The tests check the grid, the
 * total label, the rows written to reports, modes, bills and itemwise, and the PDFs printed.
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
    /// Pick-up billing (Form12) with its payment (Form48) and note (Form70) dialogs.
    /// </summary>
    public class PickUpTests
    {
        /// <summary>
        /// Same day format the itemwise Dates column is seeded and queried with in these tests.
        /// </summary>
        private static readonly string Today = DateTime.Now.ToString("dd-MM-yyyy");

        /// <summary>
        /// Two items of department PU1 (kitchen K1, printer PDF) and Form12 shown on them, its QR
        /// flag as given.
        /// </summary>
        private static Form12 Open(string qrcode = "off")
        {
            Ui.Start();
            // Each table is emptied first so that the rows the tests count come only from this
            // seed and from the test itself.
            foreach (string table in new[] { "dep", "items", "kit", "reports", "itemwise", "bills", "modes", "kotsbills" })
            {
                Ui.Exec("delete from " + table);
            }
            Ui.Exec("insert into dep (ID, Nameas) values (1, 'PU1')");
            // Tea's 5% tax is added on top of its price and Dosa's is included, so the two items
            // cover both gsttype cases.
            Ui.Exec("insert into items (ID, Nameas, pickup, tax, deprtment, kitchen, gsttype, typek) values (51, 'Tea', '20', '5', 'PU1', 'K1', 'Exclude', ''), (52, 'Dosa', '60', '5', 'PU1', 'K1', 'Include', '')");
            Ui.Exec("insert into kit (Nameas, printer) values ('K1', 'PDF')");
            Ui.Exec("update settings set printer = 'PDF'");
            Ui.Exec("update billsettings set savebut = 'on'");
            // The QR flag is passed as a parameter so one test can switch the QR on while the
            // others keep it off.
            Ui.Exec("update yavsett set qrcode = @p0", qrcode);
            Form12 form = new Form12();
            form.Show();
            // Lets the form finish the work queued by Show, such as laying out the item panel,
            // before the first tap.
            Ui.Pump(300);
            return form;
        }

        /// <summary>
        /// Adds one item by name through the same OnClick1 handler that the item buttons use.
        /// </summary>
        private static void Tap(Form12 form, string item)
        {
            Ui.Call(form, "OnClick1", form, EventArgs.Empty, item);
        }

        [Fact]
        public void TapsCodeAndSearchAddLines()
        {
            using (Form12 form = Open())
            {
                // The item panel is filled from the seeded items, so Tea has a button before any
                // search.
                Assert.Contains(Ui.Get<SmoothScrollPanel>(form, "smoothScrollPanel2").Content.Controls.Cast<Control>(), c => c.Text == "Tea");
                Tap(form, "Tea");
                Tap(form, "Tea");
                Ui.Get<TextBox>(form, "textBox4").Text = "52";
                Ui.Call(form, "textBox4_Leave", form, EventArgs.Empty);
                Ui.Call(form, "button2_Click", form, EventArgs.Empty);
                DataGridView grid = form.dataGridView2;
                // Two Tea taps merge into one line, and code 52 adds Dosa as a second line.
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("Tea", grid.Rows[0].Cells[1].Value);
                Assert.Equal("2", grid.Rows[0].Cells[3].Value.ToString());
                // Tea is 20 plus 5% = 21 each, so 2 × 21 = 42.00. Dosa's tax is included, so it
                // stays 60.00, and the total is 42 + 60 = 102.
                Assert.Equal("42.00", grid.Rows[0].Cells[6].Value.ToString());
                Assert.Equal("60.00", grid.Rows[1].Cells[6].Value.ToString());
                Assert.Equal("102", Ui.Get<Label>(form, "label7").Text);

                // An empty code is refused with one message.
                Ui.Call(form, "button2_Click", form, EventArgs.Empty);
                Assert.Single(Ui.Messages);

                Guna.UI2.WinForms.Guna2TextBox search = Ui.Get<Guna.UI2.WinForms.Guna2TextBox>(form, "guna2TextBox2");
                search.Text = "dos";
                // Return runs the search, which leaves only the items whose name matches "dos".
                Ui.Call(form, "guna2TextBox2_KeyDown", search, new KeyEventArgs(Keys.Return));
                Assert.Equal(new[] { "Dosa" }, Ui.Get<SmoothScrollPanel>(form, "smoothScrollPanel2").Content.Controls.Cast<Control>().Select(c => c.Text));
            }
        }

        [Fact]
        public void QuantityButtonsNoteAndEscapeChangeTheBill()
        {
            using (Form12 form = Open())
            {
                Tap(form, "Tea");
                Tap(form, "Dosa");
                DataGridView grid = form.dataGridView2;
                // The handler reads the current cell, so it is set to match the clicked column: 4
                // raises the quantity, 2 lowers it and 7 removes the line.
                grid.CurrentCell = grid.Rows[0].Cells[4];
                Ui.Call(form, "dataGridView2_CellContentClick_1", grid, new DataGridViewCellEventArgs(4, 0));
                Assert.Equal("2", grid.Rows[0].Cells[3].Value.ToString());
                grid.CurrentCell = grid.Rows[0].Cells[2];
                Ui.Call(form, "dataGridView2_CellContentClick_1", grid, new DataGridViewCellEventArgs(2, 0));
                Assert.Equal("1", grid.Rows[0].Cells[3].Value.ToString());
                grid.CurrentCell = grid.Rows[1].Cells[7];
                Ui.Call(form, "dataGridView2_CellContentClick_1", grid, new DataGridViewCellEventArgs(7, 1));
                Assert.Equal(1, grid.Rows.Count);
                // A typed quantity that is not a whole number is refused and leaves the line.
                form.textBox1.Text = "1.5";
                Tap(form, "Tea");
                Assert.Equal("1", grid.Rows[0].Cells[3].Value.ToString());
                form.textBox1.Text = "";

                // roid "0" targets the first grid line, and the note is written to its column 11.
                using (Form70 note = new Form70(form) { roid = "0", notes = "" })
                {
                    note.Show();
                    Ui.Get<TextBox>(note, "textBox1").Text = "less sugar";
                    Ui.Call(note, "button1_Click", note, EventArgs.Empty);
                }
                Assert.Equal("less sugar", grid.Rows[0].Cells[11].Value);

                // Escape clears every line of the bill.
                Ui.Call(form, "Form12_KeyDown", form, new KeyEventArgs(Keys.Escape));
                Assert.Equal(0, grid.Rows.Count);
            }
        }

        [Fact]
        public void PaymentWithDiscountSavesAndPrintsReceiptAndKot()
        {
            using (Form12 form = Open())
            {
                // A take-away sale has already made Tea's row for the day.
                Ui.Exec("insert into itemwise (Dates, particulars, takeqty, takeamt, pickqty, pickamt) values (@p0, 'Tea', 1, 21, 0, 0)", Today);
                Tap(form, "Tea");
                Tap(form, "Dosa");
                DateTime start = DateTime.Now;
                // frs takes the bill total from label7: 21 + 60 = 81.
                using (Form48 pay = new Form48(form) { frs = Ui.Get<Label>(form, "label7").Text })
                {
                    pay.Show();
                    Ui.Get<TextBox>(pay, "textBox1").Text = "10";
                    Ui.Get<ComboBox>(pay, "comboBox1").SelectedItem = "UPI";
                    Ui.Call(pay, "button1_Click", pay, EventArgs.Empty);
                }
                var rows = Ui.Rows("select * from reports");
                Assert.Equal(2, rows.Rows.Count);
                Assert.All(rows.Rows.Cast<System.Data.DataRow>(), r => Assert.Equal("Pick Up", r["dep"]));
                Assert.Equal("UPI", rows.Rows[0]["modeas"]);
                // A 10% discount on 81 gives 8.1, which each report row carries, and 81 − 8.1 =
                // 72.9 is stored as 73.
                Assert.Equal("8.1", rows.Rows[0]["disamount"].ToString());
                Assert.Equal("73", rows.Rows[0]["amt"].ToString());
                Assert.Equal("73", Ui.Exec("select amount from modes where modeas = 'UPI'").ToString());
                // Every line of the first bill is counted item-wise.
                Assert.Equal(2L, Ui.Exec("select count(*) from itemwise where pickqty = '1' and Dates = @p0", Today));
                Assert.Equal(1L, Ui.Exec("select count(*) from itemwise where particulars = 'Tea'"));
                Assert.True(Ui.PdfsSince(start, 2).Length >= 2, "a KOT and a receipt");
                Assert.Equal(0, form.dataGridView2.Rows.Count);
            }
        }

        [Fact]
        public void SaveWithoutPrintAndSecondSavePathRecordBills()
        {
            using (Form12 form = Open())
            {
                Tap(form, "Tea");
                // Saves without printing and writes one bills row.
                Ui.Call(form, "guna2GradientButton12_Click", form, EventArgs.Empty);
                Assert.Equal(1L, Ui.Exec("select count(*) from bills"));
                // The same item as the last tap is added again after a save.
                Tap(form, "Tea");
                // After the save the bill starts empty, so the next tap makes a single new line.
                Assert.Equal(1, form.dataGridView2.Rows.Count);
                Ui.Call(form, "button3_Click", form, EventArgs.Empty);
                Assert.Equal(2L, Ui.Exec("select count(*) from bills"));
                // Both saved bills count into the same Tea row, so pickqty adds up to 2.
                Assert.Equal("2", Ui.Exec("select pickqty from itemwise where particulars = 'Tea'").ToString());
            }
        }

        [Fact]
        public void QrAskedForOnOneBillIsNotPrintedOnTheNext()
        {
            using (Form12 form = Open("on"))
            {
                Tap(form, "Tea");
                using (Form48 pay = new Form48(form) { frs = Ui.Get<Label>(form, "label7").Text })
                {
                    pay.Show();
                    // Asks for the QR on this payment only.
                    Ui.Get<CheckBox>(pay, "checkBox1").Checked = true;
                    Ui.Call(pay, "button1_Click", pay, EventArgs.Empty);
                }
                Ui.Pump(300);
                // The height of the rendered receipt is the measure of whether a QR was drawn.
                int withQr = Ui.Get<System.Drawing.Bitmap>(form, "billBitmap").Height;
                Tap(form, "Tea");
                form.guna2GradientButton2.PerformClick();
                Ui.Pump(300);
                // The same bill again, saved without the payment dialog: its receipt is shorter by the QR.
                Assert.True(Ui.Get<System.Drawing.Bitmap>(form, "billBitmap").Height < withQr);
            }
        }
    }
}
