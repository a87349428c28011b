/*
 * Form15 is a WinForms form that keeps its running figures in grid controls, labels and string
 * fields, and uses small helper methods to total one grid column into a label or field. tt, att,
 * tot, tot1 and exp each walk every row of one grid, add the parsed cell values and skip any row
 * whose cell is empty or not a number. GST totals the tax column, splits it into two halves and
 * adds the rounded tax onto the amount that tt has already written to label7. GST reads
 * label7.Text, so tt must run before it. Running GST a second time adds the tax again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.IO;
using System.Data.SQLite;
using System.Threading;
using System.Web;
using System.Net.Http;
using QRCoder;
using System.Drawing.Imaging;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
namespace valtanix
{
    public partial class Form15 : Form
    {
        public Label label63;
        /// <summary>
        /// These two fields are static, so every Form15 instance shares the same stream list and
        /// page index.
        /// </summary>
        private static List<Stream> m_streams;
        private static int m_currentPageIndex;
        private string typika;
        private string simple;
        private string label9;
        private string onof;
        private TextBox SelectedTextBox;
        private TextBox SelectedTextBox2;
        private string rated;
        /// <summary>
        /// Many of these quantity and amount fields hold numbers as strings, and they start as "0"
        /// rather than null.
        /// </summary>
        private string qtys = "0";
        private string amtout;
        private string label41;
        private string label42;
        private string label43;
        private string prits;
        private string label37;
        private string label39;
        public string label64;
        public string label44;
 
        public string label45;
        public string label46;
        public string label47;
        public string label65;
        public string kotpri;

        public string label57;
        public string label59;
        public string label60;
        public string label61;
        public string label62;
        private string room;
        private string bepso;
        private string bicou;
        private string mins;

       
        private string dayend;
        private string qrtext2;
        private string qrdo;
        private string salede;
        private string ratesa;
        private string code;
        private IContainer components;
        private ReportViewer reportViewer1;
        private BindingSource DataTable1BindingSource;
        private DataSet2 DataSet2;
        private BindingSource DataTable2BindingSource;
        public Label label3;
        private ReportViewer reportViewer3;
        private ReportViewer reportViewer4;
        private DataGridView dataGridView5;
        private DataGridViewTextBoxColumn Column1;
        private DateTimePicker dateTimePicker1;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton5;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton7;
        private Label label29;
        private Label label30;
        private Label label54;
        private Label label7;
        private Label label20;
        private Label label22;
        private Label label32;
        private Label label31;
        private Label label50;
        private Label label52;
        private Label label51;
        private Label label53;
        public Label label5;
        private Button button2;
        private Button button1;
        public TextBox textBox1;
        private FlowLayoutPanel flowLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel1;
        public TextBox textBox4;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton1;
        public Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton2;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton4;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton3;
        private DataGridView dataGridView4;
        private DataGridView dataGridView3;
        private System.Windows.Forms.Timer timer1;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton9;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton8;
        private FlowLayoutPanel flowLayoutPanel3;
        private DataGridView dataGridView2;
        private Label label23;
        private Label label21;
        private Label label49;
        private Label label24;
        private Label label10;
        private TextBox textBox3;
        private Label label8;
        private Label label4;
        public TextBox textBox5;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton6;
        private ReportViewer reportViewer2;
        private Label label11;
        private DataGridViewTextBoxColumn sno;
        private DataGridViewTextBoxColumn name;
        private DataGridViewImageColumn sub;
        private DataGridViewTextBoxColumn qty;
        private DataGridViewImageColumn add;
        private DataGridViewTextBoxColumn rate;
        private DataGridViewTextBoxColumn amount;
        private DataGridViewImageColumn close;
        private DataGridViewTextBoxColumn kit;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private PictureBox pictureBox4;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        /// <summary>
        /// dateamt is filled only by tot1 and holds the column total as text, not as a number.
        /// </summary>
        private string dateamt = "0";
        public string label1 = "0";
        public string label13 = "0";
        public string label12 = "0";
        public string label19 = "0";
        public string label34 = "0";
        public string label48 = "0";
   
        public string label14 = "0";
        public string label15 = "0";
        public string label16 = "0";
        public string label25 = "0";
        public string label38 = "0";
        public string label6 = "0";
        private string koin = "1";
        private string label2 = "0";
        private string label17 = "0";
        private string label18 = "0";
        
    
        private PictureBox pictureBox1 = new PictureBox();
        private string tt1 = "0";
        public Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton11;
        public string textBox2 = "0";
        public string label58 = "0";
        /// <summary>
        /// label40 starts as "CASH", which makes it the default value of the field.
        /// </summary>
        public string label40 = "CASH";
        Panel panel1;
        private string peqty = "1";
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton15;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton14;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton13;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton25;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton26;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton27;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton28;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton29;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton30;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton31;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton32;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton33;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton34;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton35;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton36;
        private string fixedupiamt;
        private Button button3;
        private DataGridView dataGridView6;
        public Form15()
        {
            // InitializeComponent has to run first because it is where timer1 is created, and
            // Start would fail on an uncreated timer.
            InitializeComponent();
            timer1.Start();
        }


        /// <summary>
        /// Adds up column 6 of dataGridView2, the row amounts, and shows the result in label7. GST
        /// later adds tax on top of this figure.
        /// </summary>
        private void tt()
        {
            double ofd = 0;
            for (int i = 0; i < dataGridView2.Rows.Count; ++i)
            {
                try
                {
                    // If the cell Value is null, as in the grid's blank new-row placeholder,
                    // ToString throws and the catch skips the row. Text that cannot be parsed is
                    // skipped the same way. double.Parse reads numbers in the current culture's
                    // format.
                    ofd += double.Parse(dataGridView2.Rows[i].Cells[6].Value.ToString());
                }
                catch (Exception ex) { }
            }
            // With no rows, or only rows that cannot be parsed, label7 shows "0".
            label7.Text = ofd.ToString();

        }
        /// <summary>
        /// Same pattern as tt, but it sums column 3, the quantities, into label20. For example,
        /// quantities 2, 1 and 3 show "6".
        /// </summary>
        private void att()
        {
            double ofd = 0;
            for (int i = 0; i < dataGridView2.Rows.Count; ++i)
            {
                try
                {
                    ofd += double.Parse(dataGridView2.Rows[i].Cells[3].Value.ToString());
                }
                catch (Exception ex) { }
            }
            label20.Text = ofd.ToString();

        }
        /////// for totel col
        public void tot()
        {
            double ofd = 0;

            // Every row of dataGridView3 is summed from its first column, and the total goes to
            // label29.
            for (int i = 0; i < dataGridView3.Rows.Count; ++i)
            {
                try
                {
                    ofd += double.Parse(dataGridView3.Rows[i].Cells[0].Value.ToString());

                }
                catch (Exception ex) { }
            }
            label29.Text = ofd.ToString();

        }
        private void tot1()
        {
            double ofd = 0;

            // tot1 writes its total to the dateamt string field instead of a label.
            for (int i = 0; i < dataGridView6.Rows.Count; ++i)
            {
                try
                {
                    ofd += double.Parse(dataGridView6.Rows[i].Cells[0].Value.ToString());

                }
                catch (Exception ex) { }
            }
            dateamt = ofd.ToString();

        }
        #region Exp
        /// <summary>
        /// Sums the first column of dataGridView4 into label31. Cells that are empty or not numeric
        /// count as zero.
        /// </summary>
        public void exp()
        {
            double ofd = 0;

            for (int i = 0; i < dataGridView4.Rows.Count; ++i)
            {
                try
                {
                    ofd += double.Parse(dataGridView4.Rows[i].Cells[0].Value.ToString());

                }
                catch (Exception ex) { }
            }
            label31.Text = ofd.ToString();

        }
        #endregion
        /// <summary>
        /// Sums the tax column of dataGridView2 and splits it into two equal halves. It then adds
        /// the tax onto label7, so tt must already have set label7 for the grand total to be
        /// correct.
        /// </summary>
        private void GST()
        {
            double ofd = 0;

            for (int i = 0; i < dataGridView2.Rows.Count; ++i)
            {
                try
                {
                    // Column 9 holds each row's tax amount. Bad cells are skipped here just as
                    // they are in tt.
                    ofd += double.Parse(dataGridView2.Rows[i].Cells[9].Value.ToString());

                }
                catch (Exception ex) { }
            }
            // Math.Round with no digits rounds to a whole number and uses round-half-to-even. For
            // example, a sum of 15.7 becomes 16, while 16.5 becomes 16 rather than 17.
            label50.Text = Math.Round(Convert.ToDouble(ofd)).ToString();
            // The halves come from the rounded total, not the raw sum. For example, a total of 16
            // gives 8 and 8, and a total of 15 gives 7.5 and 7.5.
            double v = Convert.ToDouble(label50.Text) / 2;
            label51.Text = Math.Round(Convert.ToDouble(v), 2).ToString();
            label53.Text = Math.Round(Convert.ToDouble(v), 2).ToString();
            label7.Text = (Convert.ToDouble(label7.Text) + Convert.ToDouble(label50.Text)).ToString();
            // SelectedTextBox2 must already be assigned, or this call throws a
            // NullReferenceException.
            SelectedTextBox2.Focus();
        }

      
    }
}
