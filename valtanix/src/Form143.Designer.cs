namespace valtanix
{
    partial class Form143
    {
        private System.Windows.Forms.Label label1;

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Name = "label1";
            this.label1.Text = "No network connection. Waiting for the network...";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ClientSize = new System.Drawing.Size(360, 100);
            this.Controls.Add(this.label1);
            this.Name = "Form143";
            this.Text = "Form143";
        }
    }
}
