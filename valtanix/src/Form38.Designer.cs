namespace valtanix
{
    partial class Form38
    {
        private void InitializeComponent()
        {
            this.Name = "Form38";
            this.Text = "Form38";
        }
    }
}
