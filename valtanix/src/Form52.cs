/*
 * An empty window; its designer sets only its name and title.
 */
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form52 : Form
    {
        public Form52()
        {
            InitializeComponent();
        }
    }
}
