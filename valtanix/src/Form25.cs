/*
 * Edits two SQLite tables of user names and passwords: usr through the Login group and admin
 * through the Admin group. It also supplies an on-screen keyboard for typing into those fields.
 * Leaving a user-name box looks the name up and copies any stored password into the password box
 * and into a hidden label. Save then inserts a row when that label still holds the "..." sentinel,
 * and otherwise updates the row matching the name and the old password. Each on-screen key writes
 * into whichever of the four text boxes last received focus, and the caps key's own caption
 * decides letter case.
 */
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace valtanix;

public class Form25 : Form
{
    /// <summary>
    /// Win32 keybd_event injects a synthetic key event into the system input stream. Callers here
    /// pass flag 2 for a key release and flag 1 for an extended key, and always follow a press with
    /// its release so no key stays held.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("user32.dll")]
    private static extern void keybd_event(byte bVk, byte bScan, uint dwFlags,
        UIntPtr dwExtraInfo);

    // Reference to the currently selected TextBox
    private TextBox SelectedTextBox;

    /// <summary>
    /// Container released by the Dispose override; InitializeComponent never assigns it, so it
    /// stays null and the null check in Dispose skips it.
    /// </summary>
    private IContainer components;


    private GroupBox groupBox2;

    /// <summary>
    /// Hidden label that carries the admin password read by textBox4_Leave, or "..." when no row
    /// was found. button3_Click reads it to choose insert or update, and passes it as the old
    /// password.
    /// </summary>
    private Label label4;

    private Button button3;

    private TextBox textBox3;

    private TextBox textBox4;

    private Label label5;

    private Label label6;


    private GroupBox groupBox1;

    /// <summary>
    /// Hidden label that carries the usr password read by textBox1_Leave, or "..." when no row was
    /// found. button2_Click reads it to choose insert or update, and passes it as the old password.
    /// </summary>
    private Label label3;

    private Button button2;

    private TextBox textBox2;

    private TextBox textBox1;

    private Label label2;

    private Label label1;

    private Panel panel1;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton32;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton34;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton35;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton36;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton38;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton40;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton42;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton43;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton44;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton45;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton46;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton47;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton48;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton49;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton50;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton33;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton37;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton39;

    /// <summary>
    /// Caps key whose Text doubles as the keyboard's case state: guna2GradientButton21_Click
    /// compares it with "Caps Lock On" instead of querying the keyboard, so any new caption must
    /// keep those exact strings.
    /// </summary>
    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton41;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton21;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton22;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton23;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton24;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton26;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton27;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton28;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton29;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton30;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton31;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton11;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton12;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton13;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton14;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton15;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton16;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton17;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton18;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton19;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton20;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton10;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton8;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton7;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton6;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton5;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton4;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton3;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton2;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton1;

    private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton25;

    public Form25()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Runs when focus leaves the login user-name box, including through the Enter-to-Tab in
    /// textBox1_KeyPress. If several rows share the name, the loop leaves the last row's password
    /// in both controls; with no rows, the password box keeps whatever it held. Example: a name
    /// "ann" stored with "p1" leaves textBox2 and label3 both holding "p1".
    /// </summary>
    private void textBox1_Leave(object sender, EventArgs e)
    {
        SQLiteConnection connection = new SQLiteConnection(DatabaseConfig.ConnectionString);
        SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM usr where UserName = @UserName;",
            connection);
        cmd.Parameters.AddWithValue("@UserName", textBox1.Text);
        try
        {
            connection.Open();
            SQLiteDataReader dr = cmd.ExecuteReader();
            // The sentinel is restored only after ExecuteReader succeeds, so if Open or the query
            // throws, label3 keeps the value from the previous lookup.
            label3.Text = "...";
            while (dr.Read())
            {
                textBox2.Text = dr["Passwords"].ToString();
                label3.Text = dr["Passwords"].ToString();
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }

        // Close runs after the catch as well, so the connection is closed whether or not Open or
        // the query failed.
        connection.Close();
    }

    /// <summary>
    /// Chooses between insert and update from label3 alone, so textBox1_Leave must have run for the
    /// current name first. With "..." a new usr row is inserted. Otherwise the UPDATE matches both
    /// the typed name and the password loaded at lookup: for "ann"/"p1" with "p2" typed, it sets
    /// Passwords to "p2" on that row, and it matches nothing if the stored password changed since
    /// the lookup.
    /// </summary>
    private void button2_Click(object sender, EventArgs e)
    {
        if (label3.Text == "...")
        {
            SQLiteConnection connection = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd = new SQLiteCommand("Insert into usr (UserName,Passwords) values (@UserName,@Passwords);",
                connection);
            cmd.Parameters.AddWithValue("@UserName", textBox1.Text);
            cmd.Parameters.AddWithValue("@Passwords", textBox2.Text);
            try
            {
                connection.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // A failed insert is only reported in a message box; the fields are still cleared
                // below.
                MessageBox.Show(ex.Message);
            }

            connection.Close();
            textBox1.Text = "";
            textBox2.Text = "";
            label3.Text = "...";
        }
        else
        {
            SQLiteConnection connection = new SQLiteConnection(DatabaseConfig.ConnectionString);
            // UserName is bound to the same parameter in both SET and WHERE, so only the password
            // column actually changes.
            SQLiteCommand cmd = new SQLiteCommand(
                "Update usr set UserName = @UserName,Passwords = @Passwords where UserName = @UserName and Passwords = @OldPasswords;",
                connection);
            cmd.Parameters.AddWithValue("@UserName", textBox1.Text);
            cmd.Parameters.AddWithValue("@Passwords", textBox2.Text);
            cmd.Parameters.AddWithValue("@OldPasswords", label3.Text);
            try
            {
                connection.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            connection.Close();
            textBox1.Text = "";
            textBox2.Text = "";
            label3.Text = "...";
        }

        textBox1.Text = "";
        textBox2.Text = "";
        label3.Text = "...";
    }

    /// <summary>
    /// Enter in the user-name box becomes a Tab, so focus moves to the password box (TabIndex 0 to
    /// 1). That fires textBox1_Leave, which loads any stored password before the user types.
    /// </summary>
    private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == '\r')
        {
            SendKeys.Send("{TAB}");
        }
    }

    /// <summary>
    /// Enter in the password box saves through the same path as clicking Save.
    /// </summary>
    private void textBox2_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == '\r')
        {
            // Trigger the button click event
            button2.PerformClick();
        }
    }

    /// <summary>
    /// Admin counterpart of textBox1_Leave: looks the name up in admin and fills textBox3 and
    /// label4 the same way, with the same last-row-wins and sentinel rules.
    /// </summary>
    private void textBox4_Leave(object sender, EventArgs e)
    {
        SQLiteConnection connection = new SQLiteConnection(DatabaseConfig.ConnectionString);
        SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM admin where UserName = @UserName;",
            connection);
        cmd.Parameters.AddWithValue("@UserName", textBox4.Text);
        try
        {
            connection.Open();
            SQLiteDataReader dr = cmd.ExecuteReader();
            label4.Text = "...";
            while (dr.Read())
            {
                textBox3.Text = dr["Passwords"].ToString();
                label4.Text = dr["Passwords"].ToString();
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }

        connection.Close();
    }

    /// <summary>
    /// Enter in the admin user-name box tabs to its password box, which fires textBox4_Leave and
    /// its lookup.
    /// </summary>
    private void textBox4_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == '\r') SendKeys.Send("{TAB}");
    }

    private void textBox3_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == '\r') button3.PerformClick();
    }

    /// <summary>
    /// Admin counterpart of button2_Click, deciding from label4 and writing to the admin table with
    /// the same sentinel and old-password rules, then clearing the group.
    /// </summary>
    private void button3_Click(object sender, EventArgs e)
    {
        if (label4.Text == "...")
        {
            SQLiteConnection connection = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd = new SQLiteCommand("Insert into admin (UserName,Passwords) values (@UserName,@Passwords);",
                connection);
            cmd.Parameters.AddWithValue("@UserName", textBox4.Text);
            cmd.Parameters.AddWithValue("@Passwords", textBox3.Text);
            try
            {
                connection.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            connection.Close();
            textBox4.Text = "";
            textBox3.Text = "";
            label4.Text = "...";
        }
        else
        {
            SQLiteConnection connection = new SQLiteConnection(DatabaseConfig.ConnectionString);
            SQLiteCommand cmd = new SQLiteCommand(
                "Update admin set UserName = @UserName,Passwords = @Passwords where UserName = @UserName and Passwords = @OldPasswords;",
                connection);
            cmd.Parameters.AddWithValue("@UserName", textBox4.Text);
            cmd.Parameters.AddWithValue("@Passwords", textBox3.Text);
            cmd.Parameters.AddWithValue("@OldPasswords", label4.Text);
            try
            {
                connection.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            connection.Close();
            textBox4.Text = "";
            textBox3.Text = "";
            label4.Text = "...";
        }

        textBox4.Text = "";
        textBox3.Text = "";
        label4.Text = "...";
    }

    /// <summary>
    /// Sets the caps key caption from the real Caps Lock state at load, so the case used by the
    /// letter keys starts in step with the keyboard.
    /// </summary>
    private void Form25_Load(object sender, EventArgs e)
    {
        if (Control.IsKeyLocked(Keys.CapsLock))
            guna2GradientButton41.Text = "Caps Lock On";
        else
            guna2GradientButton41.Text = "Caps Lock Off";
    }

    /// <summary>
    /// Same refresh as Form25_Load; Form25_KeyDown calls it so a physical key press can bring the
    /// caption back in step with the actual state.
    /// </summary>
    private void keydo()
    {
        if (Control.IsKeyLocked(Keys.CapsLock))
            guna2GradientButton41.Text = "Caps Lock On";
        else
            guna2GradientButton41.Text = "Caps Lock Off";
    }

    /// <summary>
    /// All four Enter handlers record the sender rather than a fixed box. The reference is kept
    /// after focus moves away, so on-screen keys keep writing to the last of these boxes entered.
    /// </summary>
    private void textBox1_Enter(object sender, EventArgs e)
    {
        // Update the SelectedTextBox reference whenever a TextBox gets focus
        SelectedTextBox = sender as TextBox;
    }

    private void textBox2_Enter(object sender, EventArgs e)
    {
        // Update the SelectedTextBox reference whenever a TextBox gets focus
        SelectedTextBox = sender as TextBox;
    }

    private void textBox4_Enter(object sender, EventArgs e)
    {
        // Update the SelectedTextBox reference whenever a TextBox gets focus
        SelectedTextBox = sender as TextBox;
    }

    private void textBox3_Enter(object sender, EventArgs e)
    {
        // Update the SelectedTextBox reference whenever a TextBox gets focus
        SelectedTextBox = sender as TextBox;
    }

    private void Form25_KeyDown(object sender, KeyEventArgs e)
    {
        keydo();
    }

    /// <summary>
    /// Sends a press and then a release of the key through keybd_event. The caption is then set to
    /// the opposite of what IsKeyLocked reports at this moment, treating that reading as the state
    /// before the injected toggle takes effect.
    /// </summary>
    private void guna2GradientButton41_Click(object sender, EventArgs e)
    {
        keybd_event(0x14, 0x45, 1, (UIntPtr)0);
        keybd_event(0x14, 0x45, 2 | 1, (UIntPtr)0);
        if (Control.IsKeyLocked(Keys.CapsLock))
            guna2GradientButton41.Text = "Caps Lock Off";
        else
            guna2GradientButton41.Text = "Caps Lock On";
    }

    /// <summary>
    /// Appends a space at the end, then refocuses the box and puts the caret past the last
    /// character; SelectionStart beyond TextLength is clamped to the end, so TextLength + 1 lands
    /// there. Does nothing before any of the four boxes has been entered.
    /// </summary>
    private void guna2GradientButton37_Click(object sender, EventArgs e)
    {
        if (SelectedTextBox != null)
        {
            SelectedTextBox.Text += " ";
            SelectedTextBox.Focus();
            SelectedTextBox.DeselectAll();
            SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
        }
    }

    /// <summary>
    /// Shared by every letter and punctuation key. The key's caption is appended upper-cased when
    /// the caps caption reads "Caps Lock On" and lower-cased otherwise, so "Q" gives "q" with caps
    /// off, while ".", ",", ";" and "/" come out the same either way. Text is always appended at
    /// the end, not at the caret.
    /// </summary>
    private void guna2GradientButton21_Click(object sender, EventArgs e)
    {
        if (SelectedTextBox != null)
        {
            // The sender must be a Guna2GradientButton; wiring this handler to any other control
            // type makes the cast throw.
            Guna.UI2.WinForms.Guna2GradientButton btn = (Guna.UI2.WinForms.Guna2GradientButton)sender;
            if (guna2GradientButton41.Text == "Caps Lock On")
            {
                SelectedTextBox.Text += btn.Text.ToUpper();
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
            }
            else
            {
                SelectedTextBox.Text += btn.Text.ToLower();
                SelectedTextBox.Focus();
                SelectedTextBox.DeselectAll();
                SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
            }
        }
    }

    /// <summary>
    /// Focus must return to the box before SendKeys, since SendKeys delivers to the focused
    /// control. The Tab then moves focus on, which for a user-name box also triggers its lookup.
    /// </summary>
    private void guna2GradientButton33_Click(object sender, EventArgs e)
    {
        if (SelectedTextBox != null)
        {
            SelectedTextBox.Focus();
            SelectedTextBox.DeselectAll();
            SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
            SendKeys.Send("{TAB}");
        }
    }

    /// <summary>
    /// Presses and releases Control as a lone key; no other key is sent while it is down.
    /// </summary>
    private void guna2GradientButton39_Click(object sender, EventArgs e)
    {
        if (SelectedTextBox != null)
        {
            SelectedTextBox.Focus();
            SelectedTextBox.DeselectAll();
            SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
            keybd_event((byte)Keys.ControlKey, 0, 0, UIntPtr.Zero);
            keybd_event((byte)Keys.ControlKey, 0, 2, UIntPtr.Zero);
        }
    }

    /// <summary>
    /// Shared by the digit keys and the keypad "."; captions are appended unchanged, ignoring the
    /// caps state.
    /// </summary>
    private void guna2GradientButton36_Click(object sender, EventArgs e)
    {
        if (SelectedTextBox != null)
        {
            Guna.UI2.WinForms.Guna2GradientButton btn = (Guna.UI2.WinForms.Guna2GradientButton)sender;
            SelectedTextBox.Text += btn.Text;
            SelectedTextBox.Focus();
            SelectedTextBox.DeselectAll();
            SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
        }
    }

    /// <summary>
    /// The caret is moved to the end first, so the sent Backspace removes the last character,
    /// matching how the other keys append at the end.
    /// </summary>
    private void guna2GradientButton50_Click(object sender, EventArgs e)
    {
        if (SelectedTextBox != null)
        {
            SelectedTextBox.Focus();
            SelectedTextBox.DeselectAll();
            SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
            SendKeys.Send("{BACKSPACE}");
        }
    }

    /// <summary>
    /// The sent Enter reaches the focused box's KeyPress handler as '\r', so it tabs on from a
    /// user-name box and saves from a password box.
    /// </summary>
    private void guna2GradientButton35_Click(object sender, EventArgs e)
    {
        if (SelectedTextBox != null)
        {
            SelectedTextBox.Focus();
            SelectedTextBox.DeselectAll();
            SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
            SendKeys.Send("{ENTER}");
        }
    }

    /// <summary>
    /// Sends the keypad multiply key, which types '*' through normal key handling rather than by
    /// appending to Text.
    /// </summary>
    private void guna2GradientButton34_Click(object sender, EventArgs e)
    {
        if (SelectedTextBox != null)
        {
            SelectedTextBox.Focus();
            SelectedTextBox.DeselectAll();
            SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
            SendKeys.Send("{MULTIPLY}");
        }
    }

    /// <summary>
    /// Sends the keypad subtract key, which types '-' through normal key handling rather than by
    /// appending to Text.
    /// </summary>
    private void guna2GradientButton32_Click(object sender, EventArgs e)
    {
        if (SelectedTextBox != null)
        {
            SelectedTextBox.Focus();
            SelectedTextBox.DeselectAll();
            SelectedTextBox.SelectionStart = SelectedTextBox.TextLength + 1;
            SendKeys.Send("{SUBTRACT}");
        }
    }

    /// <summary>
    /// Disposes the components container only on an explicit dispose, then lets the base form
    /// release its controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds both groups with matching layouts: a user-name box (TabIndex 0, MaxLength 47) with
    /// Enter, KeyPress and Leave handlers, a masked password box (TabIndex 1), a Save button, and a
    /// hidden label starting at "...", the sentinel the Save handlers test. The on-screen keys
    /// route to shared handlers: letters and punctuation to guna2GradientButton21_Click, digits and
    /// the keypad dot to guna2GradientButton36_Click, and each special key to its own handler.
    /// Layout is suspended while controls are added and resumed at the end.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(typeof(Form25));
        groupBox2 = new GroupBox();
        label4 = new Label();
        button3 = new Button();
        textBox3 = new TextBox();
        textBox4 = new TextBox();
        label5 = new Label();
        label6 = new Label();
        groupBox1 = new GroupBox();
        label3 = new Label();
        button2 = new Button();
        textBox2 = new TextBox();
        textBox1 = new TextBox();
        label2 = new Label();
        label1 = new Label();
        panel1 = new Panel();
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
        groupBox2.SuspendLayout();
        groupBox1.SuspendLayout();
        panel1.SuspendLayout();
        SuspendLayout();
        // 
        // groupBox2
        // 
        groupBox2.Controls.Add(label4);
        groupBox2.Controls.Add(button3);
        groupBox2.Controls.Add(textBox3);
        groupBox2.Controls.Add(textBox4);
        groupBox2.Controls.Add(label5);
        groupBox2.Controls.Add(label6);
        groupBox2.Location = new Point(299, 199);
        groupBox2.Name = "groupBox2";
        groupBox2.Size = new Size(351, 143);
        groupBox2.TabIndex = 6;
        groupBox2.TabStop = false;
        groupBox2.Text = "Admin";
        // 
        // label4
        // 
        label4.AutoSize = true;
        label4.Location = new Point(132, 111);
        label4.Name = "label4";
        label4.Size = new Size(16, 13);
        label4.TabIndex = 3;
        label4.Text = "...";
        label4.Visible = false;
        // 
        // button3
        // 
        button3.BackColor = Color.FromArgb(192, 255, 192);
        button3.FlatStyle = FlatStyle.Flat;
        button3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button3.Location = new Point(209, 98);
        button3.Name = "button3";
        button3.Size = new Size(105, 37);
        button3.TabIndex = 2;
        button3.Text = "Save";
        button3.UseVisualStyleBackColor = false;
        button3.Click += button3_Click;
        // 
        // textBox3
        // 
        textBox3.Location = new Point(81, 72);
        textBox3.Name = "textBox3";
        textBox3.PasswordChar = '●';
        textBox3.Size = new Size(233, 20);
        textBox3.TabIndex = 1;
        textBox3.Enter += textBox3_Enter;
        textBox3.KeyPress += textBox3_KeyPress;
        // 
        // textBox4
        // 
        textBox4.Location = new Point(81, 38);
        textBox4.MaxLength = 47;
        textBox4.Name = "textBox4";
        textBox4.Size = new Size(233, 20);
        textBox4.TabIndex = 0;
        textBox4.Enter += textBox4_Enter;
        textBox4.KeyPress += textBox4_KeyPress;
        textBox4.Leave += textBox4_Leave;
        // 
        // label5
        // 
        label5.AutoSize = true;
        label5.Location = new Point(18, 75);
        label5.Name = "label5";
        label5.Size = new Size(53, 13);
        label5.TabIndex = 0;
        label5.Text = "Password";
        // 
        // label6
        // 
        label6.AutoSize = true;
        label6.Location = new Point(18, 41);
        label6.Name = "label6";
        label6.Size = new Size(57, 13);
        label6.TabIndex = 0;
        label6.Text = "UserName";
        // 
        // groupBox1
        // 
        groupBox1.Controls.Add(label3);
        groupBox1.Controls.Add(button2);
        groupBox1.Controls.Add(textBox2);
        groupBox1.Controls.Add(textBox1);
        groupBox1.Controls.Add(label2);
        groupBox1.Controls.Add(label1);
        groupBox1.Location = new Point(299, 45);
        groupBox1.Name = "groupBox1";
        groupBox1.Size = new Size(351, 143);
        groupBox1.TabIndex = 5;
        groupBox1.TabStop = false;
        groupBox1.Text = "Login";
        // 
        // label3
        // 
        label3.AutoSize = true;
        label3.Location = new Point(132, 111);
        label3.Name = "label3";
        label3.Size = new Size(16, 13);
        label3.TabIndex = 3;
        label3.Text = "...";
        label3.Visible = false;
        // 
        // button2
        // 
        button2.BackColor = Color.FromArgb(192, 255, 192);
        button2.FlatStyle = FlatStyle.Flat;
        button2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
        button2.Location = new Point(209, 98);
        button2.Name = "button2";
        button2.Size = new Size(105, 37);
        button2.TabIndex = 2;
        button2.Text = "Save";
        button2.UseVisualStyleBackColor = false;
        button2.Click += button2_Click;
        // 
        // textBox2
        // 
        textBox2.Location = new Point(81, 72);
        textBox2.Name = "textBox2";
        textBox2.PasswordChar = '●';
        textBox2.Size = new Size(233, 20);
        textBox2.TabIndex = 1;
        textBox2.Enter += textBox2_Enter;
        textBox2.KeyPress += textBox2_KeyPress;
        // 
        // textBox1
        // 
        textBox1.Location = new Point(81, 38);
        textBox1.MaxLength = 47;
        textBox1.Name = "textBox1";
        textBox1.Size = new Size(233, 20);
        textBox1.TabIndex = 0;
        textBox1.Enter += textBox1_Enter;
        textBox1.KeyPress += textBox1_KeyPress;
        textBox1.Leave += textBox1_Leave;
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.Location = new Point(18, 75);
        label2.Name = "label2";
        label2.Size = new Size(53, 13);
        label2.TabIndex = 0;
        label2.Text = "Password";
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Location = new Point(18, 41);
        label1.Name = "label1";
        label1.Size = new Size(57, 13);
        label1.TabIndex = 0;
        label1.Text = "UserName";
        // 
        // panel1
        // 
        panel1.BackColor = Color.Transparent;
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
        panel1.Location = new Point(12, 391);
        panel1.Name = "panel1";
        panel1.Size = new Size(950, 209);
        panel1.TabIndex = 184;
        // 
        // guna2GradientButton32
        // 
        guna2GradientButton32.BorderRadius = 3;
        guna2GradientButton32.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton32.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton32.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton32.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton32.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton32.FillColor = Color.Black;
        guna2GradientButton32.FillColor2 = SystemColors.Highlight;
        guna2GradientButton32.Font = new Font("Segoe UI Semibold", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton32.ForeColor = Color.White;
        guna2GradientButton32.HoverState.FillColor = Color.White;
        guna2GradientButton32.HoverState.FillColor2 = Color.White;
        guna2GradientButton32.HoverState.ForeColor = Color.Black;
        guna2GradientButton32.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton32.ImageSize = new Size(25, 25);
        guna2GradientButton32.Location = new Point(880, 53);
        guna2GradientButton32.Name = "guna2GradientButton32";
        guna2GradientButton32.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton32.PressedDepth = 100;
        guna2GradientButton32.Size = new Size(65, 48);
        guna2GradientButton32.TabIndex = 1867;
        guna2GradientButton32.Text = "-";
        guna2GradientButton32.Click += guna2GradientButton32_Click;
        // 
        // guna2GradientButton34
        // 
        guna2GradientButton34.BorderRadius = 3;
        guna2GradientButton34.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton34.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton34.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton34.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton34.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton34.FillColor = Color.Black;
        guna2GradientButton34.FillColor2 = SystemColors.Highlight;
        guna2GradientButton34.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton34.ForeColor = Color.White;
        guna2GradientButton34.HoverState.FillColor = Color.White;
        guna2GradientButton34.HoverState.FillColor2 = Color.White;
        guna2GradientButton34.HoverState.ForeColor = Color.Black;
        guna2GradientButton34.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton34.ImageSize = new Size(25, 25);
        guna2GradientButton34.Location = new Point(880, 3);
        guna2GradientButton34.Name = "guna2GradientButton34";
        guna2GradientButton34.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton34.PressedDepth = 100;
        guna2GradientButton34.Size = new Size(65, 48);
        guna2GradientButton34.TabIndex = 1866;
        guna2GradientButton34.Text = "*";
        guna2GradientButton34.Click += guna2GradientButton34_Click;
        // 
        // guna2GradientButton35
        // 
        guna2GradientButton35.BorderRadius = 3;
        guna2GradientButton35.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton35.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton35.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton35.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton35.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton35.FillColor = Color.Black;
        guna2GradientButton35.FillColor2 = SystemColors.Highlight;
        guna2GradientButton35.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton35.ForeColor = Color.White;
        guna2GradientButton35.HoverState.FillColor = Color.White;
        guna2GradientButton35.HoverState.FillColor2 = Color.White;
        guna2GradientButton35.HoverState.ForeColor = Color.Black;
        guna2GradientButton35.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton35.ImageSize = new Size(25, 25);
        guna2GradientButton35.Location = new Point(880, 103);
        guna2GradientButton35.Name = "guna2GradientButton35";
        guna2GradientButton35.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton35.PressedDepth = 100;
        guna2GradientButton35.Size = new Size(65, 97);
        guna2GradientButton35.TabIndex = 1865;
        guna2GradientButton35.Text = "Enter";
        guna2GradientButton35.Click += guna2GradientButton35_Click;
        // 
        // guna2GradientButton36
        // 
        guna2GradientButton36.BorderRadius = 3;
        guna2GradientButton36.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton36.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton36.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton36.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton36.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton36.FillColor = Color.Black;
        guna2GradientButton36.FillColor2 = SystemColors.Highlight;
        guna2GradientButton36.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton36.ForeColor = Color.White;
        guna2GradientButton36.HoverState.FillColor = Color.White;
        guna2GradientButton36.HoverState.FillColor2 = Color.White;
        guna2GradientButton36.HoverState.ForeColor = Color.Black;
        guna2GradientButton36.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton36.ImageSize = new Size(25, 25);
        guna2GradientButton36.Location = new Point(679, 3);
        guna2GradientButton36.Name = "guna2GradientButton36";
        guna2GradientButton36.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton36.PressedDepth = 100;
        guna2GradientButton36.Size = new Size(65, 48);
        guna2GradientButton36.TabIndex = 1853;
        guna2GradientButton36.Text = "7";
        guna2GradientButton36.Click += guna2GradientButton36_Click;
        // 
        // guna2GradientButton38
        // 
        guna2GradientButton38.BorderRadius = 3;
        guna2GradientButton38.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton38.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton38.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton38.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton38.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton38.FillColor = Color.Black;
        guna2GradientButton38.FillColor2 = SystemColors.Highlight;
        guna2GradientButton38.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton38.ForeColor = Color.White;
        guna2GradientButton38.HoverState.FillColor = Color.White;
        guna2GradientButton38.HoverState.FillColor2 = Color.White;
        guna2GradientButton38.HoverState.ForeColor = Color.Black;
        guna2GradientButton38.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton38.ImageSize = new Size(25, 25);
        guna2GradientButton38.Location = new Point(746, 3);
        guna2GradientButton38.Name = "guna2GradientButton38";
        guna2GradientButton38.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton38.PressedDepth = 100;
        guna2GradientButton38.Size = new Size(65, 48);
        guna2GradientButton38.TabIndex = 1854;
        guna2GradientButton38.Text = "8";
        guna2GradientButton38.Click += guna2GradientButton36_Click;
        // 
        // guna2GradientButton40
        // 
        guna2GradientButton40.BorderRadius = 3;
        guna2GradientButton40.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton40.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton40.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton40.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton40.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton40.FillColor = Color.Black;
        guna2GradientButton40.FillColor2 = SystemColors.Highlight;
        guna2GradientButton40.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton40.ForeColor = Color.White;
        guna2GradientButton40.HoverState.FillColor = Color.White;
        guna2GradientButton40.HoverState.FillColor2 = Color.White;
        guna2GradientButton40.HoverState.ForeColor = Color.Black;
        guna2GradientButton40.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton40.ImageSize = new Size(25, 25);
        guna2GradientButton40.Location = new Point(813, 3);
        guna2GradientButton40.Name = "guna2GradientButton40";
        guna2GradientButton40.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton40.PressedDepth = 100;
        guna2GradientButton40.Size = new Size(65, 48);
        guna2GradientButton40.TabIndex = 1855;
        guna2GradientButton40.Text = "9";
        guna2GradientButton40.Click += guna2GradientButton36_Click;
        // 
        // guna2GradientButton42
        // 
        guna2GradientButton42.BorderRadius = 3;
        guna2GradientButton42.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton42.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton42.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton42.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton42.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton42.FillColor = Color.Black;
        guna2GradientButton42.FillColor2 = SystemColors.Highlight;
        guna2GradientButton42.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton42.ForeColor = Color.White;
        guna2GradientButton42.HoverState.FillColor = Color.White;
        guna2GradientButton42.HoverState.FillColor2 = Color.White;
        guna2GradientButton42.HoverState.ForeColor = Color.Black;
        guna2GradientButton42.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton42.ImageSize = new Size(25, 25);
        guna2GradientButton42.Location = new Point(679, 53);
        guna2GradientButton42.Name = "guna2GradientButton42";
        guna2GradientButton42.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton42.PressedDepth = 100;
        guna2GradientButton42.Size = new Size(65, 48);
        guna2GradientButton42.TabIndex = 1856;
        guna2GradientButton42.Text = "4";
        guna2GradientButton42.Click += guna2GradientButton36_Click;
        // 
        // guna2GradientButton43
        // 
        guna2GradientButton43.BorderRadius = 3;
        guna2GradientButton43.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton43.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton43.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton43.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton43.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton43.FillColor = Color.Black;
        guna2GradientButton43.FillColor2 = SystemColors.Highlight;
        guna2GradientButton43.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton43.ForeColor = Color.White;
        guna2GradientButton43.HoverState.FillColor = Color.White;
        guna2GradientButton43.HoverState.FillColor2 = Color.White;
        guna2GradientButton43.HoverState.ForeColor = Color.Black;
        guna2GradientButton43.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton43.ImageSize = new Size(25, 25);
        guna2GradientButton43.Location = new Point(746, 53);
        guna2GradientButton43.Name = "guna2GradientButton43";
        guna2GradientButton43.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton43.PressedDepth = 100;
        guna2GradientButton43.Size = new Size(65, 48);
        guna2GradientButton43.TabIndex = 1857;
        guna2GradientButton43.Text = "5";
        guna2GradientButton43.Click += guna2GradientButton36_Click;
        // 
        // guna2GradientButton44
        // 
        guna2GradientButton44.BorderRadius = 3;
        guna2GradientButton44.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton44.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton44.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton44.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton44.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton44.FillColor = Color.Black;
        guna2GradientButton44.FillColor2 = SystemColors.Highlight;
        guna2GradientButton44.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton44.ForeColor = Color.White;
        guna2GradientButton44.HoverState.FillColor = Color.White;
        guna2GradientButton44.HoverState.FillColor2 = Color.White;
        guna2GradientButton44.HoverState.ForeColor = Color.Black;
        guna2GradientButton44.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton44.ImageSize = new Size(25, 25);
        guna2GradientButton44.Location = new Point(813, 53);
        guna2GradientButton44.Name = "guna2GradientButton44";
        guna2GradientButton44.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton44.PressedDepth = 100;
        guna2GradientButton44.Size = new Size(65, 48);
        guna2GradientButton44.TabIndex = 1858;
        guna2GradientButton44.Text = "6";
        guna2GradientButton44.Click += guna2GradientButton36_Click;
        // 
        // guna2GradientButton45
        // 
        guna2GradientButton45.BorderRadius = 3;
        guna2GradientButton45.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton45.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton45.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton45.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton45.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton45.FillColor = Color.Black;
        guna2GradientButton45.FillColor2 = SystemColors.Highlight;
        guna2GradientButton45.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton45.ForeColor = Color.White;
        guna2GradientButton45.HoverState.FillColor = Color.White;
        guna2GradientButton45.HoverState.FillColor2 = Color.White;
        guna2GradientButton45.HoverState.ForeColor = Color.Black;
        guna2GradientButton45.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton45.ImageSize = new Size(25, 25);
        guna2GradientButton45.Location = new Point(679, 103);
        guna2GradientButton45.Name = "guna2GradientButton45";
        guna2GradientButton45.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton45.PressedDepth = 100;
        guna2GradientButton45.Size = new Size(65, 48);
        guna2GradientButton45.TabIndex = 1859;
        guna2GradientButton45.Text = "1";
        guna2GradientButton45.Click += guna2GradientButton36_Click;
        // 
        // guna2GradientButton46
        // 
        guna2GradientButton46.BorderRadius = 3;
        guna2GradientButton46.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton46.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton46.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton46.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton46.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton46.FillColor = Color.Black;
        guna2GradientButton46.FillColor2 = SystemColors.Highlight;
        guna2GradientButton46.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton46.ForeColor = Color.White;
        guna2GradientButton46.HoverState.FillColor = Color.White;
        guna2GradientButton46.HoverState.FillColor2 = Color.White;
        guna2GradientButton46.HoverState.ForeColor = Color.Black;
        guna2GradientButton46.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton46.ImageSize = new Size(25, 25);
        guna2GradientButton46.Location = new Point(746, 103);
        guna2GradientButton46.Name = "guna2GradientButton46";
        guna2GradientButton46.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton46.PressedDepth = 100;
        guna2GradientButton46.Size = new Size(65, 48);
        guna2GradientButton46.TabIndex = 1860;
        guna2GradientButton46.Text = "2";
        guna2GradientButton46.Click += guna2GradientButton36_Click;
        // 
        // guna2GradientButton47
        // 
        guna2GradientButton47.BorderRadius = 3;
        guna2GradientButton47.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton47.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton47.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton47.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton47.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton47.FillColor = Color.Black;
        guna2GradientButton47.FillColor2 = SystemColors.Highlight;
        guna2GradientButton47.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton47.ForeColor = Color.White;
        guna2GradientButton47.HoverState.FillColor = Color.White;
        guna2GradientButton47.HoverState.FillColor2 = Color.White;
        guna2GradientButton47.HoverState.ForeColor = Color.Black;
        guna2GradientButton47.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton47.ImageSize = new Size(25, 25);
        guna2GradientButton47.Location = new Point(813, 103);
        guna2GradientButton47.Name = "guna2GradientButton47";
        guna2GradientButton47.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton47.PressedDepth = 100;
        guna2GradientButton47.Size = new Size(65, 48);
        guna2GradientButton47.TabIndex = 1861;
        guna2GradientButton47.Text = "3";
        guna2GradientButton47.Click += guna2GradientButton36_Click;
        // 
        // guna2GradientButton48
        // 
        guna2GradientButton48.BorderRadius = 3;
        guna2GradientButton48.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton48.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton48.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton48.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton48.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton48.FillColor = Color.Black;
        guna2GradientButton48.FillColor2 = SystemColors.Highlight;
        guna2GradientButton48.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton48.ForeColor = Color.White;
        guna2GradientButton48.HoverState.FillColor = Color.White;
        guna2GradientButton48.HoverState.FillColor2 = Color.White;
        guna2GradientButton48.HoverState.ForeColor = Color.Black;
        guna2GradientButton48.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton48.ImageSize = new Size(25, 25);
        guna2GradientButton48.Location = new Point(746, 152);
        guna2GradientButton48.Name = "guna2GradientButton48";
        guna2GradientButton48.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton48.PressedDepth = 100;
        guna2GradientButton48.Size = new Size(65, 48);
        guna2GradientButton48.TabIndex = 1862;
        guna2GradientButton48.Text = "0";
        guna2GradientButton48.Click += guna2GradientButton36_Click;
        // 
        // guna2GradientButton49
        // 
        guna2GradientButton49.BorderRadius = 3;
        guna2GradientButton49.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton49.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton49.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton49.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton49.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton49.FillColor = Color.Black;
        guna2GradientButton49.FillColor2 = SystemColors.Highlight;
        guna2GradientButton49.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton49.ForeColor = Color.White;
        guna2GradientButton49.HoverState.FillColor = Color.White;
        guna2GradientButton49.HoverState.FillColor2 = Color.White;
        guna2GradientButton49.HoverState.ForeColor = Color.Black;
        guna2GradientButton49.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton49.ImageSize = new Size(25, 25);
        guna2GradientButton49.Location = new Point(679, 153);
        guna2GradientButton49.Name = "guna2GradientButton49";
        guna2GradientButton49.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton49.PressedDepth = 100;
        guna2GradientButton49.RightToLeft = RightToLeft.Yes;
        guna2GradientButton49.Size = new Size(65, 48);
        guna2GradientButton49.TabIndex = 1863;
        guna2GradientButton49.Text = ".";
        guna2GradientButton49.Click += guna2GradientButton36_Click;
        // 
        // guna2GradientButton50
        // 
        guna2GradientButton50.BorderRadius = 3;
        guna2GradientButton50.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton50.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton50.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton50.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton50.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton50.FillColor = Color.Black;
        guna2GradientButton50.FillColor2 = SystemColors.Highlight;
        guna2GradientButton50.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton50.ForeColor = Color.White;
        guna2GradientButton50.HoverState.FillColor = Color.White;
        guna2GradientButton50.HoverState.FillColor2 = Color.White;
        guna2GradientButton50.HoverState.ForeColor = Color.Black;
        guna2GradientButton50.Image = (Image)resources.GetObject("guna2GradientButton50.Image");
        guna2GradientButton50.ImageSize = new Size(40, 40);
        guna2GradientButton50.Location = new Point(813, 152);
        guna2GradientButton50.Name = "guna2GradientButton50";
        guna2GradientButton50.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton50.PressedDepth = 100;
        guna2GradientButton50.Size = new Size(65, 48);
        guna2GradientButton50.TabIndex = 1864;
        guna2GradientButton50.Click += guna2GradientButton50_Click;
        // 
        // guna2GradientButton33
        // 
        guna2GradientButton33.BorderRadius = 3;
        guna2GradientButton33.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton33.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton33.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton33.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton33.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton33.FillColor = Color.Black;
        guna2GradientButton33.FillColor2 = SystemColors.Highlight;
        guna2GradientButton33.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton33.ForeColor = Color.White;
        guna2GradientButton33.HoverState.FillColor = Color.White;
        guna2GradientButton33.HoverState.FillColor2 = Color.White;
        guna2GradientButton33.HoverState.ForeColor = Color.Black;
        guna2GradientButton33.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton33.ImageSize = new Size(25, 25);
        guna2GradientButton33.Location = new Point(541, 153);
        guna2GradientButton33.Name = "guna2GradientButton33";
        guna2GradientButton33.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton33.PressedDepth = 100;
        guna2GradientButton33.Size = new Size(132, 48);
        guna2GradientButton33.TabIndex = 1852;
        guna2GradientButton33.Text = "Tab";
        guna2GradientButton33.Click += guna2GradientButton33_Click;
        // 
        // guna2GradientButton37
        // 
        guna2GradientButton37.BorderRadius = 3;
        guna2GradientButton37.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton37.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton37.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton37.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton37.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton37.FillColor = Color.Black;
        guna2GradientButton37.FillColor2 = SystemColors.Highlight;
        guna2GradientButton37.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton37.ForeColor = Color.White;
        guna2GradientButton37.HoverState.FillColor = Color.White;
        guna2GradientButton37.HoverState.FillColor2 = Color.White;
        guna2GradientButton37.HoverState.ForeColor = Color.Black;
        guna2GradientButton37.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton37.ImageSize = new Size(25, 25);
        guna2GradientButton37.Location = new Point(206, 153);
        guna2GradientButton37.Name = "guna2GradientButton37";
        guna2GradientButton37.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton37.PressedDepth = 100;
        guna2GradientButton37.Size = new Size(333, 48);
        guna2GradientButton37.TabIndex = 1848;
        guna2GradientButton37.Text = "Space";
        guna2GradientButton37.Click += guna2GradientButton37_Click;
        // 
        // guna2GradientButton39
        // 
        guna2GradientButton39.BorderRadius = 3;
        guna2GradientButton39.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton39.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton39.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton39.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton39.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton39.FillColor = Color.Black;
        guna2GradientButton39.FillColor2 = SystemColors.Highlight;
        guna2GradientButton39.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton39.ForeColor = Color.White;
        guna2GradientButton39.HoverState.FillColor = Color.White;
        guna2GradientButton39.HoverState.FillColor2 = Color.White;
        guna2GradientButton39.HoverState.ForeColor = Color.Black;
        guna2GradientButton39.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton39.ImageSize = new Size(25, 25);
        guna2GradientButton39.Location = new Point(139, 153);
        guna2GradientButton39.Name = "guna2GradientButton39";
        guna2GradientButton39.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton39.PressedDepth = 100;
        guna2GradientButton39.Size = new Size(65, 48);
        guna2GradientButton39.TabIndex = 1846;
        guna2GradientButton39.Text = "Ctl";
        guna2GradientButton39.Click += guna2GradientButton39_Click;
        // 
        // guna2GradientButton41
        // 
        guna2GradientButton41.BorderRadius = 3;
        guna2GradientButton41.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton41.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton41.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton41.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton41.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton41.FillColor = Color.Black;
        guna2GradientButton41.FillColor2 = SystemColors.Highlight;
        guna2GradientButton41.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton41.ForeColor = Color.White;
        guna2GradientButton41.HoverState.FillColor = Color.White;
        guna2GradientButton41.HoverState.FillColor2 = Color.White;
        guna2GradientButton41.HoverState.ForeColor = Color.Black;
        guna2GradientButton41.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton41.ImageSize = new Size(25, 25);
        guna2GradientButton41.Location = new Point(5, 153);
        guna2GradientButton41.Name = "guna2GradientButton41";
        guna2GradientButton41.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton41.PressedDepth = 100;
        guna2GradientButton41.Size = new Size(132, 48);
        guna2GradientButton41.TabIndex = 1844;
        guna2GradientButton41.Text = "Cap Lock";
        guna2GradientButton41.Click += guna2GradientButton41_Click;
        // 
        // guna2GradientButton21
        // 
        guna2GradientButton21.BorderRadius = 3;
        guna2GradientButton21.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton21.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton21.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton21.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton21.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton21.FillColor = Color.Black;
        guna2GradientButton21.FillColor2 = SystemColors.Highlight;
        guna2GradientButton21.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton21.ForeColor = Color.White;
        guna2GradientButton21.HoverState.FillColor = Color.White;
        guna2GradientButton21.HoverState.FillColor2 = Color.White;
        guna2GradientButton21.HoverState.ForeColor = Color.Black;
        guna2GradientButton21.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton21.ImageSize = new Size(25, 25);
        guna2GradientButton21.Location = new Point(608, 103);
        guna2GradientButton21.Name = "guna2GradientButton21";
        guna2GradientButton21.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton21.PressedDepth = 100;
        guna2GradientButton21.Size = new Size(65, 48);
        guna2GradientButton21.TabIndex = 1843;
        guna2GradientButton21.Text = "/";
        guna2GradientButton21.Click += guna2GradientButton21_Click;
        // 
        // guna2GradientButton22
        // 
        guna2GradientButton22.BorderRadius = 3;
        guna2GradientButton22.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton22.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton22.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton22.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton22.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton22.FillColor = Color.Black;
        guna2GradientButton22.FillColor2 = SystemColors.Highlight;
        guna2GradientButton22.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton22.ForeColor = Color.White;
        guna2GradientButton22.HoverState.FillColor = Color.White;
        guna2GradientButton22.HoverState.FillColor2 = Color.White;
        guna2GradientButton22.HoverState.ForeColor = Color.Black;
        guna2GradientButton22.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton22.ImageSize = new Size(25, 25);
        guna2GradientButton22.Location = new Point(541, 103);
        guna2GradientButton22.Name = "guna2GradientButton22";
        guna2GradientButton22.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton22.PressedDepth = 100;
        guna2GradientButton22.Size = new Size(65, 48);
        guna2GradientButton22.TabIndex = 1842;
        guna2GradientButton22.Text = ".";
        guna2GradientButton22.Click += guna2GradientButton21_Click;
        // 
        // guna2GradientButton23
        // 
        guna2GradientButton23.BorderRadius = 3;
        guna2GradientButton23.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton23.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton23.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton23.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton23.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton23.FillColor = Color.Black;
        guna2GradientButton23.FillColor2 = SystemColors.Highlight;
        guna2GradientButton23.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton23.ForeColor = Color.White;
        guna2GradientButton23.HoverState.FillColor = Color.White;
        guna2GradientButton23.HoverState.FillColor2 = Color.White;
        guna2GradientButton23.HoverState.ForeColor = Color.Black;
        guna2GradientButton23.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton23.ImageSize = new Size(25, 25);
        guna2GradientButton23.Location = new Point(474, 103);
        guna2GradientButton23.Name = "guna2GradientButton23";
        guna2GradientButton23.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton23.PressedDepth = 100;
        guna2GradientButton23.Size = new Size(65, 48);
        guna2GradientButton23.TabIndex = 1841;
        guna2GradientButton23.Text = ",";
        guna2GradientButton23.Click += guna2GradientButton21_Click;
        // 
        // guna2GradientButton24
        // 
        guna2GradientButton24.BorderRadius = 3;
        guna2GradientButton24.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton24.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton24.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton24.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton24.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton24.FillColor = Color.Black;
        guna2GradientButton24.FillColor2 = SystemColors.Highlight;
        guna2GradientButton24.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton24.ForeColor = Color.White;
        guna2GradientButton24.HoverState.FillColor = Color.White;
        guna2GradientButton24.HoverState.FillColor2 = Color.White;
        guna2GradientButton24.HoverState.ForeColor = Color.Black;
        guna2GradientButton24.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton24.ImageSize = new Size(25, 25);
        guna2GradientButton24.Location = new Point(407, 103);
        guna2GradientButton24.Name = "guna2GradientButton24";
        guna2GradientButton24.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton24.PressedDepth = 100;
        guna2GradientButton24.Size = new Size(65, 48);
        guna2GradientButton24.TabIndex = 1840;
        guna2GradientButton24.Text = "M";
        guna2GradientButton24.Click += guna2GradientButton21_Click;
        // 
        // guna2GradientButton26
        // 
        guna2GradientButton26.BorderRadius = 3;
        guna2GradientButton26.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton26.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton26.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton26.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton26.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton26.FillColor = Color.Black;
        guna2GradientButton26.FillColor2 = SystemColors.Highlight;
        guna2GradientButton26.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton26.ForeColor = Color.White;
        guna2GradientButton26.HoverState.FillColor = Color.White;
        guna2GradientButton26.HoverState.FillColor2 = Color.White;
        guna2GradientButton26.HoverState.ForeColor = Color.Black;
        guna2GradientButton26.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton26.ImageSize = new Size(25, 25);
        guna2GradientButton26.Location = new Point(340, 103);
        guna2GradientButton26.Name = "guna2GradientButton26";
        guna2GradientButton26.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton26.PressedDepth = 100;
        guna2GradientButton26.Size = new Size(65, 48);
        guna2GradientButton26.TabIndex = 1839;
        guna2GradientButton26.Text = "N";
        guna2GradientButton26.Click += guna2GradientButton21_Click;
        // 
        // guna2GradientButton27
        // 
        guna2GradientButton27.BorderRadius = 3;
        guna2GradientButton27.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton27.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton27.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton27.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton27.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton27.FillColor = Color.Black;
        guna2GradientButton27.FillColor2 = SystemColors.Highlight;
        guna2GradientButton27.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton27.ForeColor = Color.White;
        guna2GradientButton27.HoverState.FillColor = Color.White;
        guna2GradientButton27.HoverState.FillColor2 = Color.White;
        guna2GradientButton27.HoverState.ForeColor = Color.Black;
        guna2GradientButton27.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton27.ImageSize = new Size(25, 25);
        guna2GradientButton27.Location = new Point(273, 103);
        guna2GradientButton27.Name = "guna2GradientButton27";
        guna2GradientButton27.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton27.PressedDepth = 100;
        guna2GradientButton27.Size = new Size(65, 48);
        guna2GradientButton27.TabIndex = 1838;
        guna2GradientButton27.Text = "B";
        guna2GradientButton27.Click += guna2GradientButton21_Click;
        // 
        // guna2GradientButton28
        // 
        guna2GradientButton28.BorderRadius = 3;
        guna2GradientButton28.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton28.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton28.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton28.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton28.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton28.FillColor = Color.Black;
        guna2GradientButton28.FillColor2 = SystemColors.Highlight;
        guna2GradientButton28.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton28.ForeColor = Color.White;
        guna2GradientButton28.HoverState.FillColor = Color.White;
        guna2GradientButton28.HoverState.FillColor2 = Color.White;
        guna2GradientButton28.HoverState.ForeColor = Color.Black;
        guna2GradientButton28.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton28.ImageSize = new Size(25, 25);
        guna2GradientButton28.Location = new Point(206, 103);
        guna2GradientButton28.Name = "guna2GradientButton28";
        guna2GradientButton28.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton28.PressedDepth = 100;
        guna2GradientButton28.Size = new Size(65, 48);
        guna2GradientButton28.TabIndex = 1837;
        guna2GradientButton28.Text = "V";
        guna2GradientButton28.Click += guna2GradientButton21_Click;
        // 
        // guna2GradientButton29
        // 
        guna2GradientButton29.BorderRadius = 3;
        guna2GradientButton29.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton29.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton29.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton29.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton29.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton29.FillColor = Color.Black;
        guna2GradientButton29.FillColor2 = SystemColors.Highlight;
        guna2GradientButton29.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton29.ForeColor = Color.White;
        guna2GradientButton29.HoverState.FillColor = Color.White;
        guna2GradientButton29.HoverState.FillColor2 = Color.White;
        guna2GradientButton29.HoverState.ForeColor = Color.Black;
        guna2GradientButton29.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton29.ImageSize = new Size(25, 25);
        guna2GradientButton29.Location = new Point(139, 103);
        guna2GradientButton29.Name = "guna2GradientButton29";
        guna2GradientButton29.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton29.PressedDepth = 100;
        guna2GradientButton29.Size = new Size(65, 48);
        guna2GradientButton29.TabIndex = 1836;
        guna2GradientButton29.Text = "C";
        guna2GradientButton29.Click += guna2GradientButton21_Click;
        // 
        // guna2GradientButton30
        // 
        guna2GradientButton30.BorderRadius = 3;
        guna2GradientButton30.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton30.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton30.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton30.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton30.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton30.FillColor = Color.Black;
        guna2GradientButton30.FillColor2 = SystemColors.Highlight;
        guna2GradientButton30.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton30.ForeColor = Color.White;
        guna2GradientButton30.HoverState.FillColor = Color.White;
        guna2GradientButton30.HoverState.FillColor2 = Color.White;
        guna2GradientButton30.HoverState.ForeColor = Color.Black;
        guna2GradientButton30.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton30.ImageSize = new Size(25, 25);
        guna2GradientButton30.Location = new Point(72, 103);
        guna2GradientButton30.Name = "guna2GradientButton30";
        guna2GradientButton30.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton30.PressedDepth = 100;
        guna2GradientButton30.Size = new Size(65, 48);
        guna2GradientButton30.TabIndex = 1835;
        guna2GradientButton30.Text = "X";
        guna2GradientButton30.Click += guna2GradientButton21_Click;
        // 
        // guna2GradientButton31
        // 
        guna2GradientButton31.BorderRadius = 3;
        guna2GradientButton31.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton31.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton31.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton31.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton31.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton31.FillColor = Color.Black;
        guna2GradientButton31.FillColor2 = SystemColors.Highlight;
        guna2GradientButton31.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton31.ForeColor = Color.White;
        guna2GradientButton31.HoverState.FillColor = Color.White;
        guna2GradientButton31.HoverState.FillColor2 = Color.White;
        guna2GradientButton31.HoverState.ForeColor = Color.Black;
        guna2GradientButton31.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton31.ImageSize = new Size(25, 25);
        guna2GradientButton31.Location = new Point(5, 103);
        guna2GradientButton31.Name = "guna2GradientButton31";
        guna2GradientButton31.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton31.PressedDepth = 100;
        guna2GradientButton31.Size = new Size(65, 48);
        guna2GradientButton31.TabIndex = 1834;
        guna2GradientButton31.Text = "Z";
        guna2GradientButton31.Click += guna2GradientButton21_Click;
        // 
        // guna2GradientButton11
        // 
        guna2GradientButton11.BorderRadius = 3;
        guna2GradientButton11.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton11.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton11.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton11.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton11.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton11.FillColor = Color.Black;
        guna2GradientButton11.FillColor2 = SystemColors.Highlight;
        guna2GradientButton11.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton11.ForeColor = Color.White;
        guna2GradientButton11.HoverState.FillColor = Color.White;
        guna2GradientButton11.HoverState.FillColor2 = Color.White;
        guna2GradientButton11.HoverState.ForeColor = Color.Black;
        guna2GradientButton11.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton11.ImageSize = new Size(25, 25);
        guna2GradientButton11.Location = new Point(608, 53);
        guna2GradientButton11.Name = "guna2GradientButton11";
        guna2GradientButton11.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton11.PressedDepth = 100;
        guna2GradientButton11.Size = new Size(65, 48);
        guna2GradientButton11.TabIndex = 1833;
        guna2GradientButton11.Text = ";";
        guna2GradientButton11.Click += guna2GradientButton21_Click;
        // 
        // guna2GradientButton12
        // 
        guna2GradientButton12.BorderRadius = 3;
        guna2GradientButton12.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton12.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton12.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton12.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton12.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton12.FillColor = Color.Black;
        guna2GradientButton12.FillColor2 = SystemColors.Highlight;
        guna2GradientButton12.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton12.ForeColor = Color.White;
        guna2GradientButton12.HoverState.FillColor = Color.White;
        guna2GradientButton12.HoverState.FillColor2 = Color.White;
        guna2GradientButton12.HoverState.ForeColor = Color.Black;
        guna2GradientButton12.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton12.ImageSize = new Size(25, 25);
        guna2GradientButton12.Location = new Point(541, 53);
        guna2GradientButton12.Name = "guna2GradientButton12";
        guna2GradientButton12.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton12.PressedDepth = 100;
        guna2GradientButton12.Size = new Size(65, 48);
        guna2GradientButton12.TabIndex = 1832;
        guna2GradientButton12.Text = "L";
        guna2GradientButton12.Click += guna2GradientButton21_Click;
        // 
        // guna2GradientButton13
        // 
        guna2GradientButton13.BorderRadius = 3;
        guna2GradientButton13.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton13.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton13.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton13.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton13.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton13.FillColor = Color.Black;
        guna2GradientButton13.FillColor2 = SystemColors.Highlight;
        guna2GradientButton13.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton13.ForeColor = Color.White;
        guna2GradientButton13.HoverState.FillColor = Color.White;
        guna2GradientButton13.HoverState.FillColor2 = Color.White;
        guna2GradientButton13.HoverState.ForeColor = Color.Black;
        guna2GradientButton13.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton13.ImageSize = new Size(25, 25);
        guna2GradientButton13.Location = new Point(474, 53);
        guna2GradientButton13.Name = "guna2GradientButton13";
        guna2GradientButton13.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton13.PressedDepth = 100;
        guna2GradientButton13.Size = new Size(65, 48);
        guna2GradientButton13.TabIndex = 1831;
        guna2GradientButton13.Text = "K";
        guna2GradientButton13.Click += guna2GradientButton21_Click;
        // 
        // guna2GradientButton14
        // 
        guna2GradientButton14.BorderRadius = 3;
        guna2GradientButton14.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton14.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton14.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton14.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton14.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton14.FillColor = Color.Black;
        guna2GradientButton14.FillColor2 = SystemColors.Highlight;
        guna2GradientButton14.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton14.ForeColor = Color.White;
        guna2GradientButton14.HoverState.FillColor = Color.White;
        guna2GradientButton14.HoverState.FillColor2 = Color.White;
        guna2GradientButton14.HoverState.ForeColor = Color.Black;
        guna2GradientButton14.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton14.ImageSize = new Size(25, 25);
        guna2GradientButton14.Location = new Point(407, 53);
        guna2GradientButton14.Name = "guna2GradientButton14";
        guna2GradientButton14.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton14.PressedDepth = 100;
        guna2GradientButton14.Size = new Size(65, 48);
        guna2GradientButton14.TabIndex = 1830;
        guna2GradientButton14.Text = "J";
        guna2GradientButton14.Click += guna2GradientButton21_Click;
        // 
        // guna2GradientButton15
        // 
        guna2GradientButton15.BorderRadius = 3;
        guna2GradientButton15.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton15.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton15.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton15.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton15.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton15.FillColor = Color.Black;
        guna2GradientButton15.FillColor2 = SystemColors.Highlight;
        guna2GradientButton15.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton15.ForeColor = Color.White;
        guna2GradientButton15.HoverState.FillColor = Color.White;
        guna2GradientButton15.HoverState.FillColor2 = Color.White;
        guna2GradientButton15.HoverState.ForeColor = Color.Black;
        guna2GradientButton15.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton15.ImageSize = new Size(25, 25);
        guna2GradientButton15.Location = new Point(340, 53);
        guna2GradientButton15.Name = "guna2GradientButton15";
        guna2GradientButton15.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton15.PressedDepth = 100;
        guna2GradientButton15.Size = new Size(65, 48);
        guna2GradientButton15.TabIndex = 1829;
        guna2GradientButton15.Text = "H";
        guna2GradientButton15.Click += guna2GradientButton21_Click;
        // 
        // guna2GradientButton16
        // 
        guna2GradientButton16.BorderRadius = 3;
        guna2GradientButton16.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton16.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton16.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton16.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton16.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton16.FillColor = Color.Black;
        guna2GradientButton16.FillColor2 = SystemColors.Highlight;
        guna2GradientButton16.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton16.ForeColor = Color.White;
        guna2GradientButton16.HoverState.FillColor = Color.White;
        guna2GradientButton16.HoverState.FillColor2 = Color.White;
        guna2GradientButton16.HoverState.ForeColor = Color.Black;
        guna2GradientButton16.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton16.ImageSize = new Size(25, 25);
        guna2GradientButton16.Location = new Point(273, 53);
        guna2GradientButton16.Name = "guna2GradientButton16";
        guna2GradientButton16.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton16.PressedDepth = 100;
        guna2GradientButton16.Size = new Size(65, 48);
        guna2GradientButton16.TabIndex = 1828;
        guna2GradientButton16.Text = "G";
        guna2GradientButton16.Click += guna2GradientButton21_Click;
        // 
        // guna2GradientButton17
        // 
        guna2GradientButton17.BorderRadius = 3;
        guna2GradientButton17.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton17.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton17.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton17.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton17.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton17.FillColor = Color.Black;
        guna2GradientButton17.FillColor2 = SystemColors.Highlight;
        guna2GradientButton17.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton17.ForeColor = Color.White;
        guna2GradientButton17.HoverState.FillColor = Color.White;
        guna2GradientButton17.HoverState.FillColor2 = Color.White;
        guna2GradientButton17.HoverState.ForeColor = Color.Black;
        guna2GradientButton17.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton17.ImageSize = new Size(25, 25);
        guna2GradientButton17.Location = new Point(206, 53);
        guna2GradientButton17.Name = "guna2GradientButton17";
        guna2GradientButton17.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton17.PressedDepth = 100;
        guna2GradientButton17.Size = new Size(65, 48);
        guna2GradientButton17.TabIndex = 1827;
        guna2GradientButton17.Text = "F";
        guna2GradientButton17.Click += guna2GradientButton21_Click;
        // 
        // guna2GradientButton18
        // 
        guna2GradientButton18.BorderRadius = 3;
        guna2GradientButton18.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton18.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton18.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton18.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton18.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton18.FillColor = Color.Black;
        guna2GradientButton18.FillColor2 = SystemColors.Highlight;
        guna2GradientButton18.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton18.ForeColor = Color.White;
        guna2GradientButton18.HoverState.FillColor = Color.White;
        guna2GradientButton18.HoverState.FillColor2 = Color.White;
        guna2GradientButton18.HoverState.ForeColor = Color.Black;
        guna2GradientButton18.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton18.ImageSize = new Size(25, 25);
        guna2GradientButton18.Location = new Point(139, 53);
        guna2GradientButton18.Name = "guna2GradientButton18";
        guna2GradientButton18.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton18.PressedDepth = 100;
        guna2GradientButton18.Size = new Size(65, 48);
        guna2GradientButton18.TabIndex = 1826;
        guna2GradientButton18.Text = "D";
        guna2GradientButton18.Click += guna2GradientButton21_Click;
        // 
        // guna2GradientButton19
        // 
        guna2GradientButton19.BorderRadius = 3;
        guna2GradientButton19.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton19.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton19.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton19.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton19.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton19.FillColor = Color.Black;
        guna2GradientButton19.FillColor2 = SystemColors.Highlight;
        guna2GradientButton19.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton19.ForeColor = Color.White;
        guna2GradientButton19.HoverState.FillColor = Color.White;
        guna2GradientButton19.HoverState.FillColor2 = Color.White;
        guna2GradientButton19.HoverState.ForeColor = Color.Black;
        guna2GradientButton19.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton19.ImageSize = new Size(25, 25);
        guna2GradientButton19.Location = new Point(72, 53);
        guna2GradientButton19.Name = "guna2GradientButton19";
        guna2GradientButton19.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton19.PressedDepth = 100;
        guna2GradientButton19.Size = new Size(65, 48);
        guna2GradientButton19.TabIndex = 1825;
        guna2GradientButton19.Text = "S";
        guna2GradientButton19.Click += guna2GradientButton21_Click;
        // 
        // guna2GradientButton20
        // 
        guna2GradientButton20.BorderRadius = 3;
        guna2GradientButton20.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton20.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton20.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton20.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton20.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton20.FillColor = Color.Black;
        guna2GradientButton20.FillColor2 = SystemColors.Highlight;
        guna2GradientButton20.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton20.ForeColor = Color.White;
        guna2GradientButton20.HoverState.FillColor = Color.White;
        guna2GradientButton20.HoverState.FillColor2 = Color.White;
        guna2GradientButton20.HoverState.ForeColor = Color.Black;
        guna2GradientButton20.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton20.ImageSize = new Size(25, 25);
        guna2GradientButton20.Location = new Point(5, 53);
        guna2GradientButton20.Name = "guna2GradientButton20";
        guna2GradientButton20.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton20.PressedDepth = 100;
        guna2GradientButton20.Size = new Size(65, 48);
        guna2GradientButton20.TabIndex = 1824;
        guna2GradientButton20.Text = "A";
        guna2GradientButton20.Click += guna2GradientButton21_Click;
        // 
        // guna2GradientButton10
        // 
        guna2GradientButton10.BorderRadius = 3;
        guna2GradientButton10.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton10.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton10.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton10.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton10.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton10.FillColor = Color.Black;
        guna2GradientButton10.FillColor2 = SystemColors.Highlight;
        guna2GradientButton10.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton10.ForeColor = Color.White;
        guna2GradientButton10.HoverState.FillColor = Color.White;
        guna2GradientButton10.HoverState.FillColor2 = Color.White;
        guna2GradientButton10.HoverState.ForeColor = Color.Black;
        guna2GradientButton10.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton10.ImageSize = new Size(25, 25);
        guna2GradientButton10.Location = new Point(608, 3);
        guna2GradientButton10.Name = "guna2GradientButton10";
        guna2GradientButton10.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton10.PressedDepth = 100;
        guna2GradientButton10.Size = new Size(65, 48);
        guna2GradientButton10.TabIndex = 1823;
        guna2GradientButton10.Text = "P";
        guna2GradientButton10.Click += guna2GradientButton21_Click;
        // 
        // guna2GradientButton8
        // 
        guna2GradientButton8.BorderRadius = 3;
        guna2GradientButton8.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton8.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton8.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton8.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton8.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton8.FillColor = Color.Black;
        guna2GradientButton8.FillColor2 = SystemColors.Highlight;
        guna2GradientButton8.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton8.ForeColor = Color.White;
        guna2GradientButton8.HoverState.FillColor = Color.White;
        guna2GradientButton8.HoverState.FillColor2 = Color.White;
        guna2GradientButton8.HoverState.ForeColor = Color.Black;
        guna2GradientButton8.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton8.ImageSize = new Size(25, 25);
        guna2GradientButton8.Location = new Point(541, 3);
        guna2GradientButton8.Name = "guna2GradientButton8";
        guna2GradientButton8.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton8.PressedDepth = 100;
        guna2GradientButton8.Size = new Size(65, 48);
        guna2GradientButton8.TabIndex = 1822;
        guna2GradientButton8.Text = "O";
        guna2GradientButton8.Click += guna2GradientButton21_Click;
        // 
        // guna2GradientButton7
        // 
        guna2GradientButton7.BorderRadius = 3;
        guna2GradientButton7.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton7.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton7.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton7.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton7.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton7.FillColor = Color.Black;
        guna2GradientButton7.FillColor2 = SystemColors.Highlight;
        guna2GradientButton7.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton7.ForeColor = Color.White;
        guna2GradientButton7.HoverState.FillColor = Color.White;
        guna2GradientButton7.HoverState.FillColor2 = Color.White;
        guna2GradientButton7.HoverState.ForeColor = Color.Black;
        guna2GradientButton7.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton7.ImageSize = new Size(25, 25);
        guna2GradientButton7.Location = new Point(474, 3);
        guna2GradientButton7.Name = "guna2GradientButton7";
        guna2GradientButton7.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton7.PressedDepth = 100;
        guna2GradientButton7.Size = new Size(65, 48);
        guna2GradientButton7.TabIndex = 1821;
        guna2GradientButton7.Text = "I";
        guna2GradientButton7.Click += guna2GradientButton21_Click;
        // 
        // guna2GradientButton6
        // 
        guna2GradientButton6.BorderRadius = 3;
        guna2GradientButton6.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton6.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton6.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton6.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton6.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton6.FillColor = Color.Black;
        guna2GradientButton6.FillColor2 = SystemColors.Highlight;
        guna2GradientButton6.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton6.ForeColor = Color.White;
        guna2GradientButton6.HoverState.FillColor = Color.White;
        guna2GradientButton6.HoverState.FillColor2 = Color.White;
        guna2GradientButton6.HoverState.ForeColor = Color.Black;
        guna2GradientButton6.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton6.ImageSize = new Size(25, 25);
        guna2GradientButton6.Location = new Point(407, 3);
        guna2GradientButton6.Name = "guna2GradientButton6";
        guna2GradientButton6.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton6.PressedDepth = 100;
        guna2GradientButton6.Size = new Size(65, 48);
        guna2GradientButton6.TabIndex = 1820;
        guna2GradientButton6.Text = "U";
        guna2GradientButton6.Click += guna2GradientButton21_Click;
        // 
        // guna2GradientButton5
        // 
        guna2GradientButton5.BorderRadius = 3;
        guna2GradientButton5.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton5.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton5.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton5.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton5.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton5.FillColor = Color.Black;
        guna2GradientButton5.FillColor2 = SystemColors.Highlight;
        guna2GradientButton5.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton5.ForeColor = Color.White;
        guna2GradientButton5.HoverState.FillColor = Color.White;
        guna2GradientButton5.HoverState.FillColor2 = Color.White;
        guna2GradientButton5.HoverState.ForeColor = Color.Black;
        guna2GradientButton5.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton5.ImageSize = new Size(25, 25);
        guna2GradientButton5.Location = new Point(340, 3);
        guna2GradientButton5.Name = "guna2GradientButton5";
        guna2GradientButton5.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton5.PressedDepth = 100;
        guna2GradientButton5.Size = new Size(65, 48);
        guna2GradientButton5.TabIndex = 1819;
        guna2GradientButton5.Text = "Y";
        guna2GradientButton5.Click += guna2GradientButton21_Click;
        // 
        // guna2GradientButton4
        // 
        guna2GradientButton4.BorderRadius = 3;
        guna2GradientButton4.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton4.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton4.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton4.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton4.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton4.FillColor = Color.Black;
        guna2GradientButton4.FillColor2 = SystemColors.Highlight;
        guna2GradientButton4.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton4.ForeColor = Color.White;
        guna2GradientButton4.HoverState.FillColor = Color.White;
        guna2GradientButton4.HoverState.FillColor2 = Color.White;
        guna2GradientButton4.HoverState.ForeColor = Color.Black;
        guna2GradientButton4.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton4.ImageSize = new Size(25, 25);
        guna2GradientButton4.Location = new Point(273, 3);
        guna2GradientButton4.Name = "guna2GradientButton4";
        guna2GradientButton4.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton4.PressedDepth = 100;
        guna2GradientButton4.Size = new Size(65, 48);
        guna2GradientButton4.TabIndex = 1818;
        guna2GradientButton4.Text = "T";
        guna2GradientButton4.Click += guna2GradientButton21_Click;
        // 
        // guna2GradientButton3
        // 
        guna2GradientButton3.BorderRadius = 3;
        guna2GradientButton3.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton3.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton3.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton3.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton3.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton3.FillColor = Color.Black;
        guna2GradientButton3.FillColor2 = SystemColors.Highlight;
        guna2GradientButton3.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton3.ForeColor = Color.White;
        guna2GradientButton3.HoverState.FillColor = Color.White;
        guna2GradientButton3.HoverState.FillColor2 = Color.White;
        guna2GradientButton3.HoverState.ForeColor = Color.Black;
        guna2GradientButton3.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton3.ImageSize = new Size(25, 25);
        guna2GradientButton3.Location = new Point(206, 3);
        guna2GradientButton3.Name = "guna2GradientButton3";
        guna2GradientButton3.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton3.PressedDepth = 100;
        guna2GradientButton3.Size = new Size(65, 48);
        guna2GradientButton3.TabIndex = 1817;
        guna2GradientButton3.Text = "R";
        guna2GradientButton3.Click += guna2GradientButton21_Click;
        // 
        // guna2GradientButton2
        // 
        guna2GradientButton2.BorderRadius = 3;
        guna2GradientButton2.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton2.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton2.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton2.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton2.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton2.FillColor = Color.Black;
        guna2GradientButton2.FillColor2 = SystemColors.Highlight;
        guna2GradientButton2.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton2.ForeColor = Color.White;
        guna2GradientButton2.HoverState.FillColor = Color.White;
        guna2GradientButton2.HoverState.FillColor2 = Color.White;
        guna2GradientButton2.HoverState.ForeColor = Color.Black;
        guna2GradientButton2.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton2.ImageSize = new Size(25, 25);
        guna2GradientButton2.Location = new Point(139, 3);
        guna2GradientButton2.Name = "guna2GradientButton2";
        guna2GradientButton2.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton2.PressedDepth = 100;
        guna2GradientButton2.Size = new Size(65, 48);
        guna2GradientButton2.TabIndex = 1816;
        guna2GradientButton2.Text = "E";
        guna2GradientButton2.Click += guna2GradientButton21_Click;
        // 
        // guna2GradientButton1
        // 
        guna2GradientButton1.BorderRadius = 3;
        guna2GradientButton1.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton1.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton1.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton1.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton1.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton1.FillColor = Color.Black;
        guna2GradientButton1.FillColor2 = SystemColors.Highlight;
        guna2GradientButton1.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton1.ForeColor = Color.White;
        guna2GradientButton1.HoverState.FillColor = Color.White;
        guna2GradientButton1.HoverState.FillColor2 = Color.White;
        guna2GradientButton1.HoverState.ForeColor = Color.Black;
        guna2GradientButton1.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton1.ImageSize = new Size(25, 25);
        guna2GradientButton1.Location = new Point(72, 3);
        guna2GradientButton1.Name = "guna2GradientButton1";
        guna2GradientButton1.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton1.PressedDepth = 100;
        guna2GradientButton1.Size = new Size(65, 48);
        guna2GradientButton1.TabIndex = 1815;
        guna2GradientButton1.Text = "W";
        guna2GradientButton1.Click += guna2GradientButton21_Click;
        // 
        // guna2GradientButton25
        // 
        guna2GradientButton25.BorderRadius = 3;
        guna2GradientButton25.CheckedState.FillColor = Color.White;
        guna2GradientButton25.CheckedState.FillColor2 = Color.White;
        guna2GradientButton25.CheckedState.ForeColor = Color.Black;
        guna2GradientButton25.DisabledState.BorderColor = Color.DarkGray;
        guna2GradientButton25.DisabledState.CustomBorderColor = Color.DarkGray;
        guna2GradientButton25.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
        guna2GradientButton25.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
        guna2GradientButton25.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
        guna2GradientButton25.FillColor = Color.Black;
        guna2GradientButton25.FillColor2 = SystemColors.Highlight;
        guna2GradientButton25.Font = new Font("Segoe UI Semibold", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        guna2GradientButton25.ForeColor = Color.White;
        guna2GradientButton25.HoverState.FillColor = Color.White;
        guna2GradientButton25.HoverState.FillColor2 = Color.White;
        guna2GradientButton25.HoverState.ForeColor = Color.Black;
        guna2GradientButton25.ImageAlign = HorizontalAlignment.Left;
        guna2GradientButton25.ImageSize = new Size(25, 25);
        guna2GradientButton25.Location = new Point(5, 3);
        guna2GradientButton25.Name = "guna2GradientButton25";
        guna2GradientButton25.PressedColor = Color.FromArgb(255, 255, 192);
        guna2GradientButton25.PressedDepth = 100;
        guna2GradientButton25.Size = new Size(65, 48);
        guna2GradientButton25.TabIndex = 1814;
        guna2GradientButton25.Text = "Q";
        guna2GradientButton25.Click += guna2GradientButton21_Click;
        // 
        // Form25
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(984, 606);
        Controls.Add(panel1);
        Controls.Add(groupBox2);
        Controls.Add(groupBox1);
        Icon = (Icon)resources.GetObject("$this.Icon");
        Name = "Form25";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Admin Settings";
        Load += Form25_Load;
        KeyDown += Form25_KeyDown;
        groupBox2.ResumeLayout(false);
        groupBox2.PerformLayout();
        groupBox1.ResumeLayout(false);
        groupBox1.PerformLayout();
        panel1.ResumeLayout(false);
        ResumeLayout(false);
    }
}
