namespace valtanix
{
    partial class Form23
    {
        private void InitializeComponent()
        {
            this.Name = "Form23";
            this.Text = "Form23";
        }
    }
}
