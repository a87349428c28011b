namespace valtanix
{
    partial class Form10
    {
        private void InitializeComponent()
        {
        }
    }
}
