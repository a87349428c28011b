namespace valtanix
{
    partial class Form170
    {
        private void InitializeComponent()
        {
            this.Name = "Form170";
            this.Text = "Form170";
        }
    }
}
