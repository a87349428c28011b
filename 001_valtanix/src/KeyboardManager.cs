using System.Windows.Forms;

namespace valtanix
{
    public static class KeyboardManager
    {
        public static frmKeyboard Keyboard { get; set; }
        public static frmnumkeypad NumericKeyboard { get; set; }
        public static Control CurrentTextBox { get; set; }
    }
}
