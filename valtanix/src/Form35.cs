/*
 * Defines an empty window; InitializeComponent only sets its name and title.
 */
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form35 : Form
    {
        public Form35()
        {
            InitializeComponent();
        }
    }
}
