namespace valtanix
{
    partial class Form121
    {
        private void InitializeComponent()
        {
            this.Name = "Form121";
            this.Text = "Form121";
        }
    }
}
