using System.Windows.Forms;

namespace valtanix
{
    public partial class frmKeyboard : Form
    {
        public frmKeyboard()
        {
            InitializeComponent();
        }
    }
}
