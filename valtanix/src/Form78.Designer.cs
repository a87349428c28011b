namespace valtanix
{
    partial class Form78
    {
        private void InitializeComponent()
        {
            this.Name = "Form78";
            this.Text = "Form78";
        }
    }
}
