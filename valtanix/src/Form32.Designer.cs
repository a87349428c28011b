namespace valtanix
{
    partial class Form32
    {
        private void InitializeComponent()
        {
            this.Name = "Form32";
            this.Text = "Form32";
        }
    }
}
