using System.Windows.Forms;

namespace valtanix
{
    public partial class Form17 : Form
    {
        public Form17(Form16 form16)
        {
            InitializeComponent();
        }
    }
}
