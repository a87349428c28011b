using System.Windows.Forms;

namespace valtanix
{
    public partial class Form36 : Form
    {
        public Form36()
        {
            InitializeComponent();
        }
    }
}
