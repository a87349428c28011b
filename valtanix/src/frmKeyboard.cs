/*
 * On-screen keyboard that builds its buttons in code and sends each press through
 * KeyboardManager.Press to the control in KeyboardFocus.ActiveControl. The constructor lays out
 * four rows of digits and lowercase letters, then a row of Shift, Space, Back, Enter and Hide.
 * Because the form shows without activation, the target control keeps the focus while keys are
 * clicked.
 */
using System;
using System.Windows.Forms;

namespace valtanix
{
    /// <summary>
    /// The touch-mode keyboard: types into the box the caller hands over in KeyboardFocus.ActiveControl.
    /// </summary>
    public partial class frmKeyboard : Form
    {
        /// <summary>
        /// Flipped only by Shift, so capitals stay on across letters until Shift is pressed again;
        /// digits are unaffected because ToUpper leaves them unchanged.
        /// </summary>
        private bool shift;

        public frmKeyboard()
        {
            InitializeComponent();
            foreach (string row in new[] { "1234567890", "qwertyuiop", "asdfghjkl", "zxcvbnm" })
            {
                foreach (char key in row)
                {
                    AddKey(key.ToString(), 60);
                }
                // Sets a break after the row's last button, so the next row starts on a new line.
                flowLayoutPanel1.SetFlowBreak(flowLayoutPanel1.Controls[flowLayoutPanel1.Controls.Count - 1], true);
            }
            foreach (string key in new[] { "Shift", "Space", "Back", "Enter", "Hide" })
            {
                AddKey(key, key == "Space" ? 250 : 90);
            }
        }

        protected override bool ShowWithoutActivation => true;

        private void AddKey(string text, int width)
        {
            Button button = new Button { Text = text, Size = new System.Drawing.Size(width, 50), Margin = new Padding(2) };
            button.Click += Key_Click;
            flowLayoutPanel1.Controls.Add(button);
        }

        private void Key_Click(object sender, EventArgs e)
        {
            Control target = KeyboardFocus.ActiveControl;
            string key = ((Button)sender).Text;
            switch (key)
            {
                case "Shift": shift = !shift; break;
                case "Hide": Hide(); break;
                case "Space": KeyboardManager.Press(target, Keys.Space, ' '); break;
                case "Back": KeyboardManager.Press(target, Keys.Back, '\b'); break;
                case "Enter": KeyboardManager.Press(target, Keys.Enter, '\r'); break;
                default:
                    char ch = shift ? char.ToUpper(key[0]) : key[0];
                    // The key code ignores case: '7' gives Keys.D0 + 7 = Keys.D7, and both 'q' and
                    // 'Q' give Keys.A + 16 = Keys.Q. The character sent with the key keeps its
                    // case.
                    KeyboardManager.Press(target, char.IsDigit(ch) ? Keys.D0 + (ch - '0') : Keys.A + (char.ToUpper(ch) - 'A'), ch);
                    break;
            }
        }
    }
}
