using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using valtanix;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace valtanix.Tests
{
    /// <summary>
    /// Test helpers: the program's database, private members of its forms, and its message boxes,
    /// which are answered as a person would and whose texts are kept in Messages.
    /// </summary>
    public static class Ui
    {
        public static readonly List<string> Messages = new List<string>();
        public static DialogResult Answer = DialogResult.OK;
        private static Timer dialogTimer;

        /// <summary>
        /// Prepares the program's database as Form1 does on start.
        /// </summary>
        public static void Start()
        {
            DatabaseConfig.Initialize();
            DatabaseHelper.InitializeDatabase("1", "on", "Example Restaurant", "1 Example Road, Chennai");
            Messages.Clear();
            Answer = DialogResult.OK;
            // An earlier test's print jobs land before this test starts, not in its time.
            for (int i = 0; i < 300 && JobsQueued(); i++)
            {
                System.Threading.Thread.Sleep(200);
            }
            // A timer ticks in the loop of the thread that made it: one for each test's thread.
            dialogTimer?.Dispose();
            dialogTimer = new Timer { Interval = 50 };
            dialogTimer.Tick += (s, e) => CloseMessageBoxes();
            dialogTimer.Start();
        }

        private static void CloseMessageBoxes()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null && form.Visible)
                {
                    Messages.Add((string)text.GetValue(form));
                    form.DialogResult = Answer;
                }
            }
        }

        public static object Exec(string sql, params object[] values)
        {
            using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
            using (SQLiteCommand cmd = new SQLiteCommand(sql, con))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                }
                con.Open();
                return cmd.ExecuteScalar();
            }
        }

        public static DataTable Rows(string sql, params object[] values)
        {
            using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
            using (SQLiteCommand cmd = new SQLiteCommand(sql, con))
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                }
                DataTable table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        /// <summary>
        /// Calls a private method of the program, as its event wiring would.
        /// </summary>
        public static object Call(object target, string method, params object[] args)
        {
            Type type = target.GetType();
            MethodInfo info;
            // A form built on another (Form174 on Form176) keeps its handlers in the base class.
            while ((info = type.GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly)) == null)
            {
                type = type.BaseType;
            }
            return info.Invoke(target, args);
        }

        public static T Get<T>(object target, string field)
        {
            Type type = target.GetType();
            FieldInfo info;
            while ((info = type.GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly)) == null)
            {
                type = type.BaseType;
            }
            return (T)info.GetValue(target);
        }

        /// <summary>
        /// The PDFs the printer stand-in (CUPS queue PDF) wrote since the given time, waiting up to
        /// 20 seconds for at least the given number and for the queue to finish its jobs, so that
        /// each file is whole and no job is left to land in the next test's time.
        /// </summary>
        public static string[] PdfsSince(DateTime since, int atLeast)
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            for (int i = 0; i < 100 && (Directory.GetFiles(folder, "*.pdf").Count(f => File.GetLastWriteTime(f) >= since) < atLeast || JobsQueued()); i++)
            {
                Pump(200);
            }
            return Directory.GetFiles(folder, "*.pdf").Where(f => File.GetLastWriteTime(f) >= since).ToArray();
        }

        private static bool JobsQueued()
        {
            using (System.Diagnostics.Process lpstat = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("lpstat", "-o") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                string jobs = lpstat.StandardOutput.ReadToEnd();
                lpstat.WaitForExit();
                return jobs.Trim().Length > 0;
            }
        }

        /// <summary>
        /// Lets queued events, timers and message boxes run for the given time.
        /// </summary>
        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }
}
