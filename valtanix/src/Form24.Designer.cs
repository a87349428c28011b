namespace valtanix
{
    partial class Form24
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form24));
            label4 = new System.Windows.Forms.Label();
            guna2BorderlessForm1 = new Guna.UI2.WinForms.Guna2BorderlessForm(components);
            pictureBox1 = new System.Windows.Forms.PictureBox();
            guna2GroupBox1 = new Guna.UI2.WinForms.Guna2GroupBox();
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
            guna2GradientButton1 = new Guna.UI2.WinForms.Guna2GradientButton();
            guna2TextBox2 = new Guna.UI2.WinForms.Guna2TextBox();
            label7 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            pictureBox2 = new System.Windows.Forms.PictureBox();
            pictureBox3 = new System.Windows.Forms.PictureBox();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            guna2Separator1 = new Guna.UI2.WinForms.Guna2Separator();
            label8 = new System.Windows.Forms.Label();
            pictureBox4 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            guna2GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox4).BeginInit();
            SuspendLayout();
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.ForeColor = System.Drawing.Color.White;
            label4.Location = new System.Drawing.Point(325, 40);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(13, 13);
            label4.TabIndex = 42;
            label4.Text = "0";
            label4.Visible = false;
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
            pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            pictureBox1.BackColor = System.Drawing.Color.Transparent;
            pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            pictureBox1.Image = (System.Drawing.Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new System.Drawing.Point(927, 12);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(40, 40);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 154;
            pictureBox1.TabStop = false;
            pictureBox1.Click += pictureBox1_Click;
            // 
            // guna2GroupBox1
            // 
            guna2GroupBox1.BackColor = System.Drawing.Color.Transparent;
            guna2GroupBox1.BorderRadius = 10;
            guna2GroupBox1.Controls.Add(label10);
            guna2GroupBox1.Controls.Add(guna2Separator1);
            guna2GroupBox1.Controls.Add(label8);
            guna2GroupBox1.Controls.Add(pictureBox4);
            guna2GroupBox1.Controls.Add(label9);
            guna2GroupBox1.Controls.Add(label6);
            guna2GroupBox1.Controls.Add(label5);
            guna2GroupBox1.Controls.Add(pictureBox3);
            guna2GroupBox1.Controls.Add(label1);
            guna2GroupBox1.Controls.Add(label2);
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
            guna2GroupBox1.Controls.Add(guna2GradientButton1);
            guna2GroupBox1.Controls.Add(guna2TextBox2);
            guna2GroupBox1.CustomBorderColor = System.Drawing.Color.Transparent;
            guna2GroupBox1.Font = new System.Drawing.Font("Segoe UI", 9F);
            guna2GroupBox1.ForeColor = System.Drawing.Color.Black;
            guna2GroupBox1.Location = new System.Drawing.Point(135, 122);
            guna2GroupBox1.Name = "guna2GroupBox1";
            guna2GroupBox1.Size = new System.Drawing.Size(708, 409);
            guna2GroupBox1.TabIndex = 155;
            // 
            // guna2Button12
            // 
            guna2Button12.BorderColor = System.Drawing.Color.FromArgb(225, 29, 72);
            guna2Button12.BorderRadius = 10;
            guna2Button12.BorderThickness = 1;
            guna2Button12.Cursor = System.Windows.Forms.Cursors.Hand;
            guna2Button12.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            guna2Button12.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            guna2Button12.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            guna2Button12.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            guna2Button12.FillColor = System.Drawing.Color.FromArgb(225, 29, 72);
            guna2Button12.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            guna2Button12.ForeColor = System.Drawing.Color.White;
            guna2Button12.Image = (System.Drawing.Image)resources.GetObject("guna2Button12.Image");
            guna2Button12.ImageSize = new System.Drawing.Size(25, 25);
            guna2Button12.Location = new System.Drawing.Point(552, 269);
            guna2Button12.Name = "guna2Button12";
            guna2Button12.Size = new System.Drawing.Size(75, 60);
            guna2Button12.TabIndex = 89;
            guna2Button12.MouseDown += guna2Button12_MouseDown;
            // 
            // guna2Button11
            // 
            guna2Button11.BorderColor = System.Drawing.Color.DimGray;
            guna2Button11.BorderRadius = 10;
            guna2Button11.BorderThickness = 1;
            guna2Button11.Cursor = System.Windows.Forms.Cursors.Hand;
            guna2Button11.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            guna2Button11.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            guna2Button11.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            guna2Button11.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            guna2Button11.FillColor = System.Drawing.Color.White;
            guna2Button11.Font = new System.Drawing.Font("Inter SemiBold", 18F, System.Drawing.FontStyle.Bold);
            guna2Button11.ForeColor = System.Drawing.Color.FromArgb(15, 23, 42);
            guna2Button11.Location = new System.Drawing.Point(471, 269);
            guna2Button11.Name = "guna2Button11";
            guna2Button11.Size = new System.Drawing.Size(75, 60);
            guna2Button11.TabIndex = 88;
            guna2Button11.Text = "0";
            guna2Button11.MouseDown += guna2Button1_MouseDown;
            // 
            // guna2Button10
            // 
            guna2Button10.BorderColor = System.Drawing.Color.DimGray;
            guna2Button10.BorderRadius = 10;
            guna2Button10.BorderThickness = 1;
            guna2Button10.Cursor = System.Windows.Forms.Cursors.Hand;
            guna2Button10.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            guna2Button10.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            guna2Button10.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            guna2Button10.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            guna2Button10.FillColor = System.Drawing.Color.White;
            guna2Button10.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            guna2Button10.ForeColor = System.Drawing.Color.FromArgb(15, 23, 42);
            guna2Button10.Image = (System.Drawing.Image)resources.GetObject("guna2Button10.Image");
            guna2Button10.ImageSize = new System.Drawing.Size(30, 30);
            guna2Button10.Location = new System.Drawing.Point(390, 269);
            guna2Button10.Name = "guna2Button10";
            guna2Button10.Size = new System.Drawing.Size(75, 60);
            guna2Button10.TabIndex = 87;
            guna2Button10.MouseDown += guna2Button10_MouseDown;
            // 
            // guna2Button9
            // 
            guna2Button9.BorderColor = System.Drawing.Color.DimGray;
            guna2Button9.BorderRadius = 10;
            guna2Button9.BorderThickness = 1;
            guna2Button9.Cursor = System.Windows.Forms.Cursors.Hand;
            guna2Button9.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            guna2Button9.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            guna2Button9.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            guna2Button9.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            guna2Button9.FillColor = System.Drawing.Color.White;
            guna2Button9.Font = new System.Drawing.Font("Inter SemiBold", 18F, System.Drawing.FontStyle.Bold);
            guna2Button9.ForeColor = System.Drawing.Color.FromArgb(15, 23, 42);
            guna2Button9.Location = new System.Drawing.Point(552, 203);
            guna2Button9.Name = "guna2Button9";
            guna2Button9.Size = new System.Drawing.Size(75, 60);
            guna2Button9.TabIndex = 86;
            guna2Button9.Text = "9";
            guna2Button9.MouseDown += guna2Button1_MouseDown;
            // 
            // guna2Button8
            // 
            guna2Button8.BorderColor = System.Drawing.Color.DimGray;
            guna2Button8.BorderRadius = 10;
            guna2Button8.BorderThickness = 1;
            guna2Button8.Cursor = System.Windows.Forms.Cursors.Hand;
            guna2Button8.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            guna2Button8.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            guna2Button8.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            guna2Button8.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            guna2Button8.FillColor = System.Drawing.Color.White;
            guna2Button8.Font = new System.Drawing.Font("Inter SemiBold", 18F, System.Drawing.FontStyle.Bold);
            guna2Button8.ForeColor = System.Drawing.Color.FromArgb(15, 23, 42);
            guna2Button8.Location = new System.Drawing.Point(471, 203);
            guna2Button8.Name = "guna2Button8";
            guna2Button8.Size = new System.Drawing.Size(75, 60);
            guna2Button8.TabIndex = 85;
            guna2Button8.Text = "8";
            guna2Button8.MouseDown += guna2Button1_MouseDown;
            // 
            // guna2Button7
            // 
            guna2Button7.BorderColor = System.Drawing.Color.DimGray;
            guna2Button7.BorderRadius = 10;
            guna2Button7.BorderThickness = 1;
            guna2Button7.Cursor = System.Windows.Forms.Cursors.Hand;
            guna2Button7.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            guna2Button7.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            guna2Button7.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            guna2Button7.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            guna2Button7.FillColor = System.Drawing.Color.White;
            guna2Button7.Font = new System.Drawing.Font("Inter SemiBold", 18F, System.Drawing.FontStyle.Bold);
            guna2Button7.ForeColor = System.Drawing.Color.FromArgb(15, 23, 42);
            guna2Button7.Location = new System.Drawing.Point(390, 203);
            guna2Button7.Name = "guna2Button7";
            guna2Button7.Size = new System.Drawing.Size(75, 60);
            guna2Button7.TabIndex = 84;
            guna2Button7.Text = "7";
            guna2Button7.MouseDown += guna2Button1_MouseDown;
            // 
            // guna2Button6
            // 
            guna2Button6.BorderColor = System.Drawing.Color.DimGray;
            guna2Button6.BorderRadius = 10;
            guna2Button6.BorderThickness = 1;
            guna2Button6.Cursor = System.Windows.Forms.Cursors.Hand;
            guna2Button6.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            guna2Button6.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            guna2Button6.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            guna2Button6.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            guna2Button6.FillColor = System.Drawing.Color.White;
            guna2Button6.Font = new System.Drawing.Font("Inter SemiBold", 18F, System.Drawing.FontStyle.Bold);
            guna2Button6.ForeColor = System.Drawing.Color.FromArgb(15, 23, 42);
            guna2Button6.Location = new System.Drawing.Point(552, 137);
            guna2Button6.Name = "guna2Button6";
            guna2Button6.Size = new System.Drawing.Size(75, 60);
            guna2Button6.TabIndex = 83;
            guna2Button6.Text = "6";
            guna2Button6.MouseDown += guna2Button1_MouseDown;
            // 
            // guna2Button5
            // 
            guna2Button5.BorderColor = System.Drawing.Color.DimGray;
            guna2Button5.BorderRadius = 10;
            guna2Button5.BorderThickness = 1;
            guna2Button5.Cursor = System.Windows.Forms.Cursors.Hand;
            guna2Button5.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            guna2Button5.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            guna2Button5.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            guna2Button5.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            guna2Button5.FillColor = System.Drawing.Color.White;
            guna2Button5.Font = new System.Drawing.Font("Inter SemiBold", 18F, System.Drawing.FontStyle.Bold);
            guna2Button5.ForeColor = System.Drawing.Color.FromArgb(15, 23, 42);
            guna2Button5.Location = new System.Drawing.Point(471, 137);
            guna2Button5.Name = "guna2Button5";
            guna2Button5.Size = new System.Drawing.Size(75, 60);
            guna2Button5.TabIndex = 82;
            guna2Button5.Text = "5";
            guna2Button5.MouseDown += guna2Button1_MouseDown;
            // 
            // guna2Button4
            // 
            guna2Button4.BorderColor = System.Drawing.Color.DimGray;
            guna2Button4.BorderRadius = 10;
            guna2Button4.BorderThickness = 1;
            guna2Button4.Cursor = System.Windows.Forms.Cursors.Hand;
            guna2Button4.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            guna2Button4.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            guna2Button4.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            guna2Button4.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            guna2Button4.FillColor = System.Drawing.Color.White;
            guna2Button4.Font = new System.Drawing.Font("Inter SemiBold", 18F, System.Drawing.FontStyle.Bold);
            guna2Button4.ForeColor = System.Drawing.Color.FromArgb(15, 23, 42);
            guna2Button4.Location = new System.Drawing.Point(390, 137);
            guna2Button4.Name = "guna2Button4";
            guna2Button4.Size = new System.Drawing.Size(75, 60);
            guna2Button4.TabIndex = 81;
            guna2Button4.Text = "4";
            guna2Button4.MouseDown += guna2Button1_MouseDown;
            // 
            // guna2Button3
            // 
            guna2Button3.BorderColor = System.Drawing.Color.DimGray;
            guna2Button3.BorderRadius = 10;
            guna2Button3.BorderThickness = 1;
            guna2Button3.Cursor = System.Windows.Forms.Cursors.Hand;
            guna2Button3.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            guna2Button3.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            guna2Button3.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            guna2Button3.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            guna2Button3.FillColor = System.Drawing.Color.White;
            guna2Button3.Font = new System.Drawing.Font("Inter SemiBold", 18F, System.Drawing.FontStyle.Bold);
            guna2Button3.ForeColor = System.Drawing.Color.FromArgb(15, 23, 42);
            guna2Button3.Location = new System.Drawing.Point(552, 71);
            guna2Button3.Name = "guna2Button3";
            guna2Button3.Size = new System.Drawing.Size(75, 60);
            guna2Button3.TabIndex = 80;
            guna2Button3.Text = "3";
            guna2Button3.MouseDown += guna2Button1_MouseDown;
            // 
            // guna2Button2
            // 
            guna2Button2.BorderColor = System.Drawing.Color.DimGray;
            guna2Button2.BorderRadius = 10;
            guna2Button2.BorderThickness = 1;
            guna2Button2.Cursor = System.Windows.Forms.Cursors.Hand;
            guna2Button2.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            guna2Button2.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            guna2Button2.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            guna2Button2.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            guna2Button2.FillColor = System.Drawing.Color.White;
            guna2Button2.Font = new System.Drawing.Font("Inter SemiBold", 18F, System.Drawing.FontStyle.Bold);
            guna2Button2.ForeColor = System.Drawing.Color.FromArgb(15, 23, 42);
            guna2Button2.Location = new System.Drawing.Point(471, 71);
            guna2Button2.Name = "guna2Button2";
            guna2Button2.Size = new System.Drawing.Size(75, 60);
            guna2Button2.TabIndex = 79;
            guna2Button2.Text = "2";
            guna2Button2.MouseDown += guna2Button1_MouseDown;
            // 
            // guna2Button1
            // 
            guna2Button1.BorderColor = System.Drawing.Color.DimGray;
            guna2Button1.BorderRadius = 10;
            guna2Button1.BorderThickness = 1;
            guna2Button1.Cursor = System.Windows.Forms.Cursors.Hand;
            guna2Button1.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            guna2Button1.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            guna2Button1.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            guna2Button1.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            guna2Button1.FillColor = System.Drawing.Color.White;
            guna2Button1.Font = new System.Drawing.Font("Inter SemiBold", 18F, System.Drawing.FontStyle.Bold);
            guna2Button1.ForeColor = System.Drawing.Color.FromArgb(15, 23, 42);
            guna2Button1.Location = new System.Drawing.Point(390, 71);
            guna2Button1.Name = "guna2Button1";
            guna2Button1.Size = new System.Drawing.Size(75, 60);
            guna2Button1.TabIndex = 78;
            guna2Button1.Text = "1";
            guna2Button1.Click += guna2Button1_Click;
            guna2Button1.MouseDown += guna2Button1_MouseDown;
            // 
            // guna2GradientButton1
            // 
            guna2GradientButton1.BackColor = System.Drawing.Color.Transparent;
            guna2GradientButton1.BorderRadius = 3;
            guna2GradientButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            guna2GradientButton1.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            guna2GradientButton1.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            guna2GradientButton1.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            guna2GradientButton1.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
            guna2GradientButton1.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            guna2GradientButton1.FillColor = System.Drawing.Color.FromArgb(225, 29, 72);
            guna2GradientButton1.FillColor2 = System.Drawing.Color.FromArgb(225, 29, 72);
            guna2GradientButton1.Font = new System.Drawing.Font("Inter Medium", 14.25F, System.Drawing.FontStyle.Bold);
            guna2GradientButton1.ForeColor = System.Drawing.Color.White;
            guna2GradientButton1.Location = new System.Drawing.Point(72, 249);
            guna2GradientButton1.Name = "guna2GradientButton1";
            guna2GradientButton1.ShadowDecoration.Enabled = true;
            guna2GradientButton1.ShadowDecoration.Shadow = new System.Windows.Forms.Padding(0, 0, 5, 5);
            guna2GradientButton1.Size = new System.Drawing.Size(244, 41);
            guna2GradientButton1.TabIndex = 1;
            guna2GradientButton1.Text = "Login";
            guna2GradientButton1.Click += guna2GradientButton1_Click;
            // 
            // guna2TextBox2
            // 
            guna2TextBox2.BorderColor = System.Drawing.Color.FromArgb(225, 29, 72);
            guna2TextBox2.BorderRadius = 5;
            guna2TextBox2.Cursor = System.Windows.Forms.Cursors.IBeam;
            guna2TextBox2.DefaultText = "";
            guna2TextBox2.DisabledState.BorderColor = System.Drawing.Color.FromArgb(208, 208, 208);
            guna2TextBox2.DisabledState.FillColor = System.Drawing.Color.FromArgb(226, 226, 226);
            guna2TextBox2.DisabledState.ForeColor = System.Drawing.Color.FromArgb(138, 138, 138);
            guna2TextBox2.DisabledState.PlaceholderForeColor = System.Drawing.Color.FromArgb(138, 138, 138);
            guna2TextBox2.FocusedState.BorderColor = System.Drawing.Color.FromArgb(94, 148, 255);
            guna2TextBox2.Font = new System.Drawing.Font("Inter", 9.75F);
            guna2TextBox2.ForeColor = System.Drawing.Color.Black;
            guna2TextBox2.HoverState.BorderColor = System.Drawing.Color.FromArgb(225, 29, 72);
            guna2TextBox2.IconLeft = (System.Drawing.Image)resources.GetObject("guna2TextBox2.IconLeft");
            guna2TextBox2.Location = new System.Drawing.Point(71, 178);
            guna2TextBox2.Name = "guna2TextBox2";
            guna2TextBox2.PasswordChar = '●';
            guna2TextBox2.PlaceholderForeColor = System.Drawing.Color.FromArgb(15, 23, 42);
            guna2TextBox2.PlaceholderText = "Admin Password";
            guna2TextBox2.SelectedText = "";
            guna2TextBox2.Size = new System.Drawing.Size(244, 43);
            guna2TextBox2.TabIndex = 0;
            guna2TextBox2.KeyDown += guna2TextBox2_KeyDown;
            // 
            // label7
            // 
            label7.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Calibri", 12F);
            label7.ForeColor = System.Drawing.Color.Black;
            label7.Location = new System.Drawing.Point(67, 609);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(161, 19);
            label7.TabIndex = 1808;
            label7.Text = "The Face of Technology";
            // 
            // label3
            // 
            label3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Bold);
            label3.ForeColor = System.Drawing.Color.Black;
            label3.Location = new System.Drawing.Point(65, 585);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(93, 29);
            label3.TabIndex = 1807;
            label3.Text = "Fenrarex";
            // 
            // pictureBox2
            // 
            pictureBox2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            pictureBox2.Image = (System.Drawing.Image)resources.GetObject("pictureBox2.Image");
            pictureBox2.Location = new System.Drawing.Point(12, 578);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new System.Drawing.Size(50, 50);
            pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox2.TabIndex = 1809;
            pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            pictureBox3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            pictureBox3.Image = (System.Drawing.Image)resources.GetObject("pictureBox3.Image");
            pictureBox3.Location = new System.Drawing.Point(71, 15);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new System.Drawing.Size(50, 50);
            pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox3.TabIndex = 1833;
            pictureBox3.TabStop = false;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label1.ForeColor = System.Drawing.Color.Black;
            label1.Location = new System.Drawing.Point(127, 17);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(109, 19);
            label1.TabIndex = 1832;
            label1.Text = "Fenrarex POS";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Inter", 11.25F);
            label2.ForeColor = System.Drawing.Color.Black;
            label2.Location = new System.Drawing.Point(126, 39);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(98, 22);
            label2.TabIndex = 1831;
            label2.Text = "Admin Login";
            label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Inter", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label6.ForeColor = System.Drawing.Color.Black;
            label6.Location = new System.Drawing.Point(69, 150);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(215, 18);
            label6.TabIndex = 1835;
            label6.Text = "Enter your Admin PIN to continue";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Inter SemiBold", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label5.ForeColor = System.Drawing.Color.Black;
            label5.Location = new System.Drawing.Point(67, 123);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(218, 27);
            label5.TabIndex = 1834;
            label5.Text = "Welcome Back ADMIN";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("Inter", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label9.ForeColor = System.Drawing.Color.Black;
            label9.Location = new System.Drawing.Point(69, 300);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(280, 18);
            label9.TabIndex = 1836;
            label9.Text = "Forgot PIN? Ask the Admin (or) Call Support";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("Inter", 9.75F);
            label10.ForeColor = System.Drawing.Color.Black;
            label10.Location = new System.Drawing.Point(461, 380);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(223, 18);
            label10.TabIndex = 1840;
            label10.Text = "Fenrarex - The Face of Technology";
            // 
            // guna2Separator1
            // 
            guna2Separator1.Location = new System.Drawing.Point(0, 362);
            guna2Separator1.Name = "guna2Separator1";
            guna2Separator1.Size = new System.Drawing.Size(708, 10);
            guna2Separator1.TabIndex = 1839;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Inter", 9.75F);
            label8.ForeColor = System.Drawing.Color.Black;
            label8.Location = new System.Drawing.Point(48, 380);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(148, 18);
            label8.TabIndex = 1838;
            label8.Text = "Help: +1 555 0100";
            // 
            // pictureBox4
            // 
            pictureBox4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            pictureBox4.Image = (System.Drawing.Image)resources.GetObject("pictureBox4.Image");
            pictureBox4.Location = new System.Drawing.Point(22, 378);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new System.Drawing.Size(20, 20);
            pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox4.TabIndex = 1837;
            pictureBox4.TabStop = false;
            // 
            // Form24
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            ClientSize = new System.Drawing.Size(979, 640);
            Controls.Add(label7);
            Controls.Add(label3);
            Controls.Add(pictureBox2);
            Controls.Add(guna2GroupBox1);
            Controls.Add(pictureBox1);
            Controls.Add(label4);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "Form24";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Admin Login";
            Load += Form24_Load;
            KeyDown += Form24_KeyDown;
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            guna2GroupBox1.ResumeLayout(false);
            guna2GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox4).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label4;
        private Guna.UI2.WinForms.Guna2BorderlessForm guna2BorderlessForm1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Guna.UI2.WinForms.Guna2GroupBox guna2GroupBox1;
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
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton1;
        private Guna.UI2.WinForms.Guna2TextBox guna2TextBox2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private Guna.UI2.WinForms.Guna2Separator guna2Separator1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.PictureBox pictureBox4;
    }
}
