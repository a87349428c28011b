/*
 * An empty window; its designer half sets only its name and title.
 */
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form101 : Form
    {
        public Form101()
        {
            InitializeComponent();
        }
    }
}
