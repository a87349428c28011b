namespace valtanix
{
    partial class Form45
    {
        private void InitializeComponent()
        {
            this.Name = "Form45";
            this.Text = "Form45";
        }
    }
}
