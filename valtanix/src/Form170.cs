using System.Windows.Forms;

namespace valtanix
{
    public partial class Form170 : Form
    {
        public Form170()
        {
            InitializeComponent();
        }
    }
}
