/*
 * Tests the report screens on a small fixed data set. Prepare empties the sale, payment, rounding,
 * expense and stock tables and enters March 2025 rows, so every total below can be worked out by
 * hand. Hosted opens a page from its home-page button in the main window, runs the checks and then
 * presses Back. Source reads the DataTable bound to a named data source of the page's
 * ReportViewer. View sets the From date and then the To date, and Print checks that pages were
 * rendered without any message box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using valtanix;
using Xunit;

namespace valtanix.Tests
{
    /// <summary>
    /// The report screens: opened from their home-page buttons, figures of the rows entered here for
    /// a date range, refresh on a new To date, print and Back.
    /// </summary>
    public class ReportTests
    {
        /// <summary>
        /// Ui.Start first, so the deletes and inserts below go to the prepared database.
        /// </summary>
        private static void Prepare()
        {
            Ui.Start();
            // The old-data tables are emptied too, so only the rows entered here are counted.
            foreach (string table in new[] { "bills", "billolddata", "reports", "reportsolddata", "modes", "modesolddata", "roundingof", "expenditure", "expenditureolddata", "stockitems" })
            {
                Ui.Exec("delete from " + table);
            }
            Ui.Exec("update settings set printer = 'PDF'");
            // An empty reportshide keeps the report buttons enabled; HomeTests shows that 'on'
            // disables guna2GradientButton30.
            Ui.Exec("update billsettings set reportshide = ''");
            Ui.Exec("update yavsett set itemwise = 'off'");
            // Bill discounts for 10 to 12 March: 50 + 0 = 50; the bill of the 20th is outside
            // every range used.
            Ui.Exec("insert into bills (Dates, billno, amount, disc, total) values ('10-03-2025', '1', 500, 50, 450), ('12-03-2025', '2', 300, 0, 300), ('20-03-2025', '3', 900, 90, 810)");
            // Item sales for 10 to 12 March: Dosa 410, Tea 40 + 60 = 100; the 180 of Tea on the
            // 20th is left out.
            Ui.Exec("insert into reports (Invoice, Dates, particulars, quantity, rate, amount, amt, modeas, dep, prt) values ('1', '10-03-2025', 'Tea', 2, 20, 40, 450, 'Cash', 'Dine In', 'off'), ('1', '10-03-2025', 'Dosa', 1, 410, 410, 450, 'Cash', 'Dine In', 'off'), ('2', '12-03-2025', 'Tea', 3, 20, 60, 300, 'Card', 'Dine In', 'off'), ('3', '20-03-2025', 'Tea', 9, 20, 180, 810, 'Cash', 'Dine In', 'off')");
            // Payments for 10 to 12 March: 450 + 300 = 750.
            Ui.Exec("insert into modes (dates, modeas, bills, amount) values ('10-03-2025', 'Payment In', '1', 450), ('12-03-2025', 'Payment In', '2', 300), ('20-03-2025', 'Payment In', '3', 810)");
            Ui.Exec("insert into roundingof (datesa, increa, decra) values ('12-03-2025', 0.5, 0)");
            // Net profit per day is bill total less expenses: 10th 450 − 100 = 350, 12th 300 − 70
            // = 230.
            Ui.Exec("insert into expenditure (Accounts, Names, amount, dates) values ('Gas', 'Gas', 100, '10-03-2025'), ('Milk', 'Milk', 70, '12-03-2025')");
        }

        private static DataTable Source(Form form, string name)
        {
            ReportViewer viewer = Ui.Get<ReportViewer>(form, "reportViewer1");
            // Single throws when no data source, or more than one, has this name.
            return (DataTable)viewer.LocalReport.DataSources.Single(s => s.Name == name).Value;
        }

        private static IEnumerable<string> Column(DataTable table, string column)
        {
            // Values come back as text; callers parse them with double.Parse.
            return table.Rows.Cast<DataRow>().Select(r => r[column].ToString());
        }

        // Picks the dates as a person would; the new To date refreshes the report.
        private static void View(Form form, int fromDay, int toDay)
        {
            Ui.Get<DateTimePicker>(form, "dateTimePicker1").Value = new DateTime(2025, 3, fromDay);
            Ui.Get<DateTimePicker>(form, "dateTimePicker2").Value = new DateTime(2025, 3, toDay);
        }

        // Prints: the report is rendered to pages and sent to the default printer (the PDF queue).
        private static void Print(Form form)
        {
            Ui.Call(form, "guna2Button1_Click", form, EventArgs.Empty);
            Assert.Empty(Ui.Messages);
            // m_streams holds the rendered pages, so an empty list means nothing was printed.
            Assert.NotEmpty(Ui.Get<List<Stream>>(form, "m_streams"));
        }

        // Opens the page from its button on the home page of the main window; Back returns home.
        private static void Hosted<T>(string button, Action<T> job) where T : Form
        {
            using (Form146 main = new Form146())
            {
                main.Show();
                Panel pages = Ui.Get<Panel>(main, "panel1");
                Form147 home = pages.Controls.OfType<Form147>().First();
                Ui.Get<Button>(home, button).PerformClick();
                // Gives the page 300 ms of message pumping to load before it is looked up.
                Ui.Pump(300);
                T page = pages.Controls.OfType<T>().First();
                job(page);
                // label25 is the page's Back.
                Ui.Call(page, "label25_Click", page, EventArgs.Empty);
                Assert.True(page.IsDisposed);
                // Index 0 puts the home page first in panel1's z-order, so home shows again.
                Assert.Equal(0, pages.Controls.GetChildIndex(home));
            }
        }

        [Fact]
        public void BillWiseDiscountShowsBillsModesAndRoundingOfTheRangeAndPrints()
        {
            Prepare();
            Hosted<Form28>("guna2GradientButton35", form =>
            {
                // On opening, the payment and rounding sections get their rows, as on refresh.
                Assert.True(Source(form, "DataSet4").Columns.Contains("amount") && Source(form, "DataSet5").Columns.Contains("increa"));
                // The single day 10 March holds one bill.
                View(form, 10, 10);
                Assert.Equal(1, Source(form, "DataSet1").Rows.Count);
                View(form, 10, 12);
                // 50 + 0 from the bills of the 10th and 12th.
                Assert.Equal(50.0, Column(Source(form, "DataSet1"), "disc").Sum(double.Parse));
                Assert.Equal(750.0, Column(Source(form, "DataSet4"), "amount").Sum(double.Parse));
                // Only the 12th has a rounding row.
                Assert.Equal(1, Source(form, "DataSet5").Rows.Count);
                Print(form);
            });
        }

        [Fact]
        public void ProfitAndLossShowsRevenueLessExpensesPerDayAndPrints()
        {
            Prepare();
            Hosted<Form105>("guna2GradientButton43", form =>
            {
                View(form, 10, 12);
                DataTable days = Source(form, "DataSet1");
                // Only days with bills appear, in date order.
                Assert.Equal(new[] { "10-03-2025", "12-03-2025" }, Column(days, "Date"));
                // The per-day results worked out at the expenditure insert above.
                Assert.Equal(new[] { 350.0, 230.0 }, Column(days, "NetProfit").Select(double.Parse));
                Print(form);
            });
        }

        [Fact]
        public void ItemWiseSaleSumsEachItemOfTheRangeAndPrints()
        {
            Prepare();
            Hosted<Form19>("guna2GradientButton30", form =>
            {
                View(form, 10, 12);
                DataTable items = Source(form, "DataSet1");
                // Each item appears once with its total, Dosa before Tea.
                Assert.Equal(new[] { "Dosa", "Tea" }, Column(items, "items"));
                Assert.Equal(new[] { 410.0, 100.0 }, Column(items, "amounts").Select(double.Parse));
                Assert.Equal(1, Source(form, "DataSet4").Rows.Count);
                Print(form);
            });
        }

        [Fact]
        public void StoreLowStockAndStockBalanceOpenFromTheBackOfficeListTheirItemsAndPrint()
        {
            Prepare();
            // Rice (4 below 10) and Salt (0 below 1) are under their minimum stock. The balance
            // values are stocks × purchase: Rice 4 × 50 = 200, Oil 6 × 120 = 720. Salt, with no
            // stock, is not among the rows the balance assertion expects.
            Ui.Exec("insert into stockitems (Nameas, Unit, ministock, stocks, purchase) values ('Rice', 'kg', 10, 4, 50), ('Oil', 'l', 2, 6, 120), ('Salt', 'kg', 1, 0, 20)");
            using (Form2 office = new Form2())
            {
                // The back office's timers run other jobs: stopped, so only its menus act here.
                for (int i = 1; i <= 8; i++)
                {
                    Ui.Get<Timer>(office, "timer" + i).Stop();
                }
                office.Show();
                Ui.Get<ToolStripMenuItem>(office, "issueReportToolStripMenuItem").PerformClick();
                Ui.Get<ToolStripMenuItem>(office, "stockBalanceReportToolStripMenuItem1").PerformClick();
                Ui.Pump(300);
                // Single fails if a report form is left open from before, or if one was opened
                // twice.
                Form low = Application.OpenForms.OfType<Form135>().Single(), balance = Application.OpenForms.OfType<Form136>().Single();
                // Sorted, because the test does not depend on the report's row order.
                Assert.Equal(new[] { "Rice", "Salt" }, Column(Source(low, "DataSet1"), "Nameas").OrderBy(n => n));
                Assert.Equal(new[] { 200.0, 720.0 }, Column(Source(balance, "DataSet1"), "value").Select(double.Parse));
                Print(low);
                Print(balance);
                // Closed here, so no report form stays open for a later Single lookup.
                low.Close();
                balance.Close();
            }
        }
    }
}
