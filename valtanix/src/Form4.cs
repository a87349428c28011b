/*
 * A bare window: constructing it only applies the designer's name and title.
 */
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form4 : Form
    {
        public Form4()
        {
            InitializeComponent();
        }
    }
}
