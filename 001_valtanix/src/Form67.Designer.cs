namespace valtanix
{
    partial class Form67
    {
        private void InitializeComponent()
        {
            this.Name = "Form67";
            this.Text = "Form67";
        }
    }
}
