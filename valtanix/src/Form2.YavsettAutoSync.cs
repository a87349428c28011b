/*
 * Keeps the local SQLite yavsett table in step with a remote server, driven by a loop on the form
 * that never ends. StartAutoSync waits 10 seconds and loads the hotel ID from settings into the
 * form's hotelID field. After that, every two minutes and only when a ping succeeds, it uploads
 * rows flagged PendingUpload=1, downloads the server's rows for that hotel, merges them by SyncID,
 * and then calls the form's other sync steps. PendingUpload is the flag the two directions share:
 * upload clears it only after a reply body containing SUCCESS, and download writes every row with
 * it set to 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Windows;
using System.Data.SqlClient;
using Microsoft.Win32;
using static System.Net.Mime.MediaTypeNames;
using Newtonsoft.Json;
using System.Net.Http;
using System.Linq.Expressions;

namespace valtanix
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Sends every locally pending yavsett row to the server in one POST. If the reply contains
        /// SUCCESS, it clears the pending flag of each sent row by SyncID. When no row is pending
        /// nothing is sent, so an idle pass costs only the one SELECT. Database and HTTP exceptions
        /// propagate to the caller, and in StartAutoSync they end the current pass.
        /// </summary>
        private async Task UploadLocalYavsett()
        {
            // Rows are buffered here so the reader can close before the network call and the
            // SyncIDs are still at hand for the flag-clearing updates afterwards.
            List<Yavasett> list = new List<Yavasett>();

            // This connection stays open across the HTTP call and the follow-up updates, which use
            // a second connection of their own.
            using (var con = new SQLiteConnection(DatabaseConfig.ConnectionString))
            {
                await con.OpenAsync();

                // Only rows with PendingUpload=1 are picked up, so rows written by
                // DownloadOnlineYavsett, which carry 0, are never sent back. The mapping below
                // reads each column by name, so column order does not matter, but every named
                // column must exist.
                string query = "SELECT * FROM yavsett WHERE PendingUpload=1";

                // The reader is disposed when this block ends, before the second connection opens
                // to write.
                using (var cmd = new SQLiteCommand(query, con))
                using (var dr = (SQLiteDataReader)await cmd.ExecuteReaderAsync())
                {
                    // Each iteration turns one table row into one Yavasett. With three pending
                    // rows the list ends with three entries, in reader order.
                    while (await dr.ReadAsync())
                    {
                        // Text columns go through ToString, so a NULL (DBNull) becomes an empty
                        // string, not null. The integer fields tt, userID, HotelID and
                        // PendingUpload use Convert.ToInt32, which throws on DBNull or non-numeric
                        // text and aborts the whole upload. The column void needs the verbatim
                        // @void identifier because void is a C# keyword.
                        list.Add(new Yavasett
                        {
                            takeaway = dr["takeaway"].ToString(),
                            dinein = dr["dinein"].ToString(),
                            pickup = dr["pickup"].ToString(),
                            swigy = dr["swigy"].ToString(),
                            zomato = dr["zomato"].ToString(),
                            discamt = dr["discamt"].ToString(),
                            amount = dr["amount"].ToString(),
                            disc = dr["disc"].ToString(),
                            copybills = dr["copybills"].ToString(),
                            qrcode = dr["qrcode"].ToString(),
                            kot = dr["kot"].ToString(),
                            tt = Convert.ToInt32(dr["tt"]),
                            port = dr["port"].ToString(),
                            types = dr["types"].ToString(),
                            @void = dr["void"].ToString(),
                            settl = dr["settl"].ToString(),
                            keysa = dr["keysa"].ToString(),
                            touch = dr["touch"].ToString(),
                            itemwise = dr["itemwise"].ToString(),
                            prebill = dr["prebill"].ToString(),
                            saledet = dr["saledet"].ToString(),
                            ratecha = dr["ratecha"].ToString(),
                            simplebil = dr["simplebil"].ToString(),
                            sales = dr["sales"].ToString(),
                            room = dr["room"].ToString(),
                            servst = dr["servst"].ToString(),
                            beepsou = dr["beepsou"].ToString(),
                            toubut = dr["toubut"].ToString(),
                            billqty = dr["billqty"].ToString(),
                            billcont = dr["billcont"].ToString(),
                            mins = dr["mins"].ToString(),
                            stock = dr["stock"].ToString(),
                            dayend = dr["dayend"].ToString(),
                            codes = dr["codes"].ToString(),
                            rates = dr["rates"].ToString(),
                            fixedupiamt = dr["fixedupiamt"].ToString(),
                            adminnumber = dr["adminnumber"].ToString(),
                            whatsapp = dr["whatsapp"].ToString(),
                            voidwhatsap = dr["voidwhatsap"].ToString(),
                            takeaygst = dr["takeaygst"].ToString(),
                            dineingst = dr["dineingst"].ToString(),
                            pickupgst = dr["pickupgst"].ToString(),
                            prebivoidkot = dr["prebivoidkot"].ToString(),
                            date = dr["date"].ToString(),
                            times = dr["times"].ToString(),
                            PCID = dr["PCID"].ToString(),
                            typesa = dr["typesa"].ToString(),
                            target = dr["target"].ToString(),
                            targetvalue = dr["targetvalue"].ToString(),
                            onlybill = dr["onlybill"].ToString(),
                            takwhatsapp = dr["takwhatsapp"].ToString(),
                            onlinview = dr["onlinview"].ToString(),
                            dataset = dr["dataset"].ToString(),
                            purchasprint = dr["purchasprint"].ToString(),
                            dashboard = dr["dashboard"].ToString(),
                            reportvisible = dr["reportvisible"].ToString(),
                            updates = dr["updates"].ToString(),
                            uptimes = dr["uptimes"].ToString(),

                            userID = Convert.ToInt32(dr["userID"]),
                            SyncID = dr["SyncID"].ToString(),
                            HotelID = Convert.ToInt32(dr["HotelID"]),
                            delet = dr["delet"].ToString(),
                            PendingUpload = Convert.ToInt32(dr["PendingUpload"])
                        });
                    }
                }

                // Skips the HTTP request entirely when nothing is pending.
                if (list.Count > 0)
                {
                    // A new HttpClient is created for each call and disposed when the block ends.
                    using (HttpClient client = new HttpClient())
                    {
                        // The whole batch goes as one JSON array, one object per row, with
                        // property names taken from Yavasett. The @void property is serialised
                        // under the name void.
                        string json =
                            JsonConvert.SerializeObject(list);

                        // The body is sent as UTF-8 with content type application/json.
                        StringContent content =
                            new StringContent(json,
                            System.Text.Encoding.UTF8,
                            "application/json");

                        // Posts to the yavsettupload route under Endpoints.Server. The HTTP status
                        // code is not checked; only the body decides success below.
                        var response =
                            await client.PostAsync(
                                Endpoints.Server + "/api/sync/yavsettupload",
                                content);

                        // Reads the reply body as text whatever the status code.
                        string result =
                            await response.Content.ReadAsStringAsync();

                        // Success is judged by substring: any body containing SUCCESS, in that
                        // exact case, clears the flags. Otherwise the rows keep PendingUpload=1
                        // and are sent again on the next pass, two minutes later.
                        if (result.Contains("SUCCESS"))
                        {
                            // A separate connection is opened for the updates while the first is
                            // still open from the enclosing using.
                            using (var cona = new SQLiteConnection(DatabaseConfig.ConnectionString))
                            {
                                // Opened only on the success path, so a failed upload writes
                                // nothing locally.
                                await cona.OpenAsync();

                                // Runs one UPDATE per sent row, each committed on its own because
                                // no transaction wraps them. If one throws, the rows before it are
                                // already cleared and the rest stay pending.
                                foreach (var bt in list)
                                {

                                    // SyncID is trimmed before matching. A null SyncID stays null
                                    // through the ?. operator.
                                    string syncId = bt.SyncID?.Trim();

                                    // Matches by SyncID alone, so every local row holding that
                                    // SyncID has its flag cleared.
                                    string updateQuery =
                                        "UPDATE yavsett SET PendingUpload=0 WHERE SyncID=@SyncID";

                                    using (var updateCmd =
                                        new SQLiteCommand(updateQuery, cona))
                                    {
                                        updateCmd.Parameters
                                            .AddWithValue("@SyncID", syncId);

                                        // The affected-row count is ignored. A SyncID with no
                                        // matching row simply updates nothing.
                                        await updateCmd
                                            .ExecuteNonQueryAsync();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Fetches this hotel's yavsett rows from the server and merges them into the local table,
        /// keyed by SyncID. SyncIDs not yet stored are inserted, and known ones are overwritten
        /// column by column. Both paths leave PendingUpload at 0, so merged rows are not uploaded
        /// back. Relies on the form's hotelID field, which StartAutoSync fills before the loop
        /// starts.
        /// </summary>
        private async Task DownloadOnlineYavsett()
        {
            using (HttpClient client = new HttpClient())
            {
                // hotelID is appended as the query-string value. GetStringAsync throws on a
                // non-success status, which ends this call before any local write.
                string json =
    await client.GetStringAsync(
        Endpoints.Server + "/api/sync/yavsettdownload?hotelID="
        + hotelID);

                // Expects a JSON array of Yavasett objects. Fields absent from the JSON keep their
                // defaults: null for strings, 0 for integers.
                var list =
    JsonConvert.DeserializeObject<List<Yavasett>>(json);

                // One connection serves both the existence check and the insert or update for
                // every row.
                using (var con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                {
                    // An error opening the database throws here, before any row is merged.
                    await con.OpenAsync();

                    // Rows are merged one at a time with no transaction, so an exception midway
                    // leaves the earlier rows already written.
                    foreach (var row in list)
                    {
                        // Existence is decided by SyncID alone. For example, if the list holds two
                        // entries sharing a SyncID that is new locally, the first is inserted, the
                        // second finds a count of 1 and updates it, and the later entry's values
                        // win.
                        string checkQuery = "SELECT COUNT(*) FROM yavsett WHERE SyncID=@SyncID";

                        using (var checkCmd = new SQLiteCommand(checkQuery, con))
                        {
                            checkCmd.Parameters.AddWithValue("@SyncID", row.SyncID);

                            // ExecuteScalarAsync returns the count as a 64-bit value, and
                            // Convert.ToInt32 narrows it for the comparison.
                            int exists =
                                Convert.ToInt32(await checkCmd.ExecuteScalarAsync());

                            // Zero means this SyncID is not stored locally yet. Any count above
                            // zero takes the update path.
                            if (exists == 0)
                            {
                                // The column list and the VALUES list are matched by position and
                                // must stay the same length and order. PendingUpload is written as
                                // the literal 0 rather than a parameter, so a downloaded row is
                                // never queued for upload.
                                string insertQuery =
                                    @"INSERT INTO yavsett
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
                                    PendingUpload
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
                                    0
                                )";

                                // Runs on the same connection as the check above.
                                using (var insertCmd = new SQLiteCommand(insertQuery, con))
                                {
                                    // Each placeholder in the VALUES list gets a parameter of the
                                    // same name. AddWithValue infers the type from the C# value,
                                    // so tt, userID and HotelID bind as integers and the rest as
                                    // text.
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
                                    // On the C# side @void is the property named void; the
                                    // parameter name here is the SQL placeholder @void.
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
                                    // SyncID is stored exactly as received, without the trimming
                                    // that the upload path applies when matching.
                                    insertCmd.Parameters.AddWithValue("@SyncID", row.SyncID);
                                    insertCmd.Parameters.AddWithValue("@HotelID", row.HotelID);
                                    insertCmd.Parameters.AddWithValue("@delet", row.delet);

                                    // Inserts one row. Any error here throws out of the whole
                                    // download and leaves the later rows unmerged.
                                    await insertCmd.ExecuteNonQueryAsync();
                                }
                            }
                            else
                            {
                                // Overwrites every column except SyncID with the server's values
                                // and resets PendingUpload to 0. A local change still pending on
                                // this row is therefore replaced, which is why StartAutoSync calls
                                // UploadLocalYavsett before this method.
                                string updateQuery =
                                    @"UPDATE yavsett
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
                                    PendingUpload=0 
                                WHERE SyncID=@SyncID";

                                // Uses the same connection as the check, so the row counted above
                                // is the one updated.
                                using (var updateCmd = new SQLiteCommand(updateQuery, con))
                                {
                                    // Binds the same values and types as the insert path. HotelID
                                    // and userID come from the server's row, not from the local
                                    // hotelID field.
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
                                    // SyncID is bound last but is used only in the WHERE clause;
                                    // because parameters bind by name, their position is
                                    // irrelevant.
                                    updateCmd.Parameters.AddWithValue("@SyncID", row.SyncID);

                                    // Updates every local row holding this SyncID.
                                    await updateCmd.ExecuteNonQueryAsync();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the sync loop for the life of the form. It is declared async void, so callers
        /// cannot await it, and the loop below has no exit.
        /// </summary>
        async void StartAutoSync()
        {
            // Delays the first pass by 10 seconds (10000 ms); the await hands control back to the
            // caller at once.
            await Task.Delay(10000);

            // The downloads ask for this hotel's rows; read as Form147 reads it before its sync.
            SQLiteConnection conn41 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // Reads HotelID from every row of settings.
            SQLiteCommand cmd41 = new SQLiteCommand("select HotelID from settings;", conn41);
            try
            {
                // Connection, query and read all run synchronously here, unlike the awaited calls
                // in the sync methods.
                conn41.Open();
                SQLiteDataReader dr = cmd41.ExecuteReader();
                // If settings has several rows, each overwrites hotelID, so the last row read
                // wins. With no rows, hotelID keeps whatever value it had before.
                while (dr.Read())
                {
                    // hotelID is the form field that DownloadOnlineYavsett puts into its download
                    // query.
                    hotelID = dr["HotelID"].ToString();
                }
            }
            catch (Exception ex11)
            {
                // A read error is shown to the user but does not stop the loop, which then runs
                // with hotelID unchanged.
                System.Windows.Forms.MessageBox.Show(ex11.Message);
            }
            // Reached after both a successful read and a caught error.
            conn41.Close();

            // Never exits; each pass is followed by a two-minute wait.
            while (true)
            {
                // One try wraps the whole pass. The first step that throws skips every step after
                // it in that pass, and the next pass starts again from the top after the delay.
                try
                {
                    // Without a successful ping the pass does nothing, and the loop just waits for
                    // the next one.
                    if (HasInternet())
                    {
                        // The yavsett upload comes before its download so that rows still pending
                        // locally reach the server before DownloadOnlineYavsett overwrites rows
                        // with the same SyncID.
                        await UploadLocalYavsett();
                        await DownloadOnlineYavsett();
                        // The remaining steps run strictly one after another in this order, each
                        // awaited before the next starts.
                        await UploadLocalData();
                        await ItemsData();
                        await ExpendData();
                        await lobbyData();
                        await ReportData();
                        await TablesData();
                        await UploadLocalSettings();
                    }
                }
                catch (Exception)
                {
                }

                // Waits 120000 ms, so each pass starts two minutes after the previous one ends,
                // not on a fixed schedule; a slow pass pushes the next one later.
                await Task.Delay(120000);
            }
        }


        /// <summary>
        /// Reports connectivity by pinging Endpoints.PingHost once, returning true only when the
        /// echo reply status is Success.
        /// </summary>
        private bool HasInternet()
        {
            try
            {
                using (System.Net.NetworkInformation.Ping ping =
                    new System.Net.NetworkInformation.Ping())
                {
                    // A synchronous send with a 3000 ms timeout, so a pass can wait up to three
                    // seconds here before any sync step runs.
                    var reply =
                        ping.Send(Endpoints.PingHost, 3000);

                    // Any other status, such as TimedOut, counts as offline.
                    return reply.Status == System.Net.NetworkInformation.IPStatus.Success;
                }
            }
            catch
            {
                // Exceptions from the ping, such as a host name that cannot be resolved, are
                // treated as no connection instead of being thrown.
                return false;
            }
        }

    }
}
