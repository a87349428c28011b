using System.Windows.Forms;

namespace valtanix
{
    public partial class Form70 : Form
    {
        public string notes, roid;

        public Form70(Form12 form12)
        {
            InitializeComponent();
        }
    }
}
