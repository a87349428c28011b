namespace valtanix
{
    partial class Form57
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form57));
            this.guna2GradientButton30.Name = "guna2GradientButton30";
            this.guna2GradientButton30.Size = new System.Drawing.Size(289, 63);
            this.guna2GradientButton30.TabIndex = 55;
            this.guna2GradientButton30.Text = "Item-wise Sale Report";
            this.guna2GradientButton30.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.guna2GradientButton30.Click += new System.EventHandler(this.guna2GradientButton30_Click);
            // 
            // guna2GradientButton31
            // 
            this.guna2GradientButton31.BorderColor = System.Drawing.Color.Gray;
            this.guna2GradientButton31.BorderRadius = 5;
            this.guna2GradientButton31.BorderThickness = 1;
            this.guna2GradientButton31.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            this.guna2GradientButton31.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            this.guna2GradientButton31.DisabledState.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.guna2GradientButton31.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.guna2GradientButton31.DisabledState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            this.guna2GradientButton31.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton31.FillColor2 = System.Drawing.Color.White;
            this.guna2GradientButton31.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold);
            this.guna2GradientButton31.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.guna2GradientButton31.Image = ((System.Drawing.Image)(resources.GetObject("guna2GradientButton31.Image")));
            this.guna2GradientButton31.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.guna2GradientButton31.ImageSize = new System.Drawing.Size(30, 30);
            this.guna2GradientButton31.Location = new System.Drawing.Point(332, 10);
            this.guna2GradientButton31.Margin = new System.Windows.Forms.Padding(20, 10, 3, 10);
            this.guna2GradientButton31.Name = "guna2GradientButton31";
            this.guna2GradientButton31.Size = new System.Drawing.Size(289, 63);
            this.guna2GradientButton31.TabIndex = 56;
            this.guna2GradientButton31.Text = "Single Item Sale Report";
            this.guna2GradientButton31.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.guna2GradientButton31.Click += new System.EventHandler(this.guna2GradientButton31_Click);
            // 
            // guna2GradientButton32
            // 
            this.guna2GradientButton32.BorderColor = System.Drawing.Color.Gray;
            this.guna2GradientButton32.BorderRadius = 5;
            this.guna2GradientButton32.BorderThickness = 1;
            this.guna2GradientButton32.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            this.guna2GradientButton32.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            this.guna2GradientButton32.DisabledState.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.guna2GradientButton32.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.guna2GradientButton32.DisabledState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            this.guna2GradientButton32.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton32.FillColor2 = System.Drawing.Color.White;
            this.guna2GradientButton32.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold);
            this.guna2GradientButton32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.guna2GradientButton32.Image = ((System.Drawing.Image)(resources.GetObject("guna2GradientButton32.Image")));
            this.guna2GradientButton32.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.guna2GradientButton32.ImageSize = new System.Drawing.Size(30, 30);
            this.guna2GradientButton32.Location = new System.Drawing.Point(644, 10);
            this.guna2GradientButton32.Margin = new System.Windows.Forms.Padding(20, 10, 3, 10);
            this.guna2GradientButton32.Name = "guna2GradientButton32";
            this.guna2GradientButton32.Size = new System.Drawing.Size(289, 63);
            this.guna2GradientButton32.TabIndex = 57;
            this.guna2GradientButton32.Text = "Expenditure Report";
            this.guna2GradientButton32.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.guna2GradientButton32.Click += new System.EventHandler(this.guna2GradientButton32_Click);
            // 
            // guna2GradientButton33
            // 
            this.guna2GradientButton33.BorderColor = System.Drawing.Color.Gray;
            this.guna2GradientButton33.BorderRadius = 5;
            this.guna2GradientButton33.BorderThickness = 1;
            this.guna2GradientButton33.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            this.guna2GradientButton33.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            this.guna2GradientButton33.DisabledState.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.guna2GradientButton33.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.guna2GradientButton33.DisabledState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            this.guna2GradientButton33.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton33.FillColor2 = System.Drawing.Color.White;
            this.guna2GradientButton33.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold);
            this.guna2GradientButton33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.guna2GradientButton33.Image = ((System.Drawing.Image)(resources.GetObject("guna2GradientButton33.Image")));
            this.guna2GradientButton33.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.guna2GradientButton33.ImageSize = new System.Drawing.Size(30, 30);
            this.guna2GradientButton33.Location = new System.Drawing.Point(20, 93);
            this.guna2GradientButton33.Margin = new System.Windows.Forms.Padding(20, 10, 3, 10);
            this.guna2GradientButton33.Name = "guna2GradientButton33";
            this.guna2GradientButton33.Size = new System.Drawing.Size(289, 63);
            this.guna2GradientButton33.TabIndex = 58;
            this.guna2GradientButton33.Text = "Expenditure Account Report";
            this.guna2GradientButton33.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.guna2GradientButton33.Click += new System.EventHandler(this.guna2GradientButton33_Click);
            // 
            // guna2GradientButton34
            // 
            this.guna2GradientButton34.BorderColor = System.Drawing.Color.Gray;
            this.guna2GradientButton34.BorderRadius = 5;
            this.guna2GradientButton34.BorderThickness = 1;
            this.guna2GradientButton34.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            this.guna2GradientButton34.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            this.guna2GradientButton34.DisabledState.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.guna2GradientButton34.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.guna2GradientButton34.DisabledState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            this.guna2GradientButton34.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton34.FillColor2 = System.Drawing.Color.White;
            this.guna2GradientButton34.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold);
            this.guna2GradientButton34.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.guna2GradientButton34.Image = ((System.Drawing.Image)(resources.GetObject("guna2GradientButton34.Image")));
            this.guna2GradientButton34.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.guna2GradientButton34.ImageSize = new System.Drawing.Size(30, 30);
            this.guna2GradientButton34.Location = new System.Drawing.Point(332, 93);
            this.guna2GradientButton34.Margin = new System.Windows.Forms.Padding(20, 10, 3, 10);
            this.guna2GradientButton34.Name = "guna2GradientButton34";
            this.guna2GradientButton34.Size = new System.Drawing.Size(289, 63);
            this.guna2GradientButton34.TabIndex = 59;
            this.guna2GradientButton34.Text = "Payment Mode Report";
            this.guna2GradientButton34.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.guna2GradientButton34.Click += new System.EventHandler(this.guna2GradientButton34_Click);
            // 
            // guna2GradientButton35
            // 
            this.guna2GradientButton35.BorderColor = System.Drawing.Color.Gray;
            this.guna2GradientButton35.BorderRadius = 5;
            this.guna2GradientButton35.BorderThickness = 1;
            this.guna2GradientButton35.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            this.guna2GradientButton35.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            this.guna2GradientButton35.DisabledState.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.guna2GradientButton35.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.guna2GradientButton35.DisabledState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            this.guna2GradientButton35.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton35.FillColor2 = System.Drawing.Color.White;
            this.guna2GradientButton35.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold);
            this.guna2GradientButton35.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.guna2GradientButton35.Image = ((System.Drawing.Image)(resources.GetObject("guna2GradientButton35.Image")));
            this.guna2GradientButton35.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.guna2GradientButton35.ImageSize = new System.Drawing.Size(30, 30);
            this.guna2GradientButton35.Location = new System.Drawing.Point(644, 93);
            this.guna2GradientButton35.Margin = new System.Windows.Forms.Padding(20, 10, 3, 10);
            this.guna2GradientButton35.Name = "guna2GradientButton35";
            this.guna2GradientButton35.Size = new System.Drawing.Size(289, 63);
            this.guna2GradientButton35.TabIndex = 60;
            this.guna2GradientButton35.Text = "Bill Wise Discount Report";
            this.guna2GradientButton35.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.guna2GradientButton35.Click += new System.EventHandler(this.guna2GradientButton35_Click);
            // 
            // guna2GradientButton36
            // 
            this.guna2GradientButton36.BorderColor = System.Drawing.Color.Gray;
            this.guna2GradientButton36.BorderRadius = 5;
            this.guna2GradientButton36.BorderThickness = 1;
            this.guna2GradientButton36.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            this.guna2GradientButton36.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            this.guna2GradientButton36.DisabledState.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.guna2GradientButton36.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.guna2GradientButton36.DisabledState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            this.guna2GradientButton36.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton36.FillColor2 = System.Drawing.Color.White;
            this.guna2GradientButton36.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold);
            this.guna2GradientButton36.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.guna2GradientButton36.Image = ((System.Drawing.Image)(resources.GetObject("guna2GradientButton36.Image")));
            this.guna2GradientButton36.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.guna2GradientButton36.ImageSize = new System.Drawing.Size(30, 30);
            this.guna2GradientButton36.Location = new System.Drawing.Point(20, 176);
            this.guna2GradientButton36.Margin = new System.Windows.Forms.Padding(20, 10, 3, 10);
            this.guna2GradientButton36.Name = "guna2GradientButton36";
            this.guna2GradientButton36.Size = new System.Drawing.Size(289, 63);
            this.guna2GradientButton36.TabIndex = 61;
            this.guna2GradientButton36.Text = "Date Wise Sales Summary";
            this.guna2GradientButton36.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.guna2GradientButton36.Click += new System.EventHandler(this.guna2GradientButton36_Click);
            // 
            // guna2GradientButton37
            // 
            this.guna2GradientButton37.BorderColor = System.Drawing.Color.Gray;
            this.guna2GradientButton37.BorderRadius = 5;
            this.guna2GradientButton37.BorderThickness = 1;
            this.guna2GradientButton37.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            this.guna2GradientButton37.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            this.guna2GradientButton37.DisabledState.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.guna2GradientButton37.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.guna2GradientButton37.DisabledState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            this.guna2GradientButton37.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton37.FillColor2 = System.Drawing.Color.White;
            this.guna2GradientButton37.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold);
            this.guna2GradientButton37.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.guna2GradientButton37.Image = ((System.Drawing.Image)(resources.GetObject("guna2GradientButton37.Image")));
            this.guna2GradientButton37.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.guna2GradientButton37.ImageSize = new System.Drawing.Size(30, 30);
            this.guna2GradientButton37.Location = new System.Drawing.Point(332, 176);
            this.guna2GradientButton37.Margin = new System.Windows.Forms.Padding(20, 10, 3, 10);
            this.guna2GradientButton37.Name = "guna2GradientButton37";
            this.guna2GradientButton37.Size = new System.Drawing.Size(289, 63);
            this.guna2GradientButton37.TabIndex = 62;
            this.guna2GradientButton37.Text = "Rooms Sales Report";
            this.guna2GradientButton37.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.guna2GradientButton37.Click += new System.EventHandler(this.guna2GradientButton37_Click);
            // 
            // guna2GradientButton38
            // 
            this.guna2GradientButton38.BorderColor = System.Drawing.Color.Gray;
            this.guna2GradientButton38.BorderRadius = 5;
            this.guna2GradientButton38.BorderThickness = 1;
            this.guna2GradientButton38.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            this.guna2GradientButton38.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            this.guna2GradientButton38.DisabledState.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.guna2GradientButton38.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.guna2GradientButton38.DisabledState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            this.guna2GradientButton38.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton38.FillColor2 = System.Drawing.Color.White;
            this.guna2GradientButton38.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold);
            this.guna2GradientButton38.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.guna2GradientButton38.Image = ((System.Drawing.Image)(resources.GetObject("guna2GradientButton38.Image")));
            this.guna2GradientButton38.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.guna2GradientButton38.ImageSize = new System.Drawing.Size(30, 30);
            this.guna2GradientButton38.Location = new System.Drawing.Point(644, 176);
            this.guna2GradientButton38.Margin = new System.Windows.Forms.Padding(20, 10, 3, 10);
            this.guna2GradientButton38.Name = "guna2GradientButton38";
            this.guna2GradientButton38.Size = new System.Drawing.Size(289, 63);
            this.guna2GradientButton38.TabIndex = 63;
            this.guna2GradientButton38.Text = "Room Wise Sales Report";
            this.guna2GradientButton38.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.guna2GradientButton38.Click += new System.EventHandler(this.guna2GradientButton38_Click);
            // 
            // guna2GradientButton39
            // 
            this.guna2GradientButton39.BorderColor = System.Drawing.Color.Gray;
            this.guna2GradientButton39.BorderRadius = 5;
            this.guna2GradientButton39.BorderThickness = 1;
            this.guna2GradientButton39.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            this.guna2GradientButton39.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            this.guna2GradientButton39.DisabledState.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.guna2GradientButton39.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.guna2GradientButton39.DisabledState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            this.guna2GradientButton39.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton39.FillColor2 = System.Drawing.Color.White;
            this.guna2GradientButton39.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold);
            this.guna2GradientButton39.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.guna2GradientButton39.Image = ((System.Drawing.Image)(resources.GetObject("guna2GradientButton39.Image")));
            this.guna2GradientButton39.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.guna2GradientButton39.ImageSize = new System.Drawing.Size(30, 30);
            this.guna2GradientButton39.Location = new System.Drawing.Point(20, 259);
            this.guna2GradientButton39.Margin = new System.Windows.Forms.Padding(20, 10, 3, 10);
            this.guna2GradientButton39.Name = "guna2GradientButton39";
            this.guna2GradientButton39.Size = new System.Drawing.Size(289, 63);
            this.guna2GradientButton39.TabIndex = 64;
            this.guna2GradientButton39.Text = "Credit Customer Report";
            this.guna2GradientButton39.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.guna2GradientButton39.Click += new System.EventHandler(this.guna2GradientButton39_Click);
            // 
            // guna2GradientButton40
            // 
            this.guna2GradientButton40.BorderColor = System.Drawing.Color.Gray;
            this.guna2GradientButton40.BorderRadius = 5;
            this.guna2GradientButton40.BorderThickness = 1;
            this.guna2GradientButton40.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            this.guna2GradientButton40.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            this.guna2GradientButton40.DisabledState.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.guna2GradientButton40.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.guna2GradientButton40.DisabledState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            this.guna2GradientButton40.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton40.FillColor2 = System.Drawing.Color.White;
            this.guna2GradientButton40.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold);
            this.guna2GradientButton40.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.guna2GradientButton40.Image = ((System.Drawing.Image)(resources.GetObject("guna2GradientButton40.Image")));
            this.guna2GradientButton40.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.guna2GradientButton40.ImageSize = new System.Drawing.Size(30, 30);
            this.guna2GradientButton40.Location = new System.Drawing.Point(332, 259);
            this.guna2GradientButton40.Margin = new System.Windows.Forms.Padding(20, 10, 3, 10);
            this.guna2GradientButton40.Name = "guna2GradientButton40";
            this.guna2GradientButton40.Size = new System.Drawing.Size(289, 63);
            this.guna2GradientButton40.TabIndex = 65;
            this.guna2GradientButton40.Text = "Customer Wise Statment";
            this.guna2GradientButton40.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.guna2GradientButton40.Click += new System.EventHandler(this.guna2GradientButton40_Click);
            // 
            // guna2GradientButton41
            // 
            this.guna2GradientButton41.BorderColor = System.Drawing.Color.Gray;
            this.guna2GradientButton41.BorderRadius = 5;
            this.guna2GradientButton41.BorderThickness = 1;
            this.guna2GradientButton41.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            this.guna2GradientButton41.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            this.guna2GradientButton41.DisabledState.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.guna2GradientButton41.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.guna2GradientButton41.DisabledState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            this.guna2GradientButton41.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton41.FillColor2 = System.Drawing.Color.White;
            this.guna2GradientButton41.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold);
            this.guna2GradientButton41.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.guna2GradientButton41.Image = ((System.Drawing.Image)(resources.GetObject("guna2GradientButton41.Image")));
            this.guna2GradientButton41.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.guna2GradientButton41.ImageSize = new System.Drawing.Size(30, 30);
            this.guna2GradientButton41.Location = new System.Drawing.Point(644, 259);
            this.guna2GradientButton41.Margin = new System.Windows.Forms.Padding(20, 10, 3, 10);
            this.guna2GradientButton41.Name = "guna2GradientButton41";
            this.guna2GradientButton41.Size = new System.Drawing.Size(289, 63);
            this.guna2GradientButton41.TabIndex = 66;
            this.guna2GradientButton41.Text = "Void KOT Report";
            this.guna2GradientButton41.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.guna2GradientButton41.Click += new System.EventHandler(this.guna2GradientButton41_Click);
            // 
            // guna2GradientButton42
            // 
            this.guna2GradientButton42.BorderColor = System.Drawing.Color.Gray;
            this.guna2GradientButton42.BorderRadius = 5;
            this.guna2GradientButton42.BorderThickness = 1;
            this.guna2GradientButton42.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            this.guna2GradientButton42.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            this.guna2GradientButton42.DisabledState.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.guna2GradientButton42.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.guna2GradientButton42.DisabledState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            this.guna2GradientButton42.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton42.FillColor2 = System.Drawing.Color.White;
            this.guna2GradientButton42.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold);
            this.guna2GradientButton42.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.guna2GradientButton42.Image = ((System.Drawing.Image)(resources.GetObject("guna2GradientButton42.Image")));
            this.guna2GradientButton42.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.guna2GradientButton42.ImageSize = new System.Drawing.Size(30, 30);
            this.guna2GradientButton42.Location = new System.Drawing.Point(20, 342);
            this.guna2GradientButton42.Margin = new System.Windows.Forms.Padding(20, 10, 3, 10);
            this.guna2GradientButton42.Name = "guna2GradientButton42";
            this.guna2GradientButton42.Size = new System.Drawing.Size(289, 63);
            this.guna2GradientButton42.TabIndex = 67;
            this.guna2GradientButton42.Text = "Bill Wise GST Report";
            this.guna2GradientButton42.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.guna2GradientButton42.Click += new System.EventHandler(this.guna2GradientButton42_Click);
            // 
            // guna2GradientButton43
            // 
            this.guna2GradientButton43.BorderColor = System.Drawing.Color.Gray;
            this.guna2GradientButton43.BorderRadius = 5;
            this.guna2GradientButton43.BorderThickness = 1;
            this.guna2GradientButton43.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            this.guna2GradientButton43.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            this.guna2GradientButton43.DisabledState.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.guna2GradientButton43.DisabledState.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.guna2GradientButton43.DisabledState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            this.guna2GradientButton43.FillColor = System.Drawing.Color.White;
            this.guna2GradientButton43.FillColor2 = System.Drawing.Color.White;
            this.guna2GradientButton43.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold);
            this.guna2GradientButton43.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.guna2GradientButton43.Image = ((System.Drawing.Image)(resources.GetObject("guna2GradientButton43.Image")));
            this.guna2GradientButton43.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.guna2GradientButton43.ImageSize = new System.Drawing.Size(30, 30);
            this.guna2GradientButton43.Location = new System.Drawing.Point(332, 342);
            this.guna2GradientButton43.Margin = new System.Windows.Forms.Padding(20, 10, 3, 10);
            this.guna2GradientButton43.Name = "guna2GradientButton43";
            this.guna2GradientButton43.Size = new System.Drawing.Size(289, 63);
            this.guna2GradientButton43.TabIndex = 68;
            this.guna2GradientButton43.Text = "Profit && Loss Report";
            this.guna2GradientButton43.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.guna2GradientButton43.Click += new System.EventHandler(this.guna2GradientButton43_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Inter", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(23)))), ((int)(((byte)(42)))));
            this.label4.Location = new System.Drawing.Point(32, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 27);
            this.label4.TabIndex = 26;
            this.label4.Text = "Reports";
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.guna2GradientPanel34);
            this.tabPage10.Controls.Add(this.label3);
            this.tabPage10.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabPage10.Location = new System.Drawing.Point(184, 4);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Size = new System.Drawing.Size(1096, 682);
            this.tabPage10.TabIndex = 19;
            this.tabPage10.Text = "Password";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // guna2GradientPanel34
            // 
            this.guna2GradientPanel34.BorderColor = System.Drawing.Color.Gray;
            this.guna2GradientPanel34.BorderRadius = 8;
            this.guna2GradientPanel34.BorderThickness = 1;
            this.guna2GradientPanel34.Controls.Add(this.guna2Button3);
            this.guna2GradientPanel34.Controls.Add(this.guna2TextBox6);
            this.guna2GradientPanel34.Controls.Add(this.guna2GradientPanel35);
            this.guna2GradientPanel34.Controls.Add(this.guna2Button1);
            this.guna2GradientPanel34.Controls.Add(this.guna2TextBox4);
            this.guna2GradientPanel34.Controls.Add(this.guna2TextBox5);
            this.guna2GradientPanel34.Location = new System.Drawing.Point(23, 66);
            this.guna2GradientPanel34.Margin = new System.Windows.Forms.Padding(10, 5, 20, 20);
            this.guna2GradientPanel34.Name = "guna2GradientPanel34";
            this.guna2GradientPanel34.Size = new System.Drawing.Size(346, 319);
            this.guna2GradientPanel34.TabIndex = 30;
            // 
            // guna2Button3
            // 
            this.guna2Button3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(29)))), ((int)(((byte)(72)))));
            this.guna2Button3.BorderRadius = 5;
            this.guna2Button3.BorderThickness = 1;
            this.guna2Button3.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            this.guna2Button3.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            this.guna2Button3.DisabledState.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.guna2Button3.DisabledState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            this.guna2Button3.FillColor = System.Drawing.Color.White;
            this.guna2Button3.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.guna2Button3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(29)))), ((int)(((byte)(72)))));
            this.guna2Button3.Location = new System.Drawing.Point(232, 131);
            this.guna2Button3.Name = "guna2Button3";
            this.guna2Button3.Size = new System.Drawing.Size(57, 34);
            this.guna2Button3.TabIndex = 1681;
            this.guna2Button3.Text = "Go";
            this.guna2Button3.Click += new System.EventHandler(this.guna2Button3_Click_1);
            // 
            // guna2TextBox6
            // 
            this.guna2TextBox6.BorderColor = System.Drawing.Color.Gray;
            this.guna2TextBox6.BorderRadius = 3;
            this.guna2TextBox6.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.guna2TextBox6.DefaultText = "";
            this.guna2TextBox6.DisabledState.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.guna2TextBox6.DisabledState.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(226)))), ((int)(((byte)(226)))));
            this.guna2TextBox6.DisabledState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(138)))), ((int)(((byte)(138)))));
            this.guna2TextBox6.DisabledState.PlaceholderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(138)))), ((int)(((byte)(138)))));
            this.guna2TextBox6.FocusedState.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(148)))), ((int)(((byte)(255)))));
            this.guna2TextBox6.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.guna2TextBox6.ForeColor = System.Drawing.Color.Black;
            this.guna2TextBox6.HoverState.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(148)))), ((int)(((byte)(255)))));
            this.guna2TextBox6.Location = new System.Drawing.Point(52, 135);
            this.guna2TextBox6.Name = "guna2TextBox6";
            this.guna2TextBox6.PasswordChar = '●';
            this.guna2TextBox6.PlaceholderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.guna2TextBox6.PlaceholderText = "Present Password";
            this.guna2TextBox6.SelectedText = "";
            this.guna2TextBox6.Size = new System.Drawing.Size(174, 26);
            this.guna2TextBox6.TabIndex = 1680;
            this.guna2TextBox6.Enter += new System.EventHandler(this.guna2TextBox6_Enter);
            this.guna2TextBox6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.guna2TextBox6_KeyDown);
            this.guna2TextBox6.Leave += new System.EventHandler(this.guna2TextBox6_Leave);
            // 
            // guna2GradientPanel35
            // 
            this.guna2GradientPanel35.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(29)))), ((int)(((byte)(72)))));
            this.guna2GradientPanel35.BorderRadius = 50;
            this.guna2GradientPanel35.BorderThickness = 1;
            this.guna2GradientPanel35.Controls.Add(this.pictureBox2);
            this.guna2GradientPanel35.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.guna2GradientPanel35.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.guna2GradientPanel35.Location = new System.Drawing.Point(118, 19);
            this.guna2GradientPanel35.Name = "guna2GradientPanel35";
            this.guna2GradientPanel35.Size = new System.Drawing.Size(100, 100);
            this.guna2GradientPanel35.TabIndex = 1679;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(15, 14);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(70, 70);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 1678;
            this.pictureBox2.TabStop = false;
            // 
            // guna2Button1
            // 
            this.guna2Button1.BorderRadius = 5;
            this.guna2Button1.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            this.guna2Button1.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            this.guna2Button1.DisabledState.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.guna2Button1.DisabledState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            this.guna2Button1.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(29)))), ((int)(((byte)(72)))));
            this.guna2Button1.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.guna2Button1.ForeColor = System.Drawing.Color.White;
            this.guna2Button1.Location = new System.Drawing.Point(116, 258);
            this.guna2Button1.Name = "guna2Button1";
            this.guna2Button1.Size = new System.Drawing.Size(110, 43);
            this.guna2Button1.TabIndex = 1675;
            this.guna2Button1.Text = "Save";
            this.guna2Button1.Visible = false;
            this.guna2Button1.Click += new System.EventHandler(this.guna2Button1_Click_1);
            // 
            // guna2TextBox4
            // 
            this.guna2TextBox4.BorderColor = System.Drawing.Color.Gray;
            this.guna2TextBox4.BorderRadius = 3;
            this.guna2TextBox4.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.guna2TextBox4.DefaultText = "";
            this.guna2TextBox4.DisabledState.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.guna2TextBox4.DisabledState.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(226)))), ((int)(((byte)(226)))));
            this.guna2TextBox4.DisabledState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(138)))), ((int)(((byte)(138)))));
            this.guna2TextBox4.DisabledState.PlaceholderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(138)))), ((int)(((byte)(138)))));
            this.guna2TextBox4.FocusedState.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(148)))), ((int)(((byte)(255)))));
            this.guna2TextBox4.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.guna2TextBox4.ForeColor = System.Drawing.Color.Black;
            this.guna2TextBox4.HoverState.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(148)))), ((int)(((byte)(255)))));
            this.guna2TextBox4.Location = new System.Drawing.Point(52, 183);
            this.guna2TextBox4.Name = "guna2TextBox4";
            this.guna2TextBox4.PasswordChar = '●';
            this.guna2TextBox4.PlaceholderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.guna2TextBox4.PlaceholderText = "New Password";
            this.guna2TextBox4.SelectedText = "";
            this.guna2TextBox4.Size = new System.Drawing.Size(237, 26);
            this.guna2TextBox4.TabIndex = 1674;
            this.guna2TextBox4.Visible = false;
            this.guna2TextBox4.Enter += new System.EventHandler(this.guna2TextBox4_Enter);
            this.guna2TextBox4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.guna2TextBox4_KeyDown);
            this.guna2TextBox4.Leave += new System.EventHandler(this.guna2TextBox4_Leave);
            // 
            // guna2TextBox5
            // 
            this.guna2TextBox5.BorderColor = System.Drawing.Color.Gray;
            this.guna2TextBox5.BorderRadius = 3;
            this.guna2TextBox5.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.guna2TextBox5.DefaultText = "";
            this.guna2TextBox5.DisabledState.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.guna2TextBox5.DisabledState.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(226)))), ((int)(((byte)(226)))));
            this.guna2TextBox5.DisabledState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(138)))), ((int)(((byte)(138)))));
            this.guna2TextBox5.DisabledState.PlaceholderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(138)))), ((int)(((byte)(138)))));
            this.guna2TextBox5.FocusedState.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(148)))), ((int)(((byte)(255)))));
            this.guna2TextBox5.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.guna2TextBox5.ForeColor = System.Drawing.Color.Black;
            this.guna2TextBox5.HoverState.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(148)))), ((int)(((byte)(255)))));
            this.guna2TextBox5.Location = new System.Drawing.Point(52, 217);
            this.guna2TextBox5.Name = "guna2TextBox5";
            this.guna2TextBox5.PasswordChar = '●';
            this.guna2TextBox5.PlaceholderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.guna2TextBox5.PlaceholderText = "Confirm Password";
            this.guna2TextBox5.SelectedText = "";
            this.guna2TextBox5.Size = new System.Drawing.Size(237, 26);
            this.guna2TextBox5.TabIndex = 18;
            this.guna2TextBox5.Visible = false;
            this.guna2TextBox5.Enter += new System.EventHandler(this.guna2TextBox5_Enter);
            this.guna2TextBox5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.guna2TextBox5_KeyDown);
            this.guna2TextBox5.Leave += new System.EventHandler(this.guna2TextBox5_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Inter", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(23)))), ((int)(((byte)(42)))));
            this.label3.Location = new System.Drawing.Point(32, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(181, 27);
            this.label3.TabIndex = 25;
            this.label3.Text = "Change Password";
            // 
            // guna2Separator19
            // 
            this.guna2Separator19.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.guna2Separator19.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(23)))), ((int)(((byte)(42)))));
            this.guna2Separator19.Location = new System.Drawing.Point(-5, 43);
            this.guna2Separator19.Name = "guna2Separator19";
            this.guna2Separator19.Size = new System.Drawing.Size(1287, 6);
            this.guna2Separator19.TabIndex = 201;
            // 
            // label167
            // 
            this.label167.AutoSize = true;
            this.label167.Font = new System.Drawing.Font("Inter", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label167.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(23)))), ((int)(((byte)(42)))));
            this.label167.Location = new System.Drawing.Point(25, 16);
            this.label167.Name = "label167";
            this.label167.Size = new System.Drawing.Size(234, 27);
            this.label167.TabIndex = 200;
            this.label167.Text = "Fenrarex Admin Settings";
            // 
            // label168
            // 
            this.label168.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label168.AutoSize = true;
            this.label168.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label168.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold);
            this.label168.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(23)))), ((int)(((byte)(42)))));
            this.label168.Image = ((System.Drawing.Image)(resources.GetObject("label168.Image")));
            this.label168.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label168.Location = new System.Drawing.Point(1165, 14);
            this.label168.Name = "label168";
            this.label168.Size = new System.Drawing.Size(88, 26);
            this.label168.TabIndex = 1837;
            this.label168.Text = "       Back";
            this.label168.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label168.Click += new System.EventHandler(this.label168_Click);
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label64.ForeColor = System.Drawing.Color.Gray;
            this.label64.Location = new System.Drawing.Point(5, 5);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(86, 18);
            this.label64.TabIndex = 0;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label63.ForeColor = System.Drawing.Color.Silver;
            this.label63.Location = new System.Drawing.Point(5, 28);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(198, 30);
            this.label63.TabIndex = 1;
            // 
            // guna2VSeparator16
            // 
            this.guna2VSeparator16.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(78)))), ((int)(((byte)(250)))));
            this.guna2VSeparator16.FillThickness = 2;
            this.guna2VSeparator16.Location = new System.Drawing.Point(222, 14);
            this.guna2VSeparator16.Name = "guna2VSeparator16";
            this.guna2VSeparator16.Size = new System.Drawing.Size(10, 44);
            this.guna2VSeparator16.TabIndex = 2;
            // 
            // guna2ToggleSwitch16
            // 
            this.guna2ToggleSwitch16.CheckedState.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(148)))), ((int)(((byte)(255)))));
            this.guna2ToggleSwitch16.CheckedState.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(148)))), ((int)(((byte)(255)))));
            this.guna2ToggleSwitch16.CheckedState.InnerBorderColor = System.Drawing.Color.White;
            this.guna2ToggleSwitch16.CheckedState.InnerColor = System.Drawing.Color.White;
            this.guna2ToggleSwitch16.Location = new System.Drawing.Point(250, 28);
            this.guna2ToggleSwitch16.Name = "guna2ToggleSwitch16";
            this.guna2ToggleSwitch16.Size = new System.Drawing.Size(42, 20);
            this.guna2ToggleSwitch16.TabIndex = 3;
            this.guna2ToggleSwitch16.UncheckedState.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(137)))), ((int)(((byte)(149)))));
            this.guna2ToggleSwitch16.UncheckedState.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(137)))), ((int)(((byte)(149)))));
            this.guna2ToggleSwitch16.UncheckedState.InnerBorderColor = System.Drawing.Color.White;
            this.guna2ToggleSwitch16.UncheckedState.InnerColor = System.Drawing.Color.White;
            this.guna2ToggleSwitch16.CheckedChanged += new System.EventHandler(this.guna2ToggleSwitch16_CheckedChanged);
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(256, 55);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(13, 13);
            this.label62.TabIndex = 16;
            this.label62.Visible = false;
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label97.ForeColor = System.Drawing.Color.Gray;
            this.label97.Location = new System.Drawing.Point(5, 5);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(122, 18);
            this.label97.TabIndex = 0;
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label96.ForeColor = System.Drawing.Color.Silver;
            this.label96.Location = new System.Drawing.Point(5, 28);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(202, 30);
            this.label96.TabIndex = 1;
            // 
            // guna2VSeparator27
            // 
            this.guna2VSeparator27.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(78)))), ((int)(((byte)(250)))));
            this.guna2VSeparator27.FillThickness = 2;
            this.guna2VSeparator27.Location = new System.Drawing.Point(222, 14);
            this.guna2VSeparator27.Name = "guna2VSeparator27";
            this.guna2VSeparator27.Size = new System.Drawing.Size(10, 44);
            this.guna2VSeparator27.TabIndex = 2;
            // 
            // guna2ToggleSwitch26
            // 
            this.guna2ToggleSwitch26.CheckedState.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(148)))), ((int)(((byte)(255)))));
            this.guna2ToggleSwitch26.CheckedState.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(148)))), ((int)(((byte)(255)))));
            this.guna2ToggleSwitch26.CheckedState.InnerBorderColor = System.Drawing.Color.White;
            this.guna2ToggleSwitch26.CheckedState.InnerColor = System.Drawing.Color.White;
            this.guna2ToggleSwitch26.Location = new System.Drawing.Point(250, 28);
            this.guna2ToggleSwitch26.Name = "guna2ToggleSwitch26";
            this.guna2ToggleSwitch26.Size = new System.Drawing.Size(42, 20);
            this.guna2ToggleSwitch26.TabIndex = 3;
            this.guna2ToggleSwitch26.UncheckedState.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(137)))), ((int)(((byte)(149)))));
            this.guna2ToggleSwitch26.UncheckedState.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(137)))), ((int)(((byte)(149)))));
            this.guna2ToggleSwitch26.UncheckedState.InnerBorderColor = System.Drawing.Color.White;
            this.guna2ToggleSwitch26.UncheckedState.InnerColor = System.Drawing.Color.White;
            this.guna2ToggleSwitch26.CheckedChanged += new System.EventHandler(this.guna2ToggleSwitch26_CheckedChanged);
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(256, 55);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(13, 13);
            this.label95.TabIndex = 16;
            this.label95.Visible = false;
            // 
            // guna2GradientPanel38
            // 
            this.guna2GradientPanel38.BorderColor = System.Drawing.Color.Gray;
            this.guna2GradientPanel38.BorderRadius = 8;
            this.guna2GradientPanel38.BorderThickness = 1;
            this.guna2GradientPanel38.Controls.Add(this.comboBox2);
            this.guna2GradientPanel38.Controls.Add(this.label58);
            this.guna2GradientPanel38.Controls.Add(this.label47);
            this.guna2GradientPanel38.Controls.Add(this.label48);
            this.guna2GradientPanel38.Controls.Add(this.guna2ToggleSwitch18);
            this.guna2GradientPanel38.Controls.Add(this.label57);
            this.guna2GradientPanel38.Location = new System.Drawing.Point(24, 171);
            this.guna2GradientPanel38.Margin = new System.Windows.Forms.Padding(10, 5, 20, 20);
            this.guna2GradientPanel38.Name = "guna2GradientPanel38";
            this.guna2GradientPanel38.Size = new System.Drawing.Size(312, 164);
            this.guna2GradientPanel38.TabIndex = 29;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            this.label47.Location = new System.Drawing.Point(266, 12);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(17, 19);
            this.label47.TabIndex = 16;
            this.label47.Text = "0";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold);
            this.label48.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(23)))), ((int)(((byte)(42)))));
            this.label48.Location = new System.Drawing.Point(11, 9);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(180, 21);
            this.label48.TabIndex = 0;
            this.label48.Text = "Additional KOT Printing";
            // 
            // guna2ToggleSwitch18
            // 
            this.guna2ToggleSwitch18.CheckedState.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(29)))), ((int)(((byte)(72)))));
            this.guna2ToggleSwitch18.CheckedState.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(29)))), ((int)(((byte)(72)))));
            this.guna2ToggleSwitch18.CheckedState.InnerBorderColor = System.Drawing.Color.White;
            this.guna2ToggleSwitch18.CheckedState.InnerColor = System.Drawing.Color.White;
            this.guna2ToggleSwitch18.Location = new System.Drawing.Point(219, 11);
            this.guna2ToggleSwitch18.Name = "guna2ToggleSwitch18";
            this.guna2ToggleSwitch18.Size = new System.Drawing.Size(42, 20);
            this.guna2ToggleSwitch18.TabIndex = 3;
            this.guna2ToggleSwitch18.UncheckedState.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(137)))), ((int)(((byte)(149)))));
        }
    }
}
