namespace valtanix
{
    partial class Form41
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form41));
            this.smoothScrollPanel1 = new valtanix.SmoothScrollPanel();
            this.smoothScrollPanel2 = new valtanix.SmoothScrollPanel();
            this.guna2TextBox2 = new Guna.UI2.WinForms.Guna2TextBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label24 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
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
            this.label28 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.guna2GradientButton2 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.guna2GradientButton3 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.guna2GradientButton1 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.label63 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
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
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // smoothScrollPanel1 (categories)
            // 
            this.smoothScrollPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.smoothScrollPanel1.BackColor = System.Drawing.Color.White;
            this.smoothScrollPanel1.Location = new System.Drawing.Point(0, 0);
            this.smoothScrollPanel1.Name = "smoothScrollPanel1";
            this.smoothScrollPanel1.Size = new System.Drawing.Size(190, 721);
            // 
            // guna2TextBox2 (item search)
            // 
            this.guna2TextBox2.Location = new System.Drawing.Point(196, 8);
            this.guna2TextBox2.Name = "guna2TextBox2";
            this.guna2TextBox2.PlaceholderText = "Search item";
            this.guna2TextBox2.Size = new System.Drawing.Size(380, 24);
            this.guna2TextBox2.TextChanged += new System.EventHandler(this.guna2TextBox2_TextChanged);
            this.guna2TextBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.guna2TextBox2_KeyDown);
            this.guna2TextBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.guna2TextBox2_KeyPress);
            this.guna2TextBox2.Enter += new System.EventHandler(this.guna2TextBox2_Enter);
            this.guna2TextBox2.Leave += new System.EventHandler(this.guna2TextBox2_Leave);
            // 
            // pictureBox5 (clears the search)
            // 
            this.pictureBox5.BackColor = System.Drawing.Color.LightGray;
            this.pictureBox5.Location = new System.Drawing.Point(580, 8);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(24, 24);
            this.pictureBox5.Visible = false;
            this.pictureBox5.Click += new System.EventHandler(this.pictureBox5_Click);
            // 
            // smoothScrollPanel2 (items)
            // 
            this.smoothScrollPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.smoothScrollPanel2.BackColor = System.Drawing.Color.White;
            this.smoothScrollPanel2.Location = new System.Drawing.Point(196, 40);
            this.smoothScrollPanel2.Name = "smoothScrollPanel2";
            this.smoothScrollPanel2.Size = new System.Drawing.Size(560, 681);
            // 
            // panel1 (the order)
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.dateTimePicker1);
            this.panel1.Controls.Add(this.label24);
            this.panel1.Controls.Add(this.textBox4);
            this.panel1.Controls.Add(this.label26);
            this.panel1.Controls.Add(this.textBox3);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.textBox5);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.dataGridView2);
            this.panel1.Controls.Add(this.label28);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Controls.Add(this.label22);
            this.panel1.Controls.Add(this.label23);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.label52);
            this.panel1.Controls.Add(this.label50);
            this.panel1.Controls.Add(this.label51);
            this.panel1.Controls.Add(this.label53);
            this.panel1.Controls.Add(this.label49);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.flowLayoutPanel4);
            this.panel1.Location = new System.Drawing.Point(762, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(522, 721);
            // 
            // label10 (table)
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Inter SemiBold", 14F, System.Drawing.FontStyle.Bold);
            this.label10.Location = new System.Drawing.Point(8, 8);
            this.label10.Name = "label10";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "dd-MM-yyyy";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(384, 8);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(130, 20);
            // 
            // label24, textBox4 (item code)
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(8, 44);
            this.label24.Name = "label24";
            this.label24.Text = "Code";
            this.textBox4.Location = new System.Drawing.Point(50, 40);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(80, 20);
            this.textBox4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox4_KeyPress);
            this.textBox4.Enter += new System.EventHandler(this.textBox4_Enter);
            this.textBox4.Leave += new System.EventHandler(this.textBox4_Leave);
            this.textBox4.TextChanged += new System.EventHandler(this.textBox4_TextChanged);
            // 
            // label26, textBox3 (item name)
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(140, 44);
            this.label26.Name = "label26";
            this.label26.Text = "Name";
            this.textBox3.Location = new System.Drawing.Point(186, 40);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(190, 20);
            this.textBox3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox3_KeyPress);
            // 
            // label4, textBox1 (quantity)
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 72);
            this.label4.Name = "label4";
            this.label4.Text = "Qty";
            this.textBox1.Location = new System.Drawing.Point(50, 68);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(50, 20);
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            this.textBox1.Enter += new System.EventHandler(this.textBox1_Enter);
            this.textBox1.Leave += new System.EventHandler(this.textBox1_Leave);
            // 
            // label11, textBox5 (rate of open-price items)
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(110, 72);
            this.label11.Name = "label11";
            this.label11.Text = "Rate";
            this.textBox5.Enabled = false;
            this.textBox5.Location = new System.Drawing.Point(150, 68);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(60, 20);
            this.textBox5.Enter += new System.EventHandler(this.textBox5_Enter);
            this.textBox5.Leave += new System.EventHandler(this.textBox5_Leave);
            this.textBox5.Layout += new System.Windows.Forms.LayoutEventHandler(this.textBox5_Layout);
            // 
            // button2 (adds the item by code)
            // 
            this.button2.Location = new System.Drawing.Point(220, 66);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(60, 24);
            this.button2.Text = "Add";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label5 (item found by code), label3
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(290, 72);
            this.label5.Name = "label5";
            this.label5.Visible = false;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(500, 72);
            this.label3.Name = "label3";
            this.label3.Text = "*";
            this.label3.Visible = false;
            // 
            // dataGridView2 (the order lines)
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridView2.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sno, this.name, this.sub, this.qty, this.add, this.rate, this.amount, this.close,
            this.kit, this.Column2, this.Column3, this.Column4, this.Column9, this.Column10});
            this.dataGridView2.Location = new System.Drawing.Point(8, 98);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.Size = new System.Drawing.Size(506, 440);
            this.dataGridView2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellClick);
            this.dataGridView2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellContentClick);
            this.dataGridView2.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView2_CellBeginEdit);
            this.dataGridView2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellEndEdit);
            this.dataGridView2.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellEnter);
            this.dataGridView2.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellLeave);
            this.dataGridView2.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView2_CellPainting);
            this.dataGridView2.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellValueChanged);
            this.dataGridView2.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView2_EditingControlShowing);
            this.dataGridView2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView2_MouseDown);
            this.dataGridView2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGridView2_MouseMove);
            this.dataGridView2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridView2_MouseUp);
            // The code fills the -, + and x cells with the images' bytes.
            // Columns: 0 serial, 1 item, 2 minus, 3 quantity, 4 plus, 5 rate, 6 amount, 7 remove,
            // 8 kitchen, 9 tax, 10 spare, 11 note, 12 entered rate, 13 tax per unit.
            this.sno.HeaderText = "#";
            this.sno.Name = "sno";
            this.sno.ReadOnly = true;
            this.sno.Width = 30;
            this.name.HeaderText = "Item";
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.Width = 142;
            this.sub.HeaderText = "";
            this.sub.Name = "sub";
            this.sub.ValueType = typeof(byte[]);
            this.sub.Width = 28;
            this.qty.HeaderText = "Qty";
            this.qty.Name = "qty";
            this.qty.Width = 40;
            this.add.HeaderText = "";
            this.add.Name = "add";
            this.add.ValueType = typeof(byte[]);
            this.add.Width = 28;
            this.rate.HeaderText = "Rate";
            this.rate.Name = "rate";
            this.rate.ReadOnly = true;
            this.rate.Width = 60;
            this.amount.HeaderText = "Amount";
            this.amount.Name = "amount";
            this.amount.ReadOnly = true;
            this.amount.Width = 70;
            this.close.HeaderText = "";
            this.close.Name = "close";
            this.close.ValueType = typeof(byte[]);
            this.close.Width = 28;
            this.kit.Name = "kit";
            this.kit.Visible = false;
            this.Column2.Name = "Column2";
            this.Column2.Visible = false;
            this.Column3.Name = "Column3";
            this.Column3.Visible = false;
            this.Column4.HeaderText = "Note";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 78;
            this.Column9.Name = "Column9";
            this.Column9.Visible = false;
            this.Column10.Name = "Column10";
            this.Column10.Visible = false;
            // 
            // label28 (last added)
            // 
            this.label28.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label28.ForeColor = System.Drawing.Color.White;
            this.label28.Location = new System.Drawing.Point(8, 542);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(506, 22);
            // 
            // totals: items, quantity, GST (CGST, SGST), bill total
            // 
            this.label21.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(8, 572);
            this.label21.Name = "label21";
            this.label21.Text = "Items:";
            this.label22.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(50, 572);
            this.label22.Name = "label22";
            this.label22.Text = "0";
            this.label23.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(90, 572);
            this.label23.Name = "label23";
            this.label23.Text = "Qty:";
            this.label20.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(122, 572);
            this.label20.Name = "label20";
            this.label20.Text = "0";
            this.label52.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(8, 596);
            this.label52.Name = "label52";
            this.label52.Text = "GST / CGST / SGST:";
            this.label50.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(130, 596);
            this.label50.Name = "label50";
            this.label50.Text = "0";
            this.label51.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(190, 596);
            this.label51.Name = "label51";
            this.label51.Text = "0";
            this.label53.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(250, 596);
            this.label53.Name = "label53";
            this.label53.Text = "0";
            this.label49.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("Inter SemiBold", 14F, System.Drawing.FontStyle.Bold);
            this.label49.Location = new System.Drawing.Point(300, 570);
            this.label49.Name = "label49";
            this.label49.Text = "Total ₹";
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Inter SemiBold", 14F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(390, 570);
            this.label7.Name = "label7";
            this.label7.Text = "0";
            // 
            // flowLayoutPanel4: KOT, print and settle
            // 
            this.flowLayoutPanel4.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.flowLayoutPanel4.Controls.Add(this.guna2GradientButton2);
            this.flowLayoutPanel4.Controls.Add(this.guna2GradientButton3);
            this.flowLayoutPanel4.Controls.Add(this.guna2GradientButton1);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(61, 640);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(400, 64);
            this.guna2GradientButton2.FillColor = System.Drawing.Color.FromArgb(225, 29, 72);
            this.guna2GradientButton2.ForeColor = System.Drawing.Color.White;
            this.guna2GradientButton2.Name = "guna2GradientButton2";
            this.guna2GradientButton2.Size = new System.Drawing.Size(190, 54);
            this.guna2GradientButton2.Text = "KOT";
            this.guna2GradientButton2.Click += new System.EventHandler(this.guna2GradientButton2_Click);
            this.guna2GradientButton3.FillColor = System.Drawing.Color.FromArgb(15, 23, 42);
            this.guna2GradientButton3.ForeColor = System.Drawing.Color.White;
            this.guna2GradientButton3.Name = "guna2GradientButton3";
            this.guna2GradientButton3.Size = new System.Drawing.Size(190, 54);
            this.guna2GradientButton3.Text = "Print Bill (Cash)";
            this.guna2GradientButton3.Click += new System.EventHandler(this.guna2GradientButton3_Click);
            this.guna2GradientButton1.Name = "guna2GradientButton1";
            this.guna2GradientButton1.Visible = false;
            this.guna2GradientButton1.Click += new System.EventHandler(this.guna2GradientButton1_Click);
            // 
            // hidden helpers: flags, tap and kitchen lists, row images
            // 
            this.label63.Name = "label63";
            this.label63.Visible = false;
            this.label27.Name = "label27";
            this.label27.Visible = false;
            this.label29.Name = "label29";
            this.label29.Visible = false;
            this.label31.Name = "label31";
            this.label31.Visible = false;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Visible = false;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Visible = false;
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Visible = false;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Columns.Add(this.dataGridViewTextBoxColumn1);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Visible = false;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridView5.AllowUserToAddRows = false;
            this.dataGridView5.Columns.Add(this.Column1);
            this.dataGridView5.Name = "dataGridView5";
            this.dataGridView5.Visible = false;
            this.Column1.Name = "Column1";
            this.dataGridView7.AllowUserToAddRows = false;
            this.dataGridView7.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column5, this.Column6, this.Column7, this.Column8});
            this.dataGridView7.Name = "dataGridView7";
            this.dataGridView7.Visible = false;
            this.Column5.Name = "Column5";
            this.Column6.Name = "Column6";
            this.Column7.Name = "Column7";
            this.Column8.Name = "Column8";
            this.dataGridView3.AllowUserToAddRows = false;
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.Visible = false;
            this.dataGridView4.AllowUserToAddRows = false;
            this.dataGridView4.Name = "dataGridView4";
            this.dataGridView4.Visible = false;
            this.dataGridView6.AllowUserToAddRows = false;
            this.dataGridView6.Name = "dataGridView6";
            this.dataGridView6.Visible = false;
            // 
            // Form41
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1284, 721);
            this.Controls.Add(this.smoothScrollPanel1);
            this.Controls.Add(this.guna2TextBox2);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.smoothScrollPanel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label63);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.dataGridView5);
            this.Controls.Add(this.dataGridView7);
            this.Controls.Add(this.dataGridView3);
            this.Controls.Add(this.dataGridView4);
            this.Controls.Add(this.dataGridView6);
            this.Name = "Form41";
            this.Text = "Dine-In Order";
            this.Load += new System.EventHandler(this.Form41_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form41_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
