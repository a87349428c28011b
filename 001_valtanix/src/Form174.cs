using System.Windows.Forms;

namespace valtanix
{
    public partial class Form174 : Form
    {
        public string variton;

        public Form174(Form10 form10)
        {
            InitializeComponent();
        }
    }
}
