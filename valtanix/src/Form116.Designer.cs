namespace valtanix
{
    partial class Form116
    {
        private void InitializeComponent()
        {
            this.Name = "Form116";
            this.Text = "Form116";
        }
    }
}
