/*
 * On-screen number pad that sends each button through KeyboardManager.Press to
 * KeyboardManager.CurrentTextBox, except Clear, which empties that control's text directly. It
 * shows without activation, so the target keeps the focus.
 */
using System;
using System.Windows.Forms;

namespace valtanix
{
    /// <summary>
    /// The touch-mode number pad: types into the box the caller hands over in KeyboardManager.CurrentTextBox.
    /// </summary>
    public partial class frmnumkeypad : Form
    {
        public frmnumkeypad()
        {
            InitializeComponent();
            foreach (string key in new[] { "7", "8", "9", "Back", "4", "5", "6", "Clear", "1", "2", "3", "Enter", "0", "." })
            {
                // Each button takes 64 pixels with its margins and Enter takes 68, so the
                // 262-pixel pad fits four per row and the last row holds 0 and '.'.
                Button button = new Button { Text = key, Size = new System.Drawing.Size(key == "Enter" ? 64 : 60, 50), Margin = new Padding(2) };
                button.Click += Key_Click;
                flowLayoutPanel1.Controls.Add(button);
            }
        }

        protected override bool ShowWithoutActivation => true;

        private void Key_Click(object sender, EventArgs e)
        {
            Control target = KeyboardManager.CurrentTextBox;
            string key = ((Button)sender).Text;
            if (key == "Clear")
            {
                // Setting Text sends no key messages, so the box's KeyDown and KeyPress handlers
                // do not run for Clear; a null target is skipped.
                if (target != null) target.Text = "";
            }
            else if (key == "Back")
            {
                KeyboardManager.Press(target, Keys.Back, '\b');
            }
            else if (key == "Enter")
            {
                KeyboardManager.Press(target, Keys.Enter, '\r');
            }
            else
            {
                // The '.' key becomes Keys.OemPeriod, and a digit such as '5' becomes Keys.D0 + 5
                // = Keys.D5.
                KeyboardManager.Press(target, key == "." ? Keys.OemPeriod : Keys.D0 + (key[0] - '0'), key[0]);
            }
        }
    }
}
