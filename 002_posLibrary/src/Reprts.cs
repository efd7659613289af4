/*
 * A DataSet built with fifteen empty, column-less tables, each also kept in a public field for
 * direct access.
 */
namespace posLibrary
{
    using System.Data;

    /// <summary>
    /// The report set: one table for each database table, filled by joinQuery.AllQuery.
    /// </summary>
    public class Reprts : DataSet
    {
        /// <summary>
        /// Each field is the same object as the entry of that name in Tables.
        /// </summary>
        public DataTable products, account, Bank, Expenditure, IMEI_list_purchased, ledger, purchase, purchased_product, retailer, sales, sales_agent_product, sold_product_list, Stock, Vendor, IMEI_list_sold;

        public Reprts()
        {
            this.DataSetName = "Reprts";
            // Tables.Add(name) creates the table under that name and returns it, which is what the
            // field keeps.
            this.products = this.Tables.Add("products");
            this.account = this.Tables.Add("account");
            this.Bank = this.Tables.Add("Bank");
            this.Expenditure = this.Tables.Add("Expenditure");
            this.IMEI_list_purchased = this.Tables.Add("IMEI_list_purchased");
            this.ledger = this.Tables.Add("ledger");
            this.purchase = this.Tables.Add("purchase");
            this.purchased_product = this.Tables.Add("purchased_product");
            this.retailer = this.Tables.Add("retailer");
            this.sales = this.Tables.Add("sales");
            this.sales_agent_product = this.Tables.Add("sales_agent_product");
            this.sold_product_list = this.Tables.Add("sold_product_list");
            this.Stock = this.Tables.Add("Stock");
            this.Vendor = this.Tables.Add("Vendor");
            this.IMEI_list_sold = this.Tables.Add("IMEI_list_sold");
        }
    }
}
