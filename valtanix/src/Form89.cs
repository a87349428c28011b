/*
 * An empty form; the designer code gives it only a name and caption.
 */
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form89 : Form
    {
        public Form89()
        {
            InitializeComponent();
        }
    }
}
