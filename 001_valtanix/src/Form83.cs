using System.Windows.Forms;

namespace valtanix
{
    public partial class Form83 : Form
    {
        public string frs;

        public Form83(Form10 form10)
        {
            InitializeComponent();
        }
    }
}
