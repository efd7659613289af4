/*
 * Tests the sales screen: serial and quantity lines, removing a line, discount, paid and due, and
 * saving an invoice, then finding it again on the second tab. Further tests cover the customer
 * list switching with the sale type, the refusal of unknown serials and of a blank customer, and
 * the report data set. The item grid and the Add, Save and Remove actions sit inside
 * CustomControlForItems fields, which are reached by reflection. Add is internal so that BankTests
 * can sell through this screen too.
 */
namespace LandaLin.Tests
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using LandaLin.controlls;
    using Xunit;
    using static posLibrary.utility;

    public class SalesTests
    {
        /// <summary>
        /// Brand is typed, while the product is picked through Screens.Pick, which clears the
        /// selection first so that picking the same product again still raises a change; the line
        /// is then added with the control's ADD button.
        /// </summary>
        internal static void Add(sales screen, string brand, string name, string serials, string quantity, string price)
        {
            Screens.Get<ComboBox>(screen, "brandComboBox").Text = brand;
            Screens.Pick(Screens.Get<ComboBox>(screen, "comboBoxProduct_name"), name);
            Screens.Get<TextBox>(screen, "IMEITextBox").Text = serials;
            Screens.Get<TextBox>(screen, "quantityTextBox").Text = quantity;
            Screens.Get<TextBox>(screen, "priceTextBox").Text = price;
            Screens.Field<CustomControlForItems>(screen, "userControl1").buttonADD.PerformClick();
        }

        [Fact]
        public void SaleIsSavedAndFoundUnderOldInvoice()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            string[] products = Screens.Stocked(tag, "A" + tag, "B" + tag);
            sales screen = Screens.Open(new sales());
            // Two serials at 150 each; the quantity of 1 passed here is not what gets saved, as
            // the invoice check below shows.
            Add(screen, "Brand" + tag, products[0], "A" + tag + ",B" + tag, "1", "150");
            // The serial box follows the product just picked: it is enabled for the serial product
            // and disabled for the quantity product.
            Assert.True(Screens.Get<TextBox>(screen, "IMEITextBox").Enabled);
            Add(screen, "Brand" + tag, products[1], "", "2", "10");
            Assert.False(Screens.Get<TextBox>(screen, "IMEITextBox").Enabled);
            Screens.Get<TextBox>(screen, "textBoxDiscount").Text = "20";
            // 2 x 150 + 2 x 10 = 320, less the discount of 20, gives 300.
            Assert.Equal("300", Screens.Get<TextBox>(screen, "totalPriceTextBox").Text);
            // The quantity line is removed again: the totals follow the serial line alone.
            CustomControlForItems control = Screens.Field<CustomControlForItems>(screen, "userControl1");
            DataGridView items = Screens.Get<DataGridView>(control, "dataGridViewItems");
            // Making a cell in row 1, the cable line, current tells the context menu which line to
            // remove.
            items.CurrentCell = items.Rows[1].Cells[0];
            control.contextMenuRemove.PerformClick();

            Screens.Get<ComboBox>(screen, "customerNameComboBox").Text = "Customer " + tag;
            Screens.Get<TextBox>(screen, "paidTextBox").Text = "260";
            // After removal the total is 300 - 20 = 280, and paying 260 leaves 20 due.
            Assert.Equal("20", Screens.Get<TextBox>(screen, "dueTextBox").Text);
            Assert.Equal(new[] { "Data saved!" }, Screens.Messages(() => Screens.Field<CustomControlForItems>(screen, "userControl1").buttonSave.PerformClick()).Select(m => m.Trim()));

            // Tab index 1 holds the old-invoice search.
            Screens.Get<TabControl>(screen, "InvoiceTabPage").SelectedIndex = 1;
            Screens.Get<TextBox>(screen, "textBoxSearch").Text = "Customer " + tag;
            Screens.Click(screen, "buttonSearch");
            Assert.Equal("Customer " + tag, Screens.Get<TextBox>(screen, "textBoxCustomerName").Text);
            Assert.Equal("280", Screens.Get<TextBox>(screen, "textBoxInvTotalPrice").Text);
            CustomControlForItems old = Screens.Field<CustomControlForItems>(screen, "userControl2");
            DataTable lines = (DataTable)Screens.Get<DataGridView>(old, "dataGridViewItems").DataSource;
            // The saved line has quantity 2, the number of serials, not the 1 that was typed.
            Assert.Equal(new[] { products[0] + " 2" }, lines.Rows.Cast<DataRow>().Select(r => r["product_name"] + " " + r["qty"]));
            DataTable serials = (DataTable)Screens.Get<DataGridView>(old, "dataGridViewIMEI").DataSource;
            Assert.Equal(new[] { "A" + tag, "B" + tag }, serials.Rows.Cast<DataRow>().Select(r => r["IMEI"].ToString()).OrderBy(s => s));
            // A sold serial no longer comes back from the unsold lookup.
            Assert.Equal(0, new executables().getProductInfoByIMEInotSold("A" + tag).tableResult.Rows.Count);
            screen.Close();
        }

        [Fact]
        public void SaleTypeListsCustomersOrRetailersAndPickingOneFillsItsDetails()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            executables executables = new executables();
            executables.addRetailer("First " + tag, "Lane 1", "0100");
            executables.addRetailer("Customer " + tag, "Lane " + tag, "0200");
            // A sale with this flag set to true, made under the name Retailer tag, is expected to
            // put that name only in the retail sale list.
            executables.MakeSale(0, 0, new posLibrary.cheCker().getDateTime(), "Retailer " + tag, "Market", "R" + tag, "0300", true, new DataTable(), new DataTable());
            sales screen = Screens.Open(new sales());
            ComboBox customers = Screens.Get<ComboBox>(screen, "customerNameComboBox");
            // Re-reads the combo's bound table on each call, since switching the sale type changes
            // it.
            Func<string[]> names = () => ((DataTable)customers.DataSource).Rows.Cast<DataRow>().Select(r => r["retailer_name"].ToString()).ToArray();
            Assert.Contains("Customer " + tag, names());
            Assert.DoesNotContain("Retailer " + tag, names());
            // Picking a customer fills address and contact from that retailer's row.
            Screens.Pick(customers, "Customer " + tag);
            Assert.Equal("Lane " + tag, Screens.Get<TextBox>(screen, "addressTextBox").Text);
            Assert.Equal("0200", Screens.Get<TextBox>(screen, "contactNoTextBox").Text);

            Screens.Get<RadioButton>(screen, "retailSaleRadioButton").Checked = true;
            Assert.Contains("Retailer " + tag, names());
            Assert.DoesNotContain("Customer " + tag, names());
            screen.Close();
        }

        [Fact]
        public void UnknownSerialAndBlankCustomerAreRefused()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            string[] products = Screens.Stocked(tag, "C" + tag);
            sales screen = Screens.Open(new sales());
            // With a brand that matches nothing, the serial box stays disabled even for the serial
            // product.
            Screens.Get<ComboBox>(screen, "brandComboBox").Text = "no such brand";
            Screens.Pick(Screens.Get<ComboBox>(screen, "comboBoxProduct_name"), products[0]);
            Assert.False(Screens.Get<TextBox>(screen, "IMEITextBox").Enabled);

            // X is not in stock, and the one message names it; the whole line is refused even
            // though C is valid, so the total stays empty.
            Assert.Contains("X" + tag, Screens.Messages(() => Add(screen, "Brand" + tag, products[0], "C" + tag + ",X" + tag, "1", "150")).Single());
            Assert.Equal("", Screens.Get<TextBox>(screen, "textBoxTotal").Text);

            Add(screen, "Brand" + tag, products[0], "C" + tag, "1", "150");
            // A name of one space counts as blank, so the save is refused and C stays unsold.
            Screens.Get<ComboBox>(screen, "customerNameComboBox").Text = " ";
            Assert.Equal(new[] { "invalid value!" }, Screens.Messages(() => Screens.Field<CustomControlForItems>(screen, "userControl1").buttonSave.PerformClick()).Select(m => m.Trim()));
            Assert.Equal(1, new executables().getProductInfoByIMEInotSold("C" + tag).tableResult.Rows.Count);
            screen.Close();
        }

        [Fact]
        public void ReportHoldsEveryTableAndAddedRetailerIsACustomer()
        {
            string name = "Walk-in " + Guid.NewGuid();
            // The address is given with surrounding spaces and is expected to be stored trimmed,
            // as Lane 2.
            new executables().addRetailer(name, " Lane 2 ", "0200");
            Assert.Contains(name, new fillups().fillUpCustomer().tableResult.Rows.Cast<DataRow>().Select(r => r["retailer_name"].ToString()));
            DataSet report = new executables().reportQuery();
            // The report must hold 15 tables, each with columns, including one named retailer.
            Assert.Equal(15, report.Tables.Count);
            Assert.All(report.Tables.Cast<DataTable>(), t => Assert.NotEmpty(t.Columns));
            Assert.Contains(report.Tables["retailer"].Rows.Cast<DataRow>(), r => r["retailer_name"].ToString() == name && r["retailer_address"].ToString() == "Lane 2");
        }
    }
}
