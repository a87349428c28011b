/*
 * Defines a Windows Forms window whose constructor only calls InitializeComponent.
 */
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form33 : Form
    {
        public Form33()
        {
            InitializeComponent();
        }
    }
}
