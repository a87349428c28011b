using System.Windows.Forms;

namespace valtanix
{
    public partial class Form50 : Form
    {
        public string frs;

        public Form50(Form16 form16)
        {
            InitializeComponent();
        }
    }
}
