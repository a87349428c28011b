namespace valtanix
{
    partial class Form11
    {
        private void InitializeComponent()
        {
            this.Name = "Form11";
            this.Text = "Form11";
        }
    }
}
