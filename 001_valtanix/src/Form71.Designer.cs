namespace valtanix
{
    partial class Form71
    {
        private void InitializeComponent()
        {
            this.Name = "Form71";
            this.Text = "Form71";
        }
    }
}
