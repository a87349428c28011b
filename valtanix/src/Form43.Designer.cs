using System.Drawing;
using System.Windows.Forms;

namespace valtanix
{
    partial class Form43
    {
        private Label label1, label2, label3, label4, label5, label6, label7, label8;
        private ComboBox comboBox1;
        private TextBox textBox1, textBox2, textBox3;
        private Button button1, button2;

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label5 = new Label();
            this.comboBox1 = new ComboBox();
            this.label6 = new Label();
            this.textBox1 = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label7 = new Label();
            this.textBox2 = new TextBox();
            this.label8 = new Label();
            this.textBox3 = new TextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.label1.Name = "label1";
            this.label1.Text = "Bill Total";
            this.label1.SetBounds(20, 20, 120, 20);
            this.label2.Name = "label2";
            this.label2.SetBounds(150, 20, 150, 20);
            this.label5.Name = "label5";
            this.label5.Text = "Payment Mode";
            this.label5.SetBounds(20, 55, 120, 20);
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] { "CASH", "CARD", "UPI", "CREDIT" });
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.SetBounds(150, 52, 150, 21);
            this.label6.Name = "label6";
            this.label6.Text = "Discount %";
            this.label6.SetBounds(20, 90, 120, 20);
            this.textBox1.Name = "textBox1";
            this.textBox1.SetBounds(150, 87, 150, 20);
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.label3.Name = "label3";
            this.label3.Text = "To Pay";
            this.label3.SetBounds(20, 125, 120, 20);
            this.label4.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            this.label4.Name = "label4";
            this.label4.SetBounds(150, 120, 150, 28);
            this.label7.Name = "label7";
            this.label7.Text = "Customer";
            this.label7.SetBounds(20, 160, 120, 20);
            this.textBox2.Name = "textBox2";
            this.textBox2.SetBounds(150, 157, 150, 20);
            this.label8.Name = "label8";
            this.label8.Text = "Phone";
            this.label8.SetBounds(20, 195, 120, 20);
            this.textBox3.Name = "textBox3";
            this.textBox3.SetBounds(150, 192, 150, 20);
            this.button1.Name = "button1";
            this.button1.Text = "Save && Print";
            this.button1.SetBounds(20, 235, 135, 40);
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button2.Name = "button2";
            this.button2.Text = "Cancel";
            this.button2.SetBounds(165, 235, 135, 40);
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.ClientSize = new Size(320, 295);
            this.Controls.AddRange(new Control[] { this.label1, this.label2, this.label5, this.comboBox1, this.label6, this.textBox1, this.label3, this.label4, this.label7, this.textBox2, this.label8, this.textBox3, this.button1, this.button2 });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "Form43";
            this.Text = "Settle";
            this.Load += new System.EventHandler(this.Form43_Load);
        }
    }
}
