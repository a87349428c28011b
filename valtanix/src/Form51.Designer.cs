namespace valtanix
{
    partial class Form51
    {
        private void InitializeComponent()
        {
            this.Name = "Form51";
            this.Text = "Form51";
        }
    }
}
