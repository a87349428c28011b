namespace valtanix
{
    partial class Form52
    {
        private void InitializeComponent()
        {
            this.Name = "Form52";
            this.Text = "Form52";
        }
    }
}
