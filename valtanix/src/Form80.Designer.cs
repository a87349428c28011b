namespace valtanix
{
    partial class Form80
    {
        private void InitializeComponent()
        {
            this.Name = "Form80";
            this.Text = "Form80";
        }
    }
}
