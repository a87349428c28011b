/*
 * Blank form; the constructor takes a Form15 but never uses it.
 */
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form14 : Form
    {
        public Form14(Form15 form15)
        {
            InitializeComponent();
        }
    }
}
