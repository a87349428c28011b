/*
 * HotelServer runs the hotel server stub under mono on port 5080 with its own temporary data
 * folder. xUnit builds one instance per test class through IClassFixture and disposes it after the
 * last test. SyncTests drive the home page sync (StartAutoSync), the back office sync loop, the
 * admin QR settings and the OTP device switch-off against that server. The network notice test
 * stops and restarts the server. UploadAsAnotherDevice puts a yavsett row on the server under a
 * fresh SyncID, so only a download can bring it into the local table. Each such test deletes the
 * row again in finally.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using valtanix;
using Xunit;

namespace valtanix.Tests
{
    /// <summary>
    /// The hotel server stand-in on 127.0.0.1:5080, on fresh data, for these tests only: while it
    /// runs, every home page syncs with it.
    /// </summary>
    public sealed class HotelServer : IDisposable
    {
        /// <summary>
        /// Chosen once per instance and reused by Start, so a restart serves the same data.
        /// </summary>
        private readonly string data = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private Process server;

        public HotelServer()
        {
            Start();
        }

        /// <summary>
        /// Starts it, or starts it again after Dispose, on the same data.
        /// </summary>
        public void Start()
        {
            // A path relative to the test output folder, leading to the stub's build output.
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/HotelServer/bin/Debug/net48/HotelServer.exe"));
            // Arguments are the port and the data folder; UseShellExecute must be false to
            // redirect output.
            server = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" 5080 \"{data}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the server writes its first line, used here as the sign that it is
            // listening.
            server.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            // One already running on the port (the README's) keeps serving; this one then has ended.
            if (!server.HasExited)
            {
                // Kill on a process that has already exited throws, hence the check.
                server.Kill();
            }
            // Waits for the exit, so the port is free before Start runs again.
            server.WaitForExit();
        }
    }

    /// <summary>
    /// Sync and the OTP switch-off, through the hotel server stand-in.
    /// </summary>
    public class SyncTests : IClassFixture<HotelServer>
    {
        /// <summary>
        /// Kept so the network notice test can stop the server and start it again.
        /// </summary>
        private readonly HotelServer server;

        public SyncTests(HotelServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// Uploads this PC's yavsett row under a new SyncID with the given copybills, as another device of the
        /// hotel would, and returns that SyncID.
        /// </summary>
        private static string UploadAsAnotherDevice(string copybills)
        {
            // Copies the local row, so every column matches the schema the server expects.
            DataTable device = Ui.Rows("select * from yavsett limit 1");
            string syncId = Guid.NewGuid().ToString("N");
            // A new SyncID, so the row cannot be mistaken for this PC's own row.
            device.Rows[0]["SyncID"] = syncId;
            device.Rows[0]["copybills"] = copybills;
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                // Newtonsoft serializes the DataTable as a JSON array of row objects.
                client.UploadString(Endpoints.Server + "/api/sync/yavsettupload", JsonConvert.SerializeObject(device));
            }
            return syncId;
        }

        private static void Run(Task task)
        {
            // Pumps messages instead of blocking, because continuations posted to the UI thread
            // need the message loop to run.
            while (!task.IsCompleted)
            {
                Ui.Pump(20);
            }
            // GetResult rethrows a failure as its own exception, not wrapped in an
            // AggregateException.
            task.GetAwaiter().GetResult();
        }

        [Fact]
        public void HomePageSyncUploadsPendingSettingsAndDownloadsByHotel()
        {
            Ui.Start();
            // PendingUpload 1 marks the settings row for upload by the next sync.
            Ui.Exec("update settings set PendingUpload = 1, Headers = 'Uploaded Hotel'");
            string syncId = UploadAsAnotherDevice("3");

            try
            {
                using (Form147 home = new Form147())
                {
                    Run((Task)Ui.Call(home, "StartAutoSync"));
                }

                Assert.Equal(0L, Ui.Exec("select PendingUpload from settings"));
                using (WebClient client = new WebClient())
                {
                    // The server now returns the uploaded header for hotel 1.
                    Assert.Contains("Uploaded Hotel", client.DownloadString(Endpoints.Server + "/api/sync/settingsdownload?hotelID=1"));
                }
                // The other device's row arrived locally with its copybills value.
                Assert.Equal("3", Ui.Exec("select copybills from yavsett where SyncID = @p0", syncId));
            }
            finally
            {
                Ui.Exec("delete from yavsett where SyncID = @p0", syncId);
            }
        }

        [Fact]
        public void BackOfficeSyncDownloadsTheHotelsRowsFromAnotherDevice()
        {
            Ui.Start();
            string syncId = UploadAsAnotherDevice("4");

            try
            {
                using (Form2 office = new Form2())
                {
                    for (int i = 1; i <= 8; i++)
                    {
                        Ui.Get<Timer>(office, "timer" + i).Stop();
                    }
                    // Its loop waits 10 seconds before the first sync.
                    for (int i = 0; i < 300 && Ui.Exec("select count(*) from yavsett where SyncID = @p0", syncId).Equals(0L); i++)
                    {
                        Ui.Pump(100);
                    }
                }
                Assert.Equal("4", Ui.Exec("select copybills from yavsett where SyncID = @p0", syncId));
            }
            finally
            {
                Ui.Exec("delete from yavsett where SyncID = @p0", syncId);
            }
        }

        [Fact]
        public void QrTextsSavedInAdminSettingsSurviveTheHomePageSyncThatUploadsThem()
        {
            Ui.Start();
            Ui.Exec("update settings set PendingUpload = 1");
            using (Form147 home = new Form147())
            {
                // The server now holds this PC's settings row as it was before the save.
                Run((Task)Ui.Call(home, "StartAutoSync"));
            }
            using (Form57 admin = new Form57())
            {
                admin.Show();
                Ui.Get<TextBox>(admin, "guna2TextBox2").Text = "Shop";
                Ui.Get<TextBox>(admin, "guna2TextBox3").Text = "shop@upi";
                Ui.Call(admin, "guna2Button2_Click", admin, EventArgs.Empty);
            }
            using (Form147 home = new Form147())
            {
                home.Show();
                // Showing the home page starts a sync; the loop waits until isSyncRunning is false
                // again.
                while (Ui.Get<bool>(home, "isSyncRunning"))
                {
                    Ui.Pump(20);
                }
            }
            // The QR texts saved between the two syncs were not overwritten by the server's older
            // copy, and the upload flag is cleared.
            Assert.Equal("Shop|shop@upi|0", Ui.Exec("select qrtext || '|' || qrtext2 || '|' || PendingUpload from settings"));
        }

        [Fact]
        public void NetworkNoticeOpensWhileTheServerIsDownAndClosesWhenItIsBack()
        {
            Ui.Start();
            // Stops the server, so the OTP form's network check fails.
            server.Dispose();
            // A notice held open in a modal loop inside the tick would stop this test: closed after 30 s, it fails it.
            bool heldOpen = false;
            using (Timer guard = new Timer { Interval = 30000 })
            using (Form159 device = new Form159 { deviceID = "T1" })
            using (Form161 otp = new Form161(device) { hotelID = "1" })
            {
                // Closes the notice and records that it had to be closed for the test.
                guard.Tick += (s, e) => { guard.Stop(); heldOpen = true; Application.OpenForms["Form143"]?.Close(); };
                guard.Start();
                try
                {
                    otp.Show();
                    // Waits up to 10 seconds for the notice to appear.
                    for (int i = 0; i < 100 && Application.OpenForms["Form143"] == null; i++)
                    {
                        Ui.Pump(100);
                    }
                    Assert.NotNull(Application.OpenForms["Form143"]);
                }
                finally
                {
                    // Restarted in finally, so the later tests of this class have a server even if
                    // the assertion fails.
                    server.Start();
                }
                // Waits up to 10 seconds for the notice to close by itself.
                for (int i = 0; i < 100 && Application.OpenForms["Form143"] != null; i++)
                {
                    Ui.Pump(100);
                }
                Assert.Null(Application.OpenForms["Form143"]);
            }
            Assert.False(heldOpen);
        }

        [Fact]
        public void OtpSwitchesTheDeviceOffOnlyWhenRight()
        {
            Ui.Start();
            Ui.Exec("delete from tabdevice");
            Ui.Exec("insert into tabdevice (ID, devicename, status) values ('T1', 'Tab 1', 'on')");
            using (Form158 devices = new Form158())
            {
                devices.Show();
                // Opens Form159 for the device row, and its button then opens Form161.
                Ui.Call(devices, "button1_Click", devices, EventArgs.Empty);
                Form159 device = (Form159)Application.OpenForms["Form159"];
                Ui.Call(device, "button1_Click", device, EventArgs.Empty);
                Form161 otp = (Form161)Application.OpenForms["Form161"];
                // GeneratedOTP stays empty until the code has been sent.
                while (Ui.Get<string>(otp, "GeneratedOTP") == "")
                {
                    Ui.Pump(50);
                }
                string code = Ui.Get<string>(otp, "GeneratedOTP");
                TextBox box = Ui.Get<TextBox>(otp, "guna2TextBox1");
                // Its network check ticks on after the form is gone; the stand-in goes away with this class.
                Ui.Get<Timer>(otp, "timer").Stop();

                // A wrong code that can never equal the real one.
                box.Text = code == "1111" ? "2222" : "1111";
                Ui.Call(otp, "guna2GradientButton9_Click", otp, EventArgs.Empty);
                Assert.Equal("on", Ui.Exec("select status from tabdevice where ID = 'T1'"));

                box.Text = code;
                Ui.Call(otp, "guna2GradientButton9_Click", otp, EventArgs.Empty);
                Assert.Equal("off", Ui.Exec("select status from tabdevice where ID = 'T1'"));
                Assert.True(device.IsDisposed && otp.IsDisposed);
                // The devices grid was reloaded and shows the new status.
                Assert.Equal("off", ((DataTable)Ui.Get<DataGridView>(devices, "dataGridView1").DataSource).Rows[0]["status"]);
            }

            // Sending failed: no code was made, and an empty box must not match it.
            Ui.Exec("update tabdevice set status = 'on'");
            using (Form159 device = new Form159 { deviceID = "T1" })
            using (Form161 otp = new Form161(device) { hotelID = "1" })
            {
                // The form was never shown, so GeneratedOTP is empty; matching the empty box
                // against it must fail.
                Ui.Call(otp, "guna2GradientButton9_Click", otp, EventArgs.Empty);
                Assert.Equal("on", Ui.Exec("select status from tabdevice where ID = 'T1'"));
            }
        }
    }
}
