namespace valtanix
{
    partial class Form16
    {
        private void InitializeComponent()
        {
        }
    }
}
