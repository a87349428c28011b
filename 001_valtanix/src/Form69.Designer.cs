namespace valtanix
{
    partial class Form69
    {
        private void InitializeComponent()
        {
            this.Name = "Form69";
            this.Text = "Form69";
        }
    }
}
