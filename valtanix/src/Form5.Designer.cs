namespace valtanix
{
    partial class Form5
    {
        private void InitializeComponent()
        {
            this.Name = "Form5";
            this.Text = "Form5";
        }
    }
}
