namespace valtanix
{
    partial class Form139
    {
        private void InitializeComponent()
        {
            this.Name = "Form139";
            this.Text = "Form139";
        }
    }
}
