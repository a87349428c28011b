namespace valtanix
{
    partial class Form12
    {
        private void InitializeComponent()
        {
        }
    }
}
