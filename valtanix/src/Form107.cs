/*
 * An empty window; its designer half sets only its name and title.
 */
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form107 : Form
    {
        public Form107()
        {
            InitializeComponent();
        }
    }
}
