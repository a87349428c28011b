using System.Windows.Forms;

namespace valtanix
{
    public partial class Form159 : Form
    {
        public string deviceID;

        public Form159()
        {
            InitializeComponent();
        }
    }
}
