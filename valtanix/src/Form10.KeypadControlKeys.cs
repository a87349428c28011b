/*
 * Keypad handlers that replay one keystroke into SelectedTextBox: each click focuses the box, puts
 * the caret at the end of its text and sends the key with SendKeys. Nothing happens while
 * SelectedTextBox is null.
 */
using System;
using System.Windows.Forms;


namespace valtanix
{
    public partial class Form10 : Form
    {
        private void guna2GradientButton36_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                // SendKeys delivers to whichever control has focus, so focusing first makes the
                // key land in this box.
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                // A start past TextLength is clamped to the end, so the backspace removes the last
                // character.
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
                SendKeys.Send("{BACKSPACE}");
            }
        }

        private void guna2GradientButton14_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
                SendKeys.Send("{MULTIPLY}");
            }
        }

        private void guna2GradientButton13_Click(object sender, EventArgs e)
        {
            if (SelectedTextBox != null)
            {
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
                SendKeys.Send("{ENTER}");
            }
        }
    }
}
