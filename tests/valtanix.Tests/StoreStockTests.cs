/*
 * Tests Form132, the store stock screen. Open clears the stock and adjustment tables, seeds Rice
 * (10 KG at 40) and Sugar (8 KG at 45), and shows the form. Pick simulates a click on a grid row,
 * which fills the item boxes. Save chooses an adjustment option, types a quantity and presses
 * save. Results are read back from labels, from stockitems and from the two adjustment tables.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using valtanix;
using Xunit;

namespace valtanix.Tests
{
    public class StoreStockTests
    {
        private static Form132 Open()
        {
            Ui.Start();
            Ui.Exec("delete from stockitems");
            Ui.Exec("delete from storestoadjus");
            Ui.Exec("delete from adjuststoreitem");
            Ui.Exec("insert into stockitems (ID, Nameas, Unit, ministock, stocks, purchase) values (1, 'Rice', 'KG', 5, 10, 40), (2, 'Sugar', 'KG', 2, 8, 45)");
            Form132 form = new Form132();
            form.Show();
            return form;
        }

        private static void Pick(Form132 form, int row)
        {
            // The row index is into the grid as it is filtered at the time of the click, not into
            // the table.
            Ui.Call(form, "dataGridView1_CellClick", form, new DataGridViewCellEventArgs(0, row));
        }

        private static void Save(Form132 form, string option, string quantity)
        {
            Ui.Get<RadioButton>(form, option).Checked = true;
            Ui.Get<TextBox>(form, "textBox18").Text = quantity;
            Ui.Call(form, "button5_Click", form, EventArgs.Empty);
        }

        private static string Text(Form132 form, string control)
        {
            return Ui.Get<Control>(form, control).Text;
        }

        [Fact]
        public void SearchPicksAnItemWithItsValue()
        {
            using (Form132 form = Open())
            {
                // label13 shows the number of grid rows: both seeded items.
                Assert.Equal("2", Text(form, "label13"));
                Ui.Get<TextBox>(form, "guna2TextBox2").Text = "sug";
                // "sug" matches Sugar even though the case differs, and leaves one row.
                Assert.Equal("1", Text(form, "label13"));

                Pick(form, 0);

                Assert.Equal("Sugar", Text(form, "textBox2"));
                Assert.Equal("8", Text(form, "textBox4"));
                // The stock value is 8 × 45 = 360.00.
                Assert.Equal("360.00", Text(form, "label31"));
            }
        }

        [Fact]
        public void SavesAddRemoveAndSetWithNumberedHistoryAndKeepsTheSearch()
        {
            using (Form132 form = Open())
            {
                Ui.Get<TextBox>(form, "guna2TextBox2").Text = "ric";
                // As the history shows, radioButton3 adds, radioButton4 removes and radioButton1
                // sets the stock.
                string[] options = { "radioButton3", "radioButton4", "radioButton1" };
                string[] quantities = { "5", "3", "7" };
                // Rice starts at 10: add 5 gives 15 (5 × 40 = 200), remove 3 gives 12 (120), set 7
                // gives 7 (280). opst records the stock before each step.
                for (int i = 0; i < 3; i++)
                {
                    // Picked again each round, because every save reloads the grid; the count of 1
                    // shows the "ric" filter was kept.
                    Pick(form, 0);
                    Save(form, options[i], quantities[i]);
                    Assert.Equal("1", Text(form, "label13"));
                }

                Assert.Empty(Ui.Messages);
                Assert.Equal(7.0, Ui.Exec("select stocks from stockitems where ID = 1"));
                DataTable history = Ui.Rows("select inv, typesa, opst, adst, advale from adjuststoreitem order by inv");
                Assert.Equal(new[] { "1 Added 10 5 200", "2 Removed 15 3 120", "3 Adjust 12 7 280" },
                    history.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
                // Each save adds one numbered row to storestoadjus as well.
                Assert.Equal("1,2,3", Ui.Exec("select group_concat(inv) from storestoadjus"));
            }
        }

        [Fact]
        public void SaveAsksForAnItemAndAStock()
        {
            using (Form132 form = Open())
            {
                // Nothing picked gives "Select Item."; once an item is picked, the empty quantity
                // gives "Enter Stock."
                Ui.Call(form, "button5_Click", form, EventArgs.Empty);
                Pick(form, 0);
                Ui.Call(form, "button5_Click", form, EventArgs.Empty);

                Assert.Equal(new[] { "Select Item.", "Enter Stock." }, Ui.Messages);
                // Neither failed save writes a history row.
                Assert.Equal(0L, Ui.Exec("select count(*) from adjuststoreitem"));
            }
        }

        [Fact]
        public void DeletesThePickedItem()
        {
            using (Form132 form = Open())
            {
                Pick(form, 1);
                // button4 deletes the item picked on row 1, Sugar.
                Ui.Call(form, "button4_Click", form, EventArgs.Empty);

                Assert.Equal(0L, Ui.Exec("select count(*) from stockitems where ID = 2"));
                Assert.Equal("1", Text(form, "label13"));
            }
        }

        [Fact]
        public void KeyboardTypesIntoTheFocusedBox()
        {
            using (Form132 form = Open())
            {
                Pick(form, 0);
                TextBox quantity = Ui.Get<TextBox>(form, "textBox18");
                quantity.Focus();
                // Pumped so the focus change is handled before the on-screen keys are pressed.
                Ui.Pump(100);
                Ui.Get<Button>(form, "guna2GradientButton29").PerformClick();
                Ui.Get<Button>(form, "guna2GradientButton28").PerformClick();

                // The two key presses leave "21" in the focused quantity box.
                Assert.Equal("21", quantity.Text);
                // The value follows the typed quantity: 21 × 40 (Rice's purchase price) = 840.00.
                Assert.Equal("840.00", Text(form, "label12"));
            }
        }
    }
}
