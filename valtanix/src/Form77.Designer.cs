namespace valtanix
{
    partial class Form77
    {
        private void InitializeComponent()
        {
            this.Name = "Form77";
            this.Text = "Form77";
        }
    }
}
