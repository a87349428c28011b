/*
 * Handles editing of item quantities in the order grid dataGridView2, where a finished edit either
 * removes the item or recomputes that row's totals and tax. Beginning an edit records the cell and
 * disables the form's other text boxes, and the editing text box is focused and passed to Numpad.
 * Ending the edit defers its work with BeginInvoke, then calls RemoveQuantityRow or
 * ProcessQuantityChange, restores the text boxes and moves to the next quantity cell or leaves the
 * grid. The isUpdatingQuantity flag keeps the cell writes made during a recomputation from
 * starting another recomputation. Tax rate and tax type are read per item from the SQLite items
 * table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;
using Guna.UI2.WinForms;

namespace valtanix
{
public partial class Form41 : Form
{
    // ================================================================
    // GRID EVENTS
    // ================================================================
    private void dataGridView2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
        // Only the quantity column of real rows is handled, because the header row reports index
        // -1.
        if (e.ColumnIndex != quantityColumnIndex || e.RowIndex < 0)
            return;

        int editedRow = e.RowIndex;
        // The mouse state is sampled now, before deferring, because the button may be released by
        // the time the queued delegate runs. An edit ended by a click means another cell was
        // chosen, so no auto-advance follows.
        bool endedByMouseClick = Control.MouseButtons != MouseButtons.None;

        // The work runs after the grid has finished committing the edit, because changing rows or
        // the current cell inside CellEndEdit itself can raise a reentrant-call exception in
        // DataGridView.
        this.BeginInvoke(new MethodInvoker(() =>
        {
            bool shouldMoveNext = false;
            int targetRow = -1;

            try
            {
                if (dataGridView2.IsDisposed || dataGridView2.Disposing)
                    return;

                // The row may have been removed between the end of the edit and this delegate
                // running.
                if (editedRow >= dataGridView2.Rows.Count)
                    return;

                // Compared with the count after processing to tell whether the edited row was
                // removed.
                int beforeCount = dataGridView2.Rows.Count;

                string cellValue = Convert.ToString(
                    dataGridView2.Rows[editedRow].Cells[quantityColumnIndex].Value);

                decimal qty;

                // A blank, unparseable, zero or negative value removes the item; for example "0",
                // "-1" or "abc". Parsing uses the current culture.
                if (string.IsNullOrWhiteSpace(cellValue) ||
                    !decimal.TryParse(cellValue, out qty) ||
                    qty <= 0)
                {
                    string itemName = Convert.ToString(
                        dataGridView2.Rows[editedRow].Cells[1].Value);

                    // dataGridView1 holds the item name in column 0, while dataGridView2 holds it
                    // in column 1. The scan runs from the end and stops at the first match, so
                    // with duplicate names the last one is chosen. If nothing matches, no row is
                    // removed.
                    for (int i = dataGridView1.Rows.Count - 1; i >= 0; i--)
                    {
                        if (Convert.ToString(dataGridView1.Rows[i].Cells[0].Value) == itemName)
                        {
                            RemoveQuantityRow(i);
                            break;
                        }
                    }
                }
                else
                {
                    ProcessQuantityChange(editedRow, qty);
                }

                if (!endedByMouseClick)
                {
                    int afterCount = dataGridView2.Rows.Count;

                    // After a removal the following row slides into editedRow, so the index stays
                    // the same. For example, clearing row 2 of 5 leaves 4 rows and the target is
                    // 2, while setting row 2 to 3 gives target 3.
                    targetRow = afterCount < beforeCount
                        ? editedRow
                        : editedRow + 1;

                    shouldMoveNext = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("CellEndEdit error: " + ex, "Error");
            }
            finally
            {
                // Runs even on the early returns above, which also skip the move-or-leave step
                // below. The edit tracking is reset and the text boxes disabled in CellBeginEdit
                // are restored.
                editingQuantityRow = -1;
                editingQuantityColumn = -1;
                isEditingGridQuantity = false;
                EnablePreviousTextBoxes();
            }

            // A target past the last row is handled inside MoveToQuantityCell, which then closes
            // and leaves.
            if (shouldMoveNext)
            {
                MoveToQuantityCell(targetRow);
            }
            else if (!dataGridView2.IsCurrentCellInEditMode)
            {
                closnumpad();
            }

            // Without auto-advance and with no edit active, the grid gives up its current cell and
            // focus.
            if (!shouldMoveNext && !dataGridView2.IsCurrentCellInEditMode)
                LeaveDataGridView2();

        }));
    }
    /// <summary>
    /// Entering the quantity cell starts editing at once, with all text selected, so input goes
    /// straight into the cell.
    /// </summary>
    private void dataGridView2_CellEnter(object sender, DataGridViewCellEventArgs e)
    {
        if (e.RowIndex < 0 || e.ColumnIndex != quantityColumnIndex)
            return;

        if (!dataGridView2.IsCurrentCellInEditMode)
            dataGridView2.BeginEdit(true);

        int rowIndex = e.RowIndex;

        // Deferred so focus is set after the editor exists. The checks drop the call if the
        // current cell has moved or editing has stopped in the meantime.
        this.BeginInvoke(new Action(() =>
        {
            try
            {
                if (this.IsDisposed ||
                    dataGridView2.IsDisposed ||
                    dataGridView2.CurrentCell == null)
                    return;

                if (dataGridView2.CurrentCell.RowIndex != rowIndex ||
                    dataGridView2.CurrentCell.ColumnIndex != quantityColumnIndex ||
                    !dataGridView2.IsCurrentCellInEditMode)
                    return;

                // Stored by dataGridView2_EditingControlShowing.
                var editingTextBox = quantityEditingTextBox;

                if (editingTextBox != null && !editingTextBox.IsDisposed)
                {
                    editingTextBox.Focus();
                    editingTextBox.SelectAll();
                }
            }
            catch (Exception)
            {
                // no popup - focus may change fast while keypad updates
            }
        }));
    }
    /// <summary>
    /// isLeavingGrid is only set while the queued delegate runs. It blocks calls raised by events
    /// during the cancel and clearing below, not calls made before the delegate starts.
    /// </summary>
    private void LeaveDataGridView2()
    {
        if (isLeavingGrid)
            return;

        this.BeginInvoke(new MethodInvoker(() =>
        {
            try
            {
                isLeavingGrid = true;

                // The edit is cancelled before the current cell is cleared, so clearing the cell
                // does not commit the editor's pending text.
                if (dataGridView2.IsDisposed || dataGridView2.Disposing)
                    return;

                // IMPORTANT first cancel edit
                if (dataGridView2.IsCurrentCellInEditMode)
                    dataGridView2.CancelEdit();

                // remove selection
                dataGridView2.ClearSelection();

                // deactivate current cell
                dataGridView2.CurrentCell = null;

                // reset parent active control (IMPORTANT)
                this.ActiveControl = null;

            }
            catch (Exception ex)
            {
                MessageBox.Show("Leave grid error: " + ex.Message, "Error");
            }
            finally
            {
                // Cleared in finally, so the early return on a disposed grid also resets the flag.
                isLeavingGrid = false;
            }

        }));
    }

    


    private void dataGridView2_CellLeave(object sender, DataGridViewCellEventArgs e)
    {
    }
    private void dataGridView2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
    {

    }
    private void dataGridView2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
        // ProcessQuantityChange and RemoveQuantityRow write grid cells while the flag is set, and
        // those writes raise this event again.
        if (isUpdatingQuantity)
            return;

        if (e.RowIndex < 0 || e.ColumnIndex != quantityColumnIndex)
            return;

        if (e.RowIndex >= dataGridView2.Rows.Count)
            return;

        decimal qty;
        // Only positive values are recomputed here. Removal of blank or non-positive quantities
        // happens only in dataGridView2_CellEndEdit.
        if (decimal.TryParse(Convert.ToString(dataGridView2.Rows[e.RowIndex].Cells[quantityColumnIndex].Value), out qty) && qty > 0)
            ProcessQuantityChange(e.RowIndex, qty);
    }
    private void dataGridView2_EditingControlShowing(
    object sender,
    DataGridViewEditingControlShowingEventArgs e)
    {
        // An editor for any other column clears the stored text box and calls closnumpad.
        if (dataGridView2.CurrentCell == null ||
            dataGridView2.CurrentCell.ColumnIndex != quantityColumnIndex)
        {
            quantityEditingTextBox = null;
            closnumpad();
            return;
        }

        // e.Control is null after the cast when the editor is not a TextBox, for example a combo
        // box column.
        TextBox tb = e.Control as TextBox;
        quantityEditingTextBox = tb;

        if (tb == null)
            return;

        // When editing starts from dataGridView2_CellEnter, BeginEdit raises this event before
        // CellEnter queues its own delegate. CellEnter's later SelectAll therefore replaces the
        // caret-at-end placement set here.
        this.BeginInvoke(new MethodInvoker(() =>
        {
            try
            {
                if (this.IsDisposed ||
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
                MessageBox.Show("EditingControlShowing error:\n" + ex);
            }
        }));
    }
    private bool IsKeypadActive()
    {
        // Returns true only when the keypad form exists, is visible, and is the active form or
        // holds focus.
        frmnumkeypad kp = KeyboardManager.NumericKeyboard;

        if (kp == null || kp.IsDisposed || !kp.Visible)
            return false;

        return Form.ActiveForm == kp || kp.ContainsFocus;
    }
    private void MoveToQuantityCell(int targetRow)
    {
        try
        {
            if (dataGridView2.IsDisposed || dataGridView2.Disposing)
                return;

            // An index past either end, such as the row after the last one, ends the quantity
            // entry sequence.
            if (targetRow < 0 || targetRow >= dataGridView2.Rows.Count)
            {
                closnumpad();
                LeaveDataGridView2();
                return;
            }

            DataGridViewRow row = dataGridView2.Rows[targetRow];

            // The new-row placeholder and hidden rows are never edited.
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
                // The grid is focused before the current cell is set, so the cell change happens
                // in a focused grid.
                dataGridView2.Focus();
                dataGridView2.CurrentCell = cell;
            }
            cell.Selected = true;

            // Scrolls only when no row is displayed or the target lies above the first displayed
            // row.
            if (dataGridView2.FirstDisplayedScrollingRowIndex < 0 ||
                targetRow < dataGridView2.FirstDisplayedScrollingRowIndex)
            {
                dataGridView2.FirstDisplayedScrollingRowIndex = targetRow;
            }

            // BeginEdit raises CellBeginEdit and EditingControlShowing again, which disables the
            // text boxes and starts Numpad for the new cell.
            if (autoEditNextCell && !cell.ReadOnly)
            {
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
            MessageBox.Show("Move next cell error: " + ex.Message, "Error");
        }
    }
    /// <summary>
    /// The state recorded here is undone in the finally block of dataGridView2_CellEndEdit.
    /// </summary>
    private void dataGridView2_CellBeginEdit(
    object sender,
    DataGridViewCellCancelEventArgs e)
    {
        if (e.ColumnIndex == quantityColumnIndex)
        {
            isEditingGridQuantity = true;

            editingQuantityRow = e.RowIndex;
            editingQuantityColumn = e.ColumnIndex;

            DisableAllTextBoxes();
        }
    }

    private void DisableAllTextBoxes()
    {
        // A second call before EnablePreviousTextBoxes keeps the states saved by the first call.
        foreach (Control ctrl in GetAllControls(this).ToList())
        {
            if (ctrl is TextBox tb &&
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
    private void EnablePreviousTextBoxes()
    {
        // A copy of the entries is iterated. Disposed boxes are skipped, and the map is cleared so
        // the next disable takes a fresh snapshot.
        foreach (var kv in textBoxEnabledStates.ToList())
        {
            if (kv.Key != null && !kv.Key.IsDisposed)
                kv.Key.Enabled = kv.Value;
        }

        textBoxEnabledStates.Clear();
    }

    /// <summary>
    /// Walks depth first and yields each control before its children, as in Controls order.
    /// </summary>
    private IEnumerable<Control> GetAllControls(Control parent)
    {
        foreach (Control ctrl in parent.Controls)
        {
            yield return ctrl;

            foreach (Control child in GetAllControls(ctrl))
                yield return child;
        }
    }


    private void ProcessQuantityChange(int rowIndex, decimal qty)
    {
        // Set during the recalculation, so the CellValueChanged events raised by its own cell
        // writes return early.
        if (isUpdatingQuantity)
            return;

        if (rowIndex < 0 || rowIndex >= dataGridView2.Rows.Count)
            return;

        try
        {
            isUpdatingQuantity = true;

            // Each picture is re-encoded in its original format. The bytes are only written into
            // rows by the removal branch.
            byte[] img1 = null, img2 = null, img3 = null;
            if (pictureBox2.Image != null) using (var ms = new MemoryStream()) { pictureBox2.Image.Save(ms, pictureBox2.Image.RawFormat); img1 = ms.ToArray(); }
            if (pictureBox3.Image != null) using (var ms = new MemoryStream()) { pictureBox3.Image.Save(ms, pictureBox3.Image.RawFormat); img2 = ms.ToArray(); }
            if (pictureBox4.Image != null) using (var ms = new MemoryStream()) { pictureBox4.Image.Save(ms, pictureBox4.Image.RawFormat); img3 = ms.ToArray(); }

            DataGridViewRow row = dataGridView2.Rows[rowIndex];
            string itemName = Convert.ToString(row.Cells[1].Value);

            // If qty <= 0 remove the item from all controls
            if (qty <= 0)
            {
                // Removal path: deletes the grid row, the last dataGridView1 row with the same
                // name, and the panel control whose Name equals the item name.
                dataGridView2.Rows.RemoveAt(rowIndex);

                for (int i = dataGridView1.Rows.Count - 1; i >= 0; i--)
                {
                    if (Convert.ToString(dataGridView1.Rows[i].Cells[0].Value) == itemName)
                    {
                        dataGridView1.Rows.RemoveAt(i);
                        break;
                    }
                }

                Control found = null;
                foreach (Control c in smoothScrollPanel2.Content.Controls)
                {
                    if (c.Name == itemName) { found = c; break; }
                }
                if (found != null) { smoothScrollPanel2.Content.Controls.Remove(found); found.Dispose(); }

                // label38 is a running serial number. Rows with quantity zero or below are
                // skipped, so they keep their old values and get no new number.
                label38 = "0";
                for (int x = 0; x < dataGridView2.Rows.Count; x++)
                {
                    DataGridViewRow r = dataGridView2.Rows[x];
                    string itemname = Convert.ToString(r.Cells[1].Value);
                    string itemqty = Convert.ToString(r.Cells[3].Value);
                    string unitrate = Convert.ToString(r.Cells[5].Value);
                    string tax2 = Convert.ToString(r.Cells[8].Value);
                    string sellprice = Convert.ToString(r.Cells[12].Value);

                    decimal qtyx = 0, unitx = 0, sellx = 0;
                    decimal.TryParse(itemqty, out qtyx);
                    decimal.TryParse(unitrate, out unitx);
                    decimal.TryParse(sellprice, out sellx);

                    if (qtyx <= 0) continue;

                    label38 = (Convert.ToInt32(label38) + 1).ToString();

                    // read gst settings from DB
                    decimal taxr = 0;
                    string type = "";
                    // Opens one connection and runs one query per remaining row. Only undeleted
                    // items count, and with no match the rate stays 0 and the type stays empty.
                    using (var conn = new SQLiteConnection(DatabaseConfig.ConnectionString))
                    {
                        conn.Open();
                        using (var cmd = new SQLiteCommand("SELECT tax, gsttype FROM items WHERE Nameas = @name AND (delet IS NULL OR delet != 'true') LIMIT 1;", conn))
                        {
                            cmd.Parameters.AddWithValue("@name", itemname);
                            using (var rdr = cmd.ExecuteReader())
                            {
                                if (rdr.Read())
                                {
                                    decimal.TryParse(Convert.ToString(rdr["tax"]), out taxr);
                                    type = Convert.ToString(rdr["gsttype"]);
                                }
                            }
                        }
                    }
                    if (dinegst == "off") taxr = 0;

                    decimal total = 0, taxamt = 0, perunit = 0;

                    // Include treats the sell price as tax-inclusive. For example, price 105, qty
                    // 2 and rate 5 give gross 210, total 210, tax 210/105*5 = 10 and per-unit 5.
                    if (type == "Include")
                    {
                        decimal baseTotal = sellx * qtyx;
                        total = Math.Round(baseTotal, 0);
                        if (taxr + 100 != 0) taxamt = baseTotal / (taxr + 100m) * taxr;
                        perunit = taxamt / qtyx;
                    }
                    else if (type == "Exclude")
                    {
                        // Exclude adds tax on the unit rate. For example, rate 100, qty 2 and tax
                        // 5 give base 200, tax 10, total 210 and per-unit 5.
                        decimal baseTotal = qtyx * unitx;
                        taxamt = baseTotal * taxr / 100m;
                        total = Math.Round(baseTotal + taxamt, 0);
                        perunit = taxamt / qtyx;
                    }
                    else
                    {
                        // Any other type charges no tax, and the tax stays 0.
                        total = Math.Round(qtyx * unitx, 0);
                    }

                    // Rewrites columns 0 to 13 in order. Columns 10 and 11 are blanked.
                    r.SetValues(
                        label38,
                        itemname,
                        img1 != null ? img1 : null,
                        qtyx,
                        img2 != null ? img2 : null,
                        unitx,
                        total.ToString("0.00"),
                        img3 != null ? img3 : null,
                        tax2,
                        taxamt,
                        "", "",
                        sellx,
                        perunit.ToString("0.00")
                    );
                }

                tt();
                att();
                label22.Text = dataGridView2.Rows.Count.ToString();
                GST();
                return;
            }

            // Normal path: compute totals for the item at qty
            decimal unitp = 0, selp = 0;
            // Normal path: column 5 holds the unit rate and column 12 the sell price. An
            // unparseable value counts as 0.
            decimal.TryParse(Convert.ToString(row.Cells[5].Value), out unitp);
            decimal.TryParse(Convert.ToString(row.Cells[12].Value), out selp);

            decimal taxrate = 0;
            string gsttype = "";
            using (var conn = new SQLiteConnection(DatabaseConfig.ConnectionString))
            {
                conn.Open();
                using (var cmdGst = new SQLiteCommand("SELECT tax, gsttype FROM items WHERE Nameas = @name AND (delet IS NULL OR delet != 'true') LIMIT 1;", conn))
                {
                    cmdGst.Parameters.AddWithValue("@name", itemName);
                    using (var reader = cmdGst.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            decimal.TryParse(Convert.ToString(reader["tax"]), out taxrate);
                            gsttype = Convert.ToString(reader["gsttype"]);
                        }
                    }
                }
            }
            // With dinegst "off" the rate is forced to 0 even for Include or Exclude items.
            if (dinegst == "off") taxrate = 0;

            decimal baseTotal2 = 0;
            decimal taxamt2 = 0;
            decimal perunit2 = 0;

            if (gsttype == "Include")
            {
                decimal gross = selp * qty;
                // Math.Round on a decimal rounds halves to even, so 12.5 becomes 12 and 13.5
                // becomes 14.
                baseTotal2 = Math.Round(gross, 0);
                if (taxrate + 100 != 0) taxamt2 = gross / (taxrate + 100m) * taxrate;
                perunit2 = taxamt2 / qty;
            }
            else if (gsttype == "Exclude")
            {
                decimal baseCalc = qty * unitp;
                taxamt2 = baseCalc * taxrate / 100m;
                baseTotal2 = Math.Round(baseCalc + taxamt2, 0);
                perunit2 = taxamt2 / qty;
            }
            else
            {
                baseTotal2 = Math.Round(qty * unitp, 0);
            }

            // The quantity is written back only when column 3 of this row is not being edited.
            // This keeps the value from being written into the live editor.
            if (dataGridView2.CurrentCell == null ||
                dataGridView2.CurrentCell.RowIndex != rowIndex ||
                dataGridView2.CurrentCell.ColumnIndex != 3 ||
                !dataGridView2.IsCurrentCellInEditMode)
            {
                row.Cells[3].Value = qty;
            }

            // Column 6 gets the rounded total as text, column 9 the unrounded tax as a decimal,
            // and column 13 the per-unit tax as text.
            row.Cells[6].Value = baseTotal2.ToString("0.00");
            row.Cells[9].Value = taxamt2;
            row.Cells[13].Value = perunit2.ToString("0.00");

            tt();
            att();
            label22.Text = dataGridView2.Rows.Count.ToString();
            GST();
            return;
        }
        catch (Exception ex)
        {
            MessageBox.Show("Quantity calculation error: " + ex.Message, "Quantity Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        finally
        {
            isUpdatingQuantity = false;
        }
    }
    /// <summary>
    /// rowIndex refers to dataGridView1, not dataGridView2. The range check runs before the
    /// re-entry check.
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

            string itemName =
                Convert.ToString(
                    dataGridView1.Rows[rowIndex].Cells[0].Value);

            // REMOVE ORDER ROW

            for (int i = dataGridView2.Rows.Count - 1;
                 i >= 0;
                 i--)
            {
                // Every dataGridView2 row with that item name is removed, so duplicates all go.
                // The loop runs backwards so removals do not shift rows still to be checked.
                if (Convert.ToString(
                        dataGridView2.Rows[i].Cells[1].Value)
                    == itemName)
                {
                    dataGridView2.Rows.RemoveAt(i);
                }
            }

            // REMOVE SELECT ROW

            dataGridView1.Rows.RemoveAt(rowIndex);

            // REFRESH SNO

            for (int i = 0;
                 i < dataGridView2.Rows.Count;
                 i++)
            {
                // Serial numbers are renumbered from 1. The CellValueChanged events these writes
                // raise are ignored while isUpdatingQuantity is set.
                dataGridView2.Rows[i]
                    .Cells[0]
                    .Value = (i + 1).ToString();
            }

            // Brings the serial counter used by ProcessQuantityChange in line with the remaining
            // row count.
            label38 =
                dataGridView2.Rows.Count.ToString();

            tt();
            att();
            label22.Text = dataGridView2.Rows.Count.ToString();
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
}
}
