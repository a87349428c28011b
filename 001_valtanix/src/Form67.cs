using System.Windows.Forms;

namespace valtanix
{
    public partial class Form67 : Form
    {
        public string id, tb;

        public Form67()
        {
            InitializeComponent();
        }
    }
}
