namespace valtanix
{
    partial class Form158
    {
        private void InitializeComponent()
        {
            this.Name = "Form158";
            this.Text = "Form158";
        }
    }
}
