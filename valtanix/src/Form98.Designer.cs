namespace valtanix
{
    partial class Form98
    {
        private void InitializeComponent()
        {
            this.Name = "Form98";
            this.Text = "Form98";
        }
    }
}
