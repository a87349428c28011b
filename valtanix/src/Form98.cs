/*
 * An empty form that sets nothing beyond its designer name and caption.
 */
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form98 : Form
    {
        public Form98()
        {
            InitializeComponent();
        }
    }
}
