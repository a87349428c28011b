using System.Windows.Forms;

namespace valtanix
{
    public partial class Form164 : Form
    {
        public Form164()
        {
            InitializeComponent();
        }
    }
}
