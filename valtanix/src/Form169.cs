using System.Windows.Forms;

namespace valtanix
{
    public partial class Form169 : Form
    {
        public Form169(Form57 form57)
        {
            InitializeComponent();
        }
    }
}
