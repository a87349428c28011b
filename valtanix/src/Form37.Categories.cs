/*
 * Builds the category and item picker, looks up items by code, limits the quantity and code boxes
 * to digits, and prints an RDLC report. Clicking a category marks its button, loads that
 * department's items from SQLite and makes one button per item or variation group, each passing
 * its name to OnClick1. Printing goes through the static m_streams list and m_currentPageIndex:
 * Export renders each page into its own stream, Print starts a PrintDocument, and PrintPage draws
 * one stream per page. Export must run before Print, and DisposePrint closes the streams after
 * printing.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using valtanix;

namespace valtanix
{
    public partial class Form37 : Form
    {
        /// <summary>
        /// Turns the previously selected category button (stored in label1) white again, fills the
        /// button whose Tag matches tag with the accent colour, then rebuilds smoothScrollPanel2
        /// with that department's items.
        /// </summary>
        private void OnClick(object senders, EventArgs es, string tag)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            guna2TextBox2.Text = "";
            if (bepso == "on")
            {
                System.Console.Beep();
            }
            // An empty label1 means no category has been chosen yet, so there is nothing to reset.
            if (label1 != "")
            {
                foreach (Control ctr1 in smoothScrollPanel1.Content.Controls)
                {

                    if (ctr1.Tag == label1)
                    {
                        if (ctr1 is Guna.UI2.WinForms.Guna2GradientButton btn)
                        {
                            btn.FillColor = Color.White;
                            btn.FillColor2 = Color.White;
                            btn.ForeColor = Color.Black;
                        }
                    }
                }
            }

            foreach (Control ctr in smoothScrollPanel1.Content.Controls)
            {

                if (ctr.Tag == tag)
                {
                    if (ctr is Guna.UI2.WinForms.Guna2GradientButton btn)
                    {
                        btn.FillColor = Color.FromArgb(225,29,72);
                        btn.FillColor2 = Color.FromArgb(225, 29, 72);
                        btn.ForeColor = Color.White;
                    }

                }
            }
            // label17 is reset and label1 is updated only after both loops, so the next click can
            // find and reset this button.
            label17 = "0"; 
            label1 = tag;

            // Old item buttons are removed before the panel is filled again, so buttons from the
            // last category do not stay.
            smoothScrollPanel2.ClearContent();
            SQLiteConnection conn4 = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // Loose items (variation null or blank) each get their own button, but items sharing a
            // variation show only once, as the row with the lowest ID among undeleted items of
            // this department. A variation stored as the text 'NULL' is treated as a loose item.
            string query = @"
        SELECT 
            i.ID,
            i.Nameas,
            i.room,
            i.dietary,
            i.variation
        FROM items i
        WHERE (i.delet IS NULL OR i.delet != 'true')
          AND i.deprtment = @dept
          AND (
                i.variation IS NULL 
                OR TRIM(i.variation) = '' 
                OR UPPER(TRIM(i.variation)) = 'NULL'
                OR i.ID = (
                      SELECT MIN(i2.ID) 
                      FROM items i2 
                      WHERE (i2.delet IS NULL OR i2.delet != 'true')
                        AND i2.deprtment = @dept
                        AND i2.variation = i.variation
                  )
              )
        ORDER BY i.Nameas ASC;";
            SQLiteCommand cmd4 = new SQLiteCommand(query, conn4);
            cmd4.Parameters.AddWithValue("@dept", label1);

            try
            {
                conn4.Open();
                SQLiteDataReader reader = cmd4.ExecuteReader();

                while (reader.Read())
                {
                    System.Windows.Forms.Label label20;
                    System.Windows.Forms.Label label21;


                    Guna.UI2.WinForms.Guna2Button but = new Guna.UI2.WinForms.Guna2Button();
                    but.Size = new Size(169, 81);

                    // Tag keeps the row ID, but Name is what OnClick1 receives, so grouped rows
                    // pass their variation text rather than an item name.
                    but.Tag = reader["ID"].ToString();
                    but.Text = reader["Nameas"].ToString();
                    but.Name = reader["Nameas"].ToString();
                    but.ShadowDecoration.Enabled = true;
                    but.ShadowDecoration.Depth = 5;
                    but.FillColor = Color.White;

                    string mmm = reader["dietary"].ToString();

                    string vart = reader["variation"].ToString();
                    but.Font = new System.Drawing.Font("Inter Medium", 11F, System.Drawing.FontStyle.Regular);
                    but.ForeColor = System.Drawing.Color.Black;

                    but.Margin = new Padding(10);
                    but.TextAlign = HorizontalAlignment.Left;
                    // This matches the query's rule for loose items, so "null" or a blank
                    // variation counts as loose. If code is "on", the ID label is shown, and it
                    // wins over the price label that ratesa would show.
                    if (string.IsNullOrWhiteSpace(vart) || vart.Trim().Equals("NULL", StringComparison.OrdinalIgnoreCase))
                    {
                        if (code == "on")
                        {
                            label20 = new System.Windows.Forms.Label();
                            label20.Text = reader["ID"].ToString();
                            label20.BackColor = System.Drawing.Color.Transparent;
                            label20.ForeColor = System.Drawing.Color.Black;
                            label20.AutoSize = false;
                            label20.Size = new System.Drawing.Size(52, 16);
                            label20.Location = new System.Drawing.Point(117, 2);
                            label20.Font = new System.Drawing.Font("Inter", 9f);
                            label20.TextAlign = System.Drawing.ContentAlignment.TopRight;
                            but.Controls.Add(label20);
                            // The label sits on top of the button and receives its own mouse
                            // events, so it needs the same handler or clicks on it would be lost.
                            label20.MouseUp += (s, e) => { if (!smoothScrollPanel2.IsDraggingScroll) OnClick1(s, e, but.Name); };
                        }
                        else if (ratesa == "on")
                        {
                            label21 = new System.Windows.Forms.Label();
                            label21.Text = "₹ " + reader["room"].ToString();
                            label21.BackColor = System.Drawing.Color.Transparent;
                            label21.ForeColor = System.Drawing.Color.Black;
                            label21.AutoSize = false;
                            label21.Size = new System.Drawing.Size(52, 16);
                            label21.Location = new System.Drawing.Point(117, 2);
                            label21.Font = new System.Drawing.Font("Inter", 9f);
                            label21.TextAlign = System.Drawing.ContentAlignment.TopRight;
                            but.Controls.Add(label21);
                            label21.MouseUp += (s, e) => { if (!smoothScrollPanel2.IsDraggingScroll) OnClick1(s, e, but.Name); };
                        }
                    }
                    else
                    {
                        // A grouped row stands for every item with this variation, so the button
                        // shows the variation text of the lowest-ID row instead of that one item's
                        // name.
                        but.Text = reader["variation"].ToString();
                        but.Name = reader["variation"].ToString();
                    }


                    // A 3-pixel strip docked on the left shows the dietary type; any value other
                    // than "Veg", "Non Veg" or "Egg" keeps the label's default background.
                    System.Windows.Forms.Label label19 = new System.Windows.Forms.Label();
                    label19.Text = "";
                    label19.Size = new Size(3, 65);
                    label19.AutoSize = false;
                    label19.Dock = DockStyle.Left;
                    if (mmm == "Veg")
                    {
                        label19.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
                    }
                    else if (mmm == "Non Veg")
                    {
                        label19.BackColor = System.Drawing.Color.FromArgb(225, 29, 72);

                    }
                    else if (mmm == "Egg")
                    {
                        label19.BackColor = System.Drawing.Color.FromArgb(245, 206, 83);

                    }
                    but.Controls.Add(label19);
                    label18 = tag.ToString();

                    


                    // The IsDraggingScroll check stops a scroll drag that ends over a button from
                    // counting as a click.
                    but.MouseUp += (s, e) => { if (!smoothScrollPanel2.IsDraggingScroll) OnClick1(s, e, but.Name); };

                    smoothScrollPanel2.Content.Controls.Add(but);
                }

                // Layout runs once, after every button has been added, and not once per row.
                smoothScrollPanel2.ArrangeItems();
            }
            catch (Exception ex)
            {
                // Handle the exception
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs whether the query worked or failed, so the connection is closed even after
                // the error message.
                conn4.Close();
            }
        }
        private void guna2GradientButton1_Click(object sender, EventArgs e)
        {
            if (bepso == "on")
            {
                System.Console.Beep();
            }
            // Form40 gets this form as its owner; ShowDialog blocks here until it closes.
            Form40 formB = new Form40(this) { TopMost = true };
            // Show Form B
            formB.ShowDialog();
        }



        /// <summary>
        /// Shows the numpad for this box, marks it yellow as the active box, and puts in a quantity
        /// of "1" when the box is empty or holds one space.
        /// </summary>
        private void textBox1_Enter(object sender, EventArgs e)
        {
            Numpad(sender as Control);

            textBox1.BackColor = System.Drawing.Color.Yellow;
            SelectedTextBox = sender as TextBox;
            if (textBox1.Text == "" || textBox1.Text == " ")
            {
                textBox1.Text = "1";
            }


        }

        //Routine to provide to the report renderer, in order to
        //save an image for each page of the report.
        public static Stream CreateStream(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
        {
            // The report renderer calls this once per page, so the order of m_streams matches the
            // page order and each index is a page number.
            Stream stream = new MemoryStream();
            m_streams.Add(stream);
            return stream;
        }

        public static void PrintPage(Object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            // Reads the page at m_currentPageIndex; this depends on Export having set each
            // stream's position back to 0.
            System.Drawing.Imaging.Metafile pageImage =
               new System.Drawing.Imaging.Metafile(m_streams[m_currentPageIndex]);

            // Adjust rectangular area with printer margins.
            Rectangle adjustedRect = new Rectangle(
                ev.PageBounds.Left - (int)ev.PageSettings.HardMarginX,
                ev.PageBounds.Top - (int)ev.PageSettings.HardMarginY,
                ev.PageBounds.Width,
                ev.PageBounds.Height);

            // Draw a white background for the report
            ev.Graphics.FillRectangle(Brushes.White, adjustedRect);

            // Draw the report content
            ev.Graphics.DrawImage(pageImage, adjustedRect);

            // Prepare for the next page. Make sure we haven't hit the end.
            m_currentPageIndex++;
            ev.HasMorePages = (m_currentPageIndex < m_streams.Count);
        }

        /// <summary>
        /// After this runs m_streams is null, so Print throws until Export runs again.
        /// </summary>
        public static void DisposePrint()
        {
            if (m_streams != null)
            {
                foreach (Stream stream in m_streams)
                    stream.Close();
                m_streams = null;
            }
        }
        /// <summary>
        /// Enter ('\r') is a control character, so it gets past the digit filter and reaches the
        /// check below.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allow only numbers, backspace, and delete
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;  // Reject invalid keys
            }

            // If Enter key is pressed (optional, for further validation on Enter)
            if (e.KeyChar == '\r') // Enter key pressed
            {
                // When onof is "Allow", Enter moves to textBox5. Otherwise it clicks button2 and
                // then goes back to the name box or the code box, depending on typika.
                if (onof == "Allow")
                {
                    this.textBox5.Focus();
                }
                else
                {
                    button2.PerformClick();
                    if (this.typika == "nam")
                    {
                        this.textBox3.Focus();
                    }
                    else if (this.typika == "cod")
                    {
                        this.textBox4.Focus();
                    }
                }

            }
        }



        /// <summary>
        /// Allows only digits and control keys. On Enter, an empty box, a single space or "0" keeps
        /// focus on the code box with a warning; any other code moves on to textBox1.
        /// </summary>
        private void textBox4_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allow only numbers, backspace, and delete
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;  // Reject invalid keys
            }

            // If Enter key is pressed (optional, for further validation on Enter)
            if (e.KeyChar == '\r') // Enter key pressed
            {
                if (this.textBox4.Text == "" || this.textBox4.Text == " " || this.textBox4.Text == "0")
                {
                    MessageBox.Show("Enter Item Code.", "Fenrarex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.textBox4.Focus();
                }
                else
                {
                    this.textBox1.Focus();
                }
            }
        }


        private void textBox4_TextChanged(object sender, EventArgs e)
        {
            // Clearing the box inside this handler raises TextChanged again; that inner call finds
            // "" and hides label5.
            if (textBox4.Text == "+" || textBox4.Text == "*")
            {
                textBox4.Text = "";
                textBox4.Focus();
            }
            else
            {
                // The defaults are set before the lookup, so a code with no matching undeleted
                // item leaves label5 "0", no name and a price of "0".
                label5.Visible = true;
                label5.Text = "0";
                textBox3.Text = "";
                textBox5.Text = "0";

                SQLiteConnection conn10 = new SQLiteConnection(DatabaseConfig.ConnectionString);
                SQLiteCommand cmd10 = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and ID = @id;", conn10);
                cmd10.Parameters.AddWithValue("@id", textBox4.Text);
                try
                {
                    conn10.Open();

                    SQLiteDataReader reader = cmd10.ExecuteReader();
                    // If more than one row came back, the last one read would win.
                    while (reader.Read())
                    {
                        label5.Text = reader["Nameas"].ToString();
                        textBox3.Text = reader["Nameas"].ToString();
                        textBox5.Text = reader["room"].ToString();
                    }

                }
                catch (Exception)
                {
                }
                conn10.Close();
            }
            // label5 is shown during the lookup and hidden again once the code box is empty.
            if (textBox4.Text == "" || textBox4.Text == " ")
            {
                label5.Visible = false;
            }
        }
        /// <summary>
        /// Renders the report and prints it straight away, because print defaults to true.
        /// </summary>
        public static void PrintToPrinter(LocalReport report)
        {
            Export(report);
        }


        public static void Export(LocalReport report, bool print = true)
        {
            // Each page is rendered as EMF, 3 inches wide by 8.3 inches tall, with no margins.
            string deviceInfo =
               @"<DeviceInfo>
                <OutputFormat>EMF</OutputFormat>
                <PageWidth>3in</PageWidth>
                <PageHeight>8.3in</PageHeight>
                <MarginTop>0in</MarginTop>
                <MarginLeft>0in</MarginLeft>
                <MarginRight>0in</MarginRight>
                <MarginBottom>0in</MarginBottom>
            </DeviceInfo>";

            Warning[] warnings;
            // A new list is made on each export, so CreateStream adds only this report's pages.
            m_streams = new List<Stream>();

            // Render calls CreateStream once for each page it writes.
            report.Render("Image", deviceInfo, CreateStream, out warnings);
            // Rendering leaves each stream at its end, so they are rewound before Metafile reads
            // them.
            foreach (Stream stream in m_streams)
                stream.Position = 0;

            // With print false, the pages stay in m_streams without being sent to a printer.
            if (print)
                Print();
        }

        public static void Print()
        {
            if (m_streams == null || m_streams.Count == 0)
                throw new Exception("Error: no stream to print.");
            System.Drawing.Printing.PrintDocument printDoc = new System.Drawing.Printing.PrintDocument();

            // IsValid is false when no usable default printer is found.
            if (!printDoc.PrinterSettings.IsValid)
            {
                throw new Exception("Error: cannot find the default printer.");
            }
            else
            {
                printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PrintPage);

                // The index is reset so each print starts at the first page; PrintDocument then
                // raises PrintPage until HasMorePages is false.
                m_currentPageIndex = 0;
                printDoc.Print();
            }
        }

    }
}
