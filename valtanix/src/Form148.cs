/*
 * Blank form; its constructor only applies the designer's name and title.
 */
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form148 : Form
    {
        public Form148()
        {
            InitializeComponent();
        }
    }
}
