namespace valtanix
{
    partial class Form113
    {
        private void InitializeComponent()
        {
            this.Name = "Form113";
            this.Text = "Form113";
        }
    }
}
