/*
 * Holds one app-wide control, which frmKeyboard reads as the target of every key.
 */
using System.Windows.Forms;

namespace valtanix
{
    public static class KeyboardFocus
    {
        public static Control ActiveControl { get; set; }
    }
}
