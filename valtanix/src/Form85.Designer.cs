namespace valtanix
{
    partial class Form85
    {
        private void InitializeComponent()
        {
            this.Name = "Form85";
            this.Text = "Form85";
        }
    }
}
