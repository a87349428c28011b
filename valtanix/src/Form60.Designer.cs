namespace valtanix
{
    partial class Form60
    {
        private void InitializeComponent()
        {
            this.Name = "Form60";
            this.Text = "Form60";
        }
    }
}
