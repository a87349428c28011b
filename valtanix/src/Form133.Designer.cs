namespace valtanix
{
    partial class Form133
    {
        private void InitializeComponent()
        {
            this.Name = "Form133";
            this.Text = "Form133";
        }
    }
}
