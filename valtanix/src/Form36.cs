/*
 * Lays out one fixed-size button per live room, in ID order, when the form loads. Each button
 * opens a new, non-modal bill window for that room. The waiter and service amount are read from
 * the text boxes at click time, not at load.
 */
using System;
using System.Data.SQLite;
using System.Windows.Forms;

namespace valtanix
{
    /// <summary>
    /// Room board: one button for each room (table rooms, not deleted); a room opens its bill (Form37) with the
    /// waiter and the service amount entered here.
    /// </summary>
    public partial class Form36 : Form
    {
        public Form36()
        {
            InitializeComponent();
        }

        private void Form36_Load(object sender, EventArgs e)
        {
            using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
            {
                con.Open();
                // A room counts as live when delet is NULL or any value other than 'true'.
                SQLiteDataReader dr = new SQLiteCommand("SELECT Names FROM rooms WHERE (delet IS NULL OR delet != 'true') ORDER BY ID;", con).ExecuteReader();
                while (dr.Read())
                {
                    Button room = new Button { Text = dr["Names"].ToString(), Size = new System.Drawing.Size(150, 80) };
                    room.Click += (s, a) => OpenRoom(room.Text);
                    flowLayoutPanel1.Controls.Add(room);
                }
            }
        }

        private void OpenRoom(string room)
        {
            // An empty service box is sent as "0" so the bill always gets a value.
            Form37 bill = new Form37
            {
                room = room,
                staf = textBox1.Text,
                sercies = textBox2.Text == "" ? "0" : textBox2.Text,
                type = "New",
                textBox2 = "0",
                TopMost = true,
                WindowState = FormWindowState.Maximized
            };
            bill.Show();
        }
    }
}
