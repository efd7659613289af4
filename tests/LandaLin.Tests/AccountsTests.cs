/*
 * Drive the Accounts and Expenditure screens through the Screens helper: set controls by name,
 * click buttons, then read the grid, the due box and the report data. Each test uses a fresh
 * Guid-based tag or text so it finds only its own rows among those left by other runs.
 */
namespace LandaLin.Tests
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;
    using static posLibrary.utility;

    public class AccountsTests
    {
        /// <summary>
        /// Cheque fields are filled only for a cheque payment and cleared otherwise; the reference
        /// "ref " + amount lets a later assertion find the row.
        /// </summary>
        private static void Pay(Accounts screen, string amount, bool cheque)
        {
            Screens.Get<TextBox>(screen, "textBoxAmount").Text = amount;
            Screens.Get<TextBox>(screen, "textBoxReference").Text = "ref " + amount;
            Screens.Get<RadioButton>(screen, cheque ? "radioButtonCheque" : "radioButtonCash").Checked = true;
            Screens.Get<TextBox>(screen, "textBoxChequeNo").Text = cheque ? "CQ" + amount : "";
            Screens.Get<TextBox>(screen, "textBoxBank").Text = cheque ? "City Bank" : "";
            Screens.Get<TextBox>(screen, "textBoxAccountNo").Text = cheque ? "77" : "";
            Screens.Click(screen, "buttonPay");
        }

        private static void Show(Accounts screen, string party, string name)
        {
            Screens.Get<RadioButton>(screen, party).Checked = true;
            Screens.Pick(Screens.Get<ComboBox>(screen, "comboBoxName"), name);
            Screens.Click(screen, "buttonShow");
        }

        [Fact]
        public void DuePaymentsLowerCustomerAndVendorDue()
        {
            // Format "N" gives 32 hex digits with no dashes; the first 8 name this run's customer,
            // vendor and serial.
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            Screens.Stocked(tag, "D1" + tag);
            Screens.Sold(tag, "Buyer " + tag, 0, 0, "D1" + tag);
            Accounts screen = Screens.Open(new Accounts());
            Show(screen, "radioButtonCustomer", "Buyer " + tag);
            Assert.Equal(2, Screens.Grid(screen, "dataGridViewAccount").Rows.Count);
            Assert.Equal("150", Screens.Get<TextBox>(screen, "textBoxDue").Text);
            Pay(screen, "50", false);
            // Each payment lowers the due by its amount: 150 - 50 = 100, then 100 - 30 = 70.
            Assert.Equal("100", Screens.Get<TextBox>(screen, "textBoxDue").Text);
            Pay(screen, "30", true);
            Assert.Equal("70", Screens.Get<TextBox>(screen, "textBoxDue").Text);
            // The latest payment, ref 30, is in the grid's first row.
            Assert.Equal("ref 30", Screens.Grid(screen, "dataGridViewAccount").Rows[0]["reference_no"]);
            DataRow[] payments = new executables().reportQuery().Tables["account"].Select("customer_name = 'Buyer " + tag + "' and transaction_type = 4", "transaction_id");
            // Ordered by transaction_id, the cash payment comes first and the cheque second,
            // matching the order of the Pay calls.
            Assert.Equal(new[] { "True", "False" }, payments.Select(r => r["is_cash"].ToString()));
            Assert.Equal("CQ30", payments[1]["cheque_no"]);

            Show(screen, "radioButtonVendor", "Vendor " + tag);
            Assert.Equal("110", Screens.Get<TextBox>(screen, "textBoxDue").Text);
            Pay(screen, "10", false);
            Pay(screen, "20", true);
            // The vendor due goes 110 - 10 - 20 = 80.
            Assert.Equal("80", Screens.Get<TextBox>(screen, "textBoxDue").Text);
            Screens.Get<CheckBox>(screen, "checkBoxAll").Checked = true;
            Screens.Click(screen, "buttonShow");
            Assert.Equal(4, Screens.Grid(screen, "dataGridViewAccount").Rows.Count);

            Screens.Get<TextBox>(screen, "textBoxAmount").Text = "ten";
            // A non-numeric amount brings up one "invalid value!" message and the due stays at 80.
            Assert.Equal(new[] { "invalid value!" }, Screens.Messages(() => Screens.Click(screen, "buttonPay")).Select(m => m.Trim()));
            Assert.Equal("80", Screens.Get<TextBox>(screen, "textBoxDue").Text);
            screen.Close();
        }

        [Fact]
        public void ExpenditureIsAddedAndListed()
        {
            string details = "Rent " + Guid.NewGuid();
            Expenditure screen = Screens.Open(new Expenditure());
            Screens.Get<TextBox>(screen, "textBoxDetails").Text = details;
            Screens.Get<TextBox>(screen, "textBoxQuantity").Text = "1";
            Screens.Get<TextBox>(screen, "textBoxAmount").Text = "900";
            Screens.Click(screen, "buttonAdd");
            // Single fails unless exactly one grid row has this run's details.
            DataRow row = Screens.Grid(screen, "dataGridViewExpenditure").Rows.Cast<DataRow>().Single(r => r["expense_details"].ToString() == details);
            Assert.Equal("900", row["amount"].ToString());
            // The expense must also appear exactly once in the account table as a credit of 900
            // under its expenditure_id.
            Assert.Single(new executables().reportQuery().Tables["account"].Select("expenditure_id = " + row["expenditure_id"] + " and credit = 900"));
            screen.Close();
        }
    }
}
