namespace valtanix
{
    partial class Form99
    {
        private void InitializeComponent()
        {
            this.Name = "Form99";
            this.Text = "Form99";
        }
    }
}
