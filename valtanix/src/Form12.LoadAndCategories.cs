/*
 * Builds the billing screen's department and item tiles from a SQLite database, and loads the
 * settings that shape that screen. Form12_Load reads several settings tables into string fields on
 * the form. In touch mode it also hides the keyboard inputs and stops text boxes from keeping
 * focus. It then creates one gradient button per non-deleted department in smoothScrollPanel1 and
 * selects the first one through OnClick. OnClick moves the highlight from the previous department
 * (remembered in label1) to the new one. It then refills smoothScrollPanel2 with item buttons
 * whose MouseUp passes a name to OnClick1. OnClick reads fields that the load step writes, such as
 * systemtype, bepso, code and ratesa, so the load must finish reading them before the first
 * OnClick.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace valtanix
{

    public partial class Form12 : Form
    {
        private void OnClick(object senders, EventArgs es, string tag)
        {
            // buttonsound is called only when systemtype, read from billsettings at load, is
            // exactly "on".
            if(systemtype== "on")
            {
                buttonsound();
            }
            // Any department switch empties guna2TextBox2.
            guna2TextBox2.Text = "";
            // bepso comes from yavsett.beepsou, so the console beep depends on that setting being
            // exactly "on".
            if (bepso == "on")
            {
                System.Console.Beep();
            }
            // label1 holds the tag of the previously selected department, so its button goes back
            // to the dark navy fill. An empty label1 means no department has been selected yet, so
            // no button is reset.
            if (label1 != "")
            {
                foreach (Control control in smoothScrollPanel1.Content.Controls)
                {
                    if (control.Tag == label1)
                    {
                        if (control is Guna.UI2.WinForms.Guna2GradientButton OKtBUTTON)
                        {
                            OKtBUTTON.FillColor = Color.FromArgb(15, 23, 42);
                            OKtBUTTON.FillColor2 = Color.FromArgb(15, 23, 42);
                            OKtBUTTON.ForeColor = Color.White;
                        }
                    }
                }
            }
            // The newly chosen department button gets the red highlight fill; both fill colours
            // are set so the gradient stays a solid colour.
            foreach (Control control in smoothScrollPanel1.Content.Controls)
            {
                if (control.Tag == tag)
                {
                    if (control is Guna.UI2.WinForms.Guna2GradientButton Premi)
                    {
                        Premi.FillColor = Color.FromArgb(225, 29, 72);
                        Premi.FillColor2 = Color.FromArgb(225, 29, 72);
                        Premi.ForeColor = Color.White;
                    }
                }
            }
            // label1 is updated only after both loops, so the reset loop above still sees the old
            // department.
            label17 = "0";
            label1 = tag;
            // The item panel is emptied first so tiles from the previous department never mix with
            // the new ones.
            smoothScrollPanel2.ClearContent();
            SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);

            // Returns non-deleted items of the department, sorted by name. Items with no variation
            // (NULL, blank, or the text 'NULL') are all listed. Items that share a variation
            // collapse to the one with the smallest ID: if IDs 4 and 9 both have variation "Tea",
            // only ID 4 is returned.
            SQLiteCommand cmd = new SQLiteCommand(
                @"SELECT 
            i.Nameas, i.ID, i.pickup, i.dietary, i.variation
        FROM items i
        WHERE (i.delet IS NULL OR i.delet != 'true')
          AND i.deprtment = @dept
          AND (i.variation IS NULL OR TRIM(i.variation) = '' OR UPPER(TRIM(i.variation)) = 'NULL' OR 
               i.ID = (SELECT MIN(i2.ID) FROM items i2 
                      WHERE (i2.delet IS NULL OR i2.delet != 'true') 
                      AND i2.deprtment = @dept 
                      AND i2.variation = i.variation))
        ORDER BY i.Nameas ASC;",
                con);

            // The single @dept parameter serves both the outer query and the MIN(ID) subquery.
            cmd.Parameters.AddWithValue("@dept", label1);

            try
            {

                con.Open();

                SQLiteDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // One tile per returned row. Tag keeps the item ID, and Name is the text that
                    // OnClick1 later receives.
                    Guna.UI2.WinForms.Guna2Button but = new Guna.UI2.WinForms.Guna2Button();
                    but.Size = new Size(169,81);
                    but.Tag = dr["ID"].ToString();
                    but.Text = dr["Nameas"].ToString();
                    but.ShadowDecoration.Enabled = true;
                    but.ShadowDecoration.Depth = 5;
                    but.Name = dr["Nameas"].ToString();
                    but.FillColor = Color.White;
                    string dietary = dr["dietary"].ToString();
                    string variations = dr["variation"].ToString();
                    but.Font = new Font("Inter Medium", 11F, FontStyle.Regular);
               
                    but.ForeColor = Color.Black;
                    but.Margin = new Padding(10, 10, 10, 10);
                    but.TextAlign =  HorizontalAlignment.Left;
                    // Only items without a variation can get a top-right corner label. When code
                    // is "on" it shows the item ID; otherwise, when ratesa is "on", it shows the
                    // pickup price prefixed with ₹. If both are on, code wins.
                    if (string.IsNullOrWhiteSpace(variations) || variations.Trim().Equals("NULL", StringComparison.OrdinalIgnoreCase))
                    {
                        if (code == "on")
                        {
                            Label lp = new Label();
                            lp.Text = dr["ID"].ToString();
                            lp.BackColor = Color.Transparent;
                            lp.ForeColor = Color.Black;
                            lp.AutoSize = false;
                            lp.Size = new Size(52, 16);
                            lp.Location = new Point(117, 2);
                            lp.Font = new Font("Inter", 9F, FontStyle.Regular);
                            lp.TextAlign = ContentAlignment.TopRight;
                            but.Controls.Add(lp);
                            // The label sits on top of the button and would swallow the click, so
                            // its MouseUp forwards to OnClick1 the same way the button does.
                            lp.MouseUp += (s, e) =>
                            {

                                // A release that ends a drag-scroll of the item panel is ignored,
                                // so scrolling does not select an item.
                                if (!smoothScrollPanel2.IsDraggingScroll)
                                {
                                  
                                    OnClick1(s, e, but.Name);
                                }
                            };
                        }
                        else if (ratesa == "on")
                        {
                            Label lp = new Label();
                            lp.Text ="₹ "+ dr["pickup"].ToString();
                            lp.BackColor = Color.Transparent;
                            lp.ForeColor = Color.Black;
                            lp.AutoSize = false;
                            lp.Size = new Size(52, 16);
                            lp.Location = new Point(117, 2);
                            lp.Font = new Font("Inter", 9F, FontStyle.Regular);
                            lp.TextAlign = ContentAlignment.TopRight;
                            but.Controls.Add(lp);
                            lp.MouseUp += (s, e) =>
                            {

                                if (!smoothScrollPanel2.IsDraggingScroll)
                                {
                                    OnClick1(s, e, but.Name);
                                }
                            };
                        }
                    }
                    else
                    {
                      // Variation groups show the variation text instead of the item name. Because
                      // Name is overwritten too, OnClick1 receives the variation name for these
                      // tiles.
                      but.Text = dr["variation"].ToString();
                        but.Name = dr["variation"].ToString();
                       
                    }
                    // A 3-pixel strip docked on the left edge marks the dietary type: green for
                    // "Veg", red for "Non Veg", yellow for "Egg". Any other value, including
                    // empty, leaves the label's default background.
                    Label ll = new Label();
                    ll.Text = "";
                    ll.Size = new Size(3, 65);
                    ll.AutoSize = false;
                    ll.Dock = DockStyle.Left;
                    if (dietary == "Veg")
                    {
                      
                        ll.BackColor = Color.FromArgb(0, 192, 0);
                    }
                    else if (dietary == "Non Veg")
                    {
                        ll.BackColor = Color.FromArgb(225, 29, 72);
                    }
                    else if (dietary == "Egg")
                    {
                     
                        ll.BackColor = Color.FromArgb(245, 206, 83);
                    }
                    but.Controls.Add(ll);

                    // label18 is set inside the loop, so it changes only when the department
                    // returned at least one row.
                    label18 = tag.ToString();
                    // The lambda reads but.Name when the click happens, so it uses the final
                    // value, including any variation override above.
                    but.MouseUp += (s, e) =>
                    {

                        if (!smoothScrollPanel2.IsDraggingScroll)
                        {
                            OnClick1(s, e, but.Name);
                        }
                    };
                    smoothScrollPanel2.Content.Controls.Add(but);

                }
                // Layout is computed once after all tiles are added, not per tile.
                smoothScrollPanel2.ArrangeItems();
            }
            catch (Exception ex)
            {
                // Any database or parse error is shown as a message; the finally block still
                // closes the connection, and tiles added before the error stay in the panel.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }


        }
        /// <summary>
        /// Walks the whole control tree below parent. Text boxes and combo boxes are skipped so
        /// tapping them can still give them focus. Each call adds another handler, so calling it
        /// twice on the same tree makes RemoveTextBoxFocus run twice per click.
        /// </summary>
        private void AttachClickEvents(Control parent)
        {
            foreach (Control ctrl in parent.Controls)
            {
                // Skip TextBoxes and ComboBoxes (Guna controls count as well)
                if (!(ctrl is TextBox) &&
                    !(ctrl is Guna.UI2.WinForms.Guna2TextBox) &&
                    !(ctrl is ComboBox) &&
                    !(ctrl is Guna.UI2.WinForms.Guna2ComboBox))
                {
                    // Attach MouseDown to remove focus
                    ctrl.MouseDown += RemoveTextBoxFocus;
                }

                // Recursively attach to child controls
                if (ctrl.HasChildren)
                {
                    AttachClickEvents(ctrl);
                }
            }
        }

        /// <summary>
        /// Setting ActiveControl to null takes focus away from whatever control held it, so no text
        /// box stays focused after tapping elsewhere.
        /// </summary>
        private void RemoveTextBoxFocus(object sender, MouseEventArgs e)
        {
            // Clear focus by setting ActiveControl to null
            this.ActiveControl = null;
        }

        /// <summary>
        /// Recursively sets TabStop only on TextBox and Guna2TextBox controls, including ones
        /// nested in panels.
        /// </summary>
        private void SetTextBoxTabStop(Control parent, bool enabled)
        {
            foreach (Control ctrl in parent.Controls)
            {
                if (ctrl is TextBox || ctrl is Guna.UI2.WinForms.Guna2TextBox)
                {
                    ctrl.TabStop = enabled; // Set TabStop for TextBoxes
                }

                if (ctrl.HasChildren)
                {
                    SetTextBoxTabStop(ctrl, enabled); // Recursively apply to child controls
                }
            }
        }



        /// <summary>
        /// Loads settings in a fixed order before building the department buttons, because the
        /// auto-selection near the end calls OnClick, which depends on those settings.
        /// </summary>
        private void Form12_Load(object sender, EventArgs e)
        {
            label26.Text = "";
            // textBox4 starts as the selected target text box.
            SelectedTextBox2 = textBox4;

            SQLiteConnection conss = new SQLiteConnection(DatabaseConfig.ConnectionString);

            SQLiteCommand command = new SQLiteCommand("SELECT systemtype FROM billsettings;", conss);

            try
            {
                conss.Open();

                SQLiteDataReader readers = command.ExecuteReader();

                // If billsettings has several rows, the last row wins; if it has none, systemtype
                // keeps its previous value and touch mode stays off.
                while (readers.Read())
                {
                    systemtype = readers["systemtype"].ToString();


                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TT Fenrarex");
            }
            // Close sits after the catch rather than in a finally, but because the catch never
            // rethrows, it is still reached after an error.
            conss.Close();

            // In touch mode, text boxes are removed from Tab order and clicks anywhere on the form
            // clear focus.
            if (systemtype == "on")
            {
                SetTextBoxTabStop(this, false);

                // MouseDown Event to Deselect TextBox
                this.MouseDown += RemoveTextBoxFocus;

                // Attach Click Event to the other controls
                AttachClickEvents(this);
            }

            // Touch mode switches both scroll panels to touch scrolling and hides the
            // keyboard-entry labels and text boxes.
            if (systemtype == "on")
            {
                smoothScrollPanel1.Mode = ScrollMode.Touch;
                smoothScrollPanel2.Mode = ScrollMode.Touch;
                label24.Visible = false;
                label10.Visible = false;
                label3.Visible = false;
                label4.Visible = false;
                label8.Visible = false;
                textBox4.Visible = false;
                textBox3.Visible = false;
                textBox1.Visible = false;
                textBox5.Visible = false;

            }
            else
            {
                smoothScrollPanel1.Mode = ScrollMode.NonTouch;
                smoothScrollPanel2.Mode = ScrollMode.NonTouch;
            }
            SQLiteConnection conds = new SQLiteConnection(DatabaseConfig.ConnectionString);

            SQLiteCommand commandd = new SQLiteCommand("SELECT * FROM billsettings;", conds);

            try
            {
                conds.Open();

                SQLiteDataReader readeres = commandd.ExecuteReader();

                while (readeres.Read())
                {
                    
                    // These flags are upper-cased, so later checks compare against "OFF" or "ON".
                    // The printer names are kept exactly as stored.
                    savebu = readeres["savebut"].ToString().ToUpper();
                    showbillno = readeres["showbillno"].ToString().ToUpper();
                    showdate = readeres["showdate"].ToString().ToUpper();
                    showtime = readeres["showtime"].ToString().ToUpper();
                    kotreprint = readeres["kotreprint"].ToString().ToUpper();
                    kotprinter = readeres["kotprinter"].ToString();
                    billreprint = readeres["billreprint"].ToString().ToUpper();
                    billprinter = readeres["billprinter"].ToString();

                }

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
            conds.Close();
            // Only an exact "OFF" after upper-casing hides the save button; a missing column
            // throws before this point and leaves savebu unchanged.
            if (savebu == "OFF")
            {
                guna2GradientButton12.Visible = false;
            }
            // Centres flowLayoutPanel4 horizontally in panel1: a 800-pixel panel and a 300-pixel
            // flow panel give Left = 250.
            flowLayoutPanel4.Left = (panel1.Width - flowLayoutPanel4.Width) / 2;
            SQLiteConnection conmm = new SQLiteConnection(DatabaseConfig.ConnectionString);

            SQLiteCommand cmdd = new SQLiteCommand("select HotelID from settings;", conmm);

            try
            {
                conmm.Open();

                SQLiteDataReader dr = cmdd.ExecuteReader();

                while (dr.Read())
                {
                   
                    hotelID = dr["HotelID"].ToString();


                }

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
            conmm.Close();
            SQLiteConnection connnn = new SQLiteConnection(DatabaseConfig.ConnectionString);

            SQLiteCommand cmnndd = new SQLiteCommand("SELECT * FROM billsettings;", connnn);

            try
            {
                connnn.Open();

                SQLiteDataReader rdr = cmnndd.ExecuteReader();

                while (rdr.Read())
                {

                    tittlefont = rdr["tittlefont"].ToString();
                    addrfont = rdr["addrfont"].ToString();
                    showgst = rdr["showgst"].ToString();
                    showafgst = rdr["showafgst"].ToString();
                    showdisco = rdr["showdisco"].ToString();
                    showfinal = rdr["showfinal"].ToString();
                    // deparIDon is upper-cased here because the department loop compares it with
                    // "ON".
                    deparIDon = rdr["deparIDon"].ToString().ToUpper();
                    QRSize = rdr["qrsize"].ToString();

                }

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, "Fenrarex");
            }
            connnn.Close();



            SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);


            SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM yavsett;", conn);
            try
            {
                conn.Open();
               

                SQLiteDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {

                    // yavsett values are stored as read and not upper-cased, so later checks for
                    // "on" and "off" are case-sensitive.
                    label44 = dr["dinein"].ToString();
                    label45 = dr["takeaway"].ToString();
                    label46 = dr["swigy"].ToString();
                    label47 = dr["zomato"].ToString();
                    label63.Text = dr["qrcode"].ToString();
                    
                  label65=  dr["kot"].ToString();
                    kotpri = dr["types"].ToString();
                    room = dr["room"].ToString();
                    bepso = dr["beepsou"].ToString();
                    peqty = dr["billqty"].ToString();
                    bicou = dr["billcont"].ToString();
                    mins = dr["mins"].ToString();
                    dayend = dr["dayend"].ToString();
                    salede = dr["saledet"].ToString();
                    code = dr["codes"].ToString();
                    ratesa = dr["rates"].ToString();
                    fixedupiamt = dr["fixedupiamt"].ToString();
                    pickugst = dr["pickupgst"].ToString();
                    alwayqr = dr["alwaysQR"].ToString();
                
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ok2");
            }
            conn.Close();
            // With day-end enabled, the newest dayend row by tt sets the date picker. datesa must
            // be in dd-MM-yyyy form, or ParseExact throws and the error is shown while the picker
            // keeps its value.
            if (dayend == "on")
            {
                SQLiteConnection conns = new SQLiteConnection(DatabaseConfig.ConnectionString);

                SQLiteCommand cmds = new SQLiteCommand("select * from dayend order by tt desc LIMIT 1;", conns);

                try
                {
                    conns.Open();

                    SQLiteDataReader dr = cmds.ExecuteReader();

                    while (dr.Read())
                    {


                        dateTimePicker1.Value = DateTime.ParseExact(dr["datesa"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                       
                    }

                }
                catch (Exception ex)
                {

                    MessageBox.Show(ex.Message);
                }
                conns.Close();
            }

            // With KeyPreview on, the form receives key events before the focused control does.
            this.KeyPreview = true;

            // Department buttons are rebuilt from scratch each time the form loads.
            smoothScrollPanel1.Content.Controls.Clear();

            SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);

            SQLiteCommand cmdss = new SQLiteCommand("SELECT * FROM dep WHERE (delet IS NULL OR delet != 'true');", con);

            try
            {

                con.Open();

                SQLiteDataReader dr = cmdss.ExecuteReader();
                while (dr.Read())
                {
                    // Tag holds the department name, which OnClick uses both to find this button
                    // for highlighting and as the query parameter.
                    Guna.UI2.WinForms.Guna2GradientButton but = new Guna.UI2.WinForms.Guna2GradientButton();

                    but.Size = new Size(194, 82);
                    but.Text = dr["Nameas"].ToString();
                   
                    but.Tag = dr["Nameas"].ToString(); ;
                    but.Margin = new Padding(0, 0, 0, 0);
                    but.FillColor = Color.FromArgb(15, 23, 42);
                    but.FillColor2 = Color.FromArgb(15, 23, 42);
                    but.PressedColor= Color.FromArgb(15, 23, 42);
                    but.TextAlign = HorizontalAlignment.Left;
                    but.CustomBorderColor = Color.White;
                    but.CustomBorderThickness= new Padding(0,0,0,1);
                    but.Font = new Font("Inter Medium", 11F, FontStyle.Regular);
                    but.ForeColor = Color.White;
                    // With department IDs enabled, a small ID label is drawn in the corner, and
                    // its MouseUp forwards to OnClick so taps on the label still select the
                    // department.
                    if(deparIDon== "ON")
                    {
                        Label lb = new Label();
                        lb.Text = dr["ID"].ToString();
                        lb.AutoSize = true;
                        lb.Font = new Font("Inter", 9F, FontStyle.Regular);
                        lb.BackColor = Color.Transparent;
                        lb.ForeColor = Color.White;
                        lb.Location = new Point(3, 3);
                        but.Controls.Add(lb);
                        lb.MouseUp += (s, esa) =>
                        {
                           
                                if (!smoothScrollPanel1.IsDraggingScroll)
                                {
                                    // The load method's e is passed as the event argument; OnClick
                                    // acts only on the tag.
                                    OnClick(this, e, but.Tag.ToString());
                                }
                        };
                    }
                    but.MouseUp  += (s, esa) =>
                    {
                       
                            // A release that ends a drag-scroll of the department panel does not
                            // switch departments.
                            if (!smoothScrollPanel1.IsDraggingScroll)
                            {
                                OnClick(this, e, but.Tag.ToString());
                            }
                    };





                    smoothScrollPanel1.Content.Controls.Add(but);



                }
                // Department tiles are laid out once after the loop.
                smoothScrollPanel1.ArrangeItems();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
            // The first department is selected automatically so the item panel is filled when the
            // form opens. This is skipped if no departments exist or if the first control is not a
            // gradient button.
            if (smoothScrollPanel1.Content.Controls.Count > 0)
            {
                if (smoothScrollPanel1.Content.Controls[0] is Guna.UI2.WinForms.Guna2GradientButton firstButton)
                {
                    OnClick(this, EventArgs.Empty, firstButton.Tag.ToString());
                }
            }



            SQLiteConnection con12 = new SQLiteConnection(DatabaseConfig.ConnectionString);

            SQLiteCommand cmd12 = new SQLiteCommand("SELECT * FROM adminsettings;", con12);

            try
            {

                con12.Open();

                SQLiteDataReader dr = cmd12.ExecuteReader();
                while (dr.Read())
                {
                    // Stored as raw text; the last row of adminsettings wins.
                    AllowZeroStockBilling = dr["AllowZeroStockBilling"].ToString();


                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ok1");
            }
            con12.Close();



            SQLiteConnection con3 = new SQLiteConnection(DatabaseConfig.ConnectionString);


            SQLiteCommand cmd3 = new SQLiteCommand("SELECT * FROM settings;", con3);
            try
            {
                con3.Open();
                

                SQLiteDataReader dr = cmd3.ExecuteReader();
                while (dr.Read())
                {

                    // The QR texts come from settings; as with the other loops, the last row wins.
                    qrtext1 = dr["qrtext"].ToString();
                    qrtext2 = dr["qrtext2"].ToString();

                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ok1");
            }
            con3.Close();
            // Each order-type button is hidden only when its flag is exactly "off": room hides
            // button 8, dinein button 5, takeaway button 3, swigy button 4, zomato button 7. Any
            // other value, including empty, leaves the button visible.
            if (room == "off")
            {
                guna2GradientButton8.Visible = false;
            }
            if (label44 == "off")
            {
                guna2GradientButton5.Visible = false;
            }
            if (label45 == "off")
            {
                guna2GradientButton3.Visible = false;
            }
            if (label46 == "off")
            {
                guna2GradientButton4.Visible = false;
            }
            if (label47 == "off")
            {
                guna2GradientButton7.Visible = false;
            }





        }

        /// <summary>
        /// Releases the designer's components container when disposing, then lets the base Form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
