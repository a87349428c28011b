using System;
using System.Windows.Forms;

namespace valtanix
{
    public static class KeyboardManager
    {
        public static frmKeyboard Keyboard { get; set; }
        public static frmnumkeypad NumericKeyboard { get; set; }
        public static Control CurrentTextBox { get; set; }

        /// <summary>
        /// Types one key into the target as the physical key would: key down, then the character, so the
        /// box's own KeyDown/KeyPress handlers (filters, Enter to add or search) run; the keypad keeps the focus.
        /// </summary>
        public static void Press(Control target, Keys key, char ch)
        {
            if (target == null || target.IsDisposed)
            {
                return;
            }
            Message down = Message.Create(target.Handle, 0x0100, (IntPtr)key, IntPtr.Zero);
            // As the message loop does, Enter goes first to the box and its parents as a dialog key
            // (a grid cell's editor ends the edit on it).
            if (key == Keys.Enter && target.PreProcessMessage(ref down))
            {
                return;
            }
            target.WindowTarget.OnMessage(ref down);
            Message typed = Message.Create(target.Handle, 0x0102, (IntPtr)ch, IntPtr.Zero);
            target.WindowTarget.OnMessage(ref typed);
        }
    }
}
