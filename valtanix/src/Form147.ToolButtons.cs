/*
 * Handles three tool buttons on Form147. Two of them optionally play a click sound and then hand a
 * new form to Form146.Instance.ShowForm. The third dims the window with a translucent overlay
 * while Form166 runs as a modal dialog.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using ZXing.QrCode.Internal;

namespace valtanix
{
    public partial class Form147 : Form
    {
        private void guna2GradientButton50_Click(object sender, EventArgs e)
        {
            // The sound plays only when systemtype is exactly "on"; navigation happens either way.
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form172());
        }
        private void guna2GradientButton47_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();

            // The overlay is sized to the client area and placed at its screen origin, so the 35%
            // black layer covers only the form's contents.
            var overlay = new System.Windows.Forms.Form
            {
                StartPosition = FormStartPosition.Manual,
                FormBorderStyle = FormBorderStyle.None,
                Opacity = 0.35,
                BackColor = Color.Black,
                Size = this.ClientSize,
                Location = this.PointToScreen(Point.Empty),
                ShowInTaskbar = false,
                Owner = this
            };

            // Keeps the overlay aligned while the form moves; it is unsubscribed after the dialog
            // closes so it never touches the disposed overlay.
            EventHandler f = (s, _) => overlay.Location = this.PointToScreen(Point.Empty);
            this.LocationChanged += f;

            overlay.TopMost = true;
            using (var form = new Form166())
            {
                form.Owner = overlay;
                form.StartPosition = FormStartPosition.CenterParent;
                form.TopMost = true;
                form.ShowInTaskbar = false;
                this.ResumeLayout(false);
                overlay.Show();
                // Blocks until Form166 closes, so the cleanup below runs only after that.
                form.ShowDialog();

                this.LocationChanged -= f;
                overlay.Dispose();
            }
            
        }

        private void guna2GradientButton48_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            Form146.Instance.ShowForm(new Form29());
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
