/*
 * Lists the tablet devices from tabdevice in a read-only grid when the form loads, and opens the
 * selected device in Form159. The Open Device button passes the current row's ID to Form159 as
 * text before showing it.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace valtanix
{
    /// <summary>
    /// The tablet devices of table tabdevice; a device opens in Form159.
    /// </summary>
    public partial class Form158 : Form
    {
        public Form158()
        {
            InitializeComponent();
        }

        private void Form158_Load(object sender, EventArgs e)
        {
            loaddevice();
        }

        public void loaddevice()
        {
            DataTable devices = new DataTable();
            // Fill opens the closed connection itself and closes it afterwards, so no explicit
            // Open is needed.
            using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter("SELECT ID, devicename, devicetype, status FROM tabdevice;", con))
            {
                adapter.Fill(devices);
            }
            dataGridView1.DataSource = devices;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // With no current row, for example when tabdevice is empty, the click does nothing.
            if (dataGridView1.CurrentRow == null)
            {
                return;
            }
            Form159 device = new Form159();
            // Cells[0] holds ID only because the SELECT lists ID first, so reordering those
            // columns would change what Form159 looks up.
            device.deviceID = dataGridView1.CurrentRow.Cells[0].Value.ToString();
            device.Show();
        }
    }
}
