namespace valtanix
{
    partial class Form127
    {
        private void InitializeComponent()
        {
            this.Name = "Form127";
            this.Text = "Form127";
        }
    }
}
