/*
 * Gives Form16 the same discount and payment dialog as Form15 by passing Form49's protected
 * constructor a save action that writes into Form16.
 */
namespace valtanix
{
    /// <summary>
    /// Form16's payment: Form49's dialog, saving Form16's bill.
    /// </summary>
    public partial class Form50 : Form49
    {
        public Form50(Form16 form16)
            : base((mode, discount, discountAmount, amount, name, phone) =>
            {
                form16.label40 = mode;
                form16.label57 = discount;
                form16.label59 = discountAmount;
                form16.label58 = amount;
                form16.label61 = name;
                form16.label62 = phone;
                // Clicked only after all six values are stored, so the save sees them.
                form16.guna2GradientButton2.PerformClick();
            })
        {
            InitializeComponent();
        }
    }
}
