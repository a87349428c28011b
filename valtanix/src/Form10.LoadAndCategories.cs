/*
 * Builds the billing screen: Form10_Load reads settings from several SQLite tables into string
 * flag fields, builds one category button per row of dep, and OnClick fills the item panel for the
 * chosen category. Load reads systemtype first, because touch mode decides tab stops, focus
 * clearing and scroll mode before anything else is drawn. In Edit mode it reloads the bill's saved
 * lines into the grids and recalculates totals. The yavsett flags (code, ratesa, bepso) are read
 * before the first category is selected automatically, because OnClick reads them while building
 * item buttons. Item buttons and their labels hand the button's Name to OnClick1.
 */
using Guna.UI2.WinForms;
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Globalization;


namespace valtanix
{
    public partial class Form10 : Form
    {


        // ========= Category Button Click ==========
        private void OnClick(object senders, EventArgs es, string tag)
        {
            // Touch system buzzer sound
            if (systemtype == "on")
            {
                // Touch mode plays the click sound on every category selection, including the
                // automatic one at the end of Form10_Load.
                buttonsound();
            }

            // Empties guna2TextBox2 each time a category is chosen, before the new item list is
            // built.
            guna2TextBox2.Text = "";


            // -------------------------------------------------------------
            // Reset style of previously selected category button
            // -------------------------------------------------------------
            if (label1 != "")
            {
                // label1 holds the previous category's tag. ctrl.Tag is an object and label1 a
                // string, so == compares references. The match works because tag always arrives as
                // but.Tag.ToString(), which returns the same string instance stored in Tag. A
                // caller that passes an equal but separate string would find no button.
                foreach (Control ctrl in smoothScrollPanel1.Content.Controls)
                {
                    if (ctrl.Tag == label1 && ctrl is Guna2GradientButton gbtn)
                    {
                        // Restores the unselected look: white fill on both gradient stops and
                        // black text.
                        gbtn.FillColor = System.Drawing.Color.White;
                        gbtn.FillColor2 = System.Drawing.Color.White;
                        gbtn.ForeColor = System.Drawing.Color.Black;
                    }
                }
            }

            // -------------------------------------------------------------
            // Highlight newly selected category
            // -------------------------------------------------------------
            foreach (Control ctrl in smoothScrollPanel1.Content.Controls)
            {
                // Same reference comparison as above, applied to the incoming tag. Only a
                // Guna2GradientButton with that exact Tag instance is highlighted.
                if (ctrl.Tag == tag && ctrl is Guna2GradientButton gbtn)
                {
                    // Both gradient stops get the same colour, so the selected button shows a flat
                    // fill with white text.
                    gbtn.FillColor = System.Drawing.Color.FromArgb(225, 29, 72);
                    gbtn.FillColor2 = System.Drawing.Color.FromArgb(225, 29, 72);
                    gbtn.ForeColor = System.Drawing.Color.White;
                }
            }

            // Buzzer beep
            if (bepso == "on")
            {
                // Console.Beep is synchronous, so the UI thread waits for the tone to finish
                // before items load.
                Console.Beep();
            }

            // Store selected category
            label17 = "0";
            // Stored after the old button is reset, so the next call can find and un-highlight
            // this one. The query below also reads label1 as its @dept value.
            label1 = tag;

            // Clear all item buttons before loading new items
            smoothScrollPanel2.ClearContent();


            // -------------------------------------------------------------
            // LOAD ITEMS FOR SELECTED CATEGORY
            // - ORDER BY Nameas ASC (alphabetical)
            // - one button per variation
            // -------------------------------------------------------------
            using (SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString))
            {
                // Returns non-deleted items of the department. An item whose variation is NULL,
                // blank or the literal text NULL always gets its own row. Items sharing a
                // variation value collapse to the one with the smallest ID, so each variation
                // group yields one button. Example: IDs 5 and 7 with variation X and ID 9 with
                // none give rows 5 and 9. Rows are sorted by Nameas, even though a variation
                // button shows the variation text.
                string itemsQuery =
                    "SELECT i.Nameas, i.ID, i.takeaway, i.dietary, i.variation " +
                    "FROM items i " +
                    "WHERE (i.delet IS NULL OR i.delet != 'true') " +
                    "  AND i.deprtment = @dept " +
                    "  AND (i.variation IS NULL OR TRIM(i.variation) = '' OR UPPER(TRIM(i.variation)) = 'NULL' " +
                    "       OR i.ID = (SELECT MIN(i2.ID) FROM items i2 " +
                    "                  WHERE (i2.delet IS NULL OR i2.delet != 'true') " +
                    "                    AND i2.deprtment = @dept " +
                    "                    AND i2.variation = i.variation)) " +
                    "ORDER BY i.Nameas ASC;";
                // The same @dept parameter is used in both the outer query and the MIN subquery.
                using (SQLiteCommand cmd = new SQLiteCommand(itemsQuery, conn))
                {
                    // label1 was set to tag just above, so this is the clicked category's name.
                    cmd.Parameters.AddWithValue("@dept", label1);

                    // Any database or UI error is shown in a message box. Buttons added before the
                    // failure stay in the panel, but ArrangeItems is skipped, so their layout is
                    // not updated.
                    try
                    {
                        conn.Open();

                        // One button is built per returned row, in query order.
                        using (SQLiteDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // ---------------------------------------------
                                // Create item button
                                // ---------------------------------------------
                                Guna2Button but = new Guna2Button();
                                // The width of 169 matches the label position below: x 117 plus
                                // width 52 lands on the right edge.
                                but.Size = new Size(169, 81);
                                // Tag carries the ID of the row the button came from. For a
                                // variation group that is the smallest ID in the group.
                                but.Tag = reader["ID"].ToString();
                                but.ShadowDecoration.Enabled = true;
                                but.ShadowDecoration.Depth = 5;

                                // Initial button text = item name (for no-variation items,
                                // this will later remain as Nameas)
                                but.Text = reader["Nameas"].ToString();
                                // OnClick1 receives Name, not Tag. For items without a variation
                                // it is Nameas; for variation buttons it is replaced below.
                                but.Name = reader["Nameas"].ToString();
                                // Non-selected items share the same white, black-text style as
                                // unselected categories.
                                but.FillColor = System.Drawing.Color.White;

                                // DBNull.ToString() returns an empty string, so missing dietary or
                                // variation values become "" rather than throwing.
                                var typeas = reader["dietary"].ToString();
                                var variation = reader["variation"].ToString();

                                // The named font must be installed; otherwise Windows Forms
                                // substitutes a default font.
                                but.Font = new Font("Inter Medium", 11, FontStyle.Regular);
                                but.ForeColor = System.Drawing.Color.Black;
                                but.Margin = new Padding(10, 10, 10, 10);
                                // Left alignment keeps the text clear of the top-right corner
                                // label.
                                but.TextAlign = HorizontalAlignment.Left;

                                // ---------------------------------------------
                                // Optional label inside button:
                                // - No variation  → show price / code
                                // - Has variation → hide code & price
                                //   (but keep button name as variation)
                                // ---------------------------------------------
                                if (string.IsNullOrWhiteSpace(variation) ||
                                    variation.Trim().Equals("NULL", StringComparison.OrdinalIgnoreCase))
                                {
                                    // The code flag is checked first. If both code and ratesa are
                                    // on, only the ID label appears; if neither is on, no corner
                                    // label is added.
                                    if (code == "on")
                                    {
                                        // The label is a child control of the button and sits on
                                        // top of it, so clicks on it would not reach the button's
                                        // own MouseUp.
                                        Label but_lbl = new Label();
                                        but_lbl.Text = reader["ID"].ToString();
                                        but_lbl.BackColor = System.Drawing.Color.Transparent;
                                        but_lbl.ForeColor = System.Drawing.Color.Black;
                                        but_lbl.AutoSize = false;
                                        but_lbl.Size = new System.Drawing.Size(52, 16);
                                        // Placed in the top-right corner of the button: x 117 to
                                        // 169, y 2 to 18.
                                        but_lbl.Location = new System.Drawing.Point(117, 2);
                                        but_lbl.Font = new System.Drawing.Font("Inter", 9, System.Drawing.FontStyle.Regular);
                                        but_lbl.TextAlign = ContentAlignment.TopRight;

                                        // Added to the button's Controls, so it moves and is
                                        // removed together with the button.
                                        but.Controls.Add(but_lbl);

                                        // Forwards label clicks to OnClick1 with the owning
                                        // button's Name, so clicking the label acts like clicking
                                        // the item. The sender passed is the form, not the button.
                                        but_lbl.MouseUp += (senders1, esa1) =>
                                        {
                                            // A MouseUp that ends a drag-scroll of the item panel
                                            // is ignored, so scrolling does not add an item.
                                            if (!smoothScrollPanel2.IsDraggingScroll)
                                                OnClick1(this, esa1, but.Name);
                                        };
                                    }
                                    else if (ratesa == "on")
                                    {
                                        Label but_lbl = new Label();
                                        // Shows the takeaway column as the price, with a currency
                                        // symbol prefix and no number formatting.
                                        but_lbl.Text = "₹ " + reader["takeaway"].ToString();
                                        but_lbl.BackColor = System.Drawing.Color.Transparent;
                                        but_lbl.ForeColor = System.Drawing.Color.Black;
                                        but_lbl.AutoSize = false;
                                        but_lbl.Size = new System.Drawing.Size(52, 16);
                                        but_lbl.Location = new System.Drawing.Point(117, 2);
                                        but_lbl.Font = new System.Drawing.Font("Inter", 9, System.Drawing.FontStyle.Regular);
                                        but_lbl.TextAlign = ContentAlignment.TopRight;

                                        // Same placement and forwarding as the code label; only
                                        // the text differs.
                                        but.Controls.Add(but_lbl);

                                        // The lambda captures this iteration's button, so each
                                        // label forwards its own button's Name.
                                        but_lbl.MouseUp += (senders1, esa1) =>
                                        {
                                            if (!smoothScrollPanel2.IsDraggingScroll)
                                                OnClick1(this, esa1, but.Name);
                                        };
                                    }
                                }
                                else
                                {
                                    // For situation when VARIATION exists:
                                    // - Hide code & rate by NOT adding that label
                                    // - Button content = variation only
                                    but.Text = reader["variation"].ToString();
                                    // Both Text and Name become the variation, so OnClick1 is
                                    // handed the variation name rather than an item name for these
                                    // buttons.
                                    but.Name = reader["variation"].ToString();
                                }

                                // ---------------------------------------------
                                // Left color strip
                                // ---------------------------------------------
                                Label typeas_lbl = new Label();
                                // A 3-pixel strip docked left gives the dietary colour cue. The
                                // height is overridden by docking.
                                typeas_lbl.Text = "";
                                typeas_lbl.Size = new System.Drawing.Size(3, 65);
                                typeas_lbl.AutoSize = false;
                                typeas_lbl.Dock = DockStyle.Left;
                                // Only the exact values Veg, Non Veg and Egg are coloured. Any
                                // other value, including empty, leaves the label's default back
                                // colour.
                                if (typeas == "Veg")
                                    typeas_lbl.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
                                else if (typeas == "Non Veg")
                                    typeas_lbl.BackColor = System.Drawing.Color.FromArgb(225, 29, 72);
                                else if (typeas == "Egg")
                                    typeas_lbl.BackColor = System.Drawing.Color.FromArgb(245, 206, 83);
                                // The strip is added after any corner label, so docking places it
                                // along the left edge without moving the absolutely positioned
                                // label.
                                but.Controls.Add(typeas_lbl);

                                // ---------------------------------------------
                                // Item button click → OnClick1
                                // ---------------------------------------------
                                label18 = tag.ToString();
                                // The captured but makes each handler send its own Name. The s
                                // passed through is the button itself, unlike the label handlers.
                                but.MouseUp += (s, esa) =>
                                {
                                    // Same drag guard as the labels, against the item panel's
                                    // scroll state.
                                    if (!smoothScrollPanel2.IsDraggingScroll)
                                    {
                                        OnClick1(s, esa, but.Name);
                                    }
                                };

                                // Add item button to panel
                                smoothScrollPanel2.Content.Controls.Add(but);
                            }

                            // Runs once after all buttons are added, so the panel lays them out in
                            // one pass.
                            smoothScrollPanel2.ArrangeItems();
                        }
                    }
                    catch (Exception a)
                    {
                        // Only the exception message is shown; the form stays open with whatever
                        // buttons were created.
                        MessageBox.Show(a.Message);
                    }
                    finally
                    {
                        // Close runs on both success and failure; the using block then disposes
                        // the connection.
                        conn.Close();
                    }
                }
            }

            // -------------------------------------------------------------
            // Compare already-billed items with item buttons
            // -------------------------------------------------------------
            for (int j = 0; j < dataGridView1.Rows.Count; j++)
            {
                foreach (Control c in smoothScrollPanel2.Content.Controls)
                {
                    if (c.Name == dataGridView1.Rows[j].Cells[0].Value.ToString())
                    {
                    }
                }
            }
        }

        // -----------------------------------------------------
        // Check Real Network Internet Connection
        // -----------------------------------------------------
        private bool CheckForInternetConnection()
        {
            // Any exception from the ping, such as a name resolution failure, is treated as no
            // connection.
            try
            {
                using (var ping = new Ping())
                {
                    // A single synchronous ping with a 3000 ms timeout. It runs on the UI thread,
                    // so the form can freeze for up to about three seconds.
                    var result = ping.Send(Endpoints.PingHost, 3000);
                    // Only a Success reply counts; timeouts and unreachable statuses return false.
                    return result.Status == IPStatus.Success;
                }
            }
            catch
            {
                return false;
            }
        }

        // -----------------------------------------------------
        // When touch-mode is ON → attach events
        // so clicking ANYWHERE removes focus
        // -----------------------------------------------------
        private void AttachClickEvents(Control parent)
        {
            // Walks the whole control tree below parent. Controls created after this call, such as
            // the category and item buttons built later in Form10_Load, get no handler.
            foreach (Control ctrl in parent.Controls)
            {
                // Exclude textboxes and combos
                if (!(ctrl is TextBox) &&
                    !(ctrl is Guna2TextBox) &&
                    !(ctrl is ComboBox) &&
                    !(ctrl is Guna2ComboBox))
                {
                    // Subscribes with +=, so calling this twice for the same tree would attach the
                    // handler twice to each control. In this form it runs once, from Form10_Load.
                    ctrl.MouseDown += RemoveTextBoxFocus;
                }

                // The recursion is outside the exclusion check, so children of an excluded text
                // box or combo box are still visited.
                if (ctrl.HasChildren)
                    AttachClickEvents(ctrl);
            }
        }

        // -----------------------------------------------------
        // Remove focus when clicking on empty area
        // -----------------------------------------------------
        private void RemoveTextBoxFocus(object sender, MouseEventArgs e)
        {
            // Clearing ActiveControl takes focus off whichever control had it, which in touch mode
            // hides the caret of the text box being edited.
            this.ActiveControl = null;   // Removes focus instantly
        }

        // -----------------------------------------------------
        // Disable keyboard focus when TOUCH mode is ON
        // -----------------------------------------------------
        private void SetTextBoxTabStop(Control parent, bool enabled)
        {
            // Recursively visits all descendants, with the same reach as AttachClickEvents.
            foreach (Control ctrl in parent.Controls)
            {
                // Only plain and Guna text boxes are changed; combo boxes keep their tab stop.
                if (ctrl is TextBox || ctrl is Guna2TextBox)
                {
                    // With TabStop false, the Tab key skips these boxes, but a click still focuses
                    // them.
                    ctrl.TabStop = enabled;       // Prevent keyboard focus * MOUSE CLICK ONLY *
                }

                if (ctrl.HasChildren)
                    SetTextBoxTabStop(ctrl, enabled);
            }
        }

        // ========= Form Load ==========
        private async void Form10_Load(object sender, EventArgs e)
        {
              // Makes textBox4 the target that SelectedTextBox2 points at from the start of the
              // form.
              SelectedTextBox2 = textBox4;
            // Lets the form's key handlers see keystrokes before the focused control does.
            KeyPreview = true;

            // ---------------------------------------------------------
            // READ SYSTEM TYPE (used for touch vs normal mode)
            // ---------------------------------------------------------
            using (SQLiteConnection cn = new SQLiteConnection(DatabaseConfig.ConnectionString))
            using (SQLiteCommand cm = new SQLiteCommand("SELECT systemtype FROM billsettings;", cn))
            {
                // If billsettings has several rows, the last row read sets systemtype.
                try
                {
                    cn.Open();
                    SQLiteDataReader dr = cm.ExecuteReader();
                    while (dr.Read())
                    {
                        // systemtype must be known before the touch-mode blocks below, which is
                        // why this query runs first.
                        systemtype = dr["systemtype"].ToString();
                    }
                }
                catch (Exception ea)
                {
                    // On failure systemtype keeps its previous value and the form continues
                    // loading in whatever mode that value selects.
                    MessageBox.Show(ea.Message, "TT Fenrarex");
                }
                // The reader is not wrapped in using; closing the connection here ends its use.
                cn.Close();
            }

            // ---------------------------------------------------------
            // TOUCH MODE SETTINGS
            // ---------------------------------------------------------
            if (systemtype == "on")
            {
                // Disable keyboard interactions
                SetTextBoxTabStop(this, false);

                // Remove focus when user clicks anywhere
                this.MouseDown += RemoveTextBoxFocus;
                // The form-level MouseDown above covers clicks on the form itself; this covers
                // every child control present at this point.
                AttachClickEvents(this);
            }

            // ---------------------------------------------------------
            // COMMON: SHOW/HIDE UI, SCROLL MODE, AUTO-FOCUS FIELD
            // ---------------------------------------------------------
            if (systemtype == "on")
            {
                // Enable smooth touch scrolling
                smoothScrollPanel1.Mode = ScrollMode.Touch;
                // Touch mode lets both panels scroll by dragging, which is why item and category
                // clicks check IsDraggingScroll.
                smoothScrollPanel2.Mode = ScrollMode.Touch;

                // Hide all keyboard-based UI elements
                label24.Visible = false;
                // These labels and text boxes serve keyboard entry and are hidden because touch
                // mode does not use them.
                label10.Visible = false;
                label3.Visible = false;
                label4.Visible = false;
                label8.Visible = false;
                textBox4.Visible = false;
                textBox3.Visible = false;
                textBox1.Visible = false;
                // Hidden text boxes stay in the control tree; SetTextBoxTabStop has already turned
                // off their tab stops.
                textBox5.Visible = false;
            }
            else
            {
                // In keyboard mode textBox4 gets the initial focus, matching SelectedTextBox2
                // above.
                textBox4.Focus();
                // NonTouch mode is used whenever systemtype is anything other than on, including
                // empty after a failed read.
                smoothScrollPanel1.Mode = ScrollMode.NonTouch;
                // Both panels always share the same scroll mode.
                smoothScrollPanel2.Mode = ScrollMode.NonTouch;
            }

            // ---------------------------------------------------------
            // BILL SETTINGS – BUTTON VISIBILITY + PRINT FLAGS
            // ---------------------------------------------------------
            using (SQLiteConnection cn = new SQLiteConnection(DatabaseConfig.ConnectionString))
            using (SQLiteCommand cm = new SQLiteCommand("SELECT * FROM billsettings;", cn))
            {
                // If the query fails, all flags in this block keep their previous values, so the
                // buttons below stay visible.
                try
                {
                    // billsettings is read here for button and print flags; a second read further
                    // down loads font and display fields.
                    cn.Open();
                    SQLiteDataReader dr = cm.ExecuteReader();

                    // With several rows the last one wins for every flag.
                    while (dr.Read())
                    {
                        // Hide / show buttons
                        savebu = dr["savebut"].ToString().ToUpper();
                        // Flags are upper-cased, so the later comparison with OFF ignores case.
                        credbut = dr["creditbut"].ToString().ToUpper();

                        // Department ID ON/OFF
                        deparIDon = dr["deparIDon"].ToString().ToUpper();

                        // Bill header / print related flags
                        showbillno = dr["showbillno"].ToString().ToUpper();
                        // Upper-cased so later checks do not depend on how the value was stored.
                        showdate = dr["showdate"].ToString().ToUpper();
                        showtime = dr["showtime"].ToString().ToUpper();

                        // KOT printer settings
                        kotreprint = dr["kotreprint"].ToString().ToUpper();
                        // Printer names are kept as stored, without upper-casing, because they are
                        // names rather than flags.
                        kotprinter = dr["kotprinter"].ToString();

                        // Bill printer settings
                        billreprint = dr["billreprint"].ToString().ToUpper();
                        // Same treatment as the KOT printer: the flag is upper-cased, the name is
                        // not.
                        billprinter = dr["billprinter"].ToString();
                    }
                }
                catch (Exception ea)
                {
                    // Shown without a caption, unlike the first settings read.
                    MessageBox.Show(ea.Message);
                }
                // Closed here rather than in a finally block; after a caught error this still
                // runs.
                cn.Close();
            }

            // Only the exact value OFF hides the button; an empty or missing value leaves it
            // visible.
            if (savebu == "OFF")
                guna2GradientButton12.Visible = false;

            // Same rule as the save button.
            if (credbut == "OFF")
                guna2GradientButton16.Visible = false;

            // Center checkout panel horizontally
            flowLayoutPanel4.Left = (panel1.Width - flowLayoutPanel4.Width) / 2;

            // ---------------------------------------------------------
            // HOTEL INFO – GET HOTEL ID & PRINT FONT / DISPLAY SETTINGS
            // ---------------------------------------------------------
            using (SQLiteConnection cn = new SQLiteConnection(DatabaseConfig.ConnectionString))
            using (SQLiteCommand cm = new SQLiteCommand("select HotelID from settings;", cn))
            {
                // settings is expected to hold the hotel row; with several rows the last HotelID
                // wins.
                try
                {
                    // Opens a fresh connection; each settings block uses its own short-lived
                    // connection.
                    cn.Open();
                    SQLiteDataReader dr = cm.ExecuteReader();

                    while (dr.Read())
                    {
                        // Stored as text; empty if the column is NULL.
                        hotelID = dr["HotelID"].ToString();
                    }
                }
                catch (Exception ea)
                {
                    // On failure hotelID keeps its earlier value.
                    MessageBox.Show(ea.Message);
                }
                // Closed after the read or after the error message.
                cn.Close();
            }

            // A second pass over billsettings for print fonts and totals display. Unlike the
            // earlier pass, these values are not upper-cased.
            using (SQLiteConnection cn = new SQLiteConnection(DatabaseConfig.ConnectionString))
            using (SQLiteCommand cm = new SQLiteCommand("SELECT * FROM billsettings;", cn))
            {
                // A failure here does not undo the flags from the first billsettings read.
                try
                {
                    // Separate connection from the first billsettings read.
                    cn.Open();
                    SQLiteDataReader dr = cm.ExecuteReader();

                    // Last row wins, as in the earlier pass.
                    while (dr.Read())
                    {
                        // Font values are kept as raw text for later printing.
                        tittlefont = dr["tittlefont"].ToString();
                        addrfont = dr["addrfont"].ToString();
                        showgst = dr["showgst"].ToString();
                        showafgst = dr["showafgst"].ToString();
                        showdisco = dr["showdisco"].ToString();
                        showfinal = dr["showfinal"].ToString();
                        // The qrsize column is stored into QRSize as text.
                        QRSize = dr["qrsize"].ToString();
                    }
                }
                catch (Exception ea)
                {
                    // Failure leaves the font and display fields unchanged.
                    MessageBox.Show(ea.Message, "Fenrarex");
                }
                // Closed regardless of success.
                cn.Close();
            }

            // Cleared before any Edit-mode reload, so label26 starts empty.
            label26.Text = "";


            // ---------------------------------------------------------
            // EDIT MODE – BILL LINE ITEM RELOAD
            // ---------------------------------------------------------
            if (type == "Edit")
            {
                // Only runs when type is Edit: the saved lines of one bill are loaded back into
                // the grids.
                using (SQLiteConnection cn = new SQLiteConnection(DatabaseConfig.ConnectionString))
                using (SQLiteCommand cm = new SQLiteCommand(
                    "SELECT * FROM reports where Invoice = @invoice and (delet IS NULL OR delet != 'true') and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@billdate,7,4) || '-' || substr(@billdate,4,2) || '-' || substr(@billdate,1,2));", cn))
                {
                    // Binds the invoice value used to pick the bill's rows.
                    cm.Parameters.AddWithValue("@invoice", textBox2);
                    // Both Dates and @billdate are taken as dd-MM-yyyy text. Characters 7 to 10
                    // give the year, 4 to 5 the month and 1 to 2 the day, joined as yyyy-MM-dd so
                    // SQLite date() compares calendar days. Text in any other layout produces NULL
                    // and matches nothing.
                    cm.Parameters.AddWithValue("@billdate", dateTimePicker1.Text);
                    // Any failure in this block is shown in a message box. The grids keep
                    // whatever rows were added before it.
                    try
                    {
                        // One connection serves the whole reload; rows come back in the table's
                        // natural order.
                        cn.Open();
                        using (SQLiteDataReader dr = cm.ExecuteReader())
                        {
                            // Each saved line becomes one row in each of the four grids below.
                            while (dr.Read())
                            {
                                // Next line serial number
                                string serialNo = (Convert.ToInt32(label38) + 1).ToString();
                                // Stored back so the next row and later additions continue
                                // numbering from here.
                                label38 = serialNo;

                                string lp = dr["particulars"].ToString();
                                string no = dr["quantity"].ToString();
                                string ok = dr["rate"].ToString();
                                string on = dr["amount"].ToString();
                                string or = dr["kitchen"].ToString();
                                // Line tax is per-item tax times quantity, for example 2.50 × 3 =
                                // 7.50. A NULL in either column makes Convert.ToDecimal throw,
                                // which ends the reload.
                                string rb = (Convert.ToDecimal(dr["peritemtax"]) * Convert.ToDecimal(dr["quantity"])).ToString();

                                // Mode, amount and customer ID are overwritten on each row, so the
                                // values from the last row read remain.
                                edimode = dr["modeas"].ToString();
                                edivalue = dr["amt"].ToString();
                                edcuid = dr["custids"].ToString();

                                // The raw per-item tax and item rate are kept as separate columns
                                // next to the computed total.
                                string tb = dr["peritemtax"].ToString();
                                string to = dr["itemrate"].ToString();

                                // Pictures from PictureBoxes
                                MemoryStream ms = new MemoryStream();
                                // Each row re-encodes pictureBox2's image into bytes for an image
                                // cell. An empty picture box makes Image null and throws.
                                pictureBox2.Image.Save(ms, pictureBox2.Image.RawFormat);
                                Byte[] data = ms.ToArray();

                                MemoryStream ms2 = new MemoryStream();
                                // Same encoding for pictureBox3; the three images fill the grid's
                                // image columns.
                                pictureBox3.Image.Save(ms2, pictureBox3.Image.RawFormat);
                                Byte[] img = ms2.ToArray();

                                MemoryStream ms4 = new MemoryStream();
                                // The third image column comes from pictureBox4.
                                pictureBox4.Image.Save(ms4, pictureBox4.Image.RawFormat);
                                Byte[] img1 = ms4.ToArray();

                                // Re-add line items to UI grids
                                dataGridView2.Rows.Add(label38, lp, data, no, img, ok, on, img1, or, rb, "", "", to, tb);
                                // dataGridView7 keeps name, quantity, rate and amount;
                                // dataGridView5 keeps the kitchen; dataGridView1 keeps the name
                                // only.
                                dataGridView7.Rows.Add(lp, no, ok, on);
                                dataGridView5.Rows.Add(or);
                                // dataGridView1's first cell holds the particulars, which OnClick
                                // later compares with item button names.
                                dataGridView1.Rows.Add(lp);
                            }
                        }
                    }
                    catch (Exception ea)
                    {
                        // The grids keep any rows added before the failure.
                        MessageBox.Show(ea.Message);
                    }
                    // Closed after the reader's using block has disposed the reader.
                    cn.Close();
                }

                // Recalculate totals from grid
                tt();
                // Recalculation runs after all rows are added, so tt, att and GST see the complete
                // bill.
                att();
                // Shows the number of reloaded lines.
                label22.Text = dataGridView2.Rows.Count.ToString();

                // Runs last among the totals routines.
                GST();

                // The guard matters because setting FirstDisplayedScrollingRowIndex to -1 on an
                // empty grid throws.
                if (dataGridView2.Rows.Count != 0)
                {
                    // Scrolls the grid so the last reloaded line is visible.
                    dataGridView2.FirstDisplayedScrollingRowIndex = dataGridView2.RowCount - 1;
                }
            }

            // ---------------------------------------------------------
            // CATEGORY LOAD (LEFT PANEL)
            // NOTE:
            // - After category click, ONLY selected category's items are loaded
            //   via OnClick + OnClick1 (no "all items" load here).
            // ---------------------------------------------------------
            smoothScrollPanel1.Content.Controls.Clear();

            // One Guna2GradientButton per dep row, in the table's natural order. Tag and Text both
            // hold Nameas; OnClick depends on that Tag instance.
            using (SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString))
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM dep", conn))
            {
                try
                {
                    // A failure is reported by the catch; categories added so far stay in the
                    // panel without ArrangeItems.
                    conn.Open();
                    // The reader is disposed before ArrangeItems runs.
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        // Each dep row becomes one category button.
                        while (reader.Read())
                        {
                            // Each button's Tag string instance is what OnClick later compares by
                            // reference.
                            Guna2GradientButton but = new Guna2GradientButton();
                            but.Tag = reader["Nameas"].ToString();
                            // The displayed text is the same Nameas used as the department filter.
                            but.Text = reader["Nameas"].ToString();

                            // Fixed width; only the height grows with the text length.
                            but.Width = 180;

                            // Assumes about 20 characters fit on one line at this width and font.
                            int charPerLine = 20;
                            // Example: a 45-character name gives ceil(2.25) = 3 lines.
                            int lineCount = (int)Math.Ceiling((float)but.Text.Length / charPerLine);
                            // 55 px for the first line plus 20 px for each extra one, so 3 lines
                            // give 95 px. An empty name gives 0 lines, which Max raises to 1,
                            // giving 55 px.
                            but.Height = 55 + (Math.Max(1, lineCount) - 1) * 20;

                            // Zero margin stacks the category buttons without gaps; the bottom
                            // border separates them.
                            but.Margin = new Padding(0, 0, 0, 0);
                            but.FillColor = System.Drawing.Color.White;
                            but.FillColor2 = System.Drawing.Color.White;
                            // Pressed colour only shows while the button is held.
                            but.PressedColor = System.Drawing.Color.FromArgb(15, 23, 42);
                            but.TextAlign = HorizontalAlignment.Left;
                            // Only the bottom edge gets a 1-pixel black border.
                            but.CustomBorderColor = Color.Black;
                            // Padding of (0, 0, 0, 1) means left, top and right are 0 and the
                            // bottom is 1.
                            but.CustomBorderThickness = new Padding(0, 0, 0, 1);
                            // Same font as the item buttons, with the same fallback if it is
                            // missing.
                            but.Font = new Font("Inter Medium", 11, FontStyle.Regular);
                            // Starts unselected; OnClick sets the red selected style.
                            but.ForeColor = System.Drawing.Color.Black;

                            // Passes this button's own Tag string, which keeps OnClick's reference
                            // comparison working. The e passed is the load event's arguments.
                            but.MouseUp += (s, esa) =>
                            {
                                // Ignores the MouseUp that ends a drag-scroll of the category
                                // panel.
                                if (!smoothScrollPanel1.IsDraggingScroll)
                                    OnClick(this, e, but.Tag.ToString());
                            };

                            // Added to the panel's content host, which OnClick searches when
                            // changing the highlight.
                            smoothScrollPanel1.Content.Controls.Add(but);
                        }
                    }

                    // Lays out all category buttons once, after the loop.
                    smoothScrollPanel1.ArrangeItems();
                }
                catch (Exception a)
                {
                    // Only the message is shown; loading continues with the next settings block.
                    MessageBox.Show(a.Message);
                }
                finally
                {
                    // Closes on both paths before the using block disposes the connection.
                    conn.Close();
                }
            }

            // ---------------------------------------------------------
            // FEATURE TOGGLES FROM yavsett (DINE IN, SWIGGY, ZOMATO, QR, ETC.)
            // ---------------------------------------------------------
            using (SQLiteConnection cn = new SQLiteConnection(DatabaseConfig.ConnectionString))
            using (SQLiteCommand cm = new SQLiteCommand("SELECT * FROM yavsett;", cn))
            {
                // These values are stored exactly as read. Later checks compare against lowercase
                // on and off, so stored case matters.
                try
                {
                    // Must finish before the automatic OnClick below, which reads code, ratesa and
                    // bepso.
                    cn.Open();
                    // The reader is not in a using block; it is released when the connection
                    // closes.
                    SQLiteDataReader dr = cm.ExecuteReader();

                    // Last row wins for every toggle.
                    while (dr.Read())
                    {
                        label44 = dr["dinein"].ToString();
                        label45 = dr["pickup"].ToString();
                        label46 = dr["swigy"].ToString();
                        label47 = dr["zomato"].ToString();
                        // This value goes straight into label63's text rather than a field.
                        label63.Text = dr["qrcode"].ToString();
                        label65 = dr["kot"].ToString();
                        // The types column is kept in kotpri as text.
                        kotpri = dr["types"].ToString();
                        simple = dr["simplebil"].ToString();
                        room = dr["room"].ToString();
                        // bepso set here turns on the beep in OnClick.
                        bepso = dr["beepsou"].ToString();
                        touch = dr["toubut"].ToString();
                        peqty = dr["billqty"].ToString();
                        bicou = dr["billcont"].ToString();
                        mins = dr["mins"].ToString();
                        dayend = dr["dayend"].ToString();
                        // code and ratesa decide which corner label OnClick adds to item buttons.
                        code = dr["codes"].ToString();
                        ratesa = dr["rates"].ToString();
                        salede = dr["saledet"].ToString();
                        fixedupiamt = dr["fixedupiamt"].ToString();
                        takwgst = dr["takeaygst"].ToString();
                        onlybill = dr["onlybill"].ToString();
                        // The dataset and onlinview columns fill servedatabse and onlineserver;
                        // onlineserver gates the internet check at the end.
                        servedatabse = dr["dataset"].ToString();
                        onlineserver = dr["onlinview"].ToString();
                        // Stored as text like the other toggles.
                        alwayqr = dr["alwaysQR"].ToString();
                    }
                }
                catch (Exception a)
                {
                    // A failure leaves every toggle at its previous value, and the automatic
                    // category selection still runs.
                    MessageBox.Show(a.Message, "ok2");
                }
                // Closed after the read or after the error message.
                cn.Close();
            }

            // ---------------------------------------------------------
            // DEFAULTS / SELECTIONS / EXTRA UI LOGIC
            // ---------------------------------------------------------

            // Auto-select first category button (if any)
            if (smoothScrollPanel1.Content.Controls.Count > 0)
            {
                // The first control in the panel is the first dep row. The as cast yields null for
                // any other control type, which skips the selection.
                Guna2GradientButton catBtn = smoothScrollPanel1.Content.Controls[0] as Guna2GradientButton;
                if (catBtn != null)
                {
                    // Runs OnClick as if the first category were tapped, including the sound and
                    // beep when those flags are on. The Tag instance is passed so the highlight
                    // matches.
                    OnClick(this, EventArgs.Empty, catBtn.Tag.ToString());
                }
            }

            // Business date - from BusinessDateManager
            BusinessDateManager bizDateMgr = new BusinessDateManager();
            // BusinessDateManager supplies the date the bill is dated to.
            DateTime businessDate = bizDateMgr.GetBusinessDate();
            // Written as dd-MM-yyyy text, the same layout the Edit-mode query slices.
            dateTimePicker1.Text = businessDate.ToString("dd-MM-yyyy");

            // Day-end check
            if (dayend == "on")
            {
                // When day-end is on, the picker is moved to the date of the latest dayend row,
                // ordered by tt, replacing the business date set above.
                using (SQLiteConnection cn = new SQLiteConnection(DatabaseConfig.ConnectionString))
                using (SQLiteCommand cm = new SQLiteCommand(
                    "select datesa from dayend order by tt desc LIMIT 1;", cn))
                {
                    // A failure keeps the business date already in the picker.
                    try
                    {
                        // LIMIT 1 means the loop below runs at most once.
                        cn.Open();
                        // With no dayend rows the loop does not run and the business date stays.
                        SQLiteDataReader dr = cm.ExecuteReader();

                        // At most one row is read because of LIMIT 1.
                        while (dr.Read())
                        {
                            // datesa must be exactly dd-MM-yyyy; any other text makes ParseExact
                            // throw, and the catch shows the message.
                            dateTimePicker1.Value = DateTime.ParseExact(dr["datesa"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                        }
                    }
                    catch (Exception ea)
                    {
                        // The picker keeps the business date on error.
                        MessageBox.Show(ea.Message);
                    }
                    // Closed after the read or after the error message.
                    cn.Close();
                }
            }

            // Read allow zero stock billing from Admin Settings
            using (SQLiteConnection cn = new SQLiteConnection(DatabaseConfig.ConnectionString))
            using (SQLiteCommand cm = new SQLiteCommand("SELECT * FROM adminsettings;", cn))
            {
                // adminsettings supplies the zero-stock billing switch; on failure the field keeps
                // its previous value.
                try
                {
                    // Separate connection for the admin settings read.
                    cn.Open();
                    // The reader is not in a using block; it is released when the connection
                    // closes.
                    SQLiteDataReader dr = cm.ExecuteReader();

                    // Last row wins.
                    while (dr.Read())
                    {
                        // Kept as text; how it is used depends on later billing code.
                        AllowZeroStockBilling = dr["AllowZeroStockBilling"].ToString();
                    }
                }
                catch (Exception ea)
                {
                    // Shares the ok1 caption with the QR text read below.
                    MessageBox.Show(ea.Message, "ok1");
                }
                // Closed after the read or after the error message.
                cn.Close();
            }

            // Read QR text 1 and QR text 2 from settings
            using (SQLiteConnection cn = new SQLiteConnection(DatabaseConfig.ConnectionString))
            using (SQLiteCommand cm = new SQLiteCommand("SELECT qrtext,qrtext2 FROM settings;", cn))
            {
                // The two QR texts come from settings; on failure both keep their previous values.
                try
                {
                    // Separate connection from the hotel info read of the same table.
                    cn.Open();
                    // The reader is not in a using block; it is released when the connection
                    // closes.
                    SQLiteDataReader dr = cm.ExecuteReader();
                    // Last row wins for both values.
                    while (dr.Read())
                    {
                        // A NULL column gives an empty string.
                        qrtext1 = dr["qrtext"].ToString();
                        // Same NULL handling as qrtext.
                        qrtext2 = dr["qrtext2"].ToString();
                    }
                }
                catch (Exception ea)
                {
                    // Same caption as the admin settings error.
                    MessageBox.Show(ea.Message, "ok1");
                }
                // Closed after the read or after the error message.
                cn.Close();
            }

            // Room, Dine In, Pickup, Swiggy, Zomato -> button visibility control
            if (room == "off")
            {
                // Only the exact lowercase off hides the button; any other value, including empty,
                // leaves it shown.
                guna2GradientButton8.Visible = false;
            }

            if (label44 == "off")
            {
                // label44 holds the dinein toggle read above.
                guna2GradientButton5.Visible = false;
            }

            if (label45 == "off")
            {
                // label45 holds the pickup toggle.
                guna2GradientButton3.Visible = false;
            }

            if (label46 == "off")
            {
                // label46 holds the swigy column.
                guna2GradientButton4.Visible = false;
            }

            if (label47 == "off")
            {
                // label47 holds the zomato column.
                guna2GradientButton7.Visible = false;
            }

            // Touch control fullscreen button
            if (touch == "on")
            {
                // Only shows the button; if touch is not on, the button keeps its design-time
                // visibility.
                guna2GradientButton11.Visible = true;
            }

            // Internet check – message only
            if (onlineserver == "on" && !CheckForInternetConnection())
            {
                // Only a warning: loading has finished and the form stays usable. The ping runs
                // only when onlineserver is exactly on, so other settings skip the up-to-3-second
                // wait.
                MessageBox.Show(
                    "Ther is No Internet is connected!",
                    "Internet Status",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
            }
        }
        /// <summary>
        /// Disposes the designer components container when disposing is true, then lets the base
        /// Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) { if (disposing && components != null) { components.Dispose(); } base.Dispose(disposing); }

        }
    }
