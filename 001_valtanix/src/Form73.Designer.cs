namespace valtanix
{
    partial class Form73
    {
        private void InitializeComponent()
        {
            this.Name = "Form73";
            this.Text = "Form73";
        }
    }
}
