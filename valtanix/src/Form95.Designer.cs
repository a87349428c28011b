namespace valtanix
{
    partial class Form95
    {
        private void InitializeComponent()
        {
            this.Name = "Form95";
            this.Text = "Form95";
        }
    }
}
