/*
 * Pushes locally flagged rows from five SQLite tables up to a sync server and pulls the server's
 * settings rows back down. Four upload methods (expenditure, lobby, reports, tableas) share one
 * pattern inside Task.Run: they read every row with PendingUpload=1, post the batch as JSON, and
 * clear the flag by SyncID inside one transaction only if the reply text contains SUCCESS.
 * UploadLocalSettings does the same for settings, but without Task.Run or a transaction.
 * DownloadOnlineSettings fetches the hotel's settings and inserts or overwrites them by SyncID
 * with PendingUpload=0. Each method opens and disposes its own connection and HttpClient, and none
 * catches exceptions, so failures reach the caller and leave unsent rows flagged. The download
 * overwrites matching settings rows, so calling UploadLocalSettings first keeps pending local
 * edits from being replaced.
 */
using Guna.UI2.WinForms;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using PdfSharp.Drawing.Layout;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Net.Http;
using System.Reflection.Emit;
using System.Security.Policy;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using static System.Net.WebRequestMethods;


namespace valtanix
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Uploads pending expenditure rows and marks them as sent. Nothing is caught here, so a
        /// failed query, an HTTP timeout or a failed commit surfaces at the caller's await, and the
        /// rows stay flagged.
        /// </summary>
        private async Task ExpendData()
        {

            // Filled and read only inside the lambda below, and empty at the start of each call,
            // so rows are resent only by reading the table again, never from memory.
            var list = new List<ExpenditureModel>();

            // The lambda is async, so Task.Run unwraps it, and this await waits for the whole
            // read, post and update sequence, not just the first inner await.
            await Task.Run(async () =>
            {
                // One connection serves both the SELECT and the later UPDATEs, so the flags are
                // cleared on the same connection the rows were read from.
                using (var con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                {
                    await con.OpenAsync();
                    // PendingUpload=1 is the only filter; rows holding 0, NULL or any other value
                    // are not sent.
                    string query = "SELECT * FROM expenditure WHERE PendingUpload=1";
                    using (var cmd = new SQLiteCommand(query, con))
                    using (var dr = await cmd.ExecuteReaderAsync())
                    {
                        while (await dr.ReadAsync())
                        {
                            // Numeric columns go through a DBNull check, so NULL becomes 0 instead
                            // of making Convert throw; text columns use ToString, which gives an
                            // empty string for NULL. For example, a row whose amount is NULL is
                            // sent with amount 0.
                            list.Add(new ExpenditureModel()
                            {
                                ID = dr["ID"] == DBNull.Value ? 0 : Convert.ToInt64(dr["ID"]),
                                Accounts = dr["Accounts"].ToString(),
                                Names = dr["Names"].ToString(),
                                amount = dr["amount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["amount"]),
                                dates = dr["dates"].ToString(),
                                updates = dr["updates"].ToString(),
                                uptimes = dr["uptimes"].ToString(),
                                delet = dr["delet"].ToString(),
                                SyncID = dr["SyncID"].ToString(),
                                HotelID = dr["HotelID"] == DBNull.Value ? 0 : Convert.ToInt64(dr["HotelID"]),
                                PendingUpload = dr["PendingUpload"] == DBNull.Value ? 0 : Convert.ToInt32(dr["PendingUpload"])
                            });
                        }
                    }



                    // With no pending rows the method returns without creating an HttpClient or
                    // contacting the server.
                    if (list.Count > 0)
                    {
                        using (HttpClient client = new HttpClient())
                        {
                            // Raises the limit from HttpClient's default of 100 seconds to five
                            // minutes for large batches; if the limit runs out, PostAsync throws a
                            // TaskCanceledException and every row stays pending.
                            client.Timeout = TimeSpan.FromMinutes(5);
                            // The whole batch goes in one request body as a JSON array with one
                            // object per row, so a single reply decides what happens to all of
                            // them.
                            var jsonString = JsonConvert.SerializeObject(list);
                            var content = new StringContent(jsonString, Encoding.UTF8, "application/json");
                            // Step 1: Send to API
                            var response = await client.PostAsync(Endpoints.Server + @"/api/sync/Expendupload", content);
                            // The HTTP status code is not inspected; only the body text decides
                            // what happens next.
                            string responseJson = await response.Content.ReadAsStringAsync();


                            // A case-sensitive substring test: any reply whose text contains
                            // SUCCESS counts, even inside a longer message. Otherwise the method
                            // ends quietly, the rows keep PendingUpload=1, and a later call reads
                            // and sends them again.
                            if (responseJson.Contains("SUCCESS"))
                            {
                                // Step 2: Update local DB
                                using (var trans = con.BeginTransaction())
                                {
                                    // One UPDATE runs per row read, all inside the transaction; if
                                    // any statement throws, the transaction is disposed without
                                    // Commit and none of the flags change.
                                    foreach (var row in list)
                                    {
                                        // Matching on SyncID rather than ID clears every local row
                                        // that carries a sent SyncID, including several rows
                                        // sharing one value.
                                        string updateQuery = "UPDATE expenditure SET PendingUpload=0 WHERE SyncID=@SyncID";
                                        using (var updateCmd = new SQLiteCommand(updateQuery, con))
                                        {
                                            // The command is built against the connection, so it
                                            // has to be enlisted in the open transaction
                                            // explicitly.
                                            updateCmd.Transaction = trans;
                                            updateCmd.Parameters.AddWithValue("@SyncID", row.SyncID);
                                            await updateCmd.ExecuteNonQueryAsync();
                                        }
                                    }
                                    // Makes all the flag clears take effect together; rows added
                                    // after the SELECT are not touched and wait for a later call.
                                    trans.Commit();
                                }
                            }
                        }
                    }
                }
            });
        }




        /// <summary>
        /// Runs the same read, post and clear sequence as ExpendData, applied to the lobby table
        /// and the lobbyupload endpoint.
        /// </summary>
        private async Task lobbyData()
        {

            var list = new List<Lobby>();

            // As in ExpendData, the async lambda is unwrapped by Task.Run, so the caller waits for
            // the full upload.
            await Task.Run(async () =>
            {
                using (var con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                {
                    await con.OpenAsync();
                    string query = "SELECT * FROM lobby WHERE PendingUpload=1";
                    using (var cmd = new SQLiteCommand(query, con))
                    using (var dr = await cmd.ExecuteReaderAsync())
                    {
                        while (await dr.ReadAsync())
                        {
                            // Unlike the expenditure mapping, ID, HotelID and PendingUpload are
                            // converted without a DBNull check, so a NULL in any of them makes
                            // Convert throw and the method fails before anything is posted.
                            list.Add(new Lobby()
                            {
                                ID = Convert.ToInt64(dr["ID"]),
                                Nameas = dr["Nameas"].ToString(),
                                SyncID = dr["SyncID"].ToString(),
                                HotelID = Convert.ToInt64(dr["HotelID"]),
                                delet = dr["delet"].ToString(),
                                PendingUpload = Convert.ToInt32(dr["PendingUpload"])
                            });
                        }
                    }



                    // When no rows are pending, no request is made.
                    if (list.Count > 0)
                    {
                        using (HttpClient client = new HttpClient())
                        {
                            client.Timeout = TimeSpan.FromMinutes(5);
                            var jsonString = JsonConvert.SerializeObject(list);
                            var content = new StringContent(jsonString, Encoding.UTF8, "application/json");
                            // Step 1: Send to API
                            var response = await client.PostAsync(Endpoints.Server + @"/api/sync/lobbyupload", content);
                            string responseJson = await response.Content.ReadAsStringAsync();


                            // Only a reply body containing SUCCESS clears the flags; any other
                            // reply leaves every lobby row pending.
                            if (responseJson.Contains("SUCCESS"))
                            {
                                // Step 2: Update local DB
                                using (var trans = con.BeginTransaction())
                                {
                                    foreach (var row in list)
                                    {
                                        string updateQuery = "UPDATE lobby SET PendingUpload=0 WHERE SyncID=@SyncID";
                                        using (var updateCmd = new SQLiteCommand(updateQuery, con))
                                        {
                                            updateCmd.Transaction = trans;
                                            updateCmd.Parameters.AddWithValue("@SyncID", row.SyncID);
                                            await updateCmd.ExecuteNonQueryAsync();
                                        }
                                    }
                                    trans.Commit();
                                }
                            }
                        }
                    }
                }
            });
        }


        /// <summary>
        /// Uploads pending reports rows using the same sequence as ExpendData, mapping each column
        /// of the reports table one to one onto a Reports object.
        /// </summary>
        private async Task ReportData()
        {

            var list = new List<Reports>();

            await Task.Run(async () =>
            {
                using (var con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                {
                    await con.OpenAsync();
                    string query = "SELECT * FROM reports WHERE PendingUpload=1";
                    using (var cmd = new SQLiteCommand(query, con))
                    using (var dr = await cmd.ExecuteReaderAsync())
                    {
                        while (await dr.ReadAsync())
                        {
                            // Every numeric column here is checked for DBNull and defaults to 0,
                            // while columns such as disamount and billamount are read with
                            // ToString and sent as strings without conversion.
                            list.Add(new Reports()
                            {
                                Invoice = dr["Invoice"].ToString(),
                                Dates = dr["Dates"].ToString(),
                                particulars = dr["particulars"].ToString(),
                                quantity = dr["quantity"] == DBNull.Value ? 0 : Convert.ToDouble(dr["quantity"]),
                                rate = dr["rate"] == DBNull.Value ? 0 : Convert.ToDouble(dr["rate"]),
                                amount = dr["amount"] == DBNull.Value ? 0 : Convert.ToDouble(dr["amount"]),
                                tt = dr["tt"] == DBNull.Value ? 0 : Convert.ToInt32(dr["tt"]),
                                dep = dr["dep"].ToString(),
                                kot = dr["kot"]==DBNull.Value? 0 : Convert.ToInt32(dr["kot"]),
                                kit = dr["kit"].ToString(),
                                prt = dr["prt"].ToString(),
                                modeas = dr["modeas"].ToString(),
                                gst = dr["gst"] == DBNull.Value ? 0 : Convert.ToDouble(dr["gst"]),
                                cgst = dr["cgst"] == DBNull.Value ? 0 : Convert.ToDouble(dr["cgst"]),
                                sgst = dr["sgst"] == DBNull.Value ? 0 : Convert.ToDouble(dr["sgst"]),
                                amt = dr["amt"] == DBNull.Value ? 0 : Convert.ToDouble(dr["amt"]),
                                disc = dr["disc"].ToString(),
                                disamount = dr["disamount"].ToString(),
                                customerID = dr["customerID"].ToString(),
                                customername = dr["customername"].ToString(),
                                custoemrphone = dr["custoemrphone"].ToString(),
                                sever = dr["sever"].ToString(),
                                kitchen = dr["kitchen"].ToString(),
                                billamount = dr["billamount"].ToString(),
                                room = dr["room"].ToString(),
                                staff = dr["staff"].ToString(),
                                servicesa = dr["servicesa"].ToString(),
                                times = dr["times"].ToString(),
                                cusotmer = dr["cusotmer"].ToString(),
                                custids = dr["custids"].ToString(),
                                cusphone = dr["cusphone"].ToString(),
                                konumc = dr["konumc"] == DBNull.Value ? 0 : Convert.ToInt32(dr["konumc"]),
                                choices = dr["choices"].ToString(),
                                itemrate = dr["itemrate"].ToString(),
                                peritemtax = dr["peritemtax"].ToString(),
                                SyncID = dr["SyncID"].ToString(),
                                HotelID = dr["HotelID"] == DBNull.Value ? 0 : Convert.ToInt64(dr["HotelID"]), 
                                delet = dr["delet"].ToString(),
                                PendingUpload = dr["PendingUpload"] == DBNull.Value ? 0 : Convert.ToInt32(dr["PendingUpload"])
                            });
                        }
                    }



                    // The whole pending set goes in one request, however many rows it has, under
                    // the five-minute limit set below.
                    if (list.Count > 0)
                    {
                        using (HttpClient client = new HttpClient())
                        {
                            client.Timeout = TimeSpan.FromMinutes(5);
                            var jsonString = JsonConvert.SerializeObject(list);
                            var content = new StringContent(jsonString, Encoding.UTF8, "application/json");
                            // Step 1: Send to API
                            var response = await client.PostAsync(Endpoints.Server + @"/api/sync/Reportupload", content);
                            string responseJson = await response.Content.ReadAsStringAsync();


                            // A reply body without SUCCESS ends the method with every reports row
                            // still flagged.
                            if (responseJson.Contains("SUCCESS"))
                            {
                                // Step 2: Update local DB
                                using (var trans = con.BeginTransaction())
                                {
                                    foreach (var row in list)
                                    {
                                        string updateQuery = "UPDATE reports SET PendingUpload=0 WHERE SyncID=@SyncID";
                                        using (var updateCmd = new SQLiteCommand(updateQuery, con))
                                        {
                                            updateCmd.Transaction = trans;
                                            updateCmd.Parameters.AddWithValue("@SyncID", row.SyncID);
                                            await updateCmd.ExecuteNonQueryAsync();
                                        }
                                    }
                                    trans.Commit();
                                }
                            }
                        }
                    }
                }
            });
        }




        /// <summary>
        /// Uploads pending rows from the tableas table to the Tablesupload endpoint, following the
        /// ExpendData sequence.
        /// </summary>
        private async Task TablesData()
        {

            var list = new List<Tables>();

            await Task.Run(async () =>
            {
                using (var con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                {
                    await con.OpenAsync();
                    string query = "SELECT * FROM tableas WHERE PendingUpload=1";
                    using (var cmd = new SQLiteCommand(query, con))
                    using (var dr = await cmd.ExecuteReaderAsync())
                    {
                        while (await dr.ReadAsync())
                        {
                            // As in lobbyData, ID, HotelID and PendingUpload use Convert directly,
                            // so a NULL in any of those columns throws before the post.
                            list.Add(new Tables()
                            {
                                ID = Convert.ToInt64(dr["ID"]), 
                                Names = dr["Names"].ToString(),
                                special = dr["special"].ToString(),
                                lobby = dr["lobby"].ToString(),
                                SyncID = dr["SyncID"].ToString(),
                                HotelID = Convert.ToInt64(dr["HotelID"]),
                                delet = dr["delet"].ToString(),
                                PendingUpload = Convert.ToInt32(dr["PendingUpload"])
                            });
                        }
                    }



                    // No rows read means no HttpClient and no request.
                    if (list.Count > 0)
                    {
                        using (HttpClient client = new HttpClient())
                        {
                            client.Timeout = TimeSpan.FromMinutes(5);
                            var jsonString = JsonConvert.SerializeObject(list);
                            var content = new StringContent(jsonString, Encoding.UTF8, "application/json");

                            // Step 1: Send to API
                            var response = await client.PostAsync(Endpoints.Server + @"/api/sync/Tablesupload", content);
                            string responseJson = await response.Content.ReadAsStringAsync();

                            // Flags are cleared only when the reply text contains SUCCESS;
                            // otherwise the rows stay at PendingUpload=1.
                            if (responseJson.Contains("SUCCESS"))
                            {
                                // Step 2: Update local DB
                                using (var trans = con.BeginTransaction())
                                {
                                    foreach (var row in list)
                                    {
                                        string updateQuery = "UPDATE tableas SET PendingUpload=0 WHERE SyncID=@SyncID";
                                        using (var updateCmd = new SQLiteCommand(updateQuery, con))
                                        {
                                            updateCmd.Transaction = trans;
                                            updateCmd.Parameters.AddWithValue("@SyncID", row.SyncID);
                                            await updateCmd.ExecuteNonQueryAsync();
                                        }
                                    }
                                    trans.Commit();
                                }
                            }
                        }
                    }
                }
            });
        }
        /// <summary>
        /// Uploads pending settings rows. Unlike the four methods above, it does not wrap its work
        /// in Task.Run, so its code runs on the caller's thread and context between awaits. It also
        /// sets no timeout, so HttpClient's default of 100 seconds applies.
        /// </summary>
        private async Task UploadLocalSettings()
        {

            var list = new List<Settings>();

            // The connection stays open across the HTTP call so the flag updates can reuse it.
            using (var con = new SQLiteConnection(DatabaseConfig.ConnectionString))
            {
                await con.OpenAsync();
                string query = "SELECT * FROM settings WHERE PendingUpload=1";
                using (var cmd = new SQLiteCommand(query, con))
                using (var dr = await cmd.ExecuteReaderAsync())
                {
                    while (await dr.ReadAsync())
                    {
                        // tt, HotelID and PendingUpload have no DBNull check, so a NULL in any of
                        // them throws and nothing is posted.
                        list.Add(new Settings()
                        {
                            Headers = dr["Headers"].ToString(),
                            footer = dr["footer"].ToString(),
                            GST = dr["GST"].ToString(),
                            Fassin = dr["Fassin"].ToString(),
                            address = dr["address"].ToString(),
                            tt = Convert.ToInt32(dr["tt"]),
                            paths = dr["paths"].ToString(),
                            onf = dr["onf"].ToString(),
                            printer = dr["printer"].ToString(),
                            image = dr["image"].ToString(),
                            adt = dr["adt"].ToString(),
                            qrtext = dr["qrtext"].ToString(),
                            qrtext2 = dr["qrtext2"].ToString(),
                            updates = dr["updates"].ToString(),
                            uptimes = dr["uptimes"].ToString(),
                            delet = dr["delet"].ToString(),
                            SyncID = dr["SyncID"].ToString(),
                            HotelID = Convert.ToInt64(dr["HotelID"]),
                            PendingUpload = Convert.ToInt32(dr["PendingUpload"])
                        });
                    }
                }



                if (list.Count > 0)
                {
                    // A new HttpClient is created and disposed on each call, as in the other
                    // uploads.
                    using (HttpClient client = new HttpClient())
                    {
                        var content = new StringContent(
                            JsonConvert.SerializeObject(list),
                            Encoding.UTF8,
                            "application/json"
                        );

                        // Step 1: Send to API
                        var response = await client.PostAsync(Endpoints.Server + @"/api/sync/settingupload", content);

                        string responseJson = await response.Content.ReadAsStringAsync();

                        // As in the other uploads, the body text alone decides; without SUCCESS
                        // every settings row stays pending.
                        if (responseJson.Contains("SUCCESS"))
                        {
                          
                            // There is no transaction here, so each UPDATE commits on its own. If
                            // an exception occurs partway through, the earlier rows stay cleared,
                            // and the later ones stay flagged and are sent again on a later call.
                            foreach (var row in list)
                            {
                                string updateQuery = "UPDATE settings SET PendingUpload=0 WHERE SyncID=@SyncID";

                                using (var updateCmd = new SQLiteCommand(updateQuery, con))
                                {
                                    updateCmd.Parameters.AddWithValue("@SyncID", row.SyncID);
                                    await updateCmd.ExecuteNonQueryAsync();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pulls the server's settings rows for this form's hotelID and merges them into the local
        /// settings table by SyncID. The server's values win: an existing row is overwritten in
        /// full and its PendingUpload is reset to 0, so a local edit not yet uploaded is replaced.
        /// </summary>
        private async Task DownloadOnlineSettings()
        {
            // hotelID is appended to the query string as text. GetStringAsync throws
            // HttpRequestException on a non-success status, so an error reply stops the method
            // before any local write.
            using (HttpClient client = new HttpClient())
            {
                // Step 1: Download data from server
                string response = await client.GetStringAsync(Endpoints.Server + @"/api/sync/settingsdownload?hotelID=" + hotelID);
                // A body holding the JSON literal null gives a null list, and the foreach below
                // then throws; an empty array gives an empty list and no writes.
                List<Settings> list = JsonConvert.DeserializeObject<List<Settings>>(response);

                // Step 2: Save to local SQLite
                using (var con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                {
                    await con.OpenAsync();

                    // Rows are written one at a time without a transaction, so an exception midway
                    // keeps the rows already written.
                    foreach (var row in list)
                    {
                        // Decides between insert and update for each row; if several local rows
                        // share the SyncID, the count is above 0 and the UPDATE below rewrites all
                        // of them.
                        string checkQuery = "SELECT COUNT(*) FROM settings WHERE SyncID=@SyncID";
                        using (var checkCmd = new SQLiteCommand(checkQuery, con))
                        {
                            checkCmd.Parameters.AddWithValue("@SyncID", row.SyncID);
                            int exists = Convert.ToInt32(await checkCmd.ExecuteScalarAsync());

                            // Example: a server row whose SyncID has no local match is inserted. A
                            // second run with the same data finds a count of 1 and updates the row
                            // instead, so repeated downloads do not add duplicates.
                            if (exists == 0)
                            {
                                // INSERT
                                string insertQuery = @"INSERT INTO settings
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

                                // PendingUpload is written as the literal 0 in the VALUES list, so
                                // UploadLocalSettings does not send a downloaded row back.
                                using (var insertCmd = new SQLiteCommand(insertQuery, con))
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

                                    // ID is not in the column list, so the table's own default
                                    // decides the new row's ID.
                                    await insertCmd.ExecuteNonQueryAsync();
                                }
                            }
                            else
                            {
                                // UPDATE
                                string updateQuery = @"UPDATE settings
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

                                // Every column is set from the server copy, HotelID included, and
                                // PendingUpload is forced to 0.
                                using (var updateCmd = new SQLiteCommand(updateQuery, con))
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
                                    // SyncID is bound only for the WHERE clause; it is not among
                                    // the columns being set.
                                    updateCmd.Parameters.AddWithValue("@SyncID", row.SyncID);

                                    // Runs even when nothing differs, so every downloaded row is
                                    // rewritten on each call.
                                    await updateCmd.ExecuteNonQueryAsync();
                                }
                            }
                        }
                    }
                }
            }
        }

    }
}
