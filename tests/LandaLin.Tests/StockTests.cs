/*
 * Tests the stock screen's on-hand, received and sold counts, its serial lists and its removal of
 * a quantity, and the SalesReturn screen's return of a sold serial. Stock and sales are seeded
 * through Screens.Stocked and Screens.Sold; Stocked buys ten of the quantity product and one of
 * each serial given, so the counts below are traced from those figures.
 */
namespace LandaLin.Tests
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;
    using static posLibrary.utility;

    public class StockTests
    {
        /// <summary>
        /// Clicks the view button and reads column 1 of the product's row; Single fails if the
        /// product is missing or listed twice.
        /// </summary>
        private static string Quantity(stock screen, string button, string product)
        {
            Screens.Click(screen, button);
            return Screens.Grid(screen, "dataGridViewStock").Rows.Cast<DataRow>().Single(r => r["product_name"].ToString() == product)[1].ToString();
        }

        /// <summary>
        /// Null clears the product text so the serials of all products are listed; otherwise one
        /// product is picked, and the result is sorted for a stable comparison.
        /// </summary>
        private static string[] Serials(stock screen, string product)
        {
            ComboBox products = Screens.Get<ComboBox>(screen, "comboBoxProduct");
            if (product == null)
            {
                products.Text = "";
            }
            else
            {
                products.SelectedIndex = products.FindStringExact(product);
            }
            Screens.Click(screen, "buttonSerials");
            return Screens.Grid(screen, "dataGridViewStock").Rows.Cast<DataRow>().Select(r => r["Serial_No"].ToString()).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void StockShowsOnHandReceivedSoldSerialsAndRemoval()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            string[] products = Screens.Stocked(tag, "S1" + tag, "S2" + tag);
            // Sells S1 and 3 cables, leaving 1 phone and 10 - 3 = 7 cables.
            Screens.Sold(tag, "Buyer " + tag, 0, 3, "S1" + tag);
            // A purchase whose second line fails leaves no stock of its first line behind.
            DataTable[] failed = Screens.Lines(tag, 80, 0, 3, new[] { "S3" + tag });
            // Text in the cable line's qty makes the purchase throw FormatException; the on-hand
            // count of 1 below shows that S3 was not kept.
            failed[0].Rows[1]["qty"] = "none";
            Assert.Throws<FormatException>(() => new executables().MakePurcHase("Vendor " + tag, "CH2-" + tag, 80, new posLibrary.cheCker().getDateTime(), 0, failed[0], failed[1]));
            stock screen = Screens.Open(new stock());
            Assert.Equal("1", Quantity(screen, "buttonOnHand", products[0]));
            Assert.Equal("7", Quantity(screen, "buttonOnHand", products[1]));
            // Received counts the 10 bought; sold counts the 3 sold.
            Assert.Equal("10", Quantity(screen, "buttonReceived", products[1]));
            Assert.Equal("3", Quantity(screen, "buttonSold", products[1]));

            // S1 is sold, so only S2 is listed for the phone, and the all-products list leaves S1
            // out as well.
            Assert.Equal(new[] { "S2" + tag }, Serials(screen, products[0]));
            Assert.Contains("S2" + tag, Serials(screen, null));
            Assert.DoesNotContain("S1" + tag, Serials(screen, null));

            Screens.Get<ComboBox>(screen, "comboBoxProduct").SelectedIndex = Screens.Get<ComboBox>(screen, "comboBoxProduct").FindStringExact(products[1]);
            Screens.Get<TextBox>(screen, "textBoxQuantity").Text = "2";
            // Removing 2 cables leaves 7 - 2 = 5 on hand.
            Screens.Click(screen, "buttonRemove");
            Assert.Equal("5", Quantity(screen, "buttonOnHand", products[1]));
            screen.Close();
        }

        [Fact]
        public void ReturnedSerialGoesBackIntoStockAndCreditsTheCustomer()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            string[] products = Screens.Stocked(tag, "R1" + tag, "R2" + tag);
            Screens.Sold(tag, "Buyer " + tag, 0, 0, "R1" + tag);
            Screens.Sold(tag, "Buyer " + tag, 0, 0, "R2" + tag);
            executables executables = new executables();
            // Two sales at 150 each with nothing paid give a due of 300.
            Assert.Equal("300", executables.getAllBalanceByCustomerName("Buyer " + tag, false).tableResult.Rows[0]["total_due"].ToString());

            SalesReturn screen = Screens.Open(new SalesReturn());
            Screens.Get<TextBox>(screen, "textBoxSerial").Text = "R1" + tag;
            // Find loads the name of the product the sold serial belongs to.
            Screens.Click(screen, "buttonFind");
            Assert.Equal(products[0], Screens.Get<TextBox>(screen, "textBoxProductName").Text);
            Assert.Equal(new[] { "Returned" }, Screens.Messages(() => Screens.Click(screen, "buttonReturn")).Select(m => m.Trim()));

            int phoneId = executables.GetProductIdByBrandAndName("Brand" + tag, products[0]);
            // R1 is back as the phone's only stocked serial, quantity 1, and the customer's due
            // falls by 150 to 150.
            Assert.Equal(new[] { "R1" + tag }, executables.getDetailProductsFromStock(phoneId).tableResult.Rows.Cast<DataRow>().Select(r => r["Serial_No"].ToString()));
            Assert.Equal("1", executables.getProductsFromStock(new posLibrary.cheCker().getDateTime()).tableResult.Rows.Cast<DataRow>().Single(r => r["product_name"].ToString() == products[0])["Quantity"].ToString());
            Assert.Equal("150", executables.getAllBalanceByCustomerName("Buyer " + tag, false).tableResult.Rows[0]["total_due"].ToString());
            // Only the line of the sale that the serial was on loses it, not the other sale's.
            Assert.Equal(new[] { "0", "1" }, executables.getOldInvoiceProductInfo("INV" + tag).tableResult.Select("product_name = '" + products[0] + "'").Select(r => r["qty"].ToString()).OrderBy(q => q));

            // A serial that was never sold is refused with one message.
            Screens.Get<TextBox>(screen, "textBoxSerial").Text = "Z" + tag;
            Assert.Contains("is not sold", Screens.Messages(() => Screens.Click(screen, "buttonReturn")).Single());
            screen.Close();
        }
    }
}
