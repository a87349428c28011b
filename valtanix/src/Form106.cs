/*
 * An empty window; its designer half sets only its name and title.
 */
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form106 : Form
    {
        public Form106()
        {
            InitializeComponent();
        }
    }
}
