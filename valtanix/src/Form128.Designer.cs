namespace valtanix
{
    partial class Form128
    {
        private void InitializeComponent()
        {
            this.Name = "Form128";
            this.Text = "Form128";
        }
    }
}
