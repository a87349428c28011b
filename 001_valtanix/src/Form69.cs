using System.Windows.Forms;

namespace valtanix
{
    public partial class Form69 : Form
    {
        public string notes, roid;

        public Form69(Form10 form10)
        {
            InitializeComponent();
        }
    }
}
