/*
 * An empty form; building it only sets its designer name and caption.
 */
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form84 : Form
    {
        public Form84()
        {
            InitializeComponent();
        }
    }
}
