namespace valtanix
{
    partial class Form36
    {
        private void InitializeComponent()
        {
            this.Name = "Form36";
            this.Text = "Form36";
        }
    }
}
