using System.Windows.Forms;

namespace valtanix
{
    public partial class Form95 : Form
    {
        /// <summary>
        /// The constructor takes a Form2 instance and runs only the designer's name and caption
        /// setup.
        /// </summary>
        public Form95(Form2 form2)
        {
            InitializeComponent();
        }
    }
}
