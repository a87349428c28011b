namespace valtanix
{
    partial class Form33
    {
        private void InitializeComponent()
        {
            this.Name = "Form33";
            this.Text = "Form33";
        }
    }
}
