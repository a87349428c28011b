namespace valtanix
{
    partial class Form72
    {
        private void InitializeComponent()
        {
            this.Name = "Form72";
            this.Text = "Notes";
        }
    }
}
