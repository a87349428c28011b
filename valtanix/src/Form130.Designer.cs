namespace valtanix
{
    partial class Form130
    {
        private void InitializeComponent()
        {
            this.Name = "Form130";
            this.Text = "Form130";
        }
    }
}
