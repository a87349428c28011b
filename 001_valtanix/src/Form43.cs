using System.Windows.Forms;

namespace valtanix
{
    public partial class Form43 : Form
    {
        public string frs;

        public Form43(Form37 form37)
        {
            InitializeComponent();
        }
    }
}
