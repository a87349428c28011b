/*
 * Handles the item search box and the quantity column of the order grid dataGridView2. Pressing
 * Enter in the search box queries the SQLite items table and fills smoothScrollPanel2 with one
 * button per match. Editing a quantity runs in a fixed order: CellBeginEdit records the cell and
 * disables the other text boxes, EditingControlShowing focuses the editor and opens the numpad,
 * and CellEndEdit later either recalculates the row through ProcessQuantityChange or deletes it
 * through RemoveQuantityRow. The isUpdatingQuantity flag is shared by these paths so that cell
 * writes made during a recalculation do not start another one. When systemtype is "on", the search
 * box opens an on-screen keyboard and dragging on the grid scrolls it.
 */
using Guna.UI2.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form37 : Form
    {
        /// <summary>
        /// Runs a search only on Enter. The search text is wrapped in % on both sides, so a match
        /// may appear anywhere in the name or the ID. Enter on an empty box just empties the result
        /// panel.
        /// </summary>
        private void guna2TextBox2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (guna2TextBox2.Text.Length > 0)
                {
                    // The old result buttons are removed before the new rows are added, so each
                    // search replaces the panel rather than adding to it.
                    smoothScrollPanel2.ClearContent();
                    SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    // Leaves out rows whose delet column is 'true'. An item with no variation
                    // (NULL, blank or the text 'NULL') is always listed. Items that share a
                    // variation value show up once, as the row with the smallest ID among the
                    // non-deleted rows in that group. Results are sorted by name.
                    SQLiteCommand cmd = new SQLiteCommand("SELECT i.Nameas, i.ID, i.room, i.dietary, i.deprtment, i.variation FROM items i WHERE (i.delet IS NULL OR i.delet != 'true') AND (i.Nameas LIKE @search OR i.ID LIKE @search) AND (i.variation IS NULL OR TRIM(i.variation) = '' OR UPPER(TRIM(i.variation)) = 'NULL' OR i.ID = (SELECT MIN(i2.ID) FROM items i2 WHERE (i2.delet IS NULL OR i2.delet != 'true') AND i2.variation = i.variation)) ORDER BY i.Nameas ASC;", con);
                    cmd.Parameters.AddWithValue("@search", "%" + guna2TextBox2.Text + "%");
                    try
                    {
                        con.Open();
                        SQLiteDataReader dr = cmd.ExecuteReader();



                        while (dr.Read())
                        {
                            Guna.UI2.WinForms.Guna2Button but = new Guna.UI2.WinForms.Guna2Button();
                            but.Size = new Size(169, 81);
                            // The Tag keeps the item ID. The Name keeps the item name, and
                            // ProcessQuantityChange later looks a button up by that name.
                            but.Tag = dr["ID"].ToString();
                            but.Text = dr["Nameas"].ToString();
                            but.Name = dr["Nameas"].ToString();
                            but.ShadowDecoration.Enabled = true;
                            but.ShadowDecoration.Depth = 5;
                            but.FillColor = Color.White;
                            string varStr = dr["variation"].ToString();
                            but.Font = new Font("Inter Medium", 11, FontStyle.Regular);
                            but.ForeColor = Color.Black;
                            but.Margin = new Padding(10, 10, 10, 10);
                            but.TextAlign = HorizontalAlignment.Left;
                            string vView = dr["dietary"].ToString();
                            string item = dr["deprtment"].ToString();


                            // The corner label is added only to items without a variation. It
                            // shows the ID when code is "on", otherwise the price from the room
                            // column when ratesa is "on". When both are off, no label is added.
                            if (string.IsNullOrWhiteSpace(varStr) || varStr.Trim().Equals("NULL", StringComparison.OrdinalIgnoreCase))
                            {
                                if (code == "on")
                                {

                                    Label ss = new Label();
                                    ss.Text = dr["ID"].ToString();
                                    ss.BackColor = Color.Transparent;
                                    ss.ForeColor = Color.Black;
                                    ss.AutoSize = false;
                                    ss.Size = new Size(52, 16);
                                    ss.Location = new Point(117, 2);
                                    ss.Font = new Font("Inter", 9, FontStyle.Regular);
                                    ss.TextAlign = ContentAlignment.TopRight;
                                    but.Controls.Add(ss);

                                    // The label sits on top of the button and takes its mouse
                                    // events, so it forwards a release to OnClick1 itself. The
                                    // drag check keeps the end of a scroll gesture from counting
                                    // as a tap.
                                    ss.MouseUp += (s, es) =>
                                    {
                                        if (!smoothScrollPanel2.IsDraggingScroll)
                                        {

                                            OnClick1(this, es, but.Name);

                                        }
                                    };

                                }
                                else if (ratesa == "on")
                                {
                                    Label ss = new Label();
                                    ss.Text = "₹ " + dr["room"].ToString();
                                    ss.BackColor = Color.Transparent;
                                    ss.ForeColor = Color.Black;
                                    ss.AutoSize = false;
                                    ss.Size = new Size(52, 16);
                                    ss.Location = new Point(117, 2);
                                    ss.Font = new Font("Inter", 9, FontStyle.Regular);
                                    ss.TextAlign = ContentAlignment.TopRight;
                                    but.Controls.Add(ss);

                                    ss.MouseUp += (s, es) =>
                                    {
                                        if (!smoothScrollPanel2.IsDraggingScroll)
                                        {

                                            OnClick1(this, es, but.Name);

                                        }
                                    };



                                }



                            }
                            // A 3-pixel strip docked on the left marks the dietary type with
                            // green, red or yellow. For any other value the strip is still added,
                            // but it keeps the default back colour.
                            Label ll = new Label();
                            ll.Text = "";
                            ll.Size = new Size(3, 65);
                            ll.AutoSize = false;
                            ll.Dock = DockStyle.Left;
                            if (vView == "Veg")
                            {
                                ll.BackColor = Color.FromArgb(0, 192, 0);
                            }

                            else if (vView == "Non Veg")
                            {
                                ll.BackColor = Color.FromArgb(225, 29, 72);
                            }
                            else if (vView == "Egg")
                            {
                                ll.BackColor = Color.FromArgb(245, 206, 83);
                            }

                            but.Controls.Add(ll);

                            // This is overwritten on every row read, so after the loop it holds
                            // the department of the last result.
                            label18 = item;
                            // The release handler passes the item name to OnClick1, and it is
                            // skipped while the panel is being drag-scrolled.
                            but.MouseUp += (s, es) =>
                            {
                                if (!smoothScrollPanel2.IsDraggingScroll)
                                {

                                    OnClick1(s, es, but.Name);
                                }
                            };

                            smoothScrollPanel2.Content.Controls.Add(but);

                        }
                        // The layout runs once after all buttons are added, not once per button.
                        smoothScrollPanel2.ArrangeItems();

                    }
                    catch (Exception ex)
                    {
                        // A failed query or read shows only the exception message. Buttons added
                        // before the failure stay in the panel.
                        MessageBox.Show(ex.Message);
                    }
                    finally
                    {
                        con.Close();
                    }

                }
                else
                {


                    smoothScrollPanel2.ClearContent();
                }



            }
        }

        /// <summary>
        /// Filters the characters typed into the search box. The current text is the text as it was
        /// before this key is applied.
        /// </summary>
        private void guna2TextBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            string current = "";

            if (sender is TextBox tb)
            {
                current = tb.Text;
            }
            else if (sender is Guna.UI2.WinForms.Guna2TextBox gtb)
            {
                current = gtb.Text;
            }
            else
            {
                // Senders of any other type are ignored, and the key passes through unchanged.
                return;
            }

            // BACKSPACE ALLOW
            if (e.KeyChar == (char)Keys.Back)
                return;

            // BLOCK SPECIAL CHARACTERS
            if (e.KeyChar == '%' || e.KeyChar == ';' || e.KeyChar == '?' || e.KeyChar == '!')
            {
                e.Handled = true;
                return;
            }

            // BLOCK SPACE RULES
            if (e.KeyChar == ' ')
            {
                // First character cannot be space
                // Also prevent multiple spaces in a row
                if (current.Length == 0 || current.EndsWith(" "))
                {
                    e.Handled = true;
                }
                return;
            }

            // ALLOW NORMAL CHARACTERS
            e.Handled = false;
        }

        /// <summary>
        /// On a touch setup this shows the shared on-screen keyboard and tells it which control to
        /// type into. If the keyboard was never made or has been disposed, a new one is created,
        /// and it is shown owned by this form.
        /// </summary>
        private void guna2TextBox2_Enter(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                KeyboardFocus.ActiveControl = sender as Control;

                if (KeyboardManager.Keyboard == null ||
                    KeyboardManager.Keyboard.IsDisposed)
                {
                    KeyboardManager.Keyboard = new frmKeyboard();
                }

                if (!KeyboardManager.Keyboard.Visible)
                {
                    KeyboardManager.Keyboard.Show(this);
                }
            }
        }

        /// <summary>
        /// Hides the keyboard instead of closing it, so the same instance can be shown again on the
        /// next Enter.
        /// </summary>
        private void guna2TextBox2_Leave(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                if (KeyboardManager.Keyboard != null)
                {
                    KeyboardManager.Keyboard.Hide();   // reuse
                }
            }
        }

        /// <summary>
        /// Handles the end of a quantity edit. Whether the edit ended by mouse is read now, while
        /// the button state still reflects how the edit ended. All grid changes are deferred with
        /// BeginInvoke so that rows are removed only after the grid has finished ending the edit.
        /// </summary>
        private void dataGridView2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != quantityColumnIndex || e.RowIndex < 0)
                return;

            int rowIndex = e.RowIndex;
            bool endedByMouseClick = MouseButtons != MouseButtons.None;

            BeginInvoke(new MethodInvoker(() =>
            {
                bool shouldMoveNextCell = false; int targetRow = -1;

                try
                {
                    // The deferred call can run after the grid has been closed or after rows have
                    // been removed, so the row index is checked again here.
                    if (dataGridView2.IsDisposed || dataGridView2.Disposing)
                        return;

                    if (rowIndex >= dataGridView2.Rows.Count)
                        return;

                    // The row count is recorded so the code can later tell whether processing
                    // deleted the edited row.
                    int rowCountBeforeProcess = dataGridView2.Rows.Count;

                    string value = Convert.ToString(
                        dataGridView2.Rows[rowIndex].Cells[quantityColumnIndex].Value);

                    decimal qty;

                    // A blank, non-numeric, zero or negative quantity deletes the item. The first
                    // dataGridView1 row with the same name is located, and RemoveQuantityRow then
                    // removes every dataGridView2 row with that name. If dataGridView1 has no
                    // matching row, nothing is removed.
                    if (string.IsNullOrWhiteSpace(value) ||
                        !decimal.TryParse(value, out qty) ||
                        qty <= 0)
                    {
                        string itemName = Convert.ToString(
                            dataGridView2.Rows[rowIndex].Cells[1].Value);

                        for (int i = dataGridView1.Rows.Count - 1; i >= 0; i--)
                        {
                            if (Convert.ToString(
                                dataGridView1.Rows[i].Cells[0].Value) == itemName)
                            {
                                RemoveQuantityRow(i);
                                break;
                            }
                        }
                    }
                    else
                    {
                        ProcessQuantityChange(rowIndex, qty);
                    }

                    // Keyboard Enter only: Move to Qty of the NEXT product in dataGridView2.
                    if (!endedByMouseClick)
                    {
                        // If a row was deleted, the next product has moved up into the same index,
                        // so the target stays at rowIndex. For example, ending an edit on row 2 of
                        // 5 with qty 0 leaves 4 rows and targets row 2. A valid edit targets row
                        // 3.
                        targetRow = dataGridView2.Rows.Count < rowCountBeforeProcess
                            ? rowIndex
                            : rowIndex + 1;

                        shouldMoveNextCell = true;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("CellEndEdit error: " + ex,
                        "Error");
                }
                finally
                {
                    // The editing state is reset and the text boxes disabled in CellBeginEdit are
                    // restored even when processing throws.
                    editingQuantityRow = -1;
                    editingQuantityColumn = -1;
                    isEditingGridQuantity = false;

                    EnablePreviousTextBoxes();

                }





                // Moving to the next cell runs after the finally block, so the text boxes are
                // already re-enabled before a new edit begins and disables them again.
                if (shouldMoveNextCell)
                {
                    MoveToQuantityCell(targetRow);
                }
                else if (!dataGridView2.IsCurrentCellInEditMode)
                {
                    closnumpad();
                }
                if (!shouldMoveNextCell)
                    LeaveDataGridView2();
            }));
        }

        /// <summary>
        /// Drops focus and selection from dataGridView2. The work is deferred with BeginInvoke so
        /// it can be called from inside grid event handlers.
        /// </summary>
        private void LeaveDataGridView2()
        {
            if (isLeavingGrid)
                return;

            BeginInvoke(new MethodInvoker(() =>
            {
                try
                {
                    // The flag is set only when the deferred work runs, so it stops calls that
                    // arrive while this cleanup is in progress, for example from focus changes.
                    isLeavingGrid = true;

                    if (dataGridView2.IsDisposed || dataGridView2.Disposing)
                        return;

                    if (dataGridView2.IsCurrentCellInEditMode)
                    {
                        // The pending edit is cancelled, not committed, so any text still in the
                        // editor is dropped.
                        dataGridView2.CancelEdit();
                    }

                    dataGridView2.ClearSelection();
                    dataGridView2.CurrentCell = null;

                    // Setting ActiveControl to null takes focus off the grid, so no cell stays
                    // focused.
                    ActiveControl = null;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(
                        "Leave grid error: " + ex.Message,
                        "Error");
                }
                finally
                {
                    isLeavingGrid = false;
                }
            }));
        }


        /// <summary>
        /// Returns true only when the shared numeric keypad exists, is not disposed, is visible,
        /// and is either the active form or holds the focus.
        /// </summary>
        private bool IsKeypadActive()
        {
            frmnumkeypad keypad = KeyboardManager.NumericKeyboard;

            if (keypad == null ||
                keypad.IsDisposed ||
                !keypad.Visible)
            {
                return false;
            }

            return
                Form.ActiveForm == keypad ||
                keypad.ContainsFocus;
        }

        /// <summary>
        /// Puts the quantity cell of targetRow in focus and, if autoEditNextCell is set, starts
        /// editing it. A target past the last row, the new-row placeholder or a hidden row ends
        /// keyboard entry instead: the numpad is closed and the grid is left.
        /// </summary>
        private void MoveToQuantityCell(int targetRow)
        {
            try
            {
                if (dataGridView2.IsDisposed ||
                    dataGridView2.Disposing)
                    return;

                if (targetRow < 0 ||
                    targetRow >= dataGridView2.Rows.Count)
                {
                    closnumpad();
                    LeaveDataGridView2();
                    return;
                }

                DataGridViewRow row =
                    dataGridView2.Rows[targetRow];

                if (row.IsNewRow || !row.Visible)
                {
                    closnumpad();
                    LeaveDataGridView2();
                    return;
                }

                DataGridViewCell cell =
                    row.Cells[quantityColumnIndex];

                if (dataGridView2.CurrentCell != cell)
                {
                    // The grid is focused before CurrentCell is set, so the cell change and any
                    // edit that follows happen in a focused grid.
                    dataGridView2.Focus();
                    dataGridView2.CurrentCell = cell;
                }

                cell.Selected = true;

                // This only scrolls up, when the target lies above the first shown row or no row
                // is shown yet.
                if (dataGridView2.FirstDisplayedScrollingRowIndex < 0 ||
                    targetRow < dataGridView2.FirstDisplayedScrollingRowIndex)
                {
                    dataGridView2.FirstDisplayedScrollingRowIndex =
                        targetRow;
                }

                if (autoEditNextCell &&
                    !cell.ReadOnly)
                {
                    // BeginEdit raises CellBeginEdit and EditingControlShowing, and those handlers
                    // disable the text boxes and open the numpad for the new cell.
                    if (!dataGridView2.IsCurrentCellInEditMode)
                        dataGridView2.BeginEdit(true);
                }
                else
                {
                    closnumpad();
                    LeaveDataGridView2();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    "Move next cell error: " + ex.Message,
                    "Error");
            }
        }
        /// <summary>
        /// Recalculates one order row for a new quantity, or deletes and renumbers rows when qty is
        /// zero or less. The isUpdatingQuantity flag makes a nested call return at once and makes
        /// CellValueChanged ignore the cell writes done here.
        /// </summary>
        private void ProcessQuantityChange(int rowIndex, decimal qty)
        {
            if (isUpdatingQuantity)
                return;

            if (rowIndex < 0 || rowIndex >= dataGridView2.Rows.Count)
                return;

            try
            {
                isUpdatingQuantity = true;

                // Pictures data once
                byte[] bytimage = null;
                byte[] bytimages = null;
                byte[] bytimagas = null;

                // Each of the three picture boxes is saved once, in its own format, to a byte
                // array. These arrays are written into the image columns only on the delete path,
                // where every row is rebuilt with SetValues.
                if (pictureBox2.Image != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        pictureBox2.Image.Save(ms, pictureBox2.Image.RawFormat);
                        bytimage = ms.ToArray();
                    }
                }

                if (pictureBox3.Image != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        pictureBox3.Image.Save(ms, pictureBox3.Image.RawFormat);
                        bytimages = ms.ToArray();
                    }
                }

                if (pictureBox4.Image != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        pictureBox4.Image.Save(ms, pictureBox4.Image.RawFormat);
                        bytimagas = ms.ToArray();
                    }
                }

                DataGridViewRow r = dataGridView2.Rows[rowIndex];
                string itemName = Convert.ToString(r.Cells[1].Value);

                // QTY EMPTY/0 → REMOVE PERMANENTLY
                if (qty <= 0)
                {
                    // The grid row is removed before the lookups, so the renumbering below skips
                    // it.
                    dataGridView2.Rows.RemoveAt(rowIndex);

                    // Remove only one matching row in dataGridView1,
                    // together with its matching control.

                    for (int i = dataGridView1.Rows.Count - 1; i >= 0; i--)
                    {
                        if (Convert.ToString(dataGridView1.Rows[i].Cells[0].Value) == itemName)
                        {
                            Control matchedControl = null;

                            // The first panel control whose Name equals the item name is disposed.
                            // Search buttons use the item name as their Name, so this can remove a
                            // result button for that item.
                            foreach (Control ctrl in smoothScrollPanel2.Content.Controls)
                            {
                                if (ctrl.Name == itemName)
                                {
                                    matchedControl = ctrl;
                                    break;
                                }
                            }

                            if (matchedControl != null)
                            {
                                smoothScrollPanel2.Content.Controls.Remove(matchedControl);
                                matchedControl.Dispose();
                            }

                            dataGridView1.Rows.RemoveAt(i);
                            break;
                        }
                    }

                    // Renumber
                    label38 = "0";

                    // The renumbering rebuilds every remaining row. label38 serves as a running
                    // serial number, and each row's tax rate and GST type are read from the items
                    // table by name, one query per row.
                    foreach (DataGridViewRow row in dataGridView2.Rows)
                    {
                        string name = Convert.ToString(row.Cells[1].Value);
                        string priceStr = Convert.ToString(row.Cells[3].Value);
                        string qtyStr = Convert.ToString(row.Cells[5].Value);
                        string itemID = Convert.ToString(row.Cells[8].Value);
                        string unitPriceStr = Convert.ToString(row.Cells[12].Value);

                        decimal rowPrice = 0;
                        decimal rowQty = 0;
                        decimal rowUnitPrice = 0;

                        decimal.TryParse(priceStr, out rowPrice);
                        decimal.TryParse(qtyStr, out rowQty);
                        decimal.TryParse(unitPriceStr, out rowUnitPrice);

                        // Skip rows with zero or negative quantity
                        if (rowPrice <= 0) continue;

                        label38 = (Convert.ToInt32(label38) + 1).ToString();

                        decimal tax = 0;
                        string gstType = "";

                        using (SQLiteConnection c = new SQLiteConnection(DatabaseConfig.ConnectionString))
                        {
                            c.Open();
                            using (SQLiteCommand cmd = new SQLiteCommand(
                                "SELECT tax, gsttype FROM items WHERE Nameas = @name AND (delet IS NULL OR delet != 'true') LIMIT 1;", c))
                            {
                                cmd.Parameters.AddWithValue("@name", name);
                                using (SQLiteDataReader dr = cmd.ExecuteReader())
                                {
                                    if (dr.Read())
                                    {
                                        decimal.TryParse(Convert.ToString(dr["tax"]), out tax);
                                        gstType = Convert.ToString(dr["gsttype"]);
                                    }
                                }
                            }
                        }

                        decimal final = 0;
                        decimal gstRowTotal = 0;
                        decimal rowGSTAmt = 0;

                        // Include treats the amount as already containing tax. For b = 210 and tax
                        // = 5, the tax part is 210 / 105 × 5 = 10. Exclude adds tax on top: for
                        // 100 at 18, the tax is 18 and the final total is 118. Any other GST type
                        // gives the plain rounded product.
                        if (gstType == "Include")
                        {
                            decimal b = rowUnitPrice * rowPrice;
                            final = Math.Round(b, 0);

                            if ((tax + 100) != 0)
                                gstRowTotal = (b / (tax + 100)) * tax;

                            // rowPrice is above zero at this point because of the skip above, so
                            // this division cannot be by zero.
                            rowGSTAmt = gstRowTotal / rowPrice;
                        }
                        else if (gstType == "Exclude")
                        {
                            decimal b = rowPrice * rowQty;
                            gstRowTotal = b * tax / 100;
                            final = Math.Round(b + gstRowTotal, 0);
                            rowGSTAmt = gstRowTotal / rowPrice;
                        }
                        else
                        {
                            final = Math.Round(rowPrice * rowQty, 0);
                        }

                        // SetValues fills the row's columns from the first one onward in this
                        // order, so this list must follow the grid's column layout.
                        row.SetValues(
                            label38, name, bytimage, rowPrice, bytimages, rowQty,
                            final.ToString("0.00"), bytimagas, itemID, gstRowTotal,
                            "", "", rowUnitPrice, rowGSTAmt.ToString("0.00")
                        );
                    }

                    // Totals
                    tt();
                    att();
                    label22.Text = dataGridView2.Rows.Count.ToString();
                    GST();

                    return;
                }

                // QTY > 0
                decimal price = 0;
                decimal unitPrice = 0;

                decimal.TryParse(Convert.ToString(r.Cells[5].Value), out price);
                decimal.TryParse(Convert.ToString(r.Cells[12].Value), out unitPrice);

                decimal tax2 = 0;
                string gst = "";

                // An item with no matching non-deleted row keeps tax 0 and an empty GST type, so
                // it takes the plain total below.
                using (SQLiteConnection c = new SQLiteConnection(DatabaseConfig.ConnectionString))
                {
                    c.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(
                        "SELECT tax, gsttype FROM items WHERE Nameas = @name AND (delet IS NULL OR delet != 'true') LIMIT 1;", c))
                    {
                        cmd.Parameters.AddWithValue("@name", itemName);
                        using (SQLiteDataReader dr = cmd.ExecuteReader())
                        {
                            if (dr.Read())
                            {
                                decimal.TryParse(Convert.ToString(dr["tax"]), out tax2);
                                gst = Convert.ToString(dr["gsttype"]);
                            }
                        }
                    }
                }

                decimal tot = 0;
                decimal rGst = 0;
                decimal uGst = 0;

                // Example: unitPrice 105, qty 2, tax 5 gives b = 210, tot = 210, rGst = 210 / 105
                // × 5 = 10 and uGst = 5. Division by qty is safe because qty > 0 here.
                if (gst == "Include")
                {
                    decimal b = unitPrice * qty;
                    tot = Math.Round(b, 0);

                    if ((tax2 + 100) != 0)
                        rGst = (b / (tax2 + 100)) * tax2;

                    uGst = rGst / qty;
                }
                else if (gst == "Exclude")
                {
                    // Example: qty 2, price 50, tax 18 gives b = 100, rGst = 18, tot = 118 and
                    // uGst = 9.
                    decimal b = qty * price;
                    rGst = b * tax2 / 100;
                    tot = Math.Round(b + rGst, 0);
                    uGst = rGst / qty;
                }
                else
                {
                    // Math.Round on a decimal with no mode uses banker's rounding, so 2.5 rounds
                    // to 2 and 3.5 rounds to 4.
                    tot = Math.Round(qty * price, 0);
                }

                // Safe update
                if (!(dataGridView2.CurrentCell != null &&
                      dataGridView2.CurrentCell.RowIndex == rowIndex &&
                      dataGridView2.CurrentCell.ColumnIndex == 3 &&
                      dataGridView2.IsCurrentCellInEditMode))
                {
                    r.Cells[3].Value = qty;
                }

                // The total and the per-unit GST are stored as text with two decimals, while
                // column 9 keeps the raw decimal.
                r.Cells[6].Value = tot.ToString("0.00");
                r.Cells[9].Value = rGst;
                r.Cells[13].Value = uGst.ToString("0.00");

                // Update totals immediately
                tt();
                att();
                // label22 shows how many rows remain in dataGridView2.
                label22.Text = dataGridView2.Rows.Count.ToString();
                GST();
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    "Quantity calculation error: " + ex.Message,
                    "Quantity Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            finally
            {
                // The flag is cleared in finally, so a failed calculation does not block later
                // quantity changes.
                isUpdatingQuantity = false;
            }
        }
        /// <summary>
        /// Deletes an item given its dataGridView1 row index. Every dataGridView2 row with the same
        /// name is removed, then the dataGridView1 row itself. If a quantity update is already
        /// running, the call returns without removing anything.
        /// </summary>
        private void RemoveQuantityRow(int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= dataGridView1.Rows.Count)
                return;

            if (isUpdatingQuantity)
                return;

            try
            {
                isUpdatingQuantity = true;

                string itemName = Convert.ToString(dataGridView1.Rows[rowIndex].Cells[0].Value);

                // The loop walks backward so that removing a row does not shift the indexes still
                // to be checked.
                for (int i = dataGridView2.Rows.Count - 1; i >= 0; i--)
                {
                    if (Convert.ToString(dataGridView2.Rows[i].Cells[1].Value) == itemName)
                    {
                        dataGridView2.Rows.RemoveAt(i);
                    }
                }

                dataGridView1.Rows.RemoveAt(rowIndex);

                // The remaining rows are renumbered 1 to n in column 0, and label38 is set to n so
                // the next serial continues from there.
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    dataGridView2.Rows[i].Cells[0].Value = (i + 1).ToString();
                }

                label38 = dataGridView2.Rows.Count.ToString();

                tt();
                att();
                label22.Text = dataGridView2.Rows.Count.ToString();
                GST();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Remove quantity error: " + ex.Message);
            }
            finally
            {
                isUpdatingQuantity = false;
            }
        }


        /// <summary>
        /// Puts a quantity cell into edit mode as soon as it is entered. After the grid settles,
        /// the editor is focused and its text selected, but only if the same cell is still current
        /// and still in edit mode.
        /// </summary>
        private void dataGridView2_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != quantityColumnIndex)
                return;

            if (!dataGridView2.IsCurrentCellInEditMode)
            {
                dataGridView2.BeginEdit(true);
            }

            int rowIndex = e.RowIndex;

            BeginInvoke(new Action(() =>
            {
                try
                {
                    if (IsDisposed ||
                        dataGridView2.IsDisposed ||
                        dataGridView2.CurrentCell == null)
                        return;

                    if (dataGridView2.CurrentCell.RowIndex != rowIndex ||
                        dataGridView2.CurrentCell.ColumnIndex != quantityColumnIndex ||
                        !dataGridView2.IsCurrentCellInEditMode)
                        return;

                    if (quantityEditingTextBox != null &&
                        !quantityEditingTextBox.IsDisposed)
                    {
                        quantityEditingTextBox.Focus();
                        quantityEditingTextBox.SelectAll();
                    }
                }
                catch (Exception)
                {
                }
            }));
        }

        private void dataGridView2_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            if (e.ColumnIndex != quantityColumnIndex)
                return;
        }

        private void dataGridView2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
        }

        /// <summary>
        /// Recalculates the row as soon as a quantity cell's value is changed outside an update.
        /// Only a number above zero triggers it, and blank, zero or invalid input is left to
        /// CellEndEdit, which deletes the row.
        /// </summary>
        private void dataGridView2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isUpdatingQuantity)
                return;

            if (e.RowIndex < 0 ||
                e.ColumnIndex != quantityColumnIndex)
                return;

            if (e.RowIndex >= dataGridView2.Rows.Count)
                return;

            string value = Convert.ToString(
                dataGridView2.Rows[e.RowIndex].Cells[quantityColumnIndex].Value);

            decimal qty;

            if (decimal.TryParse(value, out qty) && qty > 0)
            {
                ProcessQuantityChange(e.RowIndex, qty);
            }
        }






        /// <summary>
        /// Disables every text box on the form except the grid's own editing control and boxes
        /// placed directly in a grid, and records each one's earlier Enabled state in
        /// textBoxEnabledStates.
        /// </summary>
        private void DisableAllTextBoxes()
        {
            // A second call before EnablePreviousTextBoxes keeps the states saved by the first call.
            // A snapshot list is taken before changing Enabled.
            foreach (Control c in GetAllControls(this).ToList())
            {
                if (c is TextBox tb &&
                    !(tb is DataGridViewTextBoxEditingControl) &&
                    !(tb.Parent is DataGridView))
                {
                    if (!textBoxEnabledStates.ContainsKey(tb))
                        textBoxEnabledStates[tb] = tb.Enabled;

                    if (tb.Enabled)
                        tb.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Restores the recorded Enabled states, skipping disposed boxes, and then empties the
        /// record so the next DisableAllTextBoxes call takes a fresh snapshot.
        /// </summary>
        private void EnablePreviousTextBoxes()
        {
            foreach (var item in textBoxEnabledStates.ToList())
            {
                if (item.Key != null &&
                    !item.Key.IsDisposed)
                {
                    item.Key.Enabled = item.Value;
                }
            }

            textBoxEnabledStates.Clear();
        }

        /// <summary>
        /// Walks the control tree depth-first, yielding each control before its children. The form
        /// itself is not included.
        /// </summary>
        private IEnumerable<Control> GetAllControls(Control parent)
        {
            foreach (Control ctrl in parent.Controls)
            {
                yield return ctrl;

                foreach (Control child in GetAllControls(ctrl))
                {
                    yield return child;
                }
            }
        }


        /// <summary>
        /// When the editor is not for the quantity column, the stored editor is cleared and the
        /// numpad closed. For a quantity cell, the TextBox editor is kept in quantityEditingTextBox
        /// and, after the grid settles, focused with the caret at the end and handed to Numpad.
        /// </summary>
        private void dataGridView2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dataGridView2.CurrentCell == null ||
                dataGridView2.CurrentCell.ColumnIndex != quantityColumnIndex)
            {
                quantityEditingTextBox = null;
                closnumpad();
                return;
            }

            var tb = e.Control as System.Windows.Forms.TextBox;
            quantityEditingTextBox = tb;

            if (tb == null)
                return;

            BeginInvoke(new MethodInvoker(() =>
            {
                try
                {
                    // The deferred call checks again that the form, the editor and the grid still
                    // exist and that a quantity cell is still in edit mode, since any of these can
                    // change before it runs.
                    if (IsDisposed ||
                        tb.IsDisposed ||
                        dataGridView2.IsDisposed ||
                        dataGridView2.CurrentCell == null ||
                        dataGridView2.CurrentCell.ColumnIndex != quantityColumnIndex ||
                        !dataGridView2.IsCurrentCellInEditMode)
                        return;

                    tb.Focus();

                    tb.SelectionStart = tb.Text.Length;
                    tb.SelectionLength = 0;

                    Numpad(tb);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(
                        "EditingControlShowing error:\n" + ex);
                }
            }));
        }

        /// <summary>
        /// Records which quantity cell is being edited and disables the other text boxes, which
        /// stay disabled until CellEndEdit's finally block calls EnablePreviousTextBoxes.
        /// </summary>
        private void dataGridView2_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == quantityColumnIndex)
            {
                isEditingGridQuantity = true;
                editingQuantityRow = e.RowIndex;
                editingQuantityColumn = e.ColumnIndex;

                DisableAllTextBoxes();
            }
        }



        /// <summary>
        /// Ends a touch drag, dropping any movement below one row step.
        /// </summary>
        private void dataGridView2_MouseUp(object sender, MouseEventArgs e)
        {
            if (systemtype == "on")
            {
                dragging = false;
                accumulatedY = 0;
            }
        }

        /// <summary>
        /// Touch drag scrolling. Movement has to reach 5 pixels from the press point before
        /// dragging starts. After that, each 7 pixels of upward movement scrolls one row forward,
        /// and downward movement scrolls back. Example: 20 pixels up gives accumulatedY 20, which
        /// scrolls 2 rows and keeps 6 for the next move. Integer division truncates toward zero, so
        /// -20 scrolls back 2 rows and keeps -6.
        /// </summary>
        private void dataGridView2_MouseMove(object sender, MouseEventArgs e)
        {
            if (systemtype == "on")
            {
                if (dataGridView2 == null ||
                    dataGridView2.RowCount == 0)
                    return;

                if (!dragging)
                {
                    if (Math.Abs(e.Y - lastPoint.Y) < 5)
                        return;

                    dragging = true;
                    lastPoint = e.Location;
                    return;
                }

                accumulatedY += lastPoint.Y - e.Y;
                lastPoint = e.Location;

                int rowsToScroll = accumulatedY / 7;



                if (rowsToScroll != 0)
                {
                    int firstRow = dataGridView2.FirstDisplayedScrollingRowIndex;

                    if (firstRow < 0)
                        firstRow = 0;

                    // The new first row is clamped to the range 0 to RowCount - 1 before it is
                    // assigned.
                    int newFirstRow = firstRow + rowsToScroll;

                    if (newFirstRow < 0)
                        newFirstRow = 0;

                    if (newFirstRow >= dataGridView2.RowCount)
                        newFirstRow = dataGridView2.RowCount - 1;

                    if (newFirstRow >= 0 && newFirstRow < dataGridView2.RowCount)
                    {
                        dataGridView2.FirstDisplayedScrollingRowIndex = newFirstRow;
                    }

                    accumulatedY -= rowsToScroll * 7;
                }
            }
        }

        /// <summary>
        /// Records where a press starts, so the 5-pixel threshold in MouseMove is measured from
        /// this point.
        /// </summary>
        private void dataGridView2_MouseDown(object sender, MouseEventArgs e)
        {
            if (systemtype == "on")
            {
                dragging = false;
                lastPoint = e.Location;
                accumulatedY = 0;
            }
        }
        /// <summary>
        /// Clears the search box and takes focus off every control. The result panel is not rebuilt
        /// here; it changes only on the next Enter in the search box.
        /// </summary>
        private void pictureBox5_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }



            guna2TextBox2.Text = "";
            ActiveControl = null;
        }

    }
}
