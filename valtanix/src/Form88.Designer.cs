namespace valtanix
{
    partial class Form88
    {
        private void InitializeComponent()
        {
            this.Name = "Form88";
            this.Text = "Form88";
        }
    }
}
