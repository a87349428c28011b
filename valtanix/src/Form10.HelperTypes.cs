/*
 * Nested helper types for Form10: a bill line record storing every value as text, and a wrapper
 * that sets the Windows default printer by name.
 */
using System.Data.SQLite;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form10 : Form
    {
        static Form10()
        {
        }

        internal class BillItem
        {
            public string ItemName { get; set; }

            public string Qty { get; set; }

            public string Rate { get; set; }

            public string Total { get; set; }

            public string Choice { get; set; }
        }


        public static class printer
        {
            /// <summary>
            /// SetDefaultPrinter returns false on failure; SetLastError lets
            /// Marshal.GetLastWin32Error report why.
            /// </summary>
            [DllImport("winspool.drv", EntryPoint = "SetDefaultPrinter", CharSet = CharSet.Auto, SetLastError = true)]
            public static extern bool SetDefaultPrinter(string printr);
        }
    }
}
