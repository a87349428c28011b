using System.Windows.Forms;

namespace valtanix
{
    public partial class Form49 : Form
    {
        public string frs;

        public Form49(Form15 form15)
        {
            InitializeComponent();
        }
    }
}
