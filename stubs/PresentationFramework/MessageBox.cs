// Stand-in for WPF's System.Windows.MessageBox (PresentationFramework is not in Mono): shows the
// message through Windows Forms.
namespace System.Windows
{
    public enum MessageBoxButton
    {
        OK
    }

    public enum MessageBoxImage
    {
        Error
    }

    public static class MessageBox
    {
        public static void Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            Forms.MessageBox.Show(messageBoxText, caption, Forms.MessageBoxButtons.OK, Forms.MessageBoxIcon.Error);
        }
    }
}
