namespace valtanix
{
    partial class Form82
    {
        private void InitializeComponent()
        {
            this.Name = "Form82";
            this.Text = "Form82";
        }
    }
}
