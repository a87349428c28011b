/*
 * Handles a tap on an item tile: it either puts the item on the bill grid dataGridView2 or, if the
 * varition table lists the item, opens a Form175 dialog over a dimmed overlay. For direct billing
 * it scans the bill grid for the item's name to choose between raising an existing row's quantity
 * and adding a new row. It then reads the item's price, tax rate, tax mode, kitchen and stock
 * settings from the SQLite items table. A tap adds one unit unless textBox1 holds a typed
 * quantity, which is used once and then cleared. String fields such as label12, label13, label14,
 * label19 and label38 carry values between these steps, and GST() and att() are called after every
 * bill change.
 */
using Guna.UI2.WinForms;
using Newtonsoft.Json;
using System;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Remoting;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using System.Web.UI;
using System.Windows.Forms;
using ZXing;
using ZXing.QrCode;
using AutoCompleteStringCollection = System.Windows.Forms.AutoCompleteStringCollection;
using ButtonBorderStyle = System.Windows.Forms.ButtonBorderStyle;
using Control = System.Windows.Forms.Control;
using DataGridViewComboBoxCell = System.Windows.Forms.DataGridViewComboBoxCell;
using Panel = System.Windows.Forms.Panel;
using ProgressBar = Guna.UI2.WinForms.Guna2ProgressBar;
using Task = System.Threading.Tasks.Task;
using TextBox = System.Windows.Forms.TextBox;
using Timer = System.Windows.Forms.Timer;

namespace valtanix
{
	public partial class Form37 : Form
	{
		/// <summary>
		/// tag1 is the tapped item's name and serves as the key both for the bill grid lookup
		/// (column 1) and for the database queries. The sender and event arguments are not read.
		/// </summary>
		public void OnClick1(object senders1, EventArgs es1, string tag1)
		{
			if (systemtype == "on")
			{
				buttonsound();
			}
			foreach (Control control in smoothScrollPanel2.Content.Controls)
			{
				_ = control.Name == tag1;
			}
			// dataGridView1 gets every tapped name, including items that go on to the variation
			// dialog.
			dataGridView1.Rows.Add(tag1);
			// label12 starts at 0 on every tap and is forced to 2 below when the item already has
			// a bill row. The increment later then gives 3 and takes the update branch, while a
			// fresh item gives 1 and gets a new row.
			label12 = "0";
			label13 = tag1;
			// Every bill row whose name column matches sets the flag, so duplicate rows still
			// count as a single "already billed".
			for (int i = 0; i < dataGridView2.Rows.Count; i++)
			{
				if (label13 == dataGridView2.Rows[i].Cells[1].Value.ToString())
				{
					label12 = "2";
				}
			}
			// Preset to "0" so that a query that returns no row leaves the value that the check
			// below treats as "no variations".
			locavariaton = "0";
			SQLiteConnection conn = new SQLiteConnection(DatabaseConfig.ConnectionString);
			// Only whether a row exists matters; if several match, the reader keeps the last
			// Nameas.
			SQLiteCommand objcmd = new SQLiteCommand("SELECT Nameas FROM varition where Nameas = @name;", conn);
			objcmd.Parameters.AddWithValue("@name", label13);
			try
			{
				conn.Open();
				SQLiteDataReader dr = objcmd.ExecuteReader();
				while (dr.Read())
				{
					locavariaton = dr["Nameas"].ToString();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "TT Fenrarex");
			}
			// The catch does not rethrow, so the connection is closed after a failed query as
			// well, and locavariaton keeps "0" or whatever was read before the error.
			conn.Close();
			// The item is billed directly when the lookup found nothing ("0") or returned a blank
			// or literal "NULL" name. Any other value means variations exist, and the else branch
			// hands tag1 to the dialog.
			if (string.IsNullOrWhiteSpace(locavariaton) || locavariaton.Trim().Equals("NULL", StringComparison.OrdinalIgnoreCase) || !(locavariaton.Trim() != "0"))
			{
				// Gives 1 for a new item and 3 for one already on the bill, so number > 1 below
				// means "update".
				label12 = (Convert.ToInt32(label12) + 1).ToString();
				int number = Convert.ToInt32(label12);
				// Only an empty box or a single space counts as "no typed quantity". Any other
				// text, including several spaces, is converted as a number further down.
				if (textBox1.Text == "" || textBox1.Text == " ")
				{
					if (number > 1)
					{
						// Reset to 1 so the tap adds exactly one unit: a row holding 3 becomes 4.
						label12 = "1";
						// Every bill row with this name is updated in turn, not just the first
						// one.
						for (int i = 0; i < dataGridView2.Rows.Count; i++)
						{
							if (!(label13 == dataGridView2.Rows[i].Cells[1].Value.ToString()))
							{
								continue;
							}
							// These are cleared before each read so that values from the
							// previously tapped item do not carry over when the query returns no
							// row.
							prestosc = "0";
							minsto = "0";
							stoc = "";
							theor = "";
							gstype = "";
							SQLiteConnection sQLiteConnection = new SQLiteConnection(DatabaseConfig.ConnectionString);
							// Rows flagged delet = 'true' are skipped. If several rows share the
							// name, the last one read wins. Errors in this read are swallowed with
							// no message.
							SQLiteCommand objcmd17 = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @name;", sQLiteConnection);
							objcmd17.Parameters.AddWithValue("@name", label13);
							try
							{
								sQLiteConnection.Open();
								SQLiteDataReader dr = objcmd17.ExecuteReader();
								while (dr.Read())
								{
									// The room column is used as the unit price, and the rest of
									// the method multiplies it by quantities.
									label19 = dr["room"].ToString();
									label34 = dr["kitchen"].ToString();
									label48 = dr["tax"].ToString();
									prestosc = dr["stocks"].ToString();
									stoc = dr["nostocnobil"].ToString();
									theor = dr["stockstatus"].ToString();
									minsto = dr["minstock"].ToString();
									gstype = dr["gsttype"].ToString();
								}
							}
							catch (Exception)
							{
							}
							sQLiteConnection.Close();
							// Row layout used here: 0 serial, 1 name, 3 quantity, 6 line total, 8
							// kitchen. The serial and kitchen are written back unchanged.
							int qty = Convert.ToInt32(dataGridView2.Rows[i].Cells[3].Value);
							decimal totdisc = Convert.ToDecimal(dataGridView2.Rows[i].Cells[6].Value);
							string varlo = dataGridView2.Rows[i].Cells[0].Value.ToString();
							string @namev = dataGridView2.Rows[i].Cells[8].Value.ToString();
							(totdisc + Convert.ToInt32(label19)).ToString();
							// The new quantity is the existing quantity plus label12 (1).
							label14 = (Convert.ToInt32(label12) + qty).ToString();
							label15 = (Convert.ToInt32(label19) * Convert.ToInt32(label14)).ToString();
							label16 = Convert.ToInt32(label15).ToString();
							// The three picture-box images are serialized in their own formats on
							// every update and stored in image columns 2, 4 and 7.
							MemoryStream ms2 = new MemoryStream();
							pictureBox2.Image.Save(ms2, pictureBox2.Image.RawFormat);
							byte[] itextl2 = ms2.ToArray();
							MemoryStream ms3 = new MemoryStream();
							pictureBox3.Image.Save(ms3, pictureBox3.Image.RawFormat);
							byte[] itextl3 = ms3.ToArray();
							MemoryStream ms4 = new MemoryStream();
							pictureBox4.Image.Save(ms4, pictureBox4.Image.RawFormat);
							byte[] itextl4 = ms4.ToArray();
							// A blank stock or minimum-stock value becomes 0, so the decimal
							// conversions below do not fail on it.
							if (prestosc == "" || prestosc == " ")
							{
								prestosc = "0";
							}
							if (minsto == "" || minsto == " ")
							{
								minsto = "0";
							}
							// With stock tracking on, the status label shows the stock: one colour
							// above the minimum, another below it but not negative, red when
							// negative. When stock equals the minimum, none of the branches runs
							// and the previous colour stays.
							if (theor == "Stock On")
							{
								label28.Text = "Last Added : " + label13 + "______Stock : " + prestosc;
								if (Convert.ToDecimal(prestosc) > Convert.ToDecimal(minsto))
								{
									label28.BackColor = Color.FromArgb(24, 183, 55);
								}
								if (Convert.ToDecimal(prestosc) < Convert.ToDecimal(minsto) && Convert.ToDecimal(prestosc) >= 0m)
								{
									label28.BackColor = Color.FromArgb(26, 96, 161);
								}
								if (Convert.ToDecimal(prestosc) < 0m)
								{
									label28.BackColor = Color.Red;
								}
							}
							else
							{
								label28.Text = "Last Added : " + label13;
								label28.BackColor = Color.Black;
							}
							// Include means the price already contains tax, so tax is taken out as
							// total / (rate + 100) x rate. Example: price 100, new quantity 2,
							// rate 5 gives a total of 200.00, tax 200 / 105 x 5 ≈ 9.52 and a
							// per-unit tax of 4.76.
							if (gstype == "Include")
							{
								string valuem = (Convert.ToDecimal(label19) * Convert.ToDecimal(label14)).ToString("0.00");
								double percentager = Convert.ToDouble(label48) + 100.0;
								double excludervalue = Convert.ToDouble(valuem) / percentager * Convert.ToDouble(label48);
								string convertsas = Convert.ToDecimal(valuem).ToString("0.00");
								string sgs = (Convert.ToDecimal(excludervalue) / Convert.ToDecimal(label14)).ToString("0.00");
								double roundmsg2 = Convert.ToDouble(Convert.ToDecimal(label19) - Convert.ToDecimal(sgs));
								roundmsg2.ToString("0");
								// Blocking applies only when the item's nostocnobil setting is on
								// and the new quantity exceeds the recorded stock.
								if (stoc == "on" && Convert.ToDecimal(label14) > Convert.ToDecimal(prestosc))
								{
									DialogResult result9 = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
									// The row changes only if the global AllowZeroStockBilling
									// setting is on and the user picks Yes. No is the default
									// button, and any other answer leaves the row as it was.
									if (AllowZeroStockBilling == "on" && result9 == DialogResult.Yes)
									{
										dataGridView2.Rows[i].SetValues(varlo, label13, itextl2, label14, itextl3, label19, convertsas, itextl4, @namev, excludervalue, "", "", label19, sgs);
										// GST() runs both before and after att(). On an update,
										// label22 shows the bill row count, which does not change.
										GST();
										att();
										label22.Text = dataGridView2.Rows.Count.ToString();
										GST();
									}
								}
								else
								{
									dataGridView2.Rows[i].SetValues(varlo, label13, itextl2, label14, itextl3, label19, convertsas, itextl4, @namev, excludervalue, "", "", label19, sgs);
									GST();
									att();
									label22.Text = dataGridView2.Rows.Count.ToString();
									GST();
								}
							}
							else
							{
								// A tax mode other than Include or Exclude leaves this row
								// untouched and moves on to the next matching row.
								if (!(gstype == "Exclude"))
								{
									continue;
								}
								// Exclude adds tax on top: price 40, quantity 3, rate 12 gives 120
								// + 14.4 = 134.4, stored as 134.00, with a per-unit tax of 4.80.
								string getval2 = (Convert.ToDecimal(label14) * Convert.ToDecimal(label19)).ToString();
								double getval3 = Convert.ToDouble(label48);
								double getval4 = Convert.ToDouble(getval2) * getval3 / 100.0;
								// Math.Round on a double uses round-half-to-even, so a total of
								// 102.5 becomes 102.
								label16 = Math.Round(Convert.ToDouble(getval2) + Convert.ToDouble(getval4)).ToString("0.00");
								string getvalue2 = Math.Round(Convert.ToDecimal(label16)).ToString("0.00");
								string sgs2 = (Convert.ToDecimal(getval4) / Convert.ToDecimal(label14)).ToString("0.00");
								if (stoc == "on" && Convert.ToDecimal(label14) > Convert.ToDecimal(prestosc))
								{
									DialogResult result10 = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
									if (AllowZeroStockBilling == "on" && result10 == DialogResult.Yes)
									{
										dataGridView2.Rows[i].SetValues(varlo, label13, itextl2, label14, itextl3, label19, getvalue2, itextl4, @namev, getval4, "", "", label19, sgs2);
										GST();
										att();
										label22.Text = dataGridView2.Rows.Count.ToString();
										GST();
									}
								}
								else
								{
									dataGridView2.Rows[i].SetValues(varlo, label13, itextl2, label14, itextl3, label19, getvalue2, itextl4, @namev, getval4, "", "", label19, sgs2);
									GST();
									att();
									label22.Text = dataGridView2.Rows.Count.ToString();
									GST();
								}
							}
						}
					}
					else
					{
						// New item with no typed quantity: a single unit goes into a new row.
						prestosc = "0";
						minsto = "0";
						stoc = "";
						theor = "";
						gstype = "";
						SQLiteConnection sQLiteConnection2 = new SQLiteConnection(DatabaseConfig.ConnectionString);
						SQLiteCommand objcmd18 = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @name;", sQLiteConnection2);
						objcmd18.Parameters.AddWithValue("@name", label13);
						try
						{
							sQLiteConnection2.Open();
							SQLiteDataReader dr = objcmd18.ExecuteReader();
							while (dr.Read())
							{
								label19 = dr["room"].ToString();
								// label25 holds the price as an integer. A price that is not a
								// whole-number string throws here, the message is shown, and the
								// remaining columns of that row are not read.
								label25 = Convert.ToInt32(label19).ToString();
								label34 = dr["kitchen"].ToString();
								label48 = dr["tax"].ToString();
								prestosc = dr["stocks"].ToString();
								stoc = dr["nostocnobil"].ToString();
								theor = dr["stockstatus"].ToString();
								minsto = dr["minstock"].ToString();
								gstype = dr["gsttype"].ToString();
							}
						}
						catch (Exception ex)
						{
							MessageBox.Show(ex.Message);
						}
						sQLiteConnection2.Close();
						// label38 is a running serial stored in column 0 of each new row, and it
						// is increased only when a row is added.
						string number2 = (Convert.ToInt32(label38) + 1).ToString();
						label38 = number2;
						MemoryStream memoryStream = new MemoryStream();
						pictureBox2.Image.Save(memoryStream, pictureBox2.Image.RawFormat);
						byte[] itextl5 = memoryStream.ToArray();
						MemoryStream memoryStream2 = new MemoryStream();
						pictureBox3.Image.Save(memoryStream2, pictureBox3.Image.RawFormat);
						byte[] itextl6 = memoryStream2.ToArray();
						MemoryStream memoryStream3 = new MemoryStream();
						pictureBox4.Image.Save(memoryStream3, pictureBox4.Image.RawFormat);
						byte[] itextl7 = memoryStream3.ToArray();
						if (prestosc == "" || prestosc == " ")
						{
							prestosc = "0";
						}
						if (minsto == "" || minsto == " ")
						{
							minsto = "0";
						}
						if (theor == "Stock On")
						{
							label28.Text = "Last Added : " + label13 + "______Stock : " + prestosc;
							if (Convert.ToDecimal(prestosc) > Convert.ToDecimal(minsto))
							{
								label28.BackColor = Color.FromArgb(24, 183, 55);
							}
							if (Convert.ToDecimal(prestosc) < Convert.ToDecimal(minsto) && Convert.ToDecimal(prestosc) >= 0m)
							{
								label28.BackColor = Color.FromArgb(26, 96, 161);
							}
							if (Convert.ToDecimal(prestosc) < 0m)
							{
								label28.BackColor = Color.Red;
							}
						}
						else
						{
							label28.Text = "Last Added : " + label13;
							label28.BackColor = Color.Black;
						}
						// Quantity is 1, so the line total is the price rounded to a whole number.
						// For example, price 100 at rate 5 gives 100.00 with tax 4.76.
						if (gstype == "Include")
						{
							string valued = (Convert.ToDecimal(label19) * Convert.ToDecimal(1)).ToString("0.00");
							double percentaged = Convert.ToDouble(label48) + 100.0;
							double excludervalued = Convert.ToDouble(valued) / percentaged * Convert.ToDouble(label48);
							string convertsad = Math.Round(Convert.ToDecimal(valued)).ToString("0.00");
							string sgsd = (Convert.ToDecimal(excludervalued) / Convert.ToDecimal(1)).ToString("0.00");
							double roundmsg2d = Convert.ToDouble(Convert.ToDecimal(label19) - Convert.ToDecimal(sgsd));
							roundmsg2d.ToString("0");
							// A new unit is blocked when stock is below 1, that is, when it is 0
							// or negative.
							if (stoc == "on" && 1m > Convert.ToDecimal(prestosc))
							{
								DialogResult result12 = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
								if (AllowZeroStockBilling == "on" && result12 == DialogResult.Yes)
								{
									// Columns of a new row: serial, name, image, quantity, image,
									// unit price, line total, image, kitchen, tax amount, two
									// empty cells, unit price again, per-unit tax.
									dataGridView2.Rows.Add(label38, label13, itextl5, 1, itextl6, label19, convertsad, itextl7, label34, excludervalued, "", "", label19, sgsd);
									// dataGridView5 gets the kitchen value of each new row but is
									// not touched on quantity updates.
									dataGridView5.Rows.Add(label34);
									GST();
									att();
									label22.Text = dataGridView2.Rows.Count.ToString();
									GST();
								}
							}
							else
							{
								dataGridView2.Rows.Add(label38, label13, itextl5, 1, itextl6, label19, convertsad, itextl7, label34, excludervalued, "", "", label19, sgsd);
								dataGridView5.Rows.Add(label34);
								GST();
								att();
								label22.Text = dataGridView2.Rows.Count.ToString();
								GST();
							}
						}
						else if (gstype == "Exclude")
						{
							// Tax is computed on the integer price in label25. For example, 99 at
							// rate 5 gives 4.95 tax, a total of 103.95 and a rounded line total of
							// 104.00.
							double getval2d = Convert.ToDouble(label48);
							double getval4d = Convert.ToDouble(label25) * getval2d / 100.0;
							label25 = (Convert.ToDouble(label25) + Convert.ToDouble(getval4d)).ToString("0.00");
							string getvalued = Math.Round(Convert.ToDecimal(label25)).ToString("0.00");
							string sgs2d = (Convert.ToDecimal(getval4d) / Convert.ToDecimal(1)).ToString("0.00");
							if (stoc == "on" && 1m > Convert.ToDecimal(prestosc))
							{
								DialogResult result13 = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
								if (AllowZeroStockBilling == "on" && result13 == DialogResult.Yes)
								{
									dataGridView2.Rows.Add(label38, label13, itextl5, 1, itextl6, label19, getvalued, itextl7, label34, getval4d, "", "", label19, sgs2d);
									dataGridView5.Rows.Add(label34);
									GST();
									att();
									label22.Text = dataGridView2.Rows.Count.ToString();
									GST();
								}
							}
							else
							{
								dataGridView2.Rows.Add(label38, label13, itextl5, 1, itextl6, label19, getvalued, itextl7, label34, getval4d, "", "", label19, sgs2d);
								dataGridView5.Rows.Add(label34);
								GST();
								att();
								label22.Text = dataGridView2.Rows.Count.ToString();
								GST();
							}
						}
					}
				}
				else
				{
					// "aa" is a sentinel. It is replaced by price x typed quantity only when a
					// matching bill row was found and its item read. If no bill row matches, it
					// survives the loop and the typed quantity goes into a new row instead.
					label6 = "aa";
					// Typed quantity: first try to add it to an existing row with this name.
					for (int i = 0; i < dataGridView2.Rows.Count; i++)
					{
						if (!(label13 == dataGridView2.Rows[i].Cells[1].Value.ToString()))
						{
							continue;
						}
						prestosc = "0";
						minsto = "0";
						stoc = "";
						theor = "";
						gstype = "";
						SQLiteConnection sQLiteConnection3 = new SQLiteConnection(DatabaseConfig.ConnectionString);
						SQLiteCommand objcmd19 = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @name;", sQLiteConnection3);
						objcmd19.Parameters.AddWithValue("@name", label13);
						try
						{
							sQLiteConnection3.Open();
							SQLiteDataReader dr = objcmd19.ExecuteReader();
							while (dr.Read())
							{
								label19 = dr["room"].ToString();
								// The line value is price x typed quantity. Typed text that is not
								// a whole number makes ToInt32 throw; the message is shown and
								// label6 stays "aa", so the method returns just below.
								label6 = (Convert.ToInt32(label19) * Convert.ToInt32(textBox1.Text)).ToString();
								label34 = dr["kitchen"].ToString();
								label48 = dr["tax"].ToString();
								prestosc = dr["stocks"].ToString();
								stoc = dr["nostocnobil"].ToString();
								theor = dr["stockstatus"].ToString();
								minsto = dr["minstock"].ToString();
								gstype = dr["gsttype"].ToString();
							}
						}
						catch (Exception ex)
						{
							MessageBox.Show(ex.Message);
						}
						sQLiteConnection3.Close();
						// A failed read, shown above, or an item no longer listed leaves the bill
						// as it is.
						if (label6 == "aa")
						{
							// This return also skips the clearing at the end, so the typed
							// quantity stays in textBox1.
							return;
						}
						int qty = Convert.ToInt32(dataGridView2.Rows[i].Cells[3].Value);
						decimal totdisc = Convert.ToDecimal(dataGridView2.Rows[i].Cells[6].Value);
						string varlo = dataGridView2.Rows[i].Cells[0].Value.ToString();
						string @namev = dataGridView2.Rows[i].Cells[8].Value.ToString();
						(totdisc + Convert.ToInt32(label19)).ToString();
						// Example: a row holding 2 and a typed 3 give a new quantity of 5.
						label14 = (Convert.ToInt32(textBox1.Text) + qty).ToString();
						// The new total is the old line total plus price x typed quantity: 200 +
						// 300 = 500 for a price of 100. The Exclude branch replaces this value.
						label15 = (Convert.ToInt32(label6) + totdisc).ToString();
						MemoryStream ms = new MemoryStream();
						pictureBox2.Image.Save(ms, pictureBox2.Image.RawFormat);
						byte[] itextl = ms.ToArray();
						MemoryStream ms2 = new MemoryStream();
						pictureBox3.Image.Save(ms2, pictureBox3.Image.RawFormat);
						byte[] itextl2 = ms2.ToArray();
						MemoryStream ms3 = new MemoryStream();
						pictureBox4.Image.Save(ms3, pictureBox4.Image.RawFormat);
						byte[] itextl3 = ms3.ToArray();
						if (prestosc == "" || prestosc == " ")
						{
							prestosc = "0";
						}
						if (minsto == "" || minsto == " ")
						{
							minsto = "0";
						}
						if (theor == "Stock On")
						{
							label28.Text = "Last Added : " + label13 + "______Stock : " + prestosc;
							if (Convert.ToDecimal(prestosc) > Convert.ToDecimal(minsto))
							{
								label28.BackColor = Color.FromArgb(24, 183, 55);
							}
							if (Convert.ToDecimal(prestosc) < Convert.ToDecimal(minsto) && Convert.ToDecimal(prestosc) >= 0m)
							{
								label28.BackColor = Color.FromArgb(26, 96, 161);
							}
							if (Convert.ToDecimal(prestosc) < 0m)
							{
								label28.BackColor = Color.Red;
							}
						}
						else
						{
							label28.Text = "Last Added : " + label13;
							label28.BackColor = Color.Black;
						}
						if (gstype == "Include")
						{
							// Include recomputes from the combined quantity and rounds the line
							// total to a whole number. For example, 5 x 100 at rate 5 gives 500.00
							// with a per-unit tax of 4.76.
							string value = (Convert.ToDecimal(label19) * Convert.ToDecimal(label14)).ToString("0.00");
							double percentage = Convert.ToDouble(label48) + 100.0;
							double excludervalue = Convert.ToDouble(value) / percentage * Convert.ToDouble(label48);
							string convertsa = Math.Round(Convert.ToDecimal(value)).ToString("0.00");
							string sgs = (Convert.ToDecimal(excludervalue) / Convert.ToDecimal(label14)).ToString("0.00");
							double roundmsg = Convert.ToDouble(Convert.ToDecimal(label19) - Convert.ToDecimal(sgs));
							roundmsg.ToString("0");
							if (stoc == "on" && Convert.ToDecimal(label14) > Convert.ToDecimal(prestosc))
							{
								DialogResult result = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
								if (AllowZeroStockBilling == "on" && result == DialogResult.Yes)
								{
									dataGridView2.Rows[i].SetValues(varlo, label13, itextl, label14, itextl2, label19, convertsa, itextl3, @namev, excludervalue, "", "", label19, sgs);
									GST();
									att();
									label22.Text = dataGridView2.Rows.Count.ToString();
									GST();
								}
							}
							else
							{
								dataGridView2.Rows[i].SetValues(varlo, label13, itextl, label14, itextl2, label19, convertsa, itextl3, @namev, excludervalue, "", "", label19, sgs);
								GST();
								att();
								label22.Text = dataGridView2.Rows.Count.ToString();
								GST();
							}
						}
						else
						{
							if (!(gstype == "Exclude"))
							{
								continue;
							}
							string getval2 = (Convert.ToDecimal(label14) * Convert.ToDecimal(label19)).ToString();
							double getval3 = Convert.ToDouble(label48);
							double getval4 = Convert.ToDouble(getval2) * getval3 / 100.0;
							// For Exclude the total is rebuilt from price x new quantity plus tax,
							// so 5 x 100 at rate 5 becomes 525.00.
							label15 = Math.Round(Convert.ToDouble(getval2) + Convert.ToDouble(getval4)).ToString("0.00");
							Math.Round(Convert.ToDecimal(label15)).ToString("0.00");
							string sgs2 = (Convert.ToDecimal(getval4) / Convert.ToDecimal(label14)).ToString("0.00");
							if (stoc == "on" && Convert.ToDecimal(label14) > Convert.ToDecimal(prestosc))
							{
								DialogResult result2 = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
								if (AllowZeroStockBilling == "on" && result2 == DialogResult.Yes)
								{
									dataGridView2.Rows[i].SetValues(varlo, label13, itextl, label14, itextl2, label19, label15, itextl3, @namev, getval4, "", "", label19, sgs2);
									GST();
									att();
									label22.Text = dataGridView2.Rows.Count.ToString();
									GST();
								}
							}
							else
							{
								dataGridView2.Rows[i].SetValues(varlo, label13, itextl, label14, itextl2, label19, label15, itextl3, @namev, getval4, "", "", label19, sgs2);
								GST();
								att();
								label22.Text = dataGridView2.Rows.Count.ToString();
								GST();
							}
						}
					}
					// No bill row had this name, so the typed quantity goes into a new row.
					if (label6 == "aa")
					{
						prestosc = "0";
						stoc = "";
						theor = "";
						gstype = "";
						// This read shows no message on failure. The price goes into label2
						// instead of label19.
						SQLiteConnection sQLiteConnection4 = new SQLiteConnection(DatabaseConfig.ConnectionString);
						SQLiteCommand objcmd20 = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and Nameas = @name;", sQLiteConnection4);
						objcmd20.Parameters.AddWithValue("@name", label13);
						try
						{
							sQLiteConnection4.Open();
							SQLiteDataReader dr = objcmd20.ExecuteReader();
							while (dr.Read())
							{
								label2 = dr["room"].ToString();
								label6 = (Convert.ToInt32(label2) * Convert.ToInt32(textBox1.Text)).ToString();
								label34 = dr["kitchen"].ToString();
								label48 = dr["tax"].ToString();
								prestosc = dr["stocks"].ToString();
								stoc = dr["nostocnobil"].ToString();
								theor = dr["stockstatus"].ToString();
								minsto = dr["minstock"].ToString();
								gstype = dr["gsttype"].ToString();
							}
						}
						catch (Exception)
						{
						}
						sQLiteConnection4.Close();
						// A new row takes the next serial, as in the one-unit path.
						string number3 = (Convert.ToInt32(label38) + 1).ToString();
						label38 = number3;
						MemoryStream memoryStream4 = new MemoryStream();
						pictureBox2.Image.Save(memoryStream4, pictureBox2.Image.RawFormat);
						byte[] itextl4 = memoryStream4.ToArray();
						MemoryStream memoryStream5 = new MemoryStream();
						pictureBox3.Image.Save(memoryStream5, pictureBox3.Image.RawFormat);
						byte[] itextl5 = memoryStream5.ToArray();
						MemoryStream memoryStream6 = new MemoryStream();
						pictureBox4.Image.Save(memoryStream6, pictureBox4.Image.RawFormat);
						byte[] itextl6 = memoryStream6.ToArray();
						if (prestosc == "" || prestosc == " ")
						{
							prestosc = "0";
						}
						if (minsto == "" || minsto == " ")
						{
							minsto = "0";
						}
						if (theor == "Stock On")
						{
							label28.Text = "Last Added : " + label13 + "______Stock : " + prestosc;
							if (Convert.ToDecimal(prestosc) > Convert.ToDecimal(minsto))
							{
								label28.BackColor = Color.FromArgb(24, 183, 55);
							}
							if (Convert.ToDecimal(prestosc) < Convert.ToDecimal(minsto) && Convert.ToDecimal(prestosc) >= 0m)
							{
								label28.BackColor = Color.FromArgb(26, 96, 161);
							}
							if (Convert.ToDecimal(prestosc) < 0m)
							{
								label28.BackColor = Color.Red;
							}
						}
						else
						{
							label28.Text = "Last Added : " + label13;
							label28.BackColor = Color.Black;
						}
						if (gstype == "Include")
						{
							// Same Include calculation, with the typed quantity in place of 1.
							string value2 = (Convert.ToDecimal(label2) * Convert.ToDecimal(textBox1.Text)).ToString("0.00");
							double percentage2 = Convert.ToDouble(label48) + 100.0;
							double excludervalue2 = Convert.ToDouble(value2) / percentage2 * Convert.ToDouble(label48);
							string convertsa2 = Math.Round(Convert.ToDecimal(value2)).ToString("0.00");
							// A typed quantity of 0 gives a per-unit tax of 0 instead of a
							// division by zero.
							string sgs3 = (Convert.ToDecimal(textBox1.Text) == 0m ? 0m : Convert.ToDecimal(excludervalue2) / Convert.ToDecimal(textBox1.Text)).ToString("0.00");
							double roundmsg3 = Convert.ToDouble(Convert.ToDecimal(label2) - Convert.ToDecimal(sgs3));
							roundmsg3.ToString("0");
							// The stock check compares the typed quantity itself, because nothing
							// of this item is on the bill yet.
							if (stoc == "on" && Convert.ToDecimal(textBox1.Text) > Convert.ToDecimal(prestosc))
							{
								DialogResult result3 = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
								if (AllowZeroStockBilling == "on" && result3 == DialogResult.Yes)
								{
									// The quantity cell stores the typed text as entered, not a
									// converted number.
									dataGridView2.Rows.Add(label38, label13, itextl4, textBox1.Text, itextl5, label2, convertsa2, itextl6, label34, excludervalue2, "", "", label2, sgs3);
									dataGridView5.Rows.Add(label34);
									GST();
									att();
									label22.Text = dataGridView2.Rows.Count.ToString();
									GST();
								}
							}
							else
							{
								dataGridView2.Rows.Add(label38, label13, itextl4, textBox1.Text, itextl5, label2, convertsa2, itextl6, label34, excludervalue2, "", "", label2, sgs3);
								dataGridView5.Rows.Add(label34);
								GST();
								att();
								label22.Text = dataGridView2.Rows.Count.ToString();
								GST();
							}
						}
						else if (gstype == "Exclude")
						{
							// Example: typed 3, price 40, rate 12 gives tax 14.4, a line total of
							// 134.00 and a per-unit tax of 4.80.
							string getval = (Convert.ToDecimal(textBox1.Text) * Convert.ToDecimal(label2)).ToString();
							double getval2 = Convert.ToDouble(label48);
							double getval3 = Convert.ToDouble(getval) * getval2 / 100.0;
							label6 = Math.Round(Convert.ToDouble(getval) + Convert.ToDouble(getval3)).ToString("0.00");
							Math.Round(Convert.ToDecimal(label6)).ToString("0.00");
							string sgs = (Convert.ToDecimal(textBox1.Text) == 0m ? 0m : Convert.ToDecimal(getval3) / Convert.ToDecimal(textBox1.Text)).ToString("0.00");
							if (stoc == "on" && Convert.ToDecimal(textBox1.Text) > Convert.ToDecimal(prestosc))
							{
								DialogResult result4 = MessageBox.Show("There is No Stock.No Bill.Do You Want To Add to Bill", "Fenrarex", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
								if (AllowZeroStockBilling == "on" && result4 == DialogResult.Yes)
								{
									dataGridView2.Rows.Add(label38, label13, itextl4, textBox1.Text, itextl5, label2, label6, itextl6, label34, getval3, "", "", label2, sgs);
									dataGridView5.Rows.Add(label34);
									GST();
									att();
									label22.Text = dataGridView2.Rows.Count.ToString();
									GST();
								}
							}
							else
							{
								dataGridView2.Rows.Add(label38, label13, itextl4, textBox1.Text, itextl5, label2, label6, itextl6, label34, getval3, "", "", label2, sgs);
								dataGridView5.Rows.Add(label34);
								GST();
								att();
								label22.Text = dataGridView2.Rows.Count.ToString();
								GST();
							}
						}
					}
				}
				// Reached on every direct-billing path except the early return. The typed quantity
				// is used once, and the tax field is reset for the next tap.
				textBox1.Text = "";
				textBox3.Text = "";
				label48 = "0";
			}
			else
			{
				// Variation path: the item's choices are handled by Form175, which receives this
				// form and the tapped name.
				this.SuspendLayout();
				// A borderless black form at 35% opacity covers this form's client area to dim it
				// while the dialog is open.
				Form overlay = new Form();
				overlay.StartPosition = FormStartPosition.Manual;
				overlay.FormBorderStyle = FormBorderStyle.None;
				overlay.Opacity = 0.35;
				overlay.BackColor = Color.Black;
				overlay.Size = base.ClientSize;
				overlay.Location = PointToScreen(Point.Empty);
				overlay.ShowInTaskbar = false;
				overlay.Owner = this;
				// This handler keeps the overlay aligned with the client area if this form moves
				// while the dialog is up.
				EventHandler parentdicu = delegate
				{
					overlay.Location = PointToScreen(Point.Empty);
				};
				LocationChanged += parentdicu;
				overlay.TopMost = true;
				using (Form175 dic = new Form175(this))
				{
					// The dialog is owned by the overlay and the overlay by this form, so the
					// dialog stays above the dimmed area.
					dic.Owner = overlay;
					dic.StartPosition = FormStartPosition.CenterParent;
					dic.TopMost = true;
					dic.variton = tag1;
					dic.ShowInTaskbar = false;
					// Layout is resumed without forcing a layout pass, before anything is shown.
					ResumeLayout(false);
					overlay.Show();
					// ShowDialog blocks until Form175 closes, so the cleanup lines run only
					// afterwards.
					dic.ShowDialog();
					// The handler is detached before the overlay is disposed, so later moves of
					// this form do not touch the disposed overlay. The using block disposes the
					// dialog.
					LocationChanged -= parentdicu;
					overlay.Dispose();
				}
			}
		}
	}
}
