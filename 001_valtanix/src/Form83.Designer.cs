namespace valtanix
{
    partial class Form83
    {
        private void InitializeComponent()
        {
            this.Name = "Form83";
            this.Text = "Form83";
        }
    }
}
