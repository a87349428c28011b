namespace valtanix
{
    partial class Form29
    {
        private void InitializeComponent()
        {
            this.Name = "Form29";
            this.Text = "Form29";
        }
    }
}
