namespace valtanix
{
    partial class Form138
    {
        private void InitializeComponent()
        {
            this.Name = "Form138";
            this.Text = "Form138";
        }
    }
}
