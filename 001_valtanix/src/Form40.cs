using System.Windows.Forms;

namespace valtanix
{
    public partial class Form40 : Form
    {
        public string notes, roid;

        public Form40(Form37 form37)
        {
            InitializeComponent();
        }
    }
}
