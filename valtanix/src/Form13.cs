/*
 * Blank form; the constructor takes a Form12 but never uses it.
 */
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form13 : Form
    {
        public Form13(Form12 form12)
        {
            InitializeComponent();
        }
    }
}
