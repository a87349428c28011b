namespace valtanix
{
    partial class Form149
    {
        private void InitializeComponent()
        {
            this.Name = "Form149";
            this.Text = "Form149";
        }
    }
}
