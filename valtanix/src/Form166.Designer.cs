namespace valtanix
{
    partial class Form166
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
            this.components = new System.ComponentModel.Container();

            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(Form166));

            this.guna2Separator1 = new Guna.UI2.WinForms.Guna2Separator();
            
            this.label24 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.guna2Button1 = new Guna.UI2.WinForms.Guna2Button();
            this.guna2GradientButton2 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();

            this.guna2CustomRadioButton5 = new Guna.UI2.WinForms.Guna2CustomRadioButton();
            this.guna2CustomRadioButton1 = new Guna.UI2.WinForms.Guna2CustomRadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.guna2BorderlessForm1 = new Guna.UI2.WinForms.Guna2BorderlessForm(this.components);

            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();

            this.guna2Separator1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.guna2Separator1.FillColor = System.Drawing.Color.FromArgb(15, 23, 42);
            this.guna2Separator1.Location = new System.Drawing.Point(3, 58);
            this.guna2Separator1.Name = "guna2Separator1";
            this.guna2Separator1.Size = new System.Drawing.Size(613, 10);
            this.guna2Separator1.TabIndex = 1841;

            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold);
            this.label24.ForeColor = System.Drawing.Color.FromArgb(15, 23, 42);
            this.label24.Location = new System.Drawing.Point(12, 22);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(154, 26);
            this.label24.TabIndex = 1840;
            this.label24.Text = "Digital QR Menu";
            

            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(15, 23, 42);
            this.label11.Location = new System.Drawing.Point(43, 82);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(218, 21);
            this.label11.TabIndex = 1844;
            this.label11.Text = "Print Non AC Table Menu QR";
            this.label11.Click += new System.EventHandler(this.label11_Click);


            this.guna2Button1.BorderRadius = 5;
            this.guna2Button1.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            this.guna2Button1.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            this.guna2Button1.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            this.guna2Button1.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            this.guna2Button1.FillColor = System.Drawing.Color.FromArgb(225, 29, 72);
            this.guna2Button1.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
            this.guna2Button1.ForeColor = System.Drawing.Color.White;
            this.guna2Button1.Image = ((System.Drawing.Image)(resources.GetObject("guna2Button1.Image")));
            this.guna2Button1.ImageSize = new System.Drawing.Size(30, 30);
            this.guna2Button1.Location = new System.Drawing.Point(302, 164);
            this.guna2Button1.Name = "guna2Button1";
            this.guna2Button1.Size = new System.Drawing.Size(116, 45);
            this.guna2Button1.TabIndex = 1895;
            this.guna2Button1.Text = "Print";
            this.guna2Button1.Click += new System.EventHandler(this.guna2Button1_Click);

            this.guna2GradientButton2.BorderRadius = 6;
            this.guna2GradientButton2.BorderThickness = 1;
            this.guna2GradientButton2.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            this.guna2GradientButton2.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            this.guna2GradientButton2.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            this.guna2GradientButton2.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(169, 169, 169);
            this.guna2GradientButton2.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            this.guna2GradientButton2.FillColor = System.Drawing.Color.FromArgb(15, 23, 42);
            this.guna2GradientButton2.FillColor2 = System.Drawing.Color.FromArgb(15, 23, 42);
            this.guna2GradientButton2.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
            this.guna2GradientButton2.ForeColor = System.Drawing.Color.White;
            this.guna2GradientButton2.ImageSize = new System.Drawing.Size(40, 40);
            this.guna2GradientButton2.Location = new System.Drawing.Point(172, 164);
            this.guna2GradientButton2.Name = "guna2GradientButton2";
            this.guna2GradientButton2.Size = new System.Drawing.Size(116, 45);
            this.guna2GradientButton2.TabIndex = 1894;
            this.guna2GradientButton2.Text = "Save PDF";
            this.guna2GradientButton2.Click += new System.EventHandler(this.guna2GradientButton2_Click);

            this.pictureBox2.Location = new System.Drawing.Point(146, 217);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(292, 307);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 1893;
            this.pictureBox2.TabStop = false;
          

            this.guna2CustomRadioButton5.Checked = true;
            this.guna2CustomRadioButton5.CheckedState.BorderColor = System.Drawing.Color.FromArgb(225, 29, 72);
            this.guna2CustomRadioButton5.CheckedState.BorderThickness = 0;
            this.guna2CustomRadioButton5.CheckedState.FillColor = System.Drawing.Color.FromArgb(225, 29, 72);
            this.guna2CustomRadioButton5.CheckedState.InnerColor = System.Drawing.Color.White;
            this.guna2CustomRadioButton5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.guna2CustomRadioButton5.Location = new System.Drawing.Point(17, 83);
            this.guna2CustomRadioButton5.Name = "guna2CustomRadioButton5";
            this.guna2CustomRadioButton5.Size = new System.Drawing.Size(20, 20);
            this.guna2CustomRadioButton5.TabIndex = 1896;
            this.guna2CustomRadioButton5.Text = "guna2CustomRadioButton5";
            this.guna2CustomRadioButton5.UncheckedState.BorderColor = System.Drawing.Color.FromArgb(125, 137, 149);
            this.guna2CustomRadioButton5.UncheckedState.BorderThickness = 2;
            this.guna2CustomRadioButton5.UncheckedState.FillColor = System.Drawing.Color.Transparent;
            this.guna2CustomRadioButton5.UncheckedState.InnerColor = System.Drawing.Color.Transparent;
            this.guna2CustomRadioButton5.CheckedChanged += new System.EventHandler(this.guna2CustomRadioButton5_CheckedChanged);

            this.guna2CustomRadioButton1.CheckedState.BorderColor = System.Drawing.Color.FromArgb(225, 29, 72);
            this.guna2CustomRadioButton1.CheckedState.BorderThickness = 0;
            this.guna2CustomRadioButton1.CheckedState.FillColor = System.Drawing.Color.FromArgb(225, 29, 72);
            this.guna2CustomRadioButton1.CheckedState.InnerColor = System.Drawing.Color.White;
            this.guna2CustomRadioButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.guna2CustomRadioButton1.Location = new System.Drawing.Point(17, 112);
            this.guna2CustomRadioButton1.Name = "guna2CustomRadioButton1";
            this.guna2CustomRadioButton1.Size = new System.Drawing.Size(20, 20);
            this.guna2CustomRadioButton1.TabIndex = 1897;
            this.guna2CustomRadioButton1.Text = "guna2CustomRadioButton1";
            this.guna2CustomRadioButton1.UncheckedState.BorderColor = System.Drawing.Color.FromArgb(125, 137, 149);
            this.guna2CustomRadioButton1.UncheckedState.BorderThickness = 2;
            this.guna2CustomRadioButton1.UncheckedState.FillColor = System.Drawing.Color.Transparent;
            this.guna2CustomRadioButton1.UncheckedState.InnerColor = System.Drawing.Color.Transparent;
            this.guna2CustomRadioButton1.CheckedChanged += new System.EventHandler(this.guna2CustomRadioButton1_CheckedChanged);

            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(15, 23, 42);
            this.label1.Location = new System.Drawing.Point(43, 111);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(183, 21);
            this.label1.TabIndex = 1898;
            this.label1.Text = "Print AC Table Menu QR";
            this.label1.Click += new System.EventHandler(this.label1_Click);

            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(555, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 40);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 1899;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);

            this.guna2BorderlessForm1.AnimationType = Guna.UI2.WinForms.Guna2BorderlessForm.AnimateWindowType.AW_BLEND;
            this.guna2BorderlessForm1.BorderRadius = 15;
            this.guna2BorderlessForm1.ContainerControl = this;
            this.guna2BorderlessForm1.DockIndicatorTransparencyValue = 0.6D;
            this.guna2BorderlessForm1.TransparentWhileDrag = true;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(611, 570);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.guna2CustomRadioButton1);
            this.Controls.Add(this.guna2CustomRadioButton5);
            this.Controls.Add(this.guna2Button1);
            this.Controls.Add(this.guna2GradientButton2);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.guna2Separator1);
            this.Controls.Add(this.label24);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form166";
            this.Text = "Form166";
            this.Load += new System.EventHandler(this.Form166_Load);

            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Guna.UI2.WinForms.Guna2Separator guna2Separator1;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label11;
        private Guna.UI2.WinForms.Guna2Button guna2Button1;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton2;
        private System.Windows.Forms.PictureBox pictureBox2;
        public Guna.UI2.WinForms.Guna2CustomRadioButton guna2CustomRadioButton5;
        public Guna.UI2.WinForms.Guna2CustomRadioButton guna2CustomRadioButton1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Guna.UI2.WinForms.Guna2BorderlessForm guna2BorderlessForm1;
    }
}
