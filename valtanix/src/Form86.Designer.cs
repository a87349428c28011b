namespace valtanix
{
    partial class Form86
    {
        private void InitializeComponent()
        {
            this.Name = "Form86";
            this.Text = "Form86";
        }
    }
}
