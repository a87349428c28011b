namespace valtanix
{
    partial class Form100
    {
        private void InitializeComponent()
        {
            this.Name = "Form100";
            this.Text = "Form100";
        }
    }
}
