namespace valtanix
{
    partial class Form53
    {
        private void InitializeComponent()
        {
            this.Name = "Form53";
            this.Text = "Form53";
        }
    }
}
