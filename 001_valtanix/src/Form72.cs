using System.Windows.Forms;

namespace valtanix
{
    public partial class Form72 : Form
    {
        public Form72(Form16 form16)
        {
            InitializeComponent();
        }
    }
}
