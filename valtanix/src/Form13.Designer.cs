namespace valtanix
{
    partial class Form13
    {
        private void InitializeComponent()
        {
            this.Name = "Form13";
            this.Text = "Form13";
        }
    }
}
