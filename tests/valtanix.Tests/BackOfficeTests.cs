/*
 * Exercises the back office Form2 by calling its timer tick handlers and menu items directly and
 * checking the tables, labels and PDF printouts they produce. Open resets the printer and feature
 * settings, stops all eight timers and shows the form. Each test seeds rows marked with invoices
 * 9601 to 9607 or names ending in MARK6, so its assertions find only its own data. A printout is
 * detected by Ui.PdfsSince from a start time taken just before the job runs, and Ui.Messages is
 * expected to stay empty when a job succeeds.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using valtanix;
using Xunit;

namespace valtanix.Tests
{
    /// <summary>
    /// The back office Form2: its timers' jobs, its print queues and its menus.
    /// </summary>
    public class BackOfficeTests
    {
        /// <summary>
        /// Dates are stored as dd-MM-yyyy text, the form that the seeded rows and the queries below
        /// match on.
        /// </summary>
        private static string Today => DateTime.Today.ToString("dd-MM-yyyy");

        /// <summary>
        /// Form2 shown with its timers stopped, so each job runs only when a test calls it.
        /// </summary>
        private static Form2 Open()
        {
            Ui.Start();
            // The pattern '96__' matches four-character invoices that start with 96, clearing the
            // rows left by earlier runs of these tests.
            Ui.Exec("delete from reports where Invoice like '96__'");
            // Printing goes to the PDF printer so output can be checked; the itemwise value 'off'
            // set next is the one itemty is later expected to read.
            Ui.Exec("update settings set printer = 'PDF', image = 'off'");
            Ui.Exec("update yavsett set kot = 'on', dayend = 'off', itemwise = 'off'");
            Form2 form = new Form2();
            for (int i = 1; i <= 8; i++)
            {
                // Stopped before Show, so no tick fires during the pumps and each job runs only
                // when a test calls it.
                Ui.Get<Timer>(form, "timer" + i).Stop();
            }
            form.Show();
            return form;
        }

        [Fact]
        public void Timer1ShowsTodaysCreditSalesAndRepairsDates()
        {
            using (Form2 form = Open())
            {
                // Removes other credit rows, so the label and the modes row reflect only invoice
                // 9601.
                Ui.Exec("delete from reports where modeas = 'CREDIT'");
                Ui.Exec("delete from modes where modeas = 'CREDIT'");
                Ui.Exec("insert into reports (Invoice, Dates, particulars, quantity, itemrate, billamount, modeas) values ('9601', @p0, 'Tea', 1, 250, '250', 'CREDIT')", Today);
                Ui.Exec("insert into modes (dates, modeas) values (@p0, 'CREDIT')", Today);
                // A bill dated in another format, for timer1 to rewrite.
                Ui.Exec("insert into bills (Dates, billno) values ('03/07/2024', 'T6')");

                Ui.Call(form, "timer1_Tick", form, EventArgs.Empty);

                Assert.Equal("250", Ui.Get<Label>(form, "label11").Text);
                Assert.Equal(250L, Ui.Exec("select amount from modes where modeas = 'CREDIT'"));
                // The rewrite takes the first field as the month: 03/07/2024 becomes 07-03-2024.
                Assert.Equal("07-03-2024", Ui.Exec("select Dates from bills where billno = 'T6'"));
                Assert.Equal("off", Ui.Get<string>(form, "itemty"));
                Assert.Empty(Ui.Messages);
                Ui.Exec("delete from bills where billno = 'T6'");

                // A second credit bill counts as a second bill; dates the rewrites can't read stay as they are.
                Ui.Exec("insert into reports (Invoice, Dates, particulars, quantity, itemrate, billamount, modeas) values ('9602', @p0, 'Tea', 1, 100, '100', 'CREDIT')", Today);
                Ui.Exec("insert into roomwise (dates, room) values ('2024-07-03', 'R9'), ('3/7/2024', 'R9')");
                Ui.Exec("insert into roundingof (datesa, increa) values ('2024-07-03', 9), ('3/7/2024', 9)");
                Ui.Call(form, "timer1_Tick", form, EventArgs.Empty);
                // 250 plus 100 gives one modes row of 2 bills and 350.
                Assert.Equal("2 350", Ui.Exec("select bills || ' ' || amount from modes where modeas = 'CREDIT'"));
                Assert.Equal("2024-07-03,3/7/2024", Ui.Exec("select group_concat(dates) from roomwise where room = 'R9'"));
                Assert.Equal("2024-07-03,3/7/2024", Ui.Exec("select group_concat(datesa) from roundingof where increa = 9"));
                Ui.Exec("delete from roomwise where room = 'R9'");
                Ui.Exec("delete from roundingof where increa = 9");
            }
        }

        [Fact]
        public void Timer1FillsTheDayTilesAndTotal()
        {
            using (Form2 form = Open())
            {
                // All modes, credit and expenditure rows are removed, so the tiles come only from
                // the rows below.
                Ui.Exec("delete from modes");
                Ui.Exec("delete from reports where modeas = 'CREDIT'");
                Ui.Exec("delete from expenditure");
                // 'UPI 2' is none of the named modes and lands in the Others tile.
                Ui.Exec("insert into modes (dates, modeas, bills, amount) values (@p0, 'CASH', 1, 175), (@p0, 'UPI', 1, 110), (@p0, 'CARD', 1, 180), (@p0, 'UPI 2', 1, 30)", Today);
                Ui.Exec("insert into expenditure (Names, amount, dates) values ('Milk', 40, @p0)", Today);

                Ui.Call(form, "timer1_Tick", form, EventArgs.Empty);

                // Cash, Card, UPI, Others, Expenditure, Total.
                Assert.Equal(new[] { "175", "180", "110", "30", "40", "455" }, new[] { "label4", "label16", "label13", "label21", "label3", "label5" }.Select(l => Ui.Get<Label>(form, l).Text));
                Assert.Empty(Ui.Messages);
            }
        }

        [Fact]
        public void Timer2PrintsVoidKotToItsKitchenPrinterAndRemovesIt()
        {
            using (Form2 form = Open())
            {
                Ui.Exec("delete from kit where Nameas = 'T6K'");
                // Kitchen T6K is mapped to the PDF printer, so the void KOT for bill 9602 prints
                // there.
                Ui.Exec("insert into kit (Nameas, printer) values ('T6K', 'PDF')");
                Ui.Exec("insert into vdkot (billno, tabla, items, qrty, type, kitchen) values (9602, 'T1', 'VOIDMARK6', '1', 'Dine In', 'T6K')");

                DateTime start = DateTime.Now;
                Ui.Call(form, "timer2_Tick", form, EventArgs.Empty);

                Assert.Equal(0L, Ui.Exec("select count(*) from vdkot where billno = 9602"));
                Assert.NotEmpty(Ui.PdfsSince(start, 1));
                Assert.Empty(Ui.Messages);
            }
        }

        [Fact]
        public void Timer2PrintsCopyBillRequestAndRemovesIt()
        {
            using (Form2 form = Open())
            {
                // The report line gives the copy bill something to print; the cprint row is the
                // request that timer2 consumes.
                Ui.Exec("insert into reports (Invoice, Dates, particulars, quantity, rate, itemrate, amount, dep) values ('9603', @p0, 'COPYMARK6', 1, 80, 80, 80, 'Dine In')", Today);
                Ui.Exec("insert into cprint (Invoice, datesa) values (9603, @p0)", Today);

                DateTime start = DateTime.Now;
                Ui.Call(form, "timer2_Tick", form, EventArgs.Empty);

                Assert.Equal(0L, Ui.Exec("select count(*) from cprint where Invoice = 9603"));
                Assert.NotEmpty(Ui.PdfsSince(start, 1));
                Assert.Empty(Ui.Messages);
            }
        }

        [Fact]
        public void Timer3PrintsQueuedWholeBillInTheSettingsLayout()
        {
            using (Form2 form = Open())
            {
                Ui.Exec("insert into reports (Invoice, Dates, particulars, quantity, rate, itemrate, amount, dep) values ('9604', @p0, 'BILLMARK6', 2, 60, 60, 120, 'Take Away')", Today);
                // With kotbill 'aa' the queued entry prints as a whole bill, while the next test's
                // kotbill '1' prints a KOT.
                Ui.Exec("insert into clientbill (inv, dates, printer, kotbill, kitchen, typk, dep) values ('9604', @p0, 'PDF', 'aa', 'aa', 'x', 'Take Away')", Today);

                DateTime start = DateTime.Now;
                Ui.Call(form, "timer3_Tick", form, EventArgs.Empty);

                Assert.Equal(0L, Ui.Exec("select count(*) from clientbill where inv = '9604'"));
                // The bill layout's DataSet1 in reportViewer5 carries the printed lines, so its
                // first row names the seeded item.
                ReportDataSource shown = Ui.Get<ReportViewer>(form, "reportViewer5").LocalReport.DataSources.First(d => d.Name == "DataSet1");
                Assert.Equal("BILLMARK6", ((System.Data.DataTable)shown.Value).Rows[0]["particulars"]);
                Assert.NotEmpty(Ui.PdfsSince(start, 1));
                Assert.Empty(Ui.Messages);
            }
        }

        [Fact]
        public void Timer3PrintsQueuedKotForItsKitchen()
        {
            using (Form2 form = Open())
            {
                // Two lines of the same item and kitchen, worth 3 × 10 and 2 × 10.
                Ui.Exec("insert into reports (Invoice, Dates, particulars, quantity, rate, itemrate, amount, kot, kitchen) values ('9605', @p0, 'KOTMARK6', 3, 10, 10, 30, 1, 'T6K'), ('9605', @p0, 'KOTMARK6', 2, 10, 10, 20, 1, 'T6K')", Today);
                Ui.Exec("insert into clientbill (inv, dates, printer, kotbill, kitchen, typk, dep) values ('9605', @p0, 'PDF', '1', 'T6K', 'Table 5', 'Dine In')", Today);

                DateTime start = DateTime.Now;
                Ui.Call(form, "timer3_Tick", form, EventArgs.Empty);

                Assert.Equal(0L, Ui.Exec("select count(*) from clientbill where inv = '9605'"));
                // The item's second line is merged into its first: 3 and 2 make one line of 5.
                Assert.Equal("5.0|50.0", Convert.ToString(Ui.Exec("select group_concat(quantity || '|' || amount) from reports where Invoice = '9605' and delet is null")));
                Assert.NotEmpty(Ui.PdfsSince(start, 1));
                Assert.Empty(Ui.Messages);
            }
        }

        [Fact]
        public void Timer5TotalsUnprintedInvoiceAndTimer6RebuildsGstTable()
        {
            using (Form2 form = Open())
            {
                Ui.Exec("delete from items where Nameas = 'T6Tea'");
                // T6Tea carries a 5 % tax rate for the GST totals.
                Ui.Exec("insert into items (Nameas, tax) values ('T6Tea', '5')");
                // Both lines are unprinted, with prt 'off': 2 × 100 = 200 and 100.5 make the bill
                // total of 300.5.
                Ui.Exec("insert into reports (Invoice, Dates, particulars, quantity, itemrate, amount, prt) values ('9606', @p0, 'T6Tea', 2, 100, 200, 'off')", Today);
                Ui.Exec("insert into reports (Invoice, Dates, particulars, quantity, itemrate, amount, prt) values ('9606', @p0, 'T6Tea', 1, 100.5, 100.5, 'off')", Today);

                Ui.Call(form, "timer5_Tick", form, EventArgs.Empty);
                Ui.Call(form, "timer6_Tick", form, EventArgs.Empty);

                Assert.Equal("300.5", Ui.Exec("select billamount from reports where Invoice = '9606' limit 1"));
                // 5 % of 300.5 is 15.025, stored as gst in gstrep, and half of it, 7.5125, is the
                // cgst.
                Assert.Equal(7.5125, Ui.Exec("select cgst from reports where Invoice = '9606' limit 1"));
                Assert.Equal(15.025, Ui.Exec("select gst from gstrep where billno = '9606' and datesa = @p0", Today));
                // One gstrep row per bill, not one per line.
                Assert.Equal(1L, Ui.Exec("select count(*) from gstrep where billno = '9606'"));
                Assert.Empty(Ui.Messages);
            }
        }

        [Fact]
        public void LoaitemRebuildsItemWiseAndRoundingTables()
        {
            using (Form2 form = Open())
            {
                // Two T6Cake lines worth 2 × 50 and 1 × 50; the amt 101 and billamount 100 are
                // bill figures that the item totals do not use.
                Ui.Exec("insert into reports (Invoice, Dates, particulars, quantity, itemrate, amt, billamount) values ('9607', @p0, 'T6Cake', 2, 50, 101, 100)", Today);
                Ui.Exec("insert into reports (Invoice, Dates, particulars, quantity, itemrate, amt, billamount) values ('9607', @p0, 'T6Cake', 1, 50, 101, 100)", Today);

                // loaitem returns before its tables are filled, so the test polls up to 100 times
                // at 100 ms for the itemwise2 row, then pumps 500 ms more for the rounding row.
                form.loaitem();
                for (int i = 0; i < 100 && Ui.Exec("select count(*) from itemwise2 where items = 'T6Cake' and datesa = @p0", Today).Equals(0L); i++)
                {
                    Ui.Pump(100);
                }
                Ui.Pump(500);

                // Quantities 2 + 1 = 3 and amounts 100 + 50 = 150, so the totals come from
                // quantity times itemrate.
                Assert.Equal(3L, Ui.Exec("select qtys from itemwise2 where items = 'T6Cake' and datesa = @p0", Today));
                Assert.Equal(150.0, Ui.Exec("select amounts from itemwise2 where items = 'T6Cake' and datesa = @p0", Today));
                // One rounding row for the day, although invoice 9607 has two lines.
                Assert.Equal(1L, Ui.Exec("select count(*) from roundingof where datesa = @p0", Today));
                Assert.Empty(Ui.Messages);
            }
        }

        [Fact]
        public void PrintMenuPrintsTheItemsToTheDefaultPrinter()
        {
            using (Form2 form = Open())
            {
                Ui.Exec("delete from items where Nameas = 'MENUMARK6'");
                // MENUMARK6 with dine-in and take-away prices gives the printed menu at least one
                // item.
                Ui.Exec("insert into items (Nameas, dineio, takeaway) values ('MENUMARK6', '90', '95')");

                DateTime start = DateTime.Now;
                Ui.Get<ToolStripMenuItem>(form, "printMenuToolStripMenuItem").PerformClick();

                Assert.NotEmpty(Ui.PdfsSince(start, 1));
                Assert.Empty(Ui.Messages);
            }
        }

        [Theory]
        [InlineData("kOTCopyBillsToolStripMenuItem", "Form106")]
        [InlineData("supplierToolStripMenuItem", "Form116")]
        [InlineData("datewiseSalesSummaryToolStripMenuItem", "Form140")]
        [InlineData("billWiseDiscountReportToolStripMenuItem", "Form28")]
        public void MenusOpenTheirScreens(string item, string screen)
        {
            using (Form2 form = Open())
            {
                // PerformClick runs the menu item's handler as a user click would.
                Ui.Get<ToolStripMenuItem>(form, item).PerformClick();
                Ui.Pump(300);

                // Application.OpenForms is looked up by the form's Name, taken from the InlineData
                // row; the screen is disposed so it does not stay open into the next case.
                Form opened = Application.OpenForms[screen];
                Assert.NotNull(opened);
                opened.Dispose();
            }
        }
    }
}
