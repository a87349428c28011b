namespace valtanix
{
    partial class Form68
    {
        private void InitializeComponent()
        {
            this.Name = "Form68";
            this.Text = "Form68";
        }
    }
}
