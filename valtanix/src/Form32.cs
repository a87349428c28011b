/*
 * Defines an empty window; InitializeComponent only sets its name and title.
 */
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form32 : Form
    {
        public Form32()
        {
            InitializeComponent();
        }
    }
}
