/*
 * Shows one device, looked up by deviceID, and starts the switch-off step. deviceID must be set
 * before Show, because Load reads it. The Switch Off button reads HotelID from settings, sets it
 * on a new Form161 that also receives this form, and then shows that form.
 */
using System;
using System.Data.SQLite;
using System.Windows.Forms;

namespace valtanix
{
    /// <summary>
    /// One tablet device; switching it off asks for an OTP in Form161.
    /// </summary>
    public partial class Form159 : Form
    {
        public string deviceID;

        public Form159()
        {
            InitializeComponent();
        }

        private void Form159_Load(object sender, EventArgs e)
        {
            using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT devicename, status FROM tabdevice where ID = @ID;", con))
            {
                cmd.Parameters.AddWithValue("@ID", deviceID);
                con.Open();
                using (SQLiteDataReader dr = cmd.ExecuteReader())
                {
                    // With no matching row, label1 keeps its designer text and the form still
                    // opens.
                    if (dr.Read())
                    {
                        label1.Text = deviceID + "  " + dr["devicename"] + "  " + dr["status"];
                    }
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Form161 otp = new Form161(this);
            using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
            using (SQLiteCommand cmd = new SQLiteCommand("select HotelID from settings;", con))
            {
                con.Open();
                // ExecuteScalar returns the first column of the first row, so only one HotelID is
                // used even if settings has several rows.
                otp.hotelID = Convert.ToString(cmd.ExecuteScalar());
            }
            // hotelID is filled before Show, so it is set by the time Form161 loads.
            otp.Show();
        }
    }
}
