namespace valtanix
{
    partial class Form101
    {
        private void InitializeComponent()
        {
            this.Name = "Form101";
            this.Text = "Form101";
        }
    }
}
