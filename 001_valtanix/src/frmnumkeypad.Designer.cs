namespace valtanix
{
    partial class frmnumkeypad
    {
        private void InitializeComponent()
        {
            this.Name = "frmnumkeypad";
            this.Text = "frmnumkeypad";
        }
    }
}
