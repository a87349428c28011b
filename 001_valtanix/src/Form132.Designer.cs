namespace valtanix
{
    partial class Form132
    {
        private void InitializeComponent()
        {
        }
    }
}
