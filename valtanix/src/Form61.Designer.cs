namespace valtanix
{
    partial class Form61
    {
        private void InitializeComponent()
        {
            this.Name = "Form61";
            this.Text = "Form61";
        }
    }
}
