/*
 * Binds Form15 to the Windows spooler's SetDefaultPrinter function.
 */
using System.Windows.Forms;

namespace valtanix
{
	public partial class Form15 : Form
	{
		public static class printer
		{
			/// <summary>
			/// On false, SetLastError lets Marshal.GetLastWin32Error report why.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("winspool.drv", EntryPoint = "SetDefaultPrinter", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
			public static extern bool SetDefaultPrinter(string printr);
		}
	}
}
