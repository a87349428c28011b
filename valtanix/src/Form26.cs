/*
 * Defines an empty window; InitializeComponent only sets its name and title.
 */
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form26 : Form
    {
        public Form26()
        {
            InitializeComponent();
        }
    }
}
