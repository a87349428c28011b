using System.Windows.Forms;

namespace valtanix
{
    public partial class Form172 : Form
    {
        public Form172()
        {
            InitializeComponent();
        }
    }
}
