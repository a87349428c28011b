namespace valtanix
{
    partial class Form48
    {
        private void InitializeComponent()
        {
            this.Name = "Form48";
            this.Text = "Form48";
        }
    }
}
