using System.Windows.Forms;

namespace valtanix
{
    public partial class Form175 : Form
    {
        public string variton;

        public Form175(Form37 form37)
        {
            InitializeComponent();
        }
    }
}
