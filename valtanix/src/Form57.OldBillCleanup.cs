/*
 * Deletes bills and sales report rows that fall in a date window and match the payment modes
 * ticked on the form, once the user confirms. The window starts at the mangeolddate field moved
 * back three months. When that field is blank, the newest date across reports and reportsolddata
 * is used instead. The window ends the day before the business date. Bill rows in bills and
 * billolddata go first, found through matching report rows, and then the report rows themselves.
 * All of this runs in one transaction together with RenumberBills and the billsettings update.
 */
using System;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Guna.UI2.WinForms;
using Microsoft.Reporting.WinForms;
using QRCoder;
namespace valtanix {
    #region OLD_BILL_DATA_DELETE 
    #region Delete OLD Data
    public partial class Form57 : Form {
        private void guna2Button5_Click(object sender, EventArgs e) {
            // Nothing happens unless the user answers Yes; a No answer leaves the method with no
            // database access.
            DialogResult result = MessageBox.Show(
            "Do You Want to Conform to Manage the Old Bills.",
            "Fenrarex POS",
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Exclamation);

            if (result == DialogResult.Yes) {

                // The lookup runs only when mangeolddate is still blank, so a value already held
                // in the field is used as the base date without querying.
                if (string.IsNullOrWhiteSpace(mangeolddate)) {
                    // The query merges both report tables and sorts by a date rebuilt from a
                    // dd-MM-yyyy string. Characters 7–10 are the year, 4–5 the month and 1–2 the
                    // day. Sorting the raw text would compare the day first and give the wrong
                    // newest row.
                    string q = @"
SELECT Dates
FROM
(
    SELECT Dates FROM reports
    UNION ALL
    SELECT Dates FROM reportsolddata
) AS allreports
WHERE Dates IS NOT NULL
AND TRIM(Dates) <> ''
ORDER BY date(
    substr(Dates,7,4) || '-' ||
    substr(Dates,4,2) || '-' ||
    substr(Dates,1,2)
) DESC
LIMIT 1;
";

                    using (SQLiteConnection fm = new SQLiteConnection(DatabaseConfig.ConnectionString))
                    using (SQLiteCommand cmd = new SQLiteCommand(q, fm)) {
                        try {
                            fm.Open();
                            using (SQLiteDataReader reader = cmd.ExecuteReader()) {
                                // With LIMIT 1 there is at most one row, so the loop leaves the
                                // newest date in mangeolddate. If both tables are empty, the field
                                // stays blank.
                                while (reader.Read()) {
                                    mangeolddate = reader["Dates"].ToString();
                                }
                            }
                        } catch (Exception ex) {
                            // On a query error only a message is shown, and the method carries on
                            // with whatever mangeolddate held.
                            MessageBox.Show(ex.Message, "Fenrarex POS");
                        }
                    }
                }

                // Parsing is exact to dd-MM-yyyy with the invariant culture, which is the same
                // layout the SQL substr calls assume.
                if (DateTime.TryParseExact(mangeolddate, "dd-MM-yyyy",
    System.Globalization.CultureInfo.InvariantCulture,
    System.Globalization.DateTimeStyles.None,
    out DateTime oldDate)) {

                    // AddMonths clamps to the end of the target month, so a day 31 in a shorter
                    // target month becomes that month's last day.
                    DateTime thirtyDaysAgo = oldDate.AddMonths(-3);

                    // Save back in same format string
                    mangeolddate = thirtyDaysAgo.ToString("dd-MM-yyyy");
                } else {
                    // After this message the method still continues, and mangeolddate keeps its
                    // unparsed value as the start of the window.
                    MessageBox.Show("Invalid date format");
                }



                BusinessDateManager businessDate = new BusinessDateManager();
                // The window ends the day before the business date, so the current business day's
                // bills are never in range.
                DateTime toDate = businessDate.GetBusinessDate().AddDays(-1);

                // Both bounds are stored as dd-MM-yyyy strings. dateTimePicker2 is written to
                // billsettings at the end.
                dateTimePicker1 = mangeolddate;
                dateTimePicker2 = toDate.ToString("dd-MM-yyyy");

                try {
                    using (SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString)) {
                        conn.Open();

                        // All deletes, the renumbering and the settings update share this
                        // transaction, so a failure in any step undoes every earlier step.
                        using (SQLiteTransaction tx = conn.BeginTransaction()) {
                            try {
                                // ===== MODE FILTER (CHECKBOX) =====
                                List<string> selectedModes = new List<string>();

                                // Each checked box adds its mode in upper case, matching the
                                // UPPER(TRIM(...)) applied to modeas in every query.
                                if (guna2CheckBox1.Checked) selectedModes.Add("CASH");
                                if (guna2CheckBox2.Checked) selectedModes.Add("UPI");
                                if (guna2CheckBox3.Checked) selectedModes.Add("UPI 2");

                                string startDate = ConvertToSQLiteDate(dateTimePicker1);
                                string endDate = ConvertToSQLiteDate(dateTimePicker2);

                                // With no box checked, every delete is skipped. RenumberBills, the
                                // billsettings update and the commit still run.
                                if (selectedModes.Count > 0) {
                                    // Builds one placeholder per mode, for example "@mode0,@mode1"
                                    // when two boxes are checked. Only placeholders are spliced
                                    // into the SQL text; the values go in as parameters.
                                    string modeParams = string.Join(",",
                                        selectedModes.Select((_, i) => "@mode" + i));

                                    // The same parameter set is needed by all four delete
                                    // commands, so it is built in one place and applied to each
                                    // new command.
                                    Action<SQLiteCommand> AddCommonParams = cmd => {
                                        cmd.Parameters.AddWithValue("@startDate", startDate);
                                        cmd.Parameters.AddWithValue("@endDate", endDate);

                                        for (int i = 0; i < selectedModes.Count; i++)
                                            cmd.Parameters.AddWithValue("@mode" + i, selectedModes[i]);
                                    };


                                    /* 1. DELETE BILLS */
                                    using (var cmd = new SQLiteCommand(@"
                                    DELETE FROM bills
                                    WHERE EXISTS
                                    (
                                        SELECT 1
                                        FROM
                                        (
                                            SELECT Invoice, Dates, modeas FROM reports
                                            UNION ALL
                                            SELECT Invoice, Dates, modeas FROM reportsolddata
                                        ) AS allreports
                                        WHERE TRIM(COALESCE(allreports.Invoice, '')) =
                                                TRIM(COALESCE(bills.billno, ''))

                                            AND date(
                                                substr(allreports.Dates,7,4) || '-' ||
                                                substr(allreports.Dates,4,2) || '-' ||
                                                substr(allreports.Dates,1,2)
                                            ) =
                                            date(
                                                substr(bills.Dates,7,4) || '-' ||
                                                substr(bills.Dates,4,2) || '-' ||
                                                substr(bills.Dates,1,2)
                                            )

                                            AND UPPER(TRIM(COALESCE(allreports.modeas,'')))
                                                IN (" + modeParams + @")

                                            AND date(
                                                substr(allreports.Dates,7,4) || '-' ||
                                                substr(allreports.Dates,4,2) || '-' ||
                                                substr(allreports.Dates,1,2)
                                            )
                                            BETWEEN date(@startDate) AND date(@endDate)
                                    )", conn, tx)) {
                                        // The bills delete needs the report rows to still exist. A
                                        // bill is removed when some report row in either table has
                                        // the same trimmed invoice number, the same date, a
                                        // selected mode and a date inside the window. Running the
                                        // report deletes first would leave nothing to match.
                                        AddCommonParams(cmd);
                                        cmd.ExecuteNonQuery();
                                    }

                                    // is for olddat tablesdelete
                                    using (var cmd = new SQLiteCommand(@"
                                    DELETE FROM billolddata
                                    WHERE EXISTS
                                    (
                                        SELECT 1
                                        FROM
                                        (
                                            SELECT Invoice, Dates, modeas FROM reports
                                            UNION ALL
                                            SELECT Invoice, Dates, modeas FROM reportsolddata
                                        ) AS allreports
                                        WHERE TRIM(COALESCE(allreports.Invoice, '')) =
                                                TRIM(COALESCE(billolddata.billno, ''))

                                            AND date(
                                                substr(allreports.Dates,7,4) || '-' ||
                                                substr(allreports.Dates,4,2) || '-' ||
                                                substr(allreports.Dates,1,2)
                                            ) =
                                            date(
                                                substr(billolddata.Dates,7,4) || '-' ||
                                                substr(billolddata.Dates,4,2) || '-' ||
                                                substr(billolddata.Dates,1,2)
                                            )

                                            AND UPPER(TRIM(COALESCE(allreports.modeas,'')))
                                                IN (" + modeParams + @")

                                            AND date(
                                                substr(allreports.Dates,7,4) || '-' ||
                                                substr(allreports.Dates,4,2) || '-' ||
                                                substr(allreports.Dates,1,2)
                                            )
                                            BETWEEN date(@startDate) AND date(@endDate)
                                    )", conn, tx)) {
                                        // Same matching as for bills, applied to billolddata. It
                                        // must also run before the report tables are cleared.
                                        AddCommonParams(cmd);
                                        cmd.ExecuteNonQuery();
                                    }


                                    /* 3. DELETE REPORTS */
                                    using (var cmd = new SQLiteCommand(@"
                                    DELETE FROM reports
                                    WHERE UPPER(TRIM(COALESCE(modeas,'')))
                                          IN (" + modeParams + @")

                                    AND date(
                                        substr(Dates,7,4) || '-' ||
                                        substr(Dates,4,2) || '-' ||
                                        substr(Dates,1,2)
                                    )
                                    BETWEEN date(@startDate) AND date(@endDate)", conn, tx)) {
                                        // Report rows are deleted only after both bill tables have
                                        // used them for matching. Rows with a blank or null mode
                                        // never match, because COALESCE turns null into an empty
                                        // string that is not in the list.
                                        AddCommonParams(cmd);
                                        cmd.ExecuteNonQuery();
                                    }

                                    /* 4. DELETE REPORTSOLDDATA */
                                    using (var cmd = new SQLiteCommand(@"
                                    DELETE FROM reportsolddata
                                    WHERE UPPER(TRIM(COALESCE(modeas,'')))
                                          IN (" + modeParams + @")

                                    AND date(
                                        substr(Dates,7,4) || '-' ||
                                        substr(Dates,4,2) || '-' ||
                                        substr(Dates,1,2)
                                    )
                                    BETWEEN date(@startDate) AND date(@endDate)", conn, tx)) {
                                        // Same filter applied to reportsolddata. A report row
                                        // counts only if its stored date is in dd-MM-yyyy layout,
                                        // since date() on the rebuilt string otherwise yields null
                                        // and BETWEEN fails.
                                        AddCommonParams(cmd);
                                        cmd.ExecuteNonQuery();
                                    }
                                }

                                // recomended to not remove this function because if the data updated the data repeating billno.
                                RenumberBills(conn, tx);





                                // There is no WHERE clause, so every billsettings row gets the
                                // window end date as its mangeolddate.
                                using (var cmd = new SQLiteCommand(@"
                                UPDATE billsettings
                                SET mangeolddate = @date", conn, tx)) {
                                    cmd.Parameters.AddWithValue("@date", dateTimePicker2);
                                    cmd.ExecuteNonQuery();
                                }

                                // Commit happens only after every statement succeeded. The UI
                                // changes after it run only on success.
                                tx.Commit();
                                MessageBox.Show("All Bills are Managed successfully!", "Fenrarex POS",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // The mode boxes and the button are hidden after a successful run,
                                // so the cleanup cannot be started again from the same form state.
                                guna2CheckBox1.Visible = false;
                                guna2CheckBox2.Visible = false;
                                guna2CheckBox3.Visible = false;
                                guna2Button5.Visible = false;
                                guna2TextBox7.Text = "";
                            } catch {
                                // Rolls back, then rethrows so the outer handler reports the
                                // error. Errors from opening the connection also land in that
                                // handler.
                                tx.Rollback();
                                throw;
                            }
                        }
                    }
                } catch (Exception ex) {
                    // Every failure in the cleanup, including delete and renumber errors, is
                    // reported under this heading.
                    MessageBox.Show(
                        "Error updating bill numbers:\n" + ex.Message,
                        "Fenrarex POS",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }


            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // components is disposed only when called with disposing true. Base disposal runs in
            // both cases.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
    #endregion
    #endregion
}
