namespace valtanix
{
    partial class Form134
    {
        private void InitializeComponent()
        {
            this.Name = "Form134";
            this.Text = "Form134";
        }
    }
}
