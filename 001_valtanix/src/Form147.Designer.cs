namespace valtanix
{
    partial class Form147
    {
        private void InitializeComponent()
        {
        }
    }
}
