namespace valtanix
{
    partial class Form55
    {
        private void InitializeComponent()
        {
            this.Name = "Form55";
            this.Text = "Form55";
        }
    }
}
