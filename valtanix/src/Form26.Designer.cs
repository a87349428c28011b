namespace valtanix
{
    partial class Form26
    {
        private void InitializeComponent()
        {
            this.Name = "Form26";
            this.Text = "Form26";
        }
    }
}
