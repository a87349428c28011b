namespace valtanix
{
    partial class Form27
    {
        private void InitializeComponent()
        {
            this.Name = "Form27";
            this.Text = "Form27";
        }
    }
}
