/*
 * An empty window; its designer part sets only its name and title.
 */
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form45 : Form
    {
        public Form45()
        {
            InitializeComponent();
        }
    }
}
