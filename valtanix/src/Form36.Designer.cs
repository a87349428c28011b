using System.Windows.Forms;

namespace valtanix
{
    partial class Form36
    {
        private Label label1, label2;
        private TextBox textBox1, textBox2;
        private FlowLayoutPanel flowLayoutPanel1;

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.label2 = new Label();
            this.textBox2 = new TextBox();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.label1.Name = "label1";
            this.label1.Text = "Waiter";
            this.label1.SetBounds(10, 15, 60, 20);
            this.textBox1.Name = "textBox1";
            this.textBox1.SetBounds(70, 12, 150, 25);
            this.label2.Name = "label2";
            this.label2.Text = "Service amount";
            this.label2.SetBounds(240, 15, 100, 20);
            this.textBox2.Name = "textBox2";
            this.textBox2.Text = "0";
            this.textBox2.SetBounds(340, 12, 80, 25);
            this.flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.SetBounds(10, 50, 780, 440);
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.AddRange(new Control[] { this.label1, this.textBox1, this.label2, this.textBox2, this.flowLayoutPanel1 });
            this.Name = "Form36";
            this.Text = "Rooms";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form36_Load);
        }
    }
}
