/*
 * Filters the stock item grid as the user types. Each text change queries the stockitems table,
 * with a name match when the box has text and with no filter when it is empty. The result is bound
 * to dataGridView1 through a new BindingSource, and label13 shows the grid's row count.
 */
using Guna.UI2.WinForms;
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing.Text;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
namespace valtanix
{
	public partial class Form132 : Form
	{
		private void guna2TextBox2_TextChanged(object sender, EventArgs e)
		{
			if (guna2TextBox2.Text.Length > 0)
			{
				dataGridView1.Refresh();
				SQLiteConnection sQLiteConnection = new SQLiteConnection(DatabaseConfig.ConnectionString);
				// CAST makes IDs sort numerically, so 10 follows 9 rather than 1.
				SQLiteCommand selectCommand = new SQLiteCommand("select ID,Nameas as \'Name\',unit as \'Unit\',ministock as \'Minimum Stock\' from stockitems where Nameas like @name order by CAST(ID AS INTEGER) asc;", sQLiteConnection);
				// The text is wrapped in % wildcards and sent as a parameter, so typing "bolt"
				// matches any name containing bolt anywhere.
				selectCommand.Parameters.AddWithValue("@name", "%" + guna2TextBox2.Text + "%");
				try
				{
					SQLiteDataAdapter sQLiteDataAdapter = new SQLiteDataAdapter();
					sQLiteDataAdapter.SelectCommand = selectCommand;
					DataTable dataTable = new DataTable();
					// Fill opens the closed connection itself and closes it again afterwards.
					sQLiteDataAdapter.Fill(dataTable);
					BindingSource dataSource = (BindingSource)(dataGridView1.DataSource = new BindingSource
					{
						DataSource = dataTable
					});
					sQLiteDataAdapter.Update(dataTable);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
				sQLiteConnection.Close();
				// This count is taken after binding, so on a query error it still reflects the
				// previous rows.
				label13.Text = dataGridView1.Rows.Count.ToString();
				return;
			}
			// Empty text reloads every item unfiltered.
			dataGridView1.Refresh();
			SQLiteConnection sQLiteConnection2 = new SQLiteConnection(DatabaseConfig.ConnectionString);
			SQLiteCommand selectCommand2 = new SQLiteCommand("select ID,Nameas as 'Name',unit as 'Unit',ministock as 'Minimum Stock' from stockitems order by CAST(ID AS INTEGER) asc;", sQLiteConnection2);
			try
			{
				SQLiteDataAdapter sQLiteDataAdapter = new SQLiteDataAdapter();
				sQLiteDataAdapter.SelectCommand = selectCommand2;
				DataTable dataTable = new DataTable();
				sQLiteDataAdapter.Fill(dataTable);
				BindingSource dataSource = (BindingSource)(dataGridView1.DataSource = new BindingSource
				{
					DataSource = dataTable
				});
				sQLiteDataAdapter.Update(dataTable);
			}
			catch (Exception ex2)
			{
				MessageBox.Show(ex2.Message);
			}
			sQLiteConnection2.Close();
			label13.Text = dataGridView1.Rows.Count.ToString();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
