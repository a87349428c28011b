namespace valtanix
{
    partial class Form143
    {
        private void InitializeComponent()
        {
            this.Name = "Form143";
            this.Text = "Form143";
        }
    }
}
