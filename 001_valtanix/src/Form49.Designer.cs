namespace valtanix
{
    partial class Form49
    {
        private void InitializeComponent()
        {
            this.Name = "Form49";
            this.Text = "Form49";
        }
    }
}
