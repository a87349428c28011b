namespace valtanix
{
    partial class Form15
    {
        private void InitializeComponent()
        {
        }
    }
}
