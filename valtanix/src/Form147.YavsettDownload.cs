/*
 * Keeps a local SQLite yavsett table in step with the sync server, opens other screens through
 * Form146.Instance, switches the PC between touch and general mode, widens panel2 to panel11 to
 * fit their flow panel, and prints billBitmap in page-sized slices. The download takes each server
 * row, looks it up locally by SyncID, and either inserts it or overwrites the local copy, writing
 * PendingUpload as 0 on both paths. Several handlers share form fields. systemtype decides whether
 * buttonsound plays, and adminok carries the outcome of the Form24 dialog. _isLoading and
 * _ignoreRadioEvents keep the radio handlers quiet. printY remembers how far Pd_PrintPage has got
 * across the pages of one print job. Modal dialogs are shown above a semi-transparent black
 * overlay form that follows this form when it moves.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace valtanix
{
    public partial class Form147 : Form
    {
        /// <summary>
        /// Fetches the yavsett rows the server returns for hotelID and writes each one into the
        /// local yavsett table. Each row is its own statement, with no transaction, so a failure
        /// partway leaves the earlier rows already saved. Nothing is caught here: network, JSON and
        /// SQLite errors all propagate to whoever awaits this task.
        /// </summary>
        private async Task DownloadOnlineYavsett()
        {
            // DownloadStringTaskAsync is awaited inside the using block, so the client is only
            // disposed after the whole response body has been read.
            using (WebClient client = new WebClient())
            {
                // 🔹 Download from server
                string json = await client.DownloadStringTaskAsync(
                    $"{Endpoints.Server}/api/sync/yavsettdownload?hotelID={hotelID}"
                );

                // An empty JSON array gives an empty list, and the loop below then does nothing. A
                // body that is the JSON literal null gives a null list, and the foreach below then
                // throws NullReferenceException.
                var rows = JsonConvert.DeserializeObject<List<Yavasett>>(json);

                // One connection is opened for the whole batch, and every check, insert and update
                // command below runs on it.
                using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                {
                    await con.OpenAsync();

                    // Rows are handled in the order the server sent them. If two rows in one
                    // response share a SyncID, the first finds a count of 0 and is inserted. The
                    // second then finds a count of 1 and updates that row, so the later row's
                    // values are what remain.
                    foreach (var row in rows)
                    {
                        // 🔹 Check does SyncID already exist
                        string checkQuery = "SELECT COUNT(*) FROM yavsett WHERE SyncID=@SyncID";

                        // Counting rather than testing for one match means several local rows with
                        // the same SyncID still work. A count of 2 goes to the update branch,
                        // whose WHERE clause then rewrites all of them.
                        using (SQLiteCommand checkCmd = new SQLiteCommand(checkQuery, con))
                        {
                            checkCmd.Parameters.AddWithValue("@SyncID", row.SyncID);

                            // ExecuteScalarAsync returns the count as a boxed object;
                            // Convert.ToInt32 turns it into an int for the zero test below.
                            int count = Convert.ToInt32(
                                await checkCmd.ExecuteScalarAsync()
                            );

                            // 🔹 If row does not exist → INSERT
                            if (count == 0)
                            {
                                // The VALUES list has a literal 0 in the PendingUpload position
                                // instead of a parameter, so the column list and the value list
                                // are matched by position by hand. Adding or removing a column
                                // means editing both lists at the same place, or values land in
                                // the wrong columns.
                                string insertQuery = @"INSERT INTO yavsett
                                (
                                    takeaway,
                                    dinein,
                                    pickup,
                                    swigy,
                                    zomato,
                                    discamt,
                                    amount,
                                    disc,
                                    copybills,
                                    qrcode,
                                    kot,
                                    tt,
                                    port,
                                    types,
                                    void,
                                    settl,
                                    keysa,
                                    touch,
                                    itemwise,
                                    prebill,
                                    saledet,
                                    ratecha,
                                    simplebil,
                                    sales,
                                    room,
                                    servst,
                                    beepsou,
                                    toubut,
                                    billqty,
                                    billcont,
                                    mins,
                                    stock,
                                    dayend,
                                    codes,
                                    rates,
                                    fixedupiamt,
                                    adminnumber,
                                    whatsapp,
                                    voidwhatsap,
                                    takeaygst,
                                    dineingst,
                                    pickupgst,
                                    prebivoidkot,
                                    date,
                                    times,
                                    PCID,
                                    typesa,
                                    target,
                                    targetvalue,
                                    onlybill,
                                    takwhatsapp,
                                    onlinview,
                                    dataset,
                                    purchasprint,
                                    dashboard,
                                    reportvisible,
                                    updates,
                                    uptimes,
                                    userID,
                                    SyncID,
                                    HotelID,
                                    delet,
                                    PendingUpload,
                                    RazorKeyId,
                                    RazorKeySecret
                                )
                                VALUES
                                (
                                    @takeaway,
                                    @dinein,
                                    @pickup,
                                    @swigy,
                                    @zomato,
                                    @discamt,
                                    @amount,
                                    @disc,
                                    @copybills,
                                    @qrcode,
                                    @kot,
                                    @tt,
                                    @port,
                                    @types,
                                    @void,
                                    @settl,
                                    @keysa,
                                    @touch,
                                    @itemwise,
                                    @prebill,
                                    @saledet,
                                    @ratecha,
                                    @simplebil,
                                    @sales,
                                    @room,
                                    @servst,
                                    @beepsou,
                                    @toubut,
                                    @billqty,
                                    @billcont,
                                    @mins,
                                    @stock,
                                    @dayend,
                                    @codes,
                                    @rates,
                                    @fixedupiamt,
                                    @adminnumber,
                                    @whatsapp,
                                    @voidwhatsap,
                                    @takeaygst,
                                    @dineingst,
                                    @pickupgst,
                                    @prebivoidkot,
                                    @date,
                                    @times,
                                    @PCID,
                                    @typesa,
                                    @target,
                                    @targetvalue,
                                    @onlybill,
                                    @takwhatsapp,
                                    @onlinview,
                                    @dataset,
                                    @purchasprint,
                                    @dashboard,
                                    @reportvisible,
                                    @updates,
                                    @uptimes,
                                    @userID,
                                    @SyncID,
                                    @HotelID,
                                    @delet,
                                    0,
                                    @RazorKeyId,
                                    @RazorKeySecret
                                )";

                                // Parameters are bound by name, so the AddWithValue calls do not
                                // have to follow the column order. Every @name used in the INSERT
                                // still needs a matching call.
                                using (SQLiteCommand insertCmd = new SQLiteCommand(insertQuery, con))
                                {
                                    insertCmd.Parameters.AddWithValue("@takeaway", row.takeaway);
                                    insertCmd.Parameters.AddWithValue("@dinein", row.dinein);
                                    insertCmd.Parameters.AddWithValue("@pickup", row.pickup);
                                    insertCmd.Parameters.AddWithValue("@swigy", row.swigy);
                                    insertCmd.Parameters.AddWithValue("@zomato", row.zomato);
                                    insertCmd.Parameters.AddWithValue("@discamt", row.discamt);
                                    insertCmd.Parameters.AddWithValue("@amount", row.amount);
                                    insertCmd.Parameters.AddWithValue("@disc", row.disc);
                                    insertCmd.Parameters.AddWithValue("@copybills", row.copybills);
                                    insertCmd.Parameters.AddWithValue("@qrcode", row.qrcode);
                                    insertCmd.Parameters.AddWithValue("@kot", row.kot);
                                    insertCmd.Parameters.AddWithValue("@tt", row.tt);
                                    insertCmd.Parameters.AddWithValue("@port", row.port);
                                    insertCmd.Parameters.AddWithValue("@types", row.types);
                                    // The @ prefix lets the C# keyword void be used as a member
                                    // name; this reads the row's void member.
                                    insertCmd.Parameters.AddWithValue("@void", row.@void);
                                    insertCmd.Parameters.AddWithValue("@settl", row.settl);
                                    insertCmd.Parameters.AddWithValue("@keysa", row.keysa);
                                    insertCmd.Parameters.AddWithValue("@touch", row.touch);
                                    insertCmd.Parameters.AddWithValue("@itemwise", row.itemwise);
                                    insertCmd.Parameters.AddWithValue("@prebill", row.prebill);
                                    insertCmd.Parameters.AddWithValue("@saledet", row.saledet);
                                    insertCmd.Parameters.AddWithValue("@ratecha", row.ratecha);
                                    insertCmd.Parameters.AddWithValue("@simplebil", row.simplebil);
                                    insertCmd.Parameters.AddWithValue("@sales", row.sales);
                                    insertCmd.Parameters.AddWithValue("@room", row.room);
                                    insertCmd.Parameters.AddWithValue("@servst", row.servst);
                                    insertCmd.Parameters.AddWithValue("@beepsou", row.beepsou);
                                    insertCmd.Parameters.AddWithValue("@toubut", row.toubut);
                                    insertCmd.Parameters.AddWithValue("@billqty", row.billqty);
                                    insertCmd.Parameters.AddWithValue("@billcont", row.billcont);
                                    insertCmd.Parameters.AddWithValue("@mins", row.mins);
                                    insertCmd.Parameters.AddWithValue("@stock", row.stock);
                                    insertCmd.Parameters.AddWithValue("@dayend", row.dayend);
                                    insertCmd.Parameters.AddWithValue("@codes", row.codes);
                                    insertCmd.Parameters.AddWithValue("@rates", row.rates);
                                    insertCmd.Parameters.AddWithValue("@fixedupiamt", row.fixedupiamt);
                                    insertCmd.Parameters.AddWithValue("@adminnumber", row.adminnumber);
                                    insertCmd.Parameters.AddWithValue("@whatsapp", row.whatsapp);
                                    insertCmd.Parameters.AddWithValue("@voidwhatsap", row.voidwhatsap);
                                    insertCmd.Parameters.AddWithValue("@takeaygst", row.takeaygst);
                                    insertCmd.Parameters.AddWithValue("@dineingst", row.dineingst);
                                    insertCmd.Parameters.AddWithValue("@pickupgst", row.pickupgst);
                                    insertCmd.Parameters.AddWithValue("@prebivoidkot", row.prebivoidkot);
                                    insertCmd.Parameters.AddWithValue("@date", row.date);
                                    insertCmd.Parameters.AddWithValue("@times", row.times);
                                    insertCmd.Parameters.AddWithValue("@PCID", row.PCID);
                                    insertCmd.Parameters.AddWithValue("@typesa", row.typesa);
                                    insertCmd.Parameters.AddWithValue("@target", row.target);
                                    insertCmd.Parameters.AddWithValue("@targetvalue", row.targetvalue);
                                    insertCmd.Parameters.AddWithValue("@onlybill", row.onlybill);
                                    insertCmd.Parameters.AddWithValue("@takwhatsapp", row.takwhatsapp);
                                    insertCmd.Parameters.AddWithValue("@onlinview", row.onlinview);
                                    insertCmd.Parameters.AddWithValue("@dataset", row.dataset);
                                    insertCmd.Parameters.AddWithValue("@purchasprint", row.purchasprint);
                                    insertCmd.Parameters.AddWithValue("@dashboard", row.dashboard);
                                    insertCmd.Parameters.AddWithValue("@reportvisible", row.reportvisible);
                                    insertCmd.Parameters.AddWithValue("@updates", row.updates);
                                    insertCmd.Parameters.AddWithValue("@uptimes", row.uptimes);
                                    insertCmd.Parameters.AddWithValue("@userID", row.userID);
                                    // SyncID is copied unchanged from the server row. That is what
                                    // lets a later download find this row with the check query and
                                    // update it instead of inserting a second copy.
                                    insertCmd.Parameters.AddWithValue("@SyncID", row.SyncID);
                                    insertCmd.Parameters.AddWithValue("@HotelID", row.HotelID);
                                    insertCmd.Parameters.AddWithValue("@delet", row.delet);
                                    insertCmd.Parameters.AddWithValue("@RazorKeyId", row.RazorKeyId);
                                    insertCmd.Parameters.AddWithValue("@RazorKeySecret", row.RazorKeySecret);

                                    // Runs only when no local row had this SyncID.
                                    await insertCmd.ExecuteNonQueryAsync();
                                }
                            }
                            else
                            {
                                // 🔹 Update existing row if already exists
                                string updateQuery = @"UPDATE yavsett
                                SET
                                    takeaway=@takeaway,
                                    dinein=@dinein,
                                    pickup=@pickup,
                                    swigy=@swigy,
                                    zomato=@zomato,
                                    discamt=@discamt,
                                    amount=@amount,
                                    disc=@disc,
                                    copybills=@copybills,
                                    qrcode=@qrcode,
                                    kot=@kot,
                                    tt=@tt,
                                    port=@port,
                                    types=@types,
                                    void=@void,
                                    settl=@settl,
                                    keysa=@keysa,
                                    touch=@touch,
                                    itemwise=@itemwise,
                                    prebill=@prebill,
                                    saledet=@saledet,
                                    ratecha=@ratecha,
                                    simplebil=@simplebil,
                                    sales=@sales,
                                    room=@room,
                                    servst=@servst,
                                    beepsou=@beepsou,
                                    toubut=@toubut,
                                    billqty=@billqty,
                                    billcont=@billcont,
                                    mins=@mins,
                                    stock=@stock,
                                    dayend=@dayend,
                                    codes=@codes,
                                    rates=@rates,
                                    fixedupiamt=@fixedupiamt,
                                    adminnumber=@adminnumber,
                                    whatsapp=@whatsapp,
                                    voidwhatsap=@voidwhatsap,
                                    takeaygst=@takeaygst,
                                    dineingst=@dineingst,
                                    pickupgst=@pickupgst,
                                    prebivoidkot=@prebivoidkot,
                                    date=@date,
                                    times=@times,
                                    PCID=@PCID,
                                    typesa=@typesa,
                                    target=@target,
                                    targetvalue=@targetvalue,
                                    onlybill=@onlybill,
                                    takwhatsapp=@takwhatsapp,
                                    onlinview=@onlinview,
                                    dataset=@dataset,
                                    purchasprint=@purchasprint,
                                    dashboard=@dashboard,
                                    reportvisible=@reportvisible,
                                    updates=@updates,
                                    uptimes=@uptimes,
                                    userID=@userID,
                                    HotelID=@HotelID,
                                    delet=@delet,
                                    PendingUpload=0,
                                    RazorKeyId=@RazorKeyId,
                                    RazorKeySecret=@RazorKeySecret
                                WHERE SyncID=@SyncID";

                                // The UPDATE sets every column the INSERT writes except SyncID,
                                // which appears only in the WHERE clause. PendingUpload is again
                                // fixed at 0, so after either branch the local row holds the
                                // server's values with PendingUpload 0.
                                using (SQLiteCommand updateCmd = new SQLiteCommand(updateQuery, con))
                                {
                                    updateCmd.Parameters.AddWithValue("@takeaway", row.takeaway);
                                    updateCmd.Parameters.AddWithValue("@dinein", row.dinein);
                                    updateCmd.Parameters.AddWithValue("@pickup", row.pickup);
                                    updateCmd.Parameters.AddWithValue("@swigy", row.swigy);
                                    updateCmd.Parameters.AddWithValue("@zomato", row.zomato);
                                    updateCmd.Parameters.AddWithValue("@discamt", row.discamt);
                                    updateCmd.Parameters.AddWithValue("@amount", row.amount);
                                    updateCmd.Parameters.AddWithValue("@disc", row.disc);
                                    updateCmd.Parameters.AddWithValue("@copybills", row.copybills);
                                    updateCmd.Parameters.AddWithValue("@qrcode", row.qrcode);
                                    updateCmd.Parameters.AddWithValue("@kot", row.kot);
                                    updateCmd.Parameters.AddWithValue("@tt", row.tt);
                                    updateCmd.Parameters.AddWithValue("@port", row.port);
                                    updateCmd.Parameters.AddWithValue("@types", row.types);
                                    updateCmd.Parameters.AddWithValue("@void", row.@void);
                                    updateCmd.Parameters.AddWithValue("@settl", row.settl);
                                    updateCmd.Parameters.AddWithValue("@keysa", row.keysa);
                                    updateCmd.Parameters.AddWithValue("@touch", row.touch);
                                    updateCmd.Parameters.AddWithValue("@itemwise", row.itemwise);
                                    updateCmd.Parameters.AddWithValue("@prebill", row.prebill);
                                    updateCmd.Parameters.AddWithValue("@saledet", row.saledet);
                                    updateCmd.Parameters.AddWithValue("@ratecha", row.ratecha);
                                    updateCmd.Parameters.AddWithValue("@simplebil", row.simplebil);
                                    updateCmd.Parameters.AddWithValue("@sales", row.sales);
                                    updateCmd.Parameters.AddWithValue("@room", row.room);
                                    updateCmd.Parameters.AddWithValue("@servst", row.servst);
                                    updateCmd.Parameters.AddWithValue("@beepsou", row.beepsou);
                                    updateCmd.Parameters.AddWithValue("@toubut", row.toubut);
                                    updateCmd.Parameters.AddWithValue("@billqty", row.billqty);
                                    updateCmd.Parameters.AddWithValue("@billcont", row.billcont);
                                    updateCmd.Parameters.AddWithValue("@mins", row.mins);
                                    updateCmd.Parameters.AddWithValue("@stock", row.stock);
                                    updateCmd.Parameters.AddWithValue("@dayend", row.dayend);
                                    updateCmd.Parameters.AddWithValue("@codes", row.codes);
                                    updateCmd.Parameters.AddWithValue("@rates", row.rates);
                                    updateCmd.Parameters.AddWithValue("@fixedupiamt", row.fixedupiamt);
                                    updateCmd.Parameters.AddWithValue("@adminnumber", row.adminnumber);
                                    updateCmd.Parameters.AddWithValue("@whatsapp", row.whatsapp);
                                    updateCmd.Parameters.AddWithValue("@voidwhatsap", row.voidwhatsap);
                                    updateCmd.Parameters.AddWithValue("@takeaygst", row.takeaygst);
                                    updateCmd.Parameters.AddWithValue("@dineingst", row.dineingst);
                                    updateCmd.Parameters.AddWithValue("@pickupgst", row.pickupgst);
                                    updateCmd.Parameters.AddWithValue("@prebivoidkot", row.prebivoidkot);
                                    updateCmd.Parameters.AddWithValue("@date", row.date);
                                    updateCmd.Parameters.AddWithValue("@times", row.times);
                                    updateCmd.Parameters.AddWithValue("@PCID", row.PCID);
                                    updateCmd.Parameters.AddWithValue("@typesa", row.typesa);
                                    updateCmd.Parameters.AddWithValue("@target", row.target);
                                    updateCmd.Parameters.AddWithValue("@targetvalue", row.targetvalue);
                                    updateCmd.Parameters.AddWithValue("@onlybill", row.onlybill);
                                    updateCmd.Parameters.AddWithValue("@takwhatsapp", row.takwhatsapp);
                                    updateCmd.Parameters.AddWithValue("@onlinview", row.onlinview);
                                    updateCmd.Parameters.AddWithValue("@dataset", row.dataset);
                                    updateCmd.Parameters.AddWithValue("@purchasprint", row.purchasprint);
                                    updateCmd.Parameters.AddWithValue("@dashboard", row.dashboard);
                                    updateCmd.Parameters.AddWithValue("@reportvisible", row.reportvisible);
                                    updateCmd.Parameters.AddWithValue("@updates", row.updates);
                                    updateCmd.Parameters.AddWithValue("@uptimes", row.uptimes);
                                    updateCmd.Parameters.AddWithValue("@userID", row.userID);
                                    updateCmd.Parameters.AddWithValue("@HotelID", row.HotelID);
                                    updateCmd.Parameters.AddWithValue("@delet", row.delet);
                                    // @SyncID is only used for matching in WHERE; since it is not
                                    // in the SET list, the match key itself is never changed.
                                    updateCmd.Parameters.AddWithValue("@SyncID", row.SyncID);
                                    updateCmd.Parameters.AddWithValue("@RazorKeyId", row.RazorKeyId);
                                    updateCmd.Parameters.AddWithValue("@RazorKeySecret", row.RazorKeySecret);

                                    // Updates every local row with this SyncID; because the count
                                    // was above zero, that is at least one row.
                                    await updateCmd.ExecuteNonQueryAsync();
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Plays buttonsound only when systemtype equals "on", the same value guna2RadioButton1's
        /// handler writes to billsettings. It then passes a new Form148 to
        /// Form146.Instance.ShowForm.
        /// </summary>
        private void guna2GradientButton9_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form148());
        }

        private void guna2GradientButton6_Click_1(object sender, EventArgs e)
        {

        }

        private void flowLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Shows Form24 as a modal dialog over a dimming overlay. Form24 receives this form as its
        /// constructor argument. Once the dialog closes, the handler goes on to Form57 only if
        /// adminok equals "ok" by then.
        /// </summary>
        private void guna2GradientButton45_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            // Cleared first so that an "ok" left over from an earlier click cannot open Form57
            // without the dialog being passed again.
            adminok = "";
            // Layout stays suspended while the overlay is built. It is resumed further down with
            // ResumeLayout(false), which re-enables layout without forcing an immediate layout
            // pass.
            this.SuspendLayout();

            var overlay = new Form();

            // Manual is what makes the Location assigned below take effect; with the default start
            // position the system chooses where the form appears when it is shown.
            overlay.StartPosition = FormStartPosition.Manual;   // ✅ key line
            overlay.FormBorderStyle = FormBorderStyle.None;
            overlay.Opacity = 0.35;
            overlay.BackColor = Color.Black;
            // The overlay is sized to the client area only, not the whole window, and placed at
            // the screen position of the client's top-left corner, so it covers exactly the form's
            // contents.
            overlay.Size = this.ClientSize;

            overlay.Location = this.PointToScreen(Point.Empty);

            overlay.ShowInTaskbar = false;
            // Making this form the owner keeps the overlay above this form and minimizes it
            // together with it.
            overlay.Owner = this;

            // Keep overlay aligned if owner moves
            EventHandler syncOverlay = (s, a) =>
            {
                // Point.Empty is (0,0) in client coordinates; PointToScreen converts it to the
                // client's current screen position every time the form moves.
                overlay.Location = this.PointToScreen(Point.Empty);
            };
            // The handler captures overlay, so it is detached right after ShowDialog returns and
            // before the overlay is disposed. If it stayed attached, a later move of this form
            // would set Location on a disposed form.
            this.LocationChanged += syncOverlay;

            overlay.TopMost = true; // keep overlay above other windows
            // ShowDialog does not dispose the form it shows, so the using block releases Form24
            // once the dialog has closed.
            using (var f = new Form24(this))
            {
                // The dialog is owned by the overlay rather than by this form, so it stacks above
                // the dimmed layer instead of beneath it.
                f.Owner = overlay;
                f.StartPosition = FormStartPosition.CenterParent;

                f.TopMost = true;
                f.ShowInTaskbar = false;
                this.ResumeLayout(false);
                // The overlay has to be shown before ShowDialog, because ShowDialog blocks this
                // handler until the dialog closes.
                overlay.Show();

                f.ShowDialog();
                this.LocationChanged -= syncOverlay;
                overlay.Dispose();
            }

            // Read only after the dialog has returned and the overlay has been disposed.
            if (adminok == "ok")
            {
                Form146.Instance.ShowForm(new Form57());
            }
        }

        /// <summary>
        /// Same pattern as the Form148 button: a sound when systemtype is "on", then a new Form149
        /// is handed to Form146.Instance.ShowForm.
        /// </summary>
        private void guna2GradientButton2_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form149());
        }

        private void panel2_Resize(object sender, EventArgs e)
        {

        }

        private void panel3_Resize(object sender, EventArgs e)
        {

        }

        private void panel4_Resize(object sender, EventArgs e)
        {

        }

        private void panel5_Resize(object sender, EventArgs e)
        {

        }

        private void panel6_Resize(object sender, EventArgs e)
        {

        }

        private void panel7_Resize(object sender, EventArgs e)
        {

        }

        private void panel8_Resize(object sender, EventArgs e)
        {

        }

        private void panel9_Resize(object sender, EventArgs e)
        {

        }

        private void panel10_Resize(object sender, EventArgs e)
        {

        }

        private void panel11_Resize(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets panel2 through panel11 to the width of flowLayoutPanel1's client area minus 25. For
        /// example, a client width of 800 makes each panel 775 wide. It then matches the scroll
        /// content height to the flow panel's laid-out height.
        /// </summary>
        private void Form147_Resize(object sender, EventArgs e)
        {
            // Suspending layout means the ten width changes cost one layout pass at ResumeLayout
            // instead of one pass per change.
            flowLayoutPanel1.SuspendLayout();

            panel2.Width = flowLayoutPanel1.ClientSize.Width - 25;
            panel3.Width = flowLayoutPanel1.ClientSize.Width - 25;
            panel4.Width = flowLayoutPanel1.ClientSize.Width - 25;
            panel5.Width = flowLayoutPanel1.ClientSize.Width - 25;
            panel6.Width = flowLayoutPanel1.ClientSize.Width - 25;
            panel7.Width = flowLayoutPanel1.ClientSize.Width - 25;
            panel8.Width = flowLayoutPanel1.ClientSize.Width - 25;
            panel9.Width = flowLayoutPanel1.ClientSize.Width - 25;
            panel10.Width = flowLayoutPanel1.ClientSize.Width - 25;
            panel11.Width = flowLayoutPanel1.ClientSize.Width - 25;

            flowLayoutPanel1.ResumeLayout();
            // PerformLayout makes the flow panel place its children now, so
            // DisplayRectangle.Height on the next line reflects the new widths. Read before this,
            // it could still hold the height from the old layout.
            flowLayoutPanel1.PerformLayout();
            // Keeps smoothScrollPanel1's content exactly as tall as everything in the flow panel,
            // so the whole list can be scrolled to.
            smoothScrollPanel1.Content.Height = flowLayoutPanel1.DisplayRectangle.Height;
        }

        private void guna2VScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {

        }

        /// <summary>
        /// Switches this PC to touch mode. On Yes it writes 'on' to systemtype in billsettings and
        /// calls closeform on the open Form146. On No it puts the check back on guna2RadioButton2.
        /// </summary>
        private void guna2RadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Both flags let code change the buttons without this prompt appearing; the No branch
            // below relies on _ignoreRadioEvents for exactly that.
            if (_isLoading || _ignoreRadioEvents) return;

            // CheckedChanged also fires when a button becomes unchecked; testing Checked means
            // only the button that has just been checked acts.
            if (guna2RadioButton1.Checked)
            {
                if (MessageBox.Show(
          "Do you want to switch this PC to Touch Screen mode?\n\nThe application will close after this change is applied.\n\nDo you want to continue?",
          "Fenrarex POS",
          MessageBoxButtons.YesNo,
          MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    var con = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    // The UPDATE has no WHERE clause, so systemtype becomes 'on' in every row of
                    // billsettings.
                    var cmd = new SQLiteCommand("update billsettings set systemtype = 'on';", con);
                    // An open or update error is shown in a message box and swallowed. The
                    // connection is then closed and closeform is still called, whether or not the
                    // value was saved.
                    try
                    {
                        con.Open();
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    con.Close();
                    // FirstOrDefault gives null when no Form146 is open, and in that case nothing
                    // is closed.
                    var Formmain = Application.OpenForms.OfType<Form146>().FirstOrDefault();
                    if (Formmain != null) { Formmain.closeform(); }
                }
                else
                {
                    // user cancelled -> revert UI
                    _ignoreRadioEvents = true;
                    // Setting Checked from code raises guna2RadioButton2_CheckedChanged. With
                    // _ignoreRadioEvents true, that handler returns at once instead of asking to
                    // switch to General PC mode; the flag is cleared again right after.
                    guna2RadioButton2.Checked = true;
                    _ignoreRadioEvents = false;
                }

            }
        }
        /// <summary>
        /// Mirror of guna2RadioButton1_CheckedChanged for General PC mode. It writes 'off' to
        /// systemtype in every billsettings row and calls closeform on the open Form146. On No it
        /// re-checks guna2RadioButton1 under the same guard.
        /// </summary>
        private void guna2RadioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (_isLoading || _ignoreRadioEvents) return;
            if (guna2RadioButton2.Checked)
            {
                if (MessageBox.Show(
          "Do you want to switch this PC to General PC mode?\n\nThe application will close after this change is applied.\n\nDo you want to continue?",
          "Fenrarex POS",
          MessageBoxButtons.YesNo,
          MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    var con = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    var cmd = new SQLiteCommand("update billsettings set systemtype = 'off';", con);
                    try
                    {
                        con.Open();
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    con.Close();
                    var Formmain = Application.OpenForms.OfType<Form146>().FirstOrDefault();
                    if (Formmain != null) { Formmain.closeform(); }
                }
                else
                {
                    // Without this flag, re-checking guna2RadioButton1 would run its handler and
                    // open the touch-mode prompt right after the user declined this one.
                    _ignoreRadioEvents = true;
                    guna2RadioButton1.Checked = true;
                    _ignoreRadioEvents = false;
                }
            }
        }

        /// <summary>
        /// Draws text centered across a bill billWidth wide and moves y down past it. Because y is
        /// passed by ref, successive calls stack lines one under another. A 15-unit margin is kept
        /// on each side, which is where maxWidth = billWidth - 30 comes from.
        /// </summary>
        void DrawCenteredWrappedString(
      Graphics g,
      string text,
      Font font,
      Brush brush,
      ref int y,
      int billWidth
  )
        {
            float maxWidth = billWidth - 30f;

            SizeF size = g.MeasureString(text, font);

            // if fits in one line -> draw normal
            if (size.Width <= maxWidth)
            {
                // Example: billWidth 576 gives maxWidth 546, so text measuring 300 wide fits and
                // starts at x = (576 - 300) / 2 = 138.
                float x = (billWidth - size.Width) / 2f;
                g.DrawString(text, font, brush, x, y);
                // The measured height is rounded up to a whole unit, and 5 more are added as
                // spacing before the next line.
                y += (int)Math.Ceiling(size.Height) + 5;
            }
            else
            {
                // The 1000 height is only a starting value; it is replaced with the measured
                // wrapped height before the text is drawn.
                RectangleF rect = new RectangleF(15, y, maxWidth, 1000);

                StringFormat sf = new StringFormat();
                // Center alignment inside a rectangle that starts at x 15 and is maxWidth wide
                // centers each wrapped line between the two margins.
                sf.Alignment = StringAlignment.Center;

                // Measuring with the same width and format as the draw call gives the height of
                // all the wrapped lines together.
                SizeF wrappedSize = g.MeasureString(text, font, (int)maxWidth, sf);

                rect.Height = wrappedSize.Height;

                g.DrawString(text, font, brush, rect, sf);

                // y moves down by the whole wrapped block, rounded up; this branch adds no extra
                // 5.
                y += (int)Math.Ceiling(wrappedSize.Height);
            }
        }

        /// <summary>
        /// Prints billBitmap in vertical slices, one per page, over the repeated PrintPage calls of
        /// a single job. The printY field records where the next slice starts. printY goes back to
        /// 0 when the job finishes or fails, so the next job begins at the top of the bitmap.
        /// </summary>
        private void Pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                // The list is laid out for a 203 dpi thermal printer (576 px on 3.12 in paper); it is
                // drawn at that size in points, so a printer of any other resolution prints all of it.
                e.Graphics.PageUnit = GraphicsUnit.Point;
                // With PageUnit set to points, scaling by 72/203 makes one drawing unit equal
                // 1/203 inch, so each bitmap pixel maps onto one dot of a 203 dpi head.
                e.Graphics.ScaleTransform(72 / 203f, 72 / 203f);
                // NearestNeighbor copies pixels without blending them when the bitmap is scaled to
                // the device, keeping thin lines and text edges hard.
                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;

                // A null bitmap ends the job after this single page with nothing drawn on it.
                if (billBitmap == null)
                {
                    e.HasMorePages = false;
                    return;
                }

                // Page height (thermal printer max height)
                int pageWidth = e.PageBounds.Width;
                // PageBounds is measured in hundredths of an inch, so multiplying by 203/100 gives
                // the page height in the same 1/203-inch units the scaled Graphics uses.
                // Multiplying before dividing keeps integer precision. A page 1100 high (11
                // inches) gives 1100 * 203 / 100 = 2233.
                int pageHeight = e.PageBounds.Height * 203 / 100;

                // Calculate how much is left to print
                int remaining = billBitmap.Height - printY;

                // Covers printY already at or past the bottom of the bitmap, such as a bitmap of
                // height 0; printY is reset and the job stops.
                if (remaining <= 0)
                {
                    e.HasMorePages = false;
                    printY = 0;
                    return;
                }

                // How much height we print on this page
                int drawHeight = Math.Min(remaining, pageHeight);

                // SOURCE rectangle
                Rectangle src = new Rectangle(
                    0,
                    printY,
                    billBitmap.Width,
                    drawHeight
                );

                // DESTINATION rectangle
                Rectangle dst = new Rectangle(
                    0,
                    0,
                    billBitmap.Width,
                    drawHeight
                );

                // Draw cropped piece
                e.Graphics.DrawImage(
                    billBitmap,
                    dst,
                    src.X, src.Y,
                    src.Width, src.Height,
                    GraphicsUnit.Pixel
                );

                // Move Y forward by printed height
                printY += drawHeight;

                // If more content remains → tell printer to request next page
                if (printY < billBitmap.Height)
                {
                    // Example with a 3000-row bitmap and 2233-unit pages: the first call draws
                    // rows 0 to 2232, sets printY to 2233 and asks for another page. The second
                    // call draws the remaining 767 rows, printY reaches 3000, and the job ends
                    // with printY reset.
                    e.HasMorePages = true;
                }
                else
                {
                    // All done
                    e.HasMorePages = false;
                    printY = 0;  // Reset for next bill
                }
            }
            catch
            {
                // Any exception while drawing ends the job and resets printY, so the next print
                // starts at the top rather than partway down the bitmap.
                e.HasMorePages = false;
                printY = 0;
            }
        }

        /// <summary>
        /// async void is what lets this click handler await Menu_Print; the form's localprint value
        /// is passed straight through.
        /// </summary>
        private async void guna2GradientButton29_Click(object sender, EventArgs e)
        {
            await Menu_Print(localprint);
        }

        private void guna2GradientButton6_Click_2(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same pattern as the other navigation buttons: a sound when systemtype is "on", then a
        /// new Form164 is handed to Form146.Instance.ShowForm.
        /// </summary>
        private void guna2GradientButton44_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form164());
        }

        private void guna2GradientButton46_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// On Yes, shows Form170 as a modal dialog over the same kind of dimming overlay as
        /// guna2GradientButton45_Click. After it closes, the move handler is detached and the
        /// overlay disposed. No buttonsound is played here, and nothing else runs after the dialog.
        /// </summary>
        private void guna2GradientButton49_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You Want To Erase Your Old Data.", "Fenrarex POS", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                this.SuspendLayout();

                var overlay = new Form();

                overlay.StartPosition = FormStartPosition.Manual;   // ✅ key line
                overlay.FormBorderStyle = FormBorderStyle.None;
                overlay.Opacity = 0.35;
                overlay.BackColor = Color.Black;
                overlay.Size = this.ClientSize;

                // Same placement rule as above: the client's top-left corner in screen
                // coordinates, honoured because StartPosition is Manual.
                overlay.Location = this.PointToScreen(Point.Empty);

                overlay.ShowInTaskbar = false;
                overlay.Owner = this;

                // Keep overlay aligned if owner moves
                EventHandler syncOverlay = (s, a) =>
                {
                    overlay.Location = this.PointToScreen(Point.Empty);
                };
                // Detached right after ShowDialog returns and before the overlay is disposed, so
                // later moves of this form no longer touch it.
                this.LocationChanged += syncOverlay;

                overlay.TopMost = true; // keep overlay above other windows
                // Unlike Form24, Form170 is built without a reference to this form. The using
                // block disposes it once its dialog has closed.
                using (var f = new Form170())
                {
                    f.Owner = overlay;
                    f.StartPosition = FormStartPosition.CenterParent;

                    f.TopMost = true;
                    f.ShowInTaskbar = false;
                    this.ResumeLayout(false);
                    // Shown before ShowDialog because the dialog call blocks until Form170 is
                    // closed.
                    overlay.Show();

                    f.ShowDialog();
                    this.LocationChanged -= syncOverlay;
                    overlay.Dispose();
                }
            }
        }
    }
}
