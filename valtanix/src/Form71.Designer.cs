using System.Drawing;
using System.Windows.Forms;

namespace valtanix
{
    partial class Form71
    {
        private TextBox textBox1;
        private Button button1;

        private void InitializeComponent()
        {
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.SetBounds(10, 10, 360, 100);
            this.button1.Name = "button1";
            this.button1.Text = "OK";
            this.button1.SetBounds(250, 120, 120, 40);
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.ClientSize = new Size(380, 170);
            this.Controls.AddRange(new Control[] { this.textBox1, this.button1 });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "Form71";
            this.Text = "Notes";
            this.Load += new System.EventHandler(this.Form71_Load);
        }
    }
}
