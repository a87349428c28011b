/*
 * An empty window; its designer half sets only its name and title.
 */
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form100 : Form
    {
        public Form100()
        {
            InitializeComponent();
        }
    }
}
