using System.Drawing;
using System.Windows.Forms;
using Guna.UI2.WinForms;
using Microsoft.Reporting.WinForms;

namespace valtanix
{
    partial class Form16
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new Panel();
            this.guna2GradientButton6 = new Guna2GradientButton();
            this.guna2GradientButton3 = new Guna2GradientButton();
            this.guna2GradientButton5 = new Guna2GradientButton();
            this.guna2GradientButton4 = new Guna2GradientButton();
            this.guna2GradientButton8 = new Guna2GradientButton();
            this.dateTimePicker1 = new DateTimePicker();
            this.label11 = new Label();
            this.label3 = new Label();
            this.label63 = new Label();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.label4 = new Label();
            this.textBox4 = new TextBox();
            this.label10 = new Label();
            this.textBox3 = new TextBox();
            this.label24 = new Label();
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
            this.label54 = new Label();
            this.flowLayoutPanel3 = new FlowLayoutPanel();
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
            this.guna2GradientButton15 = new Guna2GradientButton();
            this.guna2GradientButton13 = new Guna2GradientButton();
            this.guna2GradientButton1 = new Guna2GradientButton();
            this.guna2GradientButton7 = new Guna2GradientButton();
            this.button1 = new Button();
            this.guna2GradientButton2 = new Guna2GradientButton();
            this.guna2GradientButton11 = new Guna2GradientButton();
            this.button3 = new Button();
            this.guna2GradientButton9 = new Guna2GradientButton();
            this.label30 = new Label();
            this.label29 = new Label();
            this.label32 = new Label();
            this.label31 = new Label();
            this.dataGridView1 = new DataGridView();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridView3 = new DataGridView();
            this.dataGridView4 = new DataGridView();
            this.dataGridView5 = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.dataGridView6 = new DataGridView();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.pictureBox2 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.pictureBox4 = new PictureBox();
            this.reportViewer1 = new ReportViewer();
            this.reportViewer2 = new ReportViewer();
            this.reportViewer3 = new ReportViewer();
            this.reportViewer4 = new ReportViewer();
            this.timer1 = new Timer(this.components);
            // 
            // panel1: order types, date, time and the note mark
            // 
            this.panel1.Controls.AddRange(new Control[] { this.guna2GradientButton6, this.guna2GradientButton3, this.guna2GradientButton5, this.guna2GradientButton4, this.guna2GradientButton8, this.dateTimePicker1, this.label11, this.label3, this.label63 });
            this.panel1.Name = "panel1";
            this.panel1.SetBounds(0, 0, 1340, 50);
            this.guna2GradientButton6.Name = "guna2GradientButton6";
            this.guna2GradientButton6.FillColor = Color.LightSkyBlue;
            this.guna2GradientButton6.Text = "Take Away";
            this.guna2GradientButton6.SetBounds(5, 5, 110, 40);
            this.guna2GradientButton6.Click += new System.EventHandler(this.guna2GradientButton6_Click);
            this.guna2GradientButton3.Name = "guna2GradientButton3";
            this.guna2GradientButton3.FillColor = Color.LightSkyBlue;
            this.guna2GradientButton3.Text = "Pick Up";
            this.guna2GradientButton3.SetBounds(120, 5, 110, 40);
            this.guna2GradientButton3.Click += new System.EventHandler(this.guna2GradientButton3_Click);
            this.guna2GradientButton5.Name = "guna2GradientButton5";
            this.guna2GradientButton5.FillColor = Color.LightSkyBlue;
            this.guna2GradientButton5.Text = "Dine In";
            this.guna2GradientButton5.SetBounds(235, 5, 110, 40);
            this.guna2GradientButton5.Click += new System.EventHandler(this.guna2GradientButton5_Click);
            this.guna2GradientButton4.Name = "guna2GradientButton4";
            this.guna2GradientButton4.FillColor = Color.LightSkyBlue;
            this.guna2GradientButton4.Text = "Swiggy";
            this.guna2GradientButton4.SetBounds(350, 5, 110, 40);
            this.guna2GradientButton4.Click += new System.EventHandler(this.guna2GradientButton4_Click);
            this.guna2GradientButton8.Name = "guna2GradientButton8";
            this.guna2GradientButton8.FillColor = Color.LightSkyBlue;
            this.guna2GradientButton8.Text = "Room";
            this.guna2GradientButton8.SetBounds(465, 5, 110, 40);
            this.guna2GradientButton8.Click += new System.EventHandler(this.guna2GradientButton8_Click);
            // The code sends the picker's Text to CONVERT(datetime, x, 103), so it shows dd-MM-yyyy.
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.CustomFormat = "dd-MM-yyyy";
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.SetBounds(600, 12, 120, 25);
            this.label11.Name = "label11";
            this.label11.SetBounds(730, 15, 80, 20);
            this.label3.Name = "label3";
            this.label3.Text = "*";
            this.label3.Visible = false;
            this.label3.SetBounds(800, 15, 400, 20);
            this.label63.Name = "label63";
            this.label63.Visible = false;
            // 
            // flowLayoutPanel1: departments; flowLayoutPanel2: the department's items
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.SetBounds(0, 50, 170, 660);
            this.flowLayoutPanel2.AutoScroll = true;
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.SetBounds(170, 50, 500, 660);
            // 
            // entry by code, name, quantity and rate
            // 
            this.label4.Name = "label4";
            this.label4.Text = "Code";
            this.label4.SetBounds(675, 58, 45, 20);
            this.textBox4.Name = "textBox4";
            this.textBox4.TabIndex = 1;
            this.textBox4.SetBounds(720, 55, 70, 25);
            this.textBox4.Enter += new System.EventHandler(this.textBox4_Enter);
            this.textBox4.Leave += new System.EventHandler(this.textBox4_Leave);
            this.textBox4.TextChanged += new System.EventHandler(this.textBox4_TextChanged);
            this.textBox4.KeyDown += new KeyEventHandler(this.textBox4_KeyDown);
            this.textBox4.KeyPress += new KeyPressEventHandler(this.textBox4_KeyPress);
            this.label10.Name = "label10";
            this.label10.Text = "Name";
            this.label10.SetBounds(800, 58, 50, 20);
            this.textBox3.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.textBox3.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.textBox3.Name = "textBox3";
            this.textBox3.TabIndex = 0;
            this.textBox3.SetBounds(850, 55, 200, 25);
            this.textBox3.Enter += new System.EventHandler(this.textBox3_Enter);
            this.textBox3.Leave += new System.EventHandler(this.textBox3_Leave);
            this.textBox3.KeyDown += new KeyEventHandler(this.textBox3_KeyDown);
            this.label24.Name = "label24";
            this.label24.Text = "Qty";
            this.label24.SetBounds(1060, 58, 35, 20);
            this.textBox1.Name = "textBox1";
            this.textBox1.TabIndex = 2;
            this.textBox1.SetBounds(1095, 55, 50, 25);
            this.textBox1.Enter += new System.EventHandler(this.textBox1_Enter);
            this.textBox1.Leave += new System.EventHandler(this.textBox1_Leave);
            this.textBox1.KeyPress += new KeyPressEventHandler(this.textBox1_KeyPress);
            this.label8.Enabled = false;
            this.label8.Name = "label8";
            this.label8.Text = "Rate";
            this.label8.SetBounds(1150, 58, 40, 20);
            this.textBox5.Enabled = false;
            this.textBox5.Name = "textBox5";
            this.textBox5.TabIndex = 3;
            this.textBox5.SetBounds(1190, 55, 70, 25);
            this.textBox5.Enter += new System.EventHandler(this.textBox5_Enter);
            this.textBox5.Leave += new System.EventHandler(this.textBox5_Leave);
            this.textBox5.KeyPress += new KeyPressEventHandler(this.textBox5_KeyPress);
            this.button2.Name = "button2";
            this.button2.Text = "Add";
            this.button2.SetBounds(1270, 53, 65, 28);
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.label5.Name = "label5";
            this.label5.Text = "0";
            this.label5.Visible = false;
            this.label5.SetBounds(675, 85, 400, 20);
            // 
            // dataGridView2: the bill; columns in the order the code indexes
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.Columns.AddRange(new DataGridViewColumn[] { this.sno, this.name, this.sub, this.qty, this.add, this.rate, this.amount, this.close, this.kit, this.Column2 });
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.SetBounds(675, 110, 660, 330);
            this.dataGridView2.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView2_CellContentClick_1);
            this.sno.HeaderText = "No";
            this.sno.Name = "sno";
            this.sno.Width = 40;
            this.name.HeaderText = "Item";
            this.name.Name = "name";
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
            this.rate.Width = 70;
            this.amount.HeaderText = "Amount";
            this.amount.Name = "amount";
            this.amount.Width = 80;
            this.close.HeaderText = "x";
            this.close.Name = "close";
            this.close.ValueType = typeof(byte[]);
            this.close.Width = 35;
            this.kit.HeaderText = "Kitchen";
            this.kit.Name = "kit";
            this.Column2.HeaderText = "Tax";
            this.Column2.Name = "Column2";
            this.Column2.Visible = false;
            // 
            // totals: lines, quantity, tax and bill total
            // 
            this.label21.Name = "label21";
            this.label21.Text = "Items";
            this.label21.SetBounds(675, 448, 45, 20);
            this.label22.Name = "label22";
            this.label22.Text = "0";
            this.label22.SetBounds(720, 448, 40, 20);
            this.label23.Name = "label23";
            this.label23.Text = "Qty";
            this.label23.SetBounds(765, 448, 35, 20);
            this.label20.Name = "label20";
            this.label20.Text = "0";
            this.label20.SetBounds(800, 448, 40, 20);
            this.label49.Name = "label49";
            this.label49.Text = "GST / CGST / SGST";
            this.label49.SetBounds(845, 448, 135, 20);
            this.label50.Name = "label50";
            this.label50.Text = "0";
            this.label50.SetBounds(980, 448, 50, 20);
            this.label51.Name = "label51";
            this.label51.Text = "0";
            this.label51.SetBounds(1030, 448, 50, 20);
            this.label53.Name = "label53";
            this.label53.Text = "0";
            this.label53.SetBounds(1080, 448, 50, 20);
            this.label52.Name = "label52";
            this.label52.Text = "Total";
            this.label52.SetBounds(1140, 444, 60, 25);
            this.label7.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            this.label7.Name = "label7";
            this.label7.Text = "0";
            this.label7.SetBounds(1200, 440, 135, 30);
            this.label54.Name = "label54";
            this.label54.Visible = false;
            // 
            // flowLayoutPanel3: keypad for the field last entered
            // 
            this.flowLayoutPanel3.Controls.AddRange(new Control[] { this.guna2GradientButton25, this.guna2GradientButton26, this.guna2GradientButton27, this.guna2GradientButton28, this.guna2GradientButton29, this.guna2GradientButton30, this.guna2GradientButton31, this.guna2GradientButton32, this.guna2GradientButton33, this.guna2GradientButton34, this.guna2GradientButton35, this.guna2GradientButton36, this.guna2GradientButton14, this.guna2GradientButton15, this.guna2GradientButton13 });
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.SetBounds(675, 475, 255, 245);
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
            this.guna2GradientButton14.Text = "* Pay";
            this.guna2GradientButton14.Click += new System.EventHandler(this.guna2GradientButton14_Click);
            this.guna2GradientButton15.Name = "guna2GradientButton15";
            this.guna2GradientButton15.Text = "- Save";
            this.guna2GradientButton15.Click += new System.EventHandler(this.guna2GradientButton15_Click);
            this.guna2GradientButton13.Name = "guna2GradientButton13";
            this.guna2GradientButton13.Text = "Enter";
            this.guna2GradientButton13.Click += new System.EventHandler(this.guna2GradientButton13_Click);
            foreach (Control key in this.flowLayoutPanel3.Controls)
            {
                key.Size = new Size(78, 42);
                key.BackColor = Color.Gainsboro;
            }
            // 
            // actions
            // 
            this.guna2GradientButton1.Name = "guna2GradientButton1";
            this.guna2GradientButton1.FillColor = Color.LightSkyBlue;
            this.guna2GradientButton1.Text = "Notes";
            this.guna2GradientButton1.SetBounds(940, 480, 125, 45);
            this.guna2GradientButton1.Click += new System.EventHandler(this.guna2GradientButton1_Click);
            this.guna2GradientButton7.Name = "guna2GradientButton7";
            this.guna2GradientButton7.FillColor = Color.LightSkyBlue;
            this.guna2GradientButton7.Text = "Clear";
            this.guna2GradientButton7.SetBounds(1070, 480, 125, 45);
            this.guna2GradientButton7.Click += new System.EventHandler(this.guna2GradientButton7_Click);
            this.button1.Name = "button1";
            this.button1.Text = "More";
            this.button1.SetBounds(940, 530, 125, 45);
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.guna2GradientButton9.Name = "guna2GradientButton9";
            this.guna2GradientButton9.Visible = false;
            this.guna2GradientButton9.Click += new System.EventHandler(this.guna2GradientButton9_Click);
            this.guna2GradientButton2.Name = "guna2GradientButton2";
            this.guna2GradientButton2.FillColor = Color.LightSkyBlue;
            this.guna2GradientButton2.Text = "Save && Print";
            this.guna2GradientButton2.SetBounds(1070, 530, 125, 45);
            this.guna2GradientButton2.Click += new System.EventHandler(this.guna2GradientButton2_Click);
            this.guna2GradientButton11.Name = "guna2GradientButton11";
            this.guna2GradientButton11.FillColor = Color.LightSkyBlue;
            this.guna2GradientButton11.Text = "Print";
            this.guna2GradientButton11.SetBounds(940, 580, 125, 45);
            this.guna2GradientButton11.Click += new System.EventHandler(this.guna2GradientButton11_Click);
            this.button3.Name = "button3";
            this.button3.Text = "Save (2 copies)";
            this.button3.SetBounds(1070, 580, 125, 45);
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // day totals (timer1): sales and expenses of the picker's date
            // 
            this.label30.Name = "label30";
            this.label30.Text = "Sales";
            this.label30.SetBounds(1205, 485, 60, 20);
            this.label29.Name = "label29";
            this.label29.Text = "0";
            this.label29.SetBounds(1265, 485, 70, 20);
            this.label32.Name = "label32";
            this.label32.Text = "Expenses";
            this.label32.SetBounds(1205, 510, 60, 20);
            this.label31.Name = "label31";
            this.label31.Text = "0";
            this.label31.SetBounds(1265, 510, 70, 20);
            // 
            // working grids (hidden): taps, day sales, expenses, kitchens, amounts
            // 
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
            this.dataGridView6.Columns.Add(this.Column3);
            this.dataGridView6.Name = "dataGridView6";
            this.dataGridView6.Visible = false;
            this.Column3.Name = "Column3";
            // The bill grid's -, + and x cells take these images.
            this.pictureBox2.Image = new Bitmap(16, 16);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Visible = false;
            this.pictureBox3.Image = new Bitmap(16, 16);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Visible = false;
            this.pictureBox4.Image = new Bitmap(16, 16);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Visible = false;
            // 
            // report layouts: receipt, plain receipt, KOT, receipt with QR
            // 
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "valtanix.Report20.rdlc";
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Visible = false;
            this.reportViewer2.LocalReport.ReportEmbeddedResource = "valtanix.Report27.rdlc";
            this.reportViewer2.Name = "reportViewer2";
            this.reportViewer2.Visible = false;
            this.reportViewer3.LocalReport.ReportEmbeddedResource = "valtanix.Report28.rdlc";
            this.reportViewer3.Name = "reportViewer3";
            this.reportViewer3.Visible = false;
            this.reportViewer4.LocalReport.ReportEmbeddedResource = "valtanix.Report29.rdlc";
            this.reportViewer4.Name = "reportViewer4";
            this.reportViewer4.Visible = false;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form16
            // 
            this.ClientSize = new Size(1340, 710);
            this.Controls.AddRange(new Control[] { this.textBox3, this.textBox4, this.textBox1, this.textBox5, this.panel1, this.flowLayoutPanel1, this.flowLayoutPanel2, this.label4, this.label10, this.label24, this.label8, this.button2, this.label5, this.dataGridView2, this.label21, this.label22, this.label23, this.label20, this.label49, this.label50, this.label51, this.label53, this.label52, this.label7, this.label54, this.flowLayoutPanel3, this.guna2GradientButton1, this.guna2GradientButton7, this.button1, this.guna2GradientButton9, this.guna2GradientButton2, this.guna2GradientButton11, this.button3, this.label30, this.label29, this.label32, this.label31, this.dataGridView1, this.dataGridView3, this.dataGridView4, this.dataGridView5, this.dataGridView6, this.pictureBox2, this.pictureBox3, this.pictureBox4, this.reportViewer1, this.reportViewer2, this.reportViewer3, this.reportViewer4 });
            this.KeyPreview = true;
            this.Name = "Form16";
            this.Text = "Zomato";
            this.Load += new System.EventHandler(this.Form16_Load);
            this.KeyDown += new KeyEventHandler(this.Form16_KeyDown);
        }
    }
}
