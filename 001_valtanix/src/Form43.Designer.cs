namespace valtanix
{
    partial class Form43
    {
        private void InitializeComponent()
        {
            this.Name = "Form43";
            this.Text = "Form43";
        }
    }
}
