namespace valtanix
{
    partial class frmKeyboard
    {
        private void InitializeComponent()
        {
            this.Name = "frmKeyboard";
            this.Text = "frmKeyboard";
        }
    }
}
