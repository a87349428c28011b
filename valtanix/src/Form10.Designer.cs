namespace valtanix
{
    partial class Form10
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form10));
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.guna2TextBox2 = new Guna.UI2.WinForms.Guna2TextBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.guna2GradientButton5 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.guna2GradientButton3 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.guna2GradientButton4 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.guna2GradientButton7 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.guna2GradientButton8 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.guna2GradientButton10 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.smoothScrollPanel1 = new SmoothScrollPanel();
            this.smoothScrollPanel2 = new SmoothScrollPanel();
            this.label24 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.guna2GradientButton25 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.guna2GradientButton26 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.guna2GradientButton27 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.guna2GradientButton28 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.guna2GradientButton29 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.guna2GradientButton30 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.guna2GradientButton31 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.guna2GradientButton32 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.guna2GradientButton33 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.guna2GradientButton34 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.guna2GradientButton35 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.guna2GradientButton36 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.guna2GradientButton14 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.guna2GradientButton15 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.guna2GradientButton13 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.sno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sub = new System.Windows.Forms.DataGridViewImageColumn();
            this.qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.add = new System.Windows.Forms.DataGridViewImageColumn();
            this.rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.close = new System.Windows.Forms.DataGridViewImageColumn();
            this.kit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label26 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.guna2GradientButton6 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.guna2GradientButton2 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.guna2GradientButton12 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.guna2GradientButton16 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.guna2GradientButton11 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.button3 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView5 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView7 = new System.Windows.Forms.DataGridView();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.dataGridView4 = new System.Windows.Forms.DataGridView();
            this.dataGridView6 = new System.Windows.Forms.DataGridView();
            this.label29 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // guna2TextBox2
            // 
            this.guna2TextBox2.Font = new System.Drawing.Font("Inter", 11F);
            this.guna2TextBox2.Location = new System.Drawing.Point(210, 12);
            this.guna2TextBox2.Name = "guna2TextBox2";
            this.guna2TextBox2.PlaceholderText = "Search item";
            this.guna2TextBox2.Size = new System.Drawing.Size(300, 26);
            this.guna2TextBox2.TextChanged += new System.EventHandler(this.guna2TextBox2_TextChanged);
            this.guna2TextBox2.Enter += new System.EventHandler(this.guna2TextBox2_Enter);
            this.guna2TextBox2.Leave += new System.EventHandler(this.guna2TextBox2_Leave);
            this.guna2TextBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.guna2TextBox2_KeyDown);
            this.guna2TextBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.guna2TextBox2_KeyPress);
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(514, 13);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(24, 24);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox5.Visible = false;
            this.pictureBox5.Click += new System.EventHandler(this.pictureBox5_Click);
            // 
            // guna2GradientButton5
            // 
            this.guna2GradientButton5.Location = new System.Drawing.Point(560, 8);
            this.guna2GradientButton5.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton5.Name = "guna2GradientButton5";
            this.guna2GradientButton5.Size = new System.Drawing.Size(95, 34);
            this.guna2GradientButton5.Text = "Dine In";
            this.guna2GradientButton5.Click += new System.EventHandler(this.guna2GradientButton5_Click);
            // 
            // guna2GradientButton3
            // 
            this.guna2GradientButton3.Location = new System.Drawing.Point(660, 8);
            this.guna2GradientButton3.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton3.Name = "guna2GradientButton3";
            this.guna2GradientButton3.Size = new System.Drawing.Size(95, 34);
            this.guna2GradientButton3.Text = "Pick Up";
            this.guna2GradientButton3.Click += new System.EventHandler(this.guna2GradientButton3_Click);
            // 
            // guna2GradientButton4
            // 
            this.guna2GradientButton4.Location = new System.Drawing.Point(760, 8);
            this.guna2GradientButton4.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton4.Name = "guna2GradientButton4";
            this.guna2GradientButton4.Size = new System.Drawing.Size(95, 34);
            this.guna2GradientButton4.Text = "Swiggy";
            this.guna2GradientButton4.Click += new System.EventHandler(this.guna2GradientButton4_Click);
            // 
            // guna2GradientButton7
            // 
            this.guna2GradientButton7.Location = new System.Drawing.Point(860, 8);
            this.guna2GradientButton7.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton7.Name = "guna2GradientButton7";
            this.guna2GradientButton7.Size = new System.Drawing.Size(95, 34);
            this.guna2GradientButton7.Text = "Zomato";
            this.guna2GradientButton7.Click += new System.EventHandler(this.guna2GradientButton7_Click);
            // 
            // guna2GradientButton8
            // 
            this.guna2GradientButton8.Location = new System.Drawing.Point(960, 8);
            this.guna2GradientButton8.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton8.Name = "guna2GradientButton8";
            this.guna2GradientButton8.Size = new System.Drawing.Size(95, 34);
            this.guna2GradientButton8.Text = "Room";
            this.guna2GradientButton8.Click += new System.EventHandler(this.guna2GradientButton8_Click);
            // 
            // guna2GradientButton10
            // 
            this.guna2GradientButton10.Location = new System.Drawing.Point(1060, 8);
            this.guna2GradientButton10.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton10.Name = "guna2GradientButton10";
            this.guna2GradientButton10.Size = new System.Drawing.Size(95, 34);
            this.guna2GradientButton10.Text = "More";
            this.guna2GradientButton10.Click += new System.EventHandler(this.guna2GradientButton10_Click);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "dd-MM-yyyy";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(1165, 14);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(110, 20);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(1280, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 18);
            // 
            // smoothScrollPanel1
            // 
            this.smoothScrollPanel1.Location = new System.Drawing.Point(5, 50);
            this.smoothScrollPanel1.Name = "smoothScrollPanel1";
            this.smoothScrollPanel1.Size = new System.Drawing.Size(195, 685);
            // 
            // smoothScrollPanel2
            // 
            this.smoothScrollPanel2.Location = new System.Drawing.Point(205, 50);
            this.smoothScrollPanel2.Name = "smoothScrollPanel2";
            this.smoothScrollPanel2.Size = new System.Drawing.Size(560, 500);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(205, 558);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(70, 18);
            this.label24.Text = "Code";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(205, 578);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(70, 20);
            this.textBox4.TextChanged += new System.EventHandler(this.textBox4_TextChanged);
            this.textBox4.Enter += new System.EventHandler(this.textBox4_Enter);
            this.textBox4.Leave += new System.EventHandler(this.textBox4_Leave);
            this.textBox4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox4_KeyDown);
            this.textBox4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox4_KeyPress);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(280, 558);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(200, 18);
            this.label10.Text = "Item Name";
            this.label10.Click += new System.EventHandler(this.label10_Click);
            // 
            // textBox3
            // 
            this.textBox3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.textBox3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.textBox3.Location = new System.Drawing.Point(280, 578);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(200, 20);
            this.textBox3.TextChanged += new System.EventHandler(this.textBox3_TextChanged);
            this.textBox3.Enter += new System.EventHandler(this.textBox3_Enter);
            this.textBox3.Leave += new System.EventHandler(this.textBox3_Leave);
            this.textBox3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox3_KeyDown);
            this.textBox3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox3_KeyPress);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(485, 558);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 18);
            this.label4.Text = "Qty";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(485, 578);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(60, 20);
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.textBox1.Enter += new System.EventHandler(this.textBox1_Enter);
            this.textBox1.Leave += new System.EventHandler(this.textBox1_Leave);
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // label8
            // 
            this.label8.Enabled = false;
            this.label8.Location = new System.Drawing.Point(550, 558);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 18);
            this.label8.Text = "Price";
            // 
            // textBox5
            // 
            this.textBox5.Enabled = false;
            this.textBox5.Location = new System.Drawing.Point(550, 578);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(80, 20);
            this.textBox5.Enter += new System.EventHandler(this.textBox5_Enter);
            this.textBox5.Leave += new System.EventHandler(this.textBox5_Leave);
            this.textBox5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox5_KeyPress);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(635, 576);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(60, 24);
            this.button2.Text = "Add";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(700, 580);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 18);
            this.label3.Text = "*";
            this.label3.Visible = false;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Inter", 11F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(205, 604);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(425, 22);
            this.label5.Text = "0";
            this.label5.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.guna2GradientButton25);
            this.panel2.Controls.Add(this.guna2GradientButton26);
            this.panel2.Controls.Add(this.guna2GradientButton27);
            this.panel2.Controls.Add(this.guna2GradientButton28);
            this.panel2.Controls.Add(this.guna2GradientButton29);
            this.panel2.Controls.Add(this.guna2GradientButton30);
            this.panel2.Controls.Add(this.guna2GradientButton31);
            this.panel2.Controls.Add(this.guna2GradientButton36);
            this.panel2.Controls.Add(this.guna2GradientButton32);
            this.panel2.Controls.Add(this.guna2GradientButton33);
            this.panel2.Controls.Add(this.guna2GradientButton34);
            this.panel2.Controls.Add(this.guna2GradientButton35);
            this.panel2.Controls.Add(this.guna2GradientButton14);
            this.panel2.Controls.Add(this.guna2GradientButton15);
            this.panel2.Controls.Add(this.guna2GradientButton13);
            this.panel2.Location = new System.Drawing.Point(205, 632);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(560, 102);
            // 
            // guna2GradientButton25
            // 
            this.guna2GradientButton25.Location = new System.Drawing.Point(0, 0);
            this.guna2GradientButton25.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton25.Name = "guna2GradientButton25";
            this.guna2GradientButton25.Size = new System.Drawing.Size(64, 46);
            this.guna2GradientButton25.Text = "1";
            this.guna2GradientButton25.Click += new System.EventHandler(this.guna2GradientButton25_Click);
            // 
            // guna2GradientButton26
            // 
            this.guna2GradientButton26.Location = new System.Drawing.Point(69, 0);
            this.guna2GradientButton26.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton26.Name = "guna2GradientButton26";
            this.guna2GradientButton26.Size = new System.Drawing.Size(64, 46);
            this.guna2GradientButton26.Text = "2";
            this.guna2GradientButton26.Click += new System.EventHandler(this.guna2GradientButton26_Click);
            // 
            // guna2GradientButton27
            // 
            this.guna2GradientButton27.Location = new System.Drawing.Point(138, 0);
            this.guna2GradientButton27.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton27.Name = "guna2GradientButton27";
            this.guna2GradientButton27.Size = new System.Drawing.Size(64, 46);
            this.guna2GradientButton27.Text = "3";
            this.guna2GradientButton27.Click += new System.EventHandler(this.guna2GradientButton27_Click);
            // 
            // guna2GradientButton28
            // 
            this.guna2GradientButton28.Location = new System.Drawing.Point(207, 0);
            this.guna2GradientButton28.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton28.Name = "guna2GradientButton28";
            this.guna2GradientButton28.Size = new System.Drawing.Size(64, 46);
            this.guna2GradientButton28.Text = "4";
            this.guna2GradientButton28.Click += new System.EventHandler(this.guna2GradientButton28_Click);
            // 
            // guna2GradientButton29
            // 
            this.guna2GradientButton29.Location = new System.Drawing.Point(276, 0);
            this.guna2GradientButton29.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton29.Name = "guna2GradientButton29";
            this.guna2GradientButton29.Size = new System.Drawing.Size(64, 46);
            this.guna2GradientButton29.Text = "5";
            this.guna2GradientButton29.Click += new System.EventHandler(this.guna2GradientButton29_Click);
            // 
            // guna2GradientButton30
            // 
            this.guna2GradientButton30.Location = new System.Drawing.Point(345, 0);
            this.guna2GradientButton30.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton30.Name = "guna2GradientButton30";
            this.guna2GradientButton30.Size = new System.Drawing.Size(64, 46);
            this.guna2GradientButton30.Text = "6";
            this.guna2GradientButton30.Click += new System.EventHandler(this.guna2GradientButton30_Click);
            // 
            // guna2GradientButton31
            // 
            this.guna2GradientButton31.Location = new System.Drawing.Point(414, 0);
            this.guna2GradientButton31.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton31.Name = "guna2GradientButton31";
            this.guna2GradientButton31.Size = new System.Drawing.Size(64, 46);
            this.guna2GradientButton31.Text = "7";
            this.guna2GradientButton31.Click += new System.EventHandler(this.guna2GradientButton31_Click);
            // 
            // guna2GradientButton36
            // 
            this.guna2GradientButton36.Location = new System.Drawing.Point(483, 0);
            this.guna2GradientButton36.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton36.Name = "guna2GradientButton36";
            this.guna2GradientButton36.Size = new System.Drawing.Size(74, 46);
            this.guna2GradientButton36.Text = "Back";
            this.guna2GradientButton36.Click += new System.EventHandler(this.guna2GradientButton36_Click);
            // 
            // guna2GradientButton32
            // 
            this.guna2GradientButton32.Location = new System.Drawing.Point(0, 52);
            this.guna2GradientButton32.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton32.Name = "guna2GradientButton32";
            this.guna2GradientButton32.Size = new System.Drawing.Size(64, 46);
            this.guna2GradientButton32.Text = "8";
            this.guna2GradientButton32.Click += new System.EventHandler(this.guna2GradientButton32_Click);
            // 
            // guna2GradientButton33
            // 
            this.guna2GradientButton33.Location = new System.Drawing.Point(69, 52);
            this.guna2GradientButton33.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton33.Name = "guna2GradientButton33";
            this.guna2GradientButton33.Size = new System.Drawing.Size(64, 46);
            this.guna2GradientButton33.Text = "9";
            this.guna2GradientButton33.Click += new System.EventHandler(this.guna2GradientButton33_Click);
            // 
            // guna2GradientButton34
            // 
            this.guna2GradientButton34.Location = new System.Drawing.Point(138, 52);
            this.guna2GradientButton34.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton34.Name = "guna2GradientButton34";
            this.guna2GradientButton34.Size = new System.Drawing.Size(64, 46);
            this.guna2GradientButton34.Text = "0";
            this.guna2GradientButton34.Click += new System.EventHandler(this.guna2GradientButton34_Click);
            // 
            // guna2GradientButton35
            // 
            this.guna2GradientButton35.Location = new System.Drawing.Point(207, 52);
            this.guna2GradientButton35.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton35.Name = "guna2GradientButton35";
            this.guna2GradientButton35.Size = new System.Drawing.Size(64, 46);
            this.guna2GradientButton35.Text = "00";
            this.guna2GradientButton35.Click += new System.EventHandler(this.guna2GradientButton35_Click);
            // 
            // guna2GradientButton14
            // 
            this.guna2GradientButton14.Location = new System.Drawing.Point(276, 52);
            this.guna2GradientButton14.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton14.Name = "guna2GradientButton14";
            this.guna2GradientButton14.Size = new System.Drawing.Size(64, 46);
            this.guna2GradientButton14.Text = "*";
            this.guna2GradientButton14.Click += new System.EventHandler(this.guna2GradientButton14_Click);
            // 
            // guna2GradientButton15
            // 
            this.guna2GradientButton15.Location = new System.Drawing.Point(345, 52);
            this.guna2GradientButton15.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton15.Name = "guna2GradientButton15";
            this.guna2GradientButton15.Size = new System.Drawing.Size(64, 46);
            this.guna2GradientButton15.Text = "-";
            this.guna2GradientButton15.Click += new System.EventHandler(this.guna2GradientButton15_Click);
            // 
            // guna2GradientButton13
            // 
            this.guna2GradientButton13.Location = new System.Drawing.Point(414, 52);
            this.guna2GradientButton13.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton13.Name = "guna2GradientButton13";
            this.guna2GradientButton13.Size = new System.Drawing.Size(143, 46);
            this.guna2GradientButton13.Text = "Enter";
            this.guna2GradientButton13.Click += new System.EventHandler(this.guna2GradientButton13_Click);
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView2.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sno,
            this.name,
            this.sub,
            this.qty,
            this.add,
            this.rate,
            this.amount,
            this.close,
            this.kit,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column9,
            this.Column10});
            this.dataGridView2.Location = new System.Drawing.Point(770, 50);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.RowTemplate.Height = 32;
            this.dataGridView2.Size = new System.Drawing.Size(590, 440);
            this.dataGridView2.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView2_CellBeginEdit);
            this.dataGridView2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellClick);
            this.dataGridView2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellContentClick);
            this.dataGridView2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellEndEdit);
            this.dataGridView2.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellEnter);
            this.dataGridView2.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellLeave);
            this.dataGridView2.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView2_CellMouseDown);
            this.dataGridView2.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView2_CellPainting);
            this.dataGridView2.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView2_CellValidating);
            this.dataGridView2.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellValueChanged);
            this.dataGridView2.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView2_EditingControlShowing);
            this.dataGridView2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView2_KeyDown);
            this.dataGridView2.Leave += new System.EventHandler(this.dataGridView2_Leave);
            this.dataGridView2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView2_MouseDown);
            this.dataGridView2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGridView2_MouseMove);
            this.dataGridView2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridView2_MouseUp);
            // 
            // sno
            // 
            this.sno.FillWeight = 30F;
            this.sno.HeaderText = "No";
            this.sno.Name = "sno";
            this.sno.ReadOnly = true;
            // 
            // name
            // 
            this.name.FillWeight = 160F;
            this.name.HeaderText = "Item";
            this.name.Name = "name";
            this.name.ReadOnly = true;
            // 
            // sub
            // 
            this.sub.FillWeight = 30F;
            this.sub.HeaderText = "";
            this.sub.Name = "sub";
            this.sub.ValueType = typeof(byte[]);
            // 
            // qty
            // 
            this.qty.FillWeight = 45F;
            this.qty.HeaderText = "Qty";
            this.qty.Name = "qty";
            // 
            // add
            // 
            this.add.FillWeight = 30F;
            this.add.HeaderText = "";
            this.add.Name = "add";
            this.add.ValueType = typeof(byte[]);
            // 
            // rate
            // 
            this.rate.FillWeight = 55F;
            this.rate.HeaderText = "Rate";
            this.rate.Name = "rate";
            this.rate.ReadOnly = true;
            // 
            // amount
            // 
            this.amount.FillWeight = 65F;
            this.amount.HeaderText = "Amount";
            this.amount.Name = "amount";
            this.amount.ReadOnly = true;
            // 
            // close
            // 
            this.close.FillWeight = 30F;
            this.close.HeaderText = "";
            this.close.Name = "close";
            this.close.ValueType = typeof(byte[]);
            // 
            // kit
            // 
            this.kit.Name = "kit";
            this.kit.Visible = false;
            // 
            // Column2
            // 
            this.Column2.Name = "Column2";
            this.Column2.Visible = false;
            // 
            // Column3
            // 
            this.Column3.Name = "Column3";
            this.Column3.Visible = false;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Note";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column9
            // 
            this.Column9.Name = "Column9";
            this.Column9.Visible = false;
            // 
            // Column10
            // 
            this.Column10.Name = "Column10";
            this.Column10.Visible = false;
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.Black;
            this.label26.ForeColor = System.Drawing.Color.White;
            this.label26.Location = new System.Drawing.Point(770, 494);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(590, 22);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(770, 524);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(50, 20);
            this.label21.Text = "Items";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(820, 524);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(50, 20);
            this.label22.Text = "0";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(870, 524);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(40, 20);
            this.label23.Text = "Qty";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(910, 524);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(50, 20);
            this.label20.Text = "0";
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(960, 524);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(40, 20);
            this.label49.Text = "GST";
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(1000, 524);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(50, 20);
            this.label50.Text = "0";
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(1050, 524);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(45, 20);
            this.label52.Text = "CGST";
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(1095, 524);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(50, 20);
            this.label51.Text = "0";
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(1145, 524);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(45, 20);
            this.label54.Text = "SGST";
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(1190, 524);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(50, 20);
            this.label53.Text = "0";
            // 
            // label30
            // 
            this.label30.Font = new System.Drawing.Font("Inter", 16F, System.Drawing.FontStyle.Bold);
            this.label30.Location = new System.Drawing.Point(770, 552);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(100, 32);
            this.label30.Text = "Total ₹";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Inter", 16F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(870, 552);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(200, 32);
            this.label7.Text = "0";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.flowLayoutPanel4);
            this.panel1.Location = new System.Drawing.Point(770, 600);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(590, 134);
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.guna2GradientButton6);
            this.flowLayoutPanel4.Controls.Add(this.guna2GradientButton2);
            this.flowLayoutPanel4.Controls.Add(this.guna2GradientButton12);
            this.flowLayoutPanel4.Controls.Add(this.guna2GradientButton16);
            this.flowLayoutPanel4.Controls.Add(this.guna2GradientButton11);
            this.flowLayoutPanel4.Controls.Add(this.button3);
            this.flowLayoutPanel4.Controls.Add(this.button1);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(5, 5);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(580, 124);
            // 
            // guna2GradientButton6
            // 
            this.guna2GradientButton6.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton6.Name = "guna2GradientButton6";
            this.guna2GradientButton6.Size = new System.Drawing.Size(136, 56);
            this.guna2GradientButton6.Text = "Payment";
            this.guna2GradientButton6.Click += new System.EventHandler(this.guna2GradientButton6_Click);
            // 
            // guna2GradientButton2
            // 
            this.guna2GradientButton2.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton2.Name = "guna2GradientButton2";
            this.guna2GradientButton2.Size = new System.Drawing.Size(136, 56);
            this.guna2GradientButton2.Text = "Save && Print";
            this.guna2GradientButton2.Click += new System.EventHandler(this.guna2GradientButton2_Click);
            // 
            // guna2GradientButton12
            // 
            this.guna2GradientButton12.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton12.Name = "guna2GradientButton12";
            this.guna2GradientButton12.Size = new System.Drawing.Size(136, 56);
            this.guna2GradientButton12.Text = "Save";
            this.guna2GradientButton12.Click += new System.EventHandler(this.guna2GradientButton12_Click);
            // 
            // guna2GradientButton16
            // 
            this.guna2GradientButton16.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton16.Name = "guna2GradientButton16";
            this.guna2GradientButton16.Size = new System.Drawing.Size(136, 56);
            this.guna2GradientButton16.Text = "Credit";
            this.guna2GradientButton16.Click += new System.EventHandler(this.guna2GradientButton16_Click);
            // 
            // guna2GradientButton11
            // 
            this.guna2GradientButton11.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton11.Name = "guna2GradientButton11";
            this.guna2GradientButton11.Size = new System.Drawing.Size(136, 56);
            this.guna2GradientButton11.Text = "Print";
            this.guna2GradientButton11.Visible = false;
            this.guna2GradientButton11.Click += new System.EventHandler(this.guna2GradientButton11_Click);
            // 
            // button3
            // 
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(136, 56);
            this.button3.Text = "Quick Save";
            this.button3.Click += new System.EventHandler(this.button3_Click_1);
            // 
            // button1
            // 
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(136, 56);
            this.button1.Text = "Bills";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1});
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Visible = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridView5
            // 
            this.dataGridView5.AllowUserToAddRows = false;
            this.dataGridView5.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.dataGridView5.Name = "dataGridView5";
            this.dataGridView5.Visible = false;
            // 
            // Column1
            // 
            this.Column1.Name = "Column1";
            // 
            // dataGridView7
            // 
            this.dataGridView7.AllowUserToAddRows = false;
            this.dataGridView7.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8});
            this.dataGridView7.Name = "dataGridView7";
            this.dataGridView7.Visible = false;
            // 
            // Column5
            // 
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.Name = "Column6";
            // 
            // Column7
            // 
            this.Column7.Name = "Column7";
            // 
            // Column8
            // 
            this.Column8.Name = "Column8";
            // 
            // dataGridView3
            // 
            this.dataGridView3.AllowUserToAddRows = false;
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.Visible = false;
            // 
            // dataGridView4
            // 
            this.dataGridView4.AllowUserToAddRows = false;
            this.dataGridView4.Name = "dataGridView4";
            this.dataGridView4.Visible = false;
            // 
            // dataGridView6
            // 
            this.dataGridView6.AllowUserToAddRows = false;
            this.dataGridView6.Name = "dataGridView6";
            this.dataGridView6.Visible = false;
            // 
            // label29
            // 
            this.label29.Name = "label29";
            this.label29.Visible = false;
            // 
            // label31
            // 
            this.label31.Name = "label31";
            this.label31.Visible = false;
            // 
            // label63
            // 
            this.label63.Name = "label63";
            this.label63.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Visible = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Visible = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Visible = false;
            // 
            // Form10
            // 
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(1366, 740);
            this.Controls.Add(this.guna2TextBox2);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.guna2GradientButton5);
            this.Controls.Add(this.guna2GradientButton3);
            this.Controls.Add(this.guna2GradientButton4);
            this.Controls.Add(this.guna2GradientButton7);
            this.Controls.Add(this.guna2GradientButton8);
            this.Controls.Add(this.guna2GradientButton10);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.smoothScrollPanel1);
            this.Controls.Add(this.smoothScrollPanel2);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBox5);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label49);
            this.Controls.Add(this.label50);
            this.Controls.Add(this.label52);
            this.Controls.Add(this.label51);
            this.Controls.Add(this.label54);
            this.Controls.Add(this.label53);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.dataGridView5);
            this.Controls.Add(this.dataGridView7);
            this.Controls.Add(this.dataGridView3);
            this.Controls.Add(this.dataGridView4);
            this.Controls.Add(this.dataGridView6);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.label63);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox4);
            this.Name = "Form10";
            this.Text = "Take Away";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form10_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form10_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton13;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton14;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton15;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton25;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton26;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton27;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton28;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton29;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton30;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton31;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton32;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton33;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton34;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton35;
        private Guna.UI2.WinForms.Guna2GradientButton guna2GradientButton36;
    }
}
