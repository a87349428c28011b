namespace valtanix
{
    partial class Form103
    {
        private void InitializeComponent()
        {
            this.Name = "Form103";
            this.Text = "Form103";
        }
    }
}
