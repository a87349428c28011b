/*
 * Keeps the working state of a Windows Forms screen: string fields that mostly start as "0" or
 * null, the designer-declared controls, and helpers that each walk one DataGridView, add up one
 * column and publish the total. tt, att and GST read dataGridView2, while tot, exp and tot1 read
 * column 0 of dataGridView3, dataGridView4 and dataGridView6. GST re-reads label7, so label7 must
 * already hold a number, which is what tt leaves there. SetIndianDateFormat switches the process
 * default culture to en-IN and writes matching date and time formats into the current user's
 * regional settings in the registry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Globalization;
using System.Drawing.Imaging;
using Newtonsoft.Json;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using System.Media;
using PrintDocument = System.Drawing.Printing.PrintDocument;
using PaperSize = System.Drawing.Printing.PaperSize;
using PdfSharp.Pdf.IO;
using NumericUpDown = System.Windows.Forms.NumericUpDown;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;
using static System.Net.Mime.MediaTypeNames;
using Keys = System.Windows.Forms.Keys;

namespace valtanix
{
    public partial class Form41 : Form
    {
        public Form41()
        {
            // InitializeComponent has to run first because it creates label10 and timer1, which
            // the next lines use.
            InitializeComponent();
            // The invk and tab properties are read once, at this point in construction, and copied
            // into the textBox2 string field and label10; later changes to the properties do not
            // reach either of them.
            this.textBox2 = this.invk;
            this.label10.Text = this.tab;
            // Starting the timer here means its ticks begin only after every control has been
            // built.
            this.timer1.Start();
        }

        public string textBox2 = "0";
        public string label1 = "0";
        public string label13 = "0";
        public string label12 = "0";
        public string label19 = "0";
        private string str555, str5551, str555s, at, bt, by;
        public string label34 = "0";
        public string label48 = "0";
        public string label14 = "0";
        public string label15 = "0";
        public string label16 = "0";
        public string label25 = "0";
        public string label38 = "0";
        public string label6 = "0";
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
        public string label58 = "0";
        public string label40 = "CASH";
        private string kot = "1";
        private string dateamt = "0";
        private string billamt = "0";
        private string koin = "1";
        private string itemsl = "0";
        private bool showQty = true;
        private bool showRate = true;
        private string oal = "0";
        private string label2 = "0";
        private string label17 = "0";
        private string label18 = "0";
        private System.Windows.Forms.PictureBox pictureBox1 = new PictureBox();
        private string tt1 = "0";
        /// <summary>
        /// Same column index that att() sums, so the quantity column and the quantity total stay
        /// tied to column 3 of the item grid.
        /// </summary>
        private int quantityColumnIndex = 3;
        /// <summary>
        /// Both editing positions start at -1, which is never a valid row or column index, so they
        /// mean that no quantity cell is being edited.
        /// </summary>
        private int editingQuantityRow = -1;
        private int editingQuantityColumn = -1;

        // Dictionary to store previous enabled states of textboxes
        private Dictionary<TextBox, bool> textBoxEnabledStates = new Dictionary<TextBox, bool>();

        // Property to control whether to automatically switch to editing the next cell
        private bool autoEditNextCell = true;

        // Private field to store the peqty value
        private string peqty = "1";
        /// <summary>
        /// Static, so this list and the page index below are shared by every Form41 instance rather
        /// than held per window.
        /// </summary>
        private static List<Stream> m_streams;
        private static int m_currentPageIndex;

        /// <summary>
        /// Read by the constructor; see the note there on when the value is taken.
        /// </summary>
        public string invk { get; set; }
        public string tab { get; set; }

        /// <summary>
        /// Totals column 6 of dataGridView2 into label7; for example rows holding 120, 80.5 and an
        /// empty cell give "200.5".
        /// </summary>
        private void tt()
        {
            double t = 0;

            // Rows.Count includes the grid's new-row placeholder when one is shown; its cells hold
            // null and are skipped by the catch below.
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                try
                {
                    // A null cell throws on ToString and a non-numeric one throws in double.Parse;
                    // either exception is swallowed, so that row just adds nothing to the total.
                    t = t + double.Parse(dataGridView2.Rows[i].Cells[6].Value.ToString());
                }
                catch (Exception es)
                {
                }
            }
            // double.ToString drops trailing zeros, so 150.50 + 49.50 shows as "200", not
            // "200.00".
            label7.Text = t.ToString();
        }

        /// <summary>
        /// Same pattern as tt(), but sums column 3, the quantity column, into label20; rows 2, 1
        /// and 3 give "6".
        /// </summary>
        private void att()
        {
            double t = 0;

            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                try
                {
                    t = t + double.Parse(dataGridView2.Rows[i].Cells[3].Value.ToString());
                }
                catch (Exception es)
                {

                }
            }
            label20.Text = t.ToString();
        }

        private string ac;

        /// <summary>
        /// Sums column 0 of dataGridView3 into label29, skipping empty or non-numeric cells the
        /// same way tt() does.
        /// </summary>
        public void tot()
        {
            double t = 0;

            for (int i = 0; i < dataGridView3.Rows.Count; i++)
            {
                try
                {
                    t = t + double.Parse(dataGridView3.Rows[i].Cells[0].Value.ToString());
                }
                catch (Exception es)
                {
                }
            }
            label29.Text = t.ToString();
        }

        /// <summary>
        /// Sums column 0 of dataGridView4 into label31 with the same skip-on-bad-cell rule.
        /// </summary>
        public void exp()
        {
            double t = 0;

            for (int i = 0; i < dataGridView4.Rows.Count; i++)
            {
                try
                {
                    t = t + double.Parse(dataGridView4.Rows[i].Cells[0].Value.ToString());
                }
                catch (Exception es)
                {
                }
            }
            label31.Text = t.ToString();
        }

        /// <summary>
        /// Sums column 0 of dataGridView6 but keeps the result in the dateamt field instead of
        /// showing it on a label.
        /// </summary>
        private void tot1()
        {
            double t = 0;

            for (int i = 0; i < dataGridView6.Rows.Count; i++)
            {
                try
                {
                    t = t + double.Parse(dataGridView6.Rows[i].Cells[0].Value.ToString());
                }
                catch (Exception es)
                {
                }
            }
            // Stored as text like the other amounts, so any later use has to parse it back.
            dateamt = t.ToString();
        }

        string qtls;
        string ratel;

        /// <summary>
        /// Totals column 9 of dataGridView2, shows the whole-number total in label50 and splits it
        /// into two equal halves in label51 and label53.
        /// </summary>
        private void GST()
        {
            double t = 0;

            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                try
                {
                    t = t + double.Parse(dataGridView2.Rows[i].Cells[9].Value.ToString());
                }
                catch (Exception es)
                {
                }
            }
            // Math.Round with no digit count rounds to a whole number and sends exact .5 values to
            // the even neighbour: 36.5 becomes "36.00" and 37.5 becomes "38.00".
            label50.Text = Math.Round(Convert.ToDouble(t)).ToString("0.00");
            // The half is taken from the rounded text, so a sum of 37.4 shows as "37.00" and each
            // half as 18.5.
            double half = Convert.ToDouble(label50.Text) / 2;
            // Both halves come from the same value, so label51 and label53 always match and
            // together equal label50.
            label51.Text = Math.Round(Convert.ToDouble(half), 2).ToString();
            label53.Text = Math.Round(Convert.ToDouble(half), 2).ToString();
            label7.Text = Convert.ToDouble(label7.Text).ToString();
        }

        private string gok;

        private string gst1;
        private string cgst1;
        private string sgst1;
        private string gstype;

        private string bilclabel3;
        private string seheader;
        private string seaddres;
        private System.Drawing.Bitmap billBitmap;
        private string kotdep;
        private string kottable;
        private string kotserver;
        private string kotprin;
        private string konumc;
        private string kotinv;
        private string choices;
        private string label9;
        private string theor;
        private string onof;

        private string typika;

        private TextBox SelectedTextBox;
        private string rated;
        private string qtys;
        private string amtout;
        private string label41;
        private string label42;
        private string label43;
        private string prits;

        private string label37;
        private string label39;

        private bool dragging = false;
        private Point lastPoint;
        private string billno;
        private string date;
        private string sever;
        private string dep;
        private string subtotal;
        private string cgst;
        private string sgst;
        private string gstper;
        private string billamount;
        private string disc;
        private string disamount;
        private string mode;
        private string amt;
        private string billcusphone;
        private string billcusotmer;
        public string locavariaton;
        private bool isLeavingGrid = false;
        private TextBox quantityEditingTextBox;
        private bool isUpdatingQuantity = false;
        private bool isEditingGridQuantity = false;
        private string qrtext1;
        private string qrtext2;
        private string qrdo;
        private string fixedupiamt;
        private int accumulatedY = 0;

        private string prestosc;
        private string stoc;
        private string minsto;
        private string bepso;

        private string footer;

        private string bicou;
        private string dayend;
        private string salede;
        private string dinegst;

        public string type;

        public string edimode;
        public string edivalue;
        public string edcuid;
        private string servedatabse;
        private string onlineserver;
        private string AllowZeroStockBilling;
        private string hotelID;
        private string systemdate;
        public string first;
        private string deparIDon;
        private string systemtype;

        /// <summary>
        /// Sets en-IN as the default culture for threads in this process and writes day-first date
        /// formats into the user's regional settings, so the change also affects other programs run
        /// by the same user.
        /// </summary>
        private void SetIndianDateFormat()
        {
            try
            {
                // Set thread culture to Indian English
                System.Globalization.CultureInfo indianCulture = new System.Globalization.CultureInfo("en-IN");
                // These defaults apply to threads that have no culture set explicitly; a thread
                // that already set its own culture keeps it.
                System.Globalization.CultureInfo.DefaultThreadCurrentCulture = indianCulture;
                System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = indianCulture;

                // Update Windows registry for system-wide date format
                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser
                    .OpenSubKey(@"Control Panel\International", true))
                {
                    if (key != null)
                    {
                        // Values go in as the strings shown, in Windows regional-settings pattern
                        // syntax.
                        key.SetValue("sShortDate", "dd-MM-yyyy");    // Date format
                        key.SetValue("sLongDate", "dd MMMM yyyy");   // Long date format
                        key.SetValue("sTimeFormat", "HH:mm tt");     // Time format
                        key.SetValue("LocaleName", "en-IN");         // Locale name
                    }
                }
            }
            catch (Exception)
            {
                // Silently fail if registry update fails
            }
        }

        /// <summary>
        /// The bell-related timer, amplitude counter and sound player are declared here as per-form
        /// state.
        /// </summary>
        private System.Windows.Forms.Timer bellFadeTimer;
        private int bellAmplitude = 0;
        private SoundPlayer currentPlayer;

        // Private fields to store settings
        private string tittlefont;

        private string addrfont;

        private string showgst;
        private string showafgst;
        private string showdisco;
        private string showfinal;

        private string QRSize;

        private string perntqr;
        private string alwayqr;
        private string printqr;
        private string showbillno;
        private string showdate;
        private string showtime;

        private string kotreprint;
        private string kotprinter;
        private string billreprint;
        private string billprinter;

        private string code;
        private string ratesa;
        private string oldinv;

        /// <summary>
        /// Designer container, left null here and filled by InitializeComponent when components
        /// need disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The controls from here down are declared for the designer code and created in
        /// InitializeComponent; the summing helpers above only read dataGridView2, 3, 4 and 6 and
        /// write labels 7, 20, 29, 31, 50, 51 and 53.
        /// </summary>
        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.TextBox textBox1;
        public System.Windows.Forms.TextBox textBox4;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton1;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.BindingSource DataTable1BindingSource;
        private DataSet2 DataSet2;
        private System.Windows.Forms.BindingSource DataTable2BindingSource;
        public System.Windows.Forms.Label label63;
        public System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridView dataGridView5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label53;
        public Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton2;
        public System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DataGridView dataGridView4;
        private System.Windows.Forms.DataGridView dataGridView3;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox3;
        private Label label24;
        private Label label26;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton6;
        private Label label27;
        private PictureBox pictureBox4;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private DataGridView dataGridView6;
        /// <summary>
        /// Public, so other forms can reach the item grid whose columns 3, 6 and 9 feed att(), tt()
        /// and GST().
        /// </summary>
        public DataGridView dataGridView2;
        public DateTimePicker dateTimePicker1;
        private DataGridView dataGridView7;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private Label label28;
        private Guna.UI2.WinForms.Guna2TextBox guna2TextBox2;
        private Panel panel2;
        private PictureBox pictureBox5;
        private SmoothScrollPanel smoothScrollPanel1;
        private SmoothScrollPanel smoothScrollPanel2;
        private Label label35;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        public Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton3;
        /// <summary>
        /// Column objects for one of the grids; the helpers reach cells by index, so reordering
        /// columns in the designer changes which values get summed.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn sno;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewImageColumn sub;
        private System.Windows.Forms.DataGridViewTextBoxColumn qty;
        private System.Windows.Forms.DataGridViewImageColumn add;
        private System.Windows.Forms.DataGridViewTextBoxColumn rate;
        private System.Windows.Forms.DataGridViewTextBoxColumn amount;
        private System.Windows.Forms.DataGridViewImageColumn close;
        private System.Windows.Forms.DataGridViewTextBoxColumn kit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
    }
}
