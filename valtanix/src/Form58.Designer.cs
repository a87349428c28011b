namespace valtanix
{
    partial class Form58
    {
        private void InitializeComponent()
        {
            this.Name = "Form58";
            this.Text = "Form58";
        }
    }
}
