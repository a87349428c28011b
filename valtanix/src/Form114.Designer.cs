namespace valtanix
{
    partial class Form114
    {
        private void InitializeComponent()
        {
            this.Name = "Form114";
            this.Text = "Form114";
        }
    }
}
