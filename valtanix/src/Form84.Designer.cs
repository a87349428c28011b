namespace valtanix
{
    partial class Form84
    {
        private void InitializeComponent()
        {
            this.Name = "Form84";
            this.Text = "Form84";
        }
    }
}
