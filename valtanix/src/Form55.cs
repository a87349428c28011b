/*
 * An empty window; its designer sets only its name and title.
 */
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form55 : Form
    {
        public Form55()
        {
            InitializeComponent();
        }
    }
}
