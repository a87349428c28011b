using System;
using System.Linq;
using System.Windows.Forms;

namespace valtanix
{
    /// <summary>
    /// Main window: shows one page at a time in panel1, the home page Form147 first. Closing it
    /// ends the program.
    /// </summary>
    public partial class Form146 : Form
    {
        public static Form146 Instance;

        public Form146()
        {
            InitializeComponent();
            Instance = this;
        }

        private void Form146_Load(object sender, EventArgs e)
        {
            ShowForm(new Form147());
        }

        /// <summary>
        /// Shows the form as the current page inside the main window.
        /// </summary>
        public void ShowForm(Form form)
        {
            // A board opened as a window (Form10's Dine-In) steps aside so the page shows;
            // dineinformload and the Dine In buttons bring it back.
            foreach (Form66 board in Application.OpenForms.OfType<Form66>().Where(f => f.TopLevel).ToList())
            {
                board.Hide();
            }
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            panel1.Controls.Add(form);
            form.Show();
            form.BringToFront();
        }

        /// <summary>
        /// Closes the page and returns to the home page.
        /// </summary>
        public void BackForm(Form form)
        {
            form.Close();
            foreach (Control page in panel1.Controls)
            {
                if (page is Form147)
                {
                    page.BringToFront();
                    return;
                }
            }
            ShowForm(new Form147());
        }

        public void closeform()
        {
            Close();
        }

        public void dineinformload()
        {
            Form66 window = Application.OpenForms.OfType<Form66>().FirstOrDefault(f => f.TopLevel);
            if (window != null)
            {
                window.Show();
                return;
            }
            ShowForm(new Form66());
        }

        private void homeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(new Form147());
        }

        private void backOfficeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Form2().Show();
        }

        private void usersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(new Form25());
        }

        private void storeStockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(new Form132());
        }

        private void devicesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(new Form158());
        }
    }
}
