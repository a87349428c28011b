// Stand-in for SQL Server (instance localhost\SQLEXPRESS, database fc): answers the SQL Server Browser lookup
// (MC-SQLR) and speaks the TDS protocol (MS-TDS) that Mono's System.Data.SqlClient uses, running the statements in SQLite.
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace SqlServer
{
    class Program
    {
        static string database;
        static int port;
        static readonly byte[] collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        static void Main(string[] args)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            database = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(dir, "fc.db"));
            bool fresh = !File.Exists(database);
            using (SQLiteConnection c = Open())
            {
                if (fresh)
                {
                    new SQLiteCommand(File.ReadAllText(Path.Combine(dir, "fc_schema.sql")), c).ExecuteNonQuery();
                }
            }
            // Binds loopback only, on a port the OS picks; clients find it through the browser
            // reply rather than a fixed port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            try
            {
                TcpListener six = new TcpListener(IPAddress.IPv6Loopback, port);
                six.Start();
                new Thread(() => Accept(six)) { IsBackground = true }.Start();
            }
            catch (SocketException)
            {
            }
            UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 1434));
            new Thread(() => Browser(udp)) { IsBackground = true }.Start();
            Console.WriteLine("SQLEXPRESS listening on 127.0.0.1:" + port + " (browser on UDP 1434), data in " + database);
            Accept(listener);
        }

        static SQLiteConnection Open()
        {
            SQLiteConnection c = new SQLiteConnection("Data Source=" + database);
            c.Open();
            return c;
        }

        static void Accept(TcpListener listener)
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        // MC-SQLR: CLNT_UCAST_INST (0x04, instance name) is answered with SVR_RESP (0x05, length, text).
        static void Browser(UdpClient udp)
        {
            while (true)
            {
                IPEndPoint from = null;
                byte[] q = udp.Receive(ref from);
                string name = Encoding.ASCII.GetString(q, 1, q.Length - 1).TrimEnd('\0');
                // Only a unicast lookup for SQLEXPRESS is answered; other request kinds, including
                // instance enumeration, get no reply, whereas SQL Server Browser answers them.
                if (q[0] != 4 || !name.Equals("SQLEXPRESS", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                byte[] text = Encoding.ASCII.GetBytes("ServerName;" + Dns.GetHostName() + ";InstanceName;SQLEXPRESS;IsClustered;No;Version;15.0.2000.5;tcp;" + port + ";;");
                byte[] r = new byte[3 + text.Length];
                r[0] = 5;
                r[1] = (byte)text.Length;
                r[2] = (byte)(text.Length >> 8);
                text.CopyTo(r, 3);
                udp.Send(r, r.Length, from);
            }
        }

        static void Serve(TcpClient client)
        {
            using (client)
            using (SQLiteConnection db = Open())
            {
                Stream s = client.GetStream();
                long tx = 0;
                try
                {
                    while (true)
                    {
                        int status;
                        byte type;
                        BinaryReader r = ReadMessage(s, out type, out status);
                        MemoryStream o = new MemoryStream();
                        BinaryWriter w = new BinaryWriter(o, Encoding.Unicode);
                        if ((status & 0x08) != 0 && tx != 0)
                        {
                            Exec(db, "ROLLBACK");
                            tx = 0;
                        }
                        if (type == 0x12)
                        {
                            // PRELOGIN: VERSION and ENCRYPTION (2 = not supported), then the terminator.
                            w.Write(new byte[] { 0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 15, 0, 0x07, 0xD0, 0, 0, 2 });
                        }
                        else if (type == 0x10)
                        {
                            // Login reads only the TDS version: user, password and requested
                            // database are ignored, so any login succeeds and every session is in
                            // fc.
                            r.ReadInt32();
                            byte[] version = r.ReadBytes(4);
                            Array.Reverse(version);
                            EnvChange(w, 1, "fc", "master");
                            w.Write((byte)0xE3);
                            w.Write((ushort)(3 + collation.Length));
                            w.Write((byte)7);
                            w.Write((byte)collation.Length);
                            w.Write(collation);
                            w.Write((byte)0);
                            EnvChange(w, 4, "4096", "4096");
                            byte[] name = Encoding.Unicode.GetBytes("SQL Server");
                            w.Write((byte)0xAD);
                            w.Write((ushort)(1 + 4 + 1 + name.Length + 4));
                            w.Write((byte)1);
                            w.Write(version);
                            w.Write((byte)(name.Length / 2));
                            w.Write(name);
                            w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
                            Done(w, 0xFD, 0, 0, 0);
                        }
                        else if (type == 0x01)
                        {
                            r.ReadBytes(r.ReadInt32() - 4);
                            string sql = Encoding.Unicode.GetString(r.ReadBytes((int)(r.BaseStream.Length - r.BaseStream.Position)));
                            Run(db, w, sql, new Dictionary<string, object>(), false);
                        }
                        else if (type == 0x03)
                        {
                            r.ReadBytes(r.ReadInt32() - 4);
                            ushort k = r.ReadUInt16();
                            ushort proc = k == 0xFFFF ? r.ReadUInt16() : (ushort)0;
                            r.ReadBytes(k == 0xFFFF ? 2 : k * 2 + 2);
                            List<KeyValuePair<string, object>> ps = new List<KeyValuePair<string, object>>();
                            while (r.BaseStream.Position < r.BaseStream.Length)
                            {
                                string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
                                // The status flags are skipped, so output parameters are treated
                                // as inputs and never returned.
                                r.ReadByte();
                                ps.Add(new KeyValuePair<string, object>(name.ToLowerInvariant(), ReadValue(r)));
                            }
                            Dictionary<string, object> bind = new Dictionary<string, object>();
                            // The first two RPC parameters, the statement and its parameter
                            // declarations, are not bound; the rest bind by lower-cased name.
                            for (int i = 2; i < ps.Count; i++)
                            {
                                bind[ps[i].Key] = ps[i].Value;
                            }
                            if (proc != 10)
                            {
                                Error(w, "Only sp_executesql is served here.", 0xFE);
                            }
                            else
                            {
                                Run(db, w, (string)ps[0].Value, bind, true);
                            }
                        }
                        else if (type == 0x0E)
                        {
                            // Transaction manager request: 5 begin, 7 commit, 8 rollback.
                            r.ReadBytes(r.ReadInt32() - 4);
                            // Only the request type is read; isolation level and transaction names
                            // are ignored, and begin is a plain SQLite BEGIN.
                            ushort request = r.ReadUInt16();
                            w.Write((byte)0xE3);
                            w.Write((ushort)11);
                            if (request == 5)
                            {
                                Exec(db, "BEGIN");
                                tx = DateTime.Now.Ticks;
                                w.Write((byte)8);
                                w.Write((byte)8);
                                w.Write(tx);
                                w.Write((byte)0);
                            }
                            else
                            {
                                Exec(db, request == 7 ? "COMMIT" : "ROLLBACK");
                                w.Write((byte)(request == 7 ? 9 : 10));
                                w.Write((byte)0);
                                w.Write((byte)8);
                                w.Write(tx);
                                tx = 0;
                            }
                            Done(w, 0xFD, 0, 0, 0);
                        }
                        else if (type == 0x06)
                        {
                            // Attention is acknowledged at once; each request runs to completion
                            // before the next message is read, so there is never a running
                            // statement to cancel.
                            Done(w, 0xFD, 0x20, 0, 0);
                        }
                        else
                        {
                            return;
                        }
                        w.Flush();
                        Send(s, o.ToArray());
                    }
                }
                catch (Exception e)
                {
                    // Closing the SQLite connection rolls back a transaction left open.
                    if (!(e is IOException))
                    {
                        Console.WriteLine("connection dropped: " + e.Message);
                    }
                }
            }
        }

        static BinaryReader ReadMessage(Stream s, out byte type, out int status)
        {
            MemoryStream m = new MemoryStream();
            byte[] h = new byte[8];
            type = 0;
            status = -1;
            while (true)
            {
                Fill(s, h);
                type = h[0];
                if (status < 0)
                {
                    status = h[1];
                }
                byte[] body = new byte[(h[2] << 8 | h[3]) - 8];
                Fill(s, body);
                m.Write(body, 0, body.Length);
                if ((h[1] & 1) != 0)
                {
                    m.Position = 0;
                    return new BinaryReader(m, Encoding.Unicode);
                }
            }
        }

        static void Fill(Stream s, byte[] b)
        {
            for (int n = 0, k; n < b.Length; n += k)
            {
                if ((k = s.Read(b, n, b.Length - n)) == 0)
                {
                    throw new EndOfStreamException();
                }
            }
        }

        static void Send(Stream s, byte[] data)
        {
            int at = 0;
            byte id = 1;
            do
            {
                // Packets are always 4096 bytes at most, the size announced at login, whatever
                // packet size the client asked for.
                int n = Math.Min(4096 - 8, data.Length - at);
                byte[] p = new byte[8 + n];
                p[0] = 4;
                p[1] = (byte)(at + n == data.Length ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8);
                p[3] = (byte)(n + 8);
                p[6] = id++;
                Array.Copy(data, at, p, 8, n);
                s.Write(p, 0, p.Length);
                at += n;
            }
            while (at < data.Length);
        }

        static void Exec(SQLiteConnection db, string sql)
        {
            new SQLiteCommand(sql, db).ExecuteNonQuery();
        }

        static void EnvChange(BinaryWriter w, byte type, string now, string old)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(3 + 2 * (now.Length + old.Length)));
            w.Write(type);
            w.Write((byte)now.Length);
            w.Write(Encoding.Unicode.GetBytes(now));
            w.Write((byte)old.Length);
            w.Write(Encoding.Unicode.GetBytes(old));
        }

        static void Done(BinaryWriter w, byte token, ushort status, ushort command, long count)
        {
            w.Write(token);
            w.Write(status);
            w.Write(command);
            w.Write(count);
        }

        static void Error(BinaryWriter w, string message, byte token)
        {
            byte[] text = Encoding.Unicode.GetBytes(message);
            byte[] server = Encoding.Unicode.GetBytes("SQLEXPRESS");
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + text.Length + 1 + server.Length + 1 + 4));
            w.Write(50000);
            w.Write((byte)1);
            w.Write((byte)16);
            w.Write((ushort)(text.Length / 2));
            w.Write(text);
            w.Write((byte)(server.Length / 2));
            w.Write(server);
            w.Write((byte)0);
            w.Write(1);
            Done(w, token, 2, 0, 0);
        }

        // Translates the T-SQL forms the callers use: [fc].[dbo].[t] names, TOP n, CONVERT(datetime, x, 103) on
        // dd-MM-yyyy text; parameter names are matched without regard to case, as SQL Server does.
        static string Translate(string sql)
        {
            sql = Regex.Replace(sql, @"\[fc\]\.\[dbo\]\.\[(\w+)\]", "$1", RegexOptions.IgnoreCase);
            // The result is yyyyMMdd text, not a datetime: a value written dd-MM-yyyy comes out
            // year first, then month, then day.
            sql = Regex.Replace(sql, @"CONVERT\s*\(\s*datetime\s*,\s*(@?\w+)\s*,\s*103\s*\)", "(substr($1,7,4)||substr($1,4,2)||substr($1,1,2))", RegexOptions.IgnoreCase);
            Match top = Regex.Match(sql, @"\bTOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
            if (top.Success)
            {
                // For example SELECT TOP 5 a FROM t becomes SELECT a FROM t LIMIT 5;.
                sql = sql.Remove(top.Index, top.Length).Trim().TrimEnd(';') + " LIMIT " + top.Groups[1].Value + ";";
            }
            return Regex.Replace(sql, @"@\w+", m => m.Value.ToLowerInvariant());
        }

        static void Run(SQLiteConnection db, BinaryWriter w, string sql, Dictionary<string, object> bind, bool rpc)
        {
            byte done = rpc ? (byte)0xFF : (byte)0xFD;
            long start = w.BaseStream.Position;
            try
            {
                // Statements run in SQLite, so anything Translate leaves untouched must already be
                // valid SQLite.
                SQLiteCommand cmd = new SQLiteCommand(Translate(sql), db);
                foreach (KeyValuePair<string, object> p in bind)
                {
                    cmd.Parameters.AddWithValue(p.Key, p.Value);
                }
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    do
                    {
                        if (reader.FieldCount > 0)
                        {
                            Rows(w, reader, done);
                        }
                    }
                    while (reader.NextResult());
                    if (reader.RecordsAffected >= 0)
                    {
                        Done(w, done, 0x11, 0, reader.RecordsAffected);
                    }
                }
                if (rpc)
                {
                    // The return status is always 0 and no output parameter values follow, unlike
                    // sp_executesql on SQL Server.
                    w.Write((byte)0x79);
                    w.Write(0);
                    Done(w, 0xFE, 0, 0, 0);
                }
                else
                {
                    Done(w, 0xFD, 0, 0, 0);
                }
            }
            catch (Exception e)
            {
                w.Flush();
                w.BaseStream.SetLength(start);
                string message = e.Message.Replace('\n', ' ');
                Console.WriteLine("error: " + message + " in: " + sql);
                Error(w, message, rpc ? (byte)0xFE : (byte)0xFD);
            }
        }

        // COLMETADATA and ROW tokens: integer columns as int, real ones as float, blobs as varbinary(max), the rest as nvarchar(max).
        static void Rows(BinaryWriter w, SQLiteDataReader reader, byte done)
        {
            int n = reader.FieldCount;
            List<object[]> rows = new List<object[]>();
            while (reader.Read())
            {
                object[] row = new object[n];
                reader.GetValues(row);
                rows.Add(row);
            }
            char[] kinds = new char[n];
            w.Write((byte)0x81);
            w.Write((ushort)n);
            for (int i = 0; i < n; i++)
            {
                string decl = (reader.GetDataTypeName(i) ?? "").ToUpperInvariant();
                object first = rows.Find(x => !(x[i] is DBNull))?[i];
                // Types come from SQLite's declared type or, failing that, the first non-null
                // value, so a DATETIME column reaches the client as nvarchar text rather than
                // datetime.
                kinds[i] = decl.Contains("CHAR") || decl.Contains("TEXT") ? 's'
                    : decl.Contains("BIN") || decl.Contains("BLOB") || first is byte[] ? 'b'
                    : decl.Contains("INT") || first is long || first is int ? 'i'
                    : decl.Contains("FLOAT") || decl.Contains("REAL") || decl.Contains("DOUB") || first is double ? 'f' : 's';
                w.Write(0);
                w.Write((ushort)1);
                switch (kinds[i])
                {
                    case 'i':
                        w.Write(new byte[] { 0x26, 4 });
                        break;
                    case 'f':
                        w.Write(new byte[] { 0x6D, 8 });
                        break;
                    case 'b':
                        w.Write(new byte[] { 0xA5, 0xFF, 0xFF });
                        break;
                    default:
                        w.Write(new byte[] { 0xE7, 0xFF, 0xFF });
                        w.Write(collation);
                        break;
                }
                // Expression columns such as COUNT(*) go out unnamed, as SQL Server sends no name
                // for an unaliased expression.
                string name = reader.GetName(i).Contains("(") ? "" : reader.GetName(i);
                w.Write((byte)name.Length);
                w.Write(Encoding.Unicode.GetBytes(name));
            }
            foreach (object[] row in rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < n; i++)
                {
                    object v = row[i];
                    if (kinds[i] == 'i' || kinds[i] == 'f')
                    {
                        w.Write((byte)(v is DBNull ? 0 : kinds[i] == 'i' ? 4 : 8));
                        if (!(v is DBNull))
                        {
                            if (kinds[i] == 'i')
                            {
                                w.Write(Convert.ToInt32(v, CultureInfo.InvariantCulture));
                            }
                            else
                            {
                                w.Write(Convert.ToDouble(v, CultureInfo.InvariantCulture));
                            }
                        }
                    }
                    else if (v is DBNull)
                    {
                        w.Write(-1L);
                    }
                    else
                    {
                        byte[] b = kinds[i] == 'b' ? (byte[])v : Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                        w.Write((long)b.Length);
                        if (b.Length > 0)
                        {
                            w.Write(b.Length);
                            w.Write(b);
                        }
                        w.Write(0);
                    }
                }
            }
            Done(w, done, 0x11, 0xC1, rows.Count);
        }

        // A parameter's TYPE_INFO and value: the types SqlClient sends for string, int, long, double, decimal, DateTime, bool, byte[].
        static object ReadValue(BinaryReader r)
        {
            byte t = r.ReadByte();
            if (t == 0xE7 || t == 0xEF || t == 0xA5 || t == 0xAD)
            {
                bool max = r.ReadUInt16() == 0xFFFF;
                if (t == 0xE7 || t == 0xEF)
                {
                    r.ReadBytes(5);
                }
                byte[] b;
                if (max)
                {
                    if (r.ReadUInt64() == ulong.MaxValue)
                    {
                        return DBNull.Value;
                    }
                    MemoryStream m = new MemoryStream();
                    for (int k; (k = r.ReadInt32()) > 0; )
                    {
                        m.Write(r.ReadBytes(k), 0, k);
                    }
                    b = m.ToArray();
                }
                else
                {
                    ushort k = r.ReadUInt16();
                    if (k == 0xFFFF)
                    {
                        return DBNull.Value;
                    }
                    b = r.ReadBytes(k);
                }
                return t == 0xA5 || t == 0xAD ? (object)b : Encoding.Unicode.GetString(b);
            }
            r.ReadByte();
            byte scale = 0;
            if (t == 0x6A || t == 0x6C)
            {
                r.ReadByte();
                scale = r.ReadByte();
            }
            int len = r.ReadByte();
            if (len == 0)
            {
                return DBNull.Value;
            }
            byte[] v = r.ReadBytes(len);
            switch (t)
            {
                case 0x26:
                    return len == 1 ? v[0] : len == 2 ? BitConverter.ToInt16(v, 0) : len == 4 ? BitConverter.ToInt32(v, 0) : (object)BitConverter.ToInt64(v, 0);
                case 0x68:
                    return v[0] != 0;
                case 0x6D:
                    return len == 4 ? BitConverter.ToSingle(v, 0) : BitConverter.ToDouble(v, 0);
                case 0x6F:
                    return len == 4
                        ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(v, 0)).AddMinutes(BitConverter.ToUInt16(v, 2))
                        : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(v, 0)).AddMilliseconds(BitConverter.ToUInt32(v, 4) * 10 / 3.0);
                case 0x6A:
                case 0x6C:
                    byte[] m = new byte[12];
                    Array.Copy(v, 1, m, 0, Math.Min(12, len - 1));
                    return new decimal(BitConverter.ToInt32(m, 0), BitConverter.ToInt32(m, 4), BitConverter.ToInt32(m, 8), v[0] == 0, scale);
                default:
                    // This throws outside Run's handler, so an unlisted parameter type drops the
                    // connection instead of returning an error.
                    throw new NotSupportedException("TDS type 0x" + t.ToString("X2"));
            }
        }
    }
}
