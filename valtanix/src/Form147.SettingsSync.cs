using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace valtanix
{
    public partial class Form147 : Form
    {

        /// <summary>
        /// Pulls the settings rows for the current hotelID from the sync server and merges them
        /// into the local settings table one row at a time. The SyncID column is the match key: a
        /// row whose SyncID is not found locally is inserted, and an existing one is overwritten.
        /// Either way PendingUpload is written as 0. An HTTP or JSON failure throws out of the
        /// method before any row is written; a failure partway through the loop leaves the earlier
        /// rows already saved.
        /// </summary>
        private async Task DownloadOnlineSettings()
        {
            // The client stays in scope for the whole database merge, so it is disposed only after
            // every downloaded row has been written.
            using (WebClient client = new WebClient())
            {
                // hotelID is appended to the query string as is, with no URL encoding. A
                // non-success HTTP status makes this await throw WebException, so the local table
                // is left untouched.
                string json =
                    await client.DownloadStringTaskAsync(
                        Endpoints.Server + "/api/sync/settingsdownload?hotelID="
                        + hotelID);

                // The body must be a JSON array of Settings objects. An empty array gives an empty
                // list and nothing is written. A body of the literal null gives a null list, and
                // the foreach below then throws.
                var rows =
                    JsonConvert.DeserializeObject<List<Settings>>(json);

                // One connection serves every row, and no transaction wraps the loop, so each
                // INSERT or UPDATE commits on its own.
                using (SQLiteConnection con =
                    new SQLiteConnection(
                        DatabaseConfig.ConnectionString))
                {
                    await con.OpenAsync();

                    // Example: the server returns SyncIDs A and B, and the local table holds only
                    // A. A is updated and B is inserted. If the response holds the same SyncID
                    // twice, the first copy inserts and the second finds count 1 and updates, so
                    // the later copy wins.
                    foreach (var row in rows)
                    {
                        // Existence is tested by SyncID alone, so a local row with the same SyncID
                        // but a different HotelID still counts as a match.
                        string checkSql = @"
                    SELECT COUNT(*)
                    FROM settings
                    WHERE SyncID=@SyncID";

                        using (SQLiteCommand checkCmd =
                            new SQLiteCommand(checkSql, con))
                        {
                            checkCmd.Parameters.AddWithValue(
                                "@SyncID",
                                row.SyncID);

                            // SQLite returns COUNT(*) as a 64-bit integer, so Convert.ToInt32
                            // turns the boxed value into an int for the zero test.
                            int count =
                                Convert.ToInt32(
                                    await checkCmd.ExecuteScalarAsync());

                            // INSERT
                            if (count == 0)
                            {
                                // PendingUpload is given as the literal 0 rather than taken from
                                // the downloaded row, so every inserted copy starts with the flag
                                // clear.
                                string sql = @"
                            INSERT INTO settings
                            (
                                Headers,
                                footer,
                                GST,
                                Fassin,
                                address,
                                tt,
                                paths,
                                onf,
                                printer,
                                image,
                                adt,
                                qrtext,
                                qrtext2,
                                updates,
                                uptimes,
                                delet,
                                SyncID,
                                HotelID,
                                PendingUpload
                            )
                            VALUES
                            (
                                @Headers,
                                @footer,
                                @GST,
                                @Fassin,
                                @address,
                                @tt,
                                @paths,
                                @onf,
                                @printer,
                                @image,
                                @adt,
                                @qrtext,
                                @qrtext2,
                                @updates,
                                @uptimes,
                                @delet,
                                @SyncID,
                                @HotelID,
                                0
                            )";

                                // Every named placeholder in the INSERT needs a matching parameter
                                // here. AddWithValue infers each parameter's type from the runtime
                                // value of the Settings property.
                                using (SQLiteCommand insertCmd =
                                    new SQLiteCommand(sql, con))
                                {
                                    insertCmd.Parameters.AddWithValue("@Headers", row.Headers);
                                    insertCmd.Parameters.AddWithValue("@footer", row.footer);
                                    insertCmd.Parameters.AddWithValue("@GST", row.GST);
                                    insertCmd.Parameters.AddWithValue("@Fassin", row.Fassin);
                                    insertCmd.Parameters.AddWithValue("@address", row.address);
                                    insertCmd.Parameters.AddWithValue("@tt", row.tt);
                                    insertCmd.Parameters.AddWithValue("@paths", row.paths);
                                    insertCmd.Parameters.AddWithValue("@onf", row.onf);
                                    insertCmd.Parameters.AddWithValue("@printer", row.printer);
                                    insertCmd.Parameters.AddWithValue("@image", row.image);
                                    insertCmd.Parameters.AddWithValue("@adt", row.adt);
                                    insertCmd.Parameters.AddWithValue("@qrtext", row.qrtext);
                                    insertCmd.Parameters.AddWithValue("@qrtext2", row.qrtext2);
                                    insertCmd.Parameters.AddWithValue("@updates", row.updates);
                                    insertCmd.Parameters.AddWithValue("@uptimes", row.uptimes);
                                    insertCmd.Parameters.AddWithValue("@delet", row.delet);
                                    insertCmd.Parameters.AddWithValue("@SyncID", row.SyncID);
                                    insertCmd.Parameters.AddWithValue("@HotelID", row.HotelID);

                                    // Inserts exactly one row per downloaded Settings object whose
                                    // SyncID had no local match.
                                    await insertCmd.ExecuteNonQueryAsync();
                                }
                            }
                            else
                            {
                                // UPDATE
                                string sql = @"
                            UPDATE settings
                                SET
                                    Headers=@Headers,
                                    footer=@footer,
                                    GST=@GST,
                                    Fassin=@Fassin,
                                    address=@address,
                                    tt=@tt,
                                    paths=@paths,
                                    onf=@onf,
                                    printer=@printer,
                                    image=@image,
                                    adt=@adt,
                                    qrtext=@qrtext,
                                    qrtext2=@qrtext2,
                                    updates=@updates,
                                    uptimes=@uptimes,
                                    delet=@delet,
                                    HotelID=@HotelID,
                                    PendingUpload=0
                                WHERE SyncID=@SyncID";

                                // The UPDATE replaces every listed column, HotelID included, with
                                // the server's values and resets PendingUpload to 0. Any local
                                // edit still waiting on that row is therefore replaced by the
                                // downloaded version. SyncID is left unchanged because it is the
                                // match key.
                                using (SQLiteCommand updateCmd =
                                    new SQLiteCommand(sql, con))
                                {
                                    updateCmd.Parameters.AddWithValue("@Headers", row.Headers);
                                    updateCmd.Parameters.AddWithValue("@footer", row.footer);
                                    updateCmd.Parameters.AddWithValue("@GST", row.GST);
                                    updateCmd.Parameters.AddWithValue("@Fassin", row.Fassin);
                                    updateCmd.Parameters.AddWithValue("@address", row.address);
                                    updateCmd.Parameters.AddWithValue("@tt", row.tt);
                                    updateCmd.Parameters.AddWithValue("@paths", row.paths);
                                    updateCmd.Parameters.AddWithValue("@onf", row.onf);
                                    updateCmd.Parameters.AddWithValue("@printer", row.printer);
                                    updateCmd.Parameters.AddWithValue("@image", row.image);
                                    updateCmd.Parameters.AddWithValue("@adt", row.adt);
                                    updateCmd.Parameters.AddWithValue("@qrtext", row.qrtext);
                                    updateCmd.Parameters.AddWithValue("@qrtext2", row.qrtext2);
                                    updateCmd.Parameters.AddWithValue("@updates", row.updates);
                                    updateCmd.Parameters.AddWithValue("@uptimes", row.uptimes);
                                    updateCmd.Parameters.AddWithValue("@delet", row.delet);
                                    updateCmd.Parameters.AddWithValue("@HotelID", row.HotelID);
                                    // Parameters bind by name, so adding @SyncID last does not
                                    // matter even though it appears only in the WHERE clause.
                                    updateCmd.Parameters.AddWithValue("@SyncID", row.SyncID);

                                    // If several local rows share this SyncID, all of them receive
                                    // the same values, because the WHERE clause matches on SyncID
                                    // alone.
                                    await updateCmd.ExecuteNonQueryAsync();
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Collects every yavsett row flagged PendingUpload=1 and posts them together as one JSON
        /// array. Only when the response contains SUCCESS does it clear the flag on each uploaded
        /// row by SyncID. On any other outcome the flags stay set, and the same rows are picked up
        /// again on the next call.
        /// </summary>
        private async Task UploadLocalYavsett()
        {
            // All rows are read into this list first, so the reader is closed before the network
            // call and the flag updates.
            List<Yavasett> rows = new List<Yavasett>();

            using (SQLiteConnection con =
                new SQLiteConnection(
                    DatabaseConfig.ConnectionString))
            {
                await con.OpenAsync();

                // Columns are read by name below, so every name used there must exist in yavsett,
                // or the reader's indexer throws.
                string sql =
                    @"SELECT *
              FROM yavsett
              WHERE PendingUpload=1";

                using (SQLiteCommand cmd =
                    new SQLiteCommand(sql, con))
                using (SQLiteDataReader dr =
                    (SQLiteDataReader)
                    await cmd.ExecuteReaderAsync())
                {
                    while (await dr.ReadAsync())
                    {
                        // Most columns are converted with ToString, so a NULL text column becomes
                        // an empty string. tt, userID, HotelID and PendingUpload go through
                        // Convert.ToInt32, which throws InvalidCastException on a NULL value and
                        // aborts the whole upload. void is a C# keyword, so the property is
                        // written @void.
                        rows.Add(new Yavasett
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

                // When no row is pending, no request is sent and nothing is updated.
                if (rows.Count > 0)
                {
                    // The read connection con is still open here, because this block sits inside
                    // its using. The flag updates below therefore open a second connection
                    // alongside it.
                    using (WebClient client = new WebClient())
                    {
                        // The whole list goes out as a single JSON array, so the server receives
                        // every pending row in one request.
                        string json =
                            JsonConvert.SerializeObject(rows);

                        // Setting UTF-8 makes non-ASCII characters in the text fields reach the
                        // server as UTF-8 bytes, instead of in WebClient's default encoding.
                        client.Encoding =
                            System.Text.Encoding.UTF8;

                        // The content-type header must be set before the upload call, since
                        // WebClient sends whatever headers it holds at that moment.
                        client.Headers[
                            HttpRequestHeader.ContentType]
                            = "application/json";

                        // A failed request throws WebException here, before any flag is cleared,
                        // so the rows stay pending and are resent later.
                        string response =
                            await client.UploadStringTaskAsync(
                                Endpoints.Server + "/api/sync/yavsettupload",
                                "POST",
                                json);

                        // Success is judged only by whether the response text contains the
                        // substring SUCCESS, case-sensitively. Any other response leaves every
                        // flag at 1.
                        if (response.Contains("SUCCESS"))
                        {
                            // A separate connection runs the flag updates, and no transaction
                            // wraps them. If one update fails, the rows already handled stay
                            // cleared and the rest stay pending.
                            using (SQLiteConnection cona =
                                new SQLiteConnection(
                                    DatabaseConfig.ConnectionString))
                            {
                                await cona.OpenAsync();

                                // One UPDATE is issued for each uploaded row, in the order they
                                // were read.
                                foreach (var r in rows)
                                {
                                    // Trimming means the match succeeds only for rows whose stored
                                    // SyncID equals the trimmed value exactly. A stored value with
                                    // surrounding spaces keeps its flag at 1.
                                    string syncid =
                                        r.SyncID?.Trim();

                                    // Only PendingUpload is changed, so the uploaded data columns
                                    // stay as they were read.
                                    string upd =
                                        @"UPDATE yavsett
                                  SET PendingUpload=0
                                  WHERE SyncID=@SyncID";

                                    using (SQLiteCommand
                                        updateCmd =
                                        new SQLiteCommand(
                                            upd,
                                            cona))
                                    {
                                        // The trimmed syncid is bound as the only parameter of the
                                        // flag-clearing UPDATE.
                                        updateCmd.Parameters
                                            .AddWithValue(
                                                "@SyncID",
                                                syncid);

                                        // This clears the flag on every row with this SyncID as it
                                        // stands now, including a row changed locally after the
                                        // SELECT above.
                                        await
                                            updateCmd
                                                .ExecuteNonQueryAsync();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


    }
}
