namespace valtanix
{
    partial class Form125
    {
        private void InitializeComponent()
        {
            this.Name = "Form125";
            this.Text = "Form125";
        }
    }
}
