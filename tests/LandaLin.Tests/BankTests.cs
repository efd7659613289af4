/*
 * Exercises the Bank and SalesAgent screens through their named controls with the Screens helpers.
 * A bank account is added and picked, and deposits and withdrawals are checked against the ledger
 * grid. Serials are handed to an agent and then checked against stock and a later sale. Each test
 * tags its names with eight characters of a new GUID, so rows left in the shared database by other
 * runs cannot match. Message boxes are captured by Screens.Messages so their texts can be
 * asserted.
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

    public class BankTests
    {
        /// <summary>
        /// Sets the amount and the deposit or withdraw direction before clicking Enter, because the
        /// entry is made on that click.
        /// </summary>
        private static void Enter(Bank screen, string amount, bool withdraw)
        {
            Screens.Get<TextBox>(screen, "textBoxAmount").Text = amount;
            Screens.Get<RadioButton>(screen, withdraw ? "radioButtonWithdraw" : "radioButtonDeposit").Checked = true;
            Screens.Click(screen, "buttonEnter");
        }

        [Fact]
        public void LedgerKeepsARunningBalanceAndDropsTheLastEntry()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            Bank screen = Screens.Open(new Bank());
            Screens.Get<TextBox>(screen, "textBoxBankName").Text = "Bank " + tag;
            Screens.Get<TextBox>(screen, "textBoxBranch").Text = "Main";
            Screens.Get<TextBox>(screen, "textBoxAccountNo").Text = "AC" + tag;
            Screens.Get<TextBox>(screen, "textBoxAccountName").Text = "Shop";
            Screens.Click(screen, "buttonAddBank");
            Assert.Contains(Screens.Grid(screen, "dataGridViewBanks").Rows.Cast<DataRow>(), r => r["account_no"].ToString() == "AC" + tag);

            // Picking the bank just added is expected to fill the account number box with that
            // bank's account.
            Screens.Pick(Screens.Get<ComboBox>(screen, "comboBoxBank"), "Bank " + tag);
            Assert.Equal("AC" + tag, Screens.Get<ComboBox>(screen, "comboBoxAccountNo").Text);
            Enter(screen, "500", false);
            Enter(screen, "200", true);
            // A deposit shows as a debit and a withdrawal as a credit, with a running balance: 500
            // in gives 500, then 200 out gives 500 - 200 = 300.
            Assert.Equal(new[] { "500 0 500", "0 200 300" }, Screens.Grid(screen, "dataGridViewLedger").Rows.Cast<DataRow>().Select(r => r["debit"] + " " + r["credit"] + " " + r["balance"]));

            // Deleting the last entry drops the 200 withdrawal, leaving one row with a balance of
            // 500.
            Screens.Click(screen, "buttonDeleteLast");
            Assert.Equal(new[] { "500" }, Screens.Grid(screen, "dataGridViewLedger").Rows.Cast<DataRow>().Select(r => r["balance"].ToString()));
            // A non-numeric amount is refused with one message and adds no row, so the grid stays
            // at one row.
            Screens.Get<TextBox>(screen, "textBoxAmount").Text = "lots";
            Assert.Equal(new[] { "invalid value!" }, Screens.Messages(() => Screens.Click(screen, "buttonEnter")).Select(m => m.Trim()));
            Assert.Single(Screens.Grid(screen, "dataGridViewLedger").Rows);
            screen.Close();
        }

        /// <summary>
        /// Returns the texts of any message boxes raised by Give; an empty array means the serial
        /// was handed over without complaint.
        /// </summary>
        private static string[] Give(SalesAgent screen, string agent, string serial)
        {
            Screens.Get<ComboBox>(screen, "comboBoxAgentName").Text = agent;
            Screens.Get<TextBox>(screen, "textBoxSerial").Text = serial;
            Screens.Get<TextBox>(screen, "textBoxUnitPrice").Text = "140";
            return Screens.Messages(() => Screens.Click(screen, "buttonGive")).ToArray();
        }

        private static string[] Serials(SalesAgent screen)
        {
            // Reads the imei column of the agent's grid in grid order.
            return Screens.Grid(screen, "dataGridViewAgentProducts").Rows.Cast<DataRow>().Select(r => r["imei"].ToString()).ToArray();
        }

        [Fact]
        public void AgentTakesSerialsInStockOnceAndLosesThemWhenSold()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            // Stocks serials G1 and G2; products[0] is the serial-tracked product, which is used
            // in the sale below.
            string[] products = Screens.Stocked(tag, "G1" + tag, "G2" + tag);
            SalesAgent screen = Screens.Open(new SalesAgent());
            Assert.Empty(Give(screen, "Agent " + tag, "G1" + tag));
            Assert.Equal(new[] { "G1" + tag }, Serials(screen));
            // Giving the same serial twice, or a serial never stocked, each yields exactly one
            // message naming the reason.
            Assert.Contains("already has this Imei", Give(screen, "Agent " + tag, "G1" + tag).Single());
            Assert.Contains("doesnot exist or sold", Give(screen, "Agent " + tag, "N" + tag).Single());

            Screens.Click(screen, "buttonTakeBack");
            Assert.Empty(Serials(screen));

            // G2 is given and the screen reopened, so the list read after picking the agent comes
            // from the database and not from the open form.
            Give(screen, "Agent " + tag, "G2" + tag);
            screen.Close();
            screen = Screens.Open(new SalesAgent());
            Screens.Pick(Screens.Get<ComboBox>(screen, "comboBoxAgentName"), "Agent " + tag);
            Assert.Equal(new[] { "G2" + tag }, Serials(screen));
            sales sale = Screens.Open(new sales());
            // Selling G2 through the sales screen is expected to take it off the agent, so the
            // agent's product query comes back empty.
            SalesTests.Add(sale, "Brand" + tag, products[0], "G2" + tag, "1", "150");
            Screens.Get<ComboBox>(sale, "customerNameComboBox").Text = "Customer " + tag;
            Screens.Messages(() => Screens.Field<CustomControlForItems>(sale, "userControl1").buttonSave.PerformClick());
            sale.Close();
            Assert.Empty(new fillups().fillUpSalesAgentProductInfo("Agent " + tag).tableResult.Rows);
            screen.Close();
        }
    }
}
