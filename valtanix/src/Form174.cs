namespace valtanix
{
    /// <summary>
    /// Form10's variation picker: Form176's list of the items of variation variton; the picked item goes to
    /// Form10.OnClick1.
    /// </summary>
    public partial class Form174 : Form176
    {
        public Form174(Form10 form10) : base(form10.OnClick1)
        {
            InitializeComponent();
        }
    }
}
