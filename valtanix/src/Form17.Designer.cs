namespace valtanix
{
    partial class Form17
    {
        private void InitializeComponent()
        {
            this.Name = "Form17";
            this.Text = "Form17";
        }
    }
}
