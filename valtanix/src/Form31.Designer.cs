namespace valtanix
{
    partial class Form31
    {
        private void InitializeComponent()
        {
            this.Name = "Form31";
            this.Text = "Form31";
        }
    }
}
