using System.Drawing;
using System.Windows.Forms;

namespace valtanix
{
    partial class Form161
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form161));
            pictureBox3 = new PictureBox();
            label1 = new Label();
            guna2Button12 = new Guna.UI2.WinForms.Guna2Button();
            guna2Button11 = new Guna.UI2.WinForms.Guna2Button();
            guna2Button10 = new Guna.UI2.WinForms.Guna2Button();
            guna2Button9 = new Guna.UI2.WinForms.Guna2Button();
            guna2Button8 = new Guna.UI2.WinForms.Guna2Button();
            guna2Button7 = new Guna.UI2.WinForms.Guna2Button();
            guna2Button6 = new Guna.UI2.WinForms.Guna2Button();
            guna2Button5 = new Guna.UI2.WinForms.Guna2Button();
            guna2Button4 = new Guna.UI2.WinForms.Guna2Button();
            guna2Button3 = new Guna.UI2.WinForms.Guna2Button();
            guna2Button2 = new Guna.UI2.WinForms.Guna2Button();
            guna2Button1 = new Guna.UI2.WinForms.Guna2Button();
            guna2WinProgressIndicator1 = new Guna.UI2.WinForms.Guna2WinProgressIndicator();
            linkLabel1 = new LinkLabel();
            guna2GradientButton9 = new Guna.UI2.WinForms.Guna2GradientButton();
            guna2TextBox1 = new Guna.UI2.WinForms.Guna2TextBox();
            guna2GroupBox1 = new Guna.UI2.WinForms.Guna2GroupBox();
            guna2BorderlessForm1 = new Guna.UI2.WinForms.Guna2BorderlessForm(components);
            pictureBox1 = new PictureBox();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label2 = new Label();
            label10 = new Label();
            guna2Separator1 = new Guna.UI2.WinForms.Guna2Separator();
            label8 = new Label();
            pictureBox4 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
            guna2GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox4).BeginInit();
            SuspendLayout();
            // 
            // pictureBox3
            // 
            pictureBox3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pictureBox3.BackColor = Color.Transparent;
            pictureBox3.Cursor = Cursors.Hand;
            pictureBox3.Image = (Image)resources.GetObject("pictureBox3.Image");
            pictureBox3.Location = new Point(740, 11);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new Size(40, 40);
            pictureBox3.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox3.TabIndex = 1816;
            pictureBox3.TabStop = false;
            pictureBox3.Click += pictureBox3_Click;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Inter", 11.25F);
            label1.ForeColor = Color.Black;
            label1.Location = new Point(127, 63);
            label1.Name = "label1";
            label1.Size = new Size(113, 22);
            label1.TabIndex = 1815;
            label1.Text = "On this Mobile";
            label1.TextAlign = ContentAlignment.TopCenter;
            // 
            // guna2Button12
            // 
            guna2Button12.BorderColor = Color.FromArgb(225, 29, 72);
            guna2Button12.BorderRadius = 10;
            guna2Button12.BorderThickness = 1;
            guna2Button12.Cursor = Cursors.Hand;
            guna2Button12.DisabledState.BorderColor = Color.DarkGray;
            guna2Button12.DisabledState.CustomBorderColor = Color.DarkGray;
            guna2Button12.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            guna2Button12.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            guna2Button12.FillColor = Color.FromArgb(225, 29, 72);
            guna2Button12.Font = new Font("Segoe UI", 18F, FontStyle.Regular, GraphicsUnit.Point);
            guna2Button12.ForeColor = Color.White;
            guna2Button12.Image = (Image)resources.GetObject("guna2Button12.Image");
            guna2Button12.ImageSize = new Size(25, 25);
            guna2Button12.Location = new Point(552, 269);
            guna2Button12.Name = "guna2Button12";
            guna2Button12.Size = new Size(75, 60);
            guna2Button12.TabIndex = 1807;
            guna2Button12.MouseDown += guna2Button12_MouseDown;
            // 
            // guna2Button11
            // 
            guna2Button11.BorderColor = Color.FromArgb(15, 23, 42);
            guna2Button11.BorderRadius = 10;
            guna2Button11.BorderThickness = 1;
            guna2Button11.Cursor = Cursors.Hand;
            guna2Button11.DisabledState.BorderColor = Color.DarkGray;
            guna2Button11.DisabledState.CustomBorderColor = Color.DarkGray;
            guna2Button11.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            guna2Button11.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            guna2Button11.FillColor = Color.White;
            guna2Button11.Font = new Font("Inter SemiBold", 18F, FontStyle.Bold);
            guna2Button11.ForeColor = Color.FromArgb(15, 23, 42);
            guna2Button11.Location = new Point(471, 269);
            guna2Button11.Name = "guna2Button11";
            guna2Button11.Size = new Size(75, 60);
            guna2Button11.TabIndex = 1806;
            guna2Button11.Text = "0";
            guna2Button11.MouseDown += guna2Button1_MouseDown;
            // 
            // guna2Button10
            // 
            guna2Button10.BorderColor = Color.FromArgb(15, 23, 42);
            guna2Button10.BorderRadius = 10;
            guna2Button10.BorderThickness = 1;
            guna2Button10.Cursor = Cursors.Hand;
            guna2Button10.DisabledState.BorderColor = Color.DarkGray;
            guna2Button10.DisabledState.CustomBorderColor = Color.DarkGray;
            guna2Button10.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            guna2Button10.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            guna2Button10.FillColor = Color.White;
            guna2Button10.Font = new Font("Segoe UI", 18F, FontStyle.Regular, GraphicsUnit.Point);
            guna2Button10.ForeColor = Color.FromArgb(15, 23, 42);
            guna2Button10.Image = (Image)resources.GetObject("guna2Button10.Image");
            guna2Button10.ImageSize = new Size(30, 30);
            guna2Button10.Location = new Point(390, 269);
            guna2Button10.Name = "guna2Button10";
            guna2Button10.Size = new Size(75, 60);
            guna2Button10.TabIndex = 1805;
            guna2Button10.MouseDown += guna2Button10_MouseDown;
            // 
            // guna2Button9
            // 
            guna2Button9.BorderColor = Color.FromArgb(15, 23, 42);
            guna2Button9.BorderRadius = 10;
            guna2Button9.BorderThickness = 1;
            guna2Button9.Cursor = Cursors.Hand;
            guna2Button9.DisabledState.BorderColor = Color.DarkGray;
            guna2Button9.DisabledState.CustomBorderColor = Color.DarkGray;
            guna2Button9.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            guna2Button9.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            guna2Button9.FillColor = Color.White;
            guna2Button9.Font = new Font("Inter SemiBold", 18F, FontStyle.Bold);
            guna2Button9.ForeColor = Color.FromArgb(15, 23, 42);
            guna2Button9.Location = new Point(552, 203);
            guna2Button9.Name = "guna2Button9";
            guna2Button9.Size = new Size(75, 60);
            guna2Button9.TabIndex = 1804;
            guna2Button9.Text = "9";
            guna2Button9.MouseDown += guna2Button1_MouseDown;
            // 
            // guna2Button8
            // 
            guna2Button8.BorderColor = Color.FromArgb(15, 23, 42);
            guna2Button8.BorderRadius = 10;
            guna2Button8.BorderThickness = 1;
            guna2Button8.Cursor = Cursors.Hand;
            guna2Button8.DisabledState.BorderColor = Color.DarkGray;
            guna2Button8.DisabledState.CustomBorderColor = Color.DarkGray;
            guna2Button8.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            guna2Button8.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            guna2Button8.FillColor = Color.White;
            guna2Button8.Font = new Font("Inter SemiBold", 18F, FontStyle.Bold);
            guna2Button8.ForeColor = Color.FromArgb(15, 23, 42);
            guna2Button8.Location = new Point(471, 203);
            guna2Button8.Name = "guna2Button8";
            guna2Button8.Size = new Size(75, 60);
            guna2Button8.TabIndex = 1803;
            guna2Button8.Text = "8";
            guna2Button8.MouseDown += guna2Button1_MouseDown;
            // 
            // guna2Button7
            // 
            guna2Button7.BorderColor = Color.FromArgb(15, 23, 42);
            guna2Button7.BorderRadius = 10;
            guna2Button7.BorderThickness = 1;
            guna2Button7.Cursor = Cursors.Hand;
            guna2Button7.DisabledState.BorderColor = Color.DarkGray;
            guna2Button7.DisabledState.CustomBorderColor = Color.DarkGray;
            guna2Button7.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            guna2Button7.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            guna2Button7.FillColor = Color.White;
            guna2Button7.Font = new Font("Inter SemiBold", 18F, FontStyle.Bold);
            guna2Button7.ForeColor = Color.FromArgb(15, 23, 42);
            guna2Button7.Location = new Point(390, 203);
            guna2Button7.Name = "guna2Button7";
            guna2Button7.Size = new Size(75, 60);
            guna2Button7.TabIndex = 1802;
            guna2Button7.Text = "7";
            guna2Button7.MouseDown += guna2Button1_MouseDown;
            // 
            // guna2Button6
            // 
            guna2Button6.BorderColor = Color.FromArgb(15, 23, 42);
            guna2Button6.BorderRadius = 10;
            guna2Button6.BorderThickness = 1;
            guna2Button6.Cursor = Cursors.Hand;
            guna2Button6.DisabledState.BorderColor = Color.DarkGray;
            guna2Button6.DisabledState.CustomBorderColor = Color.DarkGray;
            guna2Button6.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            guna2Button6.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            guna2Button6.FillColor = Color.White;
            guna2Button6.Font = new Font("Inter SemiBold", 18F, FontStyle.Bold);
            guna2Button6.ForeColor = Color.FromArgb(15, 23, 42);
            guna2Button6.Location = new Point(552, 137);
            guna2Button6.Name = "guna2Button6";
            guna2Button6.Size = new Size(75, 60);
            guna2Button6.TabIndex = 1801;
            guna2Button6.Text = "6";
            guna2Button6.MouseDown += guna2Button1_MouseDown;
            // 
            // guna2Button5
            // 
            guna2Button5.BorderColor = Color.FromArgb(15, 23, 42);
            guna2Button5.BorderRadius = 10;
            guna2Button5.BorderThickness = 1;
            guna2Button5.Cursor = Cursors.Hand;
            guna2Button5.DisabledState.BorderColor = Color.DarkGray;
            guna2Button5.DisabledState.CustomBorderColor = Color.DarkGray;
            guna2Button5.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            guna2Button5.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            guna2Button5.FillColor = Color.White;
            guna2Button5.Font = new Font("Inter SemiBold", 18F, FontStyle.Bold);
            guna2Button5.ForeColor = Color.FromArgb(15, 23, 42);
            guna2Button5.Location = new Point(471, 137);
            guna2Button5.Name = "guna2Button5";
            guna2Button5.Size = new Size(75, 60);
            guna2Button5.TabIndex = 1800;
            guna2Button5.Text = "5";
            guna2Button5.MouseDown += guna2Button1_MouseDown;
            // 
            // guna2Button4
            // 
            guna2Button4.BorderColor = Color.FromArgb(15, 23, 42);
            guna2Button4.BorderRadius = 10;
            guna2Button4.BorderThickness = 1;
            guna2Button4.Cursor = Cursors.Hand;
            guna2Button4.DisabledState.BorderColor = Color.DarkGray;
            guna2Button4.DisabledState.CustomBorderColor = Color.DarkGray;
            guna2Button4.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            guna2Button4.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            guna2Button4.FillColor = Color.White;
            guna2Button4.Font = new Font("Inter SemiBold", 18F, FontStyle.Bold);
            guna2Button4.ForeColor = Color.FromArgb(15, 23, 42);
            guna2Button4.Location = new Point(390, 137);
            guna2Button4.Name = "guna2Button4";
            guna2Button4.Size = new Size(75, 60);
            guna2Button4.TabIndex = 1799;
            guna2Button4.Text = "4";
            guna2Button4.MouseDown += guna2Button1_MouseDown;
            // 
            // guna2Button3
            // 
            guna2Button3.BorderColor = Color.FromArgb(15, 23, 42);
            guna2Button3.BorderRadius = 10;
            guna2Button3.BorderThickness = 1;
            guna2Button3.Cursor = Cursors.Hand;
            guna2Button3.DisabledState.BorderColor = Color.DarkGray;
            guna2Button3.DisabledState.CustomBorderColor = Color.DarkGray;
            guna2Button3.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            guna2Button3.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            guna2Button3.FillColor = Color.White;
            guna2Button3.Font = new Font("Inter SemiBold", 18F, FontStyle.Bold);
            guna2Button3.ForeColor = Color.FromArgb(15, 23, 42);
            guna2Button3.Location = new Point(552, 71);
            guna2Button3.Name = "guna2Button3";
            guna2Button3.Size = new Size(75, 60);
            guna2Button3.TabIndex = 1798;
            guna2Button3.Text = "3";
            guna2Button3.MouseDown += guna2Button1_MouseDown;
            // 
            // guna2Button2
            // 
            guna2Button2.BorderColor = Color.FromArgb(15, 23, 42);
            guna2Button2.BorderRadius = 10;
            guna2Button2.BorderThickness = 1;
            guna2Button2.Cursor = Cursors.Hand;
            guna2Button2.DisabledState.BorderColor = Color.DarkGray;
            guna2Button2.DisabledState.CustomBorderColor = Color.DarkGray;
            guna2Button2.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            guna2Button2.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            guna2Button2.FillColor = Color.White;
            guna2Button2.Font = new Font("Inter SemiBold", 18F, FontStyle.Bold);
            guna2Button2.ForeColor = Color.FromArgb(15, 23, 42);
            guna2Button2.Location = new Point(471, 71);
            guna2Button2.Name = "guna2Button2";
            guna2Button2.Size = new Size(75, 60);
            guna2Button2.TabIndex = 1797;
            guna2Button2.Text = "2";
            guna2Button2.MouseDown += guna2Button1_MouseDown;
            // 
            // guna2Button1
            // 
            guna2Button1.BorderColor = Color.FromArgb(15, 23, 42);
            guna2Button1.BorderRadius = 10;
            guna2Button1.BorderThickness = 1;
            guna2Button1.Cursor = Cursors.Hand;
            guna2Button1.DisabledState.BorderColor = Color.DarkGray;
            guna2Button1.DisabledState.CustomBorderColor = Color.DarkGray;
            guna2Button1.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            guna2Button1.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            guna2Button1.FillColor = Color.White;
            guna2Button1.Font = new Font("Inter SemiBold", 18F, FontStyle.Bold);
            guna2Button1.ForeColor = Color.FromArgb(15, 23, 42);
            guna2Button1.Location = new Point(390, 71);
            guna2Button1.Name = "guna2Button1";
            guna2Button1.Size = new Size(75, 60);
            guna2Button1.TabIndex = 1796;
            guna2Button1.Text = "1";
            guna2Button1.MouseDown += guna2Button1_MouseDown;
            // 
            // guna2WinProgressIndicator1
            // 
            guna2WinProgressIndicator1.AutoStart = true;
            guna2WinProgressIndicator1.BackColor = Color.Transparent;
            guna2WinProgressIndicator1.Location = new Point(154, 118);
            guna2WinProgressIndicator1.Name = "guna2WinProgressIndicator1";
            guna2WinProgressIndicator1.ProgressColor = Color.FromArgb(225, 29, 72);
            guna2WinProgressIndicator1.Size = new Size(102, 101);
            guna2WinProgressIndicator1.TabIndex = 1795;
            guna2WinProgressIndicator1.UseTransparentBackground = true;
            guna2WinProgressIndicator1.Visible = false;
            // 
            // linkLabel1
            // 
            linkLabel1.AutoSize = true;
            linkLabel1.Enabled = false;
            linkLabel1.Font = new Font("Inter SemiBold", 11.25F, FontStyle.Bold);
            linkLabel1.LinkColor = Color.FromArgb(225, 29, 72);
            linkLabel1.Location = new Point(215, 307);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new Size(100, 22);
            linkLabel1.TabIndex = 78;
            linkLabel1.TabStop = true;
            linkLabel1.Text = "Resend OTP";
            linkLabel1.LinkClicked += linkLabel1_LinkClicked;
            // 
            // guna2GradientButton9
            // 
            guna2GradientButton9.BackColor = Color.Transparent;
            guna2GradientButton9.BorderRadius = 3;
            guna2GradientButton9.Cursor = Cursors.Hand;
            guna2GradientButton9.DisabledState.BorderColor = Color.DarkGray;
            guna2GradientButton9.DisabledState.CustomBorderColor = Color.DarkGray;
            guna2GradientButton9.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            guna2GradientButton9.DisabledState.FillColor2 = Color.FromArgb(169, 169, 169);
            guna2GradientButton9.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            guna2GradientButton9.Enabled = false;
            guna2GradientButton9.FillColor = Color.FromArgb(225, 29, 72);
            guna2GradientButton9.FillColor2 = Color.FromArgb(225, 29, 72);
            guna2GradientButton9.Font = new Font("Inter Medium", 14.25F, FontStyle.Bold);
            guna2GradientButton9.ForeColor = Color.White;
            guna2GradientButton9.Location = new Point(72, 249);
            guna2GradientButton9.Name = "guna2GradientButton9";
            guna2GradientButton9.ShadowDecoration.Enabled = true;
            guna2GradientButton9.ShadowDecoration.Shadow = new Padding(0, 0, 5, 5);
            guna2GradientButton9.Size = new Size(244, 41);
            guna2GradientButton9.TabIndex = 1;
            guna2GradientButton9.Text = "Verify OTP";
            guna2GradientButton9.Click += guna2GradientButton9_Click;
            // 
            // guna2TextBox1
            // 
            guna2TextBox1.BorderColor = Color.FromArgb(225, 29, 72);
            guna2TextBox1.BorderRadius = 5;
            guna2TextBox1.Cursor = Cursors.IBeam;
            guna2TextBox1.DefaultText = "";
            guna2TextBox1.DisabledState.BorderColor = Color.FromArgb(208, 208, 208);
            guna2TextBox1.DisabledState.FillColor = Color.FromArgb(226, 226, 226);
            guna2TextBox1.DisabledState.ForeColor = Color.FromArgb(138, 138, 138);
            guna2TextBox1.DisabledState.PlaceholderForeColor = Color.FromArgb(138, 138, 138);
            guna2TextBox1.FocusedState.BorderColor = Color.FromArgb(94, 148, 255);
            guna2TextBox1.Font = new Font("Inter", 9.75F);
            guna2TextBox1.ForeColor = Color.Black;
            guna2TextBox1.HoverState.BorderColor = Color.FromArgb(225, 29, 72);
            guna2TextBox1.IconLeft = (Image)resources.GetObject("guna2TextBox1.IconLeft");
            guna2TextBox1.Location = new Point(71, 178);
            guna2TextBox1.Margin = new Padding(4, 4, 4, 4);
            guna2TextBox1.MaxLength = 6;
            guna2TextBox1.Name = "guna2TextBox1";
            guna2TextBox1.PasswordChar = '\0';
            guna2TextBox1.PlaceholderForeColor = Color.FromArgb(15, 23, 42);
            guna2TextBox1.PlaceholderText = "Enter OTP";
            guna2TextBox1.SelectedText = "";
            guna2TextBox1.Size = new Size(244, 43);
            guna2TextBox1.TabIndex = 0;
            // 
            // guna2GroupBox1
            // 
            guna2GroupBox1.BackColor = Color.Transparent;
            guna2GroupBox1.BorderRadius = 10;
            guna2GroupBox1.Controls.Add(guna2WinProgressIndicator1);
            guna2GroupBox1.Controls.Add(label10);
            guna2GroupBox1.Controls.Add(guna2Separator1);
            guna2GroupBox1.Controls.Add(label8);
            guna2GroupBox1.Controls.Add(pictureBox4);
            guna2GroupBox1.Controls.Add(label5);
            guna2GroupBox1.Controls.Add(label2);
            guna2GroupBox1.Controls.Add(pictureBox1);
            guna2GroupBox1.Controls.Add(label3);
            guna2GroupBox1.Controls.Add(label4);
            guna2GroupBox1.Controls.Add(label1);
            guna2GroupBox1.Controls.Add(guna2Button12);
            guna2GroupBox1.Controls.Add(guna2Button11);
            guna2GroupBox1.Controls.Add(guna2Button10);
            guna2GroupBox1.Controls.Add(guna2Button9);
            guna2GroupBox1.Controls.Add(guna2Button8);
            guna2GroupBox1.Controls.Add(guna2Button7);
            guna2GroupBox1.Controls.Add(guna2Button6);
            guna2GroupBox1.Controls.Add(guna2Button5);
            guna2GroupBox1.Controls.Add(guna2Button4);
            guna2GroupBox1.Controls.Add(guna2Button3);
            guna2GroupBox1.Controls.Add(guna2Button2);
            guna2GroupBox1.Controls.Add(guna2Button1);
            guna2GroupBox1.Controls.Add(linkLabel1);
            guna2GroupBox1.Controls.Add(guna2GradientButton9);
            guna2GroupBox1.Controls.Add(guna2TextBox1);
            guna2GroupBox1.CustomBorderColor = Color.Transparent;
            guna2GroupBox1.Font = new Font("Segoe UI", 9F);
            guna2GroupBox1.ForeColor = Color.Black;
            guna2GroupBox1.Location = new Point(40, 79);
            guna2GroupBox1.Name = "guna2GroupBox1";
            guna2GroupBox1.Size = new Size(708, 409);
            guna2GroupBox1.TabIndex = 1815;
            // 
            // guna2BorderlessForm1
            // 
            guna2BorderlessForm1.AnimationType = Guna.UI2.WinForms.Guna2BorderlessForm.AnimateWindowType.AW_BLEND;
            guna2BorderlessForm1.BorderRadius = 15;
            guna2BorderlessForm1.ContainerControl = this;
            guna2BorderlessForm1.DockIndicatorTransparencyValue = 0.6D;
            guna2BorderlessForm1.TransparentWhileDrag = true;
            // 
            // pictureBox1
            // 
            pictureBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(71, 15);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(50, 50);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 1840;
            pictureBox1.TabStop = false;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Century Gothic", 12F, FontStyle.Bold, GraphicsUnit.Point);
            label3.ForeColor = Color.Black;
            label3.Location = new Point(127, 17);
            label3.Name = "label3";
            label3.Size = new Size(109, 19);
            label3.TabIndex = 1839;
            label3.Text = "Fenrarex POS";
            // 
            // label4
            // 
            label4.BackColor = Color.Transparent;
            label4.Font = new Font("Inter", 11.25F);
            label4.ForeColor = Color.FromArgb(225, 29, 72);
            label4.Location = new Point(126, 39);
            label4.Name = "label4";
            label4.Size = new Size(324, 29);
            label4.TabIndex = 1838;
            label4.Text = "OTP receive via a voice call.";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Inter SemiBold", 14.25F, FontStyle.Bold);
            label5.ForeColor = Color.Black;
            label5.Location = new Point(67, 123);
            label5.Name = "label5";
            label5.Size = new Size(148, 27);
            label5.TabIndex = 1849;
            label5.Text = "Welcome Back";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Inter", 9.75F);
            label2.ForeColor = Color.Black;
            label2.Location = new Point(69, 150);
            label2.Name = "label2";
            label2.Size = new Size(225, 18);
            label2.TabIndex = 1848;
            label2.Text = "Enter your 4-digit OTP to continue.";
            label2.TextAlign = ContentAlignment.TopCenter;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new Font("Inter", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            label10.ForeColor = Color.Black;
            label10.Location = new Point(461, 380);
            label10.Name = "label10";
            label10.Size = new Size(223, 18);
            label10.TabIndex = 1855;
            label10.Text = "Fenrarex - The Face of Technology";
            // 
            // guna2Separator1
            // 
            guna2Separator1.Location = new Point(0, 362);
            guna2Separator1.Name = "guna2Separator1";
            guna2Separator1.Size = new Size(708, 10);
            guna2Separator1.TabIndex = 1854;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new Font("Inter", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            label8.ForeColor = Color.Black;
            label8.Location = new Point(48, 380);
            label8.Name = "label8";
            label8.Size = new Size(148, 18);
            label8.TabIndex = 1853;
            label8.Text = "Help: +91 5550100200";
            // 
            // pictureBox4
            // 
            pictureBox4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            pictureBox4.Image = (Image)resources.GetObject("pictureBox4.Image");
            pictureBox4.Location = new Point(22, 378);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new Size(20, 20);
            pictureBox4.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox4.TabIndex = 1852;
            pictureBox4.TabStop = false;
            // 
            // Form161
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(793, 534);
            Controls.Add(pictureBox3);
            Controls.Add(guna2GroupBox1);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "Form161";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Fenrarex";
            Load += Form161_Load;
            KeyDown += Form161_KeyDown;
            ((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
            guna2GroupBox1.ResumeLayout(false);
            guna2GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox4).EndInit();
            ResumeLayout(false);
        }
        #endregion
        private PictureBox pictureBox3;
        private Label label1;
        private Guna.UI2.WinForms.Guna2Button guna2Button12;
        private Guna.UI2.WinForms.Guna2Button guna2Button11;
        private Guna.UI2.WinForms.Guna2Button guna2Button10;
        private Guna.UI2.WinForms.Guna2Button guna2Button9;
        private Guna.UI2.WinForms.Guna2Button guna2Button8;
        private Guna.UI2.WinForms.Guna2Button guna2Button7;
        private Guna.UI2.WinForms.Guna2Button guna2Button6;
        private Guna.UI2.WinForms.Guna2Button guna2Button5;
        private Guna.UI2.WinForms.Guna2Button guna2Button4;
        private Guna.UI2.WinForms.Guna2Button guna2Button3;
        private Guna.UI2.WinForms.Guna2Button guna2Button2;
        private Guna.UI2.WinForms.Guna2Button guna2Button1;
        private Guna.UI2.WinForms.Guna2WinProgressIndicator guna2WinProgressIndicator1;
        private LinkLabel linkLabel1;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton9;
        private Guna.UI2.WinForms.Guna2TextBox guna2TextBox1;
        private Guna.UI2.WinForms.Guna2GroupBox guna2GroupBox1;
        private Guna.UI2.WinForms.Guna2BorderlessForm guna2BorderlessForm1;
        private PictureBox pictureBox1;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label2;
        private Label label10;
        private Guna.UI2.WinForms.Guna2Separator guna2Separator1;
        private Label label8;
        private PictureBox pictureBox4;
    }
}
