namespace valtanix
{
    partial class Form159
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(360, 30);
            this.button1.Location = new System.Drawing.Point(20, 60);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(160, 36);
            this.button1.Text = "Switch Off";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.ClientSize = new System.Drawing.Size(400, 120);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Name = "Form159";
            this.Text = "Device";
            this.Load += new System.EventHandler(this.Form159_Load);
        }
    }
}
