/*
 * Runs a billing screen. Item names typed into textBox3 are looked up in the SQLite items table,
 * and several private methods add up numeric grid columns into labels and string fields. Keyboard
 * shortcuts and buttons start payment and printing actions or switch to other forms. Two string
 * flags steer most handlers: systemtype "on" selects touch mode (on-screen keyboard, button sound,
 * no forced focus), and bepso "on" adds a console beep. Order matters: GST reads label7, which tt
 * writes, and code that focuses SelectedTextBox2 needs textBox3 to have been entered first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using ZXing.QrCode;
using System.Drawing.Drawing2D;
using System.Media;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Drawing.Imaging;
using System.Data.Common;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Guna.UI2.WinForms;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using QRCoder;
using static System.IO.Path;

namespace valtanix
{
    public partial class Form10 : Form
    {
        /// <summary>
        /// Mirrors the Win32 GESTURECONFIG layout. Sequential layout keeps the three ints in
        /// declared order so the marshaller passes them as the native API expects.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct GESTURECONFIG
        {
            public int dwID;
            public int dwWant;
            public int dwBlock;
        }

        /// <summary>
        /// The cbSize argument is the size of one element, not of the whole array.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool SetGestureConfig(IntPtr hwnd, int dwReserved, uint cIDs, GESTURECONFIG[] pGestureConfig, uint cbSize);

        /// <summary>
        /// The native window handle exists only after base.OnHandleCreated, so the gesture setup
        /// has to come after that call and not in the constructor.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            GESTURECONFIG[] config = new GESTURECONFIG[1];
            // GID_PAN selects the pan gesture. Setting only dwBlock to 1 (GC_PAN in the Win32 API)
            // and dwWant to 0 asks Windows not to deliver pan gestures to this window.
            config[0].dwID = GID_PAN;      // ID of gesture
            config[0].dwWant = 0;
            config[0].dwBlock = 0x00000001;

            // Marshal.SizeOf gives 12 here, for three 4-byte ints.
            bool result = SetGestureConfig(this.Handle, 0, (uint)config.Length, config, (uint)Marshal.SizeOf(typeof(GESTURECONFIG)));
        }

        /// <summary>
        /// Filled by tot1 with the sum of dataGridView6 column 0, stored as text.
        /// </summary>
        private string dateamt = "0";
        /// <summary>
        /// Windows message id for gesture input, kept next to GID_PAN.
        /// </summary>
        private const int WM_GESTURE = 0x0119;
        private const int GID_PAN = 4;
        private static List<Stream> m_streams;
        private static int m_currentPageIndex;
        string last = "0";
        /// <summary>
        /// These public string fields share names with label controls but are plain text values.
        /// Most default to "0" where a number is held, and the rest start as null.
        /// </summary>
        public string label1 = "0";
        public string qrtext1;
        public string label13 = "0";
        public string label12 = "0";
        public string label19 = "0";
        public string label34 = "0";
        public string label44;
        public string label45;
        public string label46;
        public string label47;
        public string label48 = "0";
        public string label65;
        public string label14 = "0";
        public string label15 = "0";
        public string label16 = "0";
        public string kotpri;
        public string label25 = "0";
        public string label57;
        public string label38 = "0";
        public string label6 = "0";
        public string textBox2 = "0";
        public string label58 = "0";
        public string label59;
        public string label60;
        public string label61;
        public string label62;
        /// <summary>
        /// Payment mode text, which starts as "CASH".
        /// </summary>
        public string label40 = "CASH";
        private bool showQty = true;
        private bool showRate = true;

        string typika;
        string simple;
        string onof;
        public string printqr;
        public string whatsapp;
        string prestosc;
        string stoc;
        string minsto;

        /// <summary>
        /// Both selection fields are set in textBox3_Enter. GST and textBox5_KeyPress call
        /// SelectedTextBox2.Focus() in non-touch mode, so textBox3 must have received focus once
        /// before those paths run.
        /// </summary>
        private TextBox SelectedTextBox;
        private TextBox SelectedTextBox2;

        System.Windows.Forms.PictureBox pictureBox1 = new System.Windows.Forms.PictureBox();

        string qtys = "0";
        string tt1 = "0";

        string focu = "on";
        private int editingQuantityRow = -1;
        private int editingQuantityColumn = -1;
        private Dictionary<System.Windows.Forms.TextBox, bool> textBoxEnabledStates = new Dictionary<System.Windows.Forms.TextBox, bool>();
        private bool autoEditNextCell = true;
        private int quantityColumnIndex = 3;
        /// <summary>
        /// These hold the literal text "NULL", not a null reference, until something assigns a
        /// customer.
        /// </summary>
        public string customer = "NULL";
        public string custid = "NULL";
        public string cusphone = "NULL";

        private string text = "0";
        private string label2 = "0";
        private string label17 = "0";
        private string label18 = "0";
        string gstype;
        private System.Windows.Forms.Timer bellFadeTimer;
        private int bellAmplitude;
        private SoundPlayer currentPlayer;

        string qrdo;
        string seheader;
        string seaddres;
        string peqty = "1";
        string koin = "1";
        private Bitmap billBitmap;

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
        string footer;
        string kotdep;
        string kottable;
        string kotserver;
        string kot;
        string konumc;
        string kotinv;
        string choices;
        string ook;
        string prko;
        string prel;
        string rated;
        string amtout;
        /// <summary>
        /// Order type text, which starts as "Parcel".
        /// </summary>
        public string tmod = "Parcel";
        string label41;
        string label42;
        string label43;
        bool isUpdatingQuantity = false;
        bool isEditingGridQuantity = false;
        bool isLeavingGrid = false;
        bool dragging = false;
        Point lastPoint;
        string prits;
        string label37;
        private bool preventCellChange = false;
        string label39;
        private int accumulatedY = 0;
        private TextBox quantityEditingTextBox;
        string label9;
        string theor;
        string locavariaton;
        string room;
        string bepso;
        string touch;
        string bicou;
        string mins;
        string dayend;
        string qrtext2;
        string salede;
        string code;
        string ratesa;
        string fixedupiamt;
        string takwgst;
        public string type;
        public string edimode;
        public string edivalue;
        public string edcuid;
        string onlybill;
        string servedatabse;
        string onlineserver;
        string hotelID;
        string tittlefont;
        string addrfont;
        string showgst;
        string showafgst;
        string showdisco;
        string showfinal;
        string savebu;
        string credbut;
        string deparIDon;
        /// <summary>
        /// Compared against "on" throughout: "on" shows the on-screen keyboard and plays button
        /// sounds, and any other value moves keyboard focus between fields instead.
        /// </summary>
        string systemtype;
        string alwayqr;
        string QRSize;
        string showbillno;
        string showdate;
        string showtime;
        string kotreprint;
        string kotprinter;
        string billreprint;
        string billprinter;
        string AllowZeroStockBilling;

        private System.ComponentModel.IContainer components;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton1;
        public global::System.Windows.Forms.TextBox textBox4;
        public global::System.Windows.Forms.Label label5;
        private global::System.Windows.Forms.Button button2;
        private global::System.Windows.Forms.Button button1;
        public global::System.Windows.Forms.TextBox textBox1;
        private global::System.Windows.Forms.Label label4;
        private global::System.Windows.Forms.Label label24;
        private global::System.Windows.Forms.Label label29;
        private global::System.Windows.Forms.Label label30;
        private global::System.Windows.Forms.Label label54;
        private global::System.Windows.Forms.Label label7;
        private global::System.Windows.Forms.Label label21;
        private global::System.Windows.Forms.Label label20;
        private global::System.Windows.Forms.Label label23;
        private global::System.Windows.Forms.Label label22;
        private global::System.Windows.Forms.Label label32;
        private global::System.Windows.Forms.Label label31;
        private global::System.Windows.Forms.Label label49;
        private global::System.Windows.Forms.Label label50;
        private global::System.Windows.Forms.Label label52;
        private global::System.Windows.Forms.Label label51;
        private global::System.Windows.Forms.Label label53;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton4;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton3;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton5;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton7;
        private global::System.Windows.Forms.DataGridView dataGridView5;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private global::System.Windows.Forms.BindingSource DataTable1BindingSource;
        private DataSet2 DataSet2;
        private BindingSource DataTable2BindingSource;
        public global::System.Windows.Forms.Label label3;
        public global::System.Windows.Forms.Label label63;
        public Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton2;
        private global::System.Windows.Forms.DataGridView dataGridView4;
        private global::System.Windows.Forms.DataGridView dataGridView3;
        private global::System.Windows.Forms.DataGridView dataGridView1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private TextBox textBox3;
        public global::System.Windows.Forms.TextBox textBox5;
        private Label label8;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton6;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton8;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton9;
        private Label label10;
        private FlowLayoutPanel flowLayoutPanel3;
        private Label label11;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton10;
        public Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton11;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private DataSet15 DataSet15;
        private Button button3;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton16;
        private DataGridView dataGridView6;
        public Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton12;
        public DataGridView dataGridView2;
        public DateTimePicker dateTimePicker1;
        private DataGridView dataGridView7;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private Label label26;
        private Guna.UI2.WinForms.Guna2TextBox guna2TextBox2;
        private System.Windows.Forms.Timer timer2;
        private FlowLayoutPanel flowLayoutPanel4;
        private Panel panel1;
        private Panel panel2;
        private Label label28;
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
        private DataGridViewTextBoxColumn Column4;
        private PictureBox pictureBox5;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private SmoothScrollPanel smoothScrollPanel1;
        private SmoothScrollPanel smoothScrollPanel2;
        private Label label35;

        /// <summary>
        /// Turns on user painting and double buffering after the designer controls exist, to cut
        /// flicker on redraw and resize, then starts timer2.
        /// </summary>
        public Form10()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            timer2.Start();
        }

        /// <summary>
        /// Adds up column 6 of dataGridView2 into label7. A row whose cell is null or not numeric
        /// throws inside the try and counts as 0. For example, cells 120, empty and 80 give "200",
        /// and an empty grid gives "0".
        /// </summary>
        private void tt()
        {
            double tw = 0;
            for (int int2 = 0; int2 < dataGridView2.Rows.Count; int2++)
            {
                try
                {
                    tw += double.Parse(dataGridView2.Rows[int2].Cells[6].Value.ToString());
                }
                catch (Exception exp)
                {

                }
            }
            label7.Text = tw.ToString();
        }

        /// <summary>
        /// Same summing pattern over column 0 of dataGridView6, with the result stored in dateamt
        /// instead of a label.
        /// </summary>
        private void tot1()
        {
            double tw = 0;
            for (int int2 = 0; int2 < dataGridView6.Rows.Count; int2++)
            {
                try
                {
                    tw += double.Parse(dataGridView6.Rows[int2].Cells[0].Value.ToString());
                }
                catch (Exception exp)
                {

                }
            }
            dateamt = tw.ToString();
        }
        /// <summary>
        /// Adds up column 3 of dataGridView2 into label20. Unreadable cells are skipped, so an
        /// empty grid shows "0".
        /// </summary>
        private void att()
        {
            double tw = 0;
            for (int int2 = 0; int2 < dataGridView2.Rows.Count; int2++)
            {
                try
                {
                    tw += double.Parse(dataGridView2.Rows[int2].Cells[3].Value.ToString());

                }
                catch (Exception exp)
                { }
            }
            label20.Text = tw.ToString();
        }
        /// <summary>
        /// Adds up column 0 of dataGridView3 into label29, skipping null or non-numeric cells.
        /// </summary>
        public void tot()
        {
            double tw = 0;
            for (int int2 = 0; int2 < dataGridView3.Rows.Count; int2++)
            {
                try
                {
                    tw += double.Parse(dataGridView3.Rows[int2].Cells[0].Value.ToString());
                }
                catch (Exception exp)
                {

                }
            }
            label29.Text = tw.ToString();
        }

        /// <summary>
        /// Adds up column 0 of dataGridView4 into label31. The catch variable is also named exp,
        /// which only shadows the method name inside the block.
        /// </summary>
        public void exp()
        {
            double tw = 0;
            for (int int2 = 0; int2 < dataGridView4.Rows.Count; int2++)
            {
                try
                {
                    tw += double.Parse(dataGridView4.Rows[int2].Cells[0].Value.ToString());
                }
                catch (Exception exp)
                {

                }
            }
            label31.Text = tw.ToString();
        }
        private void GST()
        {
            double tw = 0;
            for (int int2 = 0; int2 < dataGridView2.Rows.Count; int2++)
            {
                try
                {
                    tw += double.Parse(dataGridView2.Rows[int2].Cells[9].Value.ToString());

                }
                catch (Exception exp)
                { }
            }
            // The total is first cut to two decimals as text. Math.Round then uses its default
            // round-half-to-even rule: 49.75 becomes 50, 45.50 becomes 46, and 44.50 becomes 44.
            var amountToRound = Convert.ToDecimal(tw).ToString("0.00");
            label50.Text = System.Convert.ToDouble(Math.Round(System.Convert.ToDouble(amountToRound))).ToString();

            // An odd whole total splits into halves with a .5 part. For example, 51 gives 25.5 in
            // each label, and the 2-decimal rounding keeps that value unchanged.
            var values = System.Convert.ToDouble(label50.Text) / 2;
            label51.Text = Math.Round(System.Convert.ToDouble(values),2).ToString();
            label53.Text = Math.Round(System.Convert.ToDouble(values),2).ToString();
            // Parsing and reprinting normalises the text of label7. For example, "0200" becomes
            // "200".
            label7.Text = System.Convert.ToDouble(label7.Text).ToString();

            // Focus goes back to the field recorded by textBox3_Enter only outside touch mode.
            if (systemtype != "on")
            {
                SelectedTextBox2.Focus();
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Brings an already open Form66 (found by form name) to maximized and topmost, or creates
        /// a new one, then closes this form. Of the navigation handlers here, this is the only one
        /// that also calls Show() on an existing instance.
        /// </summary>
        private void guna2GradientButton5_Click(object sender, EventArgs e)
        {
            if (bepso == "on")
            {
                Console.Beep();
            }

            var existing = Application.OpenForms["Form66"];
            if (existing != null)
            {
                existing.WindowState = FormWindowState.Maximized;
                existing.Show();
                existing.TopMost = true;
            }
            else
            {
                var f5 = new Form66 { TopMost = true };
                f5.Show();

            }
            this.Close();

        }

        /// <summary>
        /// Same navigation pattern for Form12: reuse an open instance by name, else create and show
        /// one, then close this form.
        /// </summary>
        private void guna2GradientButton3_Click(object sender, EventArgs e)
        {
            if (bepso == "on")
            {
                Console.Beep();
            }

            var existing = Application.OpenForms["Form12"];
            if (existing != null)
            {
                existing.WindowState = FormWindowState.Maximized;
                existing.TopMost = true;
            }
            else
            {
                var f5 = new Form12 { TopMost = true };
                f5.Show();

            }
            this.Close();
        }

        /// <summary>
        /// Same navigation pattern for Form15, closing this form afterwards.
        /// </summary>
        private void guna2GradientButton4_Click(object sender, EventArgs e)
        {
            if (bepso == "on")
            {
                Console.Beep();
            }

            var existing = Application.OpenForms["Form15"];
            if (existing != null)
            {
                existing.WindowState = FormWindowState.Maximized;
                existing.TopMost = true;
            }
            else
            {
                var f5 = new Form15 { TopMost = true };
                f5.Show();

            }
            this.Close();

        }

        /// <summary>
        /// Same navigation pattern for Form16, closing this form afterwards.
        /// </summary>
        private void guna2GradientButton7_Click(object sender, EventArgs e)
        {
            if (bepso == "on")
            {
                Console.Beep();
            }

            var existing = Application.OpenForms["Form16"];
            if (existing != null)
            {
                existing.WindowState = FormWindowState.Maximized;
                existing.TopMost = true;
            }
            else
            {
                var f5 = new Form16 { TopMost = true };
                f5.Show();

            }
            this.Close();

        }


        private void timer1_Tick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on every entry into textBox3. In touch mode it points the shared on-screen keyboard
        /// at this control, and it recreates the keyboard if it was never built or was disposed. It
        /// then records the sender as both selected boxes, highlights the field, and rebuilds the
        /// autocomplete list from the database.
        /// </summary>
        private void textBox3_Enter(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                KeyboardFocus.ActiveControl = sender as Control;

                if (KeyboardManager.Keyboard == null || KeyboardManager.Keyboard.IsDisposed)
                {
                    KeyboardManager.Keyboard = new frmKeyboard();
                }

                if (!KeyboardManager.Keyboard.Visible)
                {
                    KeyboardManager.Keyboard.Show(this);
                }
            }
            // The cast yields null if the handler is attached to a control that is not a TextBox.
            SelectedTextBox2 = sender as TextBox;
            textBox3.BackColor = Color.Yellow;
            SelectedTextBox = sender as TextBox;
            textBox3.AutoCompleteCustomSource.Clear();

            AutoCompleteStringCollection coll = new AutoCompleteStringCollection();
            SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // Rows whose delet column holds the text 'true' are treated as removed and left out of
            // the suggestions.
            SQLiteCommand com = new SQLiteCommand("SELECT Nameas FROM items where (delet IS NULL OR delet != 'true');", con);
            try
            {

                con.Open();

                SQLiteDataReader dr = com.ExecuteReader();
                while (dr.Read())
                {
                    String Item = dr["Nameas"].ToString();
                    coll.Add(Item);
                }
            }
            catch (Exception ex)
            {
                // A failed query shows the error text, and the names read before the failure are
                // still used.
                MessageBox.Show(ex.Message);
            }

            con.Close();

            // The collection is assigned only after reading ends, so the list is replaced as a
            // whole rather than edited in place.
            textBox3.AutoCompleteCustomSource = coll;
        }

        /// <summary>
        /// Hides the on-screen keyboard in touch mode, then either clears a lone operator character
        /// or looks up the typed name.
        /// </summary>
        private void textBox3_Leave(object sender, EventArgs e)
        {
            if (systemtype == "on")
            { 
                if (KeyboardManager.Keyboard != null)
                {
                    KeyboardManager.Keyboard.Hide();
                }
            }

            textBox3.BackColor = Color.White;
            // These are the characters left by the keypad keys that Form10_KeyDown uses as
            // shortcuts, so they are cleared and focus stays in the field.
            if (textBox3.Text == "+" || textBox3.Text == "*" || textBox3.Text == "-")
            {
                textBox3.Text = "";
                textBox3.Focus();
            }
            else
            {
                // Defaults are set before the lookup: label5 "0" and textBox5 "0". textBox4 and
                // onof are not reset, so with no matching item they keep their earlier values.
                label5.Visible = true;
                label5.Text = "0";
                typika = "nam";
                textBox5.Text = "0";
                SQLiteConnection con = new SQLiteConnection(DatabaseConfig.ConnectionString);
                // Matches the exact name and skips rows marked deleted. If two rows share the
                // name, the loop leaves the values of the last row read.
                SQLiteCommand cmd = new SQLiteCommand("SELECT Nameas,ID,takeaway,typek FROM items where Nameas = @name and (delet IS NULL OR delet != 'true');", con);
                cmd.Parameters.AddWithValue("@name", textBox3.Text);
                try
                {

                    con.Open();
                    SQLiteDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        label5.Text = dr["Nameas"].ToString();
                        textBox4.Text = dr["ID"].ToString();
                        textBox5.Text = dr["takeaway"].ToString();
                        onof = dr["typek"].ToString();

                    }
                }
                catch (Exception exp)
                {

                }
                con.Close();
                // Only the exact text "Allow" in the typek column enables textBox5 and label8, and
                // any other value, including an empty one, disables them.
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
            // Checked after the lookup, so an empty or single-space entry still runs the query but
            // hides label5 afterwards.
            if (textBox3.Text == "" || textBox3.Text == " ")
            {
                label5.Visible = false;
            }
        }

        private void textBox3_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Filters typing for both the standard TextBox and Guna2TextBox, so the same handler can
        /// be attached to either. Any other sender is ignored.
        /// </summary>
        private void textBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            string existingText = "";

            // Check if sender is System.Windows.Forms.TextBox
            if (sender is System.Windows.Forms.TextBox systemTextBox)
            {
                existingText = systemTextBox.Text;
            }
            // Check if sender is Guna.UI2.WinForms.Guna2TextBox
            else if (sender is Guna.UI2.WinForms.Guna2TextBox guna2TextBox)
            {
                existingText = guna2TextBox.Text;
            }
            else
            {
                return; // Exit if the sender is neither TextBox nor Guna2TextBox
            }


            // Allow backspace (key code 8)
            if (e.KeyChar == 8)
            {
                return;
            }
            // Restrict special characters
            if (e.KeyChar == '%' || e.KeyChar == ';' || e.KeyChar == '?' || e.KeyChar == '!')
            {
                e.Handled = true; // Block the key press
            }
            // Restrict first space and multiple spaces
            else if (e.KeyChar == ' ')
            {
                if (existingText.Length == 0 || existingText.EndsWith(" "))
                {
                    e.Handled = true; // Block the key press
                }
            }
            else
            {
                e.Handled = false; // Allow the key press
            }
        }

        /// <summary>
        /// Enter moves on to textBox1 only when an item name is present. Empty text, a single space
        /// or "0" keep focus here. Left and Right both jump to textBox4, and textBox4_KeyDown jumps
        /// back.
        /// </summary>
        private void textBox3_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                if (textBox3.Text == "" || textBox3.Text == " " || textBox3.Text == "0")
                {
                    textBox3.Focus();
                }
                else
                {
                    textBox1.Focus();
                }
            }
            if (e.KeyCode == Keys.Right)
            {
                textBox4.Focus();
            }
            if (e.KeyCode == Keys.Left)
            {
                textBox4.Focus();
            }
        }

        private void textBox4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left)
            {
                textBox3.Focus();
            }
            if (e.KeyCode == Keys.Right)
            {
                textBox3.Focus();
            }
        }


        private void textBox1_TextChanged(object sender, EventArgs e)
        {
        }

        private void guna2GradientButton8_Click(object sender, EventArgs e)
        {
            if (bepso == "on")
            {
                Console.Beep();
            }

            var existing = Application.OpenForms["Form36"];
            if (existing != null)
            {
                existing.WindowState = FormWindowState.Maximized;
                existing.TopMost = true;
            }
            else
            {
                var f5 = new Form36 { TopMost = true };
                f5.Show();

            }
            this.Close();
        }

        /// <summary>
        /// Lets through only digits and control characters, so a decimal point cannot be typed. For
        /// example, "12.5" stops at "12". Enter is a control character, so it passes the filter and
        /// then triggers button2.
        /// </summary>
        private void textBox5_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                button2.PerformClick();
                if (systemtype != "on")
                {
                    SelectedTextBox2.Focus();
                }

            }
        }

        /// <summary>
        /// label22 holds the item count as text (the Escape handler writes Rows.Count into it), so
        /// "0" means the bill is empty. Otherwise the ook, prel and prko print flags are reset and
        /// Form46 opens as a dialog, with the label7 total passed through frs.
        /// </summary>
        private void guna2GradientButton6_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            if (label22.Text == "0")
            {
                MessageBox.Show("Please Enter Items.", "Fenrarex FC", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                if (systemtype != "on")
                {
                    textBox4.Focus();
                }
            }
            else
            { 
                ook = "";
                prel = "off";
                prko = "";
                this.SuspendLayout();
                // A borderless black form at 35% opacity covers this form's client area and dims
                // it while the dialog is open.
                Form overlay = new Form
                {
                    StartPosition = FormStartPosition.Manual,
                    FormBorderStyle = FormBorderStyle.None,
                    Opacity = 0.35,
                    BackColor = Color.Black,
                    Size = this.ClientSize,
                    Location = this.PointToScreen(Point.Empty),
                    ShowInTaskbar = false,
                    Owner = this
                };

                // Keep overlay positioned correctly when this form is moved
                EventHandler move = (s, a) => overlay.Location = this.PointToScreen(Point.Empty);
                this.LocationChanged += move;
                overlay.TopMost = true;

                // Properly dispose the dialog
                using (Form46 f5 = new Form46(this))
                {
                    // The overlay owns the dialog, which keeps the dialog above the dimming layer.
                    // Layout is resumed just before showing so the overlay and the dialog appear
                    // together.
                    f5.Owner = overlay;
                    f5.StartPosition = FormStartPosition.CenterParent;
                    f5.TopMost = true;
                    f5.frs = label7.Text;
                    f5.ShowInTaskbar = false;
                    this.ResumeLayout(false);
                    overlay.Show();
                    f5.ShowDialog();

                    this.LocationChanged -= move;
                    overlay.Dispose(); // Dispose only after the dialog is closed
                }
            }
        }

        private void guna2GradientButton9_Click(object sender, EventArgs e)
        {
            if (bepso == "on")
            {
                Console.Beep();
            }
        }

        /// <summary>
        /// Unlike the other navigation buttons, Form61 is shown modally and this form stays open.
        /// An already open Form61 is only maximized and set topmost.
        /// </summary>
        private void guna2GradientButton10_Click(object sender, EventArgs e)
        {
            var existing = Application.OpenForms["Form61"];
            if (existing != null)
            {
                existing.WindowState = FormWindowState.Maximized;
                existing.TopMost = true;
            }
            else
            {
                Form61 f1= new Form61
                {
                    TopMost = true
                };
                f1.ShowDialog();
            }
        }


        /// <summary>
        /// Resets the ook, prel and prko print flags and runs guna2GradientButton2's click, as the
        /// Add shortcut does, but without setting whatsapp to "off".
        /// </summary>
        private void guna2GradientButton11_Click(object sender, EventArgs e)
        {
            if (systemtype == "on")
            {
                buttonsound();
            }
            ook = "";
            prel = "off";
            prko = "";
            guna2GradientButton2.PerformClick();
        }



        /// <summary>
        /// Escape on an empty grid only returns focus to textBox4 outside touch mode. Otherwise it
        /// clears every bill row, sets label7 and label20 back to 0 through tt and att, sets the
        /// count in label22 to 0, clears label26 and resets label38.
        /// </summary>
        private void Form10_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (dataGridView2.Rows.Count == 0)
                {
                    if (systemtype != "on")
                    {
                        textBox4.Focus();
                    }
                }
                else
                {
                    dataGridView2.Rows.Clear();
                    label26.Text = "";
                    tt();
                    att();

                    label22.Text = dataGridView2.Rows.Count.ToString();
                    label38 = "0";
                }
            }

            // Both the keypad plus key and the Up arrow trigger this path. It turns off whatsapp
            // and resets the print flags before clicking guna2GradientButton2.
            if (e.KeyCode == Keys.Add || e.KeyCode == Keys.Up)
            {
                whatsapp = "off";
                ook = "";
                prel = "off";
                prko = "";
                guna2GradientButton2.PerformClick();
            }
            // The keypad minus shortcut works only when mins is "on".
            if (e.KeyCode == Keys.Subtract && mins == "on")
            {
                whatsapp = "off";
                button3.PerformClick();
            }
            // Opens the same dimmed Form46 dialog as guna2GradientButton6. Unlike that button, it
            // neither checks that items exist nor resets ook, prel and prko.
            if (e.KeyCode == Keys.Multiply)
            {
                this.SuspendLayout();
                Form overlay = new Form
                {
                    StartPosition = FormStartPosition.Manual,
                    FormBorderStyle = FormBorderStyle.None,
                    Opacity = 0.35,
                    BackColor = Color.Black,
                    Size = this.ClientSize,
                    Location = this.PointToScreen(Point.Empty),
                    ShowInTaskbar = false,
                    Owner = this
                };

                // Keep overlay positioned correctly when this form is moved
                EventHandler move = (s, a) => overlay.Location = this.PointToScreen(Point.Empty);
                this.LocationChanged += move;
                overlay.TopMost = true;

                // Properly dispose the dialog
                using (Form46 f5 = new Form46(this))
                {
                    f5.Owner = overlay;
                    f5.StartPosition = FormStartPosition.CenterParent;
                    f5.TopMost = true; 
                    f5.frs = label7.Text;
                    f5.ShowInTaskbar = false;
                    this.ResumeLayout(false);
                    overlay.Show();
                    f5.ShowDialog();

                    this.LocationChanged -= move;
                    overlay.Dispose(); // Dispose only after the dialog is closed
                }
            }

            // Keys.Next is Page Down. Each press creates a new, non-modal Form83 that gets this
            // form and the current label7 total.
            if (e.KeyCode == Keys.Next)
            {
                new Form83(this)
                {
                    TopMost = true,
                    frs = label7.Text
                }.Show();
                 
            }
        }
    }
}
