using System.Windows.Forms;

namespace valtanix
{
    public partial class Form71 : Form
    {
        public Form71(Form15 form15)
        {
            InitializeComponent();
        }
    }
}
