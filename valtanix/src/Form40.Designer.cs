using System.Windows.Forms;

namespace valtanix
{
    partial class Form40
    {
        private TextBox textBox1;
        private Button button1;
        private Button button2;

        private void InitializeComponent()
        {
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.SetBounds(20, 20, 280, 60);
            this.button1.Name = "button1";
            this.button1.Text = "Save";
            this.button1.SetBounds(20, 95, 135, 40);
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button2.Name = "button2";
            this.button2.Text = "Cancel";
            this.button2.SetBounds(165, 95, 135, 40);
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(320, 155);
            this.Controls.AddRange(new Control[] { this.textBox1, this.button1, this.button2 });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "Form40";
            this.Text = "Item Note";
            this.Load += new System.EventHandler(this.Form40_Load);
        }
    }
}
