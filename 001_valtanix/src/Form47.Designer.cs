namespace valtanix
{
    partial class Form47
    {
        private void InitializeComponent()
        {
            this.Name = "Form47";
            this.Text = "Form47";
        }
    }
}
