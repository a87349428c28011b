namespace valtanix
{
    partial class Form164
    {
        private void InitializeComponent()
        {
            this.Name = "Form164";
            this.Text = "Form164";
        }
    }
}
