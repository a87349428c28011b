namespace valtanix
{
    partial class Form140
    {
        private void InitializeComponent()
        {
            this.Name = "Form140";
            this.Text = "Form140";
        }
    }
}
