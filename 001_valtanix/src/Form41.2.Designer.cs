namespace valtanix
{
    partial class Form41
    {
        private void InitializeComponent()
        {
        }
    }
}
