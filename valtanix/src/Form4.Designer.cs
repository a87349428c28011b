namespace valtanix
{
    partial class Form4
    {
        private void InitializeComponent()
        {
            this.Name = "Form4";
            this.Text = "Form4";
        }
    }
}
