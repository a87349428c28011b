/*
 * Keeps a stored business date in SQLite and runs an automatic day end when that date should roll
 * over. GetBusinessDate reads the single DayEndsettings row, which CreateSettingsIfNotExists
 * seeds. It then decides whether to close, based on the clock and on GetBillCount. On a close,
 * InsertDayEnd writes a summary row to dayend and the stored date moves forward. Dates are stored
 * as dd-MM-yyyy text, so the SQL rearranges them to yyyy-MM-dd before comparing. All helpers work
 * on the one connection that GetBusinessDate opens.
 */
using System;
using System.Data.SQLite;

namespace valtanix
{
    /// <summary>
    /// Holds no per-instance state. Every call reads and writes the database at
    /// DatabaseConfig.ConnectionString.
    /// </summary>
    public class BusinessDateManager
    {
        private static readonly string dbFolder =

            System.IO.Path.Combine(
                Environment.GetFolderPath(
                    Environment.SpecialFolder.CommonApplicationData),
                "Fenrarex_Resturant");

        private static readonly string dbPath =
            System.IO.Path.Combine(
                dbFolder,
                "HotelDB.db");

        private static readonly string connectionString =
            $"Data Source={dbPath};Version=3;";

        /// <summary>
        /// Returns the current business date, closing the previous day first when needed, and
        /// records the latest wall-clock time on every call.
        /// </summary>
        public DateTime GetBusinessDate()
        {
            using (SQLiteConnection con =
                new SQLiteConnection(DatabaseConfig.ConnectionString))
            {
                con.Open();

                // In SQLite, WAL journal mode is stored in the database file, so after the first
                // call this repeat only reasserts the setting.
                new SQLiteCommand(
                    "PRAGMA journal_mode=WAL;",
                    con).ExecuteNonQuery();

                // Must run before the SELECT so that the table exists and holds a row to read.
                CreateSettingsIfNotExists(con);

                DateTime now =
                    DateTime.Now;

                string lastRealDateTime = "";

                string storedBusinessDate = "";

                // Only the first row is read. The UPDATE statements below have no WHERE clause, so
                // they write every row; this stays consistent only while the table holds the
                // single seeded row.
                SQLiteDataReader rdr =
                    new SQLiteCommand(
                        @"SELECT BusinessDate,
                                 LastRealDateTime
                          FROM DayEndsettings
                          LIMIT 1",
                        con).ExecuteReader();

                if (rdr.Read())
                {
                    storedBusinessDate =
                        rdr["BusinessDate"].ToString();

                    lastRealDateTime =
                        rdr["LastRealDateTime"].ToString();
                }

                // Closes the reader before the UPDATE commands run on the same connection.
                rdr.Close();

                DateTime businessDate;

                // An empty or malformed stored business date falls back to today.
                if (!DateTime.TryParseExact(
                        storedBusinessDate,
                        "dd-MM-yyyy",
                        System.Globalization.CultureInfo.InvariantCulture,
                        System.Globalization.DateTimeStyles.None,
                        out businessDate))
                {
                    businessDate = now.Date;
                }

                DateTime lastTime;

                // LastRealDateTime is written as yyyy-MM-dd HH:mm:ss. TryParse reads it using the
                // current culture, and if parsing fails the current time is used.
                if (!DateTime.TryParse(
                        lastRealDateTime,
                        out lastTime))
                {
                    lastTime = now;
                }

                // Stops the clock from going backwards. For example, if the last recorded time is
                // 14:30 and the clock now reads 09:00 on the same day, 14:30 is used for both the
                // close decision and the saved time.
                if (now < lastTime)
                {
                    now = lastTime;
                }

                // Counts bills for the business date as stored, before any rollover.
                long billCount =
                    GetBillCount(
                        con,
                        businessDate.ToString("dd-MM-yyyy"));

                bool shouldClose = false;

                // The calendar rollover waits until 06:00, so sales after midnight still count
                // toward the previous business date. For example, with business date D and a clock
                // of D+1 at 02:00, nothing closes; at 06:05 the day closes.
                if (now.Hour >= 6
                    && businessDate.Date < now.Date)
                {
                    shouldClose = true;
                }

                // Once 2500 bills exist for the business date, the day closes regardless of the
                // hour.
                if (billCount >= 2500)
                {
                    shouldClose = true;
                }

                if (shouldClose)
                {
                    // Records the summary for the date being closed, before that date changes.
                    InsertDayEnd(
                        con,
                        businessDate);

                    // If the business date is behind the calendar, it jumps straight to today and
                    // skips idle days: business date D-3 at 07:00 on day D becomes D. Otherwise,
                    // which is a bill-limit close on the current day, it moves to the next day, so
                    // the business date can run ahead of the calendar.
                    if (businessDate.Date < now.Date)
                    {
                        businessDate =
                            now.Date;
                    }
                    else
                    {
                        businessDate =
                            businessDate.AddDays(1);
                    }

                    SQLiteCommand updateCmd =
                        new SQLiteCommand(
                            @"UPDATE DayEndsettings
                              SET BusinessDate=@BusinessDate,
                                  LastDayEndDate=@LastDayEndDate",
                            con);

                    // Both columns receive the new business date, not the date that was just
                    // closed.
                    updateCmd.Parameters.AddWithValue(
                        "@BusinessDate",
                        businessDate.ToString("dd-MM-yyyy"));

                    updateCmd.Parameters.AddWithValue(
                        "@LastDayEndDate",
                        businessDate.ToString("dd-MM-yyyy"));

                    updateCmd.ExecuteNonQuery();
                }

                // Runs on every call, whether or not the day closed, so the next call's
                // backward-clock check compares against this time.
                SQLiteCommand syncCmd =
                    new SQLiteCommand(
                        @"UPDATE DayEndsettings
                  SET LastRealDateTime=@LastRealDateTime",
                        con);

                syncCmd.Parameters.AddWithValue(
                    "@LastRealDateTime",
                    now.ToString("yyyy-MM-dd HH:mm:ss"));

                syncCmd.ExecuteNonQuery();

                return businessDate;
            }
        }

        /// <summary>
        /// Counts rows in bills whose Dates text falls on the given dd-MM-yyyy date. The substr
        /// calls take the year from position 7, the month from 4 and the day from 1, producing
        /// yyyy-MM-dd for date(). Text that does not fit this pattern gives NULL and matches
        /// nothing.
        /// </summary>
        private long GetBillCount(
            SQLiteConnection con,
            string businessDate)
        {
            SQLiteCommand cmd =
                new SQLiteCommand(
                    @"SELECT COUNT(*)
              FROM bills
              WHERE date(
              substr(Dates,7,4) || '-' ||
              substr(Dates,4,2) || '-' ||
              substr(Dates,1,2)
              )
              =
              date(
              substr(@BusinessDate,7,4) || '-' ||
              substr(@BusinessDate,4,2) || '-' ||
              substr(@BusinessDate,1,2)
              )",
                    con);

            cmd.Parameters.AddWithValue(
                "@BusinessDate",
                businessDate);

            return Convert.ToInt64(
                cmd.ExecuteScalar());
        }

        /// <summary>
        /// Creates the settings table if it is absent and seeds one row holding today's date and
        /// the current time when the table is empty. Any existing row is left untouched.
        /// </summary>
        private void CreateSettingsIfNotExists(
            SQLiteConnection con)
        {
            new SQLiteCommand(
                @"CREATE TABLE IF NOT EXISTS DayEndsettings
            (
                id INTEGER PRIMARY KEY AUTOINCREMENT,
                BusinessDate TEXT,
                LastRealDateTime TEXT,
                LastDayEndDate TEXT
            )",
                con).ExecuteNonQuery();

            // SQLite returns COUNT(*) as a 64-bit integer, which is why the result can be cast
            // straight to long.
            long count =
                (long)new SQLiteCommand(
                    "SELECT COUNT(*) FROM DayEndsettings",
                    con).ExecuteScalar();

            if (count == 0)
            {
                DateTime now =
                    DateTime.Now;

                SQLiteCommand insertCmd =
                    new SQLiteCommand(
                        @"INSERT INTO DayEndsettings
                (
                    BusinessDate,
                    LastRealDateTime,
                    LastDayEndDate
                )
                VALUES
                (
                    @BusinessDate,
                    @LastRealDateTime,
                    @LastDayEndDate
                )",
                        con);

                insertCmd.Parameters.AddWithValue(
                    "@BusinessDate",
                    now.ToString("dd-MM-yyyy"));

                insertCmd.Parameters.AddWithValue(
                    "@LastRealDateTime",
                    now.ToString(
                        "yyyy-MM-dd HH:mm:ss"));

                insertCmd.Parameters.AddWithValue(
                    "@LastDayEndDate",
                    now.ToString("dd-MM-yyyy"));

                insertCmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Writes at most one AUTO DAYEND row per business date, holding that date's bill count and
        /// total sales.
        /// </summary>
        private void InsertDayEnd(
           SQLiteConnection con,
           DateTime businessDate)
        {
            string date =
                businessDate.ToString(
                    "dd-MM-yyyy");

            // If an automatic day end already exists for this date, the method returns early, so a
            // repeated close does not add a duplicate row.
            SQLiteCommand checkCmd =
                new SQLiteCommand(
                    @"SELECT COUNT(*)
              FROM dayend
              WHERE datesa=@datesa
              AND typesa='AUTO DAYEND'",
                    con);

            checkCmd.Parameters.AddWithValue(
                "@datesa",
                date);

            if ((long)checkCmd.ExecuteScalar()
                > 0)
            {
                return;
            }

            long billCount =
                GetBillCount(
                    con,
                    date);

            // Totals the bills for the same dates matched by GetBillCount. Each total is cast to
            // REAL, and IFNULL turns "no bills" into 0 instead of NULL.
            SQLiteCommand totalCmd =
                new SQLiteCommand(
                    @"SELECT IFNULL(
              SUM(CAST(total AS REAL)),0)
              FROM bills
              WHERE date(
              substr(Dates,7,4) || '-' ||
              substr(Dates,4,2) || '-' ||
              substr(Dates,1,2)
              )
              =
              date(
              substr(@BusinessDate,7,4) || '-' ||
              substr(@BusinessDate,4,2) || '-' ||
              substr(@BusinessDate,1,2)
              )",
                    con);

            totalCmd.Parameters.AddWithValue(
                "@BusinessDate",
                date);

            double total =
              Convert.ToDouble(
                  totalCmd.ExecuteScalar());

            string details =
                "Automatic Day End";

            // Uses the same 2500 limit as GetBusinessDate, so a close caused by the bill limit is
            // labelled differently.
            if (billCount >= 2500)
            {
                details =
                    "Automatic Day End - 2500 Bills Limit Reached";
            }

            SQLiteCommand cmd =
                new SQLiteCommand(
                    @"INSERT INTO dayend
            (
                datesa,
                typesa,
                namesa,
                amount,
                details,
                timesa
            )
            VALUES
            (
                @datesa,
                @typesa,
                @namesa,
                @amount,
                @details,
                @timesa
            )",
                    con);

            cmd.Parameters.AddWithValue(
                "@datesa",
                date);

            cmd.Parameters.AddWithValue(
                "@typesa",
                "AUTO DAYEND");

            cmd.Parameters.AddWithValue(
                "@namesa",
                billCount.ToString() + " Bills");

            // Stored as text with two decimals in the current culture; for example, 1234.5 becomes
            // 1234.50.
            cmd.Parameters.AddWithValue(
                "@amount",
                total.ToString("0.00"));

            cmd.Parameters.AddWithValue(
                "@details",
                details);

            // The time of the day end in 12-hour form with AM/PM, taken from the current clock
            // rather than from the business date.
            cmd.Parameters.AddWithValue(
                "@timesa",
                DateTime.Now.ToString(
                    "hh:mm:ss tt"));

            cmd.ExecuteNonQuery();
        }
    }
}
