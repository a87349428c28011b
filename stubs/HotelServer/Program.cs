// Stand-in for the hotel's sync/OTP server (203.0.113.10), the 2factor.in SMS API and the www.google.com check.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace HotelServer
{
    internal static class Program
    {
        static string storePath;
        static string smsPath;
        static JObject store;
        static JObject hotels;

        // Usage: HotelServer.exe [port (default 5080)] [data folder (default: current folder)]
        static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : "5080";
            string dataDir = args.Length > 1 ? args[1] : ".";
            Directory.CreateDirectory(dataDir);
            storePath = Path.Combine(dataDir, "store.json");
            smsPath = Path.Combine(dataDir, "sms.txt");
            store = File.Exists(storePath) ? JObject.Parse(File.ReadAllText(storePath)) : new JObject();
            hotels = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "hotels.json")));

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Listening on http://127.0.0.1:" + port + "/, data in " + Path.GetFullPath(dataDir));
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                int status = 200;
                string body;
                try
                {
                    body = Handle(ctx.Request, ref status);
                }
                catch (Exception ex)
                {
                    status = 500;
                    body = ex.Message;
                }
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = body.StartsWith("{") || body.StartsWith("[") ? "application/json" : "text/plain";
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        static string Handle(HttpListenerRequest req, ref int status)
        {
            string path = req.Url.AbsolutePath;
            string[] parts = path.Trim('/').Split('/');
            string hotelID = req.QueryString["hotelID"];

            // Network check: any answer counts.
            if (path == "/")
            {
                return "OK";
            }

            // 2factor.in: GET /API/V1/{apikey}/SMS/{number}/{otp}
            if (parts.Length == 6 && parts[0] == "API" && parts[1] == "V1" && parts[3] == "SMS")
            {
                if (!hotels.Properties().Any(h => (string)h.Value["apikey"] == parts[2]))
                {
                    status = 400;
                    return "{\"Status\":\"Error\",\"Details\":\"Invalid API Key\"}";
                }
                string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " SMS to " + parts[4] + ": OTP " + parts[5];
                File.AppendAllText(smsPath, line + Environment.NewLine);
                Console.WriteLine(line);
                return new JObject { ["Status"] = "Success", ["Details"] = Guid.NewGuid().ToString() }.ToString();
            }

            if (path.Equals("/api/otpai", StringComparison.OrdinalIgnoreCase))
            {
                JToken hotel = hotelID == null ? null : hotels[hotelID];
                if (hotel == null)
                {
                    return "{\"status\":\"error\",\"message\":\"unknown hotel\"}";
                }
                return new JObject { ["status"] = "success", ["apikey"] = hotel["apikey"], ["contact"] = hotel["contact"] }.ToString();
            }

            if (parts.Length == 3 && parts[0].Equals("api", StringComparison.OrdinalIgnoreCase)
                && parts[1].Equals("sync", StringComparison.OrdinalIgnoreCase))
            {
                string name = parts[2].ToLowerInvariant();
                if (req.HttpMethod == "POST" && name.EndsWith("upload"))
                {
                    // settingupload -> "setting", yavsettupload -> "yavsett", ...
                    string table = name.Substring(0, name.Length - "upload".Length);
                    JArray rows;
                    using (var reader = new StreamReader(req.InputStream, Encoding.UTF8))
                    {
                        rows = JArray.Parse(reader.ReadToEnd());
                    }
                    JArray stored = (JArray)(store[table] ?? (store[table] = new JArray()));
                    // A row replaces the stored rows of the same hotel and SyncID.
                    var keys = rows.Select(Key).ToList();
                    foreach (JToken old in stored.Where(r => keys.Contains(Key(r))).ToList())
                    {
                        old.Remove();
                    }
                    foreach (JToken row in rows)
                    {
                        stored.Add(row);
                    }
                    File.WriteAllText(storePath, store.ToString());
                    Console.WriteLine(parts[2] + ": " + rows.Count + " row(s) stored");
                    return "SUCCESS";
                }
                if (req.HttpMethod == "GET" && name.EndsWith("download"))
                {
                    // settingsdownload -> "setting", yavsettdownload -> "yavsett"
                    string table = name.Substring(0, name.Length - "download".Length).TrimEnd('s');
                    var rows = ((JArray)store[table] ?? new JArray()).Where(r => (string)r["HotelID"] == hotelID);
                    return new JArray(rows).ToString();
                }
            }
            status = 404;
            return "Not found";
        }

        static string Key(JToken row)
        {
            return (string)row["HotelID"] + "|" + (string)row["SyncID"];
        }
    }
}
