namespace valtanix
{
    partial class Form137
    {
        private void InitializeComponent()
        {
            this.Name = "Form137";
            this.Text = "Form137";
        }
    }
}
