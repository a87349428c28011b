using System.Drawing;
using System.Windows.Forms;
using Guna.UI2.WinForms;

namespace valtanix
{
    partial class Form37
    {
        // The keypad and its spare buttons: their handlers are in Form37.KeypadAndOldCart.cs and Form37.CodeEntry.cs.
        private Guna2GradientButton guna2GradientButton25, guna2GradientButton26, guna2GradientButton27, guna2GradientButton28, guna2GradientButton29, guna2GradientButton30, guna2GradientButton31, guna2GradientButton32, guna2GradientButton33, guna2GradientButton34, guna2GradientButton35, guna2GradientButton36, guna2GradientButton14, guna2GradientButton13, guna2GradientButton11;
        private FlowLayoutPanel flowLayoutPanel3;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel2 = new Panel();
            this.guna2TextBox2 = new Guna2TextBox();
            this.pictureBox5 = new PictureBox();
            this.smoothScrollPanel1 = new SmoothScrollPanel();
            this.smoothScrollPanel2 = new SmoothScrollPanel();
            this.label26 = new Label();
            this.label24 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.label27 = new Label();
            this.label3 = new Label();
            this.label28 = new Label();
            this.label4 = new Label();
            this.textBox4 = new TextBox();
            this.label10 = new Label();
            this.textBox3 = new TextBox();
            this.label11 = new Label();
            this.textBox1 = new TextBox();
            this.label8 = new Label();
            this.textBox5 = new TextBox();
            this.button2 = new Button();
            this.label5 = new Label();
            this.dataGridView2 = new DataGridView();
            this.sno = new DataGridViewTextBoxColumn();
            this.name = new DataGridViewTextBoxColumn();
            this.sub = new DataGridViewImageColumn();
            this.qty = new DataGridViewTextBoxColumn();
            this.add = new DataGridViewImageColumn();
            this.rate = new DataGridViewTextBoxColumn();
            this.amount = new DataGridViewTextBoxColumn();
            this.close = new DataGridViewImageColumn();
            this.kit = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column9 = new DataGridViewTextBoxColumn();
            this.Column10 = new DataGridViewTextBoxColumn();
            this.label21 = new Label();
            this.label22 = new Label();
            this.label23 = new Label();
            this.label20 = new Label();
            this.label49 = new Label();
            this.label50 = new Label();
            this.label51 = new Label();
            this.label53 = new Label();
            this.label52 = new Label();
            this.label7 = new Label();
            this.flowLayoutPanel3 = new FlowLayoutPanel();
            this.panel1 = new Panel();
            this.flowLayoutPanel4 = new FlowLayoutPanel();
            this.guna2GradientButton1 = new Guna2GradientButton();
            this.button1 = new Button();
            this.guna2GradientButton6 = new Guna2GradientButton();
            this.guna2GradientButton2 = new Guna2GradientButton();
            this.guna2GradientButton11 = new Guna2GradientButton();
            this.label30 = new Label();
            this.label29 = new Label();
            this.label32 = new Label();
            this.label31 = new Label();
            this.label35 = new Label();
            this.label54 = new Label();
            this.label63 = new Label();
            this.dataGridView1 = new DataGridView();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridView3 = new DataGridView();
            this.dataGridView4 = new DataGridView();
            this.dataGridView5 = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.dataGridView6 = new DataGridView();
            this.dataGridView7 = new DataGridView();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.pictureBox2 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.pictureBox4 = new PictureBox();
            this.guna2GradientButton25 = new Guna2GradientButton();
            this.guna2GradientButton26 = new Guna2GradientButton();
            this.guna2GradientButton27 = new Guna2GradientButton();
            this.guna2GradientButton28 = new Guna2GradientButton();
            this.guna2GradientButton29 = new Guna2GradientButton();
            this.guna2GradientButton30 = new Guna2GradientButton();
            this.guna2GradientButton31 = new Guna2GradientButton();
            this.guna2GradientButton32 = new Guna2GradientButton();
            this.guna2GradientButton33 = new Guna2GradientButton();
            this.guna2GradientButton34 = new Guna2GradientButton();
            this.guna2GradientButton35 = new Guna2GradientButton();
            this.guna2GradientButton36 = new Guna2GradientButton();
            this.guna2GradientButton14 = new Guna2GradientButton();
            this.guna2GradientButton13 = new Guna2GradientButton();
            this.timer1 = new Timer(this.components);
            // 
            // top bar: room, business date, time, last item added, search
            // 
            this.label26.Name = "label26";
            this.label26.Text = "Room";
            this.label26.SetBounds(5, 12, 45, 20);
            this.label24.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.label24.Name = "label24";
            this.label24.SetBounds(50, 8, 140, 25);
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            // The code reads the picker's Text as dd-MM-yyyy.
            this.dateTimePicker1.CustomFormat = "dd-MM-yyyy";
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.SetBounds(195, 9, 120, 25);
            this.label27.Name = "label27";
            this.label27.SetBounds(320, 12, 80, 20);
            this.label3.Name = "label3";
            this.label3.Text = "*";
            this.label3.Visible = false;
            this.label3.SetBounds(400, 12, 20, 20);
            this.label28.ForeColor = Color.White;
            this.label28.Name = "label28";
            this.label28.SetBounds(420, 8, 315, 25);
            this.panel2.Controls.AddRange(new Control[] { this.guna2TextBox2, this.pictureBox5 });
            this.panel2.Name = "panel2";
            this.panel2.SetBounds(195, 45, 540, 32);
            this.guna2TextBox2.Name = "guna2TextBox2";
            this.guna2TextBox2.PlaceholderText = "Search";
            this.guna2TextBox2.SetBounds(0, 3, 505, 25);
            this.guna2TextBox2.TextChanged += new System.EventHandler(this.guna2TextBox2_TextChanged);
            this.guna2TextBox2.KeyDown += new KeyEventHandler(this.guna2TextBox2_KeyDown);
            this.guna2TextBox2.KeyPress += new KeyPressEventHandler(this.guna2TextBox2_KeyPress);
            this.guna2TextBox2.Enter += new System.EventHandler(this.guna2TextBox2_Enter);
            this.guna2TextBox2.Leave += new System.EventHandler(this.guna2TextBox2_Leave);
            // Clears the search.
            this.pictureBox5.BackColor = Color.Silver;
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Visible = false;
            this.pictureBox5.SetBounds(510, 4, 24, 24);
            this.pictureBox5.Click += new System.EventHandler(this.pictureBox5_Click);
            // 
            // smoothScrollPanel1: categories (dep); smoothScrollPanel2: the category's or the search's items
            // 
            this.smoothScrollPanel1.Name = "smoothScrollPanel1";
            this.smoothScrollPanel1.SetBounds(5, 45, 185, 670);
            this.smoothScrollPanel2.Name = "smoothScrollPanel2";
            this.smoothScrollPanel2.SetBounds(195, 80, 540, 635);
            // 
            // entry by code, name, quantity and rate
            // 
            this.label4.Name = "label4";
            this.label4.Text = "Code";
            this.label4.SetBounds(740, 12, 40, 20);
            this.textBox4.Name = "textBox4";
            this.textBox4.TabIndex = 1;
            this.textBox4.SetBounds(780, 9, 60, 25);
            this.textBox4.Enter += new System.EventHandler(this.textBox4_Enter);
            this.textBox4.Leave += new System.EventHandler(this.textBox4_Leave);
            this.textBox4.TextChanged += new System.EventHandler(this.textBox4_TextChanged);
            this.textBox4.KeyDown += new KeyEventHandler(this.textBox4_KeyDown);
            this.textBox4.KeyPress += new KeyPressEventHandler(this.textBox4_KeyPress);
            this.label10.Name = "label10";
            this.label10.Text = "Name";
            this.label10.SetBounds(845, 12, 45, 20);
            this.textBox3.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.textBox3.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.textBox3.Name = "textBox3";
            this.textBox3.TabIndex = 0;
            this.textBox3.SetBounds(890, 9, 200, 25);
            this.textBox3.Enter += new System.EventHandler(this.textBox3_Enter);
            this.textBox3.Leave += new System.EventHandler(this.textBox3_Leave);
            this.textBox3.KeyDown += new KeyEventHandler(this.textBox3_KeyDown);
            this.label11.Name = "label11";
            this.label11.Text = "Qty";
            this.label11.SetBounds(1095, 12, 30, 20);
            this.textBox1.Name = "textBox1";
            this.textBox1.TabIndex = 2;
            this.textBox1.SetBounds(1125, 9, 45, 25);
            this.textBox1.Enter += new System.EventHandler(this.textBox1_Enter);
            this.textBox1.Leave += new System.EventHandler(this.textBox1_Leave);
            this.textBox1.KeyPress += new KeyPressEventHandler(this.textBox1_KeyPress);
            this.label8.Enabled = false;
            this.label8.Name = "label8";
            this.label8.Text = "Rate";
            this.label8.SetBounds(1175, 12, 35, 20);
            this.textBox5.Enabled = false;
            this.textBox5.Name = "textBox5";
            this.textBox5.TabIndex = 3;
            this.textBox5.SetBounds(1210, 9, 55, 25);
            this.textBox5.Enter += new System.EventHandler(this.textBox5_Enter);
            this.textBox5.Leave += new System.EventHandler(this.textBox5_Leave);
            this.textBox5.KeyPress += new KeyPressEventHandler(this.textBox5_KeyPress);
            this.button2.Name = "button2";
            this.button2.Text = "Add";
            this.button2.SetBounds(1270, 7, 65, 28);
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.label5.Name = "label5";
            this.label5.Text = "0";
            this.label5.Visible = false;
            this.label5.SetBounds(740, 40, 400, 20);
            // 
            // dataGridView2: the bill; columns in the order the code indexes (11 holds the line's note)
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.Columns.AddRange(new DataGridViewColumn[] { this.sno, this.name, this.sub, this.qty, this.add, this.rate, this.amount, this.close, this.kit, this.Column2, this.Column3, this.Column4, this.Column9, this.Column10 });
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.SetBounds(740, 62, 600, 368);
            // Of the two handlers for the sub, add and close cells, _1 (Form37.CartButtons.cs) is the fuller.
            this.dataGridView2.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView2_CellContentClick_1);
            this.dataGridView2.CellClick += new DataGridViewCellEventHandler(this.dataGridView2_CellClick);
            this.dataGridView2.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dataGridView2_CellBeginEdit);
            this.dataGridView2.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView2_CellEndEdit);
            this.dataGridView2.CellEnter += new DataGridViewCellEventHandler(this.dataGridView2_CellEnter);
            this.dataGridView2.CellLeave += new DataGridViewCellEventHandler(this.dataGridView2_CellLeave);
            this.dataGridView2.CellPainting += new DataGridViewCellPaintingEventHandler(this.dataGridView2_CellPainting);
            this.dataGridView2.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView2_CellValueChanged);
            this.dataGridView2.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dataGridView2_EditingControlShowing);
            this.dataGridView2.MouseDown += new MouseEventHandler(this.dataGridView2_MouseDown);
            this.dataGridView2.MouseMove += new MouseEventHandler(this.dataGridView2_MouseMove);
            this.dataGridView2.MouseUp += new MouseEventHandler(this.dataGridView2_MouseUp);
            this.sno.HeaderText = "No";
            this.sno.Name = "sno";
            this.sno.ReadOnly = true;
            this.sno.Width = 35;
            this.name.HeaderText = "Item (tap for note)";
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.Width = 200;
            this.sub.HeaderText = "-";
            this.sub.Name = "sub";
            // The code fills the -, + and x cells with the images' bytes.
            this.sub.ValueType = typeof(byte[]);
            this.sub.Width = 35;
            this.qty.HeaderText = "Qty";
            this.qty.Name = "qty";
            this.qty.Width = 50;
            this.add.HeaderText = "+";
            this.add.Name = "add";
            this.add.ValueType = typeof(byte[]);
            this.add.Width = 35;
            this.rate.HeaderText = "Rate";
            this.rate.Name = "rate";
            this.rate.ReadOnly = true;
            this.rate.Width = 70;
            this.amount.HeaderText = "Amount";
            this.amount.Name = "amount";
            this.amount.ReadOnly = true;
            this.amount.Width = 80;
            this.close.HeaderText = "x";
            this.close.Name = "close";
            this.close.ValueType = typeof(byte[]);
            this.close.Width = 35;
            this.kit.Name = "kit";
            this.kit.Visible = false;
            this.Column2.Name = "Column2";
            this.Column2.Visible = false;
            this.Column3.Name = "Column3";
            this.Column3.Visible = false;
            this.Column4.HeaderText = "Note";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 60;
            this.Column9.Name = "Column9";
            this.Column9.Visible = false;
            this.Column10.Name = "Column10";
            this.Column10.Visible = false;
            // 
            // totals: lines, quantity, tax and bill total
            // 
            this.label21.Name = "label21";
            this.label21.Text = "Items";
            this.label21.SetBounds(740, 438, 40, 20);
            this.label22.Name = "label22";
            this.label22.Text = "0";
            this.label22.SetBounds(780, 438, 35, 20);
            this.label23.Name = "label23";
            this.label23.Text = "Qty";
            this.label23.SetBounds(815, 438, 30, 20);
            this.label20.Name = "label20";
            this.label20.Text = "0";
            this.label20.SetBounds(845, 438, 40, 20);
            this.label49.Name = "label49";
            this.label49.Text = "GST / CGST / SGST";
            this.label49.SetBounds(885, 438, 125, 20);
            this.label50.Name = "label50";
            this.label50.Text = "0";
            this.label50.SetBounds(1010, 438, 50, 20);
            this.label51.Name = "label51";
            this.label51.Text = "0";
            this.label51.SetBounds(1060, 438, 45, 20);
            this.label53.Name = "label53";
            this.label53.Text = "0";
            this.label53.SetBounds(1105, 438, 45, 20);
            this.label52.Name = "label52";
            this.label52.Text = "Total";
            this.label52.SetBounds(1155, 436, 50, 25);
            this.label7.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            this.label7.Name = "label7";
            this.label7.Text = "0";
            this.label7.SetBounds(1205, 432, 130, 30);
            // 
            // flowLayoutPanel3: keypad for the box last entered
            // 
            this.flowLayoutPanel3.Controls.AddRange(new Control[] { this.guna2GradientButton25, this.guna2GradientButton26, this.guna2GradientButton27, this.guna2GradientButton28, this.guna2GradientButton29, this.guna2GradientButton30, this.guna2GradientButton31, this.guna2GradientButton32, this.guna2GradientButton33, this.guna2GradientButton34, this.guna2GradientButton35, this.guna2GradientButton36, this.guna2GradientButton14, this.guna2GradientButton13, this.guna2GradientButton11 });
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.SetBounds(740, 470, 255, 245);
            this.guna2GradientButton25.Name = "guna2GradientButton25";
            this.guna2GradientButton25.Text = "7";
            this.guna2GradientButton25.Click += new System.EventHandler(this.guna2GradientButton25_Click);
            this.guna2GradientButton26.Name = "guna2GradientButton26";
            this.guna2GradientButton26.Text = "8";
            this.guna2GradientButton26.Click += new System.EventHandler(this.guna2GradientButton26_Click);
            this.guna2GradientButton27.Name = "guna2GradientButton27";
            this.guna2GradientButton27.Text = "9";
            this.guna2GradientButton27.Click += new System.EventHandler(this.guna2GradientButton27_Click);
            this.guna2GradientButton28.Name = "guna2GradientButton28";
            this.guna2GradientButton28.Text = "4";
            this.guna2GradientButton28.Click += new System.EventHandler(this.guna2GradientButton28_Click);
            this.guna2GradientButton29.Name = "guna2GradientButton29";
            this.guna2GradientButton29.Text = "5";
            this.guna2GradientButton29.Click += new System.EventHandler(this.guna2GradientButton29_Click);
            this.guna2GradientButton30.Name = "guna2GradientButton30";
            this.guna2GradientButton30.Text = "6";
            this.guna2GradientButton30.Click += new System.EventHandler(this.guna2GradientButton30_Click);
            this.guna2GradientButton31.Name = "guna2GradientButton31";
            this.guna2GradientButton31.Text = "1";
            this.guna2GradientButton31.Click += new System.EventHandler(this.guna2GradientButton31_Click);
            this.guna2GradientButton32.Name = "guna2GradientButton32";
            this.guna2GradientButton32.Text = "2";
            this.guna2GradientButton32.Click += new System.EventHandler(this.guna2GradientButton32_Click);
            this.guna2GradientButton33.Name = "guna2GradientButton33";
            this.guna2GradientButton33.Text = "3";
            this.guna2GradientButton33.Click += new System.EventHandler(this.guna2GradientButton33_Click);
            this.guna2GradientButton34.Name = "guna2GradientButton34";
            this.guna2GradientButton34.Text = "0";
            this.guna2GradientButton34.Click += new System.EventHandler(this.guna2GradientButton34_Click);
            this.guna2GradientButton35.Name = "guna2GradientButton35";
            this.guna2GradientButton35.Text = ".";
            this.guna2GradientButton35.Click += new System.EventHandler(this.guna2GradientButton35_Click);
            this.guna2GradientButton36.Name = "guna2GradientButton36";
            this.guna2GradientButton36.Text = "Back";
            this.guna2GradientButton36.Click += new System.EventHandler(this.guna2GradientButton36_Click);
            this.guna2GradientButton14.Name = "guna2GradientButton14";
            this.guna2GradientButton14.Text = "* Settle";
            this.guna2GradientButton14.Click += new System.EventHandler(this.guna2GradientButton14_Click);
            this.guna2GradientButton13.Name = "guna2GradientButton13";
            this.guna2GradientButton13.Text = "Enter";
            this.guna2GradientButton13.Click += new System.EventHandler(this.guna2GradientButton13_Click);
            this.guna2GradientButton11.Name = "guna2GradientButton11";
            this.guna2GradientButton11.Text = "Save";
            this.guna2GradientButton11.Click += new System.EventHandler(this.guna2GradientButton11_Click);
            foreach (Control key in this.flowLayoutPanel3.Controls)
            {
                key.Size = new Size(78, 42);
                key.BackColor = Color.Gainsboro;
            }
            // 
            // panel1: actions (flowLayoutPanel4 is centred in it on load); day totals (timer1)
            // 
            this.panel1.Controls.AddRange(new Control[] { this.flowLayoutPanel4, this.label30, this.label29, this.label32, this.label31 });
            this.panel1.Name = "panel1";
            this.panel1.SetBounds(1000, 470, 335, 250);
            this.flowLayoutPanel4.Controls.AddRange(new Control[] { this.guna2GradientButton1, this.button1, this.guna2GradientButton6, this.guna2GradientButton2 });
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.SetBounds(0, 0, 270, 110);
            this.guna2GradientButton1.Name = "guna2GradientButton1";
            this.guna2GradientButton1.Text = "Note";
            this.guna2GradientButton1.Click += new System.EventHandler(this.guna2GradientButton1_Click);
            this.button1.Name = "button1";
            this.button1.Text = "More";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.guna2GradientButton6.Name = "guna2GradientButton6";
            this.guna2GradientButton6.Text = "Settle";
            this.guna2GradientButton6.Click += new System.EventHandler(this.guna2GradientButton6_Click);
            this.guna2GradientButton2.Name = "guna2GradientButton2";
            this.guna2GradientButton2.Text = "Save && Print";
            this.guna2GradientButton2.Click += new System.EventHandler(this.guna2GradientButton2_Click);
            foreach (Control action in this.flowLayoutPanel4.Controls)
            {
                action.Size = new Size(125, 45);
                action.BackColor = Color.LightSkyBlue;
            }
            this.label30.Name = "label30";
            this.label30.Text = "Day sales";
            this.label30.SetBounds(10, 130, 80, 20);
            this.label29.Name = "label29";
            this.label29.Text = "0";
            this.label29.SetBounds(90, 130, 100, 20);
            this.label32.Name = "label32";
            this.label32.Text = "Expenses";
            this.label32.SetBounds(10, 155, 80, 20);
            this.label31.Name = "label31";
            this.label31.Text = "0";
            this.label31.SetBounds(90, 155, 100, 20);
            // 
            // hidden: flags, working grids (taps, day sales, expenses, kitchens, edit lines), the -, + and x images
            // 
            this.label35.Name = "label35";
            this.label35.Visible = false;
            this.label54.Name = "label54";
            this.label54.Visible = false;
            this.label63.Name = "label63";
            this.label63.Visible = false;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Columns.Add(this.dataGridViewTextBoxColumn1);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Visible = false;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridView3.AllowUserToAddRows = false;
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.Visible = false;
            this.dataGridView4.AllowUserToAddRows = false;
            this.dataGridView4.Name = "dataGridView4";
            this.dataGridView4.Visible = false;
            this.dataGridView5.AllowUserToAddRows = false;
            this.dataGridView5.Columns.Add(this.Column1);
            this.dataGridView5.Name = "dataGridView5";
            this.dataGridView5.Visible = false;
            this.Column1.Name = "Column1";
            this.dataGridView6.AllowUserToAddRows = false;
            this.dataGridView6.Name = "dataGridView6";
            this.dataGridView6.Visible = false;
            this.dataGridView7.AllowUserToAddRows = false;
            this.dataGridView7.Columns.AddRange(new DataGridViewColumn[] { this.Column5, this.Column6, this.Column7, this.Column8 });
            this.dataGridView7.Name = "dataGridView7";
            this.dataGridView7.Visible = false;
            this.Column5.Name = "Column5";
            this.Column6.Name = "Column6";
            this.Column7.Name = "Column7";
            this.Column8.Name = "Column8";
            this.pictureBox2.Image = new Bitmap(16, 16);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Visible = false;
            this.pictureBox3.Image = new Bitmap(16, 16);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Visible = false;
            this.pictureBox4.Image = new Bitmap(16, 16);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Visible = false;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form37
            // 
            this.ClientSize = new Size(1340, 720);
            this.Controls.AddRange(new Control[] { this.textBox3, this.textBox4, this.textBox1, this.textBox5, this.label26, this.label24, this.dateTimePicker1, this.label27, this.label3, this.label28, this.panel2, this.smoothScrollPanel1, this.smoothScrollPanel2, this.label4, this.label10, this.label11, this.label8, this.button2, this.label5, this.dataGridView2, this.label21, this.label22, this.label23, this.label20, this.label49, this.label50, this.label51, this.label53, this.label52, this.label7, this.flowLayoutPanel3, this.panel1, this.label35, this.label54, this.label63, this.dataGridView1, this.dataGridView3, this.dataGridView4, this.dataGridView5, this.dataGridView6, this.dataGridView7, this.pictureBox2, this.pictureBox3, this.pictureBox4 });
            this.KeyPreview = true;
            this.Name = "Form37";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Room";
            this.Load += new System.EventHandler(this.Form37_Load);
            this.KeyDown += new KeyEventHandler(this.Form37_KeyDown);
        }
    }
}
