namespace valtanix
{
    partial class Form35
    {
        private void InitializeComponent()
        {
            this.Name = "Form35";
            this.Text = "Form35";
        }
    }
}
