using System.Windows.Forms;

namespace valtanix
{
    public partial class Form48 : Form
    {
        public string frs;

        public Form48(Form12 form12)
        {
            InitializeComponent();
        }
    }
}
