/*
 * Runs a developer sign-in screen: a password box, an on-screen keyboard and a clock label. Each
 * keyboard button's Click handler either appends its caption to the password box or sends a key
 * into it with SendKeys or keybd_event. Letter case comes from the Caps Lock button's caption,
 * which Load, every form key-down and the Caps Lock button keep in step. A submission comes from
 * Enter in the box or from the Log in button. A match opens Form57 and closes this form. A miss
 * clears the box and advances a failure count held in hidden label5 text, and the process exits on
 * the fourth miss.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Guna.UI2.WinForms;

namespace valtanix;

/// <summary>
/// Developer sign-in form with an on-screen keyboard. Letter keys take their case from the Caps
/// Lock button's caption, so that caption must stay in step with the real lock state.
/// </summary>
public class Form56 : Form
{
    /// <summary>
    /// Assigned with an as-cast in the password box's Enter handler, so it holds null whenever the
    /// sender is not a TextBox.
    /// </summary>
    private TextBox SelectedTextBox;

    /// <summary>
    /// Owns the three timers and the borderless-form component, so Dispose releases them together.
    /// </summary>
    private IContainer components;

    private Timer timer1;

    private Timer timer2;

    private Timer timer3;

    /// <summary>
    /// Hidden label whose Text is the failure count. It starts at "0" and is parsed and rewritten
    /// only by the two submit handlers.
    /// </summary>
    private Label label5;

    /// <summary>
    /// The password field that every keyboard handler writes into or focuses before sending keys.
    /// </summary>
    private Guna2TextBox guna2TextBox1;

    private Guna2PictureBox guna2PictureBox1;

    private Label label3;

    private Label label6;

    private Guna2Panel guna2Panel1;

    private PictureBox pictureBox1;

    private Label label1;

    private Guna2GradientButton guna2GradientButton9;

    private Panel panel1;

    private Guna2GradientButton guna2GradientButton32;

    private Guna2GradientButton guna2GradientButton34;

    private Guna2GradientButton guna2GradientButton35;

    private Guna2GradientButton guna2GradientButton36;

    private Guna2GradientButton guna2GradientButton38;

    private Guna2GradientButton guna2GradientButton40;

    private Guna2GradientButton guna2GradientButton42;

    private Guna2GradientButton guna2GradientButton43;

    private Guna2GradientButton guna2GradientButton44;

    private Guna2GradientButton guna2GradientButton45;

    private Guna2GradientButton guna2GradientButton46;

    private Guna2GradientButton guna2GradientButton47;

    private Guna2GradientButton guna2GradientButton48;

    private Guna2GradientButton guna2GradientButton49;

    private Guna2GradientButton guna2GradientButton50;

    private Guna2GradientButton guna2GradientButton33;

    private Guna2GradientButton guna2GradientButton37;

    private Guna2GradientButton guna2GradientButton39;

    /// <summary>
    /// Caps Lock key. The letter handler compares its Text with "Caps Lock On" exactly, and the
    /// designer caption "Cap Lock" counts as off until Load overwrites it.
    /// </summary>
    private Guna2GradientButton guna2GradientButton41;

    private Guna2GradientButton guna2GradientButton21;

    private Guna2GradientButton guna2GradientButton22;

    private Guna2GradientButton guna2GradientButton23;

    private Guna2GradientButton guna2GradientButton24;

    private Guna2GradientButton guna2GradientButton26;

    private Guna2GradientButton guna2GradientButton27;

    private Guna2GradientButton guna2GradientButton28;

    private Guna2GradientButton guna2GradientButton29;

    private Guna2GradientButton guna2GradientButton30;

    private Guna2GradientButton guna2GradientButton31;

    private Guna2GradientButton guna2GradientButton11;

    private Guna2GradientButton guna2GradientButton12;

    private Guna2GradientButton guna2GradientButton13;

    private Guna2GradientButton guna2GradientButton14;

    private Guna2GradientButton guna2GradientButton15;

    private Guna2GradientButton guna2GradientButton16;

    private Guna2GradientButton guna2GradientButton17;

    private Guna2GradientButton guna2GradientButton18;

    private Guna2GradientButton guna2GradientButton19;

    private Guna2GradientButton guna2GradientButton20;

    private Guna2GradientButton guna2GradientButton10;

    private Guna2GradientButton guna2GradientButton8;

    private Guna2GradientButton guna2GradientButton7;

    private Guna2GradientButton guna2GradientButton6;

    private Guna2GradientButton guna2GradientButton5;

    private Guna2GradientButton guna2GradientButton4;

    private Guna2GradientButton guna2GradientButton3;

    private Guna2GradientButton guna2GradientButton2;

    private Guna2GradientButton guna2GradientButton1;

    private Guna2GradientButton guna2GradientButton25;

    private Guna2BorderlessForm guna2BorderlessForm1;

    private PictureBox pictureBox2;

    /// <summary>
    /// Injects synthetic key events into the system input stream; the Caps Lock button uses it to
    /// toggle the real lock.
    /// </summary>
    [DllImport("user32.dll")]
    private static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, nuint dwExtraInfo);

    /// <summary>
    /// timer1 is started here, not in the designer. It drives the clock in label3 at the default
    /// 100 ms interval.
    /// </summary>
    public Form56()
    {
        // timer1 is created inside InitializeComponent, so it must run before the Start call.
        InitializeComponent();
        timer1.Start();
    }

    /// <summary>
    /// This syncs the caption with the lock state at load, before any letter key reads it.
    /// </summary>
    private void Form56_Load(object sender, EventArgs e)
    {
        // KeyPreview lets the form's KeyDown see keys typed in the password box, so Escape closes
        // the form and the Caps Lock caption stays in step with the keyboard.
        KeyPreview = true;
        // IsKeyLocked reports the toggle state of Caps Lock, not whether the key is held down.
        if (Control.IsKeyLocked(Keys.Capital))
        {
            guna2GradientButton41.Text = "Caps Lock On";
        }
        else
        {
            guna2GradientButton41.Text = "Caps Lock Off";
        }
    }

    private void timer1_Tick(object sender, EventArgs e)
    {
        DateTime now = DateTime.Now;
        // ToString with no format uses the current culture's short date and long time.
        label3.Text = now.ToString();
    }

    /// <summary>
    /// The caption is refreshed on every form key-down so that a physical Caps Lock press is
    /// reflected.
    /// </summary>
    private void Form56_KeyDown(object sender, KeyEventArgs e)
    {
        keydo();
        if (e.KeyCode == Keys.Escape)
        {
            Close();
        }
    }

    /// <summary>
    /// Only Enter submits. Other characters return early and are typed normally. The on-screen
    /// Enter key reaches here through SendKeys.
    /// </summary>
    private void guna2TextBox1_KeyPress(object sender, KeyPressEventArgs e)
    {
        // A KeyPress for the Enter key carries the carriage return character '\r'.
        if (e.KeyChar != '\r')
        {
            return;
        }

        // This is an exact, case-sensitive comparison. The Log in button repeats this logic, so
        // keep both in step.
        if (guna2TextBox1.Text == "<developer-password>")
        {
            // Form57 is shown before this form closes, and the return skips the failure counter.
            new Form57().Show();
            Close();
            return;
        }
        else
        {
            // The field is cleared before the message box, so the rejected text is gone while the
            // dialog shows.
            guna2TextBox1.Text = "";
            MessageBox.Show("The UserName and Password is InCorrect!", "EDR Error Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        // This check runs after a wrong password. The counter starts at "0", so it reads "3" at
        // the fourth wrong submission and the process ends then.
        if (label5.Text == "3")
        {
            // Environment.Exit ends the whole process at once, so no closing handlers of this form
            // run first.
            Environment.Exit(0);
        }
        // If the label ever held non-numeric text, Convert.ToInt32 would throw FormatException
        // here.
        label5.Text = (Convert.ToInt32(label5.Text) + 1).ToString();
    }

    /// <summary>
    /// Refreshes the Caps Lock caption from the real lock state, using the same branches as Load.
    /// </summary>
    private void keydo()
    {
        if (Control.IsKeyLocked(Keys.Capital))
        {
            guna2GradientButton41.Text = "Caps Lock On";
        }
        else
        {
            guna2GradientButton41.Text = "Caps Lock Off";
        }
    }

    private void guna2TextBox1_Enter(object sender, EventArgs e)
    {
        SelectedTextBox = sender as TextBox;
        // Only a placeholder of exactly "16 Digit Password" triggers the reset. With the
        // designer's "Enter Password", focusing the box leaves its text and colours unchanged.
        if (guna2TextBox1.PlaceholderText == "16 Digit Password")
        {
            guna2TextBox1.Text = "";
            guna2TextBox1.PasswordChar = '●';
            guna2TextBox1.ForeColor = Color.White;
        }
    }

    private void guna2TextBox1_TextChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Carries the same check, navigation and counter as the Enter path in KeyPress, without the
    /// key filter.
    /// </summary>
    private void guna2GradientButton9_Click(object sender, EventArgs e)
    {
        if (guna2TextBox1.Text == "<developer-password>")
        {
            new Form57().Show();
            Close();
            return;
        }
        else
        {
            guna2TextBox1.Text = "";
            MessageBox.Show("The UserName and Password is InCorrect!", "EDR Error Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        if (label5.Text == "3")
        {
            Environment.Exit(0);
        }
        label5.Text = (Convert.ToInt32(label5.Text) + 1).ToString();
    }

    private void guna2GradientButton41_Click(object sender, EventArgs e)
    {
        // Virtual key 20 is Caps Lock. Flag 1 sends a key-down and flag 3 sends the matching
        // key-up, so the pair toggles the lock once.
        keybd_event(20, 69, 1u, 0u);
        keybd_event(20, 69, 3u, 0u);
        // The caption is set opposite to the reading. This treats IsKeyLocked as still reporting
        // the state from before the injected press.
        if (Control.IsKeyLocked(Keys.Capital))
        {
            guna2GradientButton41.Text = "Caps Lock Off";
        }
        else
        {
            guna2GradientButton41.Text = "Caps Lock On";
        }
    }

    /// <summary>
    /// Appends the space directly and ignores Caps Lock.
    /// </summary>
    private void guna2GradientButton37_Click(object sender, EventArgs e)
    {
        guna2TextBox1.Text += " ";
        guna2TextBox1.Focus();
        guna2TextBox1.DeselectAll();
        // This places the caret after the appended text, so typed or sent keys act at the end.
        guna2TextBox1.SelectionStart = guna2TextBox1.TextLength + 1;
    }

    /// <summary>
    /// This is the shared handler for letters and punctuation. Case follows the Caps Lock caption,
    /// not the lock itself; punctuation is unaffected by ToUpper or ToLower.
    /// </summary>
    private void guna2GradientButton21_Click(object sender, EventArgs e)
    {
        // The explicit cast throws InvalidCastException if this handler is wired to a sender that
        // is not a Guna2GradientButton.
        Guna2GradientButton guna2GradientButton = (Guna2GradientButton)sender;
        if (guna2GradientButton41.Text == "Caps Lock On")
        {
            // Example: with the caption "Caps Lock On", the M key appends "M"; otherwise it
            // appends "m". The "/" key appends "/" in both cases.
            guna2TextBox1.Text += ((Control)guna2GradientButton).Text.ToUpper();
            guna2TextBox1.Focus();
            guna2TextBox1.DeselectAll();
            guna2TextBox1.SelectionStart = guna2TextBox1.TextLength + 1;
        }
        else
        {
            guna2TextBox1.Text += ((Control)guna2GradientButton).Text.ToLower();
            guna2TextBox1.Focus();
            guna2TextBox1.DeselectAll();
            guna2TextBox1.SelectionStart = guna2TextBox1.TextLength + 1;
        }
    }

    private void guna2GradientButton33_Click(object sender, EventArgs e)
    {
        // SendKeys goes to the focused control. Without this Focus call, Tab, Ctrl, Backspace and
        // Enter would go to the clicked button instead.
        guna2TextBox1.Focus();
        guna2TextBox1.DeselectAll();
        guna2TextBox1.SelectionStart = guna2TextBox1.TextLength + 1;
        // SendKeys.Send queues the keystroke to the focused control instead of setting text.
        SendKeys.Send("{TAB}");
    }

    private void guna2GradientButton39_Click(object sender, EventArgs e)
    {
        guna2TextBox1.Focus();
        guna2TextBox1.DeselectAll();
        guna2TextBox1.SelectionStart = guna2TextBox1.TextLength + 1;
        // Flag 0 presses Ctrl and flag 2 releases it, so this sends a lone Ctrl tap that types no
        // character.
        keybd_event((byte)Keys.ControlKey, 0, 0u, 0u);
        keybd_event((byte)Keys.ControlKey, 0, 2u, 0u);
    }

    /// <summary>
    /// The digit and '.' keys share this handler and append their caption unchanged.
    /// </summary>
    private void guna2GradientButton36_Click(object sender, EventArgs e)
    {
        // Serves the digit keys 0 to 9 and the keypad '.', appending the caption unchanged.
        Guna2GradientButton guna2GradientButton = (Guna2GradientButton)sender;
        guna2TextBox1.Text += ((Control)guna2GradientButton).Text;
        guna2TextBox1.Focus();
        guna2TextBox1.DeselectAll();
        guna2TextBox1.SelectionStart = guna2TextBox1.TextLength + 1;
    }

    private void guna2GradientButton50_Click(object sender, EventArgs e)
    {
        guna2TextBox1.Focus();
        guna2TextBox1.DeselectAll();
        guna2TextBox1.SelectionStart = guna2TextBox1.TextLength + 1;
        // The caret sits at the end of the text, so the backspace removes the last character.
        SendKeys.Send("{BACKSPACE}");
    }

    private void guna2GradientButton35_Click(object sender, EventArgs e)
    {
        guna2TextBox1.Focus();
        guna2TextBox1.DeselectAll();
        guna2TextBox1.SelectionStart = guna2TextBox1.TextLength + 1;
        // The queued Enter reaches the password box's KeyPress as '\r', which runs the password
        // check.
        SendKeys.Send("{ENTER}");
    }

    /// <summary>
    /// The '*' key has its own handler, but its body matches the digit handler.
    /// </summary>
    private void guna2GradientButton34_Click(object sender, EventArgs e)
    {
        Guna2GradientButton guna2GradientButton = (Guna2GradientButton)sender;
        guna2TextBox1.Text += ((Control)guna2GradientButton).Text;
        guna2TextBox1.Focus();
        guna2TextBox1.DeselectAll();
        guna2TextBox1.SelectionStart = guna2TextBox1.TextLength + 1;
    }

    private void pictureBox2_Click(object sender, EventArgs e)
    {
        // This picture box is the form's close control, because the borderless style removes the
        // title bar.
        Close();
    }

    protected override void Dispose(bool disposing)
    {
        // Disposing the container also disposes the timers, which stops the clock ticking after
        // close.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer-generated setup. It wires letter and punctuation keys to the case-aware handler,
    /// digits and the keypad '.' to the plain-append handler, and '*' to its own handler. BeginInit
    /// and SuspendLayout calls are paired with EndInit and ResumeLayout at the end, so properties
    /// apply before layout runs.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form56));
        timer1 = new System.Windows.Forms.Timer(components);
        timer2 = new System.Windows.Forms.Timer(components);
        timer3 = new System.Windows.Forms.Timer(components);
        label5 = new System.Windows.Forms.Label();
        guna2TextBox1 = new Guna.UI2.WinForms.Guna2TextBox();
        guna2PictureBox1 = new Guna.UI2.WinForms.Guna2PictureBox();
        label3 = new System.Windows.Forms.Label();
        label6 = new System.Windows.Forms.Label();
        guna2Panel1 = new Guna.UI2.WinForms.Guna2Panel();
        pictureBox1 = new System.Windows.Forms.PictureBox();
        label1 = new System.Windows.Forms.Label();
        guna2GradientButton9 = new Guna.UI2.WinForms.Guna2GradientButton();
        panel1 = new System.Windows.Forms.Panel();
        guna2GradientButton32 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton34 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton35 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton36 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton38 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton40 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton42 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton43 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton44 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton45 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton46 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton47 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton48 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton49 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton50 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton33 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton37 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton39 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton41 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton21 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton22 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton23 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton24 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton26 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton27 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton28 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton29 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton30 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton31 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton11 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton12 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton13 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton14 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton15 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton16 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton17 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton18 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton19 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton20 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton10 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton8 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton7 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton6 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton5 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton4 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton3 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton2 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton1 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2GradientButton25 = new Guna.UI2.WinForms.Guna2GradientButton();
        guna2BorderlessForm1 = new Guna.UI2.WinForms.Guna2BorderlessForm(components);
        pictureBox2 = new System.Windows.Forms.PictureBox();
        ((System.ComponentModel.ISupportInitialize)guna2PictureBox1).BeginInit();
        guna2Panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
        panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
        SuspendLayout();
        timer1.Tick += new System.EventHandler(timer1_Tick);
        timer2.Enabled = true;
        timer2.Interval = 30000;
        label5.AutoSize = true;
        label5.ForeColor = System.Drawing.Color.White;
        label5.Location = new System.Drawing.Point(299, 28);
        label5.Name = "label5";
        label5.Size = new System.Drawing.Size(13, 13);
        label5.TabIndex = 35;
        label5.Text = "0";
        label5.Visible = false;
        guna2TextBox1.BackColor = System.Drawing.Color.Transparent;
        guna2TextBox1.BorderColor = System.Drawing.Color.Black;
        guna2TextBox1.BorderRadius = 5;
        guna2TextBox1.Cursor = System.Windows.Forms.Cursors.IBeam;
        guna2TextBox1.DefaultText = "";
        guna2TextBox1.DisabledState.BorderColor = System.Drawing.Color.FromArgb(208, 208, 208);
        guna2TextBox1.DisabledState.FillColor = System.Drawing.Color.FromArgb(226, 226, 226);
        guna2TextBox1.DisabledState.ForeColor = System.Drawing.Color.FromArgb(138, 138, 138);
        guna2TextBox1.DisabledState.PlaceholderForeColor = System.Drawing.Color.FromArgb(138, 138, 138);
        guna2TextBox1.FocusedState.BorderColor = System.Drawing.Color.FromArgb(94, 148, 255);
        guna2TextBox1.Font = new System.Drawing.Font("Segoe UI", 11.25f);
        guna2TextBox1.ForeColor = System.Drawing.Color.Black;
        guna2TextBox1.HoverState.BorderColor = System.Drawing.Color.FromArgb(94, 148, 255);
        guna2TextBox1.IconLeft = (System.Drawing.Image)resources.GetObject("guna2TextBox1.IconLeft");
        guna2TextBox1.Location = new System.Drawing.Point(220, 107);
        guna2TextBox1.Margin = new System.Windows.Forms.Padding(5);
        guna2TextBox1.Name = "guna2TextBox1";
        guna2TextBox1.PasswordChar = '●';
        guna2TextBox1.PlaceholderForeColor = System.Drawing.Color.Gray;
        guna2TextBox1.PlaceholderText = "Enter Password";
        guna2TextBox1.SelectedText = "";
        guna2TextBox1.Size = new System.Drawing.Size(188, 33);
        guna2TextBox1.TabIndex = 33;
        guna2TextBox1.TextChanged += new System.EventHandler(guna2TextBox1_TextChanged);
        guna2TextBox1.Enter += new System.EventHandler(guna2TextBox1_Enter);
        guna2TextBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(guna2TextBox1_KeyPress);
        guna2PictureBox1.BackColor = System.Drawing.Color.Transparent;
        guna2PictureBox1.FillColor = System.Drawing.SystemColors.ActiveCaptionText;
        guna2PictureBox1.Image = (System.Drawing.Image)resources.GetObject("guna2PictureBox1.Image");
        guna2PictureBox1.ImageRotate = 0f;
        guna2PictureBox1.Location = new System.Drawing.Point(8, 28);
        guna2PictureBox1.Name = "guna2PictureBox1";
        guna2PictureBox1.Size = new System.Drawing.Size(190, 114);
        guna2PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        guna2PictureBox1.TabIndex = 38;
        guna2PictureBox1.TabStop = false;
        label3.BackColor = System.Drawing.Color.Transparent;
        label3.Font = new System.Drawing.Font("Calibri", 9f, System.Drawing.FontStyle.Bold);
        label3.ForeColor = System.Drawing.Color.White;
        label3.Location = new System.Drawing.Point(8, 134);
        label3.Name = "label3";
        label3.Size = new System.Drawing.Size(187, 14);
        label3.TabIndex = 52;
        label3.Text = "label3";
        label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        label6.BackColor = System.Drawing.Color.Transparent;
        label6.ForeColor = System.Drawing.Color.Black;
        label6.Location = new System.Drawing.Point(4, 235);
        label6.Name = "label6";
        label6.Size = new System.Drawing.Size(453, 16);
        label6.TabIndex = 59;
        label6.Text = "Enter Developer Password Be CareFul. Becuase If you are enter Wrong Password 3 times Your Application Will Be Collapse";
        guna2Panel1.BackColor = System.Drawing.Color.Transparent;
        guna2Panel1.BorderColor = System.Drawing.Color.White;
        guna2Panel1.BorderRadius = 7;
        guna2Panel1.BorderThickness = 1;
        guna2Panel1.Controls.Add(guna2GradientButton9);
        guna2Panel1.Controls.Add(label1);
        guna2Panel1.Controls.Add(pictureBox1);
        guna2Panel1.Controls.Add(label6);
        guna2Panel1.Controls.Add(guna2TextBox1);
        guna2Panel1.FillColor = System.Drawing.Color.White;
        guna2Panel1.Location = new System.Drawing.Point(269, 99);
        guna2Panel1.Name = "guna2Panel1";
        guna2Panel1.Size = new System.Drawing.Size(476, 255);
        guna2Panel1.TabIndex = 60;
        pictureBox1.Image = (System.Drawing.Image)resources.GetObject("pictureBox1.Image");
        pictureBox1.Location = new System.Drawing.Point(13, 16);
        pictureBox1.Name = "pictureBox1";
        pictureBox1.Size = new System.Drawing.Size(170, 209);
        pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        pictureBox1.TabIndex = 0;
        pictureBox1.TabStop = false;
        label1.AutoSize = true;
        label1.BackColor = System.Drawing.Color.Transparent;
        label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f);
        label1.ForeColor = System.Drawing.Color.DarkCyan;
        label1.Location = new System.Drawing.Point(272, 43);
        label1.Name = "label1";
        label1.Size = new System.Drawing.Size(71, 25);
        label1.TabIndex = 60;
        label1.Text = "Log in";
        guna2GradientButton9.BackColor = System.Drawing.Color.Transparent;
        guna2GradientButton9.BorderRadius = 3;
        guna2GradientButton9.Cursor = System.Windows.Forms.Cursors.Hand;
        guna2GradientButton9.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton9.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton9.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton9.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton9.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton9.FillColor = System.Drawing.Color.Aqua;
        guna2GradientButton9.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton9.Font = new System.Drawing.Font("Segoe UI", 11.25f);
        guna2GradientButton9.ForeColor = System.Drawing.Color.White;
        guna2GradientButton9.Location = new System.Drawing.Point(220, 161);
        guna2GradientButton9.Name = "guna2GradientButton9";
        guna2GradientButton9.Size = new System.Drawing.Size(188, 33);
        guna2GradientButton9.TabIndex = 61;
        guna2GradientButton9.Text = "Log in";
        guna2GradientButton9.Click += new System.EventHandler(guna2GradientButton9_Click);
        panel1.BackColor = System.Drawing.Color.Transparent;
        panel1.Controls.Add(guna2GradientButton32);
        panel1.Controls.Add(guna2GradientButton34);
        panel1.Controls.Add(guna2GradientButton35);
        panel1.Controls.Add(guna2GradientButton36);
        panel1.Controls.Add(guna2GradientButton38);
        panel1.Controls.Add(guna2GradientButton40);
        panel1.Controls.Add(guna2GradientButton42);
        panel1.Controls.Add(guna2GradientButton43);
        panel1.Controls.Add(guna2GradientButton44);
        panel1.Controls.Add(guna2GradientButton45);
        panel1.Controls.Add(guna2GradientButton46);
        panel1.Controls.Add(guna2GradientButton47);
        panel1.Controls.Add(guna2GradientButton48);
        panel1.Controls.Add(guna2GradientButton49);
        panel1.Controls.Add(guna2GradientButton50);
        panel1.Controls.Add(guna2GradientButton33);
        panel1.Controls.Add(guna2GradientButton37);
        panel1.Controls.Add(guna2GradientButton39);
        panel1.Controls.Add(guna2GradientButton41);
        panel1.Controls.Add(guna2GradientButton21);
        panel1.Controls.Add(guna2GradientButton22);
        panel1.Controls.Add(guna2GradientButton23);
        panel1.Controls.Add(guna2GradientButton24);
        panel1.Controls.Add(guna2GradientButton26);
        panel1.Controls.Add(guna2GradientButton27);
        panel1.Controls.Add(guna2GradientButton28);
        panel1.Controls.Add(guna2GradientButton29);
        panel1.Controls.Add(guna2GradientButton30);
        panel1.Controls.Add(guna2GradientButton31);
        panel1.Controls.Add(guna2GradientButton11);
        panel1.Controls.Add(guna2GradientButton12);
        panel1.Controls.Add(guna2GradientButton13);
        panel1.Controls.Add(guna2GradientButton14);
        panel1.Controls.Add(guna2GradientButton15);
        panel1.Controls.Add(guna2GradientButton16);
        panel1.Controls.Add(guna2GradientButton17);
        panel1.Controls.Add(guna2GradientButton18);
        panel1.Controls.Add(guna2GradientButton19);
        panel1.Controls.Add(guna2GradientButton20);
        panel1.Controls.Add(guna2GradientButton10);
        panel1.Controls.Add(guna2GradientButton8);
        panel1.Controls.Add(guna2GradientButton7);
        panel1.Controls.Add(guna2GradientButton6);
        panel1.Controls.Add(guna2GradientButton5);
        panel1.Controls.Add(guna2GradientButton4);
        panel1.Controls.Add(guna2GradientButton3);
        panel1.Controls.Add(guna2GradientButton2);
        panel1.Controls.Add(guna2GradientButton1);
        panel1.Controls.Add(guna2GradientButton25);
        panel1.Location = new System.Drawing.Point(12, 419);
        panel1.Name = "panel1";
        panel1.Size = new System.Drawing.Size(950, 209);
        panel1.TabIndex = 148;
        guna2GradientButton32.BorderRadius = 3;
        guna2GradientButton32.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton32.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton32.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton32.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton32.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton32.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton32.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton32.Font = new System.Drawing.Font("Segoe UI Semibold", 20.25f, System.Drawing.FontStyle.Bold);
        guna2GradientButton32.ForeColor = System.Drawing.Color.White;
        guna2GradientButton32.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton32.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton32.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton32.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton32.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton32.Location = new System.Drawing.Point(880, 53);
        guna2GradientButton32.Name = "guna2GradientButton32";
        guna2GradientButton32.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton32.PressedDepth = 100;
        guna2GradientButton32.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton32.TabIndex = 1867;
        guna2GradientButton32.Text = "-";
        guna2GradientButton34.BorderRadius = 3;
        guna2GradientButton34.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton34.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton34.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton34.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton34.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton34.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton34.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton34.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton34.ForeColor = System.Drawing.Color.White;
        guna2GradientButton34.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton34.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton34.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton34.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton34.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton34.Location = new System.Drawing.Point(880, 3);
        guna2GradientButton34.Name = "guna2GradientButton34";
        guna2GradientButton34.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton34.PressedDepth = 100;
        guna2GradientButton34.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton34.TabIndex = 1866;
        guna2GradientButton34.Text = "*";
        guna2GradientButton34.Click += new System.EventHandler(guna2GradientButton34_Click);
        guna2GradientButton35.BorderRadius = 3;
        guna2GradientButton35.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton35.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton35.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton35.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton35.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton35.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton35.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton35.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton35.ForeColor = System.Drawing.Color.White;
        guna2GradientButton35.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton35.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton35.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton35.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton35.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton35.Location = new System.Drawing.Point(880, 103);
        guna2GradientButton35.Name = "guna2GradientButton35";
        guna2GradientButton35.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton35.PressedDepth = 100;
        guna2GradientButton35.Size = new System.Drawing.Size(65, 97);
        guna2GradientButton35.TabIndex = 1865;
        guna2GradientButton35.Text = "Enter";
        guna2GradientButton35.Click += new System.EventHandler(guna2GradientButton35_Click);
        guna2GradientButton36.BorderRadius = 3;
        guna2GradientButton36.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton36.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton36.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton36.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton36.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton36.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton36.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton36.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton36.ForeColor = System.Drawing.Color.White;
        guna2GradientButton36.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton36.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton36.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton36.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton36.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton36.Location = new System.Drawing.Point(679, 3);
        guna2GradientButton36.Name = "guna2GradientButton36";
        guna2GradientButton36.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton36.PressedDepth = 100;
        guna2GradientButton36.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton36.TabIndex = 1853;
        guna2GradientButton36.Text = "7";
        guna2GradientButton36.Click += new System.EventHandler(guna2GradientButton36_Click);
        guna2GradientButton38.BorderRadius = 3;
        guna2GradientButton38.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton38.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton38.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton38.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton38.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton38.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton38.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton38.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton38.ForeColor = System.Drawing.Color.White;
        guna2GradientButton38.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton38.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton38.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton38.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton38.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton38.Location = new System.Drawing.Point(746, 3);
        guna2GradientButton38.Name = "guna2GradientButton38";
        guna2GradientButton38.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton38.PressedDepth = 100;
        guna2GradientButton38.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton38.TabIndex = 1854;
        guna2GradientButton38.Text = "8";
        guna2GradientButton38.Click += new System.EventHandler(guna2GradientButton36_Click);
        guna2GradientButton40.BorderRadius = 3;
        guna2GradientButton40.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton40.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton40.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton40.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton40.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton40.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton40.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton40.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton40.ForeColor = System.Drawing.Color.White;
        guna2GradientButton40.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton40.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton40.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton40.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton40.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton40.Location = new System.Drawing.Point(813, 3);
        guna2GradientButton40.Name = "guna2GradientButton40";
        guna2GradientButton40.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton40.PressedDepth = 100;
        guna2GradientButton40.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton40.TabIndex = 1855;
        guna2GradientButton40.Text = "9";
        guna2GradientButton40.Click += new System.EventHandler(guna2GradientButton36_Click);
        guna2GradientButton42.BorderRadius = 3;
        guna2GradientButton42.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton42.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton42.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton42.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton42.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton42.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton42.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton42.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton42.ForeColor = System.Drawing.Color.White;
        guna2GradientButton42.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton42.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton42.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton42.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton42.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton42.Location = new System.Drawing.Point(679, 53);
        guna2GradientButton42.Name = "guna2GradientButton42";
        guna2GradientButton42.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton42.PressedDepth = 100;
        guna2GradientButton42.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton42.TabIndex = 1856;
        guna2GradientButton42.Text = "4";
        guna2GradientButton42.Click += new System.EventHandler(guna2GradientButton36_Click);
        guna2GradientButton43.BorderRadius = 3;
        guna2GradientButton43.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton43.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton43.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton43.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton43.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton43.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton43.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton43.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton43.ForeColor = System.Drawing.Color.White;
        guna2GradientButton43.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton43.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton43.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton43.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton43.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton43.Location = new System.Drawing.Point(746, 53);
        guna2GradientButton43.Name = "guna2GradientButton43";
        guna2GradientButton43.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton43.PressedDepth = 100;
        guna2GradientButton43.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton43.TabIndex = 1857;
        guna2GradientButton43.Text = "5";
        guna2GradientButton43.Click += new System.EventHandler(guna2GradientButton36_Click);
        guna2GradientButton44.BorderRadius = 3;
        guna2GradientButton44.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton44.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton44.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton44.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton44.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton44.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton44.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton44.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton44.ForeColor = System.Drawing.Color.White;
        guna2GradientButton44.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton44.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton44.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton44.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton44.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton44.Location = new System.Drawing.Point(813, 53);
        guna2GradientButton44.Name = "guna2GradientButton44";
        guna2GradientButton44.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton44.PressedDepth = 100;
        guna2GradientButton44.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton44.TabIndex = 1858;
        guna2GradientButton44.Text = "6";
        guna2GradientButton44.Click += new System.EventHandler(guna2GradientButton36_Click);
        guna2GradientButton45.BorderRadius = 3;
        guna2GradientButton45.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton45.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton45.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton45.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton45.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton45.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton45.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton45.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton45.ForeColor = System.Drawing.Color.White;
        guna2GradientButton45.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton45.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton45.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton45.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton45.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton45.Location = new System.Drawing.Point(679, 103);
        guna2GradientButton45.Name = "guna2GradientButton45";
        guna2GradientButton45.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton45.PressedDepth = 100;
        guna2GradientButton45.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton45.TabIndex = 1859;
        guna2GradientButton45.Text = "1";
        guna2GradientButton45.Click += new System.EventHandler(guna2GradientButton36_Click);
        guna2GradientButton46.BorderRadius = 3;
        guna2GradientButton46.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton46.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton46.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton46.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton46.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton46.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton46.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton46.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton46.ForeColor = System.Drawing.Color.White;
        guna2GradientButton46.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton46.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton46.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton46.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton46.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton46.Location = new System.Drawing.Point(746, 103);
        guna2GradientButton46.Name = "guna2GradientButton46";
        guna2GradientButton46.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton46.PressedDepth = 100;
        guna2GradientButton46.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton46.TabIndex = 1860;
        guna2GradientButton46.Text = "2";
        guna2GradientButton46.Click += new System.EventHandler(guna2GradientButton36_Click);
        guna2GradientButton47.BorderRadius = 3;
        guna2GradientButton47.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton47.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton47.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton47.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton47.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton47.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton47.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton47.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton47.ForeColor = System.Drawing.Color.White;
        guna2GradientButton47.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton47.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton47.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton47.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton47.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton47.Location = new System.Drawing.Point(813, 103);
        guna2GradientButton47.Name = "guna2GradientButton47";
        guna2GradientButton47.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton47.PressedDepth = 100;
        guna2GradientButton47.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton47.TabIndex = 1861;
        guna2GradientButton47.Text = "3";
        guna2GradientButton47.Click += new System.EventHandler(guna2GradientButton36_Click);
        guna2GradientButton48.BorderRadius = 3;
        guna2GradientButton48.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton48.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton48.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton48.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton48.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton48.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton48.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton48.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton48.ForeColor = System.Drawing.Color.White;
        guna2GradientButton48.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton48.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton48.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton48.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton48.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton48.Location = new System.Drawing.Point(746, 152);
        guna2GradientButton48.Name = "guna2GradientButton48";
        guna2GradientButton48.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton48.PressedDepth = 100;
        guna2GradientButton48.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton48.TabIndex = 1862;
        guna2GradientButton48.Text = "0";
        guna2GradientButton48.Click += new System.EventHandler(guna2GradientButton36_Click);
        guna2GradientButton49.BorderRadius = 3;
        guna2GradientButton49.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton49.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton49.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton49.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton49.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton49.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton49.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton49.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton49.ForeColor = System.Drawing.Color.White;
        guna2GradientButton49.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton49.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton49.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton49.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton49.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton49.Location = new System.Drawing.Point(679, 153);
        guna2GradientButton49.Name = "guna2GradientButton49";
        guna2GradientButton49.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton49.PressedDepth = 100;
        guna2GradientButton49.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        guna2GradientButton49.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton49.TabIndex = 1863;
        guna2GradientButton49.Text = ".";
        guna2GradientButton49.Click += new System.EventHandler(guna2GradientButton36_Click);
        guna2GradientButton50.BorderRadius = 3;
        guna2GradientButton50.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton50.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton50.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton50.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton50.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton50.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton50.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton50.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton50.ForeColor = System.Drawing.Color.White;
        guna2GradientButton50.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton50.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton50.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton50.Image = (System.Drawing.Image)resources.GetObject("guna2GradientButton50.Image");
        guna2GradientButton50.ImageSize = new System.Drawing.Size(40, 40);
        guna2GradientButton50.Location = new System.Drawing.Point(813, 152);
        guna2GradientButton50.Name = "guna2GradientButton50";
        guna2GradientButton50.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton50.PressedDepth = 100;
        guna2GradientButton50.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton50.TabIndex = 1864;
        guna2GradientButton50.Click += new System.EventHandler(guna2GradientButton50_Click);
        guna2GradientButton33.BorderRadius = 3;
        guna2GradientButton33.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton33.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton33.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton33.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton33.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton33.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton33.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton33.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton33.ForeColor = System.Drawing.Color.White;
        guna2GradientButton33.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton33.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton33.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton33.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton33.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton33.Location = new System.Drawing.Point(541, 153);
        guna2GradientButton33.Name = "guna2GradientButton33";
        guna2GradientButton33.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton33.PressedDepth = 100;
        guna2GradientButton33.Size = new System.Drawing.Size(132, 48);
        guna2GradientButton33.TabIndex = 1852;
        guna2GradientButton33.Text = "Tab";
        guna2GradientButton33.Click += new System.EventHandler(guna2GradientButton33_Click);
        guna2GradientButton37.BorderRadius = 3;
        guna2GradientButton37.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton37.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton37.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton37.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton37.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton37.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton37.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton37.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton37.ForeColor = System.Drawing.Color.White;
        guna2GradientButton37.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton37.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton37.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton37.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton37.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton37.Location = new System.Drawing.Point(206, 153);
        guna2GradientButton37.Name = "guna2GradientButton37";
        guna2GradientButton37.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton37.PressedDepth = 100;
        guna2GradientButton37.Size = new System.Drawing.Size(333, 48);
        guna2GradientButton37.TabIndex = 1848;
        guna2GradientButton37.Text = "Space";
        guna2GradientButton37.Click += new System.EventHandler(guna2GradientButton37_Click);
        guna2GradientButton39.BorderRadius = 3;
        guna2GradientButton39.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton39.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton39.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton39.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton39.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton39.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton39.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton39.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton39.ForeColor = System.Drawing.Color.White;
        guna2GradientButton39.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton39.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton39.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton39.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton39.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton39.Location = new System.Drawing.Point(139, 153);
        guna2GradientButton39.Name = "guna2GradientButton39";
        guna2GradientButton39.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton39.PressedDepth = 100;
        guna2GradientButton39.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton39.TabIndex = 1846;
        guna2GradientButton39.Text = "Ctl";
        guna2GradientButton39.Click += new System.EventHandler(guna2GradientButton39_Click);
        guna2GradientButton41.BorderRadius = 3;
        guna2GradientButton41.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton41.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton41.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton41.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton41.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton41.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton41.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton41.Font = new System.Drawing.Font("Segoe UI", 12f, System.Drawing.FontStyle.Bold);
        guna2GradientButton41.ForeColor = System.Drawing.Color.White;
        guna2GradientButton41.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton41.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton41.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton41.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton41.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton41.Location = new System.Drawing.Point(5, 153);
        guna2GradientButton41.Name = "guna2GradientButton41";
        guna2GradientButton41.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton41.PressedDepth = 100;
        guna2GradientButton41.Size = new System.Drawing.Size(132, 48);
        guna2GradientButton41.TabIndex = 1844;
        guna2GradientButton41.Text = "Cap Lock";
        guna2GradientButton41.Click += new System.EventHandler(guna2GradientButton41_Click);
        guna2GradientButton21.BorderRadius = 3;
        guna2GradientButton21.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton21.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton21.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton21.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton21.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton21.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton21.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton21.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton21.ForeColor = System.Drawing.Color.White;
        guna2GradientButton21.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton21.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton21.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton21.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton21.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton21.Location = new System.Drawing.Point(608, 103);
        guna2GradientButton21.Name = "guna2GradientButton21";
        guna2GradientButton21.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton21.PressedDepth = 100;
        guna2GradientButton21.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton21.TabIndex = 1843;
        guna2GradientButton21.Text = "/";
        guna2GradientButton21.Click += new System.EventHandler(guna2GradientButton21_Click);
        guna2GradientButton22.BorderRadius = 3;
        guna2GradientButton22.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton22.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton22.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton22.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton22.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton22.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton22.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton22.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton22.ForeColor = System.Drawing.Color.White;
        guna2GradientButton22.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton22.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton22.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton22.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton22.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton22.Location = new System.Drawing.Point(541, 103);
        guna2GradientButton22.Name = "guna2GradientButton22";
        guna2GradientButton22.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton22.PressedDepth = 100;
        guna2GradientButton22.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton22.TabIndex = 1842;
        guna2GradientButton22.Text = ".";
        guna2GradientButton22.Click += new System.EventHandler(guna2GradientButton21_Click);
        guna2GradientButton23.BorderRadius = 3;
        guna2GradientButton23.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton23.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton23.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton23.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton23.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton23.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton23.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton23.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton23.ForeColor = System.Drawing.Color.White;
        guna2GradientButton23.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton23.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton23.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton23.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton23.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton23.Location = new System.Drawing.Point(474, 103);
        guna2GradientButton23.Name = "guna2GradientButton23";
        guna2GradientButton23.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton23.PressedDepth = 100;
        guna2GradientButton23.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton23.TabIndex = 1841;
        guna2GradientButton23.Text = ",";
        guna2GradientButton23.Click += new System.EventHandler(guna2GradientButton21_Click);
        guna2GradientButton24.BorderRadius = 3;
        guna2GradientButton24.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton24.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton24.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton24.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton24.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton24.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton24.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton24.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton24.ForeColor = System.Drawing.Color.White;
        guna2GradientButton24.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton24.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton24.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton24.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton24.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton24.Location = new System.Drawing.Point(407, 103);
        guna2GradientButton24.Name = "guna2GradientButton24";
        guna2GradientButton24.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton24.PressedDepth = 100;
        guna2GradientButton24.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton24.TabIndex = 1840;
        guna2GradientButton24.Text = "M";
        guna2GradientButton24.Click += new System.EventHandler(guna2GradientButton21_Click);
        guna2GradientButton26.BorderRadius = 3;
        guna2GradientButton26.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton26.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton26.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton26.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton26.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton26.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton26.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton26.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton26.ForeColor = System.Drawing.Color.White;
        guna2GradientButton26.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton26.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton26.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton26.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton26.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton26.Location = new System.Drawing.Point(340, 103);
        guna2GradientButton26.Name = "guna2GradientButton26";
        guna2GradientButton26.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton26.PressedDepth = 100;
        guna2GradientButton26.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton26.TabIndex = 1839;
        guna2GradientButton26.Text = "N";
        guna2GradientButton26.Click += new System.EventHandler(guna2GradientButton21_Click);
        guna2GradientButton27.BorderRadius = 3;
        guna2GradientButton27.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton27.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton27.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton27.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton27.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton27.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton27.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton27.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton27.ForeColor = System.Drawing.Color.White;
        guna2GradientButton27.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton27.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton27.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton27.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton27.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton27.Location = new System.Drawing.Point(273, 103);
        guna2GradientButton27.Name = "guna2GradientButton27";
        guna2GradientButton27.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton27.PressedDepth = 100;
        guna2GradientButton27.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton27.TabIndex = 1838;
        guna2GradientButton27.Text = "B";
        guna2GradientButton27.Click += new System.EventHandler(guna2GradientButton21_Click);
        guna2GradientButton28.BorderRadius = 3;
        guna2GradientButton28.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton28.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton28.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton28.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton28.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton28.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton28.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton28.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton28.ForeColor = System.Drawing.Color.White;
        guna2GradientButton28.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton28.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton28.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton28.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton28.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton28.Location = new System.Drawing.Point(206, 103);
        guna2GradientButton28.Name = "guna2GradientButton28";
        guna2GradientButton28.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton28.PressedDepth = 100;
        guna2GradientButton28.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton28.TabIndex = 1837;
        guna2GradientButton28.Text = "V";
        guna2GradientButton28.Click += new System.EventHandler(guna2GradientButton21_Click);
        guna2GradientButton29.BorderRadius = 3;
        guna2GradientButton29.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton29.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton29.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton29.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton29.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton29.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton29.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton29.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton29.ForeColor = System.Drawing.Color.White;
        guna2GradientButton29.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton29.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton29.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton29.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton29.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton29.Location = new System.Drawing.Point(139, 103);
        guna2GradientButton29.Name = "guna2GradientButton29";
        guna2GradientButton29.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton29.PressedDepth = 100;
        guna2GradientButton29.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton29.TabIndex = 1836;
        guna2GradientButton29.Text = "C";
        guna2GradientButton29.Click += new System.EventHandler(guna2GradientButton21_Click);
        guna2GradientButton30.BorderRadius = 3;
        guna2GradientButton30.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton30.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton30.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton30.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton30.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton30.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton30.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton30.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton30.ForeColor = System.Drawing.Color.White;
        guna2GradientButton30.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton30.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton30.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton30.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton30.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton30.Location = new System.Drawing.Point(72, 103);
        guna2GradientButton30.Name = "guna2GradientButton30";
        guna2GradientButton30.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton30.PressedDepth = 100;
        guna2GradientButton30.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton30.TabIndex = 1835;
        guna2GradientButton30.Text = "X";
        guna2GradientButton30.Click += new System.EventHandler(guna2GradientButton21_Click);
        guna2GradientButton31.BorderRadius = 3;
        guna2GradientButton31.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton31.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton31.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton31.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton31.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton31.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton31.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton31.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton31.ForeColor = System.Drawing.Color.White;
        guna2GradientButton31.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton31.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton31.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton31.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton31.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton31.Location = new System.Drawing.Point(5, 103);
        guna2GradientButton31.Name = "guna2GradientButton31";
        guna2GradientButton31.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton31.PressedDepth = 100;
        guna2GradientButton31.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton31.TabIndex = 1834;
        guna2GradientButton31.Text = "Z";
        guna2GradientButton31.Click += new System.EventHandler(guna2GradientButton21_Click);
        guna2GradientButton11.BorderRadius = 3;
        guna2GradientButton11.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton11.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton11.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton11.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton11.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton11.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton11.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton11.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton11.ForeColor = System.Drawing.Color.White;
        guna2GradientButton11.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton11.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton11.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton11.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton11.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton11.Location = new System.Drawing.Point(608, 53);
        guna2GradientButton11.Name = "guna2GradientButton11";
        guna2GradientButton11.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton11.PressedDepth = 100;
        guna2GradientButton11.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton11.TabIndex = 1833;
        guna2GradientButton11.Text = ";";
        guna2GradientButton11.Click += new System.EventHandler(guna2GradientButton21_Click);
        guna2GradientButton12.BorderRadius = 3;
        guna2GradientButton12.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton12.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton12.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton12.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton12.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton12.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton12.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton12.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton12.ForeColor = System.Drawing.Color.White;
        guna2GradientButton12.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton12.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton12.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton12.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton12.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton12.Location = new System.Drawing.Point(541, 53);
        guna2GradientButton12.Name = "guna2GradientButton12";
        guna2GradientButton12.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton12.PressedDepth = 100;
        guna2GradientButton12.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton12.TabIndex = 1832;
        guna2GradientButton12.Text = "L";
        guna2GradientButton12.Click += new System.EventHandler(guna2GradientButton21_Click);
        guna2GradientButton13.BorderRadius = 3;
        guna2GradientButton13.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton13.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton13.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton13.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton13.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton13.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton13.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton13.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton13.ForeColor = System.Drawing.Color.White;
        guna2GradientButton13.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton13.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton13.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton13.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton13.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton13.Location = new System.Drawing.Point(474, 53);
        guna2GradientButton13.Name = "guna2GradientButton13";
        guna2GradientButton13.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton13.PressedDepth = 100;
        guna2GradientButton13.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton13.TabIndex = 1831;
        guna2GradientButton13.Text = "K";
        guna2GradientButton13.Click += new System.EventHandler(guna2GradientButton21_Click);
        guna2GradientButton14.BorderRadius = 3;
        guna2GradientButton14.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton14.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton14.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton14.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton14.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton14.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton14.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton14.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton14.ForeColor = System.Drawing.Color.White;
        guna2GradientButton14.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton14.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton14.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton14.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton14.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton14.Location = new System.Drawing.Point(407, 53);
        guna2GradientButton14.Name = "guna2GradientButton14";
        guna2GradientButton14.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton14.PressedDepth = 100;
        guna2GradientButton14.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton14.TabIndex = 1830;
        guna2GradientButton14.Text = "J";
        guna2GradientButton14.Click += new System.EventHandler(guna2GradientButton21_Click);
        guna2GradientButton15.BorderRadius = 3;
        guna2GradientButton15.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton15.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton15.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton15.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton15.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton15.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton15.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton15.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton15.ForeColor = System.Drawing.Color.White;
        guna2GradientButton15.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton15.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton15.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton15.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton15.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton15.Location = new System.Drawing.Point(340, 53);
        guna2GradientButton15.Name = "guna2GradientButton15";
        guna2GradientButton15.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton15.PressedDepth = 100;
        guna2GradientButton15.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton15.TabIndex = 1829;
        guna2GradientButton15.Text = "H";
        guna2GradientButton15.Click += new System.EventHandler(guna2GradientButton21_Click);
        guna2GradientButton16.BorderRadius = 3;
        guna2GradientButton16.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton16.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton16.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton16.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton16.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton16.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton16.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton16.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton16.ForeColor = System.Drawing.Color.White;
        guna2GradientButton16.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton16.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton16.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton16.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton16.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton16.Location = new System.Drawing.Point(273, 53);
        guna2GradientButton16.Name = "guna2GradientButton16";
        guna2GradientButton16.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton16.PressedDepth = 100;
        guna2GradientButton16.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton16.TabIndex = 1828;
        guna2GradientButton16.Text = "G";
        guna2GradientButton16.Click += new System.EventHandler(guna2GradientButton21_Click);
        guna2GradientButton17.BorderRadius = 3;
        guna2GradientButton17.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton17.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton17.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton17.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton17.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton17.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton17.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton17.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton17.ForeColor = System.Drawing.Color.White;
        guna2GradientButton17.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton17.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton17.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton17.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton17.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton17.Location = new System.Drawing.Point(206, 53);
        guna2GradientButton17.Name = "guna2GradientButton17";
        guna2GradientButton17.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton17.PressedDepth = 100;
        guna2GradientButton17.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton17.TabIndex = 1827;
        guna2GradientButton17.Text = "F";
        guna2GradientButton17.Click += new System.EventHandler(guna2GradientButton21_Click);
        guna2GradientButton18.BorderRadius = 3;
        guna2GradientButton18.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton18.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton18.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton18.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton18.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton18.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton18.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton18.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton18.ForeColor = System.Drawing.Color.White;
        guna2GradientButton18.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton18.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton18.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton18.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton18.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton18.Location = new System.Drawing.Point(139, 53);
        guna2GradientButton18.Name = "guna2GradientButton18";
        guna2GradientButton18.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton18.PressedDepth = 100;
        guna2GradientButton18.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton18.TabIndex = 1826;
        guna2GradientButton18.Text = "D";
        guna2GradientButton18.Click += new System.EventHandler(guna2GradientButton21_Click);
        guna2GradientButton19.BorderRadius = 3;
        guna2GradientButton19.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton19.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton19.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton19.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton19.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton19.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton19.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton19.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton19.ForeColor = System.Drawing.Color.White;
        guna2GradientButton19.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton19.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton19.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton19.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton19.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton19.Location = new System.Drawing.Point(72, 53);
        guna2GradientButton19.Name = "guna2GradientButton19";
        guna2GradientButton19.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton19.PressedDepth = 100;
        guna2GradientButton19.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton19.TabIndex = 1825;
        guna2GradientButton19.Text = "S";
        guna2GradientButton19.Click += new System.EventHandler(guna2GradientButton21_Click);
        guna2GradientButton20.BorderRadius = 3;
        guna2GradientButton20.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton20.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton20.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton20.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton20.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton20.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton20.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton20.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton20.ForeColor = System.Drawing.Color.White;
        guna2GradientButton20.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton20.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton20.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton20.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton20.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton20.Location = new System.Drawing.Point(5, 53);
        guna2GradientButton20.Name = "guna2GradientButton20";
        guna2GradientButton20.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton20.PressedDepth = 100;
        guna2GradientButton20.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton20.TabIndex = 1824;
        guna2GradientButton20.Text = "A";
        guna2GradientButton20.Click += new System.EventHandler(guna2GradientButton21_Click);
        guna2GradientButton10.BorderRadius = 3;
        guna2GradientButton10.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton10.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton10.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton10.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton10.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton10.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton10.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton10.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton10.ForeColor = System.Drawing.Color.White;
        guna2GradientButton10.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton10.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton10.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton10.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton10.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton10.Location = new System.Drawing.Point(608, 3);
        guna2GradientButton10.Name = "guna2GradientButton10";
        guna2GradientButton10.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton10.PressedDepth = 100;
        guna2GradientButton10.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton10.TabIndex = 1823;
        guna2GradientButton10.Text = "P";
        guna2GradientButton10.Click += new System.EventHandler(guna2GradientButton21_Click);
        guna2GradientButton8.BorderRadius = 3;
        guna2GradientButton8.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton8.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton8.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton8.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton8.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton8.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton8.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton8.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton8.ForeColor = System.Drawing.Color.White;
        guna2GradientButton8.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton8.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton8.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton8.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton8.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton8.Location = new System.Drawing.Point(541, 3);
        guna2GradientButton8.Name = "guna2GradientButton8";
        guna2GradientButton8.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton8.PressedDepth = 100;
        guna2GradientButton8.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton8.TabIndex = 1822;
        guna2GradientButton8.Text = "O";
        guna2GradientButton8.Click += new System.EventHandler(guna2GradientButton21_Click);
        guna2GradientButton7.BorderRadius = 3;
        guna2GradientButton7.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton7.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton7.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton7.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton7.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton7.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton7.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton7.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton7.ForeColor = System.Drawing.Color.White;
        guna2GradientButton7.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton7.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton7.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton7.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton7.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton7.Location = new System.Drawing.Point(474, 3);
        guna2GradientButton7.Name = "guna2GradientButton7";
        guna2GradientButton7.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton7.PressedDepth = 100;
        guna2GradientButton7.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton7.TabIndex = 1821;
        guna2GradientButton7.Text = "I";
        guna2GradientButton7.Click += new System.EventHandler(guna2GradientButton21_Click);
        guna2GradientButton6.BorderRadius = 3;
        guna2GradientButton6.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton6.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton6.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton6.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton6.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton6.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton6.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton6.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton6.ForeColor = System.Drawing.Color.White;
        guna2GradientButton6.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton6.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton6.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton6.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton6.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton6.Location = new System.Drawing.Point(407, 3);
        guna2GradientButton6.Name = "guna2GradientButton6";
        guna2GradientButton6.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton6.PressedDepth = 100;
        guna2GradientButton6.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton6.TabIndex = 1820;
        guna2GradientButton6.Text = "U";
        guna2GradientButton6.Click += new System.EventHandler(guna2GradientButton21_Click);
        guna2GradientButton5.BorderRadius = 3;
        guna2GradientButton5.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton5.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton5.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton5.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton5.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton5.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton5.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton5.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton5.ForeColor = System.Drawing.Color.White;
        guna2GradientButton5.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton5.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton5.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton5.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton5.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton5.Location = new System.Drawing.Point(340, 3);
        guna2GradientButton5.Name = "guna2GradientButton5";
        guna2GradientButton5.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton5.PressedDepth = 100;
        guna2GradientButton5.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton5.TabIndex = 1819;
        guna2GradientButton5.Text = "Y";
        guna2GradientButton5.Click += new System.EventHandler(guna2GradientButton21_Click);
        guna2GradientButton4.BorderRadius = 3;
        guna2GradientButton4.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton4.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton4.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton4.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton4.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton4.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton4.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton4.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton4.ForeColor = System.Drawing.Color.White;
        guna2GradientButton4.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton4.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton4.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton4.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton4.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton4.Location = new System.Drawing.Point(273, 3);
        guna2GradientButton4.Name = "guna2GradientButton4";
        guna2GradientButton4.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton4.PressedDepth = 100;
        guna2GradientButton4.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton4.TabIndex = 1818;
        guna2GradientButton4.Text = "T";
        guna2GradientButton4.Click += new System.EventHandler(guna2GradientButton21_Click);
        guna2GradientButton3.BorderRadius = 3;
        guna2GradientButton3.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton3.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton3.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton3.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton3.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton3.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton3.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton3.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton3.ForeColor = System.Drawing.Color.White;
        guna2GradientButton3.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton3.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton3.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton3.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton3.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton3.Location = new System.Drawing.Point(206, 3);
        guna2GradientButton3.Name = "guna2GradientButton3";
        guna2GradientButton3.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton3.PressedDepth = 100;
        guna2GradientButton3.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton3.TabIndex = 1817;
        guna2GradientButton3.Text = "R";
        guna2GradientButton3.Click += new System.EventHandler(guna2GradientButton21_Click);
        guna2GradientButton2.BorderRadius = 3;
        guna2GradientButton2.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton2.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton2.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton2.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton2.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton2.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton2.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton2.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton2.ForeColor = System.Drawing.Color.White;
        guna2GradientButton2.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton2.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton2.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton2.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton2.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton2.Location = new System.Drawing.Point(139, 3);
        guna2GradientButton2.Name = "guna2GradientButton2";
        guna2GradientButton2.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton2.PressedDepth = 100;
        guna2GradientButton2.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton2.TabIndex = 1816;
        guna2GradientButton2.Text = "E";
        guna2GradientButton2.Click += new System.EventHandler(guna2GradientButton21_Click);
        guna2GradientButton1.BorderRadius = 3;
        guna2GradientButton1.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton1.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton1.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton1.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton1.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton1.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton1.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton1.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton1.ForeColor = System.Drawing.Color.White;
        guna2GradientButton1.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton1.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton1.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton1.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton1.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton1.Location = new System.Drawing.Point(72, 3);
        guna2GradientButton1.Name = "guna2GradientButton1";
        guna2GradientButton1.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton1.PressedDepth = 100;
        guna2GradientButton1.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton1.TabIndex = 1815;
        guna2GradientButton1.Text = "W";
        guna2GradientButton1.Click += new System.EventHandler(guna2GradientButton21_Click);
        guna2GradientButton25.BorderRadius = 3;
        guna2GradientButton25.CheckedState.FillColor = System.Drawing.Color.White;
        guna2GradientButton25.CheckedState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton25.CheckedState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton25.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton25.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
        guna2GradientButton25.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton25.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
        guna2GradientButton25.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
        guna2GradientButton25.FillColor = System.Drawing.SystemColors.Highlight;
        guna2GradientButton25.FillColor2 = System.Drawing.SystemColors.Highlight;
        guna2GradientButton25.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75f, System.Drawing.FontStyle.Bold);
        guna2GradientButton25.ForeColor = System.Drawing.Color.White;
        guna2GradientButton25.HoverState.FillColor = System.Drawing.Color.White;
        guna2GradientButton25.HoverState.FillColor2 = System.Drawing.Color.White;
        guna2GradientButton25.HoverState.ForeColor = System.Drawing.Color.Black;
        guna2GradientButton25.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
        guna2GradientButton25.ImageSize = new System.Drawing.Size(25, 25);
        guna2GradientButton25.Location = new System.Drawing.Point(5, 3);
        guna2GradientButton25.Name = "guna2GradientButton25";
        guna2GradientButton25.PressedColor = System.Drawing.Color.FromArgb(255, 255, 192);
        guna2GradientButton25.PressedDepth = 100;
        guna2GradientButton25.Size = new System.Drawing.Size(65, 48);
        guna2GradientButton25.TabIndex = 1814;
        guna2GradientButton25.Text = "Q";
        guna2GradientButton25.Click += new System.EventHandler(guna2GradientButton21_Click);
        guna2BorderlessForm1.AnimationType = Guna.UI2.WinForms.Guna2BorderlessForm.AnimateWindowType.AW_BLEND;
        guna2BorderlessForm1.BorderRadius = 15;
        guna2BorderlessForm1.ContainerControl = this;
        guna2BorderlessForm1.DockIndicatorTransparencyValue = 0.6;
        guna2BorderlessForm1.TransparentWhileDrag = true;
        pictureBox2.BackColor = System.Drawing.Color.Transparent;
        pictureBox2.Cursor = System.Windows.Forms.Cursors.Default;
        pictureBox2.Image = (System.Drawing.Image)resources.GetObject("pictureBox2.Image");
        pictureBox2.Location = new System.Drawing.Point(937, 12);
        pictureBox2.Name = "pictureBox2";
        pictureBox2.Size = new System.Drawing.Size(30, 30);
        pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        pictureBox2.TabIndex = 154;
        pictureBox2.TabStop = false;
        pictureBox2.Click += new System.EventHandler(pictureBox2_Click);
        AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackColor = System.Drawing.Color.Black;
        BackgroundImage = (System.Drawing.Image)resources.GetObject("$this.BackgroundImage");
        BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        ClientSize = new System.Drawing.Size(979, 640);
        Controls.Add(pictureBox2);
        Controls.Add(panel1);
        Controls.Add(guna2Panel1);
        Controls.Add(label3);
        Controls.Add(guna2PictureBox1);
        Controls.Add(label5);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
        Name = "Form56";
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        Text = "Developer Login";
        Load += new System.EventHandler(Form56_Load);
        KeyDown += new System.Windows.Forms.KeyEventHandler(Form56_KeyDown);
        ((System.ComponentModel.ISupportInitialize)guna2PictureBox1).EndInit();
        guna2Panel1.ResumeLayout(false);
        guna2Panel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
        panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
