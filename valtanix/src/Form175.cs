namespace valtanix
{
    /// <summary>
    /// Form37's variation picker: Form176's list of the items of variation variton, with room prices; the picked
    /// item goes to Form37.OnClick1.
    /// </summary>
    public partial class Form175 : Form176
    {
        public Form175(Form37 form37) : base(form37.OnClick1)
        {
            InitializeComponent();
        }
    }
}
