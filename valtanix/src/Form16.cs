/*
 * Totals the bill, food, expense and date grids by summing one column of a grid and writing the
 * result as text, mostly into labels. Each summing loop skips any row whose cell is empty or not a
 * number, so an empty grid gives "0". The bill path runs in order: tt puts the item total into
 * label7, then GST adds the rounded tax sum on top and splits it into two halves. That order
 * matters, because GST adds to whatever label7 already holds. Later code reads these totals back
 * from the label text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.IO;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Printing;
using Microsoft.Reporting.WinForms;
using QRCoder;
using Guna.UI2.WinForms;

namespace valtanix
{
    public partial class Form16 : Form
    {
        /// <summary>
        /// Static, so all Form16 instances share this stream list and the page index below.
        /// </summary>
        private static List<Stream> m_streams;
        private static int m_currentPageIndex;
        /// <summary>
        /// These are plain strings, not Label controls, despite their names; each starts as "0"
        /// until code assigns a value.
        /// </summary>
        public string label1 = "0", label13 = "0", label12 = "0", label19 = "0", label34 = "0", label48 = "0", label14 = "0", label15 = "0", label16 = "0", label25 = "0", label38 = "0";
        /// <summary>
        /// Holds tot1's date food total as text; it stays "0" until tot1 runs.
        /// </summary>
        private string dateamt = "0";
        string simple, typika, onof, label9, rated, qtys = "0", amtout, label41, label42, label43, prits, label37, label39, koin = "1", room, bepso, bicou, mins, dayend, tt1 = "0", qrtext2, qrdo, salede, ratesa;
        public string label64, label44, label45, label46, label47, label65, kotpri, label57, label59, label60, label61, label62, label6 = "0";
        /// <summary>
        /// GST ends by focusing SelectedTextBox2, so it must be set before GST is called.
        /// </summary>
        private TextBox SelectedTextBox, SelectedTextBox2;
        public string textBox2 = "0", label58 = "0", label40 = "CASH";
        private string label2 = "0", label17 = "0", label18 = "0", fixedupiamt, code;
        private PictureBox pictureBox1 = new PictureBox();
        private string peqty = "1";

        private IContainer components;
        public Label label63;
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
        private Guna2GradientButton guna2GradientButton4;
        private Guna2GradientButton guna2GradientButton3;
        private Guna2GradientButton guna2GradientButton5;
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
        private Guna2GradientButton guna2GradientButton1;
        public Guna2GradientButton guna2GradientButton2;
        private Guna2GradientButton guna2GradientButton6;
        private DataGridView dataGridView4;
        private DataGridView dataGridView3;
        private Timer timer1;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private Guna2GradientButton guna2GradientButton9;
        private Guna2GradientButton guna2GradientButton8;
        private FlowLayoutPanel flowLayoutPanel3;
        private Label label49;
        private Label label21;
        private Label label23;
        private DataGridView dataGridView2;
        private Label label10;
        public TextBox textBox5;
        private Label label8;
        private TextBox textBox3;
        private Label label24;
        private Label label4;
        private Guna2GradientButton guna2GradientButton7;
        private ReportViewer reportViewer2;
        private Label label11;
        private DataGridViewTextBoxColumn sno;
        private DataGridViewTextBoxColumn name;
        private DataGridViewImageColumn sub;
        private DataGridViewTextBoxColumn qty;
        private DataGridViewImageColumn @add;
        private DataGridViewTextBoxColumn rate;
        private DataGridViewTextBoxColumn amount;
        private DataGridViewImageColumn close;
        private DataGridViewTextBoxColumn kit;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private PictureBox pictureBox4;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        public Guna2GradientButton guna2GradientButton11;
        private Panel panel1;
        private Guna2GradientButton guna2GradientButton15;
        private Guna2GradientButton guna2GradientButton14;
        private Guna2GradientButton guna2GradientButton13;
        private Guna2GradientButton guna2GradientButton25;
        private Guna2GradientButton guna2GradientButton26;
        private Guna2GradientButton guna2GradientButton27;
        private Guna2GradientButton guna2GradientButton28;
        private Guna2GradientButton guna2GradientButton29;
        private Guna2GradientButton guna2GradientButton30;
        private Guna2GradientButton guna2GradientButton31;
        private Guna2GradientButton guna2GradientButton32;
        private Guna2GradientButton guna2GradientButton33;
        private Guna2GradientButton guna2GradientButton34;
        private Guna2GradientButton guna2GradientButton35;
        private Guna2GradientButton guna2GradientButton36;
        private Button button3;
        private DataGridView dataGridView6;

        /// <summary>
        /// timer1 has no initializer here, so it is started only after InitializeComponent has run.
        /// </summary>
        public Form16()
        {
            InitializeComponent();
            timer1.Start();
        }

        #region total amount for the bill part
        /// <summary>
        /// Sums column 6 of the bill grid into label7; for example, rows of 120 and 80 give "200".
        /// </summary>
        private void tt()
        {
            double tt1 = 0;
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                try
                {
                    // A null cell (such as the grid's blank new-entry row) or text that
                    // double.Parse rejects under the current culture throws, and the empty catch
                    // skips that row.
                    tt1 += double.Parse(dataGridView2.Rows[i].Cells[6].Value.ToString());
                }
                catch (Exception)
                {
                   
                }

            }
            label7.Text = tt1.ToString();
        }
        #endregion

        #region Qty(one) total for the Qty
        /// <summary>
        /// Sums column 3 of the bill grid into label20, so quantities of 2 and 3 show "5".
        /// </summary>
        private void att()
        {
            double tt1 = 0;
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                try
                {
                    tt1 += double.Parse(dataGridView2.Rows[i].Cells[3].Value.ToString());
                }
                catch (Exception)
                {

                }

            }
            label20.Text = tt1.ToString();
        }
        #endregion

        #region food amount total for the Food pannel
        /// <summary>
        /// Sums column 0 of dataGridView3 into label29, skipping rows that fail to parse.
        /// </summary>
        public void tot()
        {
            double tt1 = 0;
            for (int i = 0; i < dataGridView3.Rows.Count; i++)
            {
                try
                {
                    tt1 += double.Parse(dataGridView3.Rows[i].Cells[0].Value.ToString());
                }
                catch (Exception)
                {

                }
            }
            label29.Text = tt1.ToString();
        }
        #endregion

        #region date food amount total
        /// <summary>
        /// Same summing as tot, but over dataGridView6, and the result is kept in dateamt instead
        /// of being shown in a label.
        /// </summary>
        private void tot1()
        {
            double tt1 = 0;
            for (int i = 0; i < dataGridView6.Rows.Count; i++)
            {
                try
                {
                    tt1 += double.Parse(dataGridView6.Rows[i].Cells[0].Value.ToString());
                }
                catch (Exception)
                {

                }
            }
            dateamt = tt1.ToString();
        }
        #endregion

        #region Spending Total for the Expneses pannel
        /// <summary>
        /// Sums column 0 of dataGridView4 into label31 as the expense total.
        /// </summary>
        public void exp()
        {
            double tt1 = 0;
            for (int i = 0; i < dataGridView4.Rows.Count; i++)
            {
                try
                {
                    tt1 += double.Parse(dataGridView4.Rows[i].Cells[0].Value.ToString());
                }
                catch (Exception)
                {

                }
            }
            label31.Text = tt1.ToString();
        }
        #endregion

        #region GST Calculation for the Final Bill
        /// <summary>
        /// Sums the tax column (index 9) of the bill grid and adds it to the bill total. With tax
        /// cells of 20.1 and 17.5 and label7 at "200", label50 becomes "38", label51 and label53
        /// each become "19", and label7 becomes "238". Call tt before each GST call, because a
        /// second GST call without tt adds the tax again.
        /// </summary>
        private void GST()
        {
            double tt1 = 0;
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                try
                {
                    tt1 += double.Parse(dataGridView2.Rows[i].Cells[9].Value.ToString());
                }
                catch (Exception)
                {

                }

            }
            // Math.Round with no mode uses banker's rounding, so a sum of 12.5 becomes 12 and 13.5
            // becomes 14.
            label50.Text = Math.Round(Convert.ToDouble(tt1)).ToString();

            // Halving the whole-number tax gives the two equal shares; an odd total such as 39
            // gives 19.5 each.
            double gstt = Convert.ToDouble(label50.Text) / 2;
            label51.Text = Math.Round(Convert.ToDouble(gstt), 2).ToString();
            label53.Text = Math.Round(Convert.ToDouble(gstt), 2).ToString();

            // This reads label7 as text, so label7 must hold a number, normally tt's result.
            label7.Text = (Convert.ToDouble(label7.Text) + Convert.ToDouble(label50.Text)).ToString();
            // After the totals are updated, focus moves back to the selected input box.
            SelectedTextBox2.Focus();
        }
        #endregion
    }
}
