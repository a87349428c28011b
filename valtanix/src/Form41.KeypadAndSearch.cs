/*
 * Makes this form usable by touch and runs its item search. On-screen digit, backspace and enter
 * buttons act on whichever text box last took focus, held in SelectedTextBox. Focus handlers open
 * a shared numeric keypad or full keyboard from KeyboardManager, but only when systemtype is "on".
 * Pressing Return in guna2TextBox2 queries the items table and rebuilds smoothScrollPanel2 with
 * one button per hit, each wired to OnClick1. The static PrintPage and DisposePrint share
 * m_streams and m_currentPageIndex, so the list must be filled and the index reset before printing
 * starts, and DisposePrint runs afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Data.SQLite;
namespace valtanix
{
	public partial class Form41 : Form
	{
		/// <summary>
		/// The button's own Text is the digit it types. A lone "0" or any selection is replaced
		/// rather than extended: "0" then 5 gives "5", while "12" then 3 gives "123". The caret is
		/// then put past the end so the next press appends.
		/// </summary>
		private void guna2GradientButton30_Click(object sender, EventArgs e)
		{
			if (SelectedTextBox != null)
			{
				Guna.UI2.WinForms.Guna2GradientButton btn = (Guna.UI2.WinForms.Guna2GradientButton)sender;
				if (SelectedTextBox.Text == "0" || SelectedTextBox.SelectionLength > 0)
				{
					SelectedTextBox.Text = btn.Text;
				}
				else
				{
					SelectedTextBox.Text += btn.Text;
				}
				SelectedTextBox.Focus();
				SelectedTextBox.DeselectAll();
				SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
			}
		}

		private void guna2GradientButton31_Click(object sender, EventArgs e)
		{
			if (SelectedTextBox != null)
			{
				// Same digit logic as the other keypad buttons. Only the sender's Text differs, so
				// a button can be pointed at any of these handlers.
				Guna.UI2.WinForms.Guna2GradientButton btn = (Guna.UI2.WinForms.Guna2GradientButton)sender;
				if (SelectedTextBox.Text == "0" || SelectedTextBox.SelectionLength > 0)
				{
					SelectedTextBox.Text = btn.Text;
				}
				else
				{
					SelectedTextBox.Text += btn.Text;
				}
				SelectedTextBox.Focus();
				SelectedTextBox.DeselectAll();
				SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
			}
		}

		private void guna2GradientButton32_Click(object sender, EventArgs e)
		{
			if (SelectedTextBox != null)
			{
				Guna.UI2.WinForms.Guna2GradientButton btn = (Guna.UI2.WinForms.Guna2GradientButton)sender;
				if (SelectedTextBox.Text == "0" || SelectedTextBox.SelectionLength > 0)
				{
					SelectedTextBox.Text = btn.Text;
				}
				else
				{
					SelectedTextBox.Text += btn.Text;
				}
				SelectedTextBox.Focus();
				SelectedTextBox.DeselectAll();
				SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
			}
		}

		private void guna2GradientButton33_Click(object sender, EventArgs e)
		{
			if (SelectedTextBox != null)
			{
				Guna.UI2.WinForms.Guna2GradientButton btn = (Guna.UI2.WinForms.Guna2GradientButton)sender;
				if (SelectedTextBox.Text == "0" || SelectedTextBox.SelectionLength > 0)
				{
					SelectedTextBox.Text = btn.Text;
				}
				else
				{
					SelectedTextBox.Text += btn.Text;
				}
				SelectedTextBox.Focus();
				SelectedTextBox.DeselectAll();
				SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
			}
		}

		private void guna2GradientButton34_Click(object sender, EventArgs e)
		{
			if (SelectedTextBox != null)
			{
				Guna.UI2.WinForms.Guna2GradientButton btn = (Guna.UI2.WinForms.Guna2GradientButton)sender;
				if (SelectedTextBox.Text == "0" || SelectedTextBox.SelectionLength > 0)
				{
					SelectedTextBox.Text = btn.Text;
				}
				else
				{
					SelectedTextBox.Text += btn.Text;
				}
				SelectedTextBox.Focus();
				SelectedTextBox.DeselectAll();
				SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
			}
		}

		private void guna2GradientButton35_Click(object sender, EventArgs e)
		{
			if (SelectedTextBox != null)
			{
				Guna.UI2.WinForms.Guna2GradientButton btn =
					(Guna.UI2.WinForms.Guna2GradientButton)sender;
				if (SelectedTextBox.Text == "0" || SelectedTextBox.SelectionLength > 0)
				{
					SelectedTextBox.Text = btn.Text;
				}
				else
				{
					SelectedTextBox.Text += btn.Text;
				}
				SelectedTextBox.Focus();
				SelectedTextBox.DeselectAll();
				// Places the caret at exactly the text length, which is the end of the text, as
				// the other digit handlers aim to do.
				SelectedTextBox.SelectionStart = SelectedTextBox.Text.Length;
			}

		}

		private void guna2GradientButton36_Click(object sender, EventArgs e)
		{
			if (SelectedTextBox != null)
			{
				// Focus and a caret at the end must come first, because SendKeys delivers the key
				// to whatever control has focus. Here that removes the last character of the
				// selected box.
				SelectedTextBox.Focus();
				SelectedTextBox.DeselectAll();
				SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
				SendKeys.Send("{BACKSPACE}");
			}
		}

		private void guna2GradientButton13_Click(object sender, EventArgs e)
		{
			if (SelectedTextBox != null)
			{
				SelectedTextBox.Focus();
				SelectedTextBox.DeselectAll();
				SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
				// The Enter key goes to the focused box, so any KeyDown or KeyPress handlers on
				// that box react as if Enter had been typed.
				SendKeys.Send("{ENTER}");
			}
		}

		private void textBox4_Enter(object sender, EventArgs e)
		{
			// Opens the keypad beside this box and records the box as the target for the on-screen
			// digit buttons. The yellow back colour marks which field is active.
			Numpad(sender as Control);
			textBox4.BackColor = Color.Yellow;
			SelectedTextBox = sender as TextBox;
		}

		private void textBox5_Enter(object sender, EventArgs e)
		{
			Numpad(sender as Control);
			textBox5.BackColor = Color.Yellow;
			SelectedTextBox = sender as TextBox;
		}

		private void guna2GradientButton11_Click(object sender, EventArgs e)
		{
			// Raises guna2GradientButton2's Click handlers, so both buttons do the same thing.
			guna2GradientButton2.PerformClick();
		}

		private void dataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Reacts only to column 1 of data rows. A RowIndex of -1 is the header row.
			if (e.RowIndex >= 0 && e.ColumnIndex == 1)
			{
				DataGridViewRow selectedRow = dataGridView2.Rows[e.RowIndex];
				int rowIndex = dataGridView2.CurrentRow.Index;
				// Layout is suspended while the overlay is built and resumed just before it is
				// shown.
				SuspendLayout();

				// Builds a borderless, 35% opaque black form sized to this form's client area. It
				// dims the form behind the dialog.
				Form overlay = new Form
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

				// Keeps the overlay lined up with the client area if this form moves while the
				// dialog is open.
				EventHandler moveHandler = (s2, e2) =>
				{
					overlay.Location = this.PointToScreen(Point.Empty);
				};
				this.LocationChanged += moveHandler;
				overlay.TopMost = true;

				using (Form73 form = new Form73(this))
				{
					// The dialog is owned by the overlay, so it stays above the dimming layer.
					// ShowDialog blocks until Form73 closes.
					form.Owner = overlay;
					form.StartPosition = FormStartPosition.CenterParent;
					form.TopMost = true;
					// Passes the current row's index as a string and the text of cell 11 as notes.
					form.roid = rowIndex.ToString();
					form.notes = selectedRow.Cells[11].Value.ToString();
					form.ShowInTaskbar = false;
					this.ResumeLayout(false);
					overlay.Show();
					form.ShowDialog();
					// The move handler is detached before the overlay is disposed. Otherwise a
					// later move would touch a disposed form.
					this.LocationChanged -= moveHandler;
					overlay.Dispose();
				}

			}
		}

		private void guna2GradientButton14_Click(object sender, EventArgs e)
		{
		}

		private void textBox1_Leave(object sender, EventArgs e)
		{
			// Disposes the shared numeric keypad and clears the yellow highlight.
			closnumpad();
			textBox1.BackColor = Color.White;
		}

		private void textBox5_Layout(object sender, LayoutEventArgs e)
		{
		}

		/// <summary>
		/// The keypad is one shared instance in KeyboardManager.NumericKeyboard. It is created
		/// again only if it is null or disposed. Show(this) is called only while it is hidden,
		/// which makes this form its owner. Any exception is reported in a message box rather than
		/// thrown.
		/// </summary>
		public void Numpad(Control tb)
		{
			try
			{
				if (systemtype != "on" || tb == null || tb.IsDisposed)
					return;

				// Set keyboard target
				KeyboardFocus.ActiveControl = tb;
				KeyboardManager.CurrentTextBox = tb;

				// Create keypad if needed
				if (KeyboardManager.NumericKeyboard == null || KeyboardManager.NumericKeyboard.IsDisposed)
				{
					KeyboardManager.NumericKeyboard = new frmnumkeypad();
				}

				frmnumkeypad keypad = KeyboardManager.NumericKeyboard;

				// Show once (do NOT call Show repeatedly)
				if (!keypad.Visible)
				{
					keypad.Show(this);
				}

				// Move keypad next to the selected textbox
				KeypadPositionHelper.ShowKeypad(keypad, tb);

				// Ensure keypad is in front of the form
				keypad.BringToFront();
				keypad.Activate();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Numpad error:\n" + ex.ToString());
			}
		}

		/// <summary>
		/// Hides and disposes the keypad, then nulls the reference, so the next Numpad call builds
		/// a fresh one. Does nothing unless systemtype is "on".
		/// </summary>
		public void closnumpad()
		{
			try
			{
				if (systemtype != "on")
					return;

				if (KeyboardManager.NumericKeyboard != null &&
					!KeyboardManager.NumericKeyboard.IsDisposed)
				{
					KeyboardManager.NumericKeyboard.Hide();
					KeyboardManager.NumericKeyboard.Dispose();
				}

				KeyboardManager.NumericKeyboard = null;
			}
			catch (Exception ex)
			{
				MessageBox.Show("closnumpad error:\n" + ex);
			}
		}

		private void textBox5_Leave(object sender, EventArgs e)
		{
			closnumpad();
			textBox5.BackColor = Color.White;
		}

		private void guna2TextBox2_TextChanged(object sender, EventArgs e)
		{
			// pictureBox5 is shown only while the search box has text.
			if (guna2TextBox2.Text.Length > 0)
			{
				pictureBox5.Visible = true;
			}
			else
			{
				pictureBox5.Visible = false;
			}
		}

		private void guna2TextBox2_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Return with an empty box only clears the results panel.
				if (guna2TextBox2.Text.Length > 0)
				{
					smoothScrollPanel2.ClearContent();
					SQLiteConnection sqlite_con5;
					sqlite_con5 = new SQLiteConnection(DatabaseConfig.ConnectionString);

					// Returns items that are not marked deleted and whose name or ID contains the
					// typed text. An item with no variation (null, blank or the literal text
					// 'NULL') is always kept. Of items that share a variation, only the one with
					// the smallest ID is kept. For example, IDs 7 and 9 with variation "Pizza"
					// give one row, ID 7. If only ID 9 matched the text, that group gives no row
					// at all.
					SQLiteCommand cmd = new SQLiteCommand(
				@"SELECT i.Nameas, i.ID, i.pickup, i.dietary, i.variation, i.deprtment, i.dineio, i.ac
  FROM items i
  WHERE (i.delet IS NULL OR i.delet != 'true')
    AND (i.Nameas LIKE @search OR i.ID LIKE @search)
    AND (
        i.variation IS NULL OR TRIM(i.variation) = '' OR UPPER(TRIM(i.variation)) = 'NULL'
        OR i.ID = (
            SELECT MIN(i2.ID)
            FROM items i2
            WHERE (i2.delet IS NULL OR i2.delet != 'true')
              AND i2.variation = i.variation
        )
    )
  ORDER BY i.Nameas ASC;",
						sqlite_con5
					);
					cmd.Parameters.AddWithValue("@search", "%" + guna2TextBox2.Text + "%");
					try
					{
						sqlite_con5.Open();
						SQLiteDataReader dr = cmd.ExecuteReader();
						while (dr.Read())
						{
							Guna.UI2.WinForms.Guna2Button but = new Guna.UI2.WinForms.Guna2Button();
							but.Size = new System.Drawing.Size(169, 81);
							// The button stores the item ID in Tag. Name carries the text passed
							// to OnClick1.
							but.Tag = dr["ID"].ToString();
							but.ShadowDecoration.Enabled = true;
							but.ShadowDecoration.Depth = 5;
							but.Name = dr["Nameas"].ToString();
							but.Text = dr["Nameas"].ToString();
							but.FillColor = System.Drawing.Color.White;
							but.Font = new Font("Inter Medium", 11F, FontStyle.Regular);
							but.ForeColor = System.Drawing.Color.Black;
							but.Margin = new Padding(10, 10, 10, 10);
							but.TextAlign = HorizontalAlignment.Left;
							string di = dr["dietary"].ToString();
							string dp = dr["deprtment"].ToString();
							string lv = dr["variation"].ToString();
							// Items without a variation may get a corner label. It shows the item
							// ID when code is "on"; otherwise it shows a rupee price when ratesa
							// is "on". Under ratesa, "Non A/C" shows the dineio column and "A/C"
							// shows the ac column. Any other ac value leaves the label empty.
							if (string.IsNullOrWhiteSpace(lv) ||
								lv.Trim().Equals("NULL", StringComparison.OrdinalIgnoreCase))
							{
								if (code == "on")
								{
									Label lb = new Label();
									lb.Text = dr["ID"].ToString();
									lb.BackColor = Color.Transparent;
									lb.ForeColor = Color.Black;
									lb.AutoSize = false;
									lb.Size = new Size(52, 16);
									lb.Location = new Point(117, 2);
									lb.Font = new Font("Inter", 9f, FontStyle.Regular);
									lb.TextAlign = ContentAlignment.TopRight;
									but.Controls.Add(lb);
									// A child label receives its own mouse events instead of the
									// button, so it needs the same click handler.
									lb.MouseUp += (s, es) =>
									{
										if (!smoothScrollPanel2.IsDraggingScroll)
											OnClick1(s, es, but.Name);
									};
								}
								else if (ratesa == "on")
								{
									Label lb = new Label();
									lb.BackColor = Color.Transparent;
									lb.ForeColor = Color.Black;
									lb.AutoSize = false;
									lb.Size = new Size(52, 16);
									lb.Location = new Point(117, 2);
									lb.Font = new Font("Inter", 9f, FontStyle.Regular);
									lb.TextAlign = ContentAlignment.TopRight;
									if (ac == "Non A/C")
									{
										lb.Text = "₹ " + dr["dineio"].ToString();
									}
									else if (ac == "A/C")
									{
										lb.Text = "₹ " + dr["ac"].ToString();
									}

									but.Controls.Add(lb);
									lb.MouseUp += (s, es) =>
									{
										if (!smoothScrollPanel2.IsDraggingScroll)
											OnClick1(s, es, but.Name);
									};
								}
							}
							else
							{
								// For a variation group the button shows, and passes on, the
								// variation name instead of the item name.
								but.Text = dr["variation"].ToString();
								but.Name = dr["variation"].ToString();
							}
							// A 3-pixel strip docked on the left. It is green for Veg, red for Non
							// Veg and yellow for Egg; any other value keeps the label's default
							// colour.
							Label lb2 = new Label();
							lb2.Text = "";
							lb2.Size = new System.Drawing.Size(3, 65);
							lb2.AutoSize = false;
							lb2.Dock = DockStyle.Left;
							if (di == "Veg")
							{
								lb2.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
							}
							else if (di == "Non Veg")
							{
								lb2.BackColor = System.Drawing.Color.FromArgb(225, 29, 72);
							}
							else if (di == "Egg")
							{
								lb2.BackColor = System.Drawing.Color.FromArgb(245, 206, 83);
							}
							but.Controls.Add(lb2);
							// Overwritten on every row, so after the loop label18 holds the last
							// result's department.
							label18 = dp;
							// MouseUp is ignored while the panel is being drag-scrolled, so a
							// swipe is not taken as a tap.
							but.MouseUp += (s, es) =>
							{
								if (!smoothScrollPanel2.IsDraggingScroll)
									OnClick1(s, es, but.Name);
							};
							smoothScrollPanel2.Content.Controls.Add(but);
						}
						// Buttons are positioned once, after all rows have been added.
						smoothScrollPanel2.ArrangeItems();
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message);
					}
					finally
					{
						// The connection is closed whether the query succeeds or fails.
						sqlite_con5.Close();
					}
				}
				else
				{
					smoothScrollPanel2.ClearContent();
				}
			}
		}

		public static void PrintPage(object sender, PrintPageEventArgs ev)
		{
			// Draws the page at m_currentPageIndex. Each stream in m_streams holds one page as a
			// metafile.
			Metafile pageImage = new Metafile(m_streams[m_currentPageIndex]);
			// The print Graphics origin sits at the printer's hard margin. Subtracting the hard
			// margins lines the image up with the physical page edges.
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
			// Asks for another page while pages remain. For example, three streams produce calls
			// at index 0, 1 and 2, and the third call sets this to false.
			ev.HasMorePages = m_currentPageIndex < m_streams.Count;
		}
		public static void DisposePrint()
		{
			// Closes every page stream and drops the list, so m_streams must be rebuilt before
			// printing again.
			if (m_streams != null)
			{
				foreach (Stream stream in m_streams)
				{
					stream.Close();
				}
				m_streams = null;
			}
		}

		private void textBox3_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Filters typed characters. Backspace always passes, and the characters % ; ? ! are
			// rejected. A space is rejected as the first character or after another space, so "ab
			// " refuses a second space.
			char keyChar = e.KeyChar;
			string text = "";

			// Determine which type of control triggered the event
			if (sender is TextBox textBox)
			{
				text = textBox.Text;
			}
			else if (sender is Guna.UI2.WinForms.Guna2TextBox guna2TextBox)
			{
				text = guna2TextBox.Text;
			}
			else
			{
				return; // Unsupported control
			}

			if (keyChar == (char)Keys.Back)
			{
				// Allow backspace
				return;
			}

			if (keyChar == '%' || keyChar == ';' || keyChar == '?' || keyChar == '!')
			{
				// Block characters '%', ';', '?', '!'
				e.Handled = true;
			}
			else if (keyChar == ' ')
			{
				if (text.Length == 0 || text.EndsWith(" "))
				{
					// Skip the space if the text box is empty or the last character is a space
					e.Handled = true;
				}
			}
			else
			{
				e.Handled = false;
			}
		}

		private void guna2TextBox2_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Same filter as textBox3_KeyPress, applied to the search box.
			char keyChar = e.KeyChar;
			string text = "";

			// Determine which type of control triggered the event
			if (sender is TextBox textBox)
			{
				text = textBox.Text;
			}
			else if (sender is Guna.UI2.WinForms.Guna2TextBox guna2TextBox)
			{
				text = guna2TextBox.Text;
			}
			else
			{
				return; // Unsupported control
			}

			if (keyChar == (char)Keys.Back)
			{
				// Allow backspace
				return;
			}

			if (keyChar == '%' || keyChar == ';' || keyChar == '?' || keyChar == '!')
			{
				// Block characters '%', ';', '?', '!'
				e.Handled = true;
			}
			else if (keyChar == ' ')
			{
				if (text.Length == 0 || text.EndsWith(" "))
				{
					// Skip the space if the text box is empty or the last character is a space
					e.Handled = true;
				}
			}
			else
			{
				e.Handled = false;
			}
		}

		private void textBox4_TextChanged(object sender, EventArgs e)
		{
			// A lone "+" or "*" is wiped. Setting Text raises this handler again with an empty
			// string, which runs the lookup branch and then hides label5.
			if (textBox4.Text == "+" || textBox4.Text == "*")
			{
				textBox4.Text = "";

			}
			else
			{
				// Each change first resets label5 to "0" and clears textBox3. A non-deleted item
				// whose ID equals the text exactly replaces both with its name, so an unknown ID
				// leaves label5 showing "0".
				label5.Visible = true;
				label5.Text = "0";
				textBox3.Text = "";
				SQLiteConnection sqlite_con5;
				sqlite_con5 = new SQLiteConnection(DatabaseConfig.ConnectionString);
				SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and ID = @id;", sqlite_con5);
				cmd.Parameters.AddWithValue("@id", textBox4.Text);
				try
				{
					sqlite_con5.Open();
					SQLiteDataReader dr = cmd.ExecuteReader();
					while (dr.Read())
					{
						label5.Text = dr["Nameas"].ToString();
						textBox3.Text = dr["Nameas"].ToString();
					}
				}
				catch (Exception)
				{
				}
				sqlite_con5.Close();
			}
			// An empty box or a single space hides the name label again.
			if (textBox4.Text == "" || textBox4.Text == " ")
			{
				label5.Visible = false;
			}
		}
		private void guna2TextBox2_Enter(object sender, EventArgs e)
		{
			if (systemtype == "on")
			{
				// Opens the full on-screen keyboard, which is shared through
				// KeyboardManager.Keyboard. It is created only if null or disposed, and shown only
				// when hidden.
				KeyboardFocus.ActiveControl = sender as System.Windows.Forms.Control;

				if (KeyboardManager.Keyboard == null || KeyboardManager.Keyboard.IsDisposed)
				{
					KeyboardManager.Keyboard = new frmKeyboard();
				}

				if (!KeyboardManager.Keyboard.Visible)
				{
					KeyboardManager.Keyboard.Show(this);
				}
			}

		}

		private void guna2TextBox2_Leave(object sender, EventArgs e)
		{
			if (systemtype == "on")
			{
				// Leaving only hides the keyboard, so the same instance is reused on the next
				// Enter. The numeric keypad is disposed instead.
				if (KeyboardManager.Keyboard != null)
					KeyboardManager.Keyboard.Hide();
			}
		}
	}
}
