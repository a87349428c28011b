/*
 * An empty form whose construction runs only the designer's name and caption setup.
 */
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form86 : Form
    {
        public Form86()
        {
            InitializeComponent();
        }
    }
}
