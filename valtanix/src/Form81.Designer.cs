namespace valtanix
{
    partial class Form81
    {
        private void InitializeComponent()
        {
            this.Name = "Form81";
            this.Text = "Form81";
        }
    }
}
