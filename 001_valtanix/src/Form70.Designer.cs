namespace valtanix
{
    partial class Form70
    {
        private void InitializeComponent()
        {
            this.Name = "Form70";
            this.Text = "Form70";
        }
    }
}
