namespace valtanix
{
    partial class Form34
    {
        private void InitializeComponent()
        {
            this.Name = "Form34";
            this.Text = "Form34";
        }
    }
}
