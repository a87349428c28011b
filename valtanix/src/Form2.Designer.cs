using Guna.UI2.WinForms;
using Guna.UI2.WinForms.Suite;
using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Data.SQLite;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using valtanix.Properties;
using System.Globalization;

namespace valtanix
{
	public partial class Form2 : Form
	{
		private bool timer2Busy;

		private async void timer2_Tick(object sender, EventArgs e)
		{
			if (timer2Busy) return;
			timer2Busy = true;
			try
			{
			bool flag = this.dayend == "on";
			if (flag)
			{
				SQLiteConnection sqlconn = new SQLiteConnection(DatabaseConfig.ConnectionString);
				SQLiteCommand sqlcomm = new SQLiteCommand("select * from dayend order by tt desc LIMIT 1;", sqlconn);
				try
				{
					sqlconn.Open();
					SQLiteDataReader red = sqlcomm.ExecuteReader();
					while (red.Read())
					{
						this.dateTimePicker1.Value = DateTime.ParseExact(red["datesa"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);
						this.dateTimePicker3.Value = DateTime.ParseExact(red["datesa"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "YV14");
				}
				sqlconn.Close();
			}

			this.dataGridView1.Refresh();
			SQLiteConnection sqlconn2 = new SQLiteConnection(DatabaseConfig.ConnectionString);
			SQLiteCommand sqlcomm2 = new SQLiteCommand("select * from vdkot;", sqlconn2);
			try
			{
				SQLiteDataAdapter sda = new SQLiteDataAdapter
				{
					SelectCommand = sqlcomm2
				};
				DataTable dtbl = new DataTable();
				sda.Fill(dtbl);
				BindingSource bsource = new BindingSource();
				bsource.DataSource = dtbl;
				this.dataGridView1.DataSource = bsource;
				sda.Update(dtbl);
			}
			catch (Exception ex2)
			{
				MessageBox.Show(ex2.Message, "YV15");
			}

			sqlconn2.Close();
			bool flag2 = this.dataGridView1.Rows.Count != 0;
			if (flag2)
			{
				for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
				{
					SQLiteConnection sqlconn3 = new SQLiteConnection(DatabaseConfig.ConnectionString);
					SQLiteCommand sqlcomm3 = new SQLiteCommand("select printer from kit where Nameas = @nameas;", sqlconn3);
					sqlcomm3.Parameters.AddWithValue("@nameas", Convert.ToString(this.dataGridView1.Rows[i].Cells[5].Value));
					try
					{
						sqlconn3.Open();
						SQLiteDataReader red2 = sqlcomm3.ExecuteReader();
						while (red2.Read())
						{
							this.prits = red2["printer"].ToString();
						}
					}
					catch (Exception ex3)
					{
						MessageBox.Show(ex3.Message, "YV16");
					}
					sqlconn3.Close();
					Form2.printer.SetDefaultPrinter(this.prits);
					SQLiteConnection sqlconn4 = new SQLiteConnection(DatabaseConfig.ConnectionString);
					SQLiteDataAdapter sqldap = new SQLiteDataAdapter(" SELECT * FROM vdkot where billno = @billno and tabla = @tabla;", sqlconn4);
					sqldap.SelectCommand.Parameters.AddWithValue("@billno", Convert.ToString(this.dataGridView1.Rows[i].Cells[0].Value));
					sqldap.SelectCommand.Parameters.AddWithValue("@tabla", Convert.ToString(this.dataGridView1.Rows[i].Cells[1].Value));
					SQLiteDataAdapter sqldap2 = new SQLiteDataAdapter("SELECT * FROM settings;", sqlconn4);

					DataSet1 ds = new DataSet1();
					try
					{
						sqldap.Fill(ds, "DataTable1");
						sqldap2.Fill(ds, "DataTable2");
						sqlconn4.Open();
						Microsoft.Reporting.WinForms.ReportDataSource rds1 = new Microsoft.Reporting.WinForms.ReportDataSource("DataSet1", ds.Tables[0]);
						Microsoft.Reporting.WinForms.ReportDataSource rds2 = new Microsoft.Reporting.WinForms.ReportDataSource("DataSet2", ds.Tables[1]);
						Microsoft.Reporting.WinForms.LocalReport localReport = new Microsoft.Reporting.WinForms.LocalReport()
						{
							ReportEmbeddedResource = this.reportViewer1.LocalReport.ReportEmbeddedResource
						};
						localReport.DataSources.Add(rds2);
						localReport.DataSources.Add(rds1);
						PrintToPrinter(localReport);
						sqlconn4.Close();
					}
					catch (Exception ex4)
					{
						MessageBox.Show(ex4.Message, "YV17");
						sqlconn4.Close();
						continue;
					}
					sqlconn4.Close();
					SQLiteConnection sqlconn5 = new SQLiteConnection(DatabaseConfig.ConnectionString);
					SQLiteCommand sqlcomm4 = new SQLiteCommand("delete from vdkot where billno = @billno;", sqlconn5);
					sqlcomm4.Parameters.AddWithValue("@billno", Convert.ToString(this.dataGridView1.Rows[i].Cells[0].Value));
					try
					{
						sqlconn5.Open();
						sqlcomm4.ExecuteNonQuery();
					}
					catch (Exception ex5)
					{
						MessageBox.Show(ex5.Message, "YV18");
					}
					sqlconn5.Close();
					this.dataGridView1.Refresh();
					SQLiteConnection sqlconn6 = new SQLiteConnection(DatabaseConfig.ConnectionString);
					SQLiteCommand sqlcomm5 = new SQLiteCommand("select * from vdkot;", sqlconn6);
					try
					{
						SQLiteDataAdapter sda2 = new SQLiteDataAdapter
						{
							SelectCommand = sqlcomm5
						};
						DataTable dtbl2 = new DataTable();
						sda2.Fill(dtbl2);
						BindingSource bsource2 = new BindingSource();
						bsource2.DataSource = dtbl2;
						this.dataGridView1.DataSource = bsource2;
						sda2.Update(dtbl2);
					}
					catch (Exception ex6)
					{
						MessageBox.Show(ex6.Message, "YV19");
					}

					sqlconn6.Close();
				}
			}
			this.dataGridView2.Refresh();
			SQLiteConnection sqlconn7 = new SQLiteConnection(DatabaseConfig.ConnectionString);
			SQLiteCommand sqlcomm6 = new SQLiteCommand("select * from cprint;", sqlconn7);
			try
			{
				SQLiteDataAdapter sda3 = new SQLiteDataAdapter
				{
					SelectCommand = sqlcomm6
				};
				DataTable dtbl3 = new DataTable();
				sda3.Fill(dtbl3);
				BindingSource bsource3 = new BindingSource();
				bsource3.DataSource = dtbl3;
				this.dataGridView2.DataSource = bsource3;
				sda3.Update(dtbl3);
			}
			catch (Exception ex7)
			{
				MessageBox.Show(ex7.Message, "YV20");
			}

			sqlconn7.Close();
			bool flag3 = this.dataGridView2.Rows.Count != 0;
			if (flag3)
			{
				SQLiteConnection sqlconn8 = new SQLiteConnection(DatabaseConfig.ConnectionString);
				SQLiteCommand sqlcomm7 = new SQLiteCommand("SELECT printer FROM settings;", sqlconn8);
				try
				{
					sqlconn8.Open();
					SQLiteDataReader red3 = sqlcomm7.ExecuteReader();
					while (red3.Read())
					{
						this.prits = red3["printer"].ToString();
					}
				}
				catch (Exception ex8)
				{
					MessageBox.Show(ex8.Message, "YV21");
				}
				sqlconn8.Close();
				Form2.printer.SetDefaultPrinter(this.prits);
				for (int j = 0; j < this.dataGridView2.Rows.Count; j++)
				{
					SQLiteConnection sqlconn9 = new SQLiteConnection(DatabaseConfig.ConnectionString);
					SQLiteDataAdapter sqldap2 = new SQLiteDataAdapter(
						"SELECT * FROM reports\n" +
						"WHERE (delet IS NULL OR delet != 'true') and Invoice = @invoice\n" +
						"AND date(substr(Dates, 7, 4) || '-' || substr(Dates, 4, 2) || '-' || substr(Dates, 1, 2))\n" +
						"= date(substr(@date, 7, 4) || '-' || substr(@date, 4, 2) || '-' || substr(@date, 1, 2))\n" +
						"AND dep = 'Dine In'; ", sqlconn9
					);
					sqldap2.SelectCommand.Parameters.AddWithValue("@invoice", Convert.ToString(this.dataGridView2.Rows[j].Cells[0].Value));
					sqldap2.SelectCommand.Parameters.AddWithValue("@date", this.dateTimePicker1.Text);
					SQLiteDataAdapter sqldap3 = new SQLiteDataAdapter("SELECT * FROM settings;", sqlconn9);
					DataSet2 ds2 = new DataSet2();

					try
					{
						sqldap2.Fill(ds2, "DataTable1");
						sqldap3.Fill(ds2, "DataTable2");
						sqlconn9.Open();
						Microsoft.Reporting.WinForms.ReportDataSource rds3 = new Microsoft.Reporting.WinForms.ReportDataSource("DataSet1", ds2.Tables[0]);
						Microsoft.Reporting.WinForms.ReportDataSource rds4 = new Microsoft.Reporting.WinForms.ReportDataSource("DataSet2", ds2.Tables[1]);
						Microsoft.Reporting.WinForms.LocalReport localReport2 = new Microsoft.Reporting.WinForms.LocalReport()
						{
							ReportEmbeddedResource = this.reportViewer2.LocalReport.ReportEmbeddedResource
						};
						localReport2.DataSources.Add(rds4);
						localReport2.DataSources.Add(rds3);
						PrintToPrinter(localReport2);
						sqlconn9.Close();
					}
					catch (Exception ex9)
					{
						MessageBox.Show(ex9.Message, "ok2");
						sqlconn9.Close();
						continue;
					}

					sqlconn9.Close();
					SQLiteConnection sqlconn10 = new SQLiteConnection(DatabaseConfig.ConnectionString);
					SQLiteCommand sqlcomm8 = new SQLiteCommand("delete from cprint where Invoice = @invoice;", sqlconn10);
					sqlcomm8.Parameters.AddWithValue("@invoice", Convert.ToString(this.dataGridView2.Rows[j].Cells[0].Value));
					try
					{
						sqlconn10.Open();
						sqlcomm8.ExecuteNonQuery();
					}
					catch (Exception ex10)
					{
						MessageBox.Show(ex10.Message, "ok31");
					}
					sqlconn10.Close();
					this.dataGridView2.Refresh();
					SQLiteConnection sqlconn11 = new SQLiteConnection(DatabaseConfig.ConnectionString);
					SQLiteCommand sqlcomm9 = new SQLiteCommand("select * from cprint;", sqlconn11);
					try
					{
						SQLiteDataAdapter sda4 = new SQLiteDataAdapter
						{
							SelectCommand = sqlcomm9
						};
						DataTable dtbl4 = new DataTable();
						sda4.Fill(dtbl4);
						BindingSource bsource4 = new BindingSource();
						bsource4.DataSource = dtbl4;
						this.dataGridView2.DataSource = bsource4;
						sda4.Update(dtbl4);
					}
					catch (Exception ex11)
					{
						MessageBox.Show(ex11.Message, "YV22");
					}
					sqlconn11.Close();
				}
			}
			}
			finally
			{
				timer2Busy = false;
			}
		}

		private void addNeWToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Form53 form = new Form53();
			form.Show();
		}

		private void adminToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void expendentureToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Form33 form = new Form33();
			form.Show();
		}

		private void copyBillsToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void developerModeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Form form = Application.OpenForms["Form56"];
			bool flag = form != null;
			if (flag)
			{
				form.TopMost = true;
				return;
			}
			new Form56
			{
				TopMost = true
			}.Show();
		}

		private void addRoomsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Form form = Application.OpenForms["Form34"];
			bool flag = form != null;
			if (flag)
			{
				form.TopMost = true;
				return;
			}
			new Form34
			{
				TopMost = true
			}.Show();
		}

		private void servicePersonToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Form form = Application.OpenForms["Form35"];
			bool flag = form != null;
			if (flag)
			{
				form.TopMost = true;
				return;
			}
			new Form35
			{
				TopMost = true
			}.Show();
		}

		private void guna2GradientButton6_Click(object sender, EventArgs e)
		{
			Form form = Application.OpenForms["Form36"];
			bool flag = form != null;
			if (flag)
			{
				form.TopMost = true;
				return;
			}
			new Form36
			{
				TopMost = true
			}.Show();
		}

		private void roomWiseSaleReportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.loaitem();
			Form form = Application.OpenForms["Form45"];
			bool flag = form != null;
			if (flag)
			{
				form.TopMost = true;
				return;
			}
			new Form45
			{
				TopMost = true
			}.Show();
		}

		private void saleCopyBillsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Form61 form = new Form61
			{
				 TopMost = true
			};
			form.Show();
		}

		private void roomCopyBillsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Form form = Application.OpenForms["Form51"];
			bool flag = form != null;
			if (flag)
			{
				form.TopMost = true;
				return;
			}
			new Form51
			{
				TopMost = true
			}.Show();
		}

		private void roomWiseCopyBillsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Form form = Application.OpenForms["Form52"];
			bool flag = form != null;
			if (flag)
			{
				form.TopMost = true;
				return;
			}
			new Form52
			{
				TopMost = true
			}.Show();
		}

		private void button1_Click_2(object sender, EventArgs e)
		{
			Form93 form = new Form93
			{
				TopMost = true
			};
			form.Show();
		}

		private void singleItemWiseSaleToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.loaitem();
			Form form = Application.OpenForms["Form65"];
			bool flag = form != null;
			if (flag)
			{
				form.TopMost = true;
				return;
			}
			new Form65
			{
				TopMost = true
			}.Show();
		}

		private void addNewToolStripMenuItem_Click_1(object sender, EventArgs e)
		{
			Form form = Application.OpenForms["Form68"];
			bool flag = form != null;
			if (flag)
			{
				form.TopMost = true;
				return;
			}
			new Form68
			{
				TopMost = true
			}.Show();
		}

		private void addShiftToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Form form = Application.OpenForms["Form77"];
			bool flag = form != null;
			if (flag)
			{
				form.TopMost = true;
				return;
			}
			new Form77
			{
				TopMost = true
			}.Show();
		}

		private void staffAttendanceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Form form = Application.OpenForms["Form78"];
			bool flag = form != null;
			if (flag)
			{
				form.TopMost = true;
				return;
			}
			new Form78
			{
				TopMost = true
			}.Show();
		}

		private void addAddvanceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Form form = Application.OpenForms["Form80"];
			bool flag = form != null;
			if (flag)
			{
				form.TopMost = true;
				return;
			}
			new Form80
			{
				TopMost = true
			}.Show();
		}

		private void payslipToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Form form = Application.OpenForms["Form81"];
			bool flag = form != null;
			if (flag)
			{
				form.TopMost = true;
				return;
			}
			new Form81
			{
				TopMost = true
			}.Show();
		}

		private void addCreditCustomerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Form form = Application.OpenForms["Form82"];
			bool flag = form != null;
			if (flag)
			{
				form.TopMost = true;
				return;
			}
			new Form82
			{
				TopMost = true
			}.Show();
		}

		private void paymentInToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Form form = Application.OpenForms["Form84"];
			bool flag = form != null;
			if (flag)
			{
				form.TopMost = true;
				return;
			}
			new Form84
			{
				TopMost = true
			}.Show();
		}

		private void dailyFinanceToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void creditCustomerToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			Form85 form = new Form85
			{
				TopMost = true
			};
			form.Show();
		}

		private void creditStatmentReportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.loaitem();
			Form form = Application.OpenForms["Form86"];
			bool flag = form != null;
			if (flag)
			{
				form.TopMost = true;
				return;
			}
			new Form86
			{
				TopMost = true
			}.Show();
		}

		private void customerWiseStatmentReportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.loaitem();
			Form form = Application.OpenForms["Form88"];
			bool flag = form != null;
			if (flag)
			{
				form.TopMost = true;
				return;
			}
			new Form88
			{
				TopMost = true
			}.Show();
		}

		private void voidKotWiseReportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.loaitem();
			Form form = Application.OpenForms["Form98"];
			bool flag = form != null;
			if (flag)
			{
				form.TopMost = true;
				return;
			}
			new Form98
			{
				TopMost = true
			}.Show();
		}

		private void guna2GradientButton9_Click(object sender, EventArgs e)
		{
		}
	}
}
