/*
 * Drives quantity editing in the dataGridView2 order grid. When a quantity cell opens for editing,
 * the other text boxes are disabled and a numeric keypad is attached to the editor. When editing
 * ends, a deferred callback either recalculates the row or removes the item, then moves to the
 * next quantity cell or leaves the grid. ProcessQuantityChange and RemoveQuantityRow share the
 * isUpdatingQuantity flag, so CellValueChanged events raised by their own cell writes do not
 * re-enter them, and both end by calling tt, att and GST and refreshing label22. The rest handles
 * item lookup by ID, a notes dialog over a dimmed overlay, touch drag scrolling when systemtype is
 * "on", and on-screen keyboard and key filtering for guna2TextBox2.
 */
using Microsoft.Reporting.WinForms;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using QRCoder;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.IO;
using Guna.UI2.WinForms.Suite;
using Microsoft.Win32;
using System.Data.SQLite;
using System.Web;
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form10 : Form

    {
        private void flowLayoutPanel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void textBox1_Leave(object sender, EventArgs e)
        {
            // Leaving the field hides the numeric keypad before the background is reset.
            closnumpad();
            textBox1.BackColor = Color.White;
        }


        private void textBox5_Leave(object sender, EventArgs e)
        {
            closnumpad();
            textBox5.BackColor = Color.White;
        }

        private void guna2GradientButton1_Click(object sender, EventArgs e)
        {
            // The button only beeps, and only when bepso is "on".
            if (bepso == "on")
            {
                System.Console.Beep();
            }

        }

        private void textBox4_TextChanged(object sender, EventArgs e)
        {
            // A lone operator character is cleared instead of being looked up as an ID. Focus goes
            // back to textBox4 unless systemtype is "on".
            if (textBox4.Text == "+" || textBox4.Text == "*" || textBox4.Text == "-")
            {
                textBox4.Text = "";
                if (systemtype != "on")
                {
                    textBox4.Focus();
                }

            }
            else
            {
                // Fields are reset before the query, so an unknown ID leaves label5 at "0",
                // textBox3 empty and textBox5 at "0".
                label5.Visible = true;
                label5.Text = "0";
                textBox3.Text = "";
                textBox5.Text = "0";
                SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // Rows whose delet column is 'true' are excluded, and a NULL delet counts as live.
                // The ID is passed as a parameter, not spliced into the SQL.
                SQLiteCommand cmdsa = new SQLiteCommand("SELECT Nameas,takeaway FROM items where ID = @id and (delet IS NULL OR delet != 'true') ;", con);
                cmdsa.Parameters.AddWithValue("@id", textBox4.Text);
                try
                {
                    con.Open();
                    SQLiteDataReader reader = cmdsa.ExecuteReader();
                    // If several rows match, the last row read sets the fields.
                    while (reader.Read())
                    {
                        label5.Text = reader["Nameas"].ToString();
                        textBox3.Text = reader["Nameas"].ToString();
                        textBox5.Text = reader["takeaway"].ToString();
                    }



                }
                catch (Exception ex) { }
                // Any exception during Open or the read is caught and ignored, so a failed lookup
                // leaves the default values; Close still runs after the catch.
                con.Close();
            }

            // Setting Text to "" in the operator branch raises TextChanged again. That nested pass
            // runs the lookup branch and then reaches this check, which hides label5.
            if (textBox4.Text == "" || textBox4.Text == " ")
            {
                label5.Visible = false;
            }
        }



        private void guna2GradientButton12_Click(object sender, EventArgs e)
        {

            if (systemtype == "on")
            {
                buttonsound();
            }
            // These flags are set before PerformClick, so guna2GradientButton2's click handler
            // sees ook "no", prko "on" and prel "off".
            ook = "no";
            prko = "on";
            prel = "off";
            guna2GradientButton2.PerformClick();

        }

        private void dataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Only a click on column 1 opens the Form69 dialog. Header clicks, which have a
                // negative RowIndex, are ignored.
                if (e.ColumnIndex == 1)
                {
                    DataGridViewRow selectedRow = dataGridView2.Rows[e.RowIndex];
                    // The row index is taken from CurrentRow rather than e.RowIndex and is passed
                    // to Form69 as a string in roid.
                    int rowIndex = dataGridView2.CurrentRow.Index;

                    this.SuspendLayout();

                    // The overlay is a borderless black form at 35% opacity that covers this
                    // form's client area and is owned by this form, dimming it while the dialog is
                    // open.
                    System.Windows.Forms.Form overlay = new System.Windows.Forms.Form();
                    overlay.StartPosition = FormStartPosition.Manual;
                    overlay.FormBorderStyle = FormBorderStyle.None;
                    overlay.Opacity = 0.35;
                    overlay.BackColor = Color.Black;
                    overlay.Size = this.ClientSize;
                    overlay.Location = this.PointToScreen(Point.Empty);
                    overlay.ShowInTaskbar = false;
                    overlay.Owner = this;

                    // Main form ke sath move karne wala handler
                    EventHandler moveHandler = (s, args) =>
                    {
                        overlay.Location = this.PointToScreen(Point.Empty);
                    };
                    // The handler keeps the overlay aligned with the client area when the main
                    // form moves. It must be detached after the dialog closes, or the lambda would
                    // keep referring to the disposed overlay.
                    this.LocationChanged += moveHandler;

                    // Overlay ko TopMost bhi rakho taake hamesha sab ke upar rahe
                    overlay.TopMost = true;

                    using (Form69 frm = new Form69(this))
                    {
                        // Making the overlay the dialog's owner keeps Form69 stacked above the
                        // dimmed layer.
                        frm.Owner = overlay;   // Child ka owner overlay rahe
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.TopMost = true;    // Child hamesha sab se upar rahe
                        frm.roid = rowIndex.ToString();
                        // The row's column 11 value is handed to the dialog as notes text through
                        // ToString.
                        frm.notes = selectedRow.Cells[11].Value.ToString();

                        frm.ShowInTaskbar = false;

                        // Layout resumes before anything is shown, so the overlay and dialog
                        // appear over a settled form.
                        this.ResumeLayout(false);
                        overlay.Show();   // Overlay pehle show karo
                        // ShowDialog blocks until Form69 closes. Only then is the move handler
                        // removed and the overlay disposed; the using block disposes Form69.
                        frm.ShowDialog(); // Child modal open karo
                        this.LocationChanged -= moveHandler;
                        overlay.Dispose();
                    }




                }
            }

        }

        private void guna2GradientButton17_Click(object sender, EventArgs e)
        {

        }

        // Quantity cell begin edit
        private void dataGridView2_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Edit tracking applies only to the quantity column. CellEndEdit's finally block
            // resets the row and column to -1 and clears the flag.
            if (e.ColumnIndex == quantityColumnIndex)
            {
                isEditingGridQuantity = true;
                editingQuantityRow = e.RowIndex;
                editingQuantityColumn = e.ColumnIndex;

                // Store and disable all textboxes outside the grid
                DisableAllTextBoxes();
            }
        }

        // Disable all textboxes except allowed ones
        private void DisableAllTextBoxes()
        {
            // A second call before EnablePreviousTextBoxes keeps the states saved by the first call.
            // Get all controls recursively
            var allControls = GetAllControls(this).ToList();

            // Walks every descendant control and disables each standalone TextBox, recording its
            // previous Enabled value in textBoxEnabledStates so that EnablePreviousTextBoxes can
            // restore it.
            foreach (Control control in allControls)
            {
                if (control is TextBox textBox)
                {
                    // The grid's own editing control is a TextBox subclass; disabling it would
                    // stop the quantity edit that triggered this.
                    if (textBox is DataGridViewTextBoxEditingControl)
                    {
                        continue; // Skip grid editing controls
                    }
                    if (textBox.Parent is DataGridView)
                    {
                        continue; // Skip textboxes inside grid
                    }

                    // Store original enabled state
                    if (!textBoxEnabledStates.ContainsKey(textBox))
                        textBoxEnabledStates[textBox] = textBox.Enabled;

                    // A box that was already disabled is recorded as false, so the restore step
                    // leaves it disabled.
                    if (textBox.Enabled)
                    {
                        textBox.Enabled = false;
                    }
                }
            }
        }

        // Enable all textboxes that were previously enabled
        private void EnablePreviousTextBoxes()
        {
            // Iterates over a copy of the dictionary. The dictionary is cleared afterwards, so the
            // next DisableAllTextBoxes call records fresh states.
            var textBoxesToRestore = textBoxEnabledStates.ToList();

            foreach (var kvp in textBoxesToRestore)
            {
                // Controls disposed since they were recorded are skipped.
                if (kvp.Key != null && !kvp.Key.IsDisposed)
                {
                    kvp.Key.Enabled = kvp.Value;
                }
            }

            textBoxEnabledStates.Clear();
        }

        // Get all controls recursively
        private IEnumerable<Control> GetAllControls(Control parent)
        {
            // Recursive iterator that yields in pre-order: each control comes before its children,
            // down through every nesting level.
            foreach (Control ctrl in parent.Controls)
            {
                yield return ctrl;
                foreach (Control child in GetAllControls(ctrl))
                {
                    yield return child;
                }
            }
        }


        private void label10_Click(object sender, EventArgs e)
        {

        }

        private void dataGridView2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != quantityColumnIndex || e.RowIndex < 0)
            {
                return;
            }

            int editedRowIndex = e.RowIndex;
            // Mouse state is captured now because the deferred callback runs later. A button held
            // when the edit ends, for example clicking another control, means focus is not
            // advanced to the next row.
            bool endedByMouseClick = (Control.MouseButtons != MouseButtons.None);

            // All the work is deferred with BeginInvoke, so it runs after the grid has finished
            // ending the edit and this event has returned.
            BeginInvoke(new MethodInvoker(() =>
            {
                bool shouldMoveNext = false;
                int moveTargetRow = -1;

                try
                {
                    // A return here leaves the lambda after the finally block runs. The move and
                    // leave steps at the end are then skipped, but the edit state is still reset.
                    if (dataGridView2.IsDisposed || dataGridView2.Disposing)
                        return;
                    if (editedRowIndex >= dataGridView2.Rows.Count)
                        return;

                    int rowCountBefore = dataGridView2.Rows.Count;

                    decimal qty;
                    string qtyStr = Convert.ToString(dataGridView2.Rows[editedRowIndex].Cells[quantityColumnIndex].Value);
                    // An empty, non-numeric, zero or negative quantity removes the item. The first
                    // dataGridView1 row from the bottom whose column 0 matches the name goes to
                    // RemoveQuantityRow, which also deletes every dataGridView2 row with that
                    // name.
                    if (string.IsNullOrWhiteSpace(qtyStr) || !decimal.TryParse(qtyStr, out qty) || qty <= 0)
                    {
                        string itemName = Convert.ToString(dataGridView2.Rows[editedRowIndex].Cells[1].Value);
                        for (int i = dataGridView1.Rows.Count - 1; i >= 0; i--)
                        {
                            if (Convert.ToString(dataGridView1.Rows[i].Cells[0].Value) == itemName)
                            { RemoveQuantityRow(i); break; }
                        }
                    }
                    else
                    {
                        // A positive quantity recalculates the row. CellValueChanged may already
                        // have done this with the same value; repeating it produces the same
                        // totals.
                        ProcessQuantityChange(editedRowIndex, qty);
                    }

                    if (!endedByMouseClick)
                    {
                        // Example: editing row 2 of 5. If removal dropped the count to 4, the
                        // target stays 2, which is now the former row 3; otherwise the target is
                        // 3. When the edited row was last, the target equals Rows.Count and
                        // MoveToQuantityCell leaves the grid.
                        moveTargetRow = dataGridView2.Rows.Count < rowCountBefore
                            ? editedRowIndex
                            : editedRowIndex + 1;
                        shouldMoveNext = true;
                    }
                }
                catch (Exception ex)
                {
                    // The full exception text, including the stack trace, is shown.
                    MessageBox.Show("CellEndEdit error: " + ex, "Error");
                }
                finally
                {
                    // Runs on success, error or early return, so the quantity edit state and the
                    // disabled text boxes are always restored.
                    editingQuantityRow = -1;
                    editingQuantityColumn = -1;
                    isEditingGridQuantity = false;
                    EnablePreviousTextBoxes();
                }

                if (shouldMoveNext)
                {
                    MoveToQuantityCell(moveTargetRow);
                }
                else if (!dataGridView2.IsCurrentCellInEditMode)
                {
                    // When not advancing, the keypad is closed only if no new edit has already
                    // started.
                    closnumpad();
                }
                if (!shouldMoveNext)
                    LeaveDataGridView2();
            }));
        }


        private void LeaveDataGridView2()
        {
            // isLeavingGrid is set inside the deferred callback. This check therefore only blocks
            // calls made while that callback is running, such as from events raised by CancelEdit
            // or by clearing CurrentCell.
            if (isLeavingGrid)
                return;

            BeginInvoke(new MethodInvoker(() =>
            {
                try
                {
                    isLeavingGrid = true;

                    if (dataGridView2.IsDisposed || dataGridView2.Disposing)
                        return;

                    // Discards any edit opened in the meantime, for example by CellEnter, so that
                    // clearing CurrentCell below does not commit the editor's text.
                    if (dataGridView2.IsCurrentCellInEditMode)
                        dataGridView2.CancelEdit();

                    dataGridView2.ClearSelection();
                    dataGridView2.CurrentCell = null;

                    // Remove focus (NO Select() because that re-focuses grid)
                    this.ActiveControl = null;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Leave grid error: " + ex.Message, "Error");
                }
                finally
                {
                    isLeavingGrid = false;
                }
            }));
        }

        private bool IsKeypadActive()
        {
            // Returns true only if the shared numeric keypad exists, is not disposed, is visible,
            // and is either the active form or holds focus.
            frmnumkeypad kp = KeyboardManager.NumericKeyboard;
            if (kp == null || kp.IsDisposed || !kp.Visible) return false;
            return Form.ActiveForm == kp || kp.ContainsFocus;
        }

        /// <summary>Move to the quantity cell of the next row (or previous if last deleted). targetRow may be >= RowCount when last row was deleted.</summary>
        private void MoveToQuantityCell(int targetRow)
        {
            try
            {
                if (dataGridView2.IsDisposed || dataGridView2.Disposing)
                    return;

                // An out-of-range target, a new row, a hidden row, a read-only cell or
                // autoEditNextCell being false all end the same way: the keypad closes and the
                // grid is left.
                if (targetRow < 0 || targetRow >= dataGridView2.Rows.Count)
                {
                    // No row below — close keypad and leave cleanly
                    closnumpad();

                    LeaveDataGridView2();
                    return;
                }

                DataGridViewRow row = dataGridView2.Rows[targetRow];
                if (row.IsNewRow || !row.Visible)
                {
                    closnumpad();
                    LeaveDataGridView2();
                    return;
                }

                DataGridViewCell cell = row.Cells[quantityColumnIndex];

                // Assigning CurrentCell raises CellEnter, which starts editing by itself. With
                // autoEditNextCell off, the edit may therefore already be open here, and
                // LeaveDataGridView2 cancels it.
                if (dataGridView2.CurrentCell != cell)
                {
                    dataGridView2.Focus();
                    dataGridView2.CurrentCell = cell;
                }

                cell.Selected = true;

                // Scrolls only when the target is above the first visible row or nothing is
                // displayed. Rows below the view are brought in by the CurrentCell assignment.
                if (dataGridView2.FirstDisplayedScrollingRowIndex < 0 || targetRow < dataGridView2.FirstDisplayedScrollingRowIndex)
                    dataGridView2.FirstDisplayedScrollingRowIndex = targetRow;

                // If auto edit is off, keep keypad closed and leave the grid
                if (!autoEditNextCell || cell.ReadOnly)
                {
                    closnumpad();
                    LeaveDataGridView2();
                    return;
                }

                // BeginEdit(true) opens the editor with its text selected, unless CellEnter has
                // already opened it.
                if (!dataGridView2.IsCurrentCellInEditMode)
                    dataGridView2.BeginEdit(true);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Move next cell error: " + ex.Message, "Error");
            }
        }



        private void ProcessQuantityChange(int rowIndex, decimal qty)
        {
            // Writes to the row below raise CellValueChanged. This flag makes those nested calls
            // return at once instead of recalculating again.
            if (isUpdatingQuantity)
                return;

            if (rowIndex < 0 || rowIndex >= dataGridView2.Rows.Count)
                return;

            try
            {
                isUpdatingQuantity = true;

                byte[] imageBytes = null;
                byte[] image1 = null;
                byte[] image2 = null;

                // The three picture box images are serialised in their own format. They are used
                // only when every row is rewritten, filling columns 2, 4 and 7.
                if (pictureBox2.Image != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        pictureBox2.Image.Save(ms, pictureBox2.Image.RawFormat);
                        imageBytes = ms.ToArray();
                    }
                }

                if (pictureBox3.Image != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        pictureBox3.Image.Save(ms, pictureBox3.Image.RawFormat);
                        image1 = ms.ToArray();
                    }
                }

                if (pictureBox4.Image != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        pictureBox4.Image.Save(ms, pictureBox4.Image.RawFormat);
                        image2 = ms.ToArray();
                    }
                }

                DataGridViewRow editedRow = dataGridView2.Rows[rowIndex];
                string itemName = Convert.ToString(editedRow.Cells[1].Value);

                if (qty <= 0)
                {
                    dataGridView2.Rows.RemoveAt(rowIndex);

                    for (int i = dataGridView1.Rows.Count - 1; i >= 0; i--)
                    {
                        if (Convert.ToString(dataGridView1.Rows[i].Cells[0].Value) == itemName)
                        {
                            dataGridView1.Rows.RemoveAt(i);
                            break;
                        }
                    }

                    Control itemControlToRemove = null;
                    foreach (Control c in smoothScrollPanel2.Content.Controls)
                    {
                        if (c.Name == itemName)
                        {
                            itemControlToRemove = c;
                            break;
                        }
                    }

                    if (itemControlToRemove != null)
                    {
                        smoothScrollPanel2.Content.Controls.Remove(itemControlToRemove);
                        itemControlToRemove.Dispose();
                    }

                    // label38 is a string counter for the serial number. Rows with a quantity of
                    // zero or less are skipped and keep their old column 0 value.
                    label38 = "0";
                    for (int i = 0; i < dataGridView2.Rows.Count; i++)
                    {
                        DataGridViewRow row = dataGridView2.Rows[i];

                        string itname = Convert.ToString(row.Cells[1].Value);
                        string qs = Convert.ToString(row.Cells[3].Value);
                        string qn = Convert.ToString(row.Cells[5].Value);
                        string compid = Convert.ToString(row.Cells[8].Value);
                        string acn = Convert.ToString(row.Cells[12].Value);

                        decimal qs1 = 0;
                        decimal qn1 = 0;
                        decimal acn1 = 0;

                        decimal.TryParse(qs, out qs1);
                        decimal.TryParse(qn, out qn1);
                        decimal.TryParse(acn, out acn1);

                        if (qs1 <= 0)
                            continue;

                        label38 = (Convert.ToInt32(label38) + 1).ToString();

                        decimal tax = 0;
                        string gstType = "";

                        // One connection is opened per row, and tax data is looked up by item name
                        // using the first live match.
                        using (SQLiteConnection con1 = new SQLiteConnection(DatabaseConfig.ConnectionString))
                        {
                            con1.Open();
                            using (SQLiteCommand cmd1 = new SQLiteCommand(
                                "SELECT tax, gsttype FROM items WHERE Nameas = @name AND (delet IS NULL OR delet != 'true') LIMIT 1;", con1))
                            {
                                cmd1.Parameters.AddWithValue("@name", itname);

                                using (SQLiteDataReader r1 = cmd1.ExecuteReader())
                                {
                                    if (r1.Read())
                                    {
                                        decimal.TryParse(Convert.ToString(r1["tax"]), out tax);
                                        gstType = Convert.ToString(r1["gsttype"]);
                                    }
                                }
                            }
                        }

                        // With takwgst "off" the rate becomes 0, so tax amounts are 0 while totals
                        // still follow the gsttype formula.
                        if (takwgst == "off")
                            tax = 0;

                        decimal totalamt = 0;
                        decimal gstAmount = 0;
                        decimal unitTaxamt = 0;

                        // "Include" means the column 12 price already contains tax. Example: price
                        // 118, qty 2, tax 18 gives line total 236, tax 236/118*18 = 36, and 18.00
                        // per unit.
                        if (gstType == "Include")
                        {
                            decimal lineTotal = (decimal)acn1 * qs1;

                            totalamt = Math.Round(lineTotal, 0);

                            if ((tax + 100) != 0)
                                gstAmount = (lineTotal / (tax + 100)) * tax;

                            unitTaxamt = gstAmount / qs1;
                        }
                        else if (gstType == "Exclude")
                        {
                            decimal baseTotal = qs1 * qn1;

                            gstAmount = baseTotal * tax / 100;
                            totalamt = Math.Round(baseTotal + gstAmount, 0);
                            unitTaxamt = gstAmount / qs1;
                        }
                        else
                        {
                            // Any other gsttype, including an item missing from the table, charges
                            // no tax.
                            totalamt = Math.Round((qs1 * qn1), 0);
                        }

                        // SetValues fills cells in column order from 0. Columns 10 and 11 receive
                        // empty strings, which replaces whatever those cells held.
                        row.SetValues(
                            label38,
                            itname,
                            image2,
                            qs1,
                            image1,
                            qn1,
                            totalamt.ToString("0.00"),
                            imageBytes,
                            compid,
                            gstAmount,
                            "",
                            "",
                            acn1,
                            unitTaxamt.ToString("0.00")
                        );
                    }

                    tt();
                    att();
                    label22.Text = dataGridView2.Rows.Count.ToString();
                    GST();
                    return;
                }

                decimal price = 0;
                decimal baseprice = 0;

                // Column 5 is the price used for Exclude and untaxed rows, and column 12 is the
                // price used for Include. Text that fails to parse counts as 0.
                decimal.TryParse(Convert.ToString(editedRow.Cells[5].Value), out price);
                decimal.TryParse(Convert.ToString(editedRow.Cells[12].Value), out baseprice);

                string componentId = Convert.ToString(editedRow.Cells[8].Value);

                decimal itempgst = 0;
                string gsttype = "";

                using (SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString))
                {
                    con.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(
                        "SELECT tax, gsttype FROM items WHERE Nameas = @name AND (delet IS NULL OR delet != 'true') LIMIT 1;", con))
                    {
                        cmd.Parameters.AddWithValue("@name", itemName);

                        using (SQLiteDataReader reader = cmd.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                decimal.TryParse(Convert.ToString(reader["tax"]), out itempgst);
                                gsttype = Convert.ToString(reader["gsttype"]);
                            }
                        }
                    }
                }

                if (takwgst == "off")
                    itempgst = 0;

                decimal total = 0;
                decimal taxAmount = 0;
                decimal taxPerUnit = 0;

                if (gsttype == "Include")
                {
                    decimal lineTotal = baseprice * qty;
                    // Math.Round with 0 digits uses banker's rounding: 236.5 becomes 236 and 237.5
                    // becomes 238.
                    total = Math.Round(lineTotal, 0);

                    // The check only matters for a tax rate of -100, which would make the divisor
                    // zero.
                    if ((itempgst + 100) != 0)
                        taxAmount = (lineTotal / (itempgst + 100)) * itempgst;

                    taxPerUnit = taxAmount / qty;
                }
                else if (gsttype == "Exclude")
                {
                    decimal lineBase = (qty * price);

                    taxAmount = (lineBase * itempgst) / 100;
                    total = Math.Round(lineBase + taxAmount, 0);

                    taxPerUnit = taxAmount / qty;
                }
                else
                {
                    total = Math.Round((qty * price), 0);
                }

                // Column 3 is left alone while this row's column 3 is still in edit mode, so the
                // typed text is not overwritten mid-edit. Otherwise the parsed decimal is written
                // back. That write raises CellValueChanged, which the flag ignores.
                if (!(dataGridView2.CurrentCell != null &&
            dataGridView2.CurrentCell.RowIndex == rowIndex &&
            dataGridView2.CurrentCell.ColumnIndex == 3 &&
            dataGridView2.IsCurrentCellInEditMode))
                {
                    editedRow.Cells[3].Value = qty;
                }
                editedRow.Cells[6].Value = total.ToString("0.00");
                editedRow.Cells[9].Value = taxAmount;
                editedRow.Cells[13].Value = taxPerUnit.ToString("0.00");

                tt();
                att();

                label22.Text = dataGridView2.Rows.Count.ToString();
                GST();
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    "Quantity calculation error: " + ex.Message,
                    "Quantity Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }
            finally
            {
                // The flag is cleared even after an error, so later edits are not blocked.
                isUpdatingQuantity = false;
            }
        }



        /// <summary>
        /// Removes every dataGridView2 row whose column 1 name equals the name in column 0 of
        /// dataGridView1's row rowIndex. It then removes that dataGridView1 row and renumbers the
        /// serials.
        /// </summary>
        private void RemoveQuantityRow(int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= dataGridView1.Rows.Count)
                return;

            // This check sits after the bounds check, so a call made during a recalculation is
            // dropped without removing anything.
            if (isUpdatingQuantity)
                return;

            try
            {
                isUpdatingQuantity = true;

                string itemName =
                    Convert.ToString(dataGridView1.Rows[rowIndex].Cells[0].Value);

                // Row2 se items remove (name se match)
                for (int i = dataGridView2.Rows.Count - 1; i >= 0; i--)
                {
                    if (Convert.ToString(
                        dataGridView2.Rows[i].Cells[1].Value) == itemName)
                    {
                        dataGridView2.Rows.RemoveAt(i);
                    }
                }

                // Grid1 se row delete
                dataGridView1.Rows.RemoveAt(rowIndex);

                // serial / count update
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                    dataGridView2.Rows[i].Cells[0].Value = (i + 1).ToString();

                label38 = dataGridView2.Rows.Count.ToString();
                tt();
                att();
                label22.Text =
                    dataGridView2.Rows.Count.ToString();
                GST();
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    "Remove quantity error: " + ex.Message);
            }
            finally
            {
                isUpdatingQuantity = false;
            }
        }

        private void dataGridView2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isUpdatingQuantity)
                return;

            // Only committed quantity-cell values are handled. Header rows and other columns are
            // ignored, as are changes made while a recalculation is running.
            if (e.RowIndex < 0 || e.ColumnIndex != quantityColumnIndex)
                return;

            if (e.RowIndex >= dataGridView2.Rows.Count)
                return;

            decimal qty;

            if (decimal.TryParse(
                    Convert.ToString(
                        dataGridView2.Rows[e.RowIndex]
                        .Cells[quantityColumnIndex].Value),
                    out qty))
            {
                // Only positive quantities are recalculated here. Zero, negative and unparseable
                // values are left to CellEndEdit, which removes the item.
                if (qty > 0)
                    ProcessQuantityChange(e.RowIndex, qty);
                // IMPORTANT: intentionally no auto CommitEdit / MoveToQuantityCell here
                // to prevent loops. CellEndEdit handles table sync and next-cell edit.
            }
        }


        private void dataGridView2_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Entering a quantity cell opens its editor at once. BeginEdit raises
            // EditingControlShowing, which sets quantityEditingTextBox before the deferred
            // callback runs.
            if (e.RowIndex < 0 || e.ColumnIndex != quantityColumnIndex)
                return;

            // Begin edit first so editing control can be created/focused.
            if (!dataGridView2.IsCurrentCellInEditMode)
                dataGridView2.BeginEdit(true);

            int enteredRow = e.RowIndex; // capture this row, not up/down direction index
            // The callback is queued after the one from EditingControlShowing, so its SelectAll
            // runs last and the text ends up fully selected.
            BeginInvoke(new Action(() =>
            {
                try
                {
                    if (IsDisposed || dataGridView2.IsDisposed)
                        return;
                    if (dataGridView2.CurrentCell == null)
                        return;

                    // Ignore stale callback if focus/current cell already moved to another row.
                    if (dataGridView2.CurrentCell.RowIndex != enteredRow ||
                        dataGridView2.CurrentCell.ColumnIndex != quantityColumnIndex ||
                        !dataGridView2.IsCurrentCellInEditMode)
                        return;

                    if (quantityEditingTextBox != null && !quantityEditingTextBox.IsDisposed)
                    {
                        quantityEditingTextBox.Focus();
                        quantityEditingTextBox.SelectAll();
                    }
                }
                catch (Exception ex)
                {
                }
            }));
        }



        private void dataGridView2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
        }

        private void dataGridView2_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        private void dataGridView2_Leave(object sender, EventArgs e)
        {

        }




        private void dataGridView2_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {


        }

        private void label28_Click(object sender, EventArgs e)
        {

        }

     




        private void dataGridView2_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {

        }

        private void dataGridView2_MouseUp(object sender, MouseEventArgs e)
        {
            // Drag scrolling is active only when systemtype is "on". Releasing the mouse ends the
            // drag and drops any leftover movement.
            if (systemtype == "on")
            {
                dragging = false;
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
                    // Movement of less than 5 pixels from lastPoint does not start a drag. The
                    // first qualifying move only starts it and resets the reference point.
                    if (Math.Abs(e.Y - lastPoint.Y) < 5) return;

                    dragging = true;
                    lastPoint = e.Location;
                    return;
                }

                int step = 7;

                accumulatedY += lastPoint.Y - e.Y;
                lastPoint = e.Location;

                // Every 7 pixels of accumulated movement scrolls one row, and moving up scrolls
                // down the list. Example: 16 pixels up gives 2 rows with 2 left over; integer
                // division truncates, so -9 gives -1 row with -2 left over.
                int rowsToScroll = accumulatedY / step;

                if (rowsToScroll != 0)
                {
                    int newIndex =
                        dataGridView2.FirstDisplayedScrollingRowIndex;

                    if (newIndex < 0)
                        newIndex = 0;

                    newIndex += rowsToScroll;

                    // LOWER BOUND CHECK
                    if (newIndex < 0)
                        newIndex = 0;

                    // UPPER BOUND CHECK
                    if (newIndex >= dataGridView2.RowCount)
                        newIndex = dataGridView2.RowCount - 1;

                    // VALID RANGE CHECK
                    if (newIndex >= 0 &&
                        newIndex < dataGridView2.RowCount)
                    {
                        dataGridView2.FirstDisplayedScrollingRowIndex =
                            newIndex;
                    }

                    // Only the consumed pixels are removed, and the remainder carries into the
                    // next move.
                    accumulatedY -= rowsToScroll * step;
                }
            }
        }
        private void dataGridView2_MouseDown(object sender, MouseEventArgs e)
        {
            if (systemtype == "on")
            {
                // Each press resets the drag state and records the starting point for the 5-pixel
                // threshold.
                dragging = false;
                lastPoint = e.Location;
                accumulatedY = 0;
            }
        }

        /// <summary>True when numpad is open and focused or the QTY editor is in use.</summary>
        private bool ShouldKeepKeypadOpen()
        {
            // Returns true when the visible keypad holds focus, or when the focused editing
            // control belongs to the quantity cell currently in edit mode.
            frmnumkeypad kp = KeyboardManager.NumericKeyboard;
            if (kp != null && !kp.IsDisposed && kp.Visible)
            {
                if (Form.ActiveForm == kp || kp.ContainsFocus)
                    return true;
            }
            if (dataGridView2.IsCurrentCellInEditMode &&
                dataGridView2.CurrentCell != null &&
                dataGridView2.CurrentCell.ColumnIndex == quantityColumnIndex &&
                dataGridView2.EditingControl != null &&
                dataGridView2.EditingControl.Focused)
                return true;
            return false;
        }

        private void dataGridView2_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            int col = e.ColumnIndex;

            if (col == quantityColumnIndex)
            {

            }
        }

        private void dataGridView2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Editing any other column clears the stored editor and closes the keypad.
            if (dataGridView2.CurrentCell == null ||
    dataGridView2.CurrentCell.ColumnIndex != quantityColumnIndex)
            {
                quantityEditingTextBox = null;
                closnumpad();
                return;
            }

            TextBox tb = e.Control as TextBox;
            quantityEditingTextBox = tb;

            if (tb == null) return;

            // Focus, caret placement and Numpad are deferred until the grid has finished showing
            // the editor. The state is rechecked because the edit may have ended before the
            // callback runs.
            BeginInvoke(new MethodInvoker(() =>
            {
                try
                {
                    if (IsDisposed ||
                        tb.IsDisposed ||
                        dataGridView2.IsDisposed ||
                        dataGridView2.CurrentCell == null ||
                        dataGridView2.CurrentCell.ColumnIndex != quantityColumnIndex ||
                        !dataGridView2.IsCurrentCellInEditMode)
                        return;

                    tb.Focus();
                    // Moves the caret to the end with no selection. When the edit started from
                    // CellEnter, that handler's later SelectAll replaces this.
                    tb.SelectionStart = tb.Text.Length;
                    tb.SelectionLength = 0;
                    Numpad(tb);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("EditingControlShowing error:\n" + ex);

                }
            }));
        }

        private void guna2TextBox2_Leave(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                if (KeyboardManager.Keyboard != null)
                {
                    // With systemtype "on", leaving the field hides the shared on-screen keyboard
                    // but does not dispose it.
                    KeyboardManager.Keyboard.Hide();
                }
            }
        }

        private void guna2TextBox2_Enter(object sender, EventArgs e)
        {
            // Records the focused control for the keyboard and creates a new frmKeyboard only when
            // none exists or it was disposed. The keyboard is then shown owned by this form if
            // hidden.
            if (systemtype == "on")
            {
                // Remember caller
                KeyboardFocus.ActiveControl = sender as Control;

                // Create keyboard if needed
                if (KeyboardManager.Keyboard == null ||
                    KeyboardManager.Keyboard.IsDisposed)
                {
                    KeyboardManager.Keyboard = new frmKeyboard();
                }

                // Show keyboard (EXTENDED MODE)
                if (!KeyboardManager.Keyboard.Visible)
                {
                    KeyboardManager.Keyboard.Show(this);
                }
            }
        }

        private void guna2TextBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            string _operand = "";
           

            // Only TextBox and Guna2TextBox senders are filtered; any other sender's key passes
            // through unchanged.
            if (sender is TextBox bx)
            {
                _operand = bx.Text;
            }
            else if (sender is Guna.UI2.WinForms.Guna2TextBox gb)
            {
               
                _operand = gb.Text;
            }
            else
            {
                
                return;
            }

            // BACKSPACE
            if (e.KeyChar == (char)8)
                return;

            // BLOCK SPECIAL CHARACTERS
            if (e.KeyChar == '%' || e.KeyChar == ';' ||
                e.KeyChar == '?' || e.KeyChar == '!')
            {
                e.Handled = true;
                return;
            }

            // BLOCK LEADING OR DOUBLE SPACE
            if (e.KeyChar == ' ')
            {
                // A space is blocked when the text is empty or already ends in a space. The check
                // uses the end of the text, not the caret position: "ab " blocks a second space.
                if (_operand.Length == 0 || _operand.EndsWith(" "))
                    e.Handled = true;
                return;
            }

            // ALLOW ENTER / NORMAL CHARACTERS
            e.Handled = false;
        }

        private void pictureBox5_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            // After the text is cleared, setting ActiveControl to null takes focus away, which
            // raises Leave handlers such as guna2TextBox2_Leave.
            guna2TextBox2.Text = "";
            this.ActiveControl = null;
        }
    }
}
