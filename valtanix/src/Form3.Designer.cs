namespace valtanix
{
    partial class Form3
    {
        private void InitializeComponent()
        {
            this.Name = "Form3";
            this.Text = "Form3";
        }
    }
}
