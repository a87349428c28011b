/*
 * Handles several UI chores for this form: filtering search keystrokes, showing or hiding
 * on-screen keyboards when the shared systemtype flag is "on", and drawing receipt and
 * kitchen-order rows onto a Graphics surface. AddItem and kotAddItem each draw one row at the
 * running y offset passed by ref, then advance it so callers can stack rows; Pd_PrintPage sends
 * the prebuilt billBitmap to the printer. The grid drag handlers share the dragging, lastPoint and
 * accumulatedY fields to turn vertical finger movement into row scrolling. Other handlers render a
 * report to a PDF file, clear the grid, and show modal dialogs over a dimming overlay.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.SQLite;
using valtanix.Properties;
using Microsoft.Reporting.WinForms;
using QRCoder;
using Resources = valtanix.Properties.Resources;
using System.Drawing.Printing;
using WinFormsTimer = System.Windows.Forms.Timer;
using System.Linq;

namespace valtanix
{
    public partial class Form12 : Form
    {
        #region --------------- SEARCH KEYPRESS ----------------
        /// <summary>
        /// Accepts a plain TextBox or a Guna2TextBox as sender; with any other sender it returns
        /// early and leaves the event untouched.
        /// </summary>
        private void guna2TextBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            string text = "";
            if (sender is TextBox tb1)
                text = tb1.Text;
            else if (sender is Guna.UI2.WinForms.Guna2TextBox tb2)
                text = tb2.Text;
            else return;

            // Backspace returns before any other check, so deleting is never blocked.
            if (e.KeyChar == (char)Keys.Back) return;

            // These four characters are always swallowed, whatever the current text.
            if (e.KeyChar == '%' || e.KeyChar == ';' || e.KeyChar == '?' || e.KeyChar == '!')
            {
                e.Handled = true;
                return;
            }

            if (e.KeyChar == ' ')
            {
                // text is the content before the key lands, and EndsWith looks at the end of the
                // string, not at the caret. With "tea " a further space is swallowed, and on an
                // empty box a leading space is swallowed.
                if (text.Length == 0 || text.EndsWith(" "))
                    e.Handled = true;
                return;
            }
            e.Handled = false;
        }
        #endregion

        #region --------------- HELPERS ----------------
        /// <summary>
        /// Centers within 0..maxWidth only horizontally. Text wider than maxWidth gets a negative
        /// x: 700 wide in 576 gives -62.
        /// </summary>
        private void DrawCenteredString(Graphics g, string text, Font font, Brush brush, int y, int maxWidth)
        {
            SizeF size = g.MeasureString(text, font);
            float x = (maxWidth - size.Width) / 2;
            g.DrawString(text, font, brush, x, y);
        }
        #endregion

        #region --------------- KEYBOARD / FOCUS ----------------
        /// <summary>
        /// Records the focused control, then recreates the keyboard form if it was never made or
        /// has been disposed. It is shown owned by this form only when it is not already visible.
        /// </summary>
        private void guna2TextBox2_Enter(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                KeyboardFocus.ActiveControl = sender as Control;

                if (KeyboardManager.Keyboard == null || KeyboardManager.Keyboard.IsDisposed)
                    KeyboardManager.Keyboard = new frmKeyboard();

                if (!KeyboardManager.Keyboard.Visible)
                    KeyboardManager.Keyboard.Show(this);
            }
        }

        private void guna2TextBox2_Leave(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                // Hides rather than disposes the keyboard, so the next Enter reuses the same
                // instance.
                if (KeyboardManager.Keyboard != null)
                    KeyboardManager.Keyboard.Hide();
            }
        }
        #endregion

        #region --------------- DRAW HELPERS + ITEM ADD ----------------
        private void DrawRightAlignedString(Graphics g, string text, Font font, Brush brush, float rightBoundX, int y)
        {
            SizeF size = g.MeasureString(text, font);
            // The text's right edge lands on rightBoundX. A string 40 wide with bound 360 starts
            // at x 320.
            float x = rightBoundX - size.Width;
            g.DrawString(text, font, brush, x, y);
        }

        private void AddItem(
            Graphics g, string item, string qty, string rate, string total, ref int y, Font f, int billWidth)
        {
            // Quantity, rate and total sit at the fixed right edges 360, 440 and 560, aligned with
            // the row's first line. The item name wraps inside a 335-wide column that starts at x
            // 15.
            int leftMargin = 15;
            int itemMaxWidth = (350 - leftMargin);

            DrawRightAlignedString(g, qty, f, Brushes.Black, 360, y);
            DrawRightAlignedString(g, rate, f, Brushes.Black, 440, y);
            DrawRightAlignedString(g, total, f, Brushes.Black, 560, y);

            SizeF layoutSize = new SizeF(itemMaxWidth, 0);
            StringFormat sf = new StringFormat
            {
                Trimming = StringTrimming.Word,
                FormatFlags = StringFormatFlags.NoClip
            };

            // A layout height of 0 leaves the height unbounded, so the measured height covers
            // every wrapped line of the name.
            SizeF textSize = g.MeasureString(item, f, layoutSize, sf);

            RectangleF drawRect = new RectangleF(leftMargin, y, itemMaxWidth, textSize.Height);
            g.DrawString(item, f, Brushes.Black, drawRect, sf);

            // Each row takes at least 28 units even for a short name. A measured height of 60.4
            // advances y by 61.
            int lineHeight = (int)Math.Max(28, Math.Ceiling(textSize.Height));
            y += lineHeight;
        }
        #endregion

        #region --------------- CLEAR SEARCH BOX ----------------
        private void pictureBox5_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }

            // Clearing the text hides pictureBox5 through the TextChanged handler. Setting
            // ActiveControl to null also takes focus off the box, which runs its Leave handler if
            // it had focus.
            guna2TextBox2.Text = "";
            ActiveControl = null;
        }
        #endregion

        #region --------------- KOT ADD ITEM ----------------
        private void kotAddItem(
            Graphics g, string item, string qty, string rate,
            ref int y, Font f, int billWidth,
            bool showQty, bool showRate, string choice)
        {
            int leftMargin = 15;

            int qtyColumnX = 0;
            int rateColumnX = 0;

            int itemMaxWidth;

            // With both columns, qty ends at 460, rate at 550, and the name area at 400. With only
            // one column, it ends at 550 and the name area at 470. With neither, the name spans
            // billWidth - 15.
            if (showQty && showRate)
            {
                qtyColumnX = 460;
                rateColumnX = 550;
                itemMaxWidth = 400;
            }
            else if (showQty)
            {
                qtyColumnX = 550;
                itemMaxWidth = 470;
            }
            else if (showRate)
            {
                rateColumnX = 550;
                itemMaxWidth = 470;
            }
            else
            {
                itemMaxWidth = (billWidth - 15);
            }

            // The margin is subtracted again because drawing starts at x 15. With both columns,
            // 400 - 15 gives a 385-wide name box ending at x 400.
            int itemWidth = itemMaxWidth - leftMargin;
            if (showQty)
                DrawRightAlignedString(g, qty, f, Brushes.Black, qtyColumnX, y);

            if (showRate)
                DrawRightAlignedString(g, rate, f, Brushes.Black, rateColumnX, y);

            StringFormat sf = new StringFormat();
            sf.Trimming = StringTrimming.Word;

            SizeF size = g.MeasureString(item, f, new SizeF(itemWidth, 0), sf);
            RectangleF drawRect = new RectangleF(leftMargin, y, itemWidth, size.Height);

            g.DrawString(item, f, Brushes.Black, drawRect, sf);
            int lh = (int)Math.Max(28, Math.Ceiling(size.Height));
            y += lh;

            // An optional choice line is drawn under the item, indented 10 and two points smaller.
            // A base font of 2 points or less makes the Font constructor throw.
            if (!string.IsNullOrWhiteSpace(choice))
            {
                Font f2 = new Font(f.FontFamily, f.Size - 2, FontStyle.Regular);
                g.DrawString(choice, f2, Brushes.Black, leftMargin + 10, y);
                y += (f2.Height + 5);
                f2.Dispose();
            }

            // Adds a fixed 5-unit gap after every kitchen row, including rows without a choice
            // line.
            y += 5;
        }
        #endregion

        #region --------------- PRINT PAGE ----------------
        private void Pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The bitmap is laid out for a 203 dpi thermal printer (576 px on 3.12 in paper); it is
            // drawn at that size in points, so a printer of any other resolution prints all of it.
            e.Graphics.PageUnit = GraphicsUnit.Point;
            // Bicubic interpolation with high-quality pixel offset smooths the non-integer scaling
            // applied below.
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

            if (billBitmap != null)
            {
                // A 576-pixel-wide bitmap becomes 576 * 72 / 203 ≈ 204.3 points, about 2.84 in.
                // When billBitmap is null, the page prints blank.
                e.Graphics.DrawImage(billBitmap, new RectangleF(0, 0, billBitmap.Width * 72 / 203f, billBitmap.Height * 72 / 203f),
                    new RectangleF(0, 0, billBitmap.Width, billBitmap.Height), GraphicsUnit.Pixel);
            }

            // The receipt always fits on one page, so printing stops after this page.
            e.HasMorePages = false;
        }
        #endregion

        #region --------------- DATAGRID MOUSE ----------------
        private void dataGridView2_MouseDown(object sender, MouseEventArgs e)
        {
            if (systemtype == "on")
            {
                // Touch mode only: each press starts a fresh gesture with no drag and no
                // carried-over distance.
                dragging = false;
                lastPoint = e.Location;
                accumulatedY = 0;
            }
        }

        private void dataGridView2_MouseMove(object sender, MouseEventArgs e)
        {
            if (systemtype == "on")
            {
                if (dataGridView2 == null || dataGridView2.RowCount == 0)
                    return;

                if (!dragging)
                {
                    // Movement under 5 units counts as a click. Crossing the threshold starts
                    // dragging and resets lastPoint, so the jitter before the threshold scrolls
                    // nothing.
                    if (Math.Abs(e.Y - lastPoint.Y) < 5)
                        return;

                    dragging = true;
                    lastPoint = e.Location;
                    return;
                }

                // Moving the finger up adds a positive amount and scrolls toward later rows. Every
                // 7 units scrolls one row; 20 accumulated scrolls 2 rows.
                accumulatedY += (lastPoint.Y - e.Y);
                lastPoint = e.Location;

                int rowsScroll = accumulatedY / 7;

                if (rowsScroll != 0)
                {
                    int current = dataGridView2.FirstDisplayedScrollingRowIndex;
                    // FirstDisplayedScrollingRowIndex can be -1 when no row is shown, so it is
                    // treated as row 0.
                    if (current < 0) current = 0;

                    int target = current + rowsScroll;

                    if (target < 0) target = 0;
                    if (target >= dataGridView2.RowCount)
                        target = dataGridView2.RowCount - 1;

                    if (target >= 0 && target < dataGridView2.RowCount)
                        dataGridView2.FirstDisplayedScrollingRowIndex = target;

                    // Keeps the remainder for the next move. Integer division truncates toward
                    // zero, so -20 scrolls -2 rows and leaves -6.
                    accumulatedY -= rowsScroll * 7;
                }
            }
        }

        private void dataGridView2_MouseUp(object sender, MouseEventArgs e)
        {
            if (systemtype == "on")
            {
                // Ends the gesture so the next press starts again from the threshold check.
                dragging = false;
                accumulatedY = 0;
            }
        }

        #endregion

        #region --------------- WHATSAPP PDF ----------------
        public void whats(ReportViewer reportviwer, string invss, string datesas, string phonesa)
        {
            // Page size 3 x 8.3 in with zero margins shapes the rendered PDF.
            string deviceInfo =
           "<DeviceInfo>" +
                    "<OutputFormat>EMF</OutputFormat>" +
                    "<PageWidth>3in</PageWidth>" +
                    "<PageHeight>8.3in</PageHeight>" +
                    "<MarginTop>0in</MarginTop>" +
                    "<MarginLeft>0in</MarginLeft>" +
                    "<MarginRight>0in</MarginRight>" +
                    "<MarginBottom>0in</MarginBottom>" +
                "</DeviceInfo>";

            string[] streams;
            Warning[] warnings;

            string mimeType = string.Empty;
            string encoding = string.Empty;
            string fileNameExtension = string.Empty;

            byte[] bytes = reportviwer.LocalReport.Render(
                "PDF", deviceInfo,
                out mimeType, out encoding,
                out fileNameExtension,
                out streams, out warnings);

            // The file name is built from the bill number and date, so both must be valid in a
            // Windows file name; a date with '/' makes the write fail. WriteAllBytes does not
            // create the folder, so the subfolder under Documents must already exist.
            string folderPath1 = Environment.GetFolderPath(Environment.SpecialFolder.Personal) 
                + "\\Fenrarex Hotel\\Bill No " 
                + invss 
                + " Date " 
                + datesas 
                + ".pdf";

            string path = folderPath1;
            // An earlier PDF for the same bill and date is deleted, then replaced by the new
            // bytes.
            if (File.Exists(path))
                File.Delete(path);

            File.WriteAllBytes(folderPath1, bytes);

            // Blocks until the dialog closes; it receives the saved path and label62.
            new Form113()
            {
                TopMost = true,
                path = folderPath1,
                phone = label62
            }.ShowDialog();
        }

        #endregion
        #region --------------- NUMPAD / ELEMENTS -------------
        private void textBox1_Leave(object sender, EventArgs e)
        {
            // Hides the number pad, then restores the field's white background.
            closnumpad();
            textBox1.BackColor = Color.White;
        }

        public void Numpad(Control tb)
        {
            if (systemtype == "on")
            {
                // Sets both the shared focus target and CurrentTextBox before showing, so keypad
                // input goes to tb.
                KeyboardFocus.ActiveControl = tb;
                KeyboardManager.CurrentTextBox = tb;

                // Created lazily and recreated after disposal, just like the text keyboard.
                if (KeyboardManager.NumericKeyboard == null || KeyboardManager.NumericKeyboard.IsDisposed)
                    KeyboardManager.NumericKeyboard = new frmnumkeypad();

                if (!KeyboardManager.NumericKeyboard.Visible)
                    KeyboardManager.NumericKeyboard.Show(this);

                // Positions the keypad relative to tb on every call, even when it was already
                // visible, then raises and activates it.
                KeypadPositionHelper.ShowKeypad(KeyboardManager.NumericKeyboard, tb);
                KeyboardManager.NumericKeyboard.BringToFront();
                KeyboardManager.NumericKeyboard.Activate();
            }
        }

        public void closnumpad()
        {
            if (systemtype == "on")
            {
                // Hides without disposing, so Numpad can show the same instance again.
                if (KeyboardManager.NumericKeyboard != null)
                    KeyboardManager.NumericKeyboard.Hide();
            }
        }

        private void textBox5_Leave(object sender, EventArgs e)
        {
            closnumpad();
            textBox5.BackColor = Color.White;
        }
        #endregion

        #region --------------- DISPOSE PRINT RESOURCES ----------
        public static void DisposePrint()
        {
            // m_streams is static and shared across all instances of the form. It is set to null
            // after closing, so a second call does nothing.
            if (m_streams != null)
            {
                foreach (Stream s in m_streams)
                    s.Close();
                m_streams = null;
            }
        }
        #endregion

        #region --------------- BUTTON12 -------------
        private void guna2GradientButton12_Click(object sender, EventArgs e)
        {
            
            if (systemtype == "on")
            {
                buttonsound();
            }
            
            // Sets ook to "no" before simulating the click, so guna2GradientButton2's Click
            // handler runs with that value.
            ook = "no";
            guna2GradientButton2.PerformClick();
        }
        #endregion

        #region --------------- SHOW/HIDE CLEAR BUTTON -------------
        private void guna2TextBox2_TextChanged(object sender, EventArgs e)
        {
            // The clear icon appears only while the search box holds text.
            if (guna2TextBox2.Text.Length > 0)
                pictureBox5.Visible = true;
            else
                pictureBox5.Visible = false;
        }
        #endregion

        #region --------------- GRID CELL CLICK ---------------
        private void dataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on column 1 of a data row react; header clicks have RowIndex -1.
            if (e.RowIndex >= 0 && e.ColumnIndex == 1)
            {
                DataGridViewRow selectedRow = dataGridView2.Rows[e.RowIndex];
                int rowIndex = dataGridView2.CurrentRow.Index;

                SuspendLayout();

                // The overlay is a borderless, 35%-opaque black form sized to the client area,
                // which dims the form behind the dialog.
                Form overlay = new Form();
                overlay.StartPosition = FormStartPosition.Manual;
                overlay.FormBorderStyle = FormBorderStyle.None;
                overlay.Opacity = 0.35;
                overlay.BackColor = Color.Black;
                overlay.Size = this.ClientSize;
                overlay.Location = this.PointToScreen(Point.Empty);
                overlay.ShowInTaskbar = false;
                overlay.Owner = this;

                // Keeps the overlay over the client area if the form moves. It is removed after
                // the dialog closes, so it never touches the disposed overlay.
                EventHandler follow = (s, a) =>
                {
                    overlay.Location = this.PointToScreen(Point.Empty);
                };

                this.LocationChanged += follow;
                overlay.TopMost = true;

                using (Form overs = new Form70(this))
                {
                    // Owning the dialog by the overlay keeps it above the dimmed layer.
                    overs.Owner = overlay;
                    overs.StartPosition = FormStartPosition.CenterParent;
                    overs.TopMost = true;

                    Form70 nf = overs as Form70;
                    nf.roid = rowIndex.ToString();
                    // Passes the row index and the text of cell 11 to the dialog.
                    nf.notes = selectedRow.Cells[11].Value.ToString();

                    nf.ShowInTaskbar = false;

                    // Pairs the earlier SuspendLayout; false skips an immediate layout pass.
                    ResumeLayout(false);
                    overlay.Show();
                    // ShowDialog blocks here, so the cleanup below runs only after the dialog
                    // closes.
                    overs.ShowDialog();

                    this.LocationChanged -= follow;
                    overlay.Dispose();
                }
            }
        }
        #endregion

        #region --------------- REMARK + KEYBOARD SHORTCUTS ----------
        private void guna2GradientButton1_Click(object sender, EventArgs e)
        {

            // The beep depends on bepso, not on systemtype as the other handlers do.
            if (bepso == "on")
            {
                Console.Beep();
            }
            
            // Opens the same dialog as a grid click, but without setting roid or notes.
            new Form70(this) { TopMost = true }.ShowDialog();
        }

        private void dataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void Form12_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Escape)
            {
                // Escape on an empty grid only shows a warning. Otherwise it removes every item,
                // recomputes through tt() and att(), and resets the count and label38.
                if (dataGridView2.Rows.Count == 0)
                {
                    MessageBox.Show("Please Enter Items.", "FENRAREX FC", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    dataGridView2.Rows.Clear();
                    label26.Text = "";
                    tt();
                    att();
                    label22.Text = dataGridView2.Rows.Count.ToString();
                    label38 = "0";
                }
            }

            if (e.KeyCode == Keys.Add || e.KeyCode == Keys.Up)
            {
                // Add or Up resets ook and turns whatsapp off before triggering
                // guna2GradientButton2. It then reactivates the form and returns focus to
                // SelectedTextBox2.
                ook = "";
                whatsapp = "off";
                guna2GradientButton2.PerformClick();
                Activate();
                SelectedTextBox2.Focus();
            }

            // Subtract only works when mins is "on".
            if (e.KeyCode == Keys.Subtract && mins == "on")
            {
                button3.PerformClick();
                Activate();
                SelectedTextBox2.Focus();
            }

            // Multiply opens Form48 with label7's text as frs, using the same overlay-and-follow
            // pattern as the grid cell click.
            if (e.KeyCode == Keys.Multiply)
            {
                SuspendLayout();

                Form overlay = new Form();
                overlay.StartPosition = FormStartPosition.Manual;
                overlay.FormBorderStyle = FormBorderStyle.None;
                overlay.Opacity = 0.35;
                overlay.BackColor = Color.Black;
                overlay.Size = this.ClientSize;
                overlay.Location = this.PointToScreen(Point.Empty);
                overlay.ShowInTaskbar = false;
                overlay.Owner = this;

                EventHandler follow = (s, a) =>
                {
                    overlay.Location = this.PointToScreen(Point.Empty);
                };

                this.LocationChanged += follow;
                overlay.TopMost = true;

                using (Form overs = new Form48(this))
                {
                    overs.Owner = overlay;
                    overs.StartPosition = FormStartPosition.CenterParent;
                    overs.TopMost = true;

                    Form48 nf = overs as Form48;
                    nf.frs = label7.Text;

                    nf.ShowInTaskbar = false;

                    ResumeLayout(false);
                    overlay.Show();
                    overs.ShowDialog();

                    this.LocationChanged -= follow;
                    overlay.Dispose();
                }
            }
        }
        #endregion
    }
}
