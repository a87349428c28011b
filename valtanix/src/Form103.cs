/*
 * An empty window; its designer half sets only its name and title.
 */
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form103 : Form
    {
        public Form103()
        {
            InitializeComponent();
        }
    }
}
