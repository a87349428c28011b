/*
 * On load, runs the database setup with the hotel ID, name and address from app settings and a
 * fixed "on" value. The Login button checks that both boxes are filled, then counts the usr rows
 * whose UserName and Passwords match the typed text, using a parameterized query. A count above
 * zero opens Form146 and hides this form, and closing Form146 then closes this one.
 */
using System;
using System.Configuration;
using System.Data.SQLite;
using System.Windows.Forms;

namespace valtanix
{
    /// <summary>
    /// Start screen: prepares the database on every start, then logs a user of table usr in and
    /// opens the main window.
    /// </summary>
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The old database is moved forward before InitializeDatabase creates a new file.
            DatabaseConfig.Initialize();
            DatabaseHelper.InitializeDatabase(
                ConfigurationManager.AppSettings["HotelID"],
                "on",
                ConfigurationManager.AppSettings["HotelName"],
                ConfigurationManager.AppSettings["HotelAddress"]);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // On either failure path only the password box is cleared, so the user name stays for
            // another try.
            if (textBox1.Text == "" || textBox2.Text == "")
            {
                MessageBox.Show("Enter User Name and Password.");
                textBox2.Clear();
                return;
            }

            bool found;
            using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*) FROM usr where UserName = @UserName and Passwords = @Passwords;", con))
            {
                cmd.Parameters.AddWithValue("@UserName", textBox1.Text);
                cmd.Parameters.AddWithValue("@Passwords", textBox2.Text);
                con.Open();
                // Any count above zero passes, so a name and password that match several rows
                // still log in.
                found = Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }

            if (!found)
            {
                MessageBox.Show("Wrong User Name or Password.");
                textBox2.Clear();
                return;
            }

            Form146 main = new Form146();
            // Without this handler the hidden login form would stay open after the main window
            // closes.
            main.FormClosed += (s, a) => Close();
            main.Show();
            Hide();
        }
    }
}
