/*
 * An empty form; the designer code gives it only a name and caption.
 */
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form93 : Form
    {
        public Form93()
        {
            InitializeComponent();
        }
    }
}
