/*
 * Defines an empty window; InitializeComponent only sets its name and title.
 */
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form30 : Form
    {
        public Form30()
        {
            InitializeComponent();
        }
    }
}
