/*
 * Blank form; its constructor only applies the designer's name and title.
 */
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form122 : Form
    {
        public Form122()
        {
            InitializeComponent();
        }
    }
}
