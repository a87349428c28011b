/*
 * Handles item entry for an order form. An item is looked up in the items table by code or by
 * name, and its quantity and price are then merged into the order grid dataGridView2, whose rows
 * are renumbered and whose tax column is recomputed from each item's tax percentage. A report is
 * rendered page by page into the static m_streams list, which Print and PrintPage walk using
 * m_currentPageIndex; DisposePrint closes and drops that list. Navigation buttons switch to other
 * open forms, and a timer reloads the day's report and expenditure grids for the date in
 * dateTimePicker1.
 */
using QRCoder;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ZXing;
using System.Globalization;

namespace valtanix
{
  public partial class Form16 : Form
  {
    /// <summary>
    /// Renders a local report to EMF pages that are 3in wide and 8.3in tall with zero margins, then
    /// prints them unless print is false. Each page goes into its own MemoryStream through
    /// CreateStream, so m_streams must be a fresh list before Render starts.
    /// </summary>
    public static void Export(Microsoft.Reporting.WinForms.LocalReport report, bool print = true)
    {
      string deviceInfo = "<DeviceInfo>\r\n                <OutputFormat>EMF</OutputFormat>\r\n                <PageWidth>3in</PageWidth>\r\n                <PageHeight>8.3in</PageHeight>\r\n                <MarginTop>0in</MarginTop>\r\n                <MarginLeft>0in</MarginLeft>\r\n                <MarginRight>0in</MarginRight>\r\n                <MarginBottom>0in</MarginBottom>\r\n            </DeviceInfo>";
      Form16.m_streams = new List<Stream>();
      Microsoft.Reporting.WinForms.Warning[] warnings;
      report.Render("Image", deviceInfo, new Microsoft.Reporting.WinForms.CreateStreamCallback(Form16.CreateStream), out warnings);
      // Rewinds every page stream so that PrintPage can read each metafile from its start.
      foreach (Stream stream in Form16.m_streams)
        stream.Position = 0L;
      if (!print)
        return;
      Form16.Print();
    }

    /// <summary>
    /// Throws when Export has not filled m_streams or DisposePrint has cleared it. Resetting
    /// m_currentPageIndex to 0 makes PrintPage start again at the first page each time Print is
    /// called.
    /// </summary>
    public static void Print()
    {
      if (Form16.m_streams == null || Form16.m_streams.Count == 0)
        throw new Exception("Error: no stream to print.");
      PrintDocument printDocument = new PrintDocument();
      if (!printDocument.PrinterSettings.IsValid)
        throw new Exception("Error: cannot find the default printer.");
      printDocument.PrintPage += new PrintPageEventHandler(Form16.PrintPage);
      Form16.m_currentPageIndex = 0;
      printDocument.Print();
    }

    /// <summary>
    /// Render calls this callback once per page. It hands back a new in-memory stream and keeps it
    /// in m_streams in page order, so PrintPage can later find page n at index n. The name,
    /// extension, encoding, MIME type and seek flag are not used.
    /// </summary>
    public static Stream CreateStream(
      string name,
      string fileNameExtension,
      Encoding encoding,
      string mimeType,
      bool willSeek)
    {
      Stream stream = (Stream) new MemoryStream();
      Form16.m_streams.Add(stream);
      return stream;
    }

    /// <summary>
    /// Keeps the item code numeric by dropping every typed character that is neither a digit nor a
    /// control key. Enter moves on to the quantity box, but only after a code other than "", " " or
    /// "0" has been entered.
    /// </summary>
    private void textBox4_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
        e.Handled = true;
      if (e.KeyChar != '\r')
        return;
      if (this.textBox4.Text == "" || this.textBox4.Text == " " || this.textBox4.Text == "0")
      {
        int num = (int) MessageBox.Show("Enter Item Code.", "Fenrarex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        this.textBox4.Focus();
      }
      else
        this.textBox1.Focus();
    }

    /// <summary>
    /// On Enter, the price box textBox5 is reached only when the looked-up item's typek value is
    /// "Allow". For any other item the line is added straight away through button2, and focus
    /// returns to SelectedTextBox2, which textBox3_Enter sets.
    /// </summary>
    private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
        e.Handled = true;
      if (e.KeyChar != '\r')
        return;
      if (this.onof == "Allow")
      {
        this.textBox5.Focus();
      }
      else
      {
        this.button2.PerformClick();
        this.SelectedTextBox2.Focus();
      }
    }

    /// <summary>
    /// Remembers this box as SelectedTextBox and fills in a quantity of 1 when the box is blank, so
    /// Enter alone adds one unit.
    /// </summary>
    private void textBox1_Enter(object sender, EventArgs e)
    {
      this.textBox1.BackColor = Color.Yellow;
      this.SelectedTextBox = sender as TextBox;
      if (!(this.textBox1.Text == "") && !(this.textBox1.Text == " "))
        return;
      this.textBox1.Text = "1";
    }

    /// <summary>
    /// Quantity defaults to 1 on leaving the code box. If the lookup finds nothing or fails,
    /// label5 and textBox3 keep their earlier values and onof stays empty.
    /// </summary>
    private void textBox4_Leave(object sender, EventArgs e)
    {
      this.textBox4.BackColor = Color.White;
      this.textBox1.Text = "1";
      this.label5.Visible = true;
      // typika records that the last lookup was made by code; textBox3_Leave sets "nam" instead.
      this.typika = "cod";
      SqlConnection connection = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");
      SqlCommand selectCommand = new SqlCommand("SELECT * FROM [fc].[dbo].[items] where ID = @id;", connection);
      selectCommand.Parameters.AddWithValue("@id", this.textBox4.Text);
      // onof is cleared before the query runs, so the price-box check below sees the value from
      // this lookup only.
      this.onof = "";
      try
      {
        connection.Open();
        SqlDataReader sqlDataReader = selectCommand.ExecuteReader();
        while (sqlDataReader.Read())
        {
          this.label5.Text = sqlDataReader["Nameas"].ToString();
          this.textBox3.Text = sqlDataReader["Nameas"].ToString();
          this.onof = sqlDataReader["typek"].ToString();
        }
      }
      catch (Exception ex)
      {
      }
      connection.Close();
      // The price box can be edited only for items whose typek column is "Allow".
      if (this.onof == "Allow")
      {
        this.label8.Enabled = true;
        this.textBox5.Enabled = true;
      }
      else
      {
        this.label8.Enabled = false;
        this.textBox5.Enabled = false;
      }
    }

    /// <summary>
    /// Adds, updates or removes one order line in dataGridView2. The row's columns are: 0 serial
    /// number, 1 item name, 3 quantity, 5 price, 6 amount, 8 kitchen value and 9 tax amount, and
    /// columns 2, 4 and 7 hold image bytes. Lines are matched by item name (label5). label6 starts
    /// as the marker "aa"; it is overwritten only when an existing line's lookup returns data, and
    /// a marker still in place at the end sends control to the block that adds a new line.
    /// </summary>
    private void button2_Click(object sender, EventArgs e)
    {
      this.label6 = "aa";
      // label5 holds "0" when the code or name lookup found no item (textBox4_TextChanged and
      // textBox3_Leave set it before querying).
      if (this.label5.Text == "0")
      {
        int num1 = (int) MessageBox.Show("Please Enter Item Code.", "Fenrarex FC", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        this.SelectedTextBox2.Focus();
        return;
      }
      // A quantity of "0" removes the line whose name matches label5, clears the matching name
      // from dataGridView1 and puts the panel buttons with that name back to the default colours.
      if (this.textBox1.Text == "0")
      {
        for (int rowIndex = 0; rowIndex < this.dataGridView2.Rows.Count; ++rowIndex)
        {
          if (this.label5.Text == this.dataGridView2.Rows[rowIndex].Cells[1].Value.ToString())
          {
            string str = this.dataGridView2.Rows[rowIndex].Cells[1].Value.ToString();
            this.dataGridView2.Rows.RemoveAt(rowIndex);
            for (int index = 0; index < this.dataGridView1.Rows.Count; ++index)
            {
              if (this.dataGridView1.Rows[index].Cells[0].Value.ToString() == str)
              {
                foreach (Control control in this.flowLayoutPanel2.Controls)
                {
                  if (control.Name == this.dataGridView1.Rows[index].Cells[0].Value.ToString())
                  {
                    control.BackColor = SystemColors.Control;
                    control.ForeColor = Color.Black;
                  }
                }
                this.dataGridView1.Rows.RemoveAt(index);
              }
            }
            // Renumbers the remaining lines from 1 and recomputes each line's tax as amount × tax%
            // / 100. For example, a line with amount 200 and tax 5 gets 10. If three lines remain
            // after a removal, their serial numbers become 1, 2 and 3.
            this.label38 = "0";
            for (int index = 0; index < this.dataGridView2.Rows.Count; ++index)
            {
              string str1 = this.dataGridView2.Rows[index].Cells[1].Value.ToString();
              string str2 = this.dataGridView2.Rows[index].Cells[3].Value.ToString();
              string str3 = this.dataGridView2.Rows[index].Cells[5].Value.ToString();
              string str4 = this.dataGridView2.Rows[index].Cells[6].Value.ToString();
              string str5 = this.dataGridView2.Rows[index].Cells[8].Value.ToString();
              string str6 = (Convert.ToInt32(this.label38) + 1).ToString();
              this.label38 = str6;
              SqlConnection connection = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");
              SqlCommand selectCommand = new SqlCommand("SELECT * FROM [fc].[dbo].[items] where Nameas = @name;", connection);
              selectCommand.Parameters.AddWithValue("@name", str1);
              try
              {
                connection.Open();
                SqlDataReader sqlDataReader = selectCommand.ExecuteReader();
                while (sqlDataReader.Read())
                  this.label48 = sqlDataReader["tax"].ToString();
              }
              catch (Exception ex)
              {
              }
              connection.Close();
              double num2 = Convert.ToDouble(this.label48);
              double num3 = Convert.ToDouble(str4) * num2 / 100.0;
              // The three picture box images are written again in their own raw formats, and the
              // resulting bytes fill the image columns.
              MemoryStream memoryStream1 = new MemoryStream();
              this.pictureBox2.Image.Save((Stream) memoryStream1, this.pictureBox2.Image.RawFormat);
              byte[] array1 = memoryStream1.ToArray();
              MemoryStream memoryStream2 = new MemoryStream();
              this.pictureBox3.Image.Save((Stream) memoryStream2, this.pictureBox3.Image.RawFormat);
              byte[] array2 = memoryStream2.ToArray();
              MemoryStream memoryStream3 = new MemoryStream();
              this.pictureBox4.Image.Save((Stream) memoryStream3, this.pictureBox4.Image.RawFormat);
              byte[] array3 = memoryStream3.ToArray();
              object[] values = new object[10]
              {
                (object) str6,
                (object) str1,
                (object) array1,
                (object) str2,
                (object) array2,
                (object) str3,
                (object) str4,
                (object) array3,
                (object) str5,
                (object) num3
              };
              this.dataGridView2.Rows[index].SetValues(values);
            }
            // tt, att and GST are called after every change to the grid, and label22 shows the
            // line count.
            this.tt();
            this.att();
            this.label22.Text = this.dataGridView2.Rows.Count.ToString();
            this.GST();
            this.textBox1.Text = "";
            this.textBox4.Text = "";
            this.label5.Visible = false;
          }
        }
        return;
      }
      else if (!(this.textBox1.Text == "") && !(this.textBox1.Text == " "))
      {
        for (int rowIndex = 0; rowIndex < this.dataGridView2.Rows.Count; ++rowIndex)
        {
          if (this.label5.Text == this.dataGridView2.Rows[rowIndex].Cells[1].Value.ToString())
          {
            SqlConnection connection = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");
            SqlCommand selectCommand = new SqlCommand("SELECT * FROM [fc].[dbo].[items] where Nameas = @name;", connection);
            selectCommand.Parameters.AddWithValue("@name", this.label5.Text);
            try
            {
              connection.Open();
              SqlDataReader sqlDataReader = selectCommand.ExecuteReader();
              while (sqlDataReader.Read())
              {
                this.label9 = (Convert.ToInt32(this.textBox1.Text) + Convert.ToInt32(this.dataGridView2.Rows[rowIndex].Cells[3].Value)).ToString();
                this.label6 = (Convert.ToDecimal(this.textBox5.Text) * Convert.ToDecimal(this.label9)).ToString();
                this.label34 = sqlDataReader["kitchen"].ToString();
                this.label48 = sqlDataReader["tax"].ToString();
              }
            }
            catch (Exception ex)
            {
              MessageBox.Show(ex.Message);
              connection.Close();
              return;
            }
            connection.Close();
            string str1 = this.dataGridView2.Rows[rowIndex].Cells[0].Value.ToString();
            string str2 = this.dataGridView2.Rows[rowIndex].Cells[8].Value.ToString();
            double num1 = Convert.ToDouble(this.label48);
            double num2 = Convert.ToDouble(this.label6) * num1 / 100.0;
            MemoryStream memoryStream1 = new MemoryStream();
            this.pictureBox2.Image.Save((Stream) memoryStream1, this.pictureBox2.Image.RawFormat);
            byte[] array1 = memoryStream1.ToArray();
            MemoryStream memoryStream2 = new MemoryStream();
            this.pictureBox3.Image.Save((Stream) memoryStream2, this.pictureBox3.Image.RawFormat);
            byte[] array2 = memoryStream2.ToArray();
            MemoryStream memoryStream3 = new MemoryStream();
            this.pictureBox4.Image.Save((Stream) memoryStream3, this.pictureBox4.Image.RawFormat);
            byte[] array3 = memoryStream3.ToArray();
            object[] values = new object[10]
            {
              (object) str1,
              (object) this.label5.Text,
              (object) array1,
              (object) this.label9,
              (object) array2,
              (object) this.textBox5.Text,
              (object) this.label6,
              (object) array3,
              (object) str2,
              (object) num2
            };
            this.dataGridView2.Rows[rowIndex].SetValues(values);
            this.tt();
            this.att();
            this.label22.Text = this.dataGridView2.Rows.Count.ToString();
            this.GST();
          }
        }
        // Builds a new line. Its serial number is label38 + 1, its amount is price × quantity and
        // its tax is amount × tax% / 100. The kitchen value goes into dataGridView5 and the item
        // name into dataGridView1.
        if (this.label6 == "aa")
        {
          SqlConnection connection = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");
          SqlCommand selectCommand = new SqlCommand("SELECT * FROM [fc].[dbo].[items] where Nameas = @name;", connection);
          selectCommand.Parameters.AddWithValue("@name", this.label5.Text);
          try
          {
            connection.Open();
            SqlDataReader sqlDataReader = selectCommand.ExecuteReader();
            while (sqlDataReader.Read())
            {
              this.label6 = (Convert.ToDecimal(this.textBox5.Text) * Convert.ToDecimal(this.textBox1.Text)).ToString();
              this.label34 = sqlDataReader["kitchen"].ToString();
              this.label48 = sqlDataReader["tax"].ToString();
            }
          }
          catch (Exception ex)
          {
            MessageBox.Show(ex.Message);
            connection.Close();
            return;
          }
          connection.Close();
          string str1 = (Convert.ToInt32(this.label38) + 1).ToString();
          this.label38 = str1;
          double num1 = Convert.ToDouble(this.label48);
          double num2 = Convert.ToDouble(this.label6) * num1 / 100.0;
          MemoryStream memoryStream1 = new MemoryStream();
          this.pictureBox2.Image.Save((Stream) memoryStream1, this.pictureBox2.Image.RawFormat);
          byte[] array1 = memoryStream1.ToArray();
          MemoryStream memoryStream2 = new MemoryStream();
          this.pictureBox3.Image.Save((Stream) memoryStream2, this.pictureBox3.Image.RawFormat);
          byte[] array2 = memoryStream2.ToArray();
          MemoryStream memoryStream3 = new MemoryStream();
          this.pictureBox4.Image.Save((Stream) memoryStream3, this.pictureBox4.Image.RawFormat);
          byte[] array3 = memoryStream3.ToArray();
          this.dataGridView2.Rows.Add(new object[10]
          {
            (object) str1,
            (object) this.label5.Text,
            (object) array1,
            (object) this.textBox1.Text,
            (object) array2,
            (object) this.textBox5.Text,
            (object) this.label6,
            (object) array3,
            (object) this.label34,
            (object) num2
          });
          int num3 = (int) this.dataGridView5.Rows.Add(this.label34);
          int num4 = (int) this.dataGridView1.Rows.Add(this.label5.Text);
          // Every panel control whose Name matches a name listed in dataGridView1 is painted
          // DarkRed, which marks the items already in the order.
          for (int index = 0; index < this.dataGridView1.Rows.Count; ++index)
          {
            foreach (Control control in this.flowLayoutPanel2.Controls)
            {
              if (control.Name == this.dataGridView1.Rows[index].Cells[0].Value.ToString())
              {
                control.BackColor = Color.DarkRed;
                control.ForeColor = Color.Black;
              }
            }
          }
          this.tt();
          this.att();
          this.label22.Text = this.dataGridView2.Rows.Count.ToString();
          this.GST();
        }
      }
      // Clears the code, quantity and name boxes whichever path ran, and returns focus to
      // SelectedTextBox2 for the next item.
      this.textBox1.Text = "";
      this.textBox4.Text = "";
      this.SelectedTextBox2.Focus();
      this.textBox3.Text = "";
      this.label5.Visible = false;
    }

    private void button1_Click(object sender, EventArgs e)
    {
      // Opens Form17 on top of this form and gives it a reference to this form.
      new Form17((Form16) this) { TopMost = true }.Show();
    }

    /// <summary>
    /// Draws the metafile at m_currentPageIndex over the whole page. The target rectangle is
    /// shifted back by the printer's hard margins so the image starts at the physical edge of the
    /// paper. With 3 page streams, the index becomes 3 after the third page, HasMorePages becomes
    /// false and printing stops.
    /// </summary>
    public static void PrintPage(object sender, PrintPageEventArgs ev)
    {
      Metafile metafile = new Metafile(Form16.m_streams[Form16.m_currentPageIndex]);
      Rectangle destRect = new Rectangle(ev.PageBounds.Left - (int) ev.PageSettings.HardMarginX, ev.PageBounds.Top - (int) ev.PageSettings.HardMarginY, ev.PageBounds.Width, ev.PageBounds.Height);
      ev.Graphics.FillRectangle(Brushes.White, destRect);
      ev.Graphics.DrawImage((Image) metafile, destRect);
      ++Form16.m_currentPageIndex;
      ev.HasMorePages = Form16.m_currentPageIndex < Form16.m_streams.Count;
    }

    /// <summary>
    /// Closes every page stream and sets the list to null, so Print throws until Export runs again.
    /// </summary>
    public static void DisposePrint()
    {
      if (Form16.m_streams == null)
        return;
      foreach (Stream stream in Form16.m_streams)
        stream.Close();
      Form16.m_streams = (List<Stream>) null;
    }

    /// <summary>
    /// "+" and "*" are cleared from the code box. Setting the text to "" raises this event again,
    /// and that second call hides label5. Any other text resets the name, price and not-found
    /// marker, then loads the item's name and another column of its items row into textBox5.
    /// </summary>
    private void textBox4_TextChanged(object sender, EventArgs e)
    {
      if (this.textBox4.Text == "+" || this.textBox4.Text == "*")
      {
        this.textBox4.Text = "";
        this.textBox4.Focus();
      }
      else
      {
        this.label5.Visible = true;
        this.label5.Text = "0";
        this.textBox3.Text = "";
        this.textBox5.Text = "0";
        SqlConnection connection = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");
        SqlCommand selectCommand = new SqlCommand("SELECT * FROM [fc].[dbo].[items] where ID = @id;", connection);
        selectCommand.Parameters.AddWithValue("@id", this.textBox4.Text);
        try
        {
          connection.Open();
          SqlDataReader sqlDataReader = selectCommand.ExecuteReader();
          while (sqlDataReader.Read())
          {
            this.label5.Text = sqlDataReader["Nameas"].ToString();
            this.textBox3.Text = sqlDataReader["Nameas"].ToString();
            this.textBox5.Text = sqlDataReader["zomato"].ToString();
          }
        }
        catch (Exception ex)
        {
        }
        connection.Close();
      }
      if (!(this.textBox4.Text == "") && !(this.textBox4.Text == " "))
        return;
      this.label5.Visible = false;
    }

    /// <summary>
    /// Beeps when bepso is "on", brings back an open Form10 maximized and on top, or opens a new
    /// one, and then closes this form. The other navigation buttons follow the same pattern for
    /// their own forms.
    /// </summary>
    private void guna2GradientButton6_Click(object sender, EventArgs e)
    {
      if (this.bepso == "on")
        Console.Beep();
      Form openForm = Application.OpenForms["Form10"];
      if (openForm != null)
      {
        openForm.WindowState = FormWindowState.Maximized;
        openForm.TopMost = true;
      }
      else
        new Form10() { TopMost = true }.Show();
      this.Close();
    }

    private void guna2GradientButton5_Click(object sender, EventArgs e)
    {
      if (this.bepso == "on")
        Console.Beep();
      // Unlike the other navigation buttons, this one also calls Show on an already open Form66
      // before raising it.
      Form openForm = Application.OpenForms["Form66"];
      if (openForm != null)
      {
        openForm.WindowState = FormWindowState.Maximized;
        openForm.Show();
        openForm.TopMost = true;
      }
      else
        new Form66() { TopMost = true }.Show();
      this.Close();
    }

    private void guna2GradientButton3_Click(object sender, EventArgs e)
    {
      if (this.bepso == "on")
        Console.Beep();
      Form openForm = Application.OpenForms["Form12"];
      if (openForm != null)
      {
        openForm.WindowState = FormWindowState.Maximized;
        openForm.TopMost = true;
      }
      else
        new Form12() { TopMost = true }.Show();
      this.Close();
    }

    private void guna2GradientButton4_Click(object sender, EventArgs e)
    {
      if (this.bepso == "on")
        Console.Beep();
      Form openForm = Application.OpenForms["Form15"];
      if (openForm != null)
      {
        openForm.WindowState = FormWindowState.Maximized;
        openForm.TopMost = true;
      }
      else
        new Form15() { TopMost = true }.Show();
      this.Close();
    }

    /// <summary>
    /// Runs on every tick. When dayend is "on", the date picker is first set to the date of the
    /// latest row in dayend, ordered by tt and parsed as dd-MM-yyyy, so the grids below follow that
    /// date rather than one the user chose.
    /// </summary>
    private void timer1_Tick(object sender, EventArgs e)
    {
      if (this.dayend == "on")
      {
        SqlConnection connection1 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");
        SqlCommand selectCommand1 = new SqlCommand("select top 1 * from [fc].[dbo].[dayend] order by tt desc;", connection1);
        try
        {
          connection1.Open();
          SqlDataReader sqlDataReader = selectCommand1.ExecuteReader();
          while (sqlDataReader.Read())
            this.dateTimePicker1.Value = DateTime.ParseExact(sqlDataReader["datesa"].ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);
        }
        catch (Exception ex)
        {
          int num = (int) MessageBox.Show(ex.Message);
        }
        connection1.Close();
      }
      DateTime now = DateTime.Now;
      // Shows the current time on a 12-hour clock with AM or PM, for example "03:07 PM".
      this.label11.Text = now.ToString("hh:mm tt");
      this.dataGridView3.Refresh();
      SqlConnection connection2 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");
      // Loads the picker's date from reports, leaving out CREDIT rows. Grouping by amt, Invoice
      // and Dates turns repeated rows with the same invoice and amount into one row. HAVING
      // COUNT(*) >= 1 keeps every group. The date is matched as the picker's displayed text, and
      // tot is called once the grid is filled.
      SqlCommand selectCommand2 = new SqlCommand("SELECT amt,Invoice,Dates,COUNT(*) FROM [fc].[dbo].[reports] where Dates = @dates and modeas != 'CREDIT' GROUP BY amt,Invoice,Dates HAVING COUNT(*) >= 1;", connection2);
      selectCommand2.Parameters.AddWithValue("@dates", this.dateTimePicker1.Text);
      try
      {
        SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
        sqlDataAdapter.SelectCommand = selectCommand2;
        DataTable dataTable = new DataTable();
        sqlDataAdapter.Fill(dataTable);
        BindingSource bindingSource = new BindingSource();
        bindingSource.DataSource = (object) dataTable;
        this.dataGridView3.DataSource = (object) bindingSource;
        sqlDataAdapter.Update(dataTable);
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show(ex.Message, "ok");
      }
      connection2.Close();
      this.tot();
      this.dataGridView4.Refresh();
      SqlConnection connection3 = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");
      // Loads that date's expenditure amounts into dataGridView4, and exp is called afterwards.
      SqlCommand selectCommand3 = new SqlCommand("select amount from [fc].[dbo].[expenditure] where dates = @dates;", connection3);
      selectCommand3.Parameters.AddWithValue("@dates", this.dateTimePicker1.Text);
      try
      {
        SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
        sqlDataAdapter.SelectCommand = selectCommand3;
        DataTable dataTable = new DataTable();
        sqlDataAdapter.Fill(dataTable);
        BindingSource bindingSource = new BindingSource();
        bindingSource.DataSource = (object) dataTable;
        this.dataGridView4.DataSource = (object) bindingSource;
        sqlDataAdapter.Update(dataTable);
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show(ex.Message, "ok");
      }
      connection3.Close();
      this.exp();
    }

    private void guna2GradientButton8_Click(object sender, EventArgs e)
    {
      if (this.bepso == "on")
        Console.Beep();
      Form openForm = Application.OpenForms["Form36"];
      if (openForm != null)
      {
        openForm.WindowState = FormWindowState.Maximized;
        openForm.TopMost = true;
      }
      else
        new Form36() { TopMost = true }.Show();
      this.Close();
    }

    /// <summary>
    /// Cancels the whole order. It resets the panel button colours for every listed item, empties
    /// dataGridView1 and dataGridView2, and sets label38 back to "0" so the next line added gets
    /// serial number 1. With no lines it only shows a warning.
    /// </summary>
    private void guna2GradientButton7_Click(object sender, EventArgs e)
    {
      if (this.bepso == "on")
        Console.Beep();
      if (this.dataGridView2.Rows.Count == 0)
      {
        int num = (int) MessageBox.Show("Please Enter Items.", "FENRAREX FC", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
      else
      {
        for (int index = 0; index < this.dataGridView1.Rows.Count; ++index)
        {
          foreach (Control control in this.flowLayoutPanel2.Controls)
          {
            if (control.Name == this.dataGridView1.Rows[index].Cells[0].Value.ToString())
            {
              control.BackColor = SystemColors.Control;
              control.ForeColor = Color.Black;
            }
          }
        }
        this.dataGridView1.Rows.Clear();
        this.dataGridView2.Rows.Clear();
        this.tt();
        this.att();
        this.label22.Text = this.dataGridView2.Rows.Count.ToString();
        this.label38 = "0";
      }
    }

    /// <summary>
    /// Remembers the name box as SelectedTextBox2, the place where focus returns after each line is
    /// added. Every time the box is entered, its autocomplete list is reloaded from all item names.
    /// </summary>
    private void textBox3_Enter(object sender, EventArgs e)
    {
      this.SelectedTextBox2 = sender as TextBox;
      this.textBox3.BackColor = Color.Yellow;
      this.SelectedTextBox = sender as TextBox;
      this.textBox3.AutoCompleteCustomSource.Clear();
      AutoCompleteStringCollection source = new AutoCompleteStringCollection();
      SqlConnection connection = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");
      SqlCommand selectCommand = new SqlCommand("SELECT * FROM [fc].[dbo].[items];", connection);
      try
      {
        connection.Open();
        SqlDataReader sqlDataReader = selectCommand.ExecuteReader();
        while (sqlDataReader.Read())
          source.Add(sqlDataReader["Nameas"].ToString());
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show(ex.Message);
      }
      connection.Close();
      this.textBox3.AutoCompleteCustomSource = source;
    }

    private void textBox3_Leave(object sender, EventArgs e)
    {
      this.textBox3.BackColor = Color.White;
      // As in the code box, "+" and "*" are cleared instead of being looked up.
      if (this.textBox3.Text == "+" || this.textBox3.Text == "*")
      {
        this.textBox3.Text = "";
        this.textBox3.Focus();
      }
      else
      {
        this.label5.Visible = true;
        this.label5.Text = "0";
        // Marks a lookup made by name. Here onof is not cleared before the query, so when no item
        // matches, it keeps the previous item's typek value.
        this.typika = "nam";
        this.textBox5.Text = "0";
        SqlConnection connection = new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=fc;User ID = sa; Password = <password>");
        SqlCommand selectCommand = new SqlCommand("SELECT * FROM [fc].[dbo].[items] where Nameas = @name;", connection);
        selectCommand.Parameters.AddWithValue("@name", this.textBox3.Text);
        try
        {
          connection.Open();
          SqlDataReader sqlDataReader = selectCommand.ExecuteReader();
          while (sqlDataReader.Read())
          {
            this.label5.Text = sqlDataReader["Nameas"].ToString();
            // Writing the ID into the code box raises textBox4_TextChanged, which looks the item
            // up again by ID and refills the name and price fields.
            this.textBox4.Text = sqlDataReader["ID"].ToString();
            this.textBox5.Text = sqlDataReader["zomato"].ToString();
            this.onof = sqlDataReader["typek"].ToString();
          }
        }
        catch (Exception ex)
        {
        }
        connection.Close();
        if (this.onof == "Allow")
        {
          this.label8.Enabled = true;
          this.textBox5.Enabled = true;
        }
        else
        {
          this.label8.Enabled = false;
          this.textBox5.Enabled = false;
        }
      }
      if (!(this.textBox3.Text == "") && !(this.textBox3.Text == " "))
        return;
      this.label5.Visible = false;
    }

    /// <summary>
    /// Enter moves to quantity only when a name is present. The left and right arrow keys both jump
    /// to the code box.
    /// </summary>
    private void textBox3_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        if (this.textBox3.Text == "" || this.textBox3.Text == " " || this.textBox3.Text == "0")
        {
          int num = (int) MessageBox.Show("Enter Item Name.", "Fenrarex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          this.textBox3.Focus();
        }
        else
          this.textBox1.Focus();
      }
      if (e.KeyCode == Keys.Right)
        this.textBox4.Focus();
      if (e.KeyCode != Keys.Left)
        return;
      this.textBox4.Focus();
    }

    /// <summary>
    /// The left and right arrow keys both jump from the code box to the name box.
    /// </summary>
    private void textBox4_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Left)
        this.textBox3.Focus();
      if (e.KeyCode != Keys.Right)
        return;
      this.textBox3.Focus();
    }

    /// <summary>
    /// Accepts digits only. Enter adds the line through button2 and returns focus to
    /// SelectedTextBox2.
    /// </summary>
    private void textBox5_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
        e.Handled = true;
      if (e.KeyChar != '\r')
        return;
      this.button2.PerformClick();
      this.SelectedTextBox2.Focus();
    }

    /// <summary>
    /// Only beeps, and only when bepso is "on".
    /// </summary>
    private void guna2GradientButton9_Click(object sender, EventArgs e)
    {
      if (this.bepso != "on")
        return;
      Console.Beep();
    }

    /// <summary>
    /// Delegates to guna2GradientButton2's click handler.
    /// </summary>
    private void guna2GradientButton11_Click(object sender, EventArgs e)
    {
      this.guna2GradientButton2.PerformClick();
    }
  }
}
