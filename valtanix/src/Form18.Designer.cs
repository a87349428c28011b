namespace valtanix
{
    partial class Form18
    {
        private void InitializeComponent()
        {
            this.Name = "Form18";
            this.Text = "Form18";
        }
    }
}
