/*
 * The entry point allows a single running instance. A second launch finds the named mutex already
 * taken, restores and raises the first instance's main window, and exits. The first instance
 * installs fonts, sets up visual styles and runs Form1 until it closes. Any exception that escapes
 * is shown in full in an error box instead of ending the process unhandled.
 */
using Guna.UI2.WinForms;
using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using QRCoder;
using Microsoft.Web.WebView2.Core;
namespace valtanix
{
    static class Program
    {
        /// <summary>
        /// The mutex is kept in a static field so it stays referenced, and its name stays claimed,
        /// for as long as Main runs.
        /// </summary>
        static Mutex mutex;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [STAThread]
        static void Main()
        {
            try
            {
                bool createdNew;
                mutex = new Mutex(true, "Fenrarex POS", out createdNew);

                if (!createdNew)
                {
                    Process currentProcess = Process.GetCurrentProcess();

                    // Other copies are matched by process name, and the current process is
                    // excluded by Id. If none is found, or it has no main window handle, nothing
                    // is raised and the launch still exits.
                    Process runningProcess =
                        Process.GetProcessesByName(currentProcess.ProcessName)
                        .FirstOrDefault(p => p.Id != currentProcess.Id);

                    if (runningProcess != null)
                    {
                        IntPtr handle = runningProcess.MainWindowHandle;

                        if (handle != IntPtr.Zero)
                        {
                            ShowWindow(handle, 9); // restore
                            SetForegroundWindow(handle); // bring to front
                        }
                    }

                    return;
                }

                AppFonts.InstallFonts();

                Application.EnableVisualStyles();
                // This call must come before the first window is created; WinForms throws if it is
                // made later.
                Application.SetCompatibleTextRenderingDefault(false);

                Application.Run(new Form1());
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    ex.ToString(),
                    "Application Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reports whether a WebView2 runtime can be found. The version query throws when none is
        /// installed, and any exception or an empty version string yields false.
        /// </summary>
        private static bool IsWebView2Installed()
        {
            try
            {
                string version = CoreWebView2Environment.GetAvailableBrowserVersionString();
                return !string.IsNullOrEmpty(version);
            }
            catch
            {
                return false;
            }
        }
    }
}
