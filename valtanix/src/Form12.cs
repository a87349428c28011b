/*
 * Windows Forms screen that holds billing and printing settings and figures in many string and
 * bool fields. The constructor starts a timer once the controls are built. A set of helpers total
 * grid columns: each one walks a grid's rows, parses one fixed column as a double, skips any row
 * that fails to parse, and writes the sum to a label or a field. GST() builds on the same pattern:
 * it rounds the column-9 total of dataGridView2 and splits it into two equal halves shown in
 * separate labels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Media;
using System.Windows.Forms;
using Guna.UI2.WinForms;

namespace valtanix
{
    public partial class Form12 : Form
    {
        string typika;
        string simple;
        string qrdo;
        string gstype;
        string label9;
        /// <summary>
        /// These four fields start as null, unlike the label-style string fields further down,
        /// which start as "0".
        /// </summary>
        string prestosc = null;
        string stoc = null;
        string minsto = null;
        string theor = null;
        string onof;
        /// <summary>
        /// Static, so the stream list and page index are shared by every Form12 instance rather
        /// than kept per window.
        /// </summary>
        private static List<Stream> m_streams;
        private static int m_currentPageIndex;

        /// <summary>
        /// Starts as "0" and is replaced by tot1 with the column-0 total of dataGridView6, stored
        /// as text rather than shown in a label.
        /// </summary>
        String dateamt="0";
        private Timer bellFadeTimer;
        private int bellAmplitude;
        private SoundPlayer currentPlayer;
        /// <summary>
        /// These public string fields are plain text values, not controls, despite their names.
        /// They are separate from the Label controls declared further down, such as label3 and
        /// label5, and start at "0".
        /// </summary>
        public String label1 = "0";
        public String label13 = "0";
        public String label12 = "0";
        public String label19 = "0";
        public String label34 = "0";
        public String label48 = "0";
        public String label14 = "0";
        public String label15 = "0";
        public String label16 = "0";
        public String label25 = "0";
        public String label38 = "0";
        public String label6 = "0";
        String koin = "1";
        String label2 = "0";
        String label17 = "0";
        String label18 = "0";
        /// <summary>
        /// Both flags start true; no shown code changes them.
        /// </summary>
        bool showQty = true;
        bool showRate = true;
        public String textBox2 = "0";
        public String label58 = "0";
        /// <summary>
        /// Defaults to "CASH" until other code assigns a different value.
        /// </summary>
        public String label40 = "CASH";
        TextBox SelectedTextBox2;
        String seheader;
        String seaddres;
        String footer;
        Bitmap billBitmap;
        string billno;
        string date;
        string sever;
        string dep;
        string subtotal;
        string cgst;
        string sgst;
        string gst;
        string billamount;
        string disc;
        string disamount;
        string mode;
        string amt;

        String billcusphone;
        String billcusotmer;
        String kotdep;
        String kottable;
        String kotserver;
        String peqty="1";
        String kot;

        String konumc;
        String kotinv;
        String choices;
        bool dragging;
        Point lastPoint;
        int accumulatedY;
        String ook;
        public String whatsapp;
        public String qrtext1;
        public String label44;
        public String label45;
        public String label46;
        public String label47;
        public String label65;
        public String kotpri;
        public String label57;
        public String label59;
        public String label60;
        public String label61;
        public String label62;
        String locavariaton;
        /// <summary>
        /// Created by its field initializer, which runs before the constructor body and so before
        /// InitializeComponent.
        /// </summary>
        PictureBox pictureBox1 = new PictureBox();

        String room;
        String bepso;
        String bicou;
        String mins;
        String dayend;
        String qrtext2;
        String salede;
        String tt1 = "0";

        TextBox SelectedTextBox;
        String ratesa;
        String code;
        String fixedupiamt;
        String pickugst;
        String hotelID;
        String tittlefont;
        String addrfont;
        String showgst;
        String showafgst;
        String showdisco;
        String showfinal;
        String savebu;
        String deparIDon;
        String systemtype;
        String QRSize;
        String alwayqr;
        public String printqr;
        String showbillno;
        String showdate;
        String showtime;
        String kotreprint;
        String kotprinter;
        String billreprint;
        String billprinter;
        String AllowZeroStockBilling;
        String rated;
        String qtys = "0";
        String amtout;
        String label41;
        String label42;
        String label43;
        String prits;
        String label37;
        String label39;

        /// <summary>
        /// Designer-style control fields. timer1 and the grids read by the summing helpers have no
        /// initializer here, so they depend on InitializeComponent to assign them.
        /// </summary>
        private IContainer components;
        public Label label63;
        private BindingSource DataTable1BindingSource;
        private DataSet2 DataSet2;
        private BindingSource DataTable2BindingSource;
        public Label label3;
        private DataGridView dataGridView5;
        private DataGridViewTextBoxColumn Column1;
        private DateTimePicker dateTimePicker1;
        private Guna2GradientButton guna2GradientButton4;
        private Guna2GradientButton guna2GradientButton5;
        private Guna2GradientButton guna2GradientButton7;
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
        public TextBox textBox4;
        private Guna2GradientButton guna2GradientButton1;
        public Guna2GradientButton guna2GradientButton2;
        private Guna2GradientButton guna2GradientButton3;
        private DataGridView dataGridView4;
        private DataGridView dataGridView3;
        private Timer timer1;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private Guna2GradientButton guna2GradientButton8;
        private Guna2GradientButton guna2GradientButton9;
        private Label label49;
        private Label label21;
        private Label label23;
        private Label label24;
        private Label label4;
        private Label label10;
        private TextBox textBox3;
        private Guna2GradientButton guna2GradientButton6;
        public TextBox textBox5;
        private Label label8;
        private FlowLayoutPanel flowLayoutPanel3;
        private Label label11;
        private PictureBox pictureBox4;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private Button button3;
        private DataGridView dataGridView6;
        public Guna2GradientButton guna2GradientButton12;
        public DataGridView dataGridView2;
        private Label label26;
        private Guna2TextBox guna2TextBox2;
        private Panel panel1;
        private FlowLayoutPanel flowLayoutPanel4;
        private Panel panel2;
        private Label label28;
        private PictureBox pictureBox5;
        private SmoothScrollPanel smoothScrollPanel1;
        private SmoothScrollPanel smoothScrollPanel2;
        private Label label35;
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
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;

        /// <summary>
        /// InitializeComponent must run first. timer1 has no initializer, so calling Start before
        /// it is assigned would throw NullReferenceException.
        /// </summary>
        public Form12()
        {
            InitializeComponent();
            timer1.Start();
        }
        /// <summary>
        /// Totals column 6 of dataGridView2 into label7. For example, rows holding 120, 80 and an
        /// empty cell give 200, because the empty row throws and is skipped.
        /// </summary>
        private void tt()
        {
            double x = 0;

            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {

                try
                {
                    // A null cell value makes ToString throw, and non-numeric text makes
                    // double.Parse throw. Either way the catch drops that row from the sum instead
                    // of stopping the loop.
                    x += (double.Parse(dataGridView2.Rows[i].Cells[6].Value.ToString()));

                }
                catch (Exception e)
                {
                }
            }
            // The sum is written with the current culture's number format, so later parsing of
            // label7 must use the same culture.
            label7.Text = x.ToString();
        }
        /// <summary>
        /// Same pattern as tt, but totals column 3 of dataGridView2 into label20.
        /// </summary>
        private void att()
        {
            double x = 0;

            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {

                try
                {
                    x += (double.Parse(dataGridView2.Rows[i].Cells[3].Value.ToString()));

                }
                catch (Exception e)
                {
                }
            }
            label20.Text = x.ToString();
        }
        /// <summary>
        /// Public, so other code can refresh label29 with the column-0 total of dataGridView3.
        /// Unparseable rows count as zero.
        /// </summary>
        public void tot()
        {
            double x = 0;

            for (int i = 0; i < dataGridView3.Rows.Count; i++)
            {

                try
                {
                    x += (double.Parse(dataGridView3.Rows[i].Cells[0].Value.ToString()));

                }
                catch (Exception e)
                {
                }
            }
            label29.Text = x.ToString();
        }
        /// <summary>
        /// Public counterpart of tot for dataGridView4, writing its column-0 total to label31.
        /// </summary>
        public void exp()
        {
            double x = 0;

            for (int i = 0; i < dataGridView4.Rows.Count; i++)
            {

                try
                {
                    x += (double.Parse(dataGridView4.Rows[i].Cells[0].Value.ToString()));

                }
                catch (Exception e)
                {
                }
            }
            label31.Text = x.ToString();
        }
        /// <summary>
        /// Like tot, but the dataGridView6 total goes into the dateamt field, where it stays as
        /// text instead of being shown.
        /// </summary>
        void tot1()
        {
            double x = 0;

            for (int i = 0; i < dataGridView6.Rows.Count; i++)
            {

                try
                {
                    x += (double.Parse(dataGridView6.Rows[i].Cells[0].Value.ToString()));

                }
                catch (Exception e)
                {
                }
            }
            dateamt = x.ToString();
        }
        /// <summary>
        /// Sums column 9 of dataGridView2, skipping rows that fail to parse, then rounds the total
        /// to a whole number for label50. For example, 9.3 + 8.9 = 18.2 rounds to 18, giving 9 in
        /// each half. A total of 18.6 becomes 19, giving 9.5 in each half.
        /// </summary>
        void GST()
        {
            double x = 0;
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                try
                {
                    x += (double.Parse(dataGridView2.Rows[i].Cells[9].Value.ToString()));
                }
                catch (Exception ex) { }
            }
            // Math.Round without a mode rounds midpoints to even, so 18.5 becomes 18 and 19.5
            // becomes 20.
            label50.Text = Math.Round(Convert.ToDouble(x)).ToString();
            // The halves are taken from the already rounded text in label50, not from the raw sum.
            // The two labels therefore always add up to the whole-number figure.
            Double tax = (Convert.ToDouble(label50.Text) / 2);
            label51.Text = Math.Round(Convert.ToDouble(tax), 2).ToString();
            label53.Text = Math.Round(Convert.ToDouble(tax), 2).ToString();
            label7.Text = Convert.ToDouble(label7.Text).ToString();



        }
    }
}
