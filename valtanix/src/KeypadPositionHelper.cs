/*
 * Places a number-pad form next to a text box and then shows or raises it. Positions use the
 * screen rectangle of the text box and the working area of the monitor that holds it. The keypad
 * goes to the right of and below the box with a 5-pixel gap, or to the left or above when that
 * would cross the working area's edge. The result is then pulled back inside the left and top
 * edges.
 */
using System.Drawing;
using System.Windows.Forms;

namespace valtanix
{
    public static class KeypadPositionHelper
    {
        public static void ShowKeypad(frmnumkeypad keypad, Control textbox)
        {
            // A null text box returns at once and leaves the keypad as it was. The keypad argument
            // is not checked, so it must be non-null.
            if (textbox == null) return;

            // ClientRectangle is relative to the text box, so it is converted to screen
            // coordinates to compare with the working area, which excludes the taskbar.
            Rectangle textboxScreen =
                textbox.RectangleToScreen(textbox.ClientRectangle);

            Rectangle screenBounds =
                Screen.FromControl(textbox).WorkingArea;

            int gap = 5;

            // ------------------------------------
            // Horizontal placement
            // Prefer right side
            // ------------------------------------

            int x;

            // Example: the box's right edge is at 900, the keypad is 300 wide and the working area
            // ends at 1280. Since 900 + 300 + 5 = 1205 fits, x = 905. With a right edge of 1100
            // the sum is 1405, so the keypad goes to the box's left edge minus 305.
            if (textboxScreen.Right + keypad.Width + gap <= screenBounds.Right)
            {
                // Right side
                x = textboxScreen.Right + gap;
            }
            else
            {
                // Left side
                x = textboxScreen.Left - keypad.Width - gap;
            }

            // ------------------------------------
            // Vertical placement
            // Prefer below textbox
            // ------------------------------------

            int y;

            if (textboxScreen.Bottom + keypad.Height + gap <= screenBounds.Bottom)
            {
                // Below
                y = textboxScreen.Bottom + gap;
            }
            else
            {
                // Above
                y = textboxScreen.Top - keypad.Height - gap;
            }

            // ------------------------------------
            // Prevent off-screen horizontally
            // ------------------------------------

            if (x < screenBounds.Left)
                x = screenBounds.Left;

            // ------------------------------------
            // Prevent off-screen vertically
            // ------------------------------------

            if (y < screenBounds.Top)
                y = screenBounds.Top;

            // ------------------------------------
            // Position keypad
            // ------------------------------------

            keypad.StartPosition = FormStartPosition.Manual;

            // StartPosition is set to Manual on the line above so the form keeps this Location
            // when it is first shown rather than being placed by Windows.
            keypad.Location =
                new Point(x, y);

            // ------------------------------------
            // Show keypad
            // ------------------------------------

            if (!keypad.Visible)
            {
                keypad.Show();
            }
            else
            {
                keypad.BringToFront();
            }
        }
    }
}
