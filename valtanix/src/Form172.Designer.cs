namespace valtanix
{
    partial class Form172
    {
        private void InitializeComponent()
        {
            this.Name = "Form172";
            this.Text = "Form172";
        }
    }
}
