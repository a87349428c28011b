namespace valtanix
{
    partial class Form122
    {
        private void InitializeComponent()
        {
            this.Name = "Form122";
            this.Text = "Form122";
        }
    }
}
