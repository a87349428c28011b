namespace valtanix
{
    partial class Form6
    {
        private void InitializeComponent()
        {
            this.Name = "Form6";
            this.Text = "Form6";
        }
    }
}
