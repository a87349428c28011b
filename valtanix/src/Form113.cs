/*
 * An empty window carrying two public strings, path and phone, for callers.
 */
using System.Windows.Forms;

namespace valtanix
{
    public partial class Form113 : Form
    {
        public string path, phone;

        public Form113()
        {
            InitializeComponent();
        }
    }
}
