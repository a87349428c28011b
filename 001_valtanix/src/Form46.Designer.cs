namespace valtanix
{
    partial class Form46
    {
        private void InitializeComponent()
        {
            this.Name = "Form46";
            this.Text = "Form46";
        }
    }
}
