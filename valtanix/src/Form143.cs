/*
 * Small window that shows one centred message while the network is down.
 */
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form143 : Form
    {
        public Form143()
        {
            InitializeComponent();
        }
    }
}
