namespace valtanix
{
    partial class Form123
    {
        private void InitializeComponent()
        {
            this.Name = "Form123";
            this.Text = "Form123";
        }
    }
}
