/*
 * Blank form; its constructor only applies the designer's name and title.
 */
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form128 : Form
    {
        public Form128()
        {
            InitializeComponent();
        }
    }
}
