namespace valtanix
{
    partial class Form12
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form12));
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.guna2GradientButton5 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.guna2GradientButton3 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.guna2GradientButton4 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.guna2GradientButton7 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.guna2GradientButton8 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.guna2TextBox2 = new Guna.UI2.WinForms.Guna2TextBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.smoothScrollPanel1 = new valtanix.SmoothScrollPanel();
            this.smoothScrollPanel2 = new valtanix.SmoothScrollPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label24 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.label26 = new System.Windows.Forms.Label();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.sno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sub = new System.Windows.Forms.DataGridViewImageColumn();
            this.qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.@add = new System.Windows.Forms.DataGridViewImageColumn();
            this.rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.close = new System.Windows.Forms.DataGridViewImageColumn();
            this.kit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.guna2GradientButton1 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.button1 = new System.Windows.Forms.Button();
            this.guna2GradientButton12 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.button3 = new System.Windows.Forms.Button();
            this.guna2GradientButton2 = new Guna.UI2.WinForms.Guna2GradientButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.dataGridView4 = new System.Windows.Forms.DataGridView();
            this.dataGridView5 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView6 = new System.Windows.Forms.DataGridView();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1: order types, search, date
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(15, 23, 42);
            this.panel1.Controls.Add(this.flowLayoutPanel4);
            this.panel1.Controls.Add(this.guna2TextBox2);
            this.panel1.Controls.Add(this.pictureBox5);
            this.panel1.Controls.Add(this.dateTimePicker1);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1366, 56);
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.AutoSize = true;
            this.flowLayoutPanel4.Controls.Add(this.guna2GradientButton5);
            this.flowLayoutPanel4.Controls.Add(this.guna2GradientButton3);
            this.flowLayoutPanel4.Controls.Add(this.guna2GradientButton4);
            this.flowLayoutPanel4.Controls.Add(this.guna2GradientButton7);
            this.flowLayoutPanel4.Controls.Add(this.guna2GradientButton8);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(400, 4);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.WrapContents = false;
            this.guna2GradientButton5.Name = "guna2GradientButton5";
            this.guna2GradientButton5.FillColor = System.Drawing.Color.FromArgb(51, 65, 85);
            this.guna2GradientButton5.ForeColor = System.Drawing.Color.White;
            this.guna2GradientButton5.Size = new System.Drawing.Size(110, 40);
            this.guna2GradientButton5.Text = "Dine In";
            this.guna2GradientButton5.Click += new System.EventHandler(this.guna2GradientButton5_Click);
            this.guna2GradientButton3.Name = "guna2GradientButton3";
            this.guna2GradientButton3.FillColor = System.Drawing.Color.FromArgb(51, 65, 85);
            this.guna2GradientButton3.ForeColor = System.Drawing.Color.White;
            this.guna2GradientButton3.Size = new System.Drawing.Size(110, 40);
            this.guna2GradientButton3.Text = "Take Away";
            this.guna2GradientButton3.Click += new System.EventHandler(this.guna2GradientButton3_Click);
            this.guna2GradientButton4.Name = "guna2GradientButton4";
            this.guna2GradientButton4.FillColor = System.Drawing.Color.FromArgb(51, 65, 85);
            this.guna2GradientButton4.ForeColor = System.Drawing.Color.White;
            this.guna2GradientButton4.Size = new System.Drawing.Size(110, 40);
            this.guna2GradientButton4.Text = "Swiggy";
            this.guna2GradientButton4.Click += new System.EventHandler(this.guna2GradientButton4_Click);
            this.guna2GradientButton7.Name = "guna2GradientButton7";
            this.guna2GradientButton7.FillColor = System.Drawing.Color.FromArgb(51, 65, 85);
            this.guna2GradientButton7.ForeColor = System.Drawing.Color.White;
            this.guna2GradientButton7.Size = new System.Drawing.Size(110, 40);
            this.guna2GradientButton7.Text = "Zomato";
            this.guna2GradientButton7.Click += new System.EventHandler(this.guna2GradientButton7_Click);
            this.guna2GradientButton8.Name = "guna2GradientButton8";
            this.guna2GradientButton8.FillColor = System.Drawing.Color.FromArgb(51, 65, 85);
            this.guna2GradientButton8.ForeColor = System.Drawing.Color.White;
            this.guna2GradientButton8.Size = new System.Drawing.Size(110, 40);
            this.guna2GradientButton8.Text = "Room";
            // 
            // guna2TextBox2: item search (Enter)
            // 
            this.guna2TextBox2.Location = new System.Drawing.Point(210, 16);
            this.guna2TextBox2.Name = "guna2TextBox2";
            this.guna2TextBox2.PlaceholderText = "Search item";
            this.guna2TextBox2.Size = new System.Drawing.Size(160, 24);
            this.guna2TextBox2.TextChanged += new System.EventHandler(this.guna2TextBox2_TextChanged);
            this.guna2TextBox2.Enter += new System.EventHandler(this.guna2TextBox2_Enter);
            this.guna2TextBox2.Leave += new System.EventHandler(this.guna2TextBox2_Leave);
            this.guna2TextBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.guna2TextBox2_KeyDown);
            this.guna2TextBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.guna2TextBox2_KeyPress);
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(374, 18);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(20, 20);
            this.pictureBox5.Visible = false;
            this.pictureBox5.Click += new System.EventHandler(this.pictureBox5_Click);
            this.dateTimePicker1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.dateTimePicker1.CustomFormat = "dd-MM-yyyy";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(1150, 16);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(110, 20);
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(1270, 19);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 18);
            // 
            // smoothScrollPanel1: departments
            // 
            this.smoothScrollPanel1.BackColor = System.Drawing.Color.FromArgb(15, 23, 42);
            this.smoothScrollPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.smoothScrollPanel1.Name = "smoothScrollPanel1";
            this.smoothScrollPanel1.Size = new System.Drawing.Size(200, 672);
            // 
            // smoothScrollPanel2: items
            // 
            this.smoothScrollPanel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.smoothScrollPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smoothScrollPanel2.Name = "smoothScrollPanel2";
            // 
            // panel2: the bill
            // 
            this.panel2.Controls.Add(this.label24);
            this.panel2.Controls.Add(this.textBox4);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.textBox3);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.textBox1);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.textBox5);
            this.panel2.Controls.Add(this.button2);
            this.panel2.Controls.Add(this.label26);
            this.panel2.Controls.Add(this.dataGridView2);
            this.panel2.Controls.Add(this.label21);
            this.panel2.Controls.Add(this.label22);
            this.panel2.Controls.Add(this.label23);
            this.panel2.Controls.Add(this.label20);
            this.panel2.Controls.Add(this.label30);
            this.panel2.Controls.Add(this.label50);
            this.panel2.Controls.Add(this.label51);
            this.panel2.Controls.Add(this.label53);
            this.panel2.Controls.Add(this.label49);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.guna2GradientButton1);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.guna2GradientButton12);
            this.panel2.Controls.Add(this.button3);
            this.panel2.Controls.Add(this.guna2GradientButton2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(560, 672);
            this.label24.Location = new System.Drawing.Point(6, 8);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(36, 18);
            this.label24.Text = "Code";
            this.textBox4.Location = new System.Drawing.Point(42, 5);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(60, 20);
            this.textBox4.TextChanged += new System.EventHandler(this.textBox4_TextChanged);
            this.textBox4.Enter += new System.EventHandler(this.textBox4_Enter);
            this.textBox4.Leave += new System.EventHandler(this.textBox4_Leave);
            this.textBox4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox4_KeyPress);
            this.label10.Location = new System.Drawing.Point(108, 8);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(34, 18);
            this.label10.Text = "Item";
            this.textBox3.Location = new System.Drawing.Point(142, 5);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(160, 20);
            this.textBox3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox3_KeyPress);
            this.label4.Location = new System.Drawing.Point(308, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(28, 18);
            this.label4.Text = "Qty";
            this.textBox1.Location = new System.Drawing.Point(336, 5);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(44, 20);
            this.textBox1.Enter += new System.EventHandler(this.textBox1_Enter);
            this.textBox1.Leave += new System.EventHandler(this.textBox1_Leave);
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            this.label8.Location = new System.Drawing.Point(386, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(34, 18);
            this.label8.Text = "Rate";
            this.textBox5.Location = new System.Drawing.Point(420, 5);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(60, 20);
            this.textBox5.Text = "0";
            this.textBox5.Enter += new System.EventHandler(this.textBox5_Enter);
            this.textBox5.Leave += new System.EventHandler(this.textBox5_Leave);
            this.button2.Location = new System.Drawing.Point(486, 3);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(68, 24);
            this.button2.Text = "Add";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.label26.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label26.BackColor = System.Drawing.Color.Black;
            this.label26.ForeColor = System.Drawing.Color.White;
            this.label26.Location = new System.Drawing.Point(0, 32);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(560, 22);
            // 
            // dataGridView2: the bill lines
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dataGridView2.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sno,
            this.name,
            this.sub,
            this.qty,
            this.@add,
            this.rate,
            this.amount,
            this.close,
            this.kit,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6});
            this.dataGridView2.Location = new System.Drawing.Point(0, 56);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.RowTemplate.Height = 32;
            this.dataGridView2.Size = new System.Drawing.Size(560, 446);
            this.dataGridView2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellClick);
            this.dataGridView2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellContentClick_1);
            this.dataGridView2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView2_MouseDown);
            this.dataGridView2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGridView2_MouseMove);
            this.dataGridView2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridView2_MouseUp);
            // The image cells hold the icons' bytes; Mono's image cells do not show bytes as .NET's do.
            this.dataGridView2.CellFormatting += (s, e) =>
            {
                if (e.Value is byte[] bytes)
                {
                    e.Value = System.Drawing.Image.FromStream(new System.IO.MemoryStream(bytes));
                    e.FormattingApplied = true;
                }
            };
            this.sno.HeaderText = "#";
            this.sno.Name = "sno";
            this.sno.Width = 32;
            this.name.HeaderText = "Item (tap for note)";
            this.name.Name = "name";
            this.name.Width = 190;
            this.sub.HeaderText = "";
            this.sub.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.sub.Name = "sub";
            this.sub.Width = 32;
            this.qty.HeaderText = "Qty";
            this.qty.Name = "qty";
            this.qty.Width = 40;
            this.@add.HeaderText = "";
            this.@add.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.@add.Name = "add";
            this.@add.Width = 32;
            this.rate.HeaderText = "Rate";
            this.rate.Name = "rate";
            this.rate.Width = 60;
            this.amount.HeaderText = "Amount";
            this.amount.Name = "amount";
            this.amount.Width = 70;
            this.close.HeaderText = "";
            this.close.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.close.Name = "close";
            this.close.Width = 32;
            this.kit.Name = "kit";
            this.kit.Visible = false;
            this.Column2.Name = "Column2";
            this.Column2.Visible = false;
            this.Column3.Name = "Column3";
            this.Column3.Visible = false;
            this.Column4.HeaderText = "Note";
            this.Column4.Name = "Column4";
            this.Column4.Width = 70;
            this.Column5.Name = "Column5";
            this.Column5.Visible = false;
            this.Column6.Name = "Column6";
            this.Column6.Visible = false;
            // 
            // totals
            // 
            this.label21.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label21.Location = new System.Drawing.Point(6, 510);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(44, 18);
            this.label21.Text = "Items";
            this.label22.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label22.Location = new System.Drawing.Point(50, 510);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(50, 18);
            this.label22.Text = "0";
            this.label23.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label23.Location = new System.Drawing.Point(100, 510);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(34, 18);
            this.label23.Text = "Qty";
            this.label20.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label20.Location = new System.Drawing.Point(134, 510);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(50, 18);
            this.label20.Text = "0";
            this.label30.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label30.Location = new System.Drawing.Point(184, 510);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(110, 18);
            this.label30.Text = "GST / CGST / SGST";
            this.label50.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label50.Location = new System.Drawing.Point(296, 510);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(50, 18);
            this.label50.Text = "0";
            this.label51.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label51.Location = new System.Drawing.Point(346, 510);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(50, 18);
            this.label51.Text = "0";
            this.label53.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label53.Location = new System.Drawing.Point(396, 510);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(50, 18);
            this.label53.Text = "0";
            this.label49.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label49.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 16F, System.Drawing.FontStyle.Bold);
            this.label49.Location = new System.Drawing.Point(6, 536);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(100, 30);
            this.label49.Text = "Total ₹";
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label7.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 16F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(106, 536);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(200, 30);
            this.label7.Text = "0";
            // 
            // bill buttons
            // 
            this.guna2GradientButton1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.guna2GradientButton1.Location = new System.Drawing.Point(6, 580);
            this.guna2GradientButton1.Name = "guna2GradientButton1";
            this.guna2GradientButton1.FillColor = System.Drawing.Color.FromArgb(100, 116, 139);
            this.guna2GradientButton1.ForeColor = System.Drawing.Color.White;
            this.guna2GradientButton1.Size = new System.Drawing.Size(80, 50);
            this.guna2GradientButton1.Text = "Note";
            this.guna2GradientButton1.Click += new System.EventHandler(this.guna2GradientButton1_Click);
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.button1.Location = new System.Drawing.Point(92, 580);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 50);
            this.button1.Text = "More";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.guna2GradientButton12.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.guna2GradientButton12.Location = new System.Drawing.Point(178, 580);
            this.guna2GradientButton12.Name = "guna2GradientButton12";
            this.guna2GradientButton12.FillColor = System.Drawing.Color.FromArgb(26, 96, 161);
            this.guna2GradientButton12.ForeColor = System.Drawing.Color.White;
            this.guna2GradientButton12.Size = new System.Drawing.Size(110, 50);
            this.guna2GradientButton12.Text = "Save";
            this.guna2GradientButton12.Click += new System.EventHandler(this.guna2GradientButton12_Click);
            this.button3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.button3.Location = new System.Drawing.Point(294, 580);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(110, 50);
            this.button3.Text = "Bill x2 (-)";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.guna2GradientButton2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.guna2GradientButton2.Location = new System.Drawing.Point(410, 580);
            this.guna2GradientButton2.Name = "guna2GradientButton2";
            this.guna2GradientButton2.FillColor = System.Drawing.Color.FromArgb(225, 29, 72);
            this.guna2GradientButton2.ForeColor = System.Drawing.Color.White;
            this.guna2GradientButton2.Size = new System.Drawing.Size(144, 50);
            this.guna2GradientButton2.Text = "Save && Print (+)";
            this.guna2GradientButton2.Click += new System.EventHandler(this.guna2GradientButton2_Click);
            // 
            // hidden state: markers, line icons, helper grids
            // 
            this.label3.Name = "label3";
            this.label3.Text = "*";
            this.label3.Visible = false;
            this.label5.Name = "label5";
            this.label5.Text = "0";
            this.label5.Visible = false;
            this.label63.Name = "label63";
            this.label63.Visible = false;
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
            this.dataGridView3.AllowUserToAddRows = false;
            this.dataGridView3.Columns.Add("c0", "");
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.Visible = false;
            this.dataGridView4.AllowUserToAddRows = false;
            this.dataGridView4.Columns.Add("c0", "");
            this.dataGridView4.Name = "dataGridView4";
            this.dataGridView4.Visible = false;
            this.dataGridView5.AllowUserToAddRows = false;
            this.dataGridView5.Columns.Add(this.Column1);
            this.dataGridView5.Name = "dataGridView5";
            this.dataGridView5.Visible = false;
            this.Column1.Name = "Column1";
            this.dataGridView6.AllowUserToAddRows = false;
            this.dataGridView6.Columns.Add("c0", "");
            this.dataGridView6.Name = "dataGridView6";
            this.dataGridView6.Visible = false;
            // 
            // Form12
            // 
            this.ClientSize = new System.Drawing.Size(1366, 728);
            this.Controls.Add(this.smoothScrollPanel2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.smoothScrollPanel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label63);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.dataGridView3);
            this.Controls.Add(this.dataGridView4);
            this.Controls.Add(this.dataGridView5);
            this.Controls.Add(this.dataGridView6);
            this.Name = "Form12";
            this.Text = "Pick Up";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form12_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form12_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
