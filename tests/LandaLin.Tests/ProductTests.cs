/*
 * Tests the Product screen's add, duplicate check, search, update and delete, and the FindProduct
 * screen's serial history before and after a sale. Data is seeded partly through the screens, and
 * partly through Screens.Stocked and Screens.Sold, which call the data layer directly. A GUID tag
 * keeps each run's names apart.
 */
namespace LandaLin.Tests
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;
    using static posLibrary.utility;

    public class ProductTests
    {
        /// <summary>
        /// Fills the form without clicking, so each caller chooses the button that follows; the
        /// type is always Mobile.
        /// </summary>
        private static void Fill(Product screen, string name, string brand, string price)
        {
            Screens.Get<TextBox>(screen, "textBoxProductName").Text = name;
            Screens.Get<ComboBox>(screen, "comboBoxProductType").Text = "Mobile";
            Screens.Get<ComboBox>(screen, "comboBoxBrand").Text = brand;
            Screens.Get<TextBox>(screen, "textBoxPrice").Text = price;
        }

        [Fact]
        public void ProductsAreAddedFoundUpdatedAndDeleted()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            Product screen = Screens.Open(new Product());
            Fill(screen, "Alpha " + tag, "Nova", "120");
            Screens.Get<CheckBox>(screen, "checkBoxHasSerial").Checked = true;
            Screens.Click(screen, "buttonAdd");
            Fill(screen, "Beta " + tag, "Nova", "80");
            Screens.Click(screen, "buttonAdd");
            // Name and brand differ from Alpha and Nova only in letter case, and the add is still
            // refused as a duplicate, so the check ignores case.
            Fill(screen, "ALPHA " + tag, "nova", "99");
            Assert.Equal(new[] { "product already exists!" }, Screens.Messages(() => Screens.Click(screen, "buttonAdd")).Select(m => m.Trim()));
            // A non-numeric price is refused, so Gamma is never stored.
            Fill(screen, "Gamma " + tag, "Nova", "ten");
            Assert.Equal(new[] { "invalid value!" }, Screens.Messages(() => Screens.Click(screen, "buttonAdd")).Select(m => m.Trim()));

            // Setting the search text filters the grid with no button click, and the single match
            // is loaded back into the form with its serial flag.
            Screens.Get<TextBox>(screen, "textBoxSearch").Text = "Alpha " + tag;
            Assert.Single(Screens.Grid(screen, "dataGridViewProducts").Rows);
            Assert.Equal("Alpha " + tag, Screens.Get<TextBox>(screen, "textBoxProductName").Text);
            Assert.True(Screens.Get<CheckBox>(screen, "checkBoxHasSerial").Checked);

            // Update writes the edited price to the product the search loaded.
            Screens.Get<TextBox>(screen, "textBoxPrice").Text = "130";
            Screens.Click(screen, "buttonUpdate");
            Assert.Equal("130", Screens.Grid(screen, "dataGridViewProducts").Rows[0]["price_selling"].ToString());

            // Delete empties the filtered grid; searching on the bare tag then shows Beta alone.
            Screens.Click(screen, "buttonDelete");
            Assert.Empty(Screens.Grid(screen, "dataGridViewProducts").Rows);
            Screens.Get<TextBox>(screen, "textBoxSearch").Text = tag;
            Assert.Equal(new[] { "Beta " + tag }, Screens.Grid(screen, "dataGridViewProducts").Rows.Cast<DataRow>().Select(r => r["product_name"].ToString()));
            screen.Close();
        }

        [Fact]
        public void SerialHistoryShowsPurchaseThenSale()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            // Stocks serial F from Vendor tag under challan CH-tag, which the history row must
            // show.
            string[] products = Screens.Stocked(tag, "F" + tag);
            FindProduct screen = Screens.Open(new FindProduct());
            Screens.Get<TextBox>(screen, "textBoxSearch").Text = "F" + tag;
            Screens.Click(screen, "buttonSearch");
            DataRow row = Screens.Grid(screen, "dataGridViewHistory").Rows.Cast<DataRow>().Single();
            Assert.Equal("Vendor " + tag, row["vendor_name"]);
            Assert.Equal("CH-" + tag, row["challan_no"]);
            // Before a sale the customer column is a database null.
            Assert.Equal(DBNull.Value, row["CustomerName"]);

            // Sells F to Buyer tag under invoice INV tag for 150, with no quantity line.
            Screens.Sold(tag, "Buyer " + tag, 150, 0, "F" + tag);

            // Searching by customer name finds the same serial's history, now with sale details.
            Screens.Get<TextBox>(screen, "textBoxSearch").Text = "Buyer " + tag;
            Screens.Click(screen, "buttonSearch");
            row = Screens.Grid(screen, "dataGridViewHistory").Rows.Cast<DataRow>().Single();
            Assert.Equal("F" + tag, row["Purchased_Serial"]);
            Assert.Equal("INV" + tag, row["invoice_no"]);
            Assert.Equal("Buyer " + tag, row["CustomerName"]);
            screen.Close();
        }
    }
}
