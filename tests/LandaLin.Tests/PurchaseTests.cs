/*
 * Tests the Vendor screen's add, search, update and delete. It also tests a purchase entered
 * through the Purchase screen, then read back through the data layer as serial detail, stock
 * quantity and the vendor's account. The products and vendor are made directly with executables,
 * and the screen's combo boxes are picked in vendor, type, brand and model order, as a user would.
 */
namespace LandaLin.Tests
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;
    using static posLibrary.utility;

    public class PurchaseTests
    {
        [Fact]
        public void VendorIsAddedFoundUpdatedAndDeleted()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            Vendor screen = Screens.Open(new Vendor());
            Screens.Get<TextBox>(screen, "textBoxVendorName").Text = "Supplier " + tag;
            Screens.Get<TextBox>(screen, "textBoxAddress").Text = "Dock 4";
            Screens.Get<TextBox>(screen, "textBoxContactNo").Text = "0300";
            Screens.Click(screen, "buttonAdd");
            Assert.Contains(Screens.Grid(screen, "dataGridViewVendors").Rows.Cast<DataRow>(), r => r["vendor_name"].ToString() == "Supplier " + tag);

            // Searching by tag leaves one vendor and loads its fields into the form.
            Screens.Get<TextBox>(screen, "textBoxSearch").Text = tag;
            Assert.Single(Screens.Grid(screen, "dataGridViewVendors").Rows);
            Assert.Equal("Dock 4", Screens.Get<TextBox>(screen, "textBoxAddress").Text);
            Screens.Get<TextBox>(screen, "textBoxContactNo").Text = "0301";
            Screens.Click(screen, "buttonUpdate");
            // The expected value is a string, so this passes only if contact_no comes back as
            // text.
            Assert.Equal("0301", Screens.Grid(screen, "dataGridViewVendors").Rows[0]["contact_no"]);

            Screens.Click(screen, "buttonDelete");
            Assert.Empty(Screens.Grid(screen, "dataGridViewVendors").Rows);
            screen.Close();
        }

        [Fact]
        public void PurchaseIsSavedIntoStockAndVendorAccount()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            executables executables = new executables();
            // The last argument marks Tab as serial-tracked and Case as not, which decides whether
            // the serial box or the quantity box is enabled.
            executables.addNewProduct("Tab " + tag, "Tablet", "Brand" + tag, 300, true);
            executables.addNewProduct("Case " + tag, "Tablet", "Brand" + tag, 20, false);
            executables.addVendor("Supplier " + tag, "", "");
            Purchase screen = Screens.Open(new Purchase());
            Screens.Pick(Screens.Get<ComboBox>(screen, "comboBoxVendor"), "Supplier " + tag);
            Screens.Get<TextBox>(screen, "textBoxChallanNo").Text = "CH" + tag;
            Screens.Pick(Screens.Get<ComboBox>(screen, "comboBoxProductType"), "Tablet");
            Screens.Pick(Screens.Get<ComboBox>(screen, "comboBoxBrand"), "Brand" + tag);
            Screens.Pick(Screens.Get<ComboBox>(screen, "comboBoxModel"), "Tab " + tag);
            // For a serial-tracked model the quantity box is disabled, and the quantity is taken
            // from the serials.
            Assert.False(Screens.Get<TextBox>(screen, "textBoxQuantity").Enabled);
            // Commas, spaces and a line break separate the serials, giving three: T1, T2 and T3.
            Screens.Get<TextBox>(screen, "textBoxSerials").Text = "T1" + tag + ", T2" + tag + "\r\nT3" + tag;
            Screens.Get<TextBox>(screen, "textBoxUnitPrice").Text = "250";
            Screens.Click(screen, "buttonAdd");
            Screens.Pick(Screens.Get<ComboBox>(screen, "comboBoxModel"), "Case " + tag);
            Assert.False(Screens.Get<TextBox>(screen, "textBoxSerials").Enabled);
            Screens.Get<TextBox>(screen, "textBoxQuantity").Text = "4";
            Screens.Get<TextBox>(screen, "textBoxUnitPrice").Text = "5";
            Screens.Click(screen, "buttonAdd");
            // Total = 3 serials x 250 + 4 x 5 = 750 + 20 = 770.
            Assert.Equal("770", Screens.Get<TextBox>(screen, "textBoxTotal").Text);

            Screens.Get<TextBox>(screen, "textBoxPaid").Text = "half";
            // A non-numeric paid amount is refused before anything is saved.
            Assert.Equal(new[] { "invalid value!" }, Screens.Messages(() => Screens.Click(screen, "buttonSave")).Select(m => m.Trim()));
            Screens.Get<TextBox>(screen, "textBoxPaid").Text = "400";
            Assert.Contains("Purchase saved, id", Screens.Messages(() => Screens.Click(screen, "buttonSave")).Single());

            // The stocked serials are sorted before comparing, since the query's row order is not
            // relied on.
            DataTable serials = executables.getDetailProductsFromStock(executables.GetProductIdByBrandAndName("Brand" + tag, "Tab " + tag)).tableResult;
            Assert.Equal(new[] { "T1" + tag, "T2" + tag, "T3" + tag }, serials.Rows.Cast<DataRow>().Select(r => r["Serial_No"].ToString()).OrderBy(s => s));
            DataTable stock = executables.getProductsFromStock(new posLibrary.cheCker().getDateTime()).tableResult;
            Assert.Equal("4", stock.Rows.Cast<DataRow>().Single(r => r["product_name"].ToString() == "Case " + tag)["Quantity"].ToString());
            // The one purchase made with a payment is expected to give two rows in the vendor's
            // account.
            Assert.Equal(2, executables.getVendorAccountByName("Supplier " + tag).tableResult.Rows.Count);
            // Due = 770 total - 400 paid = 370.
            Assert.Equal("370", executables.getAllBalanceByVendorName("Supplier " + tag).tableResult.Rows[0]["total_due"].ToString());
            screen.Close();
        }
    }
}
