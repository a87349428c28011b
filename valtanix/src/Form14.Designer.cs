namespace valtanix
{
    partial class Form14
    {
        private void InitializeComponent()
        {
            this.Name = "Form14";
            this.Text = "Form14";
        }
    }
}
