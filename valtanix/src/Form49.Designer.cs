using System.Drawing;
using System.Windows.Forms;

namespace valtanix
{
    partial class Form49
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private ComboBox comboBox1;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private Button button1;

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.comboBox1 = new ComboBox();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.textBox3 = new TextBox();
            this.button1 = new Button();
            this.label4.Text = "Total";
            this.label4.SetBounds(10, 12, 95, 22);
            this.label5.Text = "Mode";
            this.label5.SetBounds(10, 39, 95, 22);
            this.label6.Text = "Discount %";
            this.label6.SetBounds(10, 67, 95, 22);
            this.label7.Text = "Discount";
            this.label7.SetBounds(10, 92, 95, 22);
            this.label8.Text = "To pay";
            this.label8.SetBounds(10, 118, 95, 22);
            this.label9.Text = "Customer";
            this.label9.SetBounds(10, 145, 95, 22);
            this.label10.Text = "Phone";
            this.label10.SetBounds(10, 173, 95, 22);
            this.label1.Name = "label1";
            this.label1.SetBounds(110, 10, 150, 22);
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] { "CASH", "CARD", "UPI", "CREDIT" });
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.SetBounds(110, 36, 150, 25);
            this.textBox1.Name = "textBox1";
            this.textBox1.Text = "0";
            this.textBox1.SetBounds(110, 64, 150, 25);
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.label2.Name = "label2";
            this.label2.SetBounds(110, 92, 150, 22);
            this.label3.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
            this.label3.Name = "label3";
            this.label3.SetBounds(110, 116, 150, 24);
            this.textBox2.Name = "textBox2";
            this.textBox2.SetBounds(110, 142, 150, 25);
            this.textBox3.Name = "textBox3";
            this.textBox3.SetBounds(110, 170, 150, 25);
            this.button1.Name = "button1";
            this.button1.Text = "Save && Print";
            this.button1.SetBounds(110, 205, 150, 40);
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.AcceptButton = this.button1;
            this.ClientSize = new Size(280, 260);
            this.Controls.AddRange(new Control[] { this.label4, this.label5, this.label6, this.label7, this.label8, this.label9, this.label10, this.label1, this.comboBox1, this.textBox1, this.label2, this.label3, this.textBox2, this.textBox3, this.button1 });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "Form49";
            this.Text = "Payment";
            this.Load += new System.EventHandler(this.Form49_Load);
        }
    }
}
