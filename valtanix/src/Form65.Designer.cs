namespace valtanix
{
    partial class Form65
    {
        private void InitializeComponent()
        {
            this.Name = "Form65";
            this.Text = "Form65";
        }
    }
}
