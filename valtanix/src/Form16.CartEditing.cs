/*
 * Drives a touch-screen order cart. An on-screen keypad types into whichever text box last took
 * focus, item tiles add or top up lines in dataGridView2, and that grid's add, sub and close cells
 * change or drop a line. Each cart line holds ten cells in a fixed order (serial, name, image,
 * quantity, image, rate, amount, image, kitchen, tax), and every row write supplies all ten in
 * that order through SetValues or Rows.Add. Price, kitchen and tax percent come from the items
 * table by item name, with a new connection per lookup; the tax percent travels through label48.
 * After each change the code calls tt, then att, sets label22 to the line count and, on most
 * paths, calls GST, while label38 holds the last serial handed out.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace valtanix
{
	public partial class Form16 : Form
	{
		/// <summary>
		/// Each digit button appends its digit to SelectedTextBox, gives it focus and moves the
		/// caret past the last character so the next key lands at the end. With no box selected the
		/// tap does nothing. Buttons 27 to 34 differ only in the digit they append.
		/// </summary>
		private void guna2GradientButton27_Click(object sender, EventArgs e)
		{
			bool flag = this.SelectedTextBox != null;
			if (flag)
			{
				this.SelectedTextBox.Text += "9";
				this.SelectedTextBox.Focus();
				this.SelectedTextBox.DeselectAll();
				this.SelectedTextBox.SelectionStart = this.SelectedTextBox.Text.Length;
			}
		}

		private void guna2GradientButton28_Click(object sender, EventArgs e)
		{
			bool flag = this.SelectedTextBox != null;
			if (flag)
			{
				this.SelectedTextBox.Text += "4";
				this.SelectedTextBox.Focus();
				this.SelectedTextBox.DeselectAll();
				this.SelectedTextBox.SelectionStart = this.SelectedTextBox.Text.Length;
			}
		}

		private void guna2GradientButton29_Click(object sender, EventArgs e)
		{
			bool flag = this.SelectedTextBox != null;
			if (flag)
			{
				this.SelectedTextBox.Text += "5";
				this.SelectedTextBox.Focus();
				this.SelectedTextBox.DeselectAll();
				this.SelectedTextBox.SelectionStart = this.SelectedTextBox.Text.Length;
			}
		}

		private void guna2GradientButton30_Click(object sender, EventArgs e)
		{
			bool flag = this.SelectedTextBox != null;
			if (flag)
			{
				this.SelectedTextBox.Text += "6";
				this.SelectedTextBox.Focus();
				this.SelectedTextBox.DeselectAll();
				this.SelectedTextBox.SelectionStart = this.SelectedTextBox.Text.Length;
			}
		}

		private void guna2GradientButton31_Click(object sender, EventArgs e)
		{
			bool flag = this.SelectedTextBox != null;
			if (flag)
			{
				this.SelectedTextBox.Text += "1";
				this.SelectedTextBox.Focus();
				this.SelectedTextBox.DeselectAll();
				this.SelectedTextBox.SelectionStart = this.SelectedTextBox.Text.Length;
			}
		}

		private void guna2GradientButton32_Click(object sender, EventArgs e)
		{
			bool flag = this.SelectedTextBox != null;
			if (flag)
			{
				this.SelectedTextBox.Text += "2";
				this.SelectedTextBox.Focus();
				this.SelectedTextBox.DeselectAll();
				this.SelectedTextBox.SelectionStart = this.SelectedTextBox.Text.Length;
			}
		}

		private void guna2GradientButton33_Click(object sender, EventArgs e)
		{
			bool flag = this.SelectedTextBox != null;
			if (flag)
			{
				this.SelectedTextBox.Text += "3";
				this.SelectedTextBox.Focus();
				this.SelectedTextBox.DeselectAll();
				this.SelectedTextBox.SelectionStart = this.SelectedTextBox.Text.Length;
			}
		}

		private void guna2GradientButton34_Click(object sender, EventArgs e)
		{
			bool flag = this.SelectedTextBox != null;
			if (flag)
			{
				this.SelectedTextBox.Text += "0";
				this.SelectedTextBox.Focus();
				this.SelectedTextBox.DeselectAll();
				this.SelectedTextBox.SelectionStart = this.SelectedTextBox.Text.Length;
			}
		}

		private void textBox4_Enter(object sender, EventArgs e)
		{
			// Of these handlers, only textBox4's sets SelectedTextBox2. The Add, Up and Subtract
			// shortcuts in Form16_KeyDown focus SelectedTextBox2 after clicking their button.
			this.SelectedTextBox2 = (sender as TextBox);
			this.textBox4.BackColor = Color.Yellow;
			this.SelectedTextBox = (sender as TextBox);
		}

		private void textBox5_Enter(object sender, EventArgs e)
		{
			// textBox5 becomes the keypad target but leaves SelectedTextBox2 as it was, so the
			// keyboard shortcuts still send focus back to the earlier box.
			this.textBox5.BackColor = Color.Yellow;
			this.SelectedTextBox = (sender as TextBox);
		}

		/// <summary>
		/// Focus and caret move to the end of SelectedTextBox before SendKeys runs, because
		/// SendKeys delivers the keystroke to whichever control has focus at that moment.
		/// </summary>
		private void guna2GradientButton14_Click(object sender, EventArgs e)
		{
			bool flag = this.SelectedTextBox != null;
			if (flag)
			{
				this.SelectedTextBox.Focus();
				this.SelectedTextBox.DeselectAll();
				this.SelectedTextBox.SelectionStart = this.SelectedTextBox.Text.Length;
				SendKeys.Send("{MULTIPLY}");
			}
		}

		private void guna2GradientButton15_Click(object sender, EventArgs e)
		{
			bool flag = this.SelectedTextBox != null;
			if (flag)
			{
				this.SelectedTextBox.Focus();
				this.SelectedTextBox.DeselectAll();
				this.SelectedTextBox.SelectionStart = this.SelectedTextBox.Text.Length;
				SendKeys.Send("{SUBTRACT}");
			}
		}

		private void guna2GradientButton13_Click(object sender, EventArgs e)
		{
			bool flag = this.SelectedTextBox != null;
			if (flag)
			{
				this.SelectedTextBox.Focus();
				this.SelectedTextBox.DeselectAll();
				this.SelectedTextBox.SelectionStart = this.SelectedTextBox.Text.Length;
				SendKeys.Send("{ENTER}");
			}
		}

		private void guna2GradientButton35_Click(object sender, EventArgs e)
		{
			bool flag = this.SelectedTextBox != null;
			if (flag)
			{
				// Unlike the digit buttons, the decimal point button neither clears the selection
				// nor moves the caret; it only appends and focuses.
				this.SelectedTextBox.Text += ".";
				this.SelectedTextBox.Focus();
			}
		}

		private void guna2GradientButton36_Click(object sender, EventArgs e)
		{
			bool flag = this.SelectedTextBox != null;
			if (flag)
			{
				this.SelectedTextBox.Focus();
				this.SelectedTextBox.DeselectAll();
				this.SelectedTextBox.SelectionStart = this.SelectedTextBox.Text.Length;
				SendKeys.Send("{BACKSPACE}");
			}
		}

		private void textBox1_Leave(object sender, EventArgs e)
		{
			this.textBox1.BackColor = Color.White;
		}

		private void textBox5_Leave(object sender, EventArgs e)
		{
			this.textBox5.BackColor = Color.White;
		}

		/// <summary>
		/// Handles taps in the cart grid's button columns by column Name. sub lowers a line's
		/// quantity by one and drops the line at zero, add raises it by one, and close drops it
		/// outright. The row acted on is taken from CurrentCell, and each tap moves the amount by
		/// exactly one rate before tax is recomputed on the new amount.
		/// </summary>
		private void dataGridView2_CellContentClick_1(object sender, DataGridViewCellEventArgs e)
		{
			// When bepso is "on", each tap beeps; the other tap handlers open with the same check.
			bool flag = this.bepso == "on";
			if (flag)
			{
				Console.Beep();
			}
			bool flag2 = this.dataGridView2.Columns[e.ColumnIndex].Name == "sub";
			if (flag2)
			{
				int rowIndex = this.dataGridView2.CurrentCell.RowIndex;
				double quantity = Convert.ToDouble(this.dataGridView2.Rows[rowIndex].Cells[3].Value) - 1.0;
				// Removing the last unit follows the same path as close: the row goes, the item's
				// dataGridView1 entries and tile colours are undone, and every remaining line is
				// renumbered with its tax recomputed.
				bool flag3 = quantity == 0.0;
				if (flag3)
				{
					string itemName = this.dataGridView2.Rows[rowIndex].Cells[1].Value.ToString();
					this.dataGridView2.Rows.RemoveAt(rowIndex);
					// OnClick1 adds one dataGridView1 row per tile tap, holding the item name in
					// cell 0. Each matching row is removed, and any flowLayoutPanel2 control with
					// that Name goes from the tapped DarkRed back to SystemColors.Control with
					// black text.
					for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
					{
						bool flag4 = this.dataGridView1.Rows[i].Cells[0].Value.ToString() == itemName;
						if (flag4)
						{
							foreach (object obj in this.flowLayoutPanel2.Controls)
							{
								Control control = (Control)obj;
								bool flag5 = control.Name == this.dataGridView1.Rows[i].Cells[0].Value.ToString();
								if (flag5)
								{
									control.BackColor = SystemColors.Control;
									control.ForeColor = Color.Black;
								}
							}
							this.dataGridView1.Rows.RemoveAt(i);
						}
					}
					this.label38 = "0";
					for (int j = 0; j < this.dataGridView2.Rows.Count; j++)
					{
						string name = this.dataGridView2.Rows[j].Cells[1].Value.ToString();
						string quantityText = this.dataGridView2.Rows[j].Cells[3].Value.ToString();
						string rate = this.dataGridView2.Rows[j].Cells[5].Value.ToString();
						string amount = this.dataGridView2.Rows[j].Cells[6].Value.ToString();
						string kitchen = this.dataGridView2.Rows[j].Cells[8].Value.ToString();
						string serial = (Convert.ToInt32(this.label38) + 1).ToString();
						this.label38 = serial;
						this.label48 = "0";
						// Each remaining row opens its own connection and runs its own items
						// query, so renumbering n lines costs n round trips.
						SqlConnection sqlconnection = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
						SqlCommand sqlcommand = new SqlCommand("SELECT * FROM [fc].[dbo].[items] where Nameas = @name;", sqlconnection);
						sqlcommand.Parameters.AddWithValue("@name", name);
						try
						{
							sqlconnection.Open();
							SqlDataReader sqldataReader = sqlcommand.ExecuteReader();
							// If several items rows match, the last one's tax wins. If none match
							// or the query throws, label48 stays 0 and this line carries no tax.
							while (sqldataReader.Read())
							{
								this.label48 = sqldataReader["tax"].ToString();
							}
						}
						catch (Exception)
						{
						}
						sqlconnection.Close();
						double taxRate = Convert.ToDouble(this.label48);
						double tax = Convert.ToDouble(amount) * taxRate / 100.0;
						// The three image cells are refilled from pictureBox2, pictureBox3 and
						// pictureBox4 on every write, each saved in its own RawFormat, so every
						// line shows the same three images. SetValues needs all ten values in
						// column order.
						MemoryStream memoryStream = new MemoryStream();
						this.pictureBox2.Image.Save(memoryStream, this.pictureBox2.Image.RawFormat);
						byte[] imageBytes = memoryStream.ToArray();
						MemoryStream memoryStream2 = new MemoryStream();
						this.pictureBox3.Image.Save(memoryStream2, this.pictureBox3.Image.RawFormat);
						byte[] bytes = memoryStream2.ToArray();
						MemoryStream memoryStream3 = new MemoryStream();
						this.pictureBox4.Image.Save(memoryStream3, this.pictureBox4.Image.RawFormat);
						byte[] imageBytes2 = memoryStream3.ToArray();
						this.dataGridView2.Rows[j].SetValues(new object[]
						{
							serial,
							name,
							imageBytes,
							quantityText,
							bytes,
							rate,
							amount,
							imageBytes2,
							kitchen,
							tax
						});
					}
					// The refresh calls come only after the whole renumbering loop, so tt, att and
					// GST run once against the final set of rows.
					this.tt();
					this.att();
					this.label22.Text = this.dataGridView2.Rows.Count.ToString();
					this.GST();
				}
				else
				{
					// A line with quantity still above zero keeps its serial, name and kitchen and
					// loses one rate from its amount. Quantity 3, rate 60, amount 180 becomes 2
					// and 120, and tax is then taken on 120.
					double amount = Convert.ToDouble(this.dataGridView2.Rows[rowIndex].Cells[6].Value);
					double rate = Convert.ToDouble(this.dataGridView2.Rows[rowIndex].Cells[5].Value);
					double newAmount = amount - rate;
					string kitchen = this.dataGridView2.Rows[rowIndex].Cells[8].Value.ToString();
					string serial = this.dataGridView2.Rows[rowIndex].Cells[0].Value.ToString();
					string name = this.dataGridView2.Rows[rowIndex].Cells[1].Value.ToString();
					// label48 is not reset before this lookup, so a lookup that throws or finds no
					// row leaves whatever rate label48 already held.
					SqlConnection sqlconnection2 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
					SqlCommand sqlcommand2 = new SqlCommand("SELECT * FROM [fc].[dbo].[items] where Nameas = @name;", sqlconnection2);
					sqlcommand2.Parameters.AddWithValue("@name", name);
					try
					{
						sqlconnection2.Open();
						SqlDataReader sqldataReader2 = sqlcommand2.ExecuteReader();
						while (sqldataReader2.Read())
						{
							this.label48 = sqldataReader2["tax"].ToString();
						}
					}
					catch (Exception)
					{
					}
					sqlconnection2.Close();
					double taxRate = Convert.ToDouble(this.label48);
					double tax = Convert.ToDouble(newAmount) * taxRate / 100.0;
					MemoryStream memoryStream4 = new MemoryStream();
					this.pictureBox2.Image.Save(memoryStream4, this.pictureBox2.Image.RawFormat);
					byte[] imageBytes3 = memoryStream4.ToArray();
					MemoryStream memoryStream5 = new MemoryStream();
					this.pictureBox3.Image.Save(memoryStream5, this.pictureBox3.Image.RawFormat);
					byte[] bytes2 = memoryStream5.ToArray();
					MemoryStream memoryStream6 = new MemoryStream();
					this.pictureBox4.Image.Save(memoryStream6, this.pictureBox4.Image.RawFormat);
					byte[] imageBytes4 = memoryStream6.ToArray();
					this.dataGridView2.Rows[rowIndex].SetValues(new object[]
					{
						serial,
						name,
						imageBytes3,
						quantity,
						bytes2,
						rate,
						newAmount,
						imageBytes4,
						kitchen,
						tax
					});
					this.tt();
					this.att();
					this.label22.Text = this.dataGridView2.Rows.Count.ToString();
					this.GST();
				}
			}
			// Each branch is a separate if, but a column has only one Name, so at most one of sub,
			// add and close runs per tap.
			bool flag6 = this.dataGridView2.Columns[e.ColumnIndex].Name == "add";
			if (flag6)
			{
				int rowIndex2 = this.dataGridView2.CurrentCell.RowIndex;
				// Mirrors the sub path with the sign flipped: quantity 2, rate 60, amount 120
				// becomes 3 and 180, and tax is taken on 180.
				double quantity = Convert.ToDouble(this.dataGridView2.Rows[rowIndex2].Cells[3].Value) + 1.0;
				double amount = Convert.ToDouble(this.dataGridView2.Rows[rowIndex2].Cells[6].Value);
				double rate = Convert.ToDouble(this.dataGridView2.Rows[rowIndex2].Cells[5].Value);
				double newAmount = amount + rate;
				string kitchen = this.dataGridView2.Rows[rowIndex2].Cells[8].Value.ToString();
				string serial = this.dataGridView2.Rows[rowIndex2].Cells[0].Value.ToString();
				string name = this.dataGridView2.Rows[rowIndex2].Cells[1].Value.ToString();
				SqlConnection sqlconnection3 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
				SqlCommand sqlcommand3 = new SqlCommand("SELECT * FROM [fc].[dbo].[items] where Nameas = @name;", sqlconnection3);
				sqlcommand3.Parameters.AddWithValue("@name", name);
				try
				{
					sqlconnection3.Open();
					SqlDataReader sqldataReader3 = sqlcommand3.ExecuteReader();
					while (sqldataReader3.Read())
					{
						this.label48 = sqldataReader3["tax"].ToString();
					}
				}
				catch (Exception)
				{
				}
				sqlconnection3.Close();
				double taxRate = Convert.ToDouble(this.label48);
				double tax = Convert.ToDouble(newAmount) * taxRate / 100.0;
				MemoryStream memoryStream7 = new MemoryStream();
				this.pictureBox2.Image.Save(memoryStream7, this.pictureBox2.Image.RawFormat);
				byte[] imageBytes5 = memoryStream7.ToArray();
				MemoryStream memoryStream8 = new MemoryStream();
				this.pictureBox3.Image.Save(memoryStream8, this.pictureBox3.Image.RawFormat);
				byte[] bytes3 = memoryStream8.ToArray();
				MemoryStream memoryStream9 = new MemoryStream();
				this.pictureBox4.Image.Save(memoryStream9, this.pictureBox4.Image.RawFormat);
				byte[] imageBytes6 = memoryStream9.ToArray();
				this.dataGridView2.Rows[rowIndex2].SetValues(new object[]
				{
					serial,
					name,
					imageBytes5,
					quantity,
					bytes3,
					rate,
					newAmount,
					imageBytes6,
					kitchen,
					tax
				});
				this.tt();
				this.att();
				this.label22.Text = this.dataGridView2.Rows.Count.ToString();
				this.GST();
			}
			// close removes the line whatever its quantity, then repeats the dataGridView1
			// cleanup, tile reset, renumbering and per-row tax lookup of the sub-to-zero path.
			bool flag7 = this.dataGridView2.Columns[e.ColumnIndex].Name == "close";
			if (flag7)
			{
				int rowIndex3 = this.dataGridView2.CurrentCell.RowIndex;
				string itemName = this.dataGridView2.Rows[rowIndex3].Cells[1].Value.ToString();
				this.dataGridView2.Rows.RemoveAt(rowIndex3);
				for (int k = 0; k < this.dataGridView1.Rows.Count; k++)
				{
					bool flag8 = this.dataGridView1.Rows[k].Cells[0].Value.ToString() == itemName;
					if (flag8)
					{
						foreach (object obj2 in this.flowLayoutPanel2.Controls)
						{
							Control control2 = (Control)obj2;
							bool flag9 = control2.Name == this.dataGridView1.Rows[k].Cells[0].Value.ToString();
							if (flag9)
							{
								control2.BackColor = SystemColors.Control;
								control2.ForeColor = Color.Black;
							}
						}
						this.dataGridView1.Rows.RemoveAt(k);
					}
				}
				this.label38 = "0";
				for (int l = 0; l < this.dataGridView2.Rows.Count; l++)
				{
					string name = this.dataGridView2.Rows[l].Cells[1].Value.ToString();
					string quantityText = this.dataGridView2.Rows[l].Cells[3].Value.ToString();
					string rate = this.dataGridView2.Rows[l].Cells[5].Value.ToString();
					string amount = this.dataGridView2.Rows[l].Cells[6].Value.ToString();
					string kitchen = this.dataGridView2.Rows[l].Cells[8].Value.ToString();
					string serial = (Convert.ToInt32(this.label38) + 1).ToString();
					this.label38 = serial;
					this.label48 = "0";
					SqlConnection sqlconnection4 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
					SqlCommand sqlcommand4 = new SqlCommand("SELECT * FROM [fc].[dbo].[items] where Nameas = @name;", sqlconnection4);
					sqlcommand4.Parameters.AddWithValue("@name", name);
					try
					{
						sqlconnection4.Open();
						SqlDataReader sqldataReader4 = sqlcommand4.ExecuteReader();
						while (sqldataReader4.Read())
						{
							this.label48 = sqldataReader4["tax"].ToString();
						}
					}
					catch (Exception)
					{
					}
					sqlconnection4.Close();
					double taxRate = Convert.ToDouble(this.label48);
					double tax = Convert.ToDouble(amount) * taxRate / 100.0;
					MemoryStream memoryStream10 = new MemoryStream();
					this.pictureBox2.Image.Save(memoryStream10, this.pictureBox2.Image.RawFormat);
					byte[] imageBytes7 = memoryStream10.ToArray();
					MemoryStream memoryStream11 = new MemoryStream();
					this.pictureBox3.Image.Save(memoryStream11, this.pictureBox3.Image.RawFormat);
					byte[] bytes4 = memoryStream11.ToArray();
					MemoryStream memoryStream12 = new MemoryStream();
					this.pictureBox4.Image.Save(memoryStream12, this.pictureBox4.Image.RawFormat);
					byte[] imageBytes8 = memoryStream12.ToArray();
					this.dataGridView2.Rows[l].SetValues(new object[]
					{
						serial,
						name,
						imageBytes7,
						quantityText,
						bytes4,
						rate,
						amount,
						imageBytes8,
						kitchen,
						tax
					});
				}
				this.tt();
				this.att();
				this.label22.Text = this.dataGridView2.Rows.Count.ToString();
				this.GST();
			}
		}

		private void guna2GradientButton1_Click(object sender, EventArgs e)
		{
			bool flag = this.bepso == "on";
			if (flag)
			{
				Console.Beep();
			}
			// Opens Form72 as a topmost modal dialog, passing this form to its constructor.
			Form72 form = new Form72(this);
			form.TopMost = true;
			form.ShowDialog();
		}

		private void dataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
		}

		/// <summary>
		/// Keyboard shortcuts for the cart: Escape empties it, Add or Up clicks
		/// guna2GradientButton2, Subtract clicks button3 only while mins is "on", and Multiply
		/// opens Form50. The four checks test different keys, so a keypress triggers at most one of
		/// them.
		/// </summary>
		private void Form16_KeyDown(object sender, KeyEventArgs e)
		{
			bool flag = e.KeyCode == Keys.Escape;
			if (flag)
			{
				// An empty cart only shows a warning. Otherwise all lines are cleared, the counts
				// are refreshed and label38 goes back to "0", so the next added line gets serial
				// 1.
				bool flag2 = this.dataGridView2.Rows.Count == 0;
				if (flag2)
				{
					MessageBox.Show("Please Enter Items.", "FENRAREX FC", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else
				{
					this.dataGridView2.Rows.Clear();
					this.tt();
					this.att();
					this.label22.Text = this.dataGridView2.Rows.Count.ToString();
					this.label38 = "0";
				}
			}
			bool flag3 = e.KeyCode == Keys.Add || e.KeyCode == Keys.Up;
			if (flag3)
			{
				// After the click, Activate brings this form to the foreground and focus goes to
				// SelectedTextBox2, which textBox4_Enter sets.
				this.guna2GradientButton2.PerformClick();
				base.Activate();
				this.SelectedTextBox2.Focus();
			}
			bool flag4 = e.KeyCode == Keys.Subtract && this.mins == "on";
			if (flag4)
			{
				this.button3.PerformClick();
				base.Activate();
				this.SelectedTextBox2.Focus();
			}
			bool flag5 = e.KeyCode == Keys.Multiply;
			if (flag5)
			{
				// frs is set from label7 before ShowDialog, so Form50 already has it when the
				// dialog opens.
				Form50 form = new Form50(this);
				form.TopMost = true;
				form.frs = this.label7.Text;
				form.ShowDialog();
			}
		}

		/// <summary>
		/// Adds one tap of the item named tag1 to the cart. The tile whose Name equals tag1 turns
		/// DarkRed, and dataGridView1 records the tap. A blank textBox1 means one unit, while any
		/// other text is the quantity to add. An item already in the cart has its line updated in
		/// place; a new item gets a line with the next serial from label38 plus a kitchen row in
		/// dataGridView5.
		/// </summary>
		private void OnClick1(object senders1, EventArgs es1, string tag1)
		{
			bool flag = this.bepso == "on";
			if (flag)
			{
				Console.Beep();
			}
			foreach (object obj in this.flowLayoutPanel2.Controls)
			{
				Control control = (Control)obj;
				bool flag2 = control.Name == tag1;
				if (flag2)
				{
					control.BackColor = Color.DarkRed;
					control.ForeColor = Color.Black;
				}
			}
			this.dataGridView1.Rows.Add(new object[]
			{
				tag1
			});
			// label12 starts at "0" on every tap.
			this.label12 = "0";
			// label12 ends as 1 for a new item and 3 for one already in the cart (2 plus 1), so
			// the count > 1 test below chooses between updating and adding.
			this.label13 = tag1;
			for (int i = 0; i < this.dataGridView2.Rows.Count; i++)
			{
				bool flag4 = this.label13 == this.dataGridView2.Rows[i].Cells[1].Value.ToString();
				if (flag4)
				{
					this.label12 = "2";
				}
			}
			this.label12 = (Convert.ToInt32(this.label12) + 1).ToString();
			int count = Convert.ToInt32(this.label12);
			// Blank means empty or a single space. Any other text is parsed as a whole number
			// inside the lookup's try, so non-integer text shows the error message and leaves the
			// cart lines unchanged.
			bool flag5 = this.textBox1.Text == "" || this.textBox1.Text == " ";
			if (flag5)
			{
				bool flag6 = count > 1;
				if (flag6)
				{
					// label12 is set to 1 so the existing line grows by exactly one unit.
					this.label12 = "1";
					for (int j = 0; j < this.dataGridView2.Rows.Count; j++)
					{
						bool flag7 = this.label13 == this.dataGridView2.Rows[j].Cells[1].Value.ToString();
						if (flag7)
						{
							SqlConnection sqlconnection = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
							SqlCommand sqlcommand = new SqlCommand("SELECT * FROM [fc].[dbo].[items] where Nameas = @name;", sqlconnection);
							sqlcommand.Parameters.AddWithValue("@name", this.label13);
							try
							{
								sqlconnection.Open();
								SqlDataReader sqldataReader = sqlcommand.ExecuteReader();
								while (sqldataReader.Read())
								{
									this.label19 = sqldataReader["zomato"].ToString();
									this.label34 = sqldataReader["kitchen"].ToString();
									this.label48 = sqldataReader["tax"].ToString();
								}
							}
							catch (Exception ex)
							{
								// A failed lookup shows its message and returns early, which skips
								// the clearing of textBox1, textBox3 and label48 at the end of the
								// method.
								MessageBox.Show(ex.Message);
								sqlconnection.Close();
								return;
							}
							sqlconnection.Close();
							int quantity = Convert.ToInt32(this.dataGridView2.Rows[j].Cells[3].Value);
							int amount = Convert.ToInt32(this.dataGridView2.Rows[j].Cells[6].Value);
							string serial = this.dataGridView2.Rows[j].Cells[0].Value.ToString();
							string kitchen = this.dataGridView2.Rows[j].Cells[8].Value.ToString();
							int runningTotal = amount + Convert.ToInt32(this.label19);
							// The new amount is the current price times the new quantity, not the
							// old amount plus one price, so the whole line is repriced. Price 120
							// and quantity 2 give label14 3 and label15 360, and at tax 5 the
							// line's tax is 18.
							this.label14 = (Convert.ToInt32(this.label12) + quantity).ToString();
							this.label15 = (Convert.ToInt32(this.label19) * Convert.ToInt32(this.label14)).ToString();
							this.label16 = Convert.ToInt32(this.label15).ToString();
							double taxRate = Convert.ToDouble(this.label48);
							double tax = Convert.ToDouble(this.label16) * taxRate / 100.0;
							MemoryStream memoryStream = new MemoryStream();
							this.pictureBox2.Image.Save(memoryStream, this.pictureBox2.Image.RawFormat);
							byte[] imageBytes = memoryStream.ToArray();
							MemoryStream memoryStream2 = new MemoryStream();
							this.pictureBox3.Image.Save(memoryStream2, this.pictureBox3.Image.RawFormat);
							byte[] bytes = memoryStream2.ToArray();
							MemoryStream memoryStream3 = new MemoryStream();
							this.pictureBox4.Image.Save(memoryStream3, this.pictureBox4.Image.RawFormat);
							byte[] imageBytes2 = memoryStream3.ToArray();
							this.dataGridView2.Rows[j].SetValues(new object[]
							{
								serial,
								this.label13,
								imageBytes,
								this.label14,
								bytes,
								this.label19,
								this.label16,
								imageBytes2,
								kitchen,
								tax
							});
							this.tt();
							this.att();
							this.label22.Text = this.dataGridView2.Rows.Count.ToString();
							this.GST();
						}
					}
				}
				else
				{
					// A new item starts at quantity one with its amount equal to its price;
					// label25 is label19 parsed as an integer.
					SqlConnection sqlconnection2 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
					SqlCommand sqlcommand2 = new SqlCommand("SELECT * FROM [fc].[dbo].[items] where Nameas = @name;", sqlconnection2);
					sqlcommand2.Parameters.AddWithValue("@name", this.label13);
					try
					{
						sqlconnection2.Open();
						SqlDataReader sqldataReader2 = sqlcommand2.ExecuteReader();
						while (sqldataReader2.Read())
						{
							this.label19 = sqldataReader2["zomato"].ToString();
							this.label25 = Convert.ToInt32(this.label19).ToString();
							this.label34 = sqldataReader2["kitchen"].ToString();
							this.label48 = sqldataReader2["tax"].ToString();
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message);
						sqlconnection2.Close();
						return;
					}
					sqlconnection2.Close();
					// label38 advances by one to give the new line the next serial after the
					// current last one.
					string serial = (Convert.ToInt32(this.label38) + 1).ToString();
					this.label38 = serial;
					double taxRate = Convert.ToDouble(this.label48);
					double tax = Convert.ToDouble(this.label25) * taxRate / 100.0;
					MemoryStream memoryStream4 = new MemoryStream();
					this.pictureBox2.Image.Save(memoryStream4, this.pictureBox2.Image.RawFormat);
					byte[] imageBytes3 = memoryStream4.ToArray();
					MemoryStream memoryStream5 = new MemoryStream();
					this.pictureBox3.Image.Save(memoryStream5, this.pictureBox3.Image.RawFormat);
					byte[] bytes2 = memoryStream5.ToArray();
					MemoryStream memoryStream6 = new MemoryStream();
					this.pictureBox4.Image.Save(memoryStream6, this.pictureBox4.Image.RawFormat);
					byte[] imageBytes4 = memoryStream6.ToArray();
					this.dataGridView2.Rows.Add(new object[]
					{
						this.label38,
						this.label13,
						imageBytes3,
						1,
						bytes2,
						this.label19,
						this.label25,
						imageBytes4,
						this.label34,
						tax
					});
					// dataGridView5 gets one row holding the kitchen of each newly added line;
					// updates to an existing line add nothing there.
					this.dataGridView5.Rows.Add(new object[]
					{
						this.label34
					});
					this.tt();
					this.att();
					this.label22.Text = this.dataGridView2.Rows.Count.ToString();
					this.GST();
				}
			}
			else
			{
				// label6 is a sentinel that stays "aa" unless a cart line with this name is found
				// and its lookup returns a row. After the loop, "aa" therefore means the item
				// still has to be added as a new line.
				this.label6 = "aa";
				for (int k = 0; k < this.dataGridView2.Rows.Count; k++)
				{
					bool flag8 = this.label13 == this.dataGridView2.Rows[k].Cells[1].Value.ToString();
					if (flag8)
					{
						SqlConnection sqlconnection3 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
						SqlCommand sqlcommand3 = new SqlCommand("SELECT * FROM [fc].[dbo].[items] where Nameas = @name;", sqlconnection3);
						sqlcommand3.Parameters.AddWithValue("@name", this.label13);
						try
						{
							sqlconnection3.Open();
							SqlDataReader sqldataReader3 = sqlcommand3.ExecuteReader();
							while (sqldataReader3.Read())
							{
								this.label19 = sqldataReader3["zomato"].ToString();
								this.label6 = (Convert.ToInt32(this.label19) * Convert.ToInt32(this.textBox1.Text)).ToString();
								this.label34 = sqldataReader3["kitchen"].ToString();
								this.label48 = sqldataReader3["tax"].ToString();
							}
						}
						catch (Exception ex)
						{
							MessageBox.Show(ex.Message);
							sqlconnection3.Close();
							return;
						}
						sqlconnection3.Close();
						// An item no longer listed leaves label6 "aa" and the bill as it is.
						if (this.label6 == "aa")
						{
							return;
						}
						int quantity = Convert.ToInt32(this.dataGridView2.Rows[k].Cells[3].Value);
						int amount = Convert.ToInt32(this.dataGridView2.Rows[k].Cells[6].Value);
						string serial = this.dataGridView2.Rows[k].Cells[0].Value.ToString();
						string kitchen = this.dataGridView2.Rows[k].Cells[8].Value.ToString();
						int runningTotal = amount + Convert.ToInt32(this.label19);
						this.label14 = (Convert.ToInt32(this.textBox1.Text) + quantity).ToString();
						// On this path the line amount accumulates: old amount plus price times
						// typed quantity, unlike the one-unit path, which reprices the whole line.
						// An existing line of 2 at amount 100 plus 3 typed at price 50 gives
						// label6 150, quantity 5 and amount 250.
						this.label15 = (Convert.ToInt32(this.label6) + amount).ToString();
						double taxRate = Convert.ToDouble(this.label48);
						double tax = Convert.ToDouble(this.label15) * taxRate / 100.0;
						MemoryStream memoryStream7 = new MemoryStream();
						this.pictureBox2.Image.Save(memoryStream7, this.pictureBox2.Image.RawFormat);
						byte[] imageBytes5 = memoryStream7.ToArray();
						MemoryStream memoryStream8 = new MemoryStream();
						this.pictureBox3.Image.Save(memoryStream8, this.pictureBox3.Image.RawFormat);
						byte[] bytes3 = memoryStream8.ToArray();
						MemoryStream memoryStream9 = new MemoryStream();
						this.pictureBox4.Image.Save(memoryStream9, this.pictureBox4.Image.RawFormat);
						byte[] imageBytes6 = memoryStream9.ToArray();
						this.dataGridView2.Rows[k].SetValues(new object[]
						{
							serial,
							this.label13,
							imageBytes5,
							this.label14,
							bytes3,
							this.label19,
							this.label15,
							imageBytes6,
							kitchen,
							tax
						});
						this.tt();
						this.att();
						this.label22.Text = this.dataGridView2.Rows.Count.ToString();
						this.GST();
					}
				}
				// label6 is still "aa" here only when no cart line matched tag1. label2 carries
				// the price for this new line, and textBox1's text goes into the quantity cell as
				// typed.
				bool flag9 = this.label6 == "aa";
				if (flag9)
				{
					SqlConnection sqlconnection4 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = YOUR_PASSWORD");
					SqlCommand sqlcommand4 = new SqlCommand("SELECT * FROM [fc].[dbo].[items] where Nameas = @name;", sqlconnection4);
					sqlcommand4.Parameters.AddWithValue("@name", this.label13);
					try
					{
						sqlconnection4.Open();
						SqlDataReader sqldataReader4 = sqlcommand4.ExecuteReader();
						while (sqldataReader4.Read())
						{
							this.label2 = sqldataReader4["zomato"].ToString();
							this.label6 = (Convert.ToInt32(this.label2) * Convert.ToInt32(this.textBox1.Text)).ToString();
							this.label34 = sqldataReader4["kitchen"].ToString();
							this.label48 = sqldataReader4["tax"].ToString();
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message);
						sqlconnection4.Close();
						return;
					}
					sqlconnection4.Close();
					string serial = (Convert.ToInt32(this.label38) + 1).ToString();
					this.label38 = serial;
					double taxRate = Convert.ToDouble(this.label48);
					double tax = Convert.ToDouble(this.label6) * taxRate / 100.0;
					MemoryStream memoryStream10 = new MemoryStream();
					this.pictureBox2.Image.Save(memoryStream10, this.pictureBox2.Image.RawFormat);
					byte[] imageBytes7 = memoryStream10.ToArray();
					MemoryStream memoryStream11 = new MemoryStream();
					this.pictureBox3.Image.Save(memoryStream11, this.pictureBox3.Image.RawFormat);
					byte[] bytes4 = memoryStream11.ToArray();
					MemoryStream memoryStream12 = new MemoryStream();
					this.pictureBox4.Image.Save(memoryStream12, this.pictureBox4.Image.RawFormat);
					byte[] imageBytes8 = memoryStream12.ToArray();
					this.dataGridView2.Rows.Add(new object[]
					{
						this.label38,
						this.label13,
						imageBytes7,
						this.textBox1.Text,
						bytes4,
						this.label2,
						this.label6,
						imageBytes8,
						this.label34,
						tax
					});
					this.dataGridView5.Rows.Add(new object[]
					{
						this.label34
					});
					this.tt();
					this.att();
					this.label22.Text = this.dataGridView2.Rows.Count.ToString();
					this.GST();
				}
			}
			// Every path that reaches this point clears the typed quantity and textBox3 and sets
			// label48 back to "0", so the next tap starts from a blank quantity and a zero tax
			// rate.
			this.textBox1.Text = "";
			this.textBox3.Text = "";
			this.label48 = "0";
		}
	}
}
