using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;

namespace valtanix
{
    /// <summary>
    /// Holds no connection between calls: each InitializeDatabase run opens its own connection,
    /// uses it for every step, and disposes it at the end of the using block.
    /// </summary>
    public class DatabaseHelper
    {
        /// <summary>
        /// Machine-wide folder under CommonApplicationData rather than a per-user folder, so every
        /// Windows account on the PC reads and writes the same database file. Creating the folder
        /// or file there needs write rights to that location, and a failure here goes to the catch
        /// block like any other error.
        /// </summary>
        private static readonly string dbFolder =
            Path.Combine(
                Environment.GetFolderPath(
                    Environment.SpecialFolder.CommonApplicationData),
                "SysCache",
                "Runtime");

        /// <summary>
        /// The path is computed once when the class is first used, from the static readonly
        /// dbFolder, so dbPath keeps the same value for the life of the process.
        /// </summary>
        private static readonly string dbPath =
            Path.Combine(dbFolder, "8fd32a19.dat");

        public static string conStr =
            $"Data Source={dbPath};" +
            "Version=3;" +
            "Journal Mode=WAL;" +
            "Synchronous=Normal;" +
            "Busy Timeout=5000;" +
            "Cache Size=-20000;";

        /// <summary>
        /// Can run on every start. Tables and indexes are created only when absent and columns only
        /// added when missing. The repairs only touch NULL or blank values, and seed rows go only
        /// into empty tables, so repeated calls do not duplicate data. hotelID, hotelname and
        /// adress are read only when type is exactly "on", to seed the settings and yavsett rows.
        /// </summary>
        public static void InitializeDatabase(
            string hotelID,
            string type,
            string hotelname,
            string adress)
        {
            // The try spans folder creation through optimize. An exception from any step stops the
            // remaining steps and is shown to the user instead of being rethrown, so the caller
            // gets no signal that initialization failed.
            try
            {
                // CreateDirectory also creates the missing SysCache parent, and it does nothing
                // when the path already exists.
                if (!Directory.Exists(dbFolder))
                    Directory.CreateDirectory(dbFolder);

                // CreateFile writes an empty file. SQLite treats a zero-length file as a new,
                // empty database on first open, so every table below takes the CREATE branch on a
                // fresh install.
                if (!File.Exists(dbPath))
                    SQLiteConnection.CreateFile(dbPath);

                using (SQLiteConnection con = new SQLiteConnection(conStr))
                {
                    con.Open();
                    // Runs before BeginTransaction because SQLite refuses to switch the journal
                    // mode to WAL while a transaction is open on the connection.
                    ConfigureSQLite(con);

                    // Every CreateOrUpdateTable, CreateIndex and repair command below receives
                    // this transaction. If any statement throws, Commit is never reached and
                    // disposing the uncommitted transaction rolls the whole schema step back, so
                    // the file is never left with a half-migrated set of tables.
                    using (SQLiteTransaction transaction = con.BeginTransaction())
                    {
                        // SQLite accepts VARCHAR(n) and DECIMAL(p,s) but only derives affinity
                        // from them (TEXT and NUMERIC) and enforces neither length nor precision.
                        // A 600-character items value is stored whole, and 1.23456 in opst is not
                        // rounded to three places.
                        CreateOrUpdateTable(con, "adjust", new Dictionary<string, string>
                    {
                        { "dates", "VARCHAR(50)" },
                        { "items", "VARCHAR(500)" },
                        { "opst", "DECIMAL(18,3)" },
                        { "opvale", "DECIMAL(18,2)" },
                        { "adst", "DECIMAL(18,3)" },
                        { "advale", "DECIMAL(18,2)" },
                        { "ids", "INT" },
                        { "typesa", "VARCHAR(50)" },
                        { "inv", "INT" },
                        { "timesa", "VARCHAR(500)" },
                        { "updates", "VARCHAR(50)" },
                        { "uptimes", "VARCHAR(50)" }
                    }, transaction);

                        // passwords has INTEGER affinity, so a numeric-looking string written here
                        // is converted to an integer, while non-numeric text stays text.
                        CreateOrUpdateTable(con, "usr", new Dictionary<string, string>
                    {
                        { "UserName", "TEXT" },
                        { "passwords", "INTEGER" }
                    }, transaction);

                        // The same twelve column names as adjust, but declared with SQLite's
                        // native TEXT/INTEGER/REAL types, so numeric columns here use REAL
                        // affinity instead of NUMERIC.
                        CreateOrUpdateTable(con, "adjuststoreitem", new Dictionary<string, string>
                    {
                        { "dates", "TEXT" },
                        { "items", "TEXT" },
                        { "opst", "REAL" },
                        { "opvale", "REAL" },
                        { "adst", "REAL" },
                        { "advale", "REAL" },
                        { "ids", "INTEGER" },
                        { "typesa", "TEXT" },
                        { "inv", "INTEGER" },
                        { "timesa", "TEXT" },
                        { "updates", "TEXT" },
                        { "uptimes", "TEXT" }
                    }, transaction);

                        // Same two-column shape as usr. InitializeDefaultData seeds it on its own
                        // count check, so one table can be reseeded while the other keeps its
                        // rows.
                        CreateOrUpdateTable(con, "admin", new Dictionary<string, string>
                    {
                        { "UserName", "TEXT" },
                        { "passwords", "INTEGER" }
                    }, transaction);

                        // A single-column table. InitializeDefaultData inserts one row holding
                        // "off" when it is empty.
                        CreateOrUpdateTable(con, "adminsettings", new Dictionary<string, string>
                    {
                        { "AllowZeroStockBilling", "TEXT" }
                    }, transaction);

                        // ID is declared INTEGER PRIMARY KEY, so it aliases the rowid. Omitting it
                        // or inserting NULL assigns one more than the current largest ID. Without
                        // AUTOINCREMENT, the ID of a deleted last row can be handed out again.
                        CreateOrUpdateTable(con, "advance", new Dictionary<string, string>
                    {
                        { "ID", "INTEGER PRIMARY KEY" },
                        { "Namesa", "TEXT" },
                        { "amounts", "REAL" },
                        { "dates", "TEXT" }
                    }, transaction);

                        // Every column, including dates and times, is TEXT, so any ORDER BY or
                        // range filter on them compares strings rather than calendar values.
                        CreateOrUpdateTable(con, "attend", new Dictionary<string, string>
                    {
                        { "dates", "TEXT" },
                        { "staff", "TEXT" },
                        { "atten", "TEXT" },
                        { "shift", "TEXT" },
                        { "typesa", "TEXT" },
                        { "times", "TEXT" }
                    }, transaction);

                        // A one-column table. No default row is inserted for it in
                        // InitializeDefaultData.
                        CreateOrUpdateTable(con, "autodayend", new Dictionary<string, string>
                    {
                        { "datesa", "TEXT" }
                    }, transaction);

                        // tt is INTEGER PRIMARY KEY even though it sits in the middle of the list,
                        // so it is the rowid alias and gets an automatic value when left out. The
                        // column really is named cusotmer, so queries must use that spelling.
                        CreateOrUpdateTable(con, "bills", new Dictionary<string, string>
                    {
                        { "Dates", "TEXT" },
                        { "billno", "TEXT" },
                        { "amount", "REAL" },
                        { "disc", "REAL" },
                        { "total", "REAL" },
                        { "tt", "INTEGER PRIMARY KEY" },
                        { "rooms", "TEXT" },
                        { "paids", "TEXT" },
                        { "pad", "TEXT" },
                        { "balas", "TEXT" },
                        { "cusotmer", "TEXT" },
                        { "cuids", "TEXT" },
                        { "updates", "TEXT" },
                        { "uptimes", "TEXT" },
                        { "delet", "TEXT" }
                    }, transaction);

                        // Same column list as bills, but tt here is plain INTEGER, so it is
                        // neither unique nor auto-assigned. Rows can carry any tt value, including
                        // one already present in bills.
                        CreateOrUpdateTable(con, "billolddata", new Dictionary<string, string>
                    {
                        { "Dates", "TEXT" },
                        { "billno", "TEXT" },
                        { "amount", "REAL" },
                        { "disc", "REAL" },
                        { "total", "REAL" },
                        { "tt", "INTEGER" },
                        { "rooms", "TEXT" },
                        { "paids", "TEXT" },
                        { "pad", "TEXT" },
                        { "balas", "TEXT" },
                        { "cusotmer", "TEXT" },
                        { "cuids", "TEXT" },
                        { "updates", "TEXT" },
                        { "uptimes", "TEXT" },
                        { "delet", "TEXT" }
                    }, transaction);

                        // The money columns are REAL, so sums over them follow floating-point
                        // rounding rather than fixed decimals.
                        CreateOrUpdateTable(con, "billwisroun", new Dictionary<string, string>
                    {
                        { "datesa", "TEXT" },
                        { "billno", "TEXT" },
                        { "amot", "REAL" },
                        { "toa", "REAL" },
                        { "roinc", "REAL" },
                        { "rodec", "REAL" }
                    }, transaction);

                        // The first table carrying the three sync columns. When the table is
                        // created fresh, each inserted row without a SyncID gets 16 random bytes
                        // rendered as 32 lowercase hex characters, and PendingUpload starts at 1.
                        CreateOrUpdateTable(con, "choice", new Dictionary<string, string>
                    {
                        { "ID", "INTEGER PRIMARY KEY" },
                        { "Nameas", "TEXT" },
                        { "SyncID", "TEXT DEFAULT (lower(hex(randomblob(16))))" },
                        { "HotelID", "INTEGER" },
                        { "PendingUpload", "INTEGER DEFAULT 1" }
                    }, transaction);

                        // Must come after the table step: each index names SyncID, HotelID and
                        // PendingUpload, and indexing a column the table lacks would throw and
                        // roll back the entire transaction.
                        CreateSyncIndexes(con, "choice", transaction);

                        // When SyncID was added to an existing table through CreateOrUpdateTable's
                        // ALTER path, it is plain TEXT with no default. Rows inserted later
                        // without a value then hold NULL. This backfill runs on every start and
                        // gives such rows, and rows with an empty string, a fresh random id, while
                        // rows that already have an id keep it.
                        using (SQLiteCommand repairCmd = new SQLiteCommand(
                            @"UPDATE choice
                          SET SyncID = lower(hex(randomblob(16)))
                          WHERE SyncID IS NULL
                             OR SyncID = '';

                          UPDATE choice
                          SET PendingUpload = 1
                          WHERE PendingUpload IS NULL;",
                            con,
                            transaction))
                        {
                            // Both UPDATE statements in the command text run in this one call,
                            // inside the schema transaction.
                            repairCmd.ExecuteNonQuery();
                        }

                        // All columns are TEXT, including inv, which other tables declare as
                        // INTEGER. Joins on inv compare under each column's own affinity.
                        CreateOrUpdateTable(con, "clientbill", new Dictionary<string, string>
                    {
                        { "inv", "TEXT" },
                        { "dates", "TEXT" },
                        { "printer", "TEXT" },
                        { "kotbill", "TEXT" },
                        { "kitchen", "TEXT" },
                        { "typk", "TEXT" },
                        { "dep", "TEXT" },
                        { "prebiltype", "TEXT" }
                    }, transaction);

                        // Carries the sync columns, so it also receives the four sync indexes and
                        // the startup backfill that follows.
                        CreateOrUpdateTable(con, "copytables", new Dictionary<string, string>
                    {
                        { "names", "TEXT" },
                        { "switc", "TEXT" },
                        { "invoice", "INTEGER" },
                        { "timesa", "TEXT" },
                        { "prebdvoid", "TEXT" },
                        { "date", "TEXT" },
                        { "SyncID", "TEXT DEFAULT (lower(hex(randomblob(16))))" },
                        { "HotelID", "INTEGER" },
                        { "PendingUpload", "INTEGER DEFAULT 1" }
                    }, transaction);

                        // Creates idx_copytables_syncid, idx_copytables_hotelid,
                        // idx_copytables_pendingupload and idx_copytables_hotel_pending if they
                        // are not already present.
                        CreateSyncIndexes(con, "copytables", transaction);

                        // The same NULL-or-empty SyncID and NULL PendingUpload repair as for
                        // choice, applied to copytables on every start.
                        using (SQLiteCommand repairCmd = new SQLiteCommand(
                            @"UPDATE copytables
                          SET SyncID = lower(hex(randomblob(16)))
                          WHERE SyncID IS NULL
                             OR SyncID = '';

                          UPDATE copytables
                          SET PendingUpload = 1
                          WHERE PendingUpload IS NULL;",
                            con,
                            transaction))
                        {
                            repairCmd.ExecuteNonQuery();
                        }

                        // Invoice is INTEGER here, while kotsbills and clientbill keep their
                        // invoice-like columns as INTEGER and TEXT respectively.
                        CreateOrUpdateTable(con, "cprint", new Dictionary<string, string>
                    {
                        { "Invoice", "INTEGER" },
                        { "kotp", "TEXT" },
                        { "pprint", "TEXT" },
                        { "datesa", "TEXT" },
                        { "type", "TEXT" }
                    }, transaction);

                        // A customer-style table with the sync columns. ID is the rowid alias, and
                        // balance is REAL.
                        CreateOrUpdateTable(con, "creditcu", new Dictionary<string, string>
                    {
                        { "ID", "INTEGER PRIMARY KEY" },
                        { "Nameas", "TEXT" },
                        { "adress", "TEXT" },
                        { "contact", "TEXT" },
                        { "balance", "REAL" },
                        { "jobid", "TEXT" },
                        { "design", "TEXT" },
                        { "updates", "TEXT" },
                        { "uptimes", "TEXT" },
                        { "delet", "TEXT" },
                        { "SyncID", "TEXT DEFAULT (lower(hex(randomblob(16))))" },
                        { "HotelID", "INTEGER" },
                        { "PendingUpload", "INTEGER DEFAULT 1" }
                    }, transaction);

                        // Placed after CreateOrUpdateTable for the same reason as for choice:
                        // every index column must exist first.
                        CreateSyncIndexes(con, "creditcu", transaction);

                        // Startup repair for creditcu, identical in effect to the choice repair.
                        // Blank or NULL SyncIDs get new random values, and NULL PendingUpload
                        // becomes 1.
                        using (SQLiteCommand repairCmd = new SQLiteCommand(
                            @"UPDATE creditcu
                          SET SyncID = lower(hex(randomblob(16)))
                          WHERE SyncID IS NULL
                             OR SyncID = '';

                          UPDATE creditcu
                          SET PendingUpload = 1
                          WHERE PendingUpload IS NULL;",
                            con,
                            transaction))
                        {
                            repairCmd.ExecuteNonQuery();
                        }

                        // ID aliases the rowid. Phone and visited are TEXT, so phone numbers keep
                        // leading zeros and plus signs.
                        CreateOrUpdateTable(con, "customer", new Dictionary<string, string>
                    {
                        { "ID", "INTEGER PRIMARY KEY" },
                        { "Namea", "TEXT" },
                        { "Phone", "TEXT" },
                        { "visited", "TEXT" }
                    }, transaction);

                        // AUTOINCREMENT on tt means a value is never reused, even after the
                        // highest row is deleted. The running counter is kept in SQLite's
                        // sqlite_sequence table. amount is TEXT, so numeric totals over it depend
                        // on conversion at query time.
                        CreateOrUpdateTable(con, "dayend", new Dictionary<string, string>
                    {
                        { "tt", "INTEGER PRIMARY KEY AUTOINCREMENT" },
                        { "datesa", "TEXT" },
                        { "typesa", "TEXT" },
                        { "namesa", "TEXT" },
                        { "amount", "TEXT" },
                        { "details", "TEXT" },
                        { "timesa", "TEXT" }
                    }, transaction);

                        // Carries the sync columns, but no backfill UPDATE follows for dep. NULL
                        // SyncIDs here are filled only at the moment CreateOrUpdateTable first
                        // adds the column.
                        CreateOrUpdateTable(con, "dep", new Dictionary<string, string>
                    {
                        { "ID", "INTEGER PRIMARY KEY" },
                        { "Nameas", "TEXT" },
                        { "updates", "TEXT" },
                        { "uptimes", "TEXT" },
                        { "delet", "TEXT" },
                        { "SyncID", "TEXT DEFAULT (lower(hex(randomblob(16))))" },
                        { "HotelID", "INTEGER" },
                        { "PendingUpload", "INTEGER DEFAULT 1" }
                    }, transaction);
                        // Creates the four sync indexes for dep inside the schema transaction.
                        CreateSyncIndexes(con, "dep", transaction);


                        // Same column set as dep, including the sync columns and the absence of a
                        // startup backfill.
                        CreateOrUpdateTable(con, "varition", new Dictionary<string, string>
                    {
                        { "ID", "INTEGER PRIMARY KEY" },
                        { "Nameas", "TEXT" },
                        { "updates", "TEXT" },
                        { "uptimes", "TEXT" },
                        { "delet", "TEXT" },
                        { "SyncID", "TEXT DEFAULT (lower(hex(randomblob(16))))" },
                        { "HotelID", "INTEGER" },
                        { "PendingUpload", "INTEGER DEFAULT 1" }
                    }, transaction);

                        // Creates the four sync indexes named idx_varition_*.
                        CreateSyncIndexes(con, "varition", transaction);

                        // ID is plain INTEGER, not a key, so duplicate or NULL IDs are accepted.
                        CreateOrUpdateTable(con, "depart", new Dictionary<string, string>
                    {
                        { "ID", "INTEGER" },
                        { "Nameas", "TEXT" }
                    }, transaction);

                        // Same two-column layout as depart, with ID again plain INTEGER and not
                        // unique.
                        CreateOrUpdateTable(con, "desig", new Dictionary<string, string>
                    {
                        { "ID", "INTEGER" },
                        { "Nameas", "TEXT" }
                    }, transaction);

                        // ID is plain INTEGER here, so it gets no automatic value and no
                        // uniqueness check.
                        CreateOrUpdateTable(con, "expen", new Dictionary<string, string>
                    {
                        { "ID", "INTEGER" },
                        { "Accounts", "TEXT" },
                        { "updates", "TEXT" },
                        { "uptimes", "TEXT" },
                        { "delet", "TEXT" }
                    }, transaction);

                        // ID is plain INTEGER, so rows rely on SyncID rather than ID for a per-row
                        // unique value.
                        CreateOrUpdateTable(con, "expenditure", new Dictionary<string, string>
                    {
                        { "ID", "INTEGER" },
                        { "Accounts", "TEXT" },
                        { "Names", "TEXT" },
                        { "amount", "REAL" },
                        { "dates", "TEXT" },
                        { "updates", "TEXT" },
                        { "uptimes", "TEXT" },
                        { "delet", "TEXT" },
                        { "SyncID", "TEXT DEFAULT (lower(hex(randomblob(16))))" },
                        { "HotelID", "INTEGER" },
                        { "PendingUpload", "INTEGER DEFAULT 1" }
                    }, transaction);
                        // Creates the sync indexes for expenditure once its columns are guaranteed
                        // to exist.
                        CreateSyncIndexes(con, "expenditure", transaction);


                        // Identical column list to expenditure, including the sync columns, so
                        // rows can be moved between the two tables column for column.
                        CreateOrUpdateTable(con, "expenditureolddata", new Dictionary<string, string>
                    {
                        { "ID", "INTEGER" },
                        { "Accounts", "TEXT" },
                        { "Names", "TEXT" },
                        { "amount", "REAL" },
                        { "dates", "TEXT" },
                        { "updates", "TEXT" },
                        { "uptimes", "TEXT" },
                        { "delet", "TEXT" },
                        { "SyncID", "TEXT DEFAULT (lower(hex(randomblob(16))))" },
                        { "HotelID", "INTEGER" },
                        { "PendingUpload", "INTEGER DEFAULT 1" }
                    }, transaction);

                        // Gives expenditureolddata its own sync indexes under distinct names,
                        // since index names must be unique across the whole database.
                        CreateSyncIndexes(con, "expenditureolddata", transaction);

                        // The money columns are REAL, and the date column datesa is TEXT.
                        CreateOrUpdateTable(con, "gstrep", new Dictionary<string, string>
                    {
                        { "datesa", "TEXT" },
                        { "billno", "TEXT" },
                        { "amount", "REAL" },
                        { "gst", "REAL" },
                        { "updates", "TEXT" },
                        { "uptimes", "TEXT" },
                        { "delet", "TEXT" }
                    }, transaction);

                        // A column-for-column copy of gstrep's layout.
                        CreateOrUpdateTable(con, "gstrepolddata", new Dictionary<string, string>
                    {
                        { "datesa", "TEXT" },
                        { "billno", "TEXT" },
                        { "amount", "REAL" },
                        { "gst", "REAL" },
                        { "updates", "TEXT" },
                        { "uptimes", "TEXT" },
                        { "delet", "TEXT" }
                    }, transaction);

                        // instock, outstock and purchase share the same 22 columns. tax and amount
                        // are TEXT while most other money columns are REAL, so SQL arithmetic on
                        // amount converts text at query time.
                        CreateOrUpdateTable(con, "instock", new Dictionary<string, string>
                    {
                        { "inv", "INTEGER" },
                        { "items", "TEXT" },
                        { "qty", "REAL" },
                        { "mrp", "REAL" },
                        { "rate", "REAL" },
                        { "tax", "TEXT" },
                        { "amount", "TEXT" },
                        { "discount", "REAL" },
                        { "gstamt", "REAL" },
                        { "total", "REAL" },
                        { "mode", "TEXT" },
                        { "dates", "TEXT" },
                        { "paid", "REAL" },
                        { "togst", "REAL" },
                        { "cgst", "REAL" },
                        { "sgst", "REAL" },
                        { "saved", "TEXT" },
                        { "balance", "REAL" },
                        { "billno", "TEXT" },
                        { "supplier", "TEXT" },
                        { "aftamt", "REAL" },
                        { "timesa", "TEXT" }
                    }, transaction);

                        // Same nine columns as outstockpurch and purch. purch spells the first one
                        // invoice, which SQLite treats as the same name because column names are
                        // case-insensitive.
                        CreateOrUpdateTable(con, "instockpurch", new Dictionary<string, string>
                    {
                        { "Invoice", "INTEGER" },
                        { "dates", "TEXT" },
                        { "supplier", "TEXT" },
                        { "total", "REAL" },
                        { "paid", "REAL" },
                        { "balance", "REAL" },
                        { "subtotal", "REAL" },
                        { "disc", "REAL" },
                        { "timesa", "TEXT" }
                    }, transaction);

                        // Same five columns as stockreport.
                        CreateOrUpdateTable(con, "instockreport", new Dictionary<string, string>
                    {
                        { "namesa", "TEXT" },
                        { "dates", "TEXT" },
                        { "oldsto", "REAL" },
                        { "prestoc", "REAL" },
                        { "total", "REAL" }
                    }, transaction);

                        // Two columns, with invs as INTEGER. No default row is seeded.
                        CreateOrUpdateTable(con, "inv", new Dictionary<string, string>
                    {
                        { "invs", "INTEGER" },
                        { "datesa", "TEXT" }
                    }, transaction);

                        // ID aliases the rowid. kioskonoff has a constant default, and SQLite
                        // allows that even through ADD COLUMN: if the column is added to an
                        // existing table, old rows read back 'on'. tabordervarition has no
                        // default, so it stays NULL until set.
                        CreateOrUpdateTable(con, "items", new Dictionary<string, string>
                    {
                        { "ID", "INTEGER PRIMARY KEY" },
                        { "Nameas", "TEXT" },
                        { "takeaway", "TEXT" },
                        { "dineio", "TEXT" },
                        { "pickup", "TEXT" },
                        { "swiggy", "TEXT" },
                        { "zomato", "TEXT" },
                        { "tax", "TEXT" },
                        { "deprtment", "TEXT" },
                        { "kitchen", "TEXT" },
                        { "ac", "TEXT" },
                        { "typek", "TEXT" },
                        { "room", "TEXT" },
                        { "stocks", "REAL" },
                        { "remind", "TEXT" },
                        { "dietary", "TEXT" },
                        { "variation", "TEXT" },
                        { "updates", "TEXT" },
                        { "uptimes", "TEXT" },
                        { "delet", "TEXT" },
                        { "stockstatus", "TEXT" },
                        { "gsttype", "TEXT" },
                        { "minstock", "REAL" },
                        { "purchase", "REAL" },
                        { "margin", "REAL" },
                        { "nostocnobil", "TEXT" },
                        { "SyncID", "TEXT DEFAULT (lower(hex(randomblob(16))))" },
                        { "HotelID", "INTEGER" },
                        { "tabordervarition", "INTEGER" },
                        { "PendingUpload", "INTEGER DEFAULT 1" },
                        { "kioskonoff", "TEXT DEFAULT 'on'" }
                    }, transaction);

                        // Creates the sync indexes for items after every column, including the
                        // sync ones, has been ensured.
                        CreateSyncIndexes(con, "items", transaction);

                        // Rows where kioskonoff was explicitly set to NULL are reset to 'on' and
                        // also marked with PendingUpload = 1, so they are flagged along with other
                        // pending rows. Rows already holding any value are left alone.
                        using (SQLiteCommand repairCmd = new SQLiteCommand(@"
                          UPDATE items
                          SET kioskonoff = 'on',PendingUpload = 1
                          WHERE kioskonoff IS NULL;",
                            con,
                            transaction))
                        {
                            repairCmd.ExecuteNonQuery();
                        }

                        // tt auto-increments without reuse. The rate and quantity columns have
                        // INTEGER affinity, so a whole-number REAL like 40.0 is stored as 40,
                        // while 12.5 stays 12.5.
                        CreateOrUpdateTable(con, "itemwise", new Dictionary<string, string>
                    {
                        { "tt", "INTEGER PRIMARY KEY AUTOINCREMENT" },
                        { "Dates", "TEXT" },
                        { "particulars", "TEXT" },
                        { "takerate", "INTEGER" },
                        { "takeqty", "INTEGER" },
                        { "takeamt", "REAL" },
                        { "dinerate", "INTEGER" },
                        { "dineqty", "INTEGER" },
                        { "dineamt", "REAL" },
                        { "pickrate", "INTEGER" },
                        { "pickqty", "INTEGER" },
                        { "pickamt", "REAL" },
                        { "swigyrate", "INTEGER" },
                        { "swigyqty", "INTEGER" },
                        { "swigyamt", "REAL" },
                        { "zomrate", "INTEGER" },
                        { "zomqty", "INTEGER" },
                        { "zomamt", "REAL" },
                        { "dineacrate", "INTEGER" },
                        { "dineacqtys", "INTEGER" },
                        { "dineacamt", "REAL" }
                    }, transaction);

                        // qtys is INTEGER and the amounts are REAL, mirroring the rate/amount
                        // split in itemwise.
                        CreateOrUpdateTable(con, "itemwise2", new Dictionary<string, string>
                    {
                        { "datesa", "TEXT" },
                        { "items", "TEXT" },
                        { "qtys", "INTEGER" },
                        { "amounts", "REAL" },
                        { "gstamt", "REAL" },
                        { "updates", "TEXT" },
                        { "uptimes", "TEXT" },
                        { "delet", "TEXT" }
                    }, transaction);

                        // All five columns are TEXT, including the rate columns.
                        CreateOrUpdateTable(con, "itprint", new Dictionary<string, string>
                    {
                        { "dates", "TEXT" },
                        { "items", "TEXT" },
                        { "rates", "TEXT" },
                        { "another", "TEXT" },
                        { "rates1", "TEXT" }
                    }, transaction);

                        // ID aliases the rowid. InitializeDefaultData fills IDs 1 to 5 explicitly,
                        // so those five IDs are fixed on a fresh database.
                        CreateOrUpdateTable(con, "kit", new Dictionary<string, string>
                    {
                        { "ID", "INTEGER PRIMARY KEY" },
                        { "Nameas", "TEXT" },
                        { "printer", "TEXT" }
                    }, transaction);

                        // A single INTEGER column with no seed row, so the first read on a new
                        // database finds no rows.
                        CreateOrUpdateTable(con, "kotnum", new Dictionary<string, string>
                    {
                        { "kots", "INTEGER" }
                    }, transaction);

                        // qty and rate are TEXT here, unlike the REAL stock tables.
                        CreateOrUpdateTable(con, "kotsbills", new Dictionary<string, string>
                    {
                        { "inv", "INTEGER" },
                        { "datesa", "TEXT" },
                        { "dep", "TEXT" },
                        { "kit", "TEXT" },
                        { "server", "TEXT" },
                        { "kot", "TEXT" },
                        { "konumc", "TEXT" },
                        { "particulars", "TEXT" },
                        { "qty", "TEXT" },
                        { "rate", "TEXT" },
                        { "choices", "TEXT" },
                        { "tabID", "TEXT" },
                        { "tabName", "TEXT" }
                    }, transaction);

                        // Same thirteen columns as kotsbills.
                        CreateOrUpdateTable(con, "kotsbillsolddata", new Dictionary<string, string>
                    {
                        { "inv", "INTEGER" },
                        { "datesa", "TEXT" },
                        { "dep", "TEXT" },
                        { "kit", "TEXT" },
                        { "server", "TEXT" },
                        { "kot", "TEXT" },
                        { "konumc", "TEXT" },
                        { "particulars", "TEXT" },
                        { "qty", "TEXT" },
                        { "rate", "TEXT" },
                        { "choices", "TEXT" },
                        { "tabID", "TEXT" },
                        { "tabName", "TEXT" }
                    }, transaction);

                        // Carries the sync columns plus delet, with ID as the rowid alias.
                        CreateOrUpdateTable(con, "lobby", new Dictionary<string, string>
                    {
                        { "ID", "INTEGER PRIMARY KEY" },
                        { "Nameas", "TEXT" },
                        { "SyncID", "TEXT DEFAULT (lower(hex(randomblob(16))))" },
                        { "HotelID", "INTEGER" },
                        { "delet", "TEXT" },
                        { "PendingUpload", "INTEGER DEFAULT 1" }
                    }, transaction);

                        // Creates the four idx_lobby_* sync indexes.
                        CreateSyncIndexes(con, "lobby", transaction);

                        // amount has INTEGER affinity, so 250.0 is stored as 250 while 99.5 stays
                        // a REAL. tt auto-increments and is never reused.
                        CreateOrUpdateTable(con, "modes", new Dictionary<string, string>
                    {
                        { "dates", "TEXT" },
                        { "modeas", "TEXT" },
                        { "bills", "TEXT" },
                        { "amount", "INTEGER" },
                        { "tt", "INTEGER PRIMARY KEY AUTOINCREMENT" },
                        { "updates", "TEXT" },
                        { "uptimes", "TEXT" },
                        { "delet", "TEXT" }
                    }, transaction);

                        // Same columns as modes, but tt is plain INTEGER with no automatic value
                        // and no uniqueness.
                        CreateOrUpdateTable(con, "modesolddata", new Dictionary<string, string>
                    {
                        { "dates", "TEXT" },
                        { "modeas", "TEXT" },
                        { "bills", "TEXT" },
                        { "amount", "INTEGER" },
                        { "tt", "INTEGER" },
                        { "updates", "TEXT" },
                        { "uptimes", "TEXT" },
                        { "delet", "TEXT" }
                    }, transaction);

                        // Same 22-column layout as instock and purchase.
                        CreateOrUpdateTable(con, "outstock", new Dictionary<string, string>
                    {
                        { "inv", "INTEGER" },
                        { "items", "TEXT" },
                        { "qty", "REAL" },
                        { "mrp", "REAL" },
                        { "rate", "REAL" },
                        { "tax", "TEXT" },
                        { "amount", "TEXT" },
                        { "discount", "REAL" },
                        { "gstamt", "REAL" },
                        { "total", "REAL" },
                        { "mode", "TEXT" },
                        { "dates", "TEXT" },
                        { "paid", "REAL" },
                        { "togst", "REAL" },
                        { "cgst", "REAL" },
                        { "sgst", "REAL" },
                        { "saved", "TEXT" },
                        { "balance", "REAL" },
                        { "billno", "TEXT" },
                        { "supplier", "TEXT" },
                        { "aftamt", "REAL" },
                        { "timesa", "TEXT" }
                    }, transaction);

                        // Same column list as instockpurch.
                        CreateOrUpdateTable(con, "outstockpurch", new Dictionary<string, string>
                    {
                        { "Invoice", "INTEGER" },
                        { "dates", "TEXT" },
                        { "supplier", "TEXT" },
                        { "total", "REAL" },
                        { "paid", "REAL" },
                        { "balance", "REAL" },
                        { "subtotal", "REAL" },
                        { "disc", "REAL" },
                        { "timesa", "TEXT" }
                    }, transaction);

                        // invo is the rowid alias. total and balance are TEXT while paid is REAL,
                        // so totals mix conversions.
                        CreateOrUpdateTable(con, "paymentin", new Dictionary<string, string>
                    {
                        { "invo", "INTEGER PRIMARY KEY" },
                        { "customer", "TEXT" },
                        { "datesa", "TEXT" },
                        { "modes", "TEXT" },
                        { "notes", "TEXT" },
                        { "total", "TEXT" },
                        { "paid", "REAL" },
                        { "balance", "TEXT" },
                        { "ids", "TEXT" },
                        { "updates", "TEXT" },
                        { "uptimes", "TEXT" },
                        { "delet", "TEXT" },
                        { "SyncID", "TEXT DEFAULT (lower(hex(randomblob(16))))" },
                        { "HotelID", "INTEGER" },
                        { "PendingUpload", "INTEGER DEFAULT 1" }
                    }, transaction);

                        // Creates the sync indexes for paymentin.
                        CreateSyncIndexes(con, "paymentin", transaction);

                        // inv is plain INTEGER, and the salary and advance figures are REAL.
                        CreateOrUpdateTable(con, "payslip", new Dictionary<string, string>
                    {
                        { "inv", "INTEGER" },
                        { "staff", "TEXT" },
                        { "salary", "REAL" },
                        { "adva", "REAL" },
                        { "totsalary", "REAL" },
                        { "cutadv", "REAL" },
                        { "dates", "TEXT" },
                        { "months", "TEXT" },
                        { "typesa", "TEXT" }
                    }, transaction);

                        // Seeded with one row when empty.
                        CreateOrUpdateTable(con, "loginuser", new Dictionary<string, string>
                    {
                        { "user", "TEXT" },
                        { "typesa", "TEXT" }
                    }, transaction);

                        // A one-column text table. No default row is inserted here.
                        CreateOrUpdateTable(con, "pcdate", new Dictionary<string, string>
                    {
                        { "datesa", "TEXT" }
                    }, transaction);

                        // A one-column table that InitializeDefaultData seeds with today's date
                        // when empty.
                        CreateOrUpdateTable(con, "syncdate", new Dictionary<string, string>
                    {
                        { "datesa", "TEXT" }
                    }, transaction);

                        // Same nine columns as instockpurch, with the first column spelled
                        // invoice.
                        CreateOrUpdateTable(con, "purch", new Dictionary<string, string>
                    {
                        { "invoice", "INTEGER" },
                        { "dates", "TEXT" },
                        { "supplier", "TEXT" },
                        { "total", "REAL" },
                        { "paid", "REAL" },
                        { "balance", "REAL" },
                        { "subtotal", "REAL" },
                        { "disc", "REAL" },
                        { "timesa", "TEXT" }
                    }, transaction);

                        // Same 22 columns as instock and outstock.
                        CreateOrUpdateTable(con, "purchase", new Dictionary<string, string>
                    {
                        { "inv", "INTEGER" },
                        { "items", "TEXT" },
                        { "qty", "REAL" },
                        { "mrp", "REAL" },
                        { "rate", "REAL" },
                        { "tax", "TEXT" },
                        { "amount", "TEXT" },
                        { "discount", "REAL" },
                        { "gstamt", "REAL" },
                        { "total", "REAL" },
                        { "mode", "TEXT" },
                        { "dates", "TEXT" },
                        { "paid", "REAL" },
                        { "togst", "REAL" },
                        { "cgst", "REAL" },
                        { "sgst", "REAL" },
                        { "saved", "TEXT" },
                        { "balance", "REAL" },
                        { "billno", "TEXT" },
                        { "supplier", "TEXT" },
                        { "aftamt", "REAL" },
                        { "timesa", "TEXT" }
                    }, transaction);

                        // tt is the rowid alias. qrcode holds raw bytes as BLOB. orderid defaults
                        // to an empty string, so rows inserted without it read '' rather than
                        // NULL. Several names, such as custoemrphone, cusotmer and sever, are the
                        // real column names.
                        CreateOrUpdateTable(con, "reports", new Dictionary<string, string>
                    {
                        { "Invoice", "TEXT" },
                        { "Dates", "TEXT" },
                        { "particulars", "TEXT" },
                        { "quantity", "REAL" },
                        { "rate", "REAL" },
                        { "amount", "REAL" },
                        { "tt", "INTEGER PRIMARY KEY" },
                        { "dep", "TEXT" },
                        { "kot", "INTEGER" },
                        { "kit", "TEXT" },
                        { "prt", "TEXT" },
                        { "modeas", "TEXT" },
                        { "gst", "REAL" },
                        { "cgst", "REAL" },
                        { "sgst", "REAL" },
                        { "amt", "REAL" },
                        { "disc", "TEXT" },
                        { "disamount", "TEXT" },
                        { "customerID", "TEXT" },
                        { "customername", "TEXT" },
                        { "custoemrphone", "TEXT" },
                        { "qrcode", "BLOB" },
                        { "sever", "TEXT" },
                        { "kitchen", "TEXT" },
                        { "billamount", "TEXT" },
                        { "room", "TEXT" },
                        { "staff", "TEXT" },
                        { "servicesa", "TEXT" },
                        { "times", "TEXT" },
                        { "cusotmer", "TEXT" },
                        { "custids", "TEXT" },
                        { "cusphone", "TEXT" },
                        { "konumc", "INTEGER" },
                        { "choices", "TEXT" },
                        { "itemrate", "TEXT" },
                        { "peritemtax", "TEXT" },
                        { "SyncID", "TEXT DEFAULT (lower(hex(randomblob(16))))" },
                        { "HotelID", "INTEGER" },
                        { "delet", "TEXT" },
                        { "PendingUpload", "INTEGER DEFAULT 1" },
                        { "orderid", "TEXT DEFAULT ''" },
                        { "tabID", "TEXT" },
                        { "tabName", "TEXT" }
                    }, transaction);

                        // Creates the SyncID, HotelID and PendingUpload indexes before the
                        // date-based ones.
                        CreateSyncIndexes(con, "reports", transaction);
                        // Dates is TEXT, so this index serves equality lookups and ordering by the
                        // stored string, not by calendar order.
                        CreateIndex(con, "idx_reports_dates", "reports", "(Dates)", transaction);
                        // Lookups by HotelID alone can also use this composite index through its
                        // leftmost column.
                        CreateIndex(con, "idx_reports_hotel_dates", "reports", "(HotelID, Dates)", transaction);

                        // Same column list as reports, except tt is plain INTEGER and so neither
                        // unique nor auto-assigned.
                        CreateOrUpdateTable(con, "reportsolddata", new Dictionary<string, string>
                    {
                        { "Invoice", "TEXT" },
                        { "Dates", "TEXT" },
                        { "particulars", "TEXT" },
                        { "quantity", "REAL" },
                        { "rate", "REAL" },
                        { "amount", "REAL" },
                        { "tt", "INTEGER" },
                        { "dep", "TEXT" },
                        { "kot", "INTEGER" },
                        { "kit", "TEXT" },
                        { "prt", "TEXT" },
                        { "modeas", "TEXT" },
                        { "gst", "REAL" },
                        { "cgst", "REAL" },
                        { "sgst", "REAL" },
                        { "amt", "REAL" },
                        { "disc", "TEXT" },
                        { "disamount", "TEXT" },
                        { "customerID", "TEXT" },
                        { "customername", "TEXT" },
                        { "custoemrphone", "TEXT" },
                        { "qrcode", "BLOB" },
                        { "sever", "TEXT" },
                        { "kitchen", "TEXT" },
                        { "billamount", "TEXT" },
                        { "room", "TEXT" },
                        { "staff", "TEXT" },
                        { "servicesa", "TEXT" },
                        { "times", "TEXT" },
                        { "cusotmer", "TEXT" },
                        { "custids", "TEXT" },
                        { "cusphone", "TEXT" },
                        { "konumc", "INTEGER" },
                        { "choices", "TEXT" },
                        { "itemrate", "TEXT" },
                        { "peritemtax", "TEXT" },
                        { "SyncID", "TEXT DEFAULT (lower(hex(randomblob(16))))" },
                        { "HotelID", "INTEGER" },
                        { "delet", "TEXT" },
                        { "PendingUpload", "INTEGER DEFAULT 1" },
                        { "orderid", "TEXT DEFAULT ''" },
                        { "tabID", "TEXT" },
                        { "tabName", "TEXT" }
                    }, transaction);

                        // The index names include the table name, so they do not collide with the
                        // reports indexes.
                        CreateSyncIndexes(con, "reportsolddata", transaction);
                        // Dates index for reportsolddata, matching idx_reports_dates.
                        CreateIndex(con, "idx_reportsolddata_dates", "reportsolddata", "(Dates)", transaction);
                        // Composite (HotelID, Dates) index matching the one on reports.
                        CreateIndex(con, "idx_reportsolddata_hotel_dates", "reportsolddata", "(HotelID, Dates)", transaction);

                        // ID auto-increments and is never reused after deletion.
                        CreateOrUpdateTable(con, "rooms", new Dictionary<string, string>
                    {
                        { "ID", "INTEGER PRIMARY KEY AUTOINCREMENT" },
                        { "Names", "TEXT" },
                        { "updates", "TEXT" },
                        { "uptimes", "TEXT" },
                        { "delet", "TEXT" }
                    }, transaction);

                        // amount is REAL, and the other columns are TEXT.
                        CreateOrUpdateTable(con, "roomwise", new Dictionary<string, string>
                    {
                        { "dates", "TEXT" },
                        { "room", "TEXT" },
                        { "bils", "TEXT" },
                        { "amount", "REAL" },
                        { "updates", "TEXT" },
                        { "uptimes", "TEXT" },
                        { "delet", "TEXT" }
                    }, transaction);

                        // increa and decra are REAL, and datesa is TEXT.
                        CreateOrUpdateTable(con, "roundingof", new Dictionary<string, string>
                    {
                        { "datesa", "TEXT" },
                        { "increa", "REAL" },
                        { "decra", "REAL" },
                        { "updates", "TEXT" },
                        { "uptimes", "TEXT" },
                        { "delet", "TEXT" }
                    }, transaction);

                        // ID aliases the rowid.
                        CreateOrUpdateTable(con, "services", new Dictionary<string, string>
                    {
                        { "ID", "INTEGER PRIMARY KEY" },
                        { "Names", "TEXT" }
                    }, transaction);

                        // Dates is TEXT and HotelID is INTEGER. The composite index below covers
                        // filters on both.
                        CreateOrUpdateTable(con, "invoice", new Dictionary<string, string>
                    {
                        { "inv", "INTEGER" },
                        { "Dates", "TEXT" },
                        { "ResturantName", "TEXT" },
                        { "package", "TEXT" },
                        { "paidamt", "TEXT" },
                        { "experdate", "TEXT" },
                        { "HotelID", "INTEGER" },
                        { "SyncID", "TEXT DEFAULT (lower(hex(randomblob(16))))" },
                        { "PendingUpload", "INTEGER DEFAULT 1" }
                    }, transaction);

                        // Sync indexes for invoice, created after the table step.
                        CreateSyncIndexes(con, "invoice", transaction);
                        // Serves queries filtering on HotelID, or on HotelID then Dates.
                        CreateIndex(con, "idx_invoice_hotel_dates", "invoice", "(HotelID, Dates)", transaction);

                        // Logo and qrcodes are BLOB columns for binary data. InitializeDefaultData
                        // seeds a row here only when type is "on".
                        CreateOrUpdateTable(con, "settings", new Dictionary<string, string>
                    {
                        { "Headers", "TEXT" },
                        { "footer", "TEXT" },
                        { "GST", "TEXT" },
                        { "Fassin", "TEXT" },
                        { "Logo", "BLOB" },
                        { "address", "TEXT" },
                        { "tt", "INTEGER" },
                        { "paths", "TEXT" },
                        { "onf", "TEXT" },
                        { "printer", "TEXT" },
                        { "image", "TEXT" },
                        { "adt", "TEXT" },
                        { "qrcodes", "BLOB" },
                        { "qrtext", "TEXT" },
                        { "qrtext2", "TEXT" },
                        { "updates", "TEXT" },
                        { "uptimes", "TEXT" },
                        { "delet", "TEXT" },
                        { "ytot", "TEXT" },
                        { "SyncID", "TEXT DEFAULT (lower(hex(randomblob(16))))" },
                        { "HotelID", "INTEGER" },
                        { "PendingUpload", "INTEGER DEFAULT 1" }
                    }, transaction);

                        // Creates the sync indexes for settings.
                        CreateSyncIndexes(con, "settings", transaction);

                        // The column really is spelled tiems, and queries must use that name.
                        CreateOrUpdateTable(con, "shift", new Dictionary<string, string>
                    {
                        { "ids", "INTEGER" },
                        { "shift", "TEXT" },
                        { "tiems", "TEXT" },
                        { "amps", "TEXT" }
                    }, transaction);

                        // ID is plain INTEGER, and salary, alavence and advance are TEXT, so
                        // numeric handling happens outside SQL.
                        CreateOrUpdateTable(con, "staff", new Dictionary<string, string>
                    {
                        { "ID", "INTEGER" },
                        { "Nameas", "TEXT" },
                        { "address", "TEXT" },
                        { "design", "TEXT" },
                        { "dateas", "TEXT" },
                        { "salary", "TEXT" },
                        { "alavence", "TEXT" },
                        { "advance", "TEXT" },
                        { "shift", "TEXT" }
                    }, transaction);

                        // billno is INTEGER, while billamot and paymet are TEXT.
                        CreateOrUpdateTable(con, "statment", new Dictionary<string, string>
                    {
                        { "billno", "INTEGER" },
                        { "datesa", "TEXT" },
                        { "billamot", "TEXT" },
                        { "paymet", "TEXT" },
                        { "cusids", "TEXT" },
                        { "cunames", "TEXT" },
                        { "design", "TEXT" },
                        { "cuphone", "TEXT" }
                    }, transaction);

                        // Same eight columns as statment.
                        CreateOrUpdateTable(con, "statmentolddata", new Dictionary<string, string>
                    {
                        { "billno", "INTEGER" },
                        { "datesa", "TEXT" },
                        { "billamot", "TEXT" },
                        { "paymet", "TEXT" },
                        { "cusids", "TEXT" },
                        { "cunames", "TEXT" },
                        { "design", "TEXT" },
                        { "cuphone", "TEXT" }
                    }, transaction);

                        // stocks is TEXT here, unlike the REAL stocks column in items and
                        // stockitems.
                        CreateOrUpdateTable(con, "stoadjus", new Dictionary<string, string>
                    {
                        { "itemsa", "TEXT" },
                        { "stocks", "TEXT" },
                        { "typesa", "TEXT" },
                        { "ids", "TEXT" },
                        { "inv", "INTEGER" },
                        { "updates", "TEXT" },
                        { "uptimes", "TEXT" }
                    }, transaction);

                        // ID aliases the rowid, and the stock figures are REAL.
                        CreateOrUpdateTable(con, "stockitems", new Dictionary<string, string>
                    {
                        { "ID", "INTEGER PRIMARY KEY" },
                        { "Nameas", "TEXT" },
                        { "Unit", "TEXT" },
                        { "ministock", "REAL" },
                        { "stocks", "REAL" },
                        { "purchase", "REAL" },
                        { "updates", "TEXT" },
                        { "uptimes", "TEXT" },
                        { "delet", "TEXT" }
                    }, transaction);

                        // Same five columns as instockreport.
                        CreateOrUpdateTable(con, "stockreport", new Dictionary<string, string>
                    {
                        { "namesa", "TEXT" },
                        { "dates", "TEXT" },
                        { "oldsto", "REAL" },
                        { "prestoc", "REAL" },
                        { "total", "REAL" }
                    }, transaction);

                        // Same seven columns as stoadjus.
                        CreateOrUpdateTable(con, "storestoadjus", new Dictionary<string, string>
                    {
                        { "itemsa", "TEXT" },
                        { "stocks", "TEXT" },
                        { "typesa", "TEXT" },
                        { "ids", "TEXT" },
                        { "inv", "INTEGER" },
                        { "updates", "TEXT" },
                        { "uptimes", "TEXT" }
                    }, transaction);

                        // ID aliases the rowid, and balance is REAL.
                        CreateOrUpdateTable(con, "supplier", new Dictionary<string, string>
                    {
                        { "ID", "INTEGER PRIMARY KEY" },
                        { "Namesa", "TEXT" },
                        { "address", "TEXT" },
                        { "balance", "REAL" }
                    }, transaction);

                        // Carries the sync columns plus delet.
                        CreateOrUpdateTable(con, "tableas", new Dictionary<string, string>
                    {
                        { "ID", "INTEGER PRIMARY KEY" },
                        { "Names", "TEXT" },
                        { "special", "TEXT" },
                        { "lobby", "TEXT" },
                        { "SyncID", "TEXT DEFAULT (lower(hex(randomblob(16))))" },
                        { "HotelID", "INTEGER" },
                        { "delet", "TEXT" },
                        { "PendingUpload", "INTEGER DEFAULT 1" }
                    }, transaction);

                        // Creates the four idx_tableas_* indexes.
                        CreateSyncIndexes(con, "tableas", transaction);

                        // ID aliases the rowid. InitializeDefaultData fills IDs 1 to 5 when the
                        // table is empty.
                        CreateOrUpdateTable(con, "tax", new Dictionary<string, string>
                    {
                        { "ID", "INTEGER PRIMARY KEY" },
                        { "Nameas", "TEXT" },
                        { "percents", "REAL" }
                    }, transaction);

                        // qrsize has a numeric default in a TEXT column, so TEXT affinity stores
                        // it as the string '220'. The show* defaults are uppercase 'ON' while
                        // other flags in this file use 'on', and SQLite's '=' is case-sensitive by
                        // default, so readers must match each column's casing.
                        CreateOrUpdateTable(con, "billsettings", new Dictionary<string, string>
                    {
                        { "tittlefont", "TEXT" },
                        { "addrfont", "TEXT" },
                        { "showgst", "TEXT" },
                        { "showafgst", "TEXT" },
                        { "showdisco", "TEXT" },
                        { "showfinal", "TEXT" },
                        { "KOTrate", "TEXT" },
                        { "savebut", "TEXT" },
                        { "creditbut", "TEXT" },
                        { "deparIDon", "TEXT" },
                        { "qrsize", "TEXT DEFAULT 220" },
                        { "deletdate", "TEXT" },
                        { "autodeletonof", "TEXT" },
                        { "autodeletdays", "TEXT" },
                        { "billhold", "TEXT" },
                        { "reportshide", "TEXT" },
                        { "showbillno", "TEXT DEFAULT 'ON'" },
                        { "showdate", "TEXT DEFAULT 'ON'" },
                        { "showtime", "TEXT DEFAULT 'ON'" },
                        { "mangeolddate", "TEXT" },
                        { "kotreprint", "TEXT" },
                        { "kotprinter", "TEXT" },
                        { "billreprint", "TEXT" },
                        { "billprinter", "TEXT" },
                        { "systemtype", "TEXT" }
                    }, transaction);

                        // qrty is TEXT here, while voidkot stores it as INTEGER.
                        CreateOrUpdateTable(con, "vdkot", new Dictionary<string, string>
                    {
                        { "billno", "INTEGER" },
                        { "tabla", "TEXT" },
                        { "items", "TEXT" },
                        { "qrty", "TEXT" },
                        { "type", "TEXT" },
                        { "kitchen", "TEXT" },
                        { "konumc", "TEXT" },
                        { "prebivoid", "TEXT" }
                    }, transaction);

                        // qrty has INTEGER affinity, and datesa is TEXT.
                        CreateOrUpdateTable(con, "voidkot", new Dictionary<string, string>
                    {
                        { "billno", "INTEGER" },
                        { "tabla", "TEXT" },
                        { "items", "TEXT" },
                        { "qrty", "INTEGER" },
                        { "type", "TEXT" },
                        { "kitchen", "TEXT" },
                        { "datesa", "TEXT" },
                        { "prebivoid", "TEXT" },
                        { "updates", "TEXT" },
                        { "uptimes", "TEXT" },
                        { "delet", "TEXT" }
                    }, transaction);

                        // Same eleven columns as voidkot.
                        CreateOrUpdateTable(con, "voidkotolddata", new Dictionary<string, string>
                    {
                        { "billno", "INTEGER" },
                        { "tabla", "TEXT" },
                        { "items", "TEXT" },
                        { "qrty", "INTEGER" },
                        { "type", "TEXT" },
                        { "kitchen", "TEXT" },
                        { "datesa", "TEXT" },
                        { "prebivoid", "TEXT" },
                        { "updates", "TEXT" },
                        { "uptimes", "TEXT" },
                        { "delet", "TEXT" }
                    }, transaction);

                        // VARCHAR(50) only gives TEXT affinity, and values longer than 50
                        // characters are kept whole.
                        CreateOrUpdateTable(con, "whtimes", new Dictionary<string, string>
                    {
                        { "datesa", "VARCHAR(50)" },
                        { "timesa", "VARCHAR(50)" },
                        { "type", "VARCHAR(50)" }
                    }, transaction);

                        // ID is TEXT and not a key. PendingUpload has no default when the table is
                        // created from this map, so new rows hold NULL unless the caller sets it.
                        // If the column is later added to an existing table, CreateOrUpdateTable
                        // gives it DEFAULT 1 instead.
                        CreateOrUpdateTable(con, "tabdevice", new Dictionary<string, string>
                    {
                        { "ID", "TEXT" },
                        { "devicename", "TEXT" },
                        { "devicetype", "TEXT" },
                        { "status", "TEXT" },
                        { "dates", "TEXT" },
                        { "SyncID", "TEXT DEFAULT (lower(hex(randomblob(16))))" },
                        { "HotelID", "INTEGER" },
                        { "PendingUpload", "INTEGER" },
                        { "lobbys", "TEXT" },
                        { "Name", "TEXT" }
                    }, transaction);

                        // Creates the four sync indexes for tabdevice.
                        CreateSyncIndexes(con, "tabdevice", transaction);

                        // The column is spelled chocie. As in tabdevice, PendingUpload has no
                        // default on a freshly created table.
                        CreateOrUpdateTable(con, "tabOrders", new Dictionary<string, string>
                    {
                        { "tableNo", "TEXT" },
                        { "items", "TEXT" },
                        { "qty", "TEXT" },
                        { "status", "TEXT" },
                        { "tabID", "TEXT" },
                        { "chocie", "TEXT" },
                        { "itemID", "TEXT" },
                        { "SyncID", "TEXT DEFAULT (lower(hex(randomblob(16))))" },
                        { "HotelID", "INTEGER" },
                        { "PendingUpload", "INTEGER" }
                    }, transaction);

                        // Creates the four sync indexes for tabOrders.
                        CreateSyncIndexes(con, "tabOrders", transaction);

                        // Serves filters on HotelID plus status, for example all rows of one
                        // HotelID with a given status.
                        CreateIndex(
                            con,
                            "idx_tabOrders_hotel_status",
                            "tabOrders",
                            "(HotelID, status)",
                            transaction);

                        // Serves filters on HotelID plus tabID.
                        CreateIndex(
                            con,
                            "idx_tabOrders_hotel_tabid",
                            "tabOrders",
                            "(HotelID, tabID)",
                            transaction);

                        // Same columns as tabOrders.
                        CreateOrUpdateTable(con, "tabOrdersolddata", new Dictionary<string, string>
                    {
                        { "tableNo", "TEXT" },
                        { "items", "TEXT" },
                        { "qty", "TEXT" },
                        { "status", "TEXT" },
                        { "tabID", "TEXT" },
                        { "chocie", "TEXT" },
                        { "itemID", "TEXT" },
                        { "SyncID", "TEXT DEFAULT (lower(hex(randomblob(16))))" },
                        { "HotelID", "INTEGER" },
                        { "PendingUpload", "INTEGER" }
                    }, transaction);

                        // Sync indexes for tabOrdersolddata, named after that table.
                        CreateSyncIndexes(con, "tabOrdersolddata", transaction);
                        // Matches the (HotelID, status) index on tabOrders.
                        CreateIndex(con, "idx_tabOrdersolddata_hotel_status", "tabOrdersolddata", "(HotelID, status)", transaction);
                        // Matches the (HotelID, tabID) index on tabOrders.
                        CreateIndex(con, "idx_tabOrdersolddata_hotel_tabid", "tabOrdersolddata", "(HotelID, tabID)", transaction);

                        // status defaults to 'Pending' when an insert leaves it out. PendingUpload
                        // again has no default on creation.
                        CreateOrUpdateTable(con, "kioskOrders", new Dictionary<string, string>
                    {
                        { "items", "TEXT" },
                        { "qty", "TEXT" },
                        { "rate", "TEXT" },
                        { "invo", "INTEGER" },
                        { "status", "TEXT DEFAULT 'Pending'" },
                        { "SyncID", "TEXT DEFAULT (lower(hex(randomblob(16))))" },
                        { "HotelID", "INTEGER" },
                        { "PendingUpload", "INTEGER" }
                    }, transaction);

                        // Creates the four sync indexes for kioskOrders.
                        CreateSyncIndexes(con, "kioskOrders", transaction);

                        // Serves filters on HotelID plus status.
                        CreateIndex(
                            con,
                            "idx_kioskOrders_hotel_status",
                            "kioskOrders",
                            "(HotelID, status)",
                            transaction);

                        // Despite its name, this index covers HotelID followed by invo. An index
                        // already stored under this name stays as it is, whatever its columns.
                        CreateIndex(
                            con,
                            "idx_kioskOrders_hotel_tabid",
                            "kioskOrders",
                            "(HotelID, invo)",
                            transaction);

                        // TableName and LastSyncDate are both TEXT, and no default row is
                        // inserted.
                        CreateOrUpdateTable(con, "SyncInfo", new Dictionary<string, string>
                    {
                        { "TableName", "TEXT" },
                        { "LastSyncDate", "TEXT" }
                    }, transaction);

                        // The two TEXT columns with DEFAULT 0 store the string '0' through TEXT
                        // affinity. alwaysQR and adminoff default to 'off' and 'on'.
                        // InitializeDefaultData writes alwaysQR explicitly but leaves adminoff to
                        // its default.
                        CreateOrUpdateTable(con, "yavsett", new Dictionary<string, string>
                    {
                        { "takeaway", "TEXT" },
                        { "dinein", "TEXT" },
                        { "pickup", "TEXT" },
                        { "swigy", "TEXT" },
                        { "zomato", "TEXT" },
                        { "discamt", "TEXT" },
                        { "amount", "TEXT" },
                        { "disc", "TEXT" },
                        { "copybills", "TEXT" },
                        { "qrcode", "TEXT" },
                        { "kot", "TEXT" },
                        { "tt", "INTEGER" },
                        { "port", "TEXT" },
                        { "types", "TEXT" },
                        { "void", "TEXT" },
                        { "settl", "TEXT" },
                        { "keysa", "TEXT" },
                        { "touch", "TEXT" },
                        { "itemwise", "TEXT" },
                        { "prebill", "TEXT" },
                        { "saledet", "TEXT" },
                        { "ratecha", "TEXT" },
                        { "simplebil", "TEXT" },
                        { "sales", "TEXT" },
                        { "room", "TEXT" },
                        { "servst", "TEXT" },
                        { "beepsou", "TEXT" },
                        { "toubut", "TEXT" },
                        { "billqty", "TEXT" },
                        { "billcont", "TEXT" },
                        { "mins", "TEXT" },
                        { "stock", "TEXT" },
                        { "dayend", "TEXT" },
                        { "codes", "TEXT" },
                        { "rates", "TEXT" },
                        { "fixedupiamt", "TEXT" },
                        { "adminnumber", "TEXT" },
                        { "whatsapp", "TEXT" },
                        { "voidwhatsap", "TEXT" },
                        { "takeaygst", "TEXT" },
                        { "dineingst", "TEXT" },
                        { "pickupgst", "TEXT" },
                        { "prebivoidkot", "TEXT" },
                        { "date", "TEXT" },
                        { "times", "TEXT" },
                        { "PCID", "TEXT" },
                        { "typesa", "TEXT" },
                        { "target", "TEXT" },
                        { "targetvalue", "TEXT" },
                        { "onlybill", "TEXT" },
                        { "takwhatsapp", "TEXT" },
                        { "onlinview", "TEXT" },
                        { "dataset", "TEXT" },
                        { "purchasprint", "TEXT" },
                        { "dashboard", "TEXT" },
                        { "reportvisible", "TEXT" },
                        { "updates", "TEXT" },
                        { "uptimes", "TEXT" },
                        { "userID", "INTEGER" },
                        { "SyncID", "TEXT DEFAULT (lower(hex(randomblob(16))))" },
                        { "HotelID", "INTEGER" },
                        { "delet", "TEXT" },
                        { "PendingUpload", "INTEGER DEFAULT 1" },
                        { "RazorKeyId", "TEXT DEFAULT 0" },
                        { "RazorKeySecret", "TEXT DEFAULT 0" },
                        { "alwaysQR", "TEXT DEFAULT 'off'" },
                        { "adminoff", "TEXT DEFAULT 'on'" }
                    }, transaction);

                        // Creates the sync indexes for yavsett, the last schema step before
                        // commit.
                        CreateSyncIndexes(con, "yavsett", transaction);

                        // Commits all table, column, index and repair changes at once. Seeding
                        // happens after this point.
                        transaction.Commit();
                    }

                    // Runs after the commit, and its commands are created without the transaction,
                    // so each INSERT commits on its own. A failure partway leaves the earlier seed
                    // rows in place, and the next start fills only the tables still empty.
                    InitializeDefaultData(con, hotelID, type, hotelname, adress);
                    // Called last, after tables and seed data are in place.
                    OptimizeDatabase(con);
                }
            }
            catch (Exception ex)
            {
                // Shows only ex.Message, so the stack trace is not displayed. The call needs a
                // context where a WPF message box can be shown.
                System.Windows.MessageBox.Show(
                    "Database initialization error:\r\n\r\n" + ex.Message,
                    "Database Error",
                    System.Windows.MessageBoxButton.OK,
                    System.Windows.MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Applies per-connection settings. journal_mode=WAL is the exception: it is stored in the
        /// database file and persists for later connections. temp_store=MEMORY keeps temporary
        /// tables and indexes in RAM rather than in temporary files.
        /// </summary>
        private static void ConfigureSQLite(SQLiteConnection con)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(con))
            {
                cmd.CommandText = @"
                    PRAGMA journal_mode=WAL;
                    PRAGMA synchronous=NORMAL;
                    PRAGMA busy_timeout=5000;
                    PRAGMA temp_store=MEMORY;
                    PRAGMA cache_size=-20000;
                ";

                cmd.ExecuteNonQuery();
            }
        }

        private static void OptimizeDatabase(SQLiteConnection con)
        {
            try
            {
                using (SQLiteCommand cmd = new SQLiteCommand(
                           "PRAGMA optimize;",
                           con))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Creates four indexes per table, named from tableName. For "items" they are
        /// idx_items_syncid, idx_items_hotelid, idx_items_pendingupload and
        /// idx_items_hotel_pending. Every table passed in declares SyncID, HotelID and
        /// PendingUpload in its column map.
        /// </summary>
        private static void CreateSyncIndexes(
            SQLiteConnection con,
            string tableName,
            SQLiteTransaction transaction)
        {
            CreateIndex(
                con,
                $"idx_{tableName}_syncid",
                tableName,
                "(SyncID)",
                transaction);

            CreateIndex(
                con,
                $"idx_{tableName}_hotelid",
                tableName,
                "(HotelID)",
                transaction);

            CreateIndex(
                con,
                $"idx_{tableName}_pendingupload",
                tableName,
                "(PendingUpload)",
                transaction);

            CreateIndex(
                con,
                $"idx_{tableName}_hotel_pending",
                tableName,
                "(HotelID, PendingUpload)",
                transaction);
        }

        /// <summary>
        /// IF NOT EXISTS checks only the index name. If an index with this name already exists on a
        /// database, changing its column list here has no effect there; a new name or a DROP would
        /// be needed. tableName and columns are inserted verbatim, so columns must include its
        /// parentheses, e.g. "(Dates)".
        /// </summary>
        private static void CreateIndex(
            SQLiteConnection con,
            string indexName,
            string tableName,
            string columns,
            SQLiteTransaction transaction)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(
                $"CREATE INDEX IF NOT EXISTS {indexName} " +
                $"ON {tableName}{columns};",
                con,
                transaction))
            {
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Only creates missing tables and adds missing columns. It never drops, renames or retypes
        /// anything, so editing a column's type in a map changes only databases created afterwards.
        /// </summary>
        private static void CreateOrUpdateTable(
            SQLiteConnection con,
            string tableName,
            Dictionary<string, string> columns,
            SQLiteTransaction transaction)
        {
            bool tableExists;

            // The table name goes in as a parameter because it is compared as a value in
            // sqlite_master, not used as an identifier.
            using (SQLiteCommand checkCmd = new SQLiteCommand(
                "SELECT COUNT(*) " +
                "FROM sqlite_master " +
                "WHERE type='table' AND name=@tableName",
                con,
                transaction))
            {
                checkCmd.Parameters.AddWithValue("@tableName", tableName);
                // ExecuteScalar returns the count as a 64-bit integer, and any value above zero
                // means the table exists.
                tableExists = Convert.ToInt32(checkCmd.ExecuteScalar()) > 0;
            }

            if (!tableExists)
            {
                // Builds the statement from the map. For syncdate it yields "CREATE TABLE syncdate
                // (datesa TEXT)", and for usr "CREATE TABLE usr (UserName TEXT,passwords
                // INTEGER)".
                string createTable = $"CREATE TABLE {tableName} (";
                bool first = true;

                foreach (var column in columns)
                {
                    // The first flag suppresses the comma before the first column, so commas
                    // appear only between column definitions.
                    if (!first)
                        createTable += ",";

                    createTable += $"{column.Key} {column.Value}";
                    first = false;
                }

                createTable += ")";

                using (SQLiteCommand cmd = new SQLiteCommand(
                           createTable,
                           con,
                           transaction))
                {
                    cmd.ExecuteNonQuery();
                }

                // A freshly created table already has every column in the map, so the ALTER pass
                // is skipped.
                return;
            }

            // Case-insensitive keys match SQLite's case-insensitive column names, so "passwords"
            // and "Passwords" count as the same column, and no ALTER is attempted that SQLite
            // would reject as a duplicate.
            Dictionary<string, string> existingColumns =
                new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            using (SQLiteCommand pragmaCmd = new SQLiteCommand(
                       $"PRAGMA table_info({tableName})",
                       con,
                       transaction))
            using (SQLiteDataReader reader = pragmaCmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    string columnName = reader["name"].ToString();

                    string defaultValue =
                        reader["dflt_value"] == DBNull.Value
                            ? ""
                            : reader["dflt_value"].ToString();

                    existingColumns[columnName] = defaultValue;
                }
            }

            // Each missing column is added on its own with ALTER TABLE ADD COLUMN. SQLite cannot
            // add a PRIMARY KEY or UNIQUE column that way, so a map gaining a key column for an
            // existing table would throw and roll back the schema transaction.
            foreach (var column in columns)
            {
                if (!existingColumns.ContainsKey(column.Key))
                {
                    // SyncID and PendingUpload get special treatment when added to an existing
                    // table. Every other column is added with exactly the type text from the map.
                    bool isSyncId =
                        column.Key.Equals(
                            "SyncID",
                            StringComparison.OrdinalIgnoreCase);

                    bool isPendingUpload =
                        column.Key.Equals(
                            "PendingUpload",
                            StringComparison.OrdinalIgnoreCase);

                    // SQLite disallows adding a row-dependent expression default with ADD COLUMN
                    string columnType =
                        isSyncId
                            ? "TEXT"
                            : isPendingUpload
                                ? "INTEGER DEFAULT 1"
                                : column.Value;

                    // After ADD COLUMN, existing rows read the column's default: NULL when there
                    // is none, or the constant given, such as 'on' for kioskonoff.
                    using (SQLiteCommand alterCmd = new SQLiteCommand(
                               $"ALTER TABLE {tableName} " +
                               $"ADD COLUMN {column.Key} {columnType}",
                               con,
                               transaction))
                    {
                        alterCmd.ExecuteNonQuery();
                    }

                    // A just-added SyncID is NULL in every existing row, so this update gives each
                    // of them its own random 32-character hex id. TRIM also catches values made
                    // only of spaces.
                    if (isSyncId)
                    {
                        using (SQLiteCommand repairCmd = new SQLiteCommand(
                            $"UPDATE {tableName} " +
                            "SET SyncID = lower(hex(randomblob(16))) " +
                            "WHERE SyncID IS NULL OR TRIM(SyncID) = ''",
                            con,
                            transaction))
                        {
                            repairCmd.ExecuteNonQuery();
                        }
                    }

                    if (isPendingUpload)
                    {
                        using (SQLiteCommand repairCmd = new SQLiteCommand(
                            $"UPDATE {tableName} " +
                            "SET PendingUpload = 1 " +
                            "WHERE PendingUpload IS NULL",
                            con,
                            transaction))
                        {
                            repairCmd.ExecuteNonQuery();
                        }
                    }
                }
            }
        }


  

        /// <summary>
        /// Each block checks one table's row count and inserts defaults only when the count is
        /// zero. Deleting every row from a seeded table therefore causes it to be reseeded on the
        /// next start. settings and yavsett are seeded only when type is exactly "on".
        /// </summary>
        private static void InitializeDefaultData(
            SQLiteConnection con,
            string hotelID,
            string type,
            string hotelname,
            string adress)
        {
            // Inserts one default login named usr with a fixed numeric password when usr has no
            // rows.
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*) FROM usr", con))
            {
                if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                {
                    using (SQLiteCommand insertCmd = new SQLiteCommand(
                        "INSERT INTO usr (UserName, passwords) VALUES (@username, @password)",
                        con))
                    {
                        insertCmd.Parameters.AddWithValue("@username", "usr");
                        insertCmd.Parameters.AddWithValue("@password", 123);
                        insertCmd.ExecuteNonQuery();
                    }
                }
            }

            // Inserts one default admin login with a fixed numeric password when admin has no
            // rows.
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*) FROM admin", con))
            {
                if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                {
                    using (SQLiteCommand insertCmd = new SQLiteCommand(
                        "INSERT INTO admin (UserName, passwords) VALUES (@username, @password)",
                        con))
                    {
                        insertCmd.Parameters.AddWithValue("@username", "admin");
                        insertCmd.Parameters.AddWithValue("@password", 1122);
                        insertCmd.ExecuteNonQuery();
                    }
                }
            }

            // Seeds AllowZeroStockBilling as "off" when adminsettings is empty.
            using (SQLiteCommand cmd = new SQLiteCommand(
                "SELECT COUNT(*) FROM adminsettings",
                con))
            {
                if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                {
                    using (SQLiteCommand insertCmd = new SQLiteCommand(
                        "INSERT INTO adminsettings (AllowZeroStockBilling) " +
                        "VALUES (@zero)",
                        con))
                    {
                        insertCmd.Parameters.AddWithValue("@zero", "off");
                        insertCmd.ExecuteNonQuery();
                    }
                }
            }

            // Local date in day-month-year order with dashes, stored as text. Comparing two such
            // strings orders them by day first, not by year.
            string formattedDate =
                DateTime.Now.ToString("dd-MM-yyyy");

            using (SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*) FROM dayend", con))
            {
                if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                {
                    // The parameters are named @username and @password, but they bind today's date
                    // into datesa and "on" into typesa. tt is assigned automatically.
                    using (SQLiteCommand insertCmd = new SQLiteCommand(
                        "INSERT INTO dayend (datesa, typesa) VALUES (@username, @password)",
                        con))
                    {
                        insertCmd.Parameters.AddWithValue("@username", formattedDate);
                        insertCmd.Parameters.AddWithValue("@password", "on");
                        insertCmd.ExecuteNonQuery();
                    }
                }
            }

            // The count check guards the whole loop, so the five rows are inserted together or not
            // at all.
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*) FROM kit", con))
            {
                if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                {
                    using (SQLiteCommand insertCmd = new SQLiteCommand(
                        "INSERT INTO kit (ID, Nameas, printer) VALUES (@ID, @Nameas, @printer)",
                        con))
                    {
                        // Inserts IDs 1 to 5 named "Kitchen 1" through "Kitchen 5", each with an
                        // empty printer string.
                        for (int i = 1; i <= 5; i++)
                        {
                            // Clearing first stops parameters from piling up across passes, since
                            // the same command object is reused for all five rows.
                            insertCmd.Parameters.Clear();
                            insertCmd.Parameters.AddWithValue("@ID", i);
                            insertCmd.Parameters.AddWithValue("@Nameas", $"Kitchen {i}");
                            insertCmd.Parameters.AddWithValue("@printer", "");
                            insertCmd.ExecuteNonQuery();
                        }
                    }
                }
            }

            // Inserts one row with user "user1" and typesa "on" when the table is empty.
            using (SQLiteCommand cmd = new SQLiteCommand(
                "SELECT COUNT(*) FROM loginuser",
                con))
            {
                if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                {
                    using (SQLiteCommand insertCmd = new SQLiteCommand(
                        "INSERT INTO loginuser (user,typesa) VALUES (@user,@type)",
                        con))
                    {
                        insertCmd.Parameters.AddWithValue("@user", "user1");
                        insertCmd.Parameters.AddWithValue("@type", "on");
                        insertCmd.ExecuteNonQuery();
                    }
                }
            }

            // Seeds today's date as text, formatted dd-MM-yyyy like formattedDate.
            using (SQLiteCommand cmd = new SQLiteCommand(
                "SELECT COUNT(*) FROM syncdate",
                con))
            {
                if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                {
                    using (SQLiteCommand insertCmd = new SQLiteCommand(
                        "INSERT INTO syncdate (datesa) " +
                        "VALUES (@datesa)",
                        con))
                    {
                        // DateTime.Now is read again here rather than reusing formattedDate, so
                        // the two values come from separate clock reads.
                        insertCmd.Parameters.AddWithValue(
                            "@datesa",
                            DateTime.Now.ToString("dd-MM-yyyy"));

                        insertCmd.ExecuteNonQuery();
                    }
                }
            }

            // An exact, case-sensitive comparison. Any other value, including "On" or null, skips
            // the settings seed, and == on strings does not throw on null.
            if (type == "on")
            {
                using (SQLiteCommand cmd = new SQLiteCommand(
                    "SELECT COUNT(*) FROM settings",
                    con))
                {
                    if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                    {
                        using (SQLiteCommand insertCmd = new SQLiteCommand(
                            "INSERT INTO settings " +
                            "(Headers,footer,address,tt,onf,image,adt,HotelID) " +
                            "VALUES " +
                            "(@Headers,@footer,@address,@tt,@onf,@image,@adt,@HotelID)",
                            con))
                        {
                            // hotelname becomes Headers and adress becomes address. Both may be
                            // null, and AddWithValue then passes them as a null parameter value.
                            insertCmd.Parameters.AddWithValue("@Headers", hotelname);
                            insertCmd.Parameters.AddWithValue("@footer", "THANK YOU VISIT AGAIN");
                            insertCmd.Parameters.AddWithValue("@address", adress);
                            insertCmd.Parameters.AddWithValue("@tt", 1);
                            insertCmd.Parameters.AddWithValue("@onf", "off");
                            insertCmd.Parameters.AddWithValue("@image", "off");
                            insertCmd.Parameters.AddWithValue("@adt", "off");
                            // hotelID is a string bound to an INTEGER column. Integer affinity
                            // stores a well-formed number such as "42" as 42 and keeps non-numeric
                            // text as text.
                            insertCmd.Parameters.AddWithValue("@HotelID", hotelID);
                            insertCmd.ExecuteNonQuery();

                        }
                    }
                }
            }

            // Seeds five tax rows through InsertTax, reusing one command.
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*) FROM tax", con))
            {
                if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                {
                    using (SQLiteCommand insertCmd = new SQLiteCommand(
                        "INSERT INTO tax (ID, Nameas, percents) VALUES (@ID, @Nameas, @percents)",
                        con))
                    {
                        // IDs 1 to 5 carry rates 0, 5, 12, 18 and 28, with names that repeat the
                        // rate.
                        InsertTax(insertCmd, 1, "Tax 0", 0.0);
                        InsertTax(insertCmd, 2, "Tax 5", 5.0);
                        InsertTax(insertCmd, 3, "Tax 12", 12.0);
                        InsertTax(insertCmd, 4, "Tax 18", 18.0);
                        InsertTax(insertCmd, 5, "Tax 28", 28.0);
                    }
                }
            }

            // Only eleven columns are written. qrsize, showbillno, showdate and showtime take
            // their column defaults, and the rest are NULL.
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*) FROM billsettings", con))
            {
                if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                {
                    using (SQLiteCommand insertCmd = new SQLiteCommand(
                        "INSERT INTO billsettings (tittlefont, addrfont, showgst,showafgst,showdisco,showfinal,KOTrate,savebut,creditbut,deparIDon,systemtype) VALUES (@tittlefont,@addrfont,@showgst,@showafgst,@showdisco,@showfinal,@KOTrate,@savebut,@creditbut,@deparIDon,@systemtype)",
                        con))
                    {
                        insertCmd.Parameters.AddWithValue("@tittlefont", "25");
                        insertCmd.Parameters.AddWithValue("@addrfont", "20");
                        insertCmd.Parameters.AddWithValue("@showgst", "ON");
                        insertCmd.Parameters.AddWithValue("@showafgst", "ON");
                        insertCmd.Parameters.AddWithValue("@showdisco", "ON");
                        insertCmd.Parameters.AddWithValue("@showfinal", "ON");
                        insertCmd.Parameters.AddWithValue("@KOTrate", "on");
                        insertCmd.Parameters.AddWithValue("@savebut", "off");
                        insertCmd.Parameters.AddWithValue("@creditbut", "off");
                        insertCmd.Parameters.AddWithValue("@deparIDon", "on");
                        insertCmd.Parameters.AddWithValue("@systemtype", "off");
                        insertCmd.ExecuteNonQuery();
                    }
                }
            }

            // Same exact-match rule as for settings: yavsett is seeded only when type is "on".
            if (type == "on")
            {
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*) FROM yavsett", con))
                {
                    if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                    {
                        // Neither "rendato" nor "on" occurs in "15", so both Replace calls leave
                        // it unchanged and days is 15.
                        string daySetting = "15".Replace("rendato", "").Replace("on", "");
                        int days = Convert.ToInt32(daySetting);

                        // Today plus 15 days, in local time, formatted dd-MM-yyyy.
                        string futureDate = DateTime.Now
                            .AddDays(days)
                            .ToString("dd-MM-yyyy");

                        // Digits are replaced one digit at a time, in order, and later steps can
                        // emit digits that earlier steps already handled. Tracing "1279": 1→a
                        // gives "a279", 2→v gives "av79", 7→4 gives "av49", 9→1 gives "av41".
                        // Because 4, 2 and 1 were converted before 7, 8 and 9 produce them, each
                        // output character still comes from exactly one input digit, and the
                        // dashes are untouched.
                        futureDate = futureDate.Replace("0", "y");
                        futureDate = futureDate.Replace("1", "a");
                        futureDate = futureDate.Replace("2", "v");
                        futureDate = futureDate.Replace("3", "3");
                        futureDate = futureDate.Replace("4", "r");
                        futureDate = futureDate.Replace("5", "o");
                        futureDate = futureDate.Replace("6", "n");
                        futureDate = futureDate.Replace("7", "4");
                        futureDate = futureDate.Replace("8", "2");
                        futureDate = futureDate.Replace("9", "1");

                        // currentDate feeds both date and updates, so the two share one clock
                        // read.
                        string currentDate = DateTime.Now.ToString("dd-MM-yyyy");
                        // hh is a 12-hour clock, and the tt designator text comes from the current
                        // culture. An example value is "03:07:45 PM".
                        string currentTime = DateTime.Now.ToString("hh:mm:ss tt");
                        // Hour plus designator only, such as "03 PM", stored in times.
                        string hourOnly = DateTime.Now.ToString("hh tt");

                        // SyncID, delet, PendingUpload, adminoff and the two TEXT columns
                        // defaulting to 0 are not listed. They take their defaults: a random hex
                        // SyncID, NULL delet, PendingUpload 1, adminoff 'on' and the string '0'.
                        using (SQLiteCommand insertCmd = new SQLiteCommand(
                            "INSERT INTO yavsett " +
                            "(takeaway,dinein,pickup,swigy,zomato,discamt,amount,disc,copybills,qrcode,kot,tt,port,types,void,settl,keysa,touch,itemwise,prebill,saledet,ratecha,simplebil,sales,room,servst,beepsou,toubut,billqty,billcont,mins,stock,dayend,codes,rates,fixedupiamt,adminnumber,whatsapp,voidwhatsap,takeaygst,dineingst,pickupgst,prebivoidkot,date,times,PCID,typesa,target,targetvalue,onlybill,takwhatsapp,onlinview,dataset,purchasprint,dashboard,reportvisible,updates,uptimes,userID,HotelID,alwaysQR)" +
                            "VALUES " +
                            "(@takeaway,@dinein,@pickup,@swigy,@zomato,@discamt,@amount,@disc,@copybills,@qrcode,@kot,@tt,@port,@types,@void,@settl,@keysa,@touch,@itemwise,@prebill,@saledet,@ratecha,@simplebil,@sales,@room,@servst,@beepsou,@toubut,@billqty,@billcont,@mins,@stock,@dayend,@codes,@rates,@fixedupiamt,@adminnumber,@whatsapp,@voidwhatsap,@takeaygst,@dineingst,@pickupgst,@prebivoidkot,@date,@times,@PCID,@typesa,@target,@targetvalue,@onlybill,@takwhatsapp,@onlinview,@dataset,@purchasprint,@dashboard,@reportvisible,@updates,@uptimes,@userID,@HotelID,@alwaysQR)",
                            con))
                        {
                            insertCmd.Parameters.AddWithValue("@takeaway", "on");
                            insertCmd.Parameters.AddWithValue("@dinein", "on");
                            insertCmd.Parameters.AddWithValue("@pickup", "on");
                            insertCmd.Parameters.AddWithValue("@swigy", "on");
                            insertCmd.Parameters.AddWithValue("@zomato", "on");
                            insertCmd.Parameters.AddWithValue("@discamt", "10");
                            insertCmd.Parameters.AddWithValue("@amount", "off");
                            insertCmd.Parameters.AddWithValue("@disc", "on");
                            insertCmd.Parameters.AddWithValue("@copybills", "on");
                            insertCmd.Parameters.AddWithValue("@qrcode", "off");
                            insertCmd.Parameters.AddWithValue("@kot", "on");
                            // tt is plain INTEGER in yavsett, so this 1 is a stored value, not a
                            // key.
                            insertCmd.Parameters.AddWithValue("@tt", 1);
                            insertCmd.Parameters.AddWithValue("@port", "localhost");
                            insertCmd.Parameters.AddWithValue("@types", "off");
                            insertCmd.Parameters.AddWithValue("@void", "on");
                            insertCmd.Parameters.AddWithValue("@settl", "on");
                            // Receives the digit-substituted date built above.
                            insertCmd.Parameters.AddWithValue("@keysa", futureDate);
                            insertCmd.Parameters.AddWithValue("@touch", "off");
                            insertCmd.Parameters.AddWithValue("@itemwise", "off");
                            insertCmd.Parameters.AddWithValue("@prebill", "on");
                            insertCmd.Parameters.AddWithValue("@saledet", "off");
                            insertCmd.Parameters.AddWithValue("@ratecha", "off");
                            insertCmd.Parameters.AddWithValue("@simplebil", "off");
                            insertCmd.Parameters.AddWithValue("@sales", "off");
                            insertCmd.Parameters.AddWithValue("@room", "on");
                            insertCmd.Parameters.AddWithValue("@servst", "off");
                            insertCmd.Parameters.AddWithValue("@beepsou", "off");
                            insertCmd.Parameters.AddWithValue("@toubut", "on");
                            insertCmd.Parameters.AddWithValue("@billqty", "1");
                            insertCmd.Parameters.AddWithValue("@billcont", "off");
                            insertCmd.Parameters.AddWithValue("@mins", "off");
                            insertCmd.Parameters.AddWithValue("@stock", "off");
                            insertCmd.Parameters.AddWithValue("@dayend", "off");
                            insertCmd.Parameters.AddWithValue("@codes", "off");
                            insertCmd.Parameters.AddWithValue("@rates", "on");
                            insertCmd.Parameters.AddWithValue("@fixedupiamt", "");
                            insertCmd.Parameters.AddWithValue("@adminnumber", "0");
                            insertCmd.Parameters.AddWithValue("@whatsapp", "off");
                            insertCmd.Parameters.AddWithValue("@voidwhatsap", "off");
                            insertCmd.Parameters.AddWithValue("@takeaygst", "on");
                            insertCmd.Parameters.AddWithValue("@dineingst", "on");
                            insertCmd.Parameters.AddWithValue("@pickupgst", "on");
                            insertCmd.Parameters.AddWithValue("@prebivoidkot", "on");
                            insertCmd.Parameters.AddWithValue("@date", currentDate);
                            // times gets the hour-only string, while uptimes below gets the full
                            // time.
                            insertCmd.Parameters.AddWithValue("@times", hourOnly);
                            insertCmd.Parameters.AddWithValue("@PCID", "3");
                            insertCmd.Parameters.AddWithValue("@typesa", "Active");
                            insertCmd.Parameters.AddWithValue("@target", "off");
                            // Stored as the text "400000" because targetvalue is a TEXT column.
                            insertCmd.Parameters.AddWithValue("@targetvalue", "400000");
                            insertCmd.Parameters.AddWithValue("@onlybill", "on");
                            insertCmd.Parameters.AddWithValue("@takwhatsapp", "");
                            insertCmd.Parameters.AddWithValue("@onlinview", "off");
                            insertCmd.Parameters.AddWithValue("@dataset", "manchurian");
                            insertCmd.Parameters.AddWithValue("@purchasprint", "on");
                            insertCmd.Parameters.AddWithValue("@dashboard", "on");
                            insertCmd.Parameters.AddWithValue("@reportvisible", "off");
                            insertCmd.Parameters.AddWithValue("@updates", currentDate);
                            insertCmd.Parameters.AddWithValue("@uptimes", currentTime);
                            insertCmd.Parameters.AddWithValue("@userID", 1);
                            // Same string-to-INTEGER affinity rule as for the settings row.
                            insertCmd.Parameters.AddWithValue("@HotelID", hotelID);
                            insertCmd.Parameters.AddWithValue("@alwaysQR", "off");
                            insertCmd.ExecuteNonQuery();
                        }
                    }
                }
            }
        }

        private static void InsertTax(
            SQLiteCommand cmd,
            int id,
            string name,
            double percentage)
        {
            // Clears before adding because the same command carries all five tax rows, and
            // leftover parameters from the previous call would otherwise duplicate the names.
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@ID", id);
            cmd.Parameters.AddWithValue("@Nameas", name);
            cmd.Parameters.AddWithValue("@percents", percentage);
            cmd.ExecuteNonQuery();
        }
    }
}
