/*
 * A bare window: constructing it only applies the designer's name and title.
 */
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form38 : Form
    {
        public Form38(Form37 form37)
        {
            InitializeComponent();
        }
    }
}
