namespace valtanix
{
    partial class Form107
    {
        private void InitializeComponent()
        {
            this.Name = "Form107";
            this.Text = "Form107";
        }
    }
}
