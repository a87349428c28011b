/*
 * An empty form that sets nothing beyond its designer name and caption.
 */
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form99 : Form
    {
        public Form99()
        {
            InitializeComponent();
        }
    }
}
