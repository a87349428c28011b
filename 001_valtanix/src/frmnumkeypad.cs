using System.Windows.Forms;

namespace valtanix
{
    public partial class frmnumkeypad : Form
    {
        public frmnumkeypad()
        {
            InitializeComponent();
        }
    }
}
