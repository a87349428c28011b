/*
 * Turns search text into a grid of clickable item buttons. When Enter is pressed, the text is
 * matched against item names and IDs in the SQLite items table, and each hit becomes a styled
 * button in smoothScrollPanel2. Items that share a variation value collapse into one button
 * labelled with that variation. Plain items can carry a small top-right label showing either the
 * ID or the takeaway price, depending on the form fields code and ratesa. Mouse-up on a button or
 * its label calls OnClick1 with the button's Name, unless the panel reports a scroll drag. A timer
 * keeps the date picker on the business date, and pictureBox5 shows only while the box holds text.
 */
using Guna.UI2.WinForms;
using Guna.UI2.WinForms.Suite;
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using ZXing;
using ZXing.QrCode;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;

namespace valtanix
{
    public partial class Form10 : Form
    {
        private void guna2TextBox2_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter starts a search, so typing alone never queries the database.
            if (e.KeyCode == Keys.Return)
            {
                if (guna2TextBox2.Text.Length > 0)
                {
                    // Old results are cleared first, so repeated searches replace the grid instead
                    // of adding to it.
                    smoothScrollPanel2.ClearContent();
                    SQLiteConnection sqlite_conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
                    // Rows whose delet is 'true' are skipped. A row with a blank or literal 'NULL'
                    // variation is always kept. A row with a variation is kept only if its ID is
                    // the smallest among non-deleted rows with that variation, so a group with IDs
                    // 12, 15 and 20 yields just 12.
                    SQLiteCommand cmd = new SQLiteCommand(
     @"SELECT i.Nameas, i.ID, i.takeaway, i.dietary, i.deprtment, i.variation
  FROM items i
  WHERE (i.delet IS NULL OR i.delet != 'true')
    AND (i.Nameas LIKE @search OR i.ID LIKE @search)
    AND (
        i.variation IS NULL OR TRIM(i.variation) = '' OR UPPER(TRIM(i.variation)) = 'NULL' OR
        i.ID = (
            SELECT MIN(i2.ID)
            FROM items i2
            WHERE (i2.delet IS NULL OR i2.delet != 'true') AND i2.variation = i.variation
        )
    )
  ORDER BY i.Nameas ASC;", sqlite_conn);

                    // Wrapping the text in % makes LIKE a contains match: "pan" matches "Paneer
                    // Tikka". Any % or _ the user types also acts as a wildcard.
                    cmd.Parameters.AddWithValue("@search", "%" + guna2TextBox2.Text + "%");

                    try
                    {
                        sqlite_conn.Open();

                        SQLiteDataReader dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            Guna2Button but = new Guna2Button();
                            but.Size = new Size(169, 81);
                            // The item ID is kept in Tag, while Name (and Text) hold what OnClick1
                            // later receives.
                            but.Tag = dr["ID"].ToString();
                            but.ShadowDecoration.Enabled = true;
                            but.ShadowDecoration.Depth = 5;
                            but.Text = dr["Nameas"].ToString();
                            but.Name = dr["Nameas"].ToString();
                            but.FillColor = Color.White;
                            but.Font = new Font("Inter Medium", 11, FontStyle.Regular);
                            but.ForeColor = Color.Black;
                            but.Margin = new Padding(10, 10, 10, 10);
                            but.TextAlign = HorizontalAlignment.Left;
                            string colour = dr["dietary"].ToString();

                            string variation = dr["variation"].ToString();

                            // This repeats the query's blank-or-'NULL' test, so only items the
                            // query treated as standalone get the corner label.
                            if (string.IsNullOrWhiteSpace(variation) || variation.Trim().Equals("NULL", StringComparison.OrdinalIgnoreCase))
                            {
                                // code is checked before ratesa, so the ID label wins when both
                                // are "on". When neither is on, no corner label is added.
                                if (code == "on")
                                {
                                    Label lb4 = new Label();
                                    lb4.Text = dr["ID"].ToString();
                                    lb4.BackColor = Color.Transparent;
                                    lb4.ForeColor = Color.Black;
                                    lb4.Size = new Size(52, 16); // Width to fit "₹ 1.5k"
                                    lb4.Location = new System.Drawing.Point(117, 2); // Top-right corner
                                    lb4.Font = new Font("Inter", 9, FontStyle.Regular);
                                    lb4.TextAlign = ContentAlignment.TopRight;
                                    but.Controls.Add(lb4);
                                    // The label sits on top of part of the button, so it needs its
                                    // own handler for clicks there to reach OnClick1.
                                    lb4.MouseUp += (senders1, es1) =>
                                    {
                                        if (!smoothScrollPanel2.IsDraggingScroll)
                                        {
                                            OnClick1(this, es1, but.Name);
                                        }
                                    };
                                }
                                else if (ratesa == "on")
                                {
                                    Label lb4 = new Label();
                                    lb4.Text = "₹ " + dr["takeaway"].ToString();
                                    lb4.BackColor = Color.Transparent;
                                    lb4.ForeColor = Color.Black;
                                    lb4.Size = new Size(52, 16); // Width to fit "₹ 1.5k"
                                    lb4.Location = new System.Drawing.Point(117, 2); // Top-right corner
                                    lb4.Font = new Font("Inter", 9, FontStyle.Regular);
                                    lb4.TextAlign = ContentAlignment.TopRight;
                                    but.Controls.Add(lb4);
                                    lb4.MouseUp += (senders1, es1) =>
                                    {
                                        if (!smoothScrollPanel2.IsDraggingScroll)
                                        {
                                            OnClick1(this, es1, but.Name);
                                        }
                                    };
                                }
                            }
                            else
                            {
                                // For a variation group, the button shows the variation instead of
                                // the item name, and OnClick1 receives the variation through Name.
                                but.Text = dr["variation"].ToString();
                                but.Name = dr["variation"].ToString();
                            }
                            // A 3-pixel strip docked on the left marks the dietary type. Values
                            // other than Veg, Non Veg or Egg leave its default background.
                            Label lb7 = new Label();
                            lb7.Text = "";
                            lb7.Size = new Size(3, 65); // Width for left border
                            lb7.AutoSize = false;
                            lb7.Dock = DockStyle.Left;

                            if (colour == "Veg")
                            {
                                lb7.BackColor = Color.FromArgb(0, 192, 0);
                            }
                            else if (colour == "Non Veg")
                            {
                                lb7.BackColor = Color.FromArgb(225, 29, 72);
                            }
                            else if (colour == "Egg")
                            {
                                lb7.BackColor = Color.FromArgb(245, 206, 83);
                            }
                            but.Controls.Add(lb7);
                            string depart = dr["deprtment"].ToString();
                            // label18 is overwritten on every row, so after the loop it holds the
                            // department of the last item read.
                            label18 = depart;
                            but.MouseUp += (s, e1) =>
                            {
                                if (!smoothScrollPanel2.IsDraggingScroll)
                                {
                                    OnClick1(this, e, but.Name);
                                }
                            };

                            smoothScrollPanel2.Content.Controls.Add(but);
                        }
                        // Layout runs once after all buttons are added, not once per button.
                        smoothScrollPanel2.ArrangeItems();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Fenrarex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    finally
                    {
                        // The finally block closes the connection even when the query or a read
                        // throws.
                        sqlite_conn.Close();
                    }
                }
                else
                {
                    // Pressing Enter on an empty box just empties the result grid.
                    smoothScrollPanel2.ClearContent();
                }
            }
        }

        private void flowLayoutPanel1_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void flowLayoutPanel2_MouseUp(object sender, MouseEventArgs e)
        {
        }
        private void timer2_Tick(object sender, EventArgs e)
        {
            // Each tick rewrites the picker as dd-MM-yyyy from the business date, which can differ
            // from the calendar date.
            BusinessDateManager dateManager = new BusinessDateManager();
            DateTime businessDate = dateManager.GetBusinessDate();
            dateTimePicker1.Text = businessDate.ToString("dd-MM-yyyy");
        }
        private void flowLayoutPanel2_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void flowLayoutPanel2_MouseDown(object sender, MouseEventArgs e)
        {
        }
        private void flowLayoutPanel1_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void flowLayoutPanel1_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void guna2TextBox2_TextChanged(object sender, EventArgs e)
        {
            // pictureBox5 follows the text length, so it is visible only while there is something
            // typed.
            if (guna2TextBox2.Text.Length > 0)
            {
                pictureBox5.Visible = true;
            }
            else
            {
                pictureBox5.Visible = false;
            }
        }
    }
}
