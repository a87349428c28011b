using System.Windows.Forms;

namespace valtanix
{
    public partial class Form18 : Form
    {
        public Form18()
        {
            InitializeComponent();
        }
    }
}
