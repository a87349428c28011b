/*
 * Declares a Win32 import that sets the system default printer by name, and a helper that moves a
 * delegate onto the form's own thread.
 */
using System;
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form2 : Form
    {
        public static class printer
        {
            /// <summary>
            /// SetLastError lets Marshal.GetLastWin32Error explain a false return.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("winspool.drv", EntryPoint = "SetDefaultPrinter", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
            public static extern bool SetDefaultPrinter(string printr);
        }

        /// <summary>
        /// Runs the action on the UI thread, for the worker in Form2.ItemwiseRebuild.cs.
        /// </summary>
        private void qr(Action action)
        {
            // Invoke blocks the worker until the action has finished on the UI thread.
            if (InvokeRequired)
            {
                Invoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
