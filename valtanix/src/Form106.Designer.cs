namespace valtanix
{
    partial class Form106
    {
        private void InitializeComponent()
        {
            this.Name = "Form106";
            this.Text = "Form106";
        }
    }
}
