namespace valtanix
{
    partial class Form40
    {
        private void InitializeComponent()
        {
            this.Name = "Form40";
            this.Text = "Form40";
        }
    }
}
