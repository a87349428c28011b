using System.Windows.Forms;

namespace valtanix
{
    public partial class Form73 : Form
    {
        public string notes, roid;

        public Form73(Form41 form41)
        {
            InitializeComponent();
        }
    }
}
