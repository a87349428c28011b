/*
 * UI tests for the home page (Form147) inside the main window (Form146). Pages are found as child
 * forms of the main window's panel1. Private handlers are called through Ui.Call, and shown
 * message boxes are read back from Ui.Messages. A dialog that would block the test is answered by
 * WhenShown: a timer callback queued before the call that opens the dialog, which then runs inside
 * the dialog's own message loop. Printed output is looked for as PDF files in a folder under HOME.
 * Several tests change rows in billsettings, settings or items and put them back at the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using valtanix;
using Xunit;

namespace valtanix.Tests
{
    public class HomeTests
    {
        /// <summary>
        /// Depends on the HOME environment variable; NextPdf polls this folder for the print
        /// queue's output.
        /// </summary>
        private static readonly string PdfFolder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");

        /// <summary>
        /// Ui.Start runs before the form is built, so the form loads against a prepared database.
        /// </summary>
        private static Form146 OpenMain()
        {
            Ui.Start();
            Form146 main = new Form146();
            main.Show();
            return main;
        }

        private static T Page<T>(Form146 main)
        {
            // First throws when no child of type T is in panel1; Page<Form> gives whichever page
            // form comes first.
            return Ui.Get<Panel>(main, "panel1").Controls.OfType<T>().First();
        }

        /// <summary>
        /// Runs the action once on the first visible open form of type T, as a person at that dialog would.
        /// </summary>
        private static void WhenShown<T>(Action<T> action, string text = null) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread, also while a modal dialog's loop runs,
            // so the action can reach the dialog.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The optional caption picks one dialog among forms of the same type, such as the
                // save dialog by its title.
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (text == null || f.Text == text));
                if (form != null)
                {
                    // Disposed before the action, so no later tick runs it a second time while the
                    // action pumps messages.
                    timer.Dispose();
                    action(form);
                }
            };
            timer.Start();
        }

        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control control)
        {
            // A depth-first walk: each control comes before its own children.
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        /// <summary>
        /// The first PDF the printer queue writes after the given time whose page box starts so (other
        /// programs on this host print to the same queue).
        /// </summary>
        private static string NextPdf(DateTime since, string pageBox)
        {
            // At most 300 rounds of 100 ms, about 30 seconds, then null, which the callers'
            // NotNull turns into a failure.
            for (int i = 0; i < 300; i++)
            {
                Ui.Pump(100);
                // Reads each PDF as text; a pageBox of "224 792]" matches only a 224 by 792 page,
                // and "224 " matches any page 224 wide.
                FileInfo file = new DirectoryInfo(PdfFolder).GetFiles("*.pdf").FirstOrDefault(f => f.LastWriteTime > since && File.ReadAllText(f.FullName).Contains("/MediaBox [0 0 " + pageBox));
                if (file != null)
                {
                    return file.FullName;
                }
            }
            return null;
        }

        [Fact]
        public void LoadHidesReportsAndSetsModeAndButtonsOpenTheirPages()
        {
            Ui.Start();
            // As the assertions below show, reportshide 'on' disables guna2GradientButton30 (the
            // item-wise report button in ReportTests), and systemtype 'on' checks
            // guna2RadioButton1.
            Ui.Exec("update billsettings set systemtype = 'on', reportshide = 'on'");
            using (Form146 main = OpenMain())
            {
                Form147 home = Page<Form147>(main);
                Assert.False(Ui.Get<Control>(home, "guna2GradientButton30").Enabled);
                Assert.True(Ui.Get<RadioButton>(home, "guna2RadioButton1").Checked);

                Ui.Get<Button>(home, "guna2GradientButton3").PerformClick();
                Assert.IsType<Form3>(Page<Form>(main));
            }
            // Puts back the values the other tests expect; this is skipped if an assertion above
            // fails.
            Ui.Exec("update billsettings set systemtype = 'off', reportshide = ''");
        }

        [Fact]
        public void AdminPinWrongClearsTheBoxRightOpensTheAdminRoute()
        {
            using (Form146 main = OpenMain())
            {
                Form147 home = Page<Form147>(main);
                string afterWrong = null;
                // Queued first, because the click below opens Form24 modally and returns only
                // after it closes.
                WhenShown<Form24>(pin =>
                {
                    TextBox box = Ui.Get<TextBox>(pin, "guna2TextBox2");
                    box.Text = "9999";
                    // The handler is called directly, so the pin is checked at once, without a
                    // real button click.
                    Ui.Call(pin, "guna2GradientButton1_Click", pin, EventArgs.Empty);
                    afterWrong = box.Text;
                    box.Text = "1122";
                    Ui.Call(pin, "guna2GradientButton1_Click", pin, EventArgs.Empty);
                });
                // Blocks until the pin dialog closes; both tries in the callback have already run
                // by then.
                Ui.Call(home, "guna2GradientButton45_Click", home, EventArgs.Empty);

                Assert.Equal("", afterWrong);
                // Assert.Single with a value: exactly one recorded message, and it equals this
                // text.
                Assert.Single(Ui.Messages, "The UserName and Passwords is InCorrect!");
                Assert.Equal("ok", home.adminok);
                Assert.IsType<Form57>(Page<Form>(main));
                // The main window is enabled again once the pin dialog is gone.
                Assert.True(main.Enabled);
            }
        }

        [Theory]
        [InlineData(DialogResult.Yes, "on")]
        [InlineData(DialogResult.No, "off")]
        public void SwitchingToTouchModeAsksAndClosesTheMainWindow(DialogResult answer, string systemtype)
        {
            Ui.Start();
            Ui.Exec("update billsettings set systemtype = 'off'");
            using (Form146 main = OpenMain())
            {
                Form147 home = Page<Form147>(main);
                // The reply Ui gives the confirmation box that setting the radio button raises.
                Ui.Answer = answer;
                // Setting Checked raises CheckedChanged at once, so the question and its effects
                // finish before the next line.
                Ui.Get<RadioButton>(home, "guna2RadioButton1").Checked = true;

                Assert.Equal(systemtype, Ui.Exec("select systemtype from billsettings"));
                // Yes stores 'on' and closes the main window; No stores 'off' and moves the choice
                // back to guna2RadioButton2.
                Assert.Equal(answer == DialogResult.Yes, main.IsDisposed);
                Assert.Equal(answer == DialogResult.No, Ui.Get<RadioButton>(home, "guna2RadioButton2").Checked);
            }
        }

        [Fact]
        public void PriceListPrintsTheItemsToThePrinterQueue()
        {
            using (Form146 main = OpenMain())
            {
                // Sends printing to the queue whose PDFs NextPdf finds.
                Ui.Exec("update settings set printer = 'PDF'");
                // Clears rows a failed earlier run may have left with these IDs, which would make
                // the insert fail.
                Ui.Exec("delete from items where ID in (9001, 9002)");
                Ui.Exec("insert into items (ID, Nameas, dineio, ac, deprtment) values (9001, 'Masala Dosa', '80', '95', 'Tiffin')");
                Form147 home = Page<Form147>(main);
                // Taken before printing, so NextPdf ignores older PDFs in the shared folder.
                DateTime start = DateTime.Now;

                ((Task)Ui.Call(home, "Menu_Print", "PDF")).Wait();
                // Height of the bitmap after one item; with 9002 added, the second print must give
                // a taller bitmap.
                int oneItem = Ui.Get<System.Drawing.Bitmap>(home, "billBitmap").Height;
                Ui.Exec("insert into items (ID, Nameas, dineio, ac, deprtment) values (9002, 'Filter Coffee', '30', '35', 'Drinks')");
                ((Task)Ui.Call(home, "Menu_Print", "PDF")).Wait();

                Assert.True(Ui.Get<System.Drawing.Bitmap>(home, "billBitmap").Height > oneItem);
                Assert.NotNull(NextPdf(start, "224 792]"));
                // Printing must show no message box.
                Assert.Empty(Ui.Messages);
                Ui.Exec("delete from items where ID in (9001, 9002)");
            }
        }

        [Fact]
        public void QrMenuPrintsAndSavesAPdfAndAsksForAQrFirst()
        {
            Ui.Start();
            Ui.Exec("update settings set printer = 'PDF'");
            using (Form166 empty = new Form166())
            {
                // A form that was never shown has no QR code, so printing asks for one instead.
                Ui.Call(empty, "guna2Button1_Click", empty, EventArgs.Empty);
                Assert.Equal(new[] { "Please generate the QR Code first." }, Ui.Messages);
            }
            string saved = Path.Combine(Path.GetTempPath(), "qrmenu-test.pdf");
            // Deleted first, so the %PDF check below proves this run wrote the file.
            File.Delete(saved);
            using (Form166 qr = new Form166())
            {
                // Shown, unlike the form above, this one prints without that message.
                qr.Show();
                DateTime start = DateTime.Now;
                Ui.Call(qr, "guna2Button1_Click", qr, EventArgs.Empty);
                Assert.NotNull(NextPdf(start, "224 "));

                // Under Mono the save dialog is a Form, so its caption finds it and its controls
                // can be walked.
                WhenShown<Form>(dialog =>
                {
                    Control[] all = Descendants(dialog).ToArray();
                    // The editable combo box is the file name field; the dialog then saves to the
                    // temporary path.
                    all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = saved;
                    all.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                }, "Save Mobile Kiosk QR Code");
                // Opens the save dialog; this returns only after the queued callback has pressed
                // Save.
                Ui.Call(qr, "guna2GradientButton2_Click", qr, EventArgs.Empty);
            }
            Assert.Equal("Mobile Kiosk QR PDF saved successfully.", Ui.Messages.Last());
            Assert.StartsWith("%PDF", File.ReadAllText(saved));
            File.Delete(saved);
        }
    }
}
