using System.Windows.Forms;

namespace valtanix
{
    public partial class Form158 : Form
    {
        public Form158()
        {
            InitializeComponent();
        }

        public void loaddevice()
        {
        }
    }
}
