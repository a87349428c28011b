namespace valtanix
{
    /// <summary>
    /// Form16's line note: Form71's dialog on Form16's bill.
    /// </summary>
    public partial class Form72 : Form71
    {
        public Form72(Form16 form16)
            : base(form16.label3)
        {
            InitializeComponent();
        }
    }
}
