namespace valtanix
{
    partial class Form159
    {
        private void InitializeComponent()
        {
            this.Name = "Form159";
            this.Text = "Form159";
        }
    }
}
