/*
 * Backs a WinForms billing form: it keeps bill, print and customer values in string fields, adds
 * up numeric grid columns into labels or fields, and looks up a typed item code in the local
 * SQLite items table. Every summing helper follows one pattern. It walks each row of a
 * DataGridView, parses one cell as a double and skips any row whose cell is null or not numeric.
 * GST reads two columns of dataGridView2 and then moves focus according to typika. textBox4_Leave
 * sets typika to "cod" after resolving the code, and uses the item's typek value to enable or
 * disable label8 and textBox5.
 */
using Guna.UI2.WinForms;
using Microsoft.Reporting.WinForms;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using OpenQA.Selenium;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using QRCoder;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Web;
using System.Windows.Forms;


namespace valtanix
{
    public partial class Form37 : Form
    {
        // Fields to store server details
        string onlineserver;
        string hotelID;
        string deparIDon;
        /// <summary>
        /// Static, so one list and one page index are shared by every Form37 instance rather than
        /// held per window.
        /// </summary>
        private static List<Stream> m_streams;
        private static int m_currentPageIndex;
        string typika;
        string gstype;
        string theor;
        string label9;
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
        private System.Windows.Forms.TextBox SelectedTextBox;
        private TextBox SelectedTextBox2;
        string onof;
        string locavariaton;
        string prestosc;
        string stoc;
        string minsto;
        string seheader;
        string seaddres;
        string footer;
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
        string billcusphone;
        string billcusotmer;
        bool isLeavingGrid = false;
        bool isUpdatingQuantity = false;
        bool isEditingGridQuantity = false;
        TextBox quantityEditingTextBox;
        bool dragging = false;
        Point lastPoint;
        int accumulatedY = 0;
        string roomper;
        string staffper;
        string servicesa;
        string kotdep;
        string kottable;
        string kotserver;
        string kot;
        string konumc;
        string kotinv;
        string kotroomper;
        string rated;
        string qtys;
        string amtout;
        string label41;
        string label42;
        string label43;
        string prits;
        string label37;
        string label39;
        string bepso;
        string bicou;
        string dayend;
        string qrtext2;
        string qrdo;
        string salede;
        string ratesa;
        string code;
        string fixedupiamt;
        public string type;
        public string edimode;
        public string edivalue;
        public string edcuid;
        string servedatabse;
        /// <summary>
        /// Written by tot1 as the total of column 0 of dataGridView6. It is kept as text, starting
        /// at "0" before any total is taken.
        /// </summary>
        private string dateamt = "0";

        /// <summary>
        /// These public string fields are named like labels but hold plain text values. Each starts
        /// at "0" so that it reads as a zero amount before anything is assigned.
        /// </summary>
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
        public string sercies = "0";
        /// <summary>
        /// Both start at -1, which lies outside every valid DataGridView row and column index.
        /// </summary>
        private int editingQuantityRow = -1;
        private int editingQuantityColumn = -1;
        /// <summary>
        /// Keyed by the TextBox instance, so each text box has at most one stored enabled flag.
        /// </summary>
        private Dictionary<TextBox, bool> textBoxEnabledStates = new Dictionary<TextBox, bool>();
        private bool autoEditNextCell = true;
        /// <summary>
        /// Index 3 is the same column that att sums into label20.
        /// </summary>
        private int quantityColumnIndex = 3;
        private bool showQty = true;
        private bool showRate = true;
        /// <summary>
        /// Created here rather than in InitializeComponent, so this PictureBox exists as soon as
        /// the form object is constructed.
        /// </summary>
        private PictureBox pictureBox1 = new PictureBox();
        string peqty = "1";

        private IContainer components;
        private Label label29;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.Timer timer1;
        private DataGridView dataGridView4;
        private DataGridView dataGridView3;
        private Label label30;
        private Label label54;
        private Label label7;
        private Label label20;
        private Guna2GradientButton guna2GradientButton1;
        public Guna2GradientButton guna2GradientButton2;
        private Label label22;
        private Label label32;
        private Label label50;
        public TextBox textBox4;
        private Label label31;
        private Label label52;
        private DataGridView dataGridView1;
        public Label label63;
        public Label label3;
        private DataGridView dataGridView5;
        private DataGridViewTextBoxColumn Column1;
        private Label label51;
        private Label label53;
        public Label label5;
        private Button button2;
        private Button button1;
        public TextBox textBox1;
        private Label label49;
        private Label label21;
        private Label label23;
        private Label label10;
        public TextBox textBox5;
        private Label label8;
        private TextBox textBox3;
        private Label label11;
        private Label label4;
        private Guna2GradientButton guna2GradientButton6;
        private Label label24;
        private Label label26;
        private Label label27;
        private PictureBox pictureBox4;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private DataGridView dataGridView6;
        public DataGridView dataGridView2;
        public DateTimePicker dateTimePicker1;
        private DataGridView dataGridView7;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private Label label28;
        private Guna2TextBox guna2TextBox2;
        private Panel panel2;
        private PictureBox pictureBox5;
        private SmoothScrollPanel smoothScrollPanel1;
        private SmoothScrollPanel smoothScrollPanel2;
        private Label label35;
        private Panel panel1;
        private FlowLayoutPanel flowLayoutPanel4;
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
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;

        public Form37()
        {
            // timer1 is created inside InitializeComponent, so it must be started only after that
            // call or it would still be null.
            InitializeComponent();
            timer1.Start();
        }
        public string room { get; set; }
        public string staf { get; set; }

        private void tt()
        {
            double sum = 0;
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                try
                {
                    sum += double.Parse(dataGridView2.Rows[i].Cells[6].Value.ToString()); //  Only numbers
                }
                catch (System.Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// Adds up column 3 of dataGridView2 and shows the result in label20. For example, cells
        /// holding 2 and 3 give "5". A row whose cell is null, such as a blank new row, throws
        /// inside the try and adds nothing.
        /// </summary>
        private void att()
        {
            double sum = 0;
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                try
                {
                    sum += double.Parse(dataGridView2.Rows[i].Cells[3].Value.ToString()); //  Only numbers
                }
                catch (System.Exception ex)
                {
                }
            }
            // An empty grid, or one with no parseable cells, leaves sum at 0, so label20 shows
            // "0".
            label20.Text = sum.ToString();
        }

        string tt1 = "0";
        /// <summary>
        /// Same pattern as att, but over column 0 of dataGridView6. The result goes into the
        /// dateamt field rather than onto a label.
        /// </summary>
        private void tot1()
        {
            double sum = 0;
            for (int i = 0; i < dataGridView6.Rows.Count; i++)
            {
                try
                {
                    sum += double.Parse(dataGridView6.Rows[i].Cells[0].Value.ToString()); //  Only numbers
                }
                catch (System.Exception ex)
                {
                }
            }
            dateamt = sum.ToString();
        }

        /// <summary>
        /// Totals column 0 of dataGridView3 into label29. double.Parse follows the current culture,
        /// so the decimal separator must match the system settings.
        /// </summary>
        public void tot()
        {
            double sum = 0;
            for (int i = 0; i < dataGridView3.Rows.Count; i++)
            {
                try
                {
                    sum += double.Parse(dataGridView3.Rows[i].Cells[0].Value.ToString()); //  Only numbers
                }
                catch (System.Exception ex)
                {
                }
            }
            label29.Text = sum.ToString();
        }
        /// <summary>
        /// Totals column 0 of dataGridView4 into label31, skipping cells that are empty or fail to
        /// parse.
        /// </summary>
        public void exp()
        {
            double sum = 0;
            for (int i = 0; i < dataGridView4.Rows.Count; i++)
            {
                try
                {
                    sum += double.Parse(dataGridView4.Rows[i].Cells[0].Value.ToString()); //  Only numbers
                }
                catch (System.Exception ex)
                {
                }
            }
            label31.Text = sum.ToString();
        }

        /// <summary>
        /// Sums column 9 into sum and column 6 into sumk over dataGridView2, then splits the
        /// rounded sum into two equal halves.
        /// </summary>
        private void GST()
        {
            double sum = 0;
            double sumk = 0;
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                try
                {
                    // Both parses share one try. If column 9 parses but column 6 throws, that
                    // row's column 9 value is already in sum while its column 6 value is missed.
                    sum += double.Parse(dataGridView2.Rows[i].Cells[9].Value.ToString()); //  Only numbers
                    sumk += double.Parse(dataGridView2.Rows[i].Cells[6].Value.ToString()); //  Only numbers
                }
                catch (System.Exception)
                {
                }
            }

            // The total is first rounded to a whole number and then shown with two decimals. For
            // example, 37.6 becomes "38.00". Math.Round rounds halves to even by default, so 36.5
            // shows as "36.00".
            label50.Text = Math.Round(Convert.ToDouble(sum)).ToString("0.00");

            // The half is taken from the rounded text, not from the raw sum. A total of "37.00"
            // gives 18.5, shown as "18.5" on both label51 and label53. A total of "38.00" gives
            // "19".
            double ash = Convert.ToDouble(label50.Text) / 2;
            label51.Text = Math.Round(Convert.ToDouble(ash), 2).ToString();
            label53.Text = Math.Round(Convert.ToDouble(ash), 2).ToString();

            // sumk goes through a string and back to a double before being shown on label7.
            string te = sumk.ToString();
            label7.Text = Convert.ToDouble(te).ToString();
            // Any other typika value, including null before either code path has set it, leaves
            // focus where it is.
            if (typika == "nam")
            {
                textBox3.Focus();
            }
            else if (typika == "cod")
            {
                textBox4.Focus();
            }
        }

        string label2 = "0";
        string koin = "1";
        string label17 = "0";
        string label18 = "0";
        public string textBox2 = "0";
        public string label58 = "0";

        /// <summary>
        /// Runs when the code box loses focus. It resets the quantity text box to "1" and marks
        /// typika as "cod" before the database lookup, so these happen even if the lookup fails.
        /// </summary>
        private void textBox4_Leave(object sender, EventArgs e)
        {
            closnumpad();
            textBox4.BackColor = Color.White;
            textBox1.Text = "1";
            label5.Visible = true;
            typika = "cod";

            SQLiteConnection syc = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // The ID is bound as a parameter. Rows whose delet column is the text 'true' are
            // excluded, while NULL or any other value counts as a live item.
            SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM items where (delet IS NULL OR delet != 'true') and ID = @id;", syc);
            cmd.Parameters.AddWithValue("@id", textBox4.Text);
            // Cleared before the query so that a value from an earlier lookup cannot carry over
            // when the query throws.
            onof = "";
            try
            {
                syc.Open();
                SQLiteDataReader dr = cmd.ExecuteReader();
                // If several rows match, the last one read wins. If none match, label5 and
                // textBox3 keep their previous values and onof stays empty.
                while (dr.Read())
                {
                    label5.Text = dr["Nameas"].ToString();
                    textBox3.Text = dr["Nameas"].ToString();
                    onof = dr["typek"].ToString();
                }
            }
            catch (Exception ex)
            {
            }
            // Exceptions from Open or from reading are swallowed by the empty catch. The code then
            // falls through to the onof check with whatever value was read before the failure.
            syc.Close();
            // The match is exact and case-sensitive. If the lookup found nothing, onof is empty
            // and quantity entry is disabled.
            if (onof == "Allow")
            {
                label8.Enabled = true;
                textBox5.Enabled = true;
            }
            else
            {
                label8.Enabled = false;
                textBox5.Enabled = false;
            }
        }

        /// <summary>
        /// Defaults to "CASH" until another value is assigned.
        /// </summary>
        public string label40 = "CASH";
        string showbillno, showdate, showtime;
        string kotreprint; string kotprinter;
        string billreprint, billprinter;
        string AllowZeroStockBilling;
        string systemtype;

        /// <summary>
        /// bellAmplitude starts at 0 and currentPlayer at null, so no sound player exists until one
        /// is assigned.
        /// </summary>
        System.Windows.Forms.Timer bellFadeTimer;
        int bellAmplitude = 0;
        System.Media.SoundPlayer currentPlayer = null;
        string tittlefont, addrfont;
    }
}
