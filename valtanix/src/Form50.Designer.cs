namespace valtanix
{
    partial class Form50
    {
        private void InitializeComponent()
        {
            this.Name = "Form50";
            this.Text = "Payment";
        }
    }
}
