/*
 * Blank form; its constructor only applies the designer's name and title.
 */
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form125 : Form
    {
        public Form125()
        {
            InitializeComponent();
        }
    }
}
