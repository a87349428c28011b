namespace valtanix
{
    partial class Form169
    {
        private void InitializeComponent()
        {
            this.Name = "Form169";
            this.Text = "Form169";
        }
    }
}
