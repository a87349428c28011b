namespace valtanix
{
    partial class Form57
    {
        private void InitializeComponent()
        {
        }
    }
}
