/*
 * Drives the admin settings screen Form57 and the screens around it from xUnit, calling their
 * event handlers by name through the Ui helper and checking both the controls and the database
 * rows they write. Each test first calls Start so the settings table holds a single row, then
 * opens a form, acts on it inside a using block and asserts on the stored values once the form is
 * disposed. The password tests rely on the admin password 1122, which the password-change test
 * sets back when it ends. Tests that reach the home page wait for its sync before they return.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using valtanix;
using Xunit;

namespace valtanix.Tests
{
    public class AdminSettingsTests
    {
        /// <summary>
        /// Admin settings show the last yavsett row; the home page's sync may have added rows
        /// from the hotel server, so only the program's own first row is kept.
        /// </summary>
        private static void Start()
        {
            Ui.Start();
            Ui.Exec("delete from yavsett where rowid <> (select min(rowid) from yavsett)");
        }

        /// <summary>
        /// Lets the home page's sync with the hotel server finish within the test that opened it.
        /// </summary>
        private static void WaitForSync(Control home)
        {
            // Gives up after 200 pumps of 50 ms, about ten seconds, so a sync that never ends
            // cannot hang the test; the loop also stops as soon as isSyncRunning reads false.
            for (int i = 0; i < 200 && Ui.Get<bool>(home, "isSyncRunning"); i++)
            {
                Ui.Pump(50);
            }
        }

        /// <summary>
        /// Each toggle switch is fetched as a CheckBox, so its Checked property both shows and sets
        /// the switch.
        /// </summary>
        private static CheckBox Switch(Form form, int n) => Ui.Get<CheckBox>(form, "guna2ToggleSwitch" + n);

        private static TextBox Box(Form form, string name) => Ui.Get<TextBox>(form, name);

        /// <summary>
        /// Moves the tab control to the named page before that page's controls are used.
        /// </summary>
        private static void Tab(Form form, string page) => Ui.Get<TabControl>(form, "guna2TabControl1").SelectedTab = Ui.Get<TabPage>(form, page);

        [Fact]
        public void SettingsShowStoredValuesAndSwitchWritesItsColumn()
        {
            Start();
            Ui.Exec("update yavsett set pickup = 'on', swigy = 'off'");
            Ui.Exec("update billsettings set kotreprint = 'on', kotprinter = 'PDF'");
            using (Form57 form = new Form57())
            {
                form.Show();
                Ui.Pump(100);
                // With the stored values above, switches 4, 5 and 18 show pickup on, swigy off and
                // kotreprint on, and the printer list offers PDF.
                Assert.True(Switch(form, 4).Checked);
                Assert.False(Switch(form, 5).Checked);
                Assert.True(Switch(form, 18).Checked);
                ComboBox printers = Ui.Get<ComboBox>(form, "comboBox2");
                Assert.Contains("PDF", printers.Items.Cast<string>());
                Assert.Equal("PDF", printers.Text);

                // Flipping the switches is enough to store them: the asserts below run after
                // disposal and find swigy 'on' and kotreprint 'off' without any save button being
                // pressed.
                Switch(form, 5).Checked = true;
                Switch(form, 18).Checked = false;
            }
            Assert.Equal("on", Ui.Exec("select swigy from yavsett"));
            Assert.Equal("off", Ui.Exec("select kotreprint from billsettings"));
        }

        [Fact]
        public void AdminPasswordChangeChecksEachStep()
        {
            Start();
            // Sets a known current password; it is put back to 1122 at the end because other tests
            // type 1122 as the admin password.
            Ui.Exec("update admin set Passwords = 1122 where UserName = 'admin'");
            using (Form57 form = new Form57())
            {
                form.Show();
                Tab(form, "tabPage10");
                TextBox current = Box(form, "guna2TextBox6"), fresh = Box(form, "guna2TextBox4"), again = Box(form, "guna2TextBox5");
                // A wrong current password clears the box and keeps the new-password fields
                // hidden.
                current.Text = "999";
                Ui.Call(form, "guna2Button3_Click_1", form, EventArgs.Empty);
                Assert.Equal("", current.Text);
                Assert.False(fresh.Visible);

                current.Text = "1122";
                Ui.Call(form, "guna2Button3_Click_1", form, EventArgs.Empty);
                Assert.True(fresh.Visible);
                // Saves first with both new fields empty, then with 4455 against 4456, then with
                // matching values, and each attempt gives its own message below.
                Ui.Call(form, "guna2Button1_Click_1", form, EventArgs.Empty);
                fresh.Text = "4455";
                again.Text = "4456";
                Ui.Call(form, "guna2Button1_Click_1", form, EventArgs.Empty);
                again.Text = "4455";
                Ui.Call(form, "guna2Button1_Click_1", form, EventArgs.Empty);
            }
            string[] expected = { "The UserName and Passwords is InCorrect!", "Please Enter Your New Password and Confirm Password.",
                "New Password and Confirm Password do not match. Please check and try again.", "Password saved successfully" };
            // Intersect keeps distinct messages in the order Ui.Messages recorded them, so this
            // passes only if all four appeared and first appeared in this order.
            Assert.Equal(expected, Ui.Messages.Intersect(expected));
            // The stored value comes back as the integer 4455, not as the typed text.
            Assert.Equal(4455L, Ui.Exec("select Passwords from admin where UserName = 'admin'"));
            Ui.Exec("update admin set Passwords = 1122 where UserName = 'admin'");
        }

        [Fact]
        public void AutoEraseIsRefusedWhileItsSwitchIsOff()
        {
            Start();
            // Starts with the erase switch off and zero days, so a refused save leaves '0' in
            // place.
            Ui.Exec("update billsettings set autodeletonof = 'off', autodeletdays = '0'");
            using (Form57 form = new Form57())
            {
                form.Show();
                Ui.Get<NumericUpDown>(form, "guna2NumericUpDown1").Value = 30;
                Ui.Call(form, "guna2Button4_Click", form, EventArgs.Empty);
                Assert.Equal("0", Ui.Exec("select autodeletdays from billsettings"));

                // Turning switch 3 on writes autodeletonof 'on' by itself; the second click then
                // stores the 30 days.
                Switch(form, 3).Checked = true;
                Ui.Call(form, "guna2Button4_Click", form, EventArgs.Empty);
            }
            Assert.Contains("Please enable the Data Erase option first to continue.", Ui.Messages);
            Assert.Equal("30", Ui.Exec("select autodeletdays from billsettings"));
            Assert.Equal("on", Ui.Exec("select autodeletonof from billsettings"));
        }

        [Fact]
        public void ManageOldBillsDeletesTickedModeAndRenumbers()
        {
            Start();
            // Emptying the current and old bill and report tables leaves only the four bills
            // inserted below.
            foreach (string table in new[] { "bills", "billolddata", "reports", "reportsolddata" })
            {
                Ui.Exec("delete from " + table);
            }
            Ui.Exec("update billsettings set mangeolddate = ''");
            // Dated ten days back, in the dd-MM-yyyy form the bill rows use.
            string day = DateTime.Today.AddDays(-10).ToString("dd-MM-yyyy");
            string[] modes = { "CASH", "UPI", "CASH", "UPI" };
            for (int i = 0; i < modes.Length; i++)
            {
                // Bills 1 to 4 get totals 100 to 103, and their report modes alternate CASH and
                // UPI, so bills 1 and 3 are the cash ones.
                Ui.Exec("insert into bills (Dates, billno, total) values (@p0, @p1, @p2)", day, (i + 1).ToString(), 100 + i);
                Ui.Exec("insert into reports (Dates, Invoice, modeas) values (@p0, @p1, @p2)", day, (i + 1).ToString(), modes[i]);
            }
            using (Form57 form = new Form57())
            {
                form.Show();
                // The admin password is entered and checked before the manage button is used.
                Box(form, "guna2TextBox7").Text = "1122";
                Ui.Call(form, "guna2Button6_Click", form, EventArgs.Empty);
                // guna2CheckBox1 picks the mode to delete, and Ui.Answer supplies Yes to the
                // confirmation.
                Ui.Get<CheckBox>(form, "guna2CheckBox1").Checked = true;
                Ui.Answer = DialogResult.Yes;
                Ui.Call(form, "guna2Button5_Click", form, EventArgs.Empty);
            }
            Assert.Contains("All Bills are Managed successfully!", Ui.Messages);
            var bills = Ui.Rows("select billno, total from bills order by billno").Rows.Cast<System.Data.DataRow>().Select(r => r[0] + ":" + r[1]);
            // Trace: cash bills 1 (100) and 3 (102) are removed, and UPI bills 101 and 103 are
            // renumbered 1 and 2, with their report rows moved to invoices 1 and 2.
            Assert.Equal(new[] { "1:101", "2:103" }, bills);
            Assert.Equal(2L, Ui.Exec("select count(*) from reports where modeas = 'UPI' and Invoice in ('1', '2')"));
        }

        [Fact]
        public void ReportButtonOpensItsScreenAndBackReturnsHome()
        {
            Start();
            using (Form146 main = new Form146())
            {
                main.Show();
                Form57 form = new Form57();
                // Form57 is hosted in the main form's panel1, the page area the assertions read.
                main.ShowForm(form);
                Panel pages = Ui.Get<Panel>(main, "panel1");
                Ui.Call(form, "guna2GradientButton32_Click", form, EventArgs.Empty);
                // The report button replaces the page with Form21 as the first control of panel1.
                Assert.IsType<Form21>(pages.Controls[0]);

                // The back label disposes the settings form and brings back the home page Form147,
                // whose sync is then awaited within this test.
                Ui.Call(form, "label168_Click", form, EventArgs.Empty);
                Assert.True(form.IsDisposed);
                WaitForSync(Assert.IsType<Form147>(pages.Controls[0]));
            }
        }

        [Fact]
        public void DeveloperLoginOpensSettingsEvenAfterThreeWrongTries()
        {
            Start();
            using (Form56 form = new Form56())
            {
                TextBox box = Box(form, "guna2TextBox1");
                // Each wrong password clears the box, and label5 counts the failures up to 3.
                for (int i = 0; i < 3; i++)
                {
                    box.Text = "wrong";
                    Ui.Call(form, "guna2GradientButton9_Click", form, EventArgs.Empty);
                    Assert.Equal("", box.Text);
                }
                Assert.Equal("3", Ui.Get<Label>(form, "label5").Text);

                // After three failures the right password still opens settings.
                box.Text = "<developer-password>";
                Ui.Call(form, "guna2GradientButton9_Click", form, EventArgs.Empty);
            }
            // The login creates Form57 itself, so it is found among the open forms and closed so
            // it stays out of later tests.
            Form57 settings = Application.OpenForms.OfType<Form57>().Single();
            settings.Close();
            Assert.Equal(3, Ui.Messages.Count(m => m == "The UserName and Password is InCorrect!"));
        }

        [Fact]
        public void DeveloperLoginClosesOnEscapeTypedInThePasswordBox()
        {
            Start();
            Form56 form = new Form56();
            form.Show();
            TextBox box = Box(form, "guna2TextBox1");
            // 0x100 is WM_KEYDOWN; Escape is sent through the box's ProcessKeyMessage, as if typed
            // in the password box, and the form must dispose itself.
            Ui.Call(box, "ProcessKeyMessage", Message.Create(box.Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero));
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void UsersSavedAfterALookupLogIn()
        {
            Start();
            // Removes users left by earlier runs, so both saves create new rows.
            Ui.Exec("delete from usr where UserName = 'cashier2'");
            Ui.Exec("delete from admin where UserName = 'boss'");
            using (Form25 form = new Form25())
            {
                // Looking up the existing user 'usr' fills in its password 123; 'cashier2' is then
                // looked up before it is saved with 77, which checks that a save works after a
                // lookup.
                Box(form, "textBox1").Text = "usr";
                Ui.Call(form, "textBox1_Leave", form, EventArgs.Empty);
                Assert.Equal("123", Box(form, "textBox2").Text);
                Box(form, "textBox1").Text = "cashier2";
                Ui.Call(form, "textBox1_Leave", form, EventArgs.Empty);
                Box(form, "textBox2").Text = "77";
                Ui.Call(form, "button2_Click", form, EventArgs.Empty);

                // Same sequence on the admin side: look up 'admin', then save 'boss' with 4321.
                Box(form, "textBox4").Text = "admin";
                Ui.Call(form, "textBox4_Leave", form, EventArgs.Empty);
                Box(form, "textBox4").Text = "boss";
                Ui.Call(form, "textBox4_Leave", form, EventArgs.Empty);
                Box(form, "textBox3").Text = "4321";
                Ui.Call(form, "button3_Click", form, EventArgs.Empty);
            }
            using (Form1 login = new Form1())
            {
                Box(login, "textBox1").Text = "cashier2";
                Box(login, "textBox2").Text = "77";
                Ui.Call(login, "button1_Click", login, EventArgs.Empty);
                // Logging in as cashier2 with 77 opens Form146; its home page Form147 is awaited
                // and the main form closed.
                Form146 main = Application.OpenForms.OfType<Form146>().Single();
                WaitForSync(Ui.Get<Panel>(main, "panel1").Controls.OfType<Form147>().Single());
                main.Close();
            }
            using (Form57 settings = new Form57())
            {
                settings.Show();
                Tab(settings, "tabPage10");
                // 4321 passes the settings password check, so the admin saved on Form25 is one
                // that this check reads.
                Box(settings, "guna2TextBox6").Text = "4321";
                Ui.Call(settings, "guna2Button3_Click_1", settings, EventArgs.Empty);
                Assert.True(Box(settings, "guna2TextBox4").Visible);
            }
        }
    }
}
