/*
 * Saves a room bill from the form's grids and labels into the local SQLite tables, then prints
 * kitchen tickets and the bill. When editing, the old invoice is undone before anything new is
 * written: its report rows are marked deleted, its ticket, bill and statement rows are removed,
 * and its amounts come off the mode, room and item totals. A new bill takes an invoice number and
 * a ticket number first. The lines in dataGridView2 are then written to reports, stock and
 * kotsbills, and one bills row is added. The itemwise, roomwise and modes totals are then read,
 * changed and written back. Form fields such as textBox2, koin and label58 carry the invoice
 * number, ticket number and amount to pay between these steps, and the form is reset and closed at
 * the end unless numbering fails.
 */
using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using System.Windows.Forms;
using Guna.UI2.WinForms;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using QRCoder;
namespace valtanix
{
	public partial class Form37 : Form
	{
		/// <summary>
		/// Being async void lets the bill printing at the end be awaited without blocking the form;
		/// all the database work before the first await runs synchronously on the UI thread.
		/// </summary>
		private async void guna2GradientButton2_Click(object sender, EventArgs e)
		{
			// systemtype and bepso are separate switches, each compared with lowercase "on", so
			// the click sound and the console beep can both fire.
			if (systemtype == "on")
			{
				buttonsound();
			}
			DateTime dateTime = DateTime.Now;
			// label27 holds the time to the minute and becomes the times column of the reports
			// rows; text2 below, with seconds, fills the uptimes columns.
			label27.Text = dateTime.ToString("hh:mm tt");
			DateTime dateTime2 = DateTime.Now;

			// Get current business date
			BusinessDateManager businessDateManager = new BusinessDateManager();
			// The updates columns are stamped with this business date in dd-MM-yyyy form, while
			// the bill's own date columns take dateTimePicker1.Text instead.
			DateTime businessDate = businessDateManager.GetBusinessDate();
			string dateStr = businessDate.ToString("dd-MM-yyyy");

			string text2 = dateTime2.ToString("hh:mm:ss tt");
			if (bepso == "on")
			{
				Console.Beep();
			}
			for (int i = 0; i < dataGridView1.Rows.Count; i++)
			{
				foreach (Control control in smoothScrollPanel2.Content.Controls)
				{
					if (control.Name == dataGridView1.Rows[i].Cells[0].Value.ToString())
					{
					}
				}
			}
			// dataGridView1 is emptied before the item check, so it is cleared even when the save
			// is refused.
			dataGridView1.Rows.Clear();
			// label22 holds the item count as text. "0" stops the save with a warning, but the
			// reset and Close at the end of the handler still run, so the form closes anyway.
			if (label22.Text == "0")
			{
				MessageBox.Show("Please Enter Items.", "Fenrarex FC", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else
			{
				GST();
				att();
				// After GST() and att(), the count is taken again from dataGridView2, the grid
				// that the insert loops below walk.
				label22.Text = dataGridView2.Rows.Count.ToString();
				// label58 is the amount to pay. "0" means none was set, so it falls back to label7
				// rounded to a whole number; for example, "245.6" becomes "246".
				if (label58 == "0")
				{
					label58 = label7.Text;
					label58 = Math.Round(Convert.ToDouble(label58)).ToString();
				}
				// Edit mode undoes the stored invoice textBox2 on dateTimePicker1's date before
				// the new lines are written. Every statement here opens its own connection and
				// only shows a message on error, so later steps still run after one fails.
				if (type == "Edit")
				{
					SQLiteConnection sqliteConnection = new SQLiteConnection(DatabaseConfig.ConnectionString);
					// Report rows are flagged delet = 'true' with PendingUpload = '1' rather than
					// removed. This must run before the new reports rows are inserted under the
					// same invoice number, or those would be flagged too. The substr pieces turn
					// dd-MM-yyyy text into yyyy-MM-dd so SQLite's date() can compare the two
					// sides.
					SQLiteCommand sqliteCommand = new SQLiteCommand("UPDATE reports SET delet = 'true', PendingUpload = '1' WHERE (delet IS NULL OR delet != 'true') and Invoice = @invoice AND date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2))", sqliteConnection);
					sqliteCommand.Parameters.AddWithValue("@invoice", textBox2);
					sqliteCommand.Parameters.AddWithValue("@date", dateTimePicker1.Text);
					try
					{
						sqliteConnection.Open();
						sqliteCommand.ExecuteNonQuery();
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, "ok5");
					}
					sqliteConnection.Close();
					SQLiteConnection sqliteConnection2 = new SQLiteConnection(DatabaseConfig.ConnectionString);
					// Ticket lines for the old invoice and date are deleted outright; fresh ones
					// are inserted further down under the same invoice number.
					SQLiteCommand sqliteCommand2 = new SQLiteCommand("delete from kotsbills where inv = @invoice and date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", sqliteConnection2);
					sqliteCommand2.Parameters.AddWithValue("@invoice", textBox2);
					sqliteCommand2.Parameters.AddWithValue("@date", dateTimePicker1.Text);
					try
					{
						sqliteConnection2.Open();
						sqliteCommand2.ExecuteNonQuery();
					}
					catch (Exception ex2)
					{
						MessageBox.Show(ex2.Message, "ok5");
					}
					sqliteConnection2.Close();
					SQLiteConnection sqliteConnection3 = new SQLiteConnection(DatabaseConfig.ConnectionString);
					// The >= and <= bounds are the same date, so this matches that single day,
					// just like the = tests in the other statements.
					SQLiteCommand sqliteCommand3 = new SQLiteCommand("delete from bills where billno = @invoice and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) >= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) <= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", sqliteConnection3);
					sqliteCommand3.Parameters.AddWithValue("@invoice", textBox2);
					sqliteCommand3.Parameters.AddWithValue("@date", dateTimePicker1.Text);
					try
					{
						sqliteConnection3.Open();
						sqliteCommand3.ExecuteNonQuery();
					}
					catch (Exception ex3)
					{
						MessageBox.Show(ex3.Message, "ok5");
					}
					sqliteConnection3.Close();
					SQLiteConnection sqliteConnection4 = new SQLiteConnection(DatabaseConfig.ConnectionString);
					// Statement rows for the invoice and date are deleted; this handler does not
					// insert statment rows again.
					SQLiteCommand sqliteCommand4 = new SQLiteCommand("delete from statment where billno = @invoice and date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", sqliteConnection4);
					sqliteCommand4.Parameters.AddWithValue("@invoice", textBox2);
					sqliteCommand4.Parameters.AddWithValue("@date", dateTimePicker1.Text);
					try
					{
						sqliteConnection4.Open();
						sqliteCommand4.ExecuteNonQuery();
					}
					catch (Exception ex4)
					{
						MessageBox.Show(ex4.Message, "ok5");
					}
					sqliteConnection4.Close();
					// The remote deletes run only when onlineserver is "on". Because && stops at
					// the first false test, CheckForInternetConnection is not called otherwise. A
					// remote failure shows a message and the local save carries on.
					if (onlineserver == "on" && CheckForInternetConnection())
					{
						SQLiteConnection sqliteConnection5 = new SQLiteConnection($"Data Source=sqlserver.example,10008;Initial Catalog={servedatabse};User ID=YOUR_USER_ID;Password=YOUR_PASSWORD;Max Pool Size=100;MultipleActiveResultSets=True;Connect Timeout=120;");
						SQLiteCommand sqliteCommand5 = new SQLiteCommand("DELETE FROM [" + servedatabse + "].[bills] WHERE billno = @billno AND date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", sqliteConnection5);
						sqliteCommand5.Parameters.AddWithValue("@billno", textBox2);
						sqliteCommand5.Parameters.AddWithValue("@date", dateTimePicker1.Text);
						try
						{
							// Open is guarded by the state test, and the finally block closes only
							// an open connection, so a failed open still ends in the catch
							// message.
							if (sqliteConnection5.State != ConnectionState.Open)
							{
								sqliteConnection5.Open();
							}
							sqliteCommand5.ExecuteNonQuery();
						}
						catch (Exception ex5)
						{
							MessageBox.Show("An error occurred: " + ex5.Message, "Error");
						}
						finally
						{
							if (sqliteConnection5.State == ConnectionState.Open)
							{
								sqliteConnection5.Close();
							}
						}
						{
							// The remote statment delete mirrors the bills delete above, with its
							// own connection and error message.
							SQLiteConnection sqliteConnection6 = new SQLiteConnection($"Data Source=sqlserver.example,10008;Initial Catalog={servedatabse};User ID=YOUR_USER_ID;Password=YOUR_PASSWORD;Max Pool Size=100;MultipleActiveResultSets=True;Connect Timeout=120;");
							SQLiteCommand sqliteCommand6 = new SQLiteCommand("DELETE FROM [" + servedatabse + "].[statment] WHERE billno = @billno AND date(substr(datesa, 7, 4) || '-' || substr(datesa, 4, 2) || '-' || substr(datesa, 1, 2)) = date(substr(@date, 7, 4) || '-' || substr(@date, 4, 2) || '-' || substr(@date, 1, 2));", sqliteConnection6);
							sqliteCommand6.Parameters.AddWithValue("@billno", textBox2);
							sqliteCommand6.Parameters.AddWithValue("@date", dateTimePicker1.Text);
							try
							{
								if (sqliteConnection6.State != ConnectionState.Open)
								{
									sqliteConnection6.Open();
								}
								sqliteCommand6.ExecuteNonQuery();
							}
							catch (Exception ex6)
							{
								MessageBox.Show("An error occurred: " + ex6.Message, "Error");
							}
							finally
							{
								if (sqliteConnection6.State == ConnectionState.Open)
								{
									sqliteConnection6.Close();
								}
							}
						}
					}
					SQLiteConnection sqliteConnection7 = new SQLiteConnection(DatabaseConfig.ConnectionString);
					// The old amount edivalue and one bill come off the modes row of the old
					// payment mode edimode. The new bill is later added under label40, so changing
					// the payment mode moves the total between rows.
					SQLiteCommand sqliteCommand7 = new SQLiteCommand("update modes set amount = amount - @amount,bills = bills - 1,updates = @updates,uptimes = @uptimes where date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and modeas = @mode;", sqliteConnection7);
					sqliteCommand7.Parameters.AddWithValue("@amount", edivalue);
					sqliteCommand7.Parameters.AddWithValue("@updates", dateStr);
					sqliteCommand7.Parameters.AddWithValue("@uptimes", text2);
					sqliteCommand7.Parameters.AddWithValue("@date", dateTimePicker1.Text);
					sqliteCommand7.Parameters.AddWithValue("@mode", edimode);
					try
					{
						sqliteConnection7.Open();
						sqliteCommand7.ExecuteNonQuery();
					}
					catch (Exception ex7)
					{
						MessageBox.Show(ex7.Message, "ok5");
					}
					sqliteConnection7.Close();
					// The credit rollback runs only for the exact text "CREDIT". Customer edcuid's
					// balance drops by edivalue and the row is marked for upload.
					if (edimode == "CREDIT")
					{
						SQLiteConnection sqliteConnection8 = new SQLiteConnection(DatabaseConfig.ConnectionString);
						SQLiteCommand sqliteCommand8 = new SQLiteCommand("update creditcu set balance = balance - @amount,updates = @updates,uptimes = @uptimes,HotelID = @hotelID,PendingUpload = '1' where ID = @id;", sqliteConnection8);
						sqliteCommand8.Parameters.AddWithValue("@amount", edivalue);
						sqliteCommand8.Parameters.AddWithValue("@updates", dateStr);
						sqliteCommand8.Parameters.AddWithValue("@uptimes", text2);
						sqliteCommand8.Parameters.AddWithValue("@hotelID", hotelID);
						sqliteCommand8.Parameters.AddWithValue("@id", edcuid);
						try
						{
							sqliteConnection8.Open();
							sqliteCommand8.ExecuteNonQuery();
						}
						catch (Exception ex8)
						{
							MessageBox.Show(ex8.Message, "ok5");
						}
						sqliteConnection8.Close();
					}
					SQLiteConnection sqliteConnection9 = new SQLiteConnection(DatabaseConfig.ConnectionString);
					// The old bill's count and amount (with the service amount, as it was booked) come
					// off the roomwise row for the room in label24.Text. The new amounts are booked
					// further down under `room`.
					SQLiteCommand sqliteCommand9 = new SQLiteCommand("update roomwise set bils = bils - 1,amount = amount - @amount,updates = @updates,uptimes = @uptimes where date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and room = @room;", sqliteConnection9);
					// Both parts are parsed as doubles; for example, edivalue "300" and sercies
					// "20" take "320" off the room row.
					sqliteCommand9.Parameters.AddWithValue("@amount", (Convert.ToDouble(edivalue) + Convert.ToDouble(sercies)).ToString());
					sqliteCommand9.Parameters.AddWithValue("@updates", dateStr);
					sqliteCommand9.Parameters.AddWithValue("@uptimes", text2);
					sqliteCommand9.Parameters.AddWithValue("@date", dateTimePicker1.Text);
					sqliteCommand9.Parameters.AddWithValue("@room", label24.Text);
					try
					{
						sqliteConnection9.Open();
						sqliteCommand9.ExecuteNonQuery();
					}
					catch (Exception ex9)
					{
						MessageBox.Show(ex9.Message, "ok5");
					}
					sqliteConnection9.Close();
					// dataGridView7 holds the old bill's lines: cell 0 is the item, cell 1 the
					// quantity, cell 2 a per-unit price and cell 3 the GST amount.
					for (int j = 0; j < dataGridView7.Rows.Count; j++)
					{
						string text3 = dataGridView7.Rows[j].Cells[1].Value.ToString();
						// The amount taken off is quantity times cell 2 in decimal arithmetic,
						// e.g. 2 × 120.50 gives "241.00".
						string text4 = (Convert.ToDecimal(dataGridView7.Rows[j].Cells[1].Value) * Convert.ToDecimal(dataGridView7.Rows[j].Cells[2].Value)).ToString();
						string text5 = dataGridView7.Rows[j].Cells[3].Value.ToString();
						string text6 = dataGridView7.Rows[j].Cells[0].Value.ToString();
						SQLiteConnection sqliteConnection10 = new SQLiteConnection(DatabaseConfig.ConnectionString);
						SQLiteCommand sqliteCommand10 = new SQLiteCommand("update itemwise2 set qtys = qtys - @qty,amounts = amounts - @amount,gstamt = gstamt - @gst,updates = @updates,uptimes = @uptimes where date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and items = @item;", sqliteConnection10);
						sqliteCommand10.Parameters.AddWithValue("@qty", text3);
						sqliteCommand10.Parameters.AddWithValue("@amount", text4);
						sqliteCommand10.Parameters.AddWithValue("@gst", text5);
						sqliteCommand10.Parameters.AddWithValue("@updates", dateStr);
						sqliteCommand10.Parameters.AddWithValue("@uptimes", text2);
						sqliteCommand10.Parameters.AddWithValue("@date", dateTimePicker1.Text);
						sqliteCommand10.Parameters.AddWithValue("@item", text6);
						try
						{
							sqliteConnection10.Open();
							sqliteCommand10.ExecuteNonQuery();
						}
						catch (Exception ex10)
						{
							MessageBox.Show(ex10.Message, "ok5");
						}
						sqliteConnection10.Close();
						SQLiteConnection sqliteConnection11 = new SQLiteConnection(DatabaseConfig.ConnectionString);
						// Stock goes back up by the old quantity here, and the insert loops below
						// take the new quantity off again, so the net change is the difference.
						// Items flagged deleted or not marked 'Stock On' are left alone.
						SQLiteCommand sqliteCommand11 = new SQLiteCommand("update items set stocks = stocks + @qty, PendingUpload = '1',updates = @updates,uptimes = @uptimes where (delet IS NULL OR delet != 'true') and Nameas = @item and stockstatus = 'Stock On';", sqliteConnection11);
						sqliteCommand11.Parameters.AddWithValue("@qty", text3);
						sqliteCommand11.Parameters.AddWithValue("@updates", dateStr);
						sqliteCommand11.Parameters.AddWithValue("@uptimes", text2);
						sqliteCommand11.Parameters.AddWithValue("@item", text6);
						try
						{
							sqliteConnection11.Open();
							sqliteCommand11.ExecuteNonQuery();
						}
						catch (Exception ex11)
						{
							MessageBox.Show(ex11.Message);
						}
						sqliteConnection11.Close();
					}
				}
				// A new bill takes a fresh invoice number. In edit mode textBox2 keeps the old
				// number, so the new rows replace the ones removed above.
				if (type != "Edit")
				{
					// With bicou "on", numbering runs across all dates from the highest invs in
					// inv. Otherwise it restarts per date, counting only rows whose datesa matches
					// dateTimePicker1.
					if (bicou == "on")
					{
						using (SQLiteConnection connection = new SQLiteConnection(DatabaseConfig.ConnectionString))
						{
							connection.Open();
							// Reading the highest number and inserting the next one share a
							// transaction, so either both happen or the rollback leaves inv
							// unchanged.
							SQLiteTransaction transaction = connection.BeginTransaction();
							try
							{
								object obj = new SQLiteCommand("SELECT invs FROM inv ORDER BY invs DESC LIMIT 1;", connection, transaction).ExecuteScalar();
								if (obj != null)
								{
									int num = Convert.ToInt32(obj);
									// For example, a highest invs of 41 makes the new invoice
									// "42", and that number is stored in inv to mark it as used.
									textBox2 = (num + 1).ToString();
									SQLiteCommand sqliteCommand12 = new SQLiteCommand("INSERT INTO inv (invs, datesa) VALUES (@newInvoiceNumber, @datesa);", connection, transaction);
									sqliteCommand12.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
									sqliteCommand12.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
									sqliteCommand12.ExecuteNonQuery();
								}
								else
								{
									// An empty inv table makes ExecuteScalar return null, so
									// numbering starts at 1.
									textBox2 = "1";
									SQLiteCommand sqliteCommand13 = new SQLiteCommand("INSERT INTO inv (invs, datesa) VALUES (@newInvoiceNumber, @datesa);", connection, transaction);
									sqliteCommand13.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
									sqliteCommand13.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
									sqliteCommand13.ExecuteNonQuery();
								}
								transaction.Commit();
							}
							catch (Exception ex12)
							{
								// On failure the transaction is rolled back, the error is shown
								// and the save stops.
								transaction.Rollback();
								Console.WriteLine(ex12.Message);
								MessageBox.Show(ex12.Message);
								label58 = "0";
								return;
							}
						}
					}
					else
					{
						using (SQLiteConnection connection2 = new SQLiteConnection(DatabaseConfig.ConnectionString))
						{
							connection2.Open();
							SQLiteTransaction transaction2 = connection2.BeginTransaction();
							try
							{
								// Only rows for the bill's date count here, so the first bill of a
								// new day gets 1 even when earlier days went higher.
								SQLiteCommand lastInvoiceCommand = new SQLiteCommand("SELECT invs FROM inv where date(substr(datesa,7,4) || '-' || substr(datesa,4,2) || '-' || substr(datesa,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) ORDER BY invs DESC LIMIT 1;", connection2, transaction2);
								lastInvoiceCommand.Parameters.AddWithValue("@date", dateTimePicker1.Text);
								object obj2 = lastInvoiceCommand.ExecuteScalar();
								if (obj2 != null)
								{
									int num2 = Convert.ToInt32(obj2);
									textBox2 = (num2 + 1).ToString();
									SQLiteCommand sqliteCommand14 = new SQLiteCommand("INSERT INTO inv (invs, datesa) VALUES (@newInvoiceNumber, @datesa);", connection2, transaction2);
									sqliteCommand14.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
									sqliteCommand14.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
									sqliteCommand14.ExecuteNonQuery();
								}
								else
								{
									textBox2 = "1";
									SQLiteCommand sqliteCommand15 = new SQLiteCommand("INSERT INTO inv (invs, datesa) VALUES (@newInvoiceNumber, @datesa);", connection2, transaction2);
									sqliteCommand15.Parameters.AddWithValue("@newInvoiceNumber", textBox2);
									sqliteCommand15.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
									sqliteCommand15.ExecuteNonQuery();
								}
								transaction2.Commit();
							}
							catch (Exception ex13)
							{
								// As in the branch above, the early return skips the reset and
								// Close at the end, so the form stays open with its lines still in
								// dataGridView2.
								transaction2.Rollback();
								Console.WriteLine(ex13.Message);
								MessageBox.Show(ex13.Message);
								label58 = "0";
								return;
							}
						}
					}
				}
				// A new bill's kitchen ticket number koin is the highest kots plus one, recorded
				// in kotnum. In edit mode koin keeps its current value.
				if (type != "Edit")
				{
					SQLiteConnection sqliteConnection12 = new SQLiteConnection(DatabaseConfig.ConnectionString);
					SQLiteCommand sqliteCommand16 = new SQLiteCommand("select * from kotnum order by kots desc LIMIT 1;", sqliteConnection12);
					try
					{
						sqliteConnection12.Open();
						SQLiteDataReader sqliteDataReader = sqliteCommand16.ExecuteReader();
						// If kotnum has no rows the loop body never runs, so koin keeps whatever
						// it held before, and that value is still inserted below.
						while (sqliteDataReader.Read())
						{
							int num3 = Convert.ToInt32(sqliteDataReader["kots"]);
							koin = (num3 + 1).ToString();
						}
					}
					catch (Exception ex14)
					{
						MessageBox.Show(ex14.Message);
					}
					sqliteConnection12.Close();
					SQLiteConnection sqliteConnection13 = new SQLiteConnection(DatabaseConfig.ConnectionString);
					SQLiteCommand sqliteCommand17 = new SQLiteCommand("insert into kotnum (kots) values (@kots);", sqliteConnection13);
					sqliteCommand17.Parameters.AddWithValue("@kots", koin);
					try
					{
						sqliteConnection13.Open();
						sqliteCommand17.ExecuteNonQuery();
					}
					catch
					{
					}
					sqliteConnection13.Close();
				}
				// From here on, the bill amount is the rounded whole value of label7. Math.Round
				// rounds halves to even, so 245.5 → "246" but 244.5 → "244". The amount to pay after
				// the discount is label58.
				label7.Text = Math.Round(Convert.ToDouble(label7.Text)).ToString();
				// With label63 "on", the same rows are written as in the else branch. On every
				// pass a QR image is also built for the bill and shown in pictureBox1.
				if (label63.Text == "on")
				{
					for (int k = 0; k < dataGridView2.Rows.Count; k++)
					{
						pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
						qrdo = "";
						// A blank or single-space qrtext2 puts label64 into the QR code as it is.
						// Otherwise a UPI pay link is built with qrtext2 as pa and label64 as pn.
						// With fixedupiamt "on", the amount to pay label58 is added as am.
						if (qrtext2 == "" || qrtext2 == " ")
						{
							qrdo = label64;
						}
						else if (fixedupiamt == "on")
						{
							qrdo = "upi://pay?pa=" + qrtext2 + "&pn=" + label64 + "&am=" + label58 ?? "";
						}
						else
						{
							qrdo = "upi://pay?pa=" + qrtext2 + "&pn=" + label64 ?? "";
						}
						// ECC level Q lets the code be read with roughly a quarter of it damaged,
						// and GetGraphic(5) draws five pixels per module.
						var qrCodeData = new QRCodeGenerator().CreateQrCode(qrdo, QRCodeGenerator.ECCLevel.Q);
						var qrCode = new QRCode(qrCodeData);
						pictureBox1.Image = qrCode.GetGraphic(5);
						MemoryStream memoryStream = new MemoryStream();
						pictureBox1.Image.Save(memoryStream, ImageFormat.Jpeg);
						memoryStream.ToArray();
						string text7 = "";
						// Cell 11 holds the item note. "..." and empty both mean none; anything
						// else is saved as "[Note] : " plus the text, in both reports and
						// kotsbills.
						if (dataGridView2.Rows[k].Cells[11].Value.ToString() == "...")
						{
							text7 = "";
						}
						else if (dataGridView2.Rows[k].Cells[11].Value.ToString() == "")
						{
							text7 = "";
						}
						else
						{
							text7 = "[Note] : " + dataGridView2.Rows[k].Cells[11].Value.ToString();
						}
						SQLiteConnection sqliteConnection14 = new SQLiteConnection(DatabaseConfig.ConnectionString);
						// One reports row per line. It takes the line's own cells (1 item name, 3
						// quantity, 5 rate, 6 amount, 8 kitchen, 12 and 13 per-item rate and tax)
						// plus the bill-wide values repeated on every row. dep is fixed to 'Room'
						// and sever to 'SERVER'.
						SQLiteCommand sqliteCommand18 = new SQLiteCommand("insert into reports (Invoice,Dates,particulars,quantity,rate,amount,dep,modeas,gst,cgst,sgst,amt,disc,disamount,billamount,customerID,customername,custoemrphone,sever,kitchen,room,staff,servicesa,times,konumc,choices,itemrate,peritemtax,HotelID) values (@Invoice,@Dates,@particulars,@quantity,@rate,@amount,'Room',@modeas,@gst,@cgst,@sgst,@amt,@disc,@disamount,@billamount,@customerID,@customername,@custoemrphone,'SERVER',@kitchen,@room,@staff,@servicesa,@times,@konumc,@choices,@itemrate,@peritemtax,@HotelID);", sqliteConnection14);
						sqliteCommand18.Parameters.AddWithValue("@Invoice", textBox2);
						sqliteCommand18.Parameters.AddWithValue("@Dates", dateTimePicker1.Text);
						sqliteCommand18.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[k].Cells[1].Value));
						sqliteCommand18.Parameters.AddWithValue("@quantity", Convert.ToString(dataGridView2.Rows[k].Cells[3].Value));
						sqliteCommand18.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[k].Cells[5].Value));
						sqliteCommand18.Parameters.AddWithValue("@amount", Convert.ToString(dataGridView2.Rows[k].Cells[6].Value));
						// label40 is the payment mode; it is reset to "CASH" when the handler
						// finishes.
						sqliteCommand18.Parameters.AddWithValue("@modeas", label40);
						sqliteCommand18.Parameters.AddWithValue("@gst", label50.Text);
						sqliteCommand18.Parameters.AddWithValue("@cgst", label51.Text);
						sqliteCommand18.Parameters.AddWithValue("@sgst", label53.Text);
						sqliteCommand18.Parameters.AddWithValue("@amt", label58);
						sqliteCommand18.Parameters.AddWithValue("@disc", label57);
						sqliteCommand18.Parameters.AddWithValue("@disamount", label59);
						// billamount is label7 after rounding, and amt is label58; disc and
						// disamount come from label57 and label59.
						sqliteCommand18.Parameters.AddWithValue("@billamount", label7.Text);
						sqliteCommand18.Parameters.AddWithValue("@customerID", label60);
						sqliteCommand18.Parameters.AddWithValue("@customername", label61);
						sqliteCommand18.Parameters.AddWithValue("@custoemrphone", label62);
						sqliteCommand18.Parameters.AddWithValue("@kitchen", Convert.ToString(dataGridView2.Rows[k].Cells[8].Value));
						sqliteCommand18.Parameters.AddWithValue("@room", room);
						sqliteCommand18.Parameters.AddWithValue("@staff", staf);
						sqliteCommand18.Parameters.AddWithValue("@servicesa", sercies);
						sqliteCommand18.Parameters.AddWithValue("@times", label27.Text);
						sqliteCommand18.Parameters.AddWithValue("@konumc", koin);
						sqliteCommand18.Parameters.AddWithValue("@choices", text7);
						sqliteCommand18.Parameters.AddWithValue("@itemrate", Convert.ToString(dataGridView2.Rows[k].Cells[12].Value));
						sqliteCommand18.Parameters.AddWithValue("@peritemtax", Convert.ToString(dataGridView2.Rows[k].Cells[13].Value));
						sqliteCommand18.Parameters.AddWithValue("@HotelID", hotelID);
						try
						{
							sqliteConnection14.Open();
							sqliteCommand18.ExecuteNonQuery();
						}
						catch (Exception ex15)
						{
							MessageBox.Show(ex15.Message, "ok", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
						sqliteConnection14.Close();
						SQLiteConnection sqliteConnection15 = new SQLiteConnection(DatabaseConfig.ConnectionString);
						// Stock falls by the line quantity, but only for items not flagged deleted
						// and marked 'Stock On'.
						SQLiteCommand sqliteCommand19 = new SQLiteCommand("update items set stocks = stocks - @qty, PendingUpload = '1',updates = @updates,uptimes = @uptimes where (delet IS NULL OR delet != 'true') and Nameas = @item and stockstatus = 'Stock On';", sqliteConnection15);
						sqliteCommand19.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[k].Cells[3].Value));
						sqliteCommand19.Parameters.AddWithValue("@updates", dateStr);
						sqliteCommand19.Parameters.AddWithValue("@uptimes", text2);
						sqliteCommand19.Parameters.AddWithValue("@item", Convert.ToString(dataGridView2.Rows[k].Cells[1].Value));
						try
						{
							sqliteConnection15.Open();
							sqliteCommand19.ExecuteNonQuery();
						}
						catch (Exception ex16)
						{
							MessageBox.Show(ex16.Message);
						}
						sqliteConnection15.Close();
						SQLiteConnection sqliteConnection16 = new SQLiteConnection(DatabaseConfig.ConnectionString);
						// The kotsbills row ties the line to invoice textBox2 and ticket koin,
						// with dep 'Room' and server 'SERVER'.
						SQLiteCommand sqliteCommand20 = new SQLiteCommand("insert into kotsbills (inv,datesa,dep,server,konumc,particulars,qty,rate,choices) values (@inv,@datesa,'Room','SERVER',@konumc,@particulars,@qty,@rate,@choices);", sqliteConnection16);
						sqliteCommand20.Parameters.AddWithValue("@inv", textBox2);
						sqliteCommand20.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
						sqliteCommand20.Parameters.AddWithValue("@konumc", koin);
						sqliteCommand20.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[k].Cells[1].Value));
						sqliteCommand20.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[k].Cells[3].Value));
						sqliteCommand20.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[k].Cells[5].Value));
						sqliteCommand20.Parameters.AddWithValue("@choices", text7);
						try
						{
							sqliteConnection16.Open();
							sqliteCommand20.ExecuteNonQuery();
						}
						catch (Exception ex17)
						{
							MessageBox.Show(ex17.Message, "ok5");
						}
						sqliteConnection16.Close();
					}
				}
				else
				{
					// Without the QR switch the same three writes run for each line: a reports
					// row, a stock decrease and a kotsbills row.
					for (int l = 0; l < dataGridView2.Rows.Count; l++)
					{
						string text8 = "";
						if (dataGridView2.Rows[l].Cells[11].Value.ToString() == "...")
						{
							text8 = "";
						}
						else if (dataGridView2.Rows[l].Cells[11].Value.ToString() == "")
						{
							text8 = "";
						}
						else
						{
							text8 = "[Note] : " + dataGridView2.Rows[l].Cells[11].Value.ToString();
						}
						SQLiteConnection sqliteConnection17 = new SQLiteConnection(DatabaseConfig.ConnectionString);
						SQLiteCommand sqliteCommand21 = new SQLiteCommand("insert into reports (Invoice,Dates,particulars,quantity,rate,amount,dep,modeas,gst,cgst,sgst,amt,disc,disamount,billamount,customerID,customername,custoemrphone,sever,kitchen,room,staff,servicesa,times,konumc,choices,itemrate,peritemtax,HotelID) values (@Invoice,@Dates,@particulars,@quantity,@rate,@amount,'Room',@modeas,@gst,@cgst,@sgst,@amt,@disc,@disamount,@billamount,@customerID,@customername,@custoemrphone,'SERVER',@kitchen,@room,@staff,@servicesa,@times,@konumc,@choices,@itemrate,@peritemtax,@HotelID);", sqliteConnection17);
						sqliteCommand21.Parameters.AddWithValue("@Invoice", textBox2);
						sqliteCommand21.Parameters.AddWithValue("@Dates", dateTimePicker1.Text);
						sqliteCommand21.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[l].Cells[1].Value));
						sqliteCommand21.Parameters.AddWithValue("@quantity", Convert.ToString(dataGridView2.Rows[l].Cells[3].Value));
						sqliteCommand21.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[l].Cells[5].Value));
						sqliteCommand21.Parameters.AddWithValue("@amount", Convert.ToString(dataGridView2.Rows[l].Cells[6].Value));
						sqliteCommand21.Parameters.AddWithValue("@modeas", label40);
						sqliteCommand21.Parameters.AddWithValue("@gst", label50.Text);
						sqliteCommand21.Parameters.AddWithValue("@cgst", label51.Text);
						sqliteCommand21.Parameters.AddWithValue("@sgst", label53.Text);
						sqliteCommand21.Parameters.AddWithValue("@amt", label58);
						sqliteCommand21.Parameters.AddWithValue("@disc", label57);
						sqliteCommand21.Parameters.AddWithValue("@disamount", label59);
						sqliteCommand21.Parameters.AddWithValue("@billamount", label7.Text);
						sqliteCommand21.Parameters.AddWithValue("@customerID", label60);
						sqliteCommand21.Parameters.AddWithValue("@customername", label61);
						sqliteCommand21.Parameters.AddWithValue("@custoemrphone", label62);
						sqliteCommand21.Parameters.AddWithValue("@kitchen", Convert.ToString(dataGridView2.Rows[l].Cells[8].Value));
						sqliteCommand21.Parameters.AddWithValue("@room", room);
						sqliteCommand21.Parameters.AddWithValue("@staff", staf);
						sqliteCommand21.Parameters.AddWithValue("@servicesa", sercies);
						sqliteCommand21.Parameters.AddWithValue("@times", label27.Text);
						sqliteCommand21.Parameters.AddWithValue("@konumc", koin);
						sqliteCommand21.Parameters.AddWithValue("@choices", text8);
						sqliteCommand21.Parameters.AddWithValue("@itemrate", Convert.ToString(dataGridView2.Rows[l].Cells[12].Value));
						sqliteCommand21.Parameters.AddWithValue("@peritemtax", Convert.ToString(dataGridView2.Rows[l].Cells[13].Value));
						sqliteCommand21.Parameters.AddWithValue("@HotelID", hotelID);
						try
						{
							sqliteConnection17.Open();
							sqliteCommand21.ExecuteNonQuery();
						}
						catch (Exception ex18)
						{
							MessageBox.Show(ex18.Message, "ok1");
						}
						sqliteConnection17.Close();
						SQLiteConnection sqliteConnection18 = new SQLiteConnection(DatabaseConfig.ConnectionString);
						SQLiteCommand sqliteCommand22 = new SQLiteCommand("update items set stocks = stocks - @qty, PendingUpload = '1',updates = @updates,uptimes = @uptimes where (delet IS NULL OR delet != 'true') and Nameas = @item and stockstatus = 'Stock On';", sqliteConnection18);
						sqliteCommand22.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[l].Cells[3].Value));
						sqliteCommand22.Parameters.AddWithValue("@updates", dateStr);
						sqliteCommand22.Parameters.AddWithValue("@uptimes", text2);
						sqliteCommand22.Parameters.AddWithValue("@item", Convert.ToString(dataGridView2.Rows[l].Cells[1].Value));
						try
						{
							sqliteConnection18.Open();
							sqliteCommand22.ExecuteNonQuery();
						}
						catch (Exception ex19)
						{
							MessageBox.Show(ex19.Message);
						}
						sqliteConnection18.Close();
						SQLiteConnection sqliteConnection19 = new SQLiteConnection(DatabaseConfig.ConnectionString);
						SQLiteCommand sqliteCommand23 = new SQLiteCommand("insert into kotsbills (inv,datesa,dep,server,konumc,particulars,qty,rate,choices) values (@inv,@datesa,'Room','SERVER',@konumc,@particulars,@qty,@rate,@choices);", sqliteConnection19);
						sqliteCommand23.Parameters.AddWithValue("@inv", textBox2);
						sqliteCommand23.Parameters.AddWithValue("@datesa", dateTimePicker1.Text);
						sqliteCommand23.Parameters.AddWithValue("@konumc", koin);
						sqliteCommand23.Parameters.AddWithValue("@particulars", Convert.ToString(dataGridView2.Rows[l].Cells[1].Value));
						sqliteCommand23.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[l].Cells[3].Value));
						sqliteCommand23.Parameters.AddWithValue("@rate", Convert.ToString(dataGridView2.Rows[l].Cells[5].Value));
						sqliteCommand23.Parameters.AddWithValue("@choices", text8);
						try
						{
							sqliteConnection19.Open();
							sqliteCommand23.ExecuteNonQuery();
						}
						catch (Exception ex20)
						{
							MessageBox.Show(ex20.Message, "ok5");
						}
						sqliteConnection19.Close();
					}
				}
				SQLiteConnection sqliteConnection20 = new SQLiteConnection(DatabaseConfig.ConnectionString);
				// One bills row is written per invoice, with paids '0'. amount is the rounded bill
				// amount from label7, total the amount to pay (label58).
				SQLiteCommand sqliteCommand24 = new SQLiteCommand("insert into bills (Dates,billno,amount,disc,total,rooms,paids,updates,uptimes) values (@Dates,@billno,@amount,@disc,@total,@rooms,'0',@updates,@uptimes);", sqliteConnection20);
				sqliteCommand24.Parameters.AddWithValue("@Dates", dateTimePicker1.Text);
				sqliteCommand24.Parameters.AddWithValue("@billno", textBox2);
				sqliteCommand24.Parameters.AddWithValue("@amount", label7.Text);
				sqliteCommand24.Parameters.AddWithValue("@disc", label59);
				sqliteCommand24.Parameters.AddWithValue("@total", label58);
				sqliteCommand24.Parameters.AddWithValue("@rooms", room);
				sqliteCommand24.Parameters.AddWithValue("@updates", dateStr);
				sqliteCommand24.Parameters.AddWithValue("@uptimes", text2);
				try
				{
					sqliteConnection20.Open();
					sqliteCommand24.ExecuteNonQuery();
				}
				catch (Exception ex21)
				{
					MessageBox.Show(ex21.Message, "ok5");
				}
				sqliteConnection20.Close();
				// tt1 serves as the "row found" flag. It is reset to "0" after each item. When no
				// itemwise row matches the item and date, it stays "0" and a new row is inserted.
				qtys = "0";
				// itemwise holds per-item, per-date totals. This flow reads and adds to the
				// pickqty and pickamt columns only.
				for (int n = 0; n < dataGridView2.Rows.Count; n++)
				{
					SQLiteConnection sqliteConnection21 = new SQLiteConnection(DatabaseConfig.ConnectionString);
					SQLiteCommand itemwiseCommand = new SQLiteCommand("select * from itemwise where particulars = @item and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) >= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and date(substr(Dates,7,4) || '-' || substr(Dates,4,2) || '-' || substr(Dates,1,2)) <= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2));", sqliteConnection21);
					itemwiseCommand.Parameters.AddWithValue("@item", Convert.ToString(dataGridView2.Rows[n].Cells[1].Value));
					itemwiseCommand.Parameters.AddWithValue("@date", dateTimePicker1.Text);
					try
					{
						sqliteConnection21.Open();
						SQLiteDataReader itemwiseReader = itemwiseCommand.ExecuteReader();
						while (itemwiseReader.Read())
						{
							// If several rows match, the last one read sets these values, and its
							// tt names the row that gets updated.
							rated = itemwiseReader["pickrate"].ToString();
							qtys = itemwiseReader["pickqty"].ToString();
							amtout = itemwiseReader["pickamt"].ToString();
							tt1 = itemwiseReader["tt"].ToString();
						}
					}
					catch (Exception ex29)
					{
						MessageBox.Show(ex29.Message);
					}
					sqliteConnection21.Close();
					if (tt1 == "0")
					{
						SQLiteConnection itemwiseInsertConnection = new SQLiteConnection(DatabaseConfig.ConnectionString);
						// A new row copies the item's rates from items and sets pickqty and
						// pickamt to this line, with the other counters at '0'. If the item is
						// missing from items or flagged deleted, the select yields nothing and no
						// row is added.
						SQLiteCommand itemwiseInsertCommand = new SQLiteCommand("insert into itemwise (Dates,particulars,takerate,takeqty,takeamt,dinerate,dineqty,dineamt,pickrate,pickqty,pickamt,swigyrate,swigyqty,swigyamt,zomrate,zomqty,zomamt,dineacrate,dineacqtys,dineacamt) select @date,Nameas,takeaway,'0','0',dineio,'0','0',pickup,@qty,@amount,swiggy,'0','0',zomato,'0','0',ac,'0','0' from items where (delet IS NULL OR delet != 'true') and Nameas = @item;", itemwiseInsertConnection);
						itemwiseInsertCommand.Parameters.AddWithValue("@date", dateTimePicker1.Text);
						itemwiseInsertCommand.Parameters.AddWithValue("@qty", Convert.ToString(dataGridView2.Rows[n].Cells[3].Value));
						itemwiseInsertCommand.Parameters.AddWithValue("@amount", Convert.ToString(dataGridView2.Rows[n].Cells[6].Value));
						itemwiseInsertCommand.Parameters.AddWithValue("@item", Convert.ToString(dataGridView2.Rows[n].Cells[1].Value));
						try
						{
							itemwiseInsertConnection.Open();
							itemwiseInsertCommand.ExecuteNonQuery();
						}
						catch (Exception ex30)
						{
							MessageBox.Show(ex30.Message, "ok1");
						}
						itemwiseInsertConnection.Close();
					}
					else
					{
						// For example, a stored pickqty of 3 plus a line of 2 gives "5"; amounts
						// add the same way in double arithmetic.
						string newQty = (Convert.ToDouble(qtys) + Convert.ToDouble(dataGridView2.Rows[n].Cells[3].Value)).ToString();
						string newAmount = (Convert.ToDouble(amtout) + Convert.ToDouble(dataGridView2.Rows[n].Cells[6].Value)).ToString();
						SQLiteConnection itemwiseUpdateConnection = new SQLiteConnection(DatabaseConfig.ConnectionString);
						SQLiteCommand itemwiseUpdateCommand = new SQLiteCommand("update itemwise set pickqty = @qty ,pickamt = @amount where tt = @tt ; ", itemwiseUpdateConnection);
						itemwiseUpdateCommand.Parameters.AddWithValue("@qty", newQty);
						itemwiseUpdateCommand.Parameters.AddWithValue("@amount", newAmount);
						itemwiseUpdateCommand.Parameters.AddWithValue("@tt", tt1);
						try
						{
							itemwiseUpdateConnection.Open();
							itemwiseUpdateCommand.ExecuteNonQuery();
						}
						catch (Exception ex31)
						{
							MessageBox.Show(ex31.Message, "ok2");
						}
						itemwiseUpdateConnection.Close();
					}
					// Resetting the four fields after each line stops a row found for one item
					// from carrying into the next item's test.
					rated = "0";
					qtys = "0";
					amtout = "0";
					tt1 = "0";
				}

				// label41 and label42 start at "0", so a payment mode with no row yet is booked as
				// 1 bill of this amount.
				label41 = "0";
				label42 = "0";
				// roomName stays "0" when no roomwise row exists for room on this date, which
				// selects the insert branch below.
				string roomAmount = "0";
				string roomBills = "0";
				string roomName = "0";
				SQLiteConnection sqliteConnection22 = new SQLiteConnection(DatabaseConfig.ConnectionString);
				SQLiteCommand sqliteCommand25 = new SQLiteCommand("select * from roomwise where room = @room and date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) >= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) <= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) ;", sqliteConnection22);
				sqliteCommand25.Parameters.AddWithValue("@room", room);
				sqliteCommand25.Parameters.AddWithValue("@date", dateTimePicker1.Text);
				try
				{
					sqliteConnection22.Open();
					SQLiteDataReader sqliteDataReader2 = sqliteCommand25.ExecuteReader();
					while (sqliteDataReader2.Read())
					{
						roomAmount = sqliteDataReader2["amount"].ToString();
						roomBills = sqliteDataReader2["bils"].ToString();
						roomName = sqliteDataReader2["room"].ToString();
					}
				}
				catch (Exception ex22)
				{
					MessageBox.Show(ex22.Message);
				}
				sqliteConnection22.Close();
				// The room total adds the service amount to the amount to pay. For example,
				// existing 1200 plus label58 246 and sercies 20 gives 1466, and the bill count
				// goes up by one.
				string billTotal = (Convert.ToDouble(label58) + Convert.ToDouble(sercies)).ToString();
				string newRoomAmount = (Convert.ToDouble(roomAmount) + Convert.ToDouble(billTotal)).ToString();
				string newRoomBills = (Convert.ToDouble(roomBills) + 1.0).ToString();
				if (roomName == "0")
				{
					SQLiteConnection sqliteConnection23 = new SQLiteConnection(DatabaseConfig.ConnectionString);
					SQLiteCommand sqliteCommand26 = new SQLiteCommand("insert into roomwise (dates,room,bils,amount,updates,uptimes) values (@date,@room,@bils,@amount,@updates,@uptimes);", sqliteConnection23);
					sqliteCommand26.Parameters.AddWithValue("@date", dateTimePicker1.Text);
					sqliteCommand26.Parameters.AddWithValue("@room", room);
					sqliteCommand26.Parameters.AddWithValue("@bils", newRoomBills);
					sqliteCommand26.Parameters.AddWithValue("@amount", newRoomAmount);
					sqliteCommand26.Parameters.AddWithValue("@updates", dateStr);
					sqliteCommand26.Parameters.AddWithValue("@uptimes", text2);
					try
					{
						sqliteConnection23.Open();
						sqliteCommand26.ExecuteNonQuery();
					}
					catch (Exception ex23)
					{
						MessageBox.Show(ex23.Message);
					}
					sqliteConnection23.Close();
				}
				else
				{
					SQLiteConnection sqliteConnection24 = new SQLiteConnection(DatabaseConfig.ConnectionString);
					// The update matches on room and date, so every matching roomwise row for that
					// day gets the same new totals.
					SQLiteCommand sqliteCommand27 = new SQLiteCommand("update roomwise set bils = @bils ,amount = @amount,updates = @updates,uptimes = @uptimes where room = @room and date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) = date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)); ", sqliteConnection24);
					sqliteCommand27.Parameters.AddWithValue("@bils", newRoomBills);
					sqliteCommand27.Parameters.AddWithValue("@amount", newRoomAmount);
					sqliteCommand27.Parameters.AddWithValue("@updates", dateStr);
					sqliteCommand27.Parameters.AddWithValue("@uptimes", text2);
					sqliteCommand27.Parameters.AddWithValue("@room", room);
					sqliteCommand27.Parameters.AddWithValue("@date", dateTimePicker1.Text);
					try
					{
						sqliteConnection24.Open();
						sqliteCommand27.ExecuteNonQuery();
					}
					catch (Exception ex24)
					{
						MessageBox.Show(ex24.Message, "ok2");
					}
					sqliteConnection24.Close();
				}
				SQLiteConnection sqliteConnection25 = new SQLiteConnection(DatabaseConfig.ConnectionString);
				// If several rows match, the last row read wins. modeFound stays false when this
				// payment mode has no row for the date yet. For example, an existing 4 bills and 1200 plus
				// this 246 become 5 and 1446. That row is then updated by its tt.
				SQLiteCommand sqliteCommand28 = new SQLiteCommand("select * from modes where date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) >= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and date(substr(dates,7,4) || '-' || substr(dates,4,2) || '-' || substr(dates,1,2)) <= date(substr(@date,7,4) || '-' || substr(@date,4,2) || '-' || substr(@date,1,2)) and modeas = @mode;", sqliteConnection25);
				sqliteCommand28.Parameters.AddWithValue("@date", dateTimePicker1.Text);
				sqliteCommand28.Parameters.AddWithValue("@mode", label40);
				// modeFound turns true on the first row read; the insert and update branches below
				// are exclusive.
				bool modeFound = false;
				try
				{
					sqliteConnection25.Open();
					SQLiteDataReader sqliteDataReader3 = sqliteCommand28.ExecuteReader();
					while (sqliteDataReader3.Read())
					{
						modeFound = true;
						label41 = sqliteDataReader3["bills"].ToString();
						label42 = sqliteDataReader3["amount"].ToString();
						label43 = sqliteDataReader3["tt"].ToString();
					}
				}
				catch (Exception ex25)
				{
					MessageBox.Show(ex25.Message);
				}
				sqliteConnection25.Close();
				// The bill count is parsed as an integer and the amount as a double before one
				// bill and label58 are added.
				string modeBills = (Convert.ToInt32(label41) + 1).ToString();
				double modeAmount = Convert.ToDouble(label42) + Convert.ToDouble(label58);
				if (!modeFound)
				{
					SQLiteConnection sqliteConnection26 = new SQLiteConnection(DatabaseConfig.ConnectionString);
					SQLiteCommand sqliteCommand29 = new SQLiteCommand("insert into modes (dates,modeas,bills,amount,updates,uptimes) values (@date,@mode,@bills,@amount,@updates,@uptimes);", sqliteConnection26);
					sqliteCommand29.Parameters.AddWithValue("@date", dateTimePicker1.Text);
					sqliteCommand29.Parameters.AddWithValue("@mode", label40);
					sqliteCommand29.Parameters.AddWithValue("@bills", modeBills);
					sqliteCommand29.Parameters.AddWithValue("@amount", modeAmount.ToString());
					sqliteCommand29.Parameters.AddWithValue("@updates", dateStr);
					sqliteCommand29.Parameters.AddWithValue("@uptimes", text2);
					try
					{
						sqliteConnection26.Open();
						sqliteCommand29.ExecuteNonQuery();
					}
					catch (Exception ex26)
					{
						MessageBox.Show(ex26.Message, "ok3");
					}
					sqliteConnection26.Close();
				}
				if (modeFound)
				{
					SQLiteConnection sqliteConnection27 = new SQLiteConnection(DatabaseConfig.ConnectionString);
					SQLiteCommand sqliteCommand30 = new SQLiteCommand("update modes set bills = @bills, amount = @amount,updates = @updates,uptimes = @uptimes where tt = @tt ", sqliteConnection27);
					sqliteCommand30.Parameters.AddWithValue("@bills", modeBills);
					sqliteCommand30.Parameters.AddWithValue("@amount", modeAmount.ToString());
					sqliteCommand30.Parameters.AddWithValue("@updates", dateStr);
					sqliteCommand30.Parameters.AddWithValue("@uptimes", text2);
					sqliteCommand30.Parameters.AddWithValue("@tt", label43);
					try
					{
						sqliteConnection27.Open();
						sqliteCommand30.ExecuteNonQuery();
					}
					catch (Exception ex27)
					{
						MessageBox.Show(ex27.Message, "ok4");
					}
					sqliteConnection27.Close();
				}
				// The bill lines are cleared only after every loop that reads them has run.
				dataGridView2.Rows.Clear();

				// Remove duplicate kitchen rows
				for (int r = 0; r < dataGridView5.Rows.Count - 1; r++)
				{
					// Later rows whose cells all equal an earlier row are removed, so kitchens A,
					// B, A leave A, B. s-- steps back because a removal shifts the next row into
					// the current index.
					DataGridViewRow row = dataGridView5.Rows[r];
					for (int s = r + 1; s < dataGridView5.Rows.Count; s++)
					{
						DataGridViewRow other = dataGridView5.Rows[s];
						bool same = true;
						for (int c = 0; c < other.Cells.Count; c++)
						{
							if (!row.Cells[c].Value.Equals(other.Cells[c].Value))
							{
								same = false;
								break;
							}
						}
						if (same)
						{
							dataGridView5.Rows.Remove(other);
							s--;
						}
					}
				}
				// Kitchen tickets print only for new bills with label65 "on"; an edited bill
				// prints no tickets.
				if (type != "Edit" && label65 == "on")
				{
					for (int q = 0; q < dataGridView5.Rows.Count; q++)
					{
						SQLiteConnection kitConnection = new SQLiteConnection(DatabaseConfig.ConnectionString);
						SQLiteCommand kitCommand = new SQLiteCommand("select * from kit where Nameas = @name;", kitConnection);
						// Cell 0 of dataGridView5 is the kitchen name looked up in kit.
						kitCommand.Parameters.AddWithValue("@name", Convert.ToString(dataGridView5.Rows[q].Cells[0].Value));
						try
						{
							kitConnection.Open();
							SQLiteDataReader kitReader = kitCommand.ExecuteReader();
							while (kitReader.Read())
							{
								// prits keeps the printer of the last matching kit row. With no
								// match it keeps its previous value, which Kot_Print then
								// receives.
								prits = kitReader["printer"].ToString();
							}
						}
						catch (Exception ex32)
						{
							MessageBox.Show(ex32.Message);
						}
						kitConnection.Close();
						Kot_Print(textBox2, dateTimePicker1.Text, dataGridView5.Rows[q].Cells[0].Value.ToString(), "Room", prits);
						// A second ticket goes to kotprinter only when kotreprint is exactly "ON"
						// in capitals.
						if (kotreprint == "ON")
						{
							Kot_Print(textBox2, dateTimePicker1.Text, dataGridView5.Rows[q].Cells[0].Value.ToString(), "Room", kotprinter);
						}
					}
				}

				// The settings read supplies the bill printer in label37 along with the image,
				// header, address and footer fields; with several rows, the last one read wins.
				SQLiteConnection sqliteConnection28 = new SQLiteConnection(DatabaseConfig.ConnectionString);
				SQLiteCommand sqliteCommand31 = new SQLiteCommand("SELECT * FROM settings;", sqliteConnection28);
				try
				{
					sqliteConnection28.Open();
					SQLiteDataReader sqliteDataReader4 = sqliteCommand31.ExecuteReader();
					while (sqliteDataReader4.Read())
					{
						label37 = sqliteDataReader4["printer"].ToString();
						label39 = sqliteDataReader4["image"].ToString();
						seheader = sqliteDataReader4["Headers"].ToString();
						seaddres = sqliteDataReader4["address"].ToString();
						footer = sqliteDataReader4["footer"].ToString();
					}
				}
				catch (Exception ex28)
				{
					MessageBox.Show(ex28.Message);
				}
				sqliteConnection28.Close();
				// A blank or whitespace settings printer falls back to prits, the kitchen printer
				// field set above.
				string pnmae1 = label37.ToString();
				if (string.IsNullOrWhiteSpace(pnmae1))
				{
					pnmae1 = prits;
				}
				// peqty is parsed on each pass and gives the number of bill copies. Each
				// Bill_Print is awaited, so copies go out in order, with an extra copy to
				// billprinter when billreprint is exactly "ON".
				for (int i = 0; i < Convert.ToInt32(peqty); i++)
				{
					await Bill_Print(textBox2, dateTimePicker1.Text, "Room", "off", pnmae1);
					if (billreprint == "ON")
					{
						await Bill_Print(textBox2, dateTimePicker1.Text, "Room", "off", billprinter);
					}
				}
			}

			// These resets run after a save and also after the empty-bill warning, returning the
			// labels and amount fields to their starting values.
			label3.Visible = false;
			label3.Text = "*";
			label38 = "0";
			label22.Text = "0";
			label20.Text = "0";
			label7.Text = "0";
			// The payment mode goes back to "CASH".
			label40 = "CASH";
			label5.Visible = false;
			label50.Text = "0";
			label51.Text = "0";
			label53.Text = "0";
			label57 = "0";
			label59 = "0";
			label58 = "0";
			// The deduplicated kitchen grid is emptied just before the form closes.
			dataGridView5.Rows.Clear();
			label28.Text = "";
			Close();
		}
	}
}
