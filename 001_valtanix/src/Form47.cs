using System.Windows.Forms;

namespace valtanix
{
    public partial class Form47 : Form
    {
        public string datesa, edit, invks, tab, tyid;

        public Form47()
        {
            InitializeComponent();
        }
    }
}
