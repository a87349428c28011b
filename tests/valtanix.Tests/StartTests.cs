/*
 * Start-up tests. They cover building and seeding the database in Form1_Load, moving forward a
 * database left in the old data folder, the business-date rules of BusinessDateManager, and login
 * through Form1. Most tests begin with Ui.Start and read state back through Ui.Exec.
 */
using System;
using System.IO;
using System.Windows.Forms;
using valtanix;
using Xunit;

namespace valtanix.Tests
{
    public class StartTests
    {
        /// <summary>
        /// The machine-wide data folder where the old database folder lives.
        /// </summary>
        private static string DataFolder => Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

        [Fact]
        public void StartCreatesSchemaAndSeedsAndKeepsRowsOnNextStart()
        {
            // With no database file, Form1_Load must create the schema and the seed rows.
            File.Delete(DatabaseConfig.DatabasePath);
            using (Form1 form = new Form1())
            {
                Ui.Call(form, "Form1_Load", form, EventArgs.Empty);
            }
            Assert.Equal("Example Restaurant", Ui.Exec("select Headers from settings"));
            Assert.Equal(1L, Ui.Exec("select count(*) from yavsett"));
            Assert.Equal(1L, Ui.Exec("select count(*) from usr where UserName = 'usr'"));
            // This row must survive the next start, which proves a restart neither recreates nor
            // empties the database.
            Ui.Exec("insert into usr (UserName, Passwords) values ('cashier', 55)");

            Ui.Start();

            Assert.Equal(1L, Ui.Exec("select count(*) from usr where UserName = 'cashier'"));
            // Still one settings row: the seed is not added a second time.
            Assert.Equal(1L, Ui.Exec("select count(*) from settings"));
        }

        [Fact]
        public void OldDatabaseIsMovedForwardOnce()
        {
            string oldFolder = Path.Combine(DataFolder, "Fenrarex_Resturant");
            Directory.CreateDirectory(oldFolder);
            // No current database, so Initialize has a reason to look in the old folder.
            File.Delete(DatabaseConfig.DatabasePath);
            File.WriteAllText(Path.Combine(oldFolder, "HotelDB.db"), "old");
            try
            {
                DatabaseConfig.Initialize();
                // The old file's content at the new path shows it was brought forward.
                Assert.Equal("old", File.ReadAllText(DatabaseConfig.DatabasePath));

                File.WriteAllText(DatabaseConfig.DatabasePath, "new");
                // A second Initialize leaves an existing database alone, even though the old
                // folder still holds a file.
                DatabaseConfig.Initialize();
                Assert.Equal("new", File.ReadAllText(DatabaseConfig.DatabasePath));
            }
            finally
            {
                // Runs whatever the assertions did; deleting the path removes the plain text file
                // written there, and Ui.Start follows for the tests after this one.
                Directory.Delete(oldFolder, true);
                File.Delete(DatabaseConfig.DatabasePath);
                Ui.Start();
            }
        }

        [Fact]
        public void BusinessDayClosesAt6OrAt2500BillsAndNeverGoesBack()
        {
            Ui.Start();
            Ui.Exec("delete from bills");
            // The result is discarded; this call only prepares DayEndsettings for the update
            // below.
            new BusinessDateManager().GetBusinessDate();
            string yesterday = DateTime.Now.AddDays(-1).ToString("dd-MM-yyyy");
            // The stored business date uses dd-MM-yyyy, and the last real time uses yyyy-MM-dd
            // HH:mm:ss.
            Ui.Exec("update DayEndsettings set BusinessDate = @p0, LastRealDateTime = @p1", yesterday, DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss"));

            DateTime date = new BusinessDateManager().GetBusinessDate();

            // The day turns at 06:00: run at 05:30 the result stays on yesterday, run at 07:00 it
            // is today.
            Assert.Equal(DateTime.Now.Hour >= 6 ? DateTime.Today : DateTime.Today.AddDays(-1), date);

            // A clock set back: the stored last time (noon, three days ahead) is ahead, the business date stays.
            Ui.Exec("update DayEndsettings set BusinessDate = @p0, LastRealDateTime = @p1", DateTime.Today.ToString("dd-MM-yyyy"), DateTime.Today.AddDays(3).AddHours(12).ToString("yyyy-MM-dd HH:mm:ss"));
            // The result follows the date of the stored time, three days ahead, and not the
            // earlier clock.
            Assert.Equal(DateTime.Today.AddDays(3), new BusinessDateManager().GetBusinessDate());

            // 2500 bills on the business date close it at once.
            Ui.Exec("update DayEndsettings set BusinessDate = @p0, LastRealDateTime = @p1", DateTime.Today.ToString("dd-MM-yyyy"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // A recursive CTE counts i from 1 to 2500, which inserts 2500 bills dated today.
            Ui.Exec("with recursive n(i) as (select 1 union all select i + 1 from n where i < 2500) insert into bills (Dates) select @p0 from n", DateTime.Today.ToString("dd-MM-yyyy"));
            // With 2500 bills on it, the business date moves to tomorrow.
            Assert.Equal(DateTime.Today.AddDays(1), new BusinessDateManager().GetBusinessDate());
            Ui.Exec("delete from bills");
        }

        [Theory]
        [InlineData("usr", "123", true)]
        [InlineData("usr", "999", false)]
        [InlineData("", "", false)]
        public void LoginOpensMainWindowOnlyForAUserOfUsr(string user, string password, bool opens)
        {
            Ui.Start();
            using (Form1 form = new Form1())
            {
                form.Show();
                Ui.Get<TextBox>(form, "textBox1").Text = user;
                Ui.Get<TextBox>(form, "textBox2").Text = password;
                Ui.Call(form, "button1_Click", form, EventArgs.Empty);

                // Open forms are looked up by name; this is null when login failed.
                Form main = Application.OpenForms["Form146"];
                // Closed before asserting, so a failed assertion leaves no main window behind.
                main?.Close();
                Assert.Equal(opens, main != null);
                // A failed login clears the password box; a successful one leaves it as typed.
                Assert.Equal(opens ? password : "", Ui.Get<TextBox>(form, "textBox2").Text);
            }
        }
    }
}
