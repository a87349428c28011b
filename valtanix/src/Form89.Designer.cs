namespace valtanix
{
    partial class Form89
    {
        private void InitializeComponent()
        {
            this.Name = "Form89";
            this.Text = "Form89";
        }
    }
}
