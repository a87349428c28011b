namespace valtanix
{
    partial class Form175
    {
        private void InitializeComponent()
        {
            this.Name = "Form175";
            this.Text = "Select Variation Item";
        }
    }
}
