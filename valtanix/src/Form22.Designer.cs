namespace valtanix
{
    partial class Form22
    {
        private void InitializeComponent()
        {
            this.Name = "Form22";
            this.Text = "Form22";
        }
    }
}
