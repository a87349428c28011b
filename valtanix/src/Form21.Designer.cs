namespace valtanix
{
    partial class Form21
    {
        private void InitializeComponent()
        {
            this.Name = "Form21";
            this.Text = "Form21";
        }
    }
}
