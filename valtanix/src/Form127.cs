/*
 * Blank form; its constructor only applies the designer's name and title.
 */
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form127 : Form
    {
        public Form127()
        {
            InitializeComponent();
        }
    }
}
