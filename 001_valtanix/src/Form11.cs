using System.Windows.Forms;

namespace valtanix
{
    public partial class Form11 : Form
    {
        public Form11(Form10 form10)
        {
            InitializeComponent();
        }
    }
}
