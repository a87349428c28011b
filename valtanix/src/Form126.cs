/*
 * Blank form; its constructor only applies the designer's name and title.
 */
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form126 : Form
    {
        public Form126()
        {
            InitializeComponent();
        }
    }
}
