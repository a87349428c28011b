using System.Windows.Forms;

namespace valtanix
{
    public partial class Form46 : Form
    {
        public string frs;

        public Form46(Form10 form10)
        {
            InitializeComponent();
        }
    }
}
