namespace valtanix
{
    partial class Form148
    {
        private void InitializeComponent()
        {
            this.Name = "Form148";
            this.Text = "Form148";
        }
    }
}
