namespace valtanix
{
    partial class Form37
    {
        private void InitializeComponent()
        {
        }
    }
}
