namespace valtanix
{
    partial class Form174
    {
        private void InitializeComponent()
        {
            this.Name = "Form174";
            this.Text = "Select Variation Item";
        }
    }
}
