namespace valtanix
{
    partial class Form93
    {
        private void InitializeComponent()
        {
            this.Name = "Form93";
            this.Text = "Form93";
        }
    }
}
