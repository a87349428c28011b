/*
 * Declares the state of the main dashboard form: the designer-built menus, panels, grids, charts,
 * report viewers and timers, plus many text fields that the form's other methods fill. The
 * constructor builds the controls first, clears the two connection flags, and then starts five of
 * the seven timers. Windows Forms timers raise Tick on the UI thread, and only while the message
 * loop is running, so their Tick events begin once the form is shown. ShowDisconnectedMessage
 * shows the same alert whether it is called from the UI thread or from another thread such as
 * checkConnectionThread.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.Reporting.WinForms;
using Microsoft.Web.WebView2.Core;

namespace valtanix
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// A readonly object kept only as a monitor. Because it is readonly, the reference cannot
        /// be swapped out, so every lock on it excludes the others.
        /// </summary>
        private readonly object lockObj = new object();
        /// <summary>
        /// find starts as the four-letter text "null", not a null reference. Checks such as == null
        /// or string.IsNullOrEmpty on it are false until it is reassigned; finas starts as an empty
        /// string.
        /// </summary>
        private string find = "null", finas = "";
        private string con = "";
        /// <summary>
        /// These fields and the two on the next line hold the text "0", not a number, so any
        /// arithmetic on them has to parse them first.
        /// </summary>
        private string dayen = "0", dadate = "0", label17 = "0", oksthe = "0";
        private string mesedn = "0", messagese = "0";
        /// <summary>
        /// Bool fields already default to false; the constructor assigns false to both again.
        /// </summary>
        private bool isConnected;
        private bool disconnectedMessageShown;
        /// <summary>
        /// Code running on this thread cannot touch controls directly, so anything it shows has to
        /// go through a marshalling path such as ShowDisconnectedMessage.
        /// </summary>
        private Thread checkConnectionThread;
        private string fin;
        /// <summary>
        /// Both fields are static, so every Form2 instance shares them and they keep their values
        /// after a form closes. m_streams is null until it is assigned, and m_currentPageIndex
        /// starts at 0.
        /// </summary>
        private static List<Stream> m_streams;
        private static int m_currentPageIndex;
        /// <summary>
        /// Unlike the fields above, none of these strings is initialised, so each stays null until
        /// it is assigned; calling a method on one before then throws NullReferenceException.
        /// </summary>
        private string printerll,cred,label4s,cash,upi,rouinv,roudec,credinv,strk,itemty,label44,label45,label46,label47,label63,label65,kotpri,salede,label39,sales,takeaway,dinein,pickup,swiggy,zomato,room,datek,dayend,dateat,adminnumber,whatsapp,pcid,pcytpe, date, serverDBConnection, localDBConnection, servedatabse, onlineserver, pedate, dashboard, reportvisible;

        /// <summary>
        /// Designer container for the non-visual components; disposing it disposes every component
        /// added to it.
        /// </summary>
        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem departmentToolStripMenuItem;
        private ToolStripMenuItem kitchenToolStripMenuItem;
        private ToolStripMenuItem taxToolStripMenuItem;
        private ToolStripMenuItem menuToolStripMenuItem;
        private ToolStripMenuItem lobbyToolStripMenuItem;
        private ToolStripMenuItem tablesToolStripMenuItem;
        private ToolStripMenuItem cHOICEToolStripMenuItem;
        private ToolStripMenuItem adminToolStripMenuItem;
        private ToolStripMenuItem reportsToolStripMenuItem;
        private ToolStripMenuItem printMenuToolStripMenuItem;
        private ToolStripMenuItem dailyItemWiseSaleToolStripMenuItem;
        private ToolStripMenuItem expenditureReportToolStripMenuItem;
        private ToolStripMenuItem expenditureAccountWiseReportsToolStripMenuItem;
        private ToolStripMenuItem paymentModeWiseReportToolStripMenuItem;
        private ToolStripMenuItem billWiseDiscountReportToolStripMenuItem;
        private ToolStripMenuItem expendentureToolStripMenuItem;
        private ToolStripMenuItem userSettingsToolStripMenuItem;
        private ToolStripMenuItem headderFooterToolStripMenuItem;
        private ToolStripMenuItem copyBillsToolStripMenuItem;
        private ToolStripMenuItem comboOffersToolStripMenuItem;
        private ToolStripMenuItem promoCodeToolStripMenuItem;
        private ToolStripMenuItem developerModeToolStripMenuItem;
        private Label label18;
        private Label label19;
        private PictureBox pictureBox19;
        private Label label1;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton4;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton3;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton2;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton1;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton5;
        private Guna.UI2.WinForms.Guna2GradientPanel guna2GradientPanel3;
        private Label label4;
        private Label label7;
        private Guna.UI2.WinForms.Guna2GradientPanel guna2GradientPanel2;
        private Label label3;
        private Label label6;
        private Guna.UI2.WinForms.Guna2GradientPanel guna2GradientPanel1;
        private Label label5;
        private Label label8;
        private Chart chart1;
        /// <summary>
        /// Each Windows Forms timer raises Tick on the UI thread. A handler can therefore update
        /// controls directly, but the interface stays frozen for as long as the handler runs.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private DataGridView dataGridView44;
        private DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Timer timer2;
        private DataGridView dataGridView1;
        private ReportViewer reportViewer1;
        private BindingSource DataTable1BindingSource;
        private DataSet1 DataSet1;
        private BindingSource DataTable2BindingSource;
        private DataGridView dataGridView2;
        private ReportViewer reportViewer2;
        private DataSet2 DataSet2;
        private DataGridView dataGridView4;
        private DataGridView dataGridView3;
        private DateTimePicker dateTimePicker2;
        private ReportViewer reportViewer3;
        private DataSet3 DataSet3;
        private DataGridView dataGridView5;
        private Label label2;
        private DataGridView dataGridView6;
        private ReportViewer reportViewer4;
        private ReportViewer reportViewer5;
        private ReportViewer reportViewer6;
        private ToolStripMenuItem tagStickerToolStripMenuItem;
        private ToolStripMenuItem addRoomsToolStripMenuItem;
        private ToolStripMenuItem servicePersonToolStripMenuItem;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton6;
        private FlowLayoutPanel flowLayoutPanel1;
        private ToolStripMenuItem roomWiseSaleReportToolStripMenuItem;
        private DataGridView dataGridView7;
        private ToolStripMenuItem saleCopyBillsToolStripMenuItem;
        private ToolStripMenuItem roomCopyBillsToolStripMenuItem;
        private ToolStripMenuItem roomWiseCopyBillsToolStripMenuItem;
        private ToolStripMenuItem roomWiseSaleReportToolStripMenuItem1;
        private Button button1;
        private ToolStripMenuItem singleItemWiseSaleToolStripMenuItem;
        private ToolStripMenuItem staffToolStripMenuItem;
        private ToolStripMenuItem addNewToolStripMenuItem;
        private ToolStripMenuItem addShiftToolStripMenuItem;
        private ToolStripMenuItem staffAttendanceToolStripMenuItem;
        private ToolStripMenuItem addAddvanceToolStripMenuItem;
        private ToolStripMenuItem payslipToolStripMenuItem;
        private ToolStripMenuItem statementToolStripMenuItem;
        private PictureBox pictureBox1;
        private ToolStripMenuItem creditCustomerToolStripMenuItem;
        private ToolStripMenuItem addCreditCustomerToolStripMenuItem;
        private ToolStripMenuItem paymentInToolStripMenuItem;
        private Guna.UI2.WinForms.Guna2GradientPanel guna2GradientPanel4;
        private Label label11;
        private Label label12;
        private Guna.UI2.WinForms.Guna2GradientPanel guna2GradientPanel5;
        private Label label13;
        private Label label14;
        private DataGridView dataGridView8;
        private DataGridView dataGridView9;
        private ToolStripMenuItem creditStatmentReportToolStripMenuItem;
        private ToolStripMenuItem customerWiseStatmentReportToolStripMenuItem;
        private ToolStripMenuItem creditCustomerToolStripMenuItem1;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton7;
        private ToolStripMenuItem stockEntryToolStripMenuItem;
        private DateTimePicker dateTimePicker3;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton8;
        private ToolStripMenuItem voidKotWiseReportToolStripMenuItem;
        private DataGridView dataGridView10;
        private DataGridView dataGridView11;
        private DataGridView dataGridView12;
        private DataGridViewTextBoxColumn Column1;
        private DataGridView dataGridView13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Timer timer4;
        private System.Windows.Forms.Timer timer5;
        private DataGridView dataGridView14;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.Timer timer6;
        private ToolStripMenuItem billWiseGSTReportToolStripMenuItem;
        private DataGridView dataGridView15;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridView dataGridView16;
        private DataGridViewTextBoxColumn Column3;
        /// <summary>
        /// The WebView2 control's CoreWebView2 stays null until its asynchronous initialisation
        /// finishes, so any navigation or script call has to wait for that.
        /// </summary>
        private Microsoft.Web.WebView2.WinForms.WebView2 webView21;
        private PictureBox pictureBox2;
        private Label label15;
        private System.Windows.Forms.Timer timer7;
        private DataGridView dataGridView17;
        private DataGridView dataGridView18;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private Guna.UI2.WinForms.Guna2GradientPanel guna2GradientPanel6;
        private Label label16;
        private Label label20;
        private DataGridView dataGridView19;
        private Guna.UI2.WinForms.Guna2GradientPanel guna2GradientPanel7;
        private Label label21;
        private Label label22;
        private DataGridView dataGridView20;
        private ToolStripMenuItem voidKOTCopyBillsToolStripMenuItem;
        private Panel panel1;
        private ToolStripMenuItem profitLossReportsToolStripMenuItem;
        private ToolStripMenuItem kOTCopyBillsToolStripMenuItem;
        private Label loadingLabel;
        private ProgressBar progressBar;
        private DateTimePicker dateTimePicker4;
        private ToolStripMenuItem supplierToolStripMenuItem;
        private ToolStripMenuItem stockEnteryReportToolStripMenuItem;
        private ToolStripMenuItem lowStockNegativeStockReportToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem stockBalanceReportToolStripMenuItem;
        private ToolStripMenuItem adjustWastStockReportToolStripMenuItem;
        private ToolStripMenuItem purchaseCopyBillsToolStripMenuItem;
        private ToolStripMenuItem storeToolStripMenuItem;
        private ToolStripMenuItem storeItemsToolStripMenuItem;
        private ToolStripMenuItem inWordAddPurchaseToolStripMenuItem;
        private ToolStripMenuItem outWordIssueToolStripMenuItem;
        private ToolStripMenuItem stockBalanceToolStripMenuItem;
        private ToolStripMenuItem issueReportToolStripMenuItem;
        private ToolStripMenuItem stockBalanceReportToolStripMenuItem1;
        private ToolStripMenuItem adjustWastStockReportToolStripMenuItem1;
        private ToolStripMenuItem inWardAddPurchaseCopyBillsToolStripMenuItem;
        private ToolStripMenuItem outWardIssueCopyBillsToolStripMenuItem;
        private ToolStripMenuItem storeStockAdjustOnlyAdminToolStripMenuItem;
        private ToolStripMenuItem datewiseSalesSummaryToolStripMenuItem;

        /// <summary>
        /// Builds the dashboard and starts its periodic work; ticks arrive only after the form's
        /// message loop is pumping.
        /// </summary>
        public Form2()
        {
            // Must run first, because it creates the timers and controls; calling Start on a timer
            // before this would throw NullReferenceException.
            InitializeComponent();
            isConnected = false;
            disconnectedMessageShown = false;
            // Starts timer1, timer3, timer2, timer5 and timer6 in that order; timer4 and timer7
            // are not started here, so they stay idle until something else enables them.
            timer1.Start();
            timer3.Start();
            timer2.Start();
            timer5.Start();
            timer6.Start();
            StartAutoSync();
        }


        /// <summary>
        /// Starts false; being a plain field, it is not synchronised across threads by itself.
        /// </summary>
        private bool isSyncRunning = false;

        private string hotelID;
        private string open;

        /// <summary>
        /// Has no access modifier, so it is private, and as an int it defaults to 0.
        /// </summary>
        int to;




        private string pendkotamt;

        private string autdate,label9,label10,prits,thereno,tax,incr,desc,incval,desva, tax1;

        /// <summary>
        /// Has no access modifier, so it is private; the reference is null until it is assigned.
        /// </summary>
        Form89 f89;


        /// <summary>
        /// Shows the "Internet Disconnected!" alert on the UI thread. Neither branch reads or sets
        /// disconnectedMessageShown, so three calls show three separate boxes.
        /// </summary>
        private void ShowDisconnectedMessage()
        {
            // InvokeRequired is true when the caller is not on the thread that created the form's
            // handle, for example a worker thread that is checking the connection.
            if (this.InvokeRequired)
            {
                // Invoke runs the delegate on the UI thread and blocks the caller until it
                // returns. Because the message box is modal, a worker thread that calls this waits
                // until the user clicks OK.
                this.Invoke(new MethodInvoker(() =>
                {
                    MessageBox.Show("Internet Disconnected!");
                }));
            }
            else
            {
                // The caller is already on the UI thread, so the modal box is shown directly and
                // blocks that thread until it is dismissed.
                MessageBox.Show("Internet Disconnected!");
            }
        }
    }
}
