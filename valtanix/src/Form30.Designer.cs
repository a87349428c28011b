namespace valtanix
{
    partial class Form30
    {
        private void InitializeComponent()
        {
            this.Name = "Form30";
            this.Text = "Form30";
        }
    }
}
