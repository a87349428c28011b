namespace valtanix
{
    partial class Form126
    {
        private void InitializeComponent()
        {
            this.Name = "Form126";
            this.Text = "Form126";
        }
    }
}
