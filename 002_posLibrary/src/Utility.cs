/*
 * Keeps the records of a shop that buys and sells serial-numbered goods in a SQL Server CE file:
 * products, vendors, customers, purchases, sales, signed stock movements, serial (IMEI) lists,
 * expenditures, bank ledgers and an account book of debits and credits. Callers use fillups for
 * lookup lists and executables for writes and searches. Both create a fresh object of a nested
 * dataaccess class, set its properties and call one method, and reads come back as a DataTable in
 * result.tableResult. Every dataaccess method makes its own connector, so each statement is
 * committed by itself. Multi-step operations such as MakePurHase and MakeSale insert the header
 * row first and pass its identity on to lines, stock rows, serials and account rows, and dates
 * arrive as day/month/year text that MyDate rewrites before storage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;

namespace posLibrary
{
    /// <summary>
    /// Holds four nested classes: result carries query output, fillups and executables are the
    /// entry points callers use, and dataaccess holds the table classes and the connector they
    /// share.
    /// </summary>
    public class utility
    {
        #region Class Result

        /// <summary>
        /// Carries what a fillups or executables method returns. Every method in this file that
        /// returns a result fills only tableResult, so intResult, decimalResult and stringResult
        /// keep their defaults of 0, 0 and null.
        /// </summary>
        public class result
        {
            private System.Data.DataTable _tableResult;

            public System.Data.DataTable tableResult
            {
                get { return _tableResult; }
                set { _tableResult = value; }
            }
            private int _intResult;

            public int intResult
            {
                get { return _intResult; }
                set { _intResult = value; }
            }

            private decimal _decimalResult;

            public decimal decimalResult
            {
                get { return _decimalResult; }
                set { _decimalResult = value; }
            }
            private string _stringResult;

            public string stringResult
            {
                get { return _stringResult; }
                set { _stringResult = value; }
            }
        }

        #endregion
        #region Class Fillups
        /// <summary>
        /// Read-only lookups that feed lists. Each method builds a new dataaccess object, copies
        /// its arguments onto it as filters, runs one select and hands the table back inside a new
        /// result. Nothing is cached between calls, so every call reads the database again.
        /// </summary>
        public class fillups
        {
            /// <summary>
            /// Lists name, address and contact of rows in the retailer table whose is_retailer flag
            /// is true. fillUpCustomer reads the same table with the flag false, so one table holds
            /// both kinds of buyer.
            /// </summary>
            public result fillUpRetailer()
            {
                result r = new result();
                dataaccess.retailer s = new dataaccess.retailer();
                r.tableResult = s.getRetailer();
                return r;

            }

            /// <summary>
            /// Returns the same three columns as fillUpRetailer for rows flagged false. This
            /// includes rows written by executables.addRetailer, because that method leaves the
            /// flag at its default.
            /// </summary>
            public result fillUpCustomer()
            {
                result r = new result();
                dataaccess.retailer s = new dataaccess.retailer();
                r.tableResult = s.getCustomer();
                return r;

            }

            /// <summary>
            /// Each product type appears once however many products share it, because the query
            /// uses select distinct.
            /// </summary>
            public result fillUpProductType()
            {
                result r = new result();
                dataaccess.products p = new dataaccess.products();
                r.tableResult = p.getProducttype();
                return r;
            }

            /// <summary>
            /// Brands across all product types. For the brands of one type, use fillUpBrandByType.
            /// </summary>
            public result fillUpBrand()
            {
                result r = new result();
                dataaccess.products p = new dataaccess.products();
                r.tableResult = p.getallBrand();
                return r;
            }

            /// <summary>
            /// Runs the same all-columns vendor query as fillupVendor, so the two return identical
            /// tables.
            /// </summary>
            public result getVendorDetails()
            {
                result r = new result();
                dataaccess.vendor v = new dataaccess.vendor();
                r.tableResult = v.getallvendor();
                return r;
            }

            /// <summary>
            /// Both filters must match for a product to be listed. Each row pairs product_name with
            /// its product_id, so a picked name can be turned back into an id. A null argument
            /// reaches the query as an empty string through connector.addParameter, so it matches
            /// only products whose field is empty.
            /// </summary>
            public result fillUpproductModelNo(string brandName, string product_type)
            {
                result r = new result();
                dataaccess.products p = new dataaccess.products();
                p.brand = brandName;
                p.product_type = product_type;
                r.tableResult = p.getModelNobybrand();
                return r;
            }

            /// <summary>
            /// Returns the distinct brands that have at least one product of the given type.
            /// </summary>
            public result fillUpBrandByType(string productType)
            {
                result r = new result();
                dataaccess.products p = new dataaccess.products();
                p.product_type = productType;
                r.tableResult = p.getbrandProducttype();
                return r;
            }

            /// <summary>
            /// Returns every column of every products row, not just the names.
            /// </summary>
            public result productName()
            {
                result r = new result();
                dataaccess.products p = new dataaccess.products();
                r.tableResult = p.getAllProduct();
                return r;
            }

            public result fillupVendor()
            {
                result r = new result();
                dataaccess.vendor v = new dataaccess.vendor();
                r.tableResult = v.getallvendor();
                return r;
            }

            /// <summary>
            /// Returns every expenditure row as stored, with the date in the form MyDate wrote it.
            /// </summary>
            public result getExpenditureDetails()
            {
                result r = new result();
                dataaccess.expenditure ex = new dataaccess.expenditure();
                r.tableResult = ex.getAllExpense();
                return r;
            }

            /// <summary>
            /// Returns every bank row. A bank name appears once per account, since addBank writes
            /// one row per account number.
            /// </summary>
            public result getBankDetails()
            {
                result r = new result();
                dataaccess.bank b = new dataaccess.bank();
                r.tableResult = b.getAllBank();
                return r;
            }

            /// <summary>
            /// Gives one row per account number registered under this exact bank name. An unknown
            /// name gives an empty table.
            /// </summary>
            public result getAccountNo(string bankName)
            {
                result r = new result();
                dataaccess.bank b = new dataaccess.bank();
                b.bank_name = bankName;
                r.tableResult = b.getAccountNo();
                return r;
            }

            /// <summary>
            /// Lists the ledger rows of one bank account, each with the running balance that
            /// ledger.insert stored on it and with ledger_id renamed sl. Both the bank name and the
            /// account number must match.
            /// </summary>
            public result getLegder(string bankName, string AccountNo)
            {
                result r = new result();
                dataaccess.ledger l = new dataaccess.ledger();
                l.bank_name = bankName;
                l.account_no = AccountNo;
                r.tableResult = l.getLedgers();
                return r;
            }

            /// <summary>
            /// Lists each agent name once. An agent appears only while it holds at least one row in
            /// sales_agent_product. Rows leave that table when their serial is sold
            /// (sales.deletefromSalesAgent) or taken back by removeFromSalesagent.
            /// </summary>
            public result fillUpSalesAgentName()
            {
                result r = new result();
                dataaccess.sales_agent_product s = new dataaccess.sales_agent_product();
                r.tableResult = s.getDistinctSalesAgentName();
                return r;
            }

            /// <summary>
            /// Returns product name, serial, unit price and date for every serial held under this
            /// exact agent name.
            /// </summary>
            public result fillUpSalesAgentProductInfo(string agent_name)
            {
                result r = new result();
                dataaccess.sales_agent_product s = new dataaccess.sales_agent_product();
                s.agent_name = agent_name;
                r.tableResult = s.getSalesAgentProductByAgentName();
                return r;
            }
        }
        #endregion
        #region Class Executables
        /// <summary>
        /// Operations that change data, plus searches that take arguments. Writing methods return
        /// nothing or a new id. Problems surface as exceptions from the database layer, from
        /// parsing, or from the explicit checks in insertToSalesAgentProduct.
        /// </summary>
        public class executables
        {
            /// <summary>
            /// Stores a new product. The database assigns the id and this method does not return
            /// it, so a caller that needs the id looks it up with GetProductIdByBrandAndName.
            /// </summary>
            public void addNewProduct(string product_name, string product_type, string brand, decimal price_selling, bool hasSerial)
            {
                dataaccess.products p = new dataaccess.products();
                p.brand = brand;
                p.product_name = product_name;
                p.product_type = product_type;
                p.price_selling = price_selling;
                p.has_serial = hasSerial;
                p.addNewProduct();
            }

            /// <summary>
            /// Records a payment received from a customer as an account row of transaction type 4,
            /// with debit equal to the amount. credit is never set here and stays 0, so
            /// getAllBalanceByCustomerName's credit minus debit drops by exactly the amount: a due
            /// of 600 and a payment of 600 give 0. Setting date_of_issue runs MyDate, so a date it
            /// cannot parse throws before anything is written.
            /// </summary>
            public void insertForDue(string cheque_no, string bank_name, string account_no, string date_of_issue, string reference_no, decimal debit, bool is_cash, string customer_name, bool is_retailer)
            {
                dataaccess.account acc = new dataaccess.account();
                acc.cheque_no = cheque_no;
                acc.bank_name = bank_name;
                acc.account_no = account_no;
                acc.date_of_issue = date_of_issue;
                acc.reference_no = reference_no;
                acc.debit = debit;
                acc.customer_name = customer_name;
                acc.is_retailer = is_retailer;
                acc.is_cash = is_cash;
                // Cash payments leave out the cheque, bank and account number columns, and cheque
                // payments write them. is_cash is stored in both cases.
                if (is_cash)
                    acc.insertForDueByCash();
                else
                    acc.insertForDueByCheque();
            }

            /// <summary>
            /// The name is stored as given. MakePurHase later finds the vendor by an exact name
            /// match, so purchases must use this spelling.
            /// </summary>
            public void addVendor(string vendor_name, string vendor_address, string contact_no)
            {
                dataaccess.vendor v = new dataaccess.vendor();
                v.vendor_name = vendor_name;
                v.vendor_address = vendor_address;
                v.contact_no = contact_no;
                v.addVendor();
            }

            /// <summary>
            /// is_retailer is never assigned here and keeps its default false, so the new row is
            /// listed by fillUpCustomer and not by fillUpRetailer. retailer.addRetailer trims all
            /// three strings, so it throws NullReferenceException if any of them is null. The new
            /// id it returns is not kept.
            /// </summary>
            public void addRetailer(string retailer_name, string retailer_address, string contact_no)
            {
                dataaccess.retailer r = new dataaccess.retailer();
                r.retailer_name = retailer_name;
                r.retailer_address = retailer_address;
                r.contact_no = contact_no;
                r.addRetailer();
            }

            /// <summary>
            /// Finds vendors whose name contains the text anywhere and returns whole rows. An empty
            /// or null text matches every vendor, since the pattern becomes %%.
            /// </summary>
            public result searchVendorIdByName(string vendor_name)
            {
                dataaccess.vendor v = new dataaccess.vendor();
                v.vendor_name = vendor_name;
                result r = new result();
                r.tableResult = v.getVendorIdByNameWildCard();
                return r;
            }

            /// <summary>
            /// Overwrites name, address and contact of the row with this id. All three are written,
            /// so a caller must pass the current values for fields it does not change. An id that
            /// matches no row changes nothing and raises no error.
            /// </summary>
            public void updateVendor(string vendor_name, string vendor_address, string contact_no, int vendor_id)
            {
                dataaccess.vendor v = new dataaccess.vendor();
                v.vendor_id = vendor_id;
                v.vendor_name = vendor_name;
                v.vendor_address = vendor_address;
                v.contact_no = contact_no;
                v.updateVendor();
            }

            /// <summary>
            /// Returns the vendor row with this id, or an empty table if there is none.
            /// </summary>
            public result searchVendorInfoById(int vendor_id)
            {
                dataaccess.vendor v = new dataaccess.vendor();
                result r = new result();
                v.vendor_id = vendor_id;
                r.tableResult = v.getVendorInfoById();
                return r;
            }

            /// <summary>
            /// Deletes the vendor row by id only. Purchases and account rows that refer to the
            /// vendor are not touched by this method.
            /// </summary>
            public void deleteVendor(int vendor_id)
            {
                dataaccess.vendor v = new dataaccess.vendor();
                result r = new result();
                v.vendor_id = vendor_id;
                v.deleteVendor();
            }

            /// <summary>
            /// Matches products whose name, type or brand contains the text. The same wrapped
            /// pattern is used for all three columns.
            /// </summary>
            public result wildCardSearchProduct(string searchValue)
            {
                dataaccess.products p = new dataaccess.products();
                p.searchValue = searchValue;
                result r = new result();
                r.tableResult = p.wildCardSearch();
                return r;
            }

            /// <summary>
            /// Rewrites every column of the product with this id, including price_selling and
            /// has_serial. A partial update therefore needs the current values passed back in.
            /// </summary>
            public void updateProduct(int product_id, string product_name, string product_type, string brand, decimal price_selling, bool has_serial)
            {
                dataaccess.products p = new dataaccess.products();
                p.product_id = product_id;
                p.product_name = product_name;
                p.product_type = product_type;
                p.brand = brand;
                p.price_selling = price_selling;
                p.has_serial = has_serial;
                p.updateProduct();
            }

            /// <summary>
            /// Returns the products row with this id, or an empty table.
            /// </summary>
            public result getProductInfoById(int product_id)
            {
                dataaccess.products p = new dataaccess.products();
                p.product_id = product_id;
                result r = new result();
                r.tableResult = p.getProductInfoById();
                return r;
            }

            /// <summary>
            /// Returns 0 when no product has this exact brand and name, because
            /// connector.cmdExecuterByValue turns a null scalar into 0. productNameExists relies on
            /// that 0.
            /// </summary>
            public int GetProductIdByBrandAndName(string brand, string product_name)
            {
                dataaccess.products p = new dataaccess.products();
                p.brand = brand;
                p.product_name = product_name;
                return p.GetProductIdbyBrandAndName();
            }

            /// <summary>
            /// Stores an expense together with a matching account row of transaction type 3, whose
            /// credit equals the amount and whose debit is 0.
            /// </summary>
            public void addExpenditure(string date, string expense_details, decimal quantity, decimal amount)
            {
                dataaccess.expenditure expense = new dataaccess.expenditure();
                expense.date = date;
                expense.expense_details = expense_details;
                expense.quantity = quantity;
                expense.amount = amount;

                dataaccess.account acc = new dataaccess.account();
                acc.credit = amount;
                // Assigning date_of_issue runs MyDate at once, before addExpenditure on the next
                // line. An unparsable date therefore throws before either row is written.
                acc.date_of_issue = date;
                // The expenditure row goes in first, because its identity is what links the
                // account row to it.
                acc.expenditure_id = expense.addExpenditure();
                acc.insertForExpenditure();
            }
            /// <summary>
            /// Writes one bank row per account. The same bank_name can be added again with another
            /// account_no, and getAccountNo lists those numbers.
            /// </summary>
            public void addBank(string bank_name, string branch, string account_no, string account_name)
            {
                dataaccess.bank b = new dataaccess.bank();
                b.bank_name = bank_name;
                b.branch = branch;
                b.account_no = account_no;
                b.account_name = account_name;
                b.addBank();
            }

            /// <summary>
            /// True when the product's has_serial flag is set. An unknown id gives false.
            /// </summary>
            public bool getProductHasSerial(int product_id)
            {
                dataaccess.products p = new dataaccess.products();
                p.product_id = product_id;
                return p.getProductHasSerial();
            }
            /// <summary>
            /// Stores a purchase from a vendor and returns the new purchase id. The header row goes
            /// in first. Then come one purchased_product line and one positive stock row per
            /// productTable row, and one serial row per IMEIdt row, all under that id. Two account
            /// rows of type 1 then record the total as debit and the amount paid as credit, so the
            /// vendor's due grows by the unpaid part. productTable needs columns product_id, qty
            /// and unit_price; IMEIdt needs product_id and IMEI.
            /// </summary>
            public int MakePurcHase(string vendorName, string challan_no, decimal total, string date_of_issue, decimal paid, DataTable productTable, DataTable IMEIdt)
            {
                dataaccess.purchase purchase = new dataaccess.purchase();
                dataaccess.vendor vendor = new dataaccess.vendor();
                dataaccess.purchased_product purchased_product = new dataaccess.purchased_product();
                dataaccess.imei_list_purchased imei_purchased = new dataaccess.imei_list_purchased();
                dataaccess.stock s = new dataaccess.stock();
                // One stock object is reused for every line, and each addToStock overwrites its
                // stock_id. The ids are collected here so the stock rows can be undone if a later
                // step fails.
                List<int> stock_ids = new List<int>();

                purchase.challan_no = challan_no;
                purchase.date_of_issue = date_of_issue;
                purchase.total_price = total;
                vendor.vendor_name = vendorName;
                // Looks the vendor up by exact name. A name with no vendor row gives 0, and the
                // purchase is then stored with vendor_id 0.
                purchase.vendor_id = vendor.GetVendorIdByName();

                // The header insert sits outside the try: if it fails, nothing else has been
                // written yet. Its identity is needed by every later row and by the cleanup.
                purchased_product.purchased_id = purchase.insert();

                try
                {
                    // Every serial row of this purchase carries the same purchase id, so it is set
                    // once before the loops.
                    imei_purchased.purchased_id = purchased_product.purchased_id;
                    for (int i = 0; i < productTable.Rows.Count; i++)
                    {
                        // Each cell is read through ToString and then parsed. A missing or
                        // non-numeric cell throws FormatException, which the catch turns into a
                        // full cleanup of this purchase. Example: qty 3 and unit_price 120 give
                        // quantity 3 and price 120.
                        purchased_product.product_id = int.Parse(productTable.Rows[i]["product_id"].ToString());
                        purchased_product.quantity = decimal.Parse(productTable.Rows[i]["qty"].ToString());
                        purchased_product.price = decimal.Parse(productTable.Rows[i]["unit_price"].ToString());
                        purchased_product.insert();

                        // Each purchased line adds a stock row with the positive quantity on the
                        // purchase date. Stock on hand is the sum of such signed rows, so buying 3
                        // here adds 3.
                        s.product_id = purchased_product.product_id;
                        s.date_of_issue = date_of_issue;
                        s.quantity = purchased_product.quantity;
                        s.addToStock();
                        stock_ids.Add(s.stock_id);
                    }

                    // Serial rows are tied to products only through the product_id column of
                    // IMEIdt. Their count is not compared with the qty of the product lines.
                    for (int i = 0; i < IMEIdt.Rows.Count; i++)
                    {
                        imei_purchased.product_id = int.Parse(IMEIdt.Rows[i]["product_id"].ToString());
                        imei_purchased.purchased_imei = IMEIdt.Rows[i]["IMEI"].ToString();
                        imei_purchased.insert();
                    }
                }
                catch (Exception)
                {
                    // Rows are deleted by purchase id, children before the header. This clears
                    // every line and serial already written for this purchase, and the stock
                    // movements by their ids, and then rethrows so the caller sees the failure.
                    // The account rows come after the try block, so they are never written for a
                    // failed purchase.
                    foreach (int stock_id in stock_ids)
                    {
                        s.stock_id = stock_id;
                        s.delete();
                    }
                    imei_purchased.DleteByPurchaseId();
                    purchased_product.DleteByPurchaseId();
                    purchase.purchased_id = purchased_product.purchased_id;
                    purchase.DleteByPurchaseId();
                    throw;
                }

                // Account rows are written only after every line, stock row and serial is in
                // place.
                dataaccess.account acc = new dataaccess.account();
                acc.challan_no = challan_no;
                // The first row carries the full purchase total as debit. Example: a total of 5000
                // with 2000 paid gives rows (5000, 0) and (0, 2000), so the vendor's total_due
                // rises by 3000.
                acc.debit = total;
                acc.credit = 0;
                acc.date_of_issue = date_of_issue;
                acc.vendor_name = vendorName;
                acc.purchased_id = purchased_product.purchased_id;
                acc.insertForPurchased();

                // The same account object is reused, so challan, date, vendor and purchase id
                // carry over and only debit and credit change.
                acc.debit = 0;
                acc.credit = paid;
                acc.insertForPurchased();
                return purchased_product.purchased_id;
            }

            /// <summary>
            /// Records stock leaving without a sale. stock.removeFromStock stores the positive
            /// quantity passed in as a negative, so 2 becomes a row of -2. Such rows count in
            /// getSoldProductsFromStock, because that report takes every negative row.
            /// </summary>
            public void removeFromStock(int product_id, string date_of_issue, decimal quantity)
            {
                dataaccess.stock s = new dataaccess.stock();
                s.product_id = product_id;
                s.date_of_issue = date_of_issue;
                s.quantity = quantity;
                s.removeFromStock();
            }

            /// <summary>
            /// Finds the product of a serial that was purchased and has no row in the sold list. An
            /// empty table means the serial is unknown or already sold.
            /// </summary>
            public result getProductInfoByIMEInotSold(string IMEI)
            {
                dataaccess.joinQuery q = new dataaccess.joinQuery();
                q.IMEI = IMEI;
                result r = new result();
                r.tableResult = q.getProductInfoByIMEInotSold();
                return r;
            }
            /// <summary>
            /// Counterpart of getProductInfoByIMEInotSold: it returns a row only when the serial
            /// was purchased and also appears in the sold list.
            /// </summary>
            public result getProductInfoByIMEISold(string IMEI)
            {
                dataaccess.joinQuery q = new dataaccess.joinQuery();
                q.IMEI = IMEI;
                result r = new result();
                r.tableResult = q.getProductInfoByIMEISold();
                return r;
            }

            /// <summary>
            /// Stores a sale and returns its sales id. The customer is found by name or created,
            /// and the sales header is written. Then one sold line and one negative stock row go in
            /// per productInfoDt row, and one sold serial row per IMEIDt row. Two account rows of
            /// type 2 record the amount paid as debit and the total as credit; for a total of 1000
            /// with 400 paid, the customer's credit minus debit rises by 600. productInfoDt needs
            /// product_id, qty and unit_price; IMEIDt needs IMEI and product_id.
            /// </summary>
            public int MakeSale(decimal total_price, decimal paid_amount, string date_of_issue, string customer_name, string customer_address, string invoice_no, string contact_no, bool isRetailer, DataTable productInfoDt, DataTable IMEIDt)
            {
                dataaccess.sales sales = new dataaccess.sales();
                dataaccess.retailer retailer = new dataaccess.retailer();
                dataaccess.sold_product_list product_sold = new dataaccess.sold_product_list();
                dataaccess.imei_list_sold imei_sold = new dataaccess.imei_list_sold();
                dataaccess.stock s = new dataaccess.stock();

                retailer.retailer_name = customer_name;
                sales.total_price = total_price;
                sales.date_of_issue = date_of_issue;
                // The lookup matches on the name only, not on is_retailer. An existing row of
                // either kind is therefore reused, and its flag is not changed.
                sales.customer_id = retailer.GetIdByName();

                // A missing name gives 0 from cmdExecuterByValue, and both 0 and -1 count as not
                // found. Only then are address, contact and kind used. addRetailer needs all of
                // them non-null because it trims them.
                if (sales.customer_id == 0 || sales.customer_id == -1)
                {
                    retailer.retailer_address = customer_address;
                    retailer.is_retailer = isRetailer;
                    retailer.contact_no = contact_no;
                    sales.customer_id = retailer.addRetailer();
                }

                sales.invoice_no = invoice_no;
                // The header must exist before the lines, because its identity is the sales_id
                // carried by every line, serial and account row.
                product_sold.sales_id = sales.AddNewSale();
                // All stock rows of the sale share the sale date, so the date is set once on the
                // reused stock object.
                s.date_of_issue = date_of_issue;

                for (int i = 0; i < productInfoDt.Rows.Count; i++)
                {
                    product_sold.product_id = int.Parse(productInfoDt.Rows[i]["product_id"].ToString());
                    product_sold.quantity = decimal.Parse(productInfoDt.Rows[i]["qty"].ToString());
                    product_sold.price = decimal.Parse(productInfoDt.Rows[i]["unit_price"].ToString());
                    product_sold.insert();

                    s.product_id = product_sold.product_id;
                    // Sold quantities go into stock as negatives: qty 3 becomes a row of -3. That
                    // row lowers the summed stock in getProductsFromStock and shows as 3 in
                    // getSoldProductsFromStock.
                    s.quantity = product_sold.quantity * -1;
                    s.addToStock();
                }
                // Serials are tied to the sale by sales_id and to their product by the product_id
                // column of IMEIDt. These rows are what every later query uses to treat the serial
                // as sold.
                imei_sold.sales_id = product_sold.sales_id;
                for (int i = 0; i < IMEIDt.Rows.Count; i++)
                {
                    imei_sold.sold_imei = IMEIDt.Rows[i]["IMEI"].ToString();
                    imei_sold.product_id = int.Parse(IMEIDt.Rows[i]["product_id"].ToString());
                    imei_sold.insert();
                }

                // is_retailer and customer_name come from the arguments, and the customer balance
                // queries filter on both. The flag passed here therefore decides which balance the
                // sale counts toward.
                dataaccess.account acc = new dataaccess.account();
                acc.debit = paid_amount;
                acc.is_retailer = isRetailer;
                acc.date_of_issue = date_of_issue;
                acc.credit = 0;
                acc.sales_id = product_sold.sales_id;
                acc.customer_name = customer_name;
                acc.insertForSale();

                // Only debit and credit change for the second row. The other fields carry over on
                // the reused object.
                acc.debit = 0;
                acc.credit = total_price;
                acc.insertForSale();

                // Runs after the serials are stored, so the serials just sold are among those
                // removed from the agents' holdings. The statement removes every agent row whose
                // serial appears anywhere in the sold list, not only those of this sale.
                sales.deletefromSalesAgent();
                return product_sold.sales_id;
            }

            /// <summary>
            /// Returns the ten account rows with the highest transaction ids for this name and
            /// kind, newest first.
            /// </summary>
            public result getCustomerAccountByNameTopTen(string retailer_name, bool is_retailer)
            {
                dataaccess.account ac = new dataaccess.account();
                result r = new result();
                ac.customer_name = retailer_name;
                ac.is_retailer = is_retailer;
                r.tableResult = ac.getCustomerAccountByNameTopTen();
                return r;
            }

            /// <summary>
            /// Returns one row with total_debit, total_credit and total_due (credit minus debit)
            /// for this name and kind. With no matching rows the sums come back as nulls.
            /// </summary>
            public result getAllBalanceByCustomerName(string retailer_name, bool is_retailer)
            {
                dataaccess.account ac = new dataaccess.account();
                result r = new result();
                ac.customer_name = retailer_name;
                ac.is_retailer = is_retailer;
                r.tableResult = ac.getAllBalanceByCustomerName();
                return r;
            }


            /// <summary>
            /// Returns every account row for this name and kind. The query has no order by.
            /// </summary>
            public result getCustomerAccountByName(string retailer_name, bool is_retailer)
            {
                dataaccess.account ac = new dataaccess.account();
                result r = new result();
                ac.customer_name = retailer_name;
                ac.is_retailer= is_retailer;
                r.tableResult = ac.getCustomerAccountByName();
                return r;
            }

            /// <summary>
            /// Returns the newest ten account rows for the vendor, ordered by transaction id
            /// descending.
            /// </summary>
            public result getVendorAccountByNameTopTen(string vendor_name)
            {
                dataaccess.account ac = new dataaccess.account();
                result r = new result();
                ac.vendor_name = vendor_name;
                r.tableResult = ac.getVendorAccountByNameTopTen();
                return r;
            }

            /// <summary>
            /// For vendors the due is debit minus credit, the reverse of the customer formula,
            /// because purchases put the total in debit and payments in credit.
            /// </summary>
            public result getAllBalanceByVendorName(string vendor_name)
            {
                dataaccess.account ac = new dataaccess.account();
                result r = new result();
                ac.vendor_name = vendor_name;
                r.tableResult = ac.getAllBalanceByVendorName();
                return r;
            }

            /// <summary>
            /// Returns every account row for the vendor, without an order by.
            /// </summary>
            public result getVendorAccountByName(string vendor_name)
            {
                dataaccess.account ac = new dataaccess.account();
                result r = new result();
                ac.vendor_name = vendor_name;
                r.tableResult = ac.getVendorAccountByName();
                return r;
            }

            /// <summary>
            /// Records a payment to a vendor as a type 5 row, with the amount as credit and debit
            /// 0. This lowers getAllBalanceByVendorName's due by that amount. Cash or cheque picks
            /// which insert runs, and the cheque insert adds cheque, bank and account number.
            /// </summary>
            public void insertForVendorDue(string cheque_no, string bank_name, string account_no, string date_of_issue, string reference_no, decimal credit, bool is_cash, string vendor_name)
            {
                dataaccess.account acc = new dataaccess.account();
                acc.cheque_no = cheque_no;
                acc.bank_name = bank_name;
                acc.account_no = account_no;
                acc.date_of_issue = date_of_issue;
                acc.reference_no = reference_no;
                acc.credit = credit;
                acc.vendor_name = vendor_name;
                acc.is_cash = is_cash;
                if (is_cash)
                    acc.insertForVendorDueByCash();
                else
                    acc.insertForVendorDueByCheque();
            }

            /// <summary>
            /// Adds a bank ledger row. A withdrawal goes in as credit and a deposit as debit, and
            /// ledger.insert then stores the account's new running balance on that row.
            /// </summary>
            public void insertLedgerValue(string bankName, string account_no, decimal amount, string date, bool Withdraw)
            {
                dataaccess.ledger l = new dataaccess.ledger();
                l.bank_name = bankName;
                l.account_no = account_no;
                l.date_of_issue = date;
                // Example: a deposit of 1000 then a withdrawal of 300 gives rows (debit 1000,
                // credit 0) and (debit 0, credit 300), with stored balances 1000 and 700.
                if (Withdraw)
                {
                    l.credit = amount;
                    l.debit = 0;
                }
                else
                {
                    l.credit = 0;
                    l.debit = amount;
                }
                l.insert();
            }

            /// <summary>
            /// Hands one serial to a sales agent. It refuses a serial already held by any agent,
            /// and one that was never purchased or is already sold. Both refusals throw a plain
            /// Exception with a message before anything is written.
            /// </summary>
            public void insertToSalesAgentProduct(string imei, string agent_name, decimal unit_price, string date_of_issue)
            {
                dataaccess.sales_agent_product sap = new dataaccess.sales_agent_product();
                sap.imei = imei;

                // SearchImei looks across all agents, so a serial can be held by only one agent at
                // a time.
                if (sap.SearchImei().Rows.Count == 0)
                {
                    // The not-sold lookup checks both that the serial was purchased and that it
                    // has no sold row.
                    if (getProductInfoByIMEInotSold(imei).tableResult.Rows.Count > 0)
                    {
                        sap.agent_name = agent_name;
                        sap.unit_price = unit_price;
                        sap.date_of_issue = date_of_issue;
                        // The lookup runs a second time here to get the product name. Its first
                        // row is used if several purchase rows carry the same serial.
                        sap.product_name = this.getProductInfoByIMEInotSold(imei).tableResult.Rows[0]["product_name"].ToString();
                        sap.insertSalesAgentProduct();
                    }
                    else
                    {
                        throw new Exception("Imei doesnot exist or sold");
                    }
                }
                else
                {
                    throw new Exception("Retailer already has this Imei");
                }
            }

            /// <summary>
            /// Lists the distinct invoice numbers where the invoice number, the customer name or
            /// the stored sale-date text contains the search text. The inner join leaves out sales
            /// whose customer_id has no retailer row.
            /// </summary>
            public result invoiceWildsearch(string search)
            {
                dataaccess.joinQuery q = new dataaccess.joinQuery();
                result r = new result();
                q.searchItem = search;
                r.tableResult = q.invoiceWildsearch();
                return r;
            }

            /// <summary>
            /// Returns header data for one invoice: sales id, total, date, and the customer's name,
            /// address and contact. More than one row comes back if the invoice number was stored
            /// on several sales.
            /// </summary>
            public result GetAllinvoiceRelatedInfo(string invoice_no)
            {
                dataaccess.joinQuery q = new dataaccess.joinQuery();
                result r = new result();
                q.invoice_no = invoice_no;
                r.tableResult = q.GetAllinvoiceRelatedInfo();
                return r;
            }
            /// <summary>
            /// Returns the invoice's lines with columns product_id and qty, which match the names
            /// MakeSale reads from productInfoDt. The price column is named price here, not
            /// unit_price.
            /// </summary>
            public result getOldInvoiceProductInfo(string invoice_no)
            {
                dataaccess.joinQuery q = new dataaccess.joinQuery();
                result r = new result();
                q.invoice_no = invoice_no;
                r.tableResult = q.GetoldinvoiceProductInfo();
                return r;
            }
            /// <summary>
            /// Returns the invoice's serials with columns IMEI and product_id, the names MakeSale
            /// reads from IMEIDt.
            /// </summary>
            public result getOldInvoiceImeiInfo(string invoice_no)
            {
                dataaccess.joinQuery q = new dataaccess.joinQuery();
                result r = new result();
                q.invoice_no = invoice_no;
                r.tableResult = q.GetoldinvoiceImeiInfo();
                return r;
            }
            /// <summary>
            /// Traces serials whose text, or whose buyer's name, contains the search text. Each row
            /// gives purchase date, price, challan and vendor, plus invoice, sale date and customer
            /// when the serial was sold. Unsold serials still appear through the left outer join,
            /// with empty sale columns, and only the serial text can match them.
            /// </summary>
            public result wildSearchImei(string IMEI)
            {
                dataaccess.joinQuery q = new dataaccess.joinQuery();
                result r = new result();
                q.IMEI = IMEI;
                r.tableResult = q.wildSearchImei();
                return r;
            }

            /// <summary>
            /// Returns the stock on hand per product name on the given day, counting every signed
            /// stock row up to and including that date.
            /// </summary>
            public result getProductsFromStock(string date)
            {
                dataaccess.joinQuery q = new dataaccess.joinQuery();
                result r = new result();
                q.date = date;
                r.tableResult = q.getProductsFromStock();
                return r;
            }

            /// <summary>
            /// Sums, per product name, the positive stock rows dated on the given day. Sales
            /// returns add +1 rows through addToStock, so they are counted here alongside
            /// purchases.
            /// </summary>
            public result getPurchasedProductsFromStock(string date)
            {
                dataaccess.joinQuery q = new dataaccess.joinQuery();
                result r = new result();
                q.date = date;
                r.tableResult = q.getPurchasedProductsFromStock();
                return r;
            }

            /// <summary>
            /// Sums the negative stock rows on the given day per product name and turns the sums
            /// positive. These rows come from MakeSale and removeFromStock.
            /// </summary>
            public result getSoldProductsFromStock(string date)
            {
                dataaccess.joinQuery q = new dataaccess.joinQuery();
                result r = new result();
                q.date = date;
                r.tableResult = q.getSoldProductsFromStock();
                return r;
            }

            /// <summary>
            /// Takes back one sold serial. Sale details are read and the line's quantity cut by one
            /// while the serial is still in the sold list; only then are the sold row deleted and a
            /// +1 stock row added. An account row of type 6 records the line's unit price as debit,
            /// so a price of 250 lowers the customer's due by 250. A serial not in the sold list
            /// makes AdjustQuery's Rows[0] throw IndexOutOfRangeException before anything is
            /// written.
            /// </summary>
            public void SalesreturnByIMEI(string IMEI, string date_of_issue)
            {
                dataaccess.stock s = new dataaccess.stock();
                dataaccess.joinQuery j = new dataaccess.joinQuery();
                dataaccess.imei_list_sold imei = new dataaccess.imei_list_sold();
                dataaccess.account acc = new dataaccess.account();

                j.IMEI = IMEI;
                DataTable dt;
                dt = j.getProductSalesInfo();
                j.AdjustQuery();

                // Reads the product id while the serial is still in the sold list. After
                // imei.delete, the sold lookup would find nothing.
                s.product_id = int.Parse(j.getProductInfoByIMEISold().Rows[0]["product_id"].ToString());
                s.quantity = 1;
                s.date_of_issue = date_of_issue;
                imei.sold_imei = IMEI;
                // Deleting by serial removes every sold row with that serial. The serial then
                // counts as unsold again for getProductInfoByIMEInotSold.
                imei.delete();
                // The +1 stock row uses s.date_of_issue, so it falls on the return date, not on
                // the sale date.
                s.addToStock();
                acc.customer_name = dt.Rows[0]["retailer_name"].ToString();
                acc.date_of_issue = date_of_issue;
                // Takes the first row's price, which is the unit price of the sold line holding
                // this serial's product in that sale.
                acc.debit = decimal.Parse(dt.Rows[0]["price"].ToString());
                acc.reference_no = "Sales return for invoice: " + dt.Rows[0]["invoice_no"].ToString();
                // The flag's text is parsed back to a bool, so the return lands in the same
                // balance as the sale it reverses.
                acc.is_retailer = bool.Parse(dt.Rows[0]["is_retailer"].ToString());
                acc.insertForSalesReturn();
            }

            /// <summary>
            /// Fills a Reprts data set with a full copy of fifteen tables.
            /// </summary>
            public DataSet reportQuery()
            {
                dataaccess.joinQuery q = new dataaccess.joinQuery();
                return q.AllQuery();
            }

            /// <summary>
            /// Takes a serial back from whichever agent holds it. If no row has the serial, nothing
            /// changes.
            /// </summary>
            public void removeFromSalesagent(string imei)
            {
                dataaccess.sales_agent_product s = new dataaccess.sales_agent_product();
                s.imei = imei;
                s.Delete();
            }

            /// <summary>
            /// Deletes the product by id only. Stock, line and serial rows that use the id are not
            /// touched here.
            /// </summary>
            public void deleteProduct(int product_id)
            {
                dataaccess.products p = new dataaccess.products();
                p.product_id = product_id;
                p.Delete();
            }

            /// <summary>
            /// Lists the unsold serials of one product, or of all products when product_id is 0 or
            /// less.
            /// </summary>
            public result getDetailProductsFromStock(int product_id)
            {
                dataaccess.joinQuery q = new dataaccess.joinQuery();
                q.product_id = product_id;
                result r = new result();
                r.tableResult = q.getDetailProductsallFromStock();
                return r;
            }

            /// <summary>
            /// Removes the ledger row with the highest ledger_id for this bank and account.
            /// Balances on the other rows stay valid, since each was the running total when it was
            /// written.
            /// </summary>
            public void deleteLastLedgerEntry(string bankName, string accountNo)
            {
                dataaccess.ledger l = new dataaccess.ledger();
                l.bank_name = bankName;
                l.account_no = accountNo;
                l.deleteLast();
            }

            /// <summary>
            /// True only when the name and brand match exactly but for case, because a missing row
            /// gives 0.
            /// </summary>
            public bool productNameExists(string product_name, string brand)
            {
                dataaccess.products p = new dataaccess.products();
                p.product_name = product_name;
                p.brand = brand;
                if (p.GetProductIdbyBrandAndName() > 0)
                    return true;
                else
                    return false;
            }
        }
        #endregion
        #region Class Dataaccess
        /// <summary>
        /// Declared without an access modifier, so as a nested class it is private to utility and
        /// reached through fillups and executables. Its nested classes can call the private MyDate,
        /// because nested types see the private members of the type that encloses them.
        /// </summary>
        class dataaccess
        {
            #region MyDate Conversion
            /// <summary>
            /// Turns day/month/year text into stored date text. It swaps the first two parts,
            /// parses with Convert.ToDateTime under the current culture, and formats as dd/MM/yyyy
            /// hh:mm:ss tt. Example under en-US: 25/12/2023 becomes 12-25-2023, parses as December
            /// 25, and comes back as 25/12/2023 12:00:00 AM. Text with no slash leaves myData
            /// empty, and the parse throws.
            /// </summary>
            private static string MyDate(string date)
            {
                string myData = string.Empty;
                int oldIndex = 0;
                try
                {
                    for (int i = 0; i < date.Trim().Length; i++)
                    {
                        // At the first slash, the text before it is the day and is kept with a
                        // trailing dash. oldIndex then points past the slash.
                        if (date[i] == '/' && oldIndex < 2)
                        {
                            myData = date.Substring(oldIndex, i - oldIndex) + "-";
                            oldIndex = i + 1;
                            // The extra increment skips the character right after the slash, which
                            // is the first character of the month.
                            i++;
                        }
                        else if (date[i] == '/' && oldIndex >= 2 && oldIndex < 4)
                        {
                            // At the second slash, the month goes in front of the day, and
                            // everything after the slash (the year and any time text) is appended.
                            // Example: 5/12/2023 10:00 gives 12-5-2023 10:00. The oldIndex limits
                            // of 2 and 4 allow a day of one or two characters.
                            myData = date.Substring(oldIndex, i - oldIndex) + "-" + myData;
                            oldIndex = i + 1;
                            myData += date.Substring(oldIndex, date.Trim().Length - oldIndex);
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                // Parsing happens outside the try, so a bad date throws FormatException from here.
                DateTime d = Convert.ToDateTime(myData);
                // The / and : in the pattern become the current culture's separators, and hh with
                // tt gives a 12-hour clock, so midnight reads 12:00:00 AM.
                return d.ToString("dd/MM/yyyy hh:mm:ss tt");
            }
            /// <summary>
            /// Does the same rewrite as the string overload but returns the parsed DateTime. The
            /// bool only selects this overload. getProductsFromStock formats the result as
            /// yyyyMMdd.
            /// </summary>
            private static DateTime MyDate(string date, bool TypeDate)
            {
                string myData = string.Empty;
                int oldIndex = 0;
                try
                {
                    for (int i = 0; i < date.Trim().Length; i++)
                    {
                        if (date[i] == '/' && oldIndex < 2)
                        {
                            myData = date.Substring(oldIndex, i - oldIndex) + "-";
                            oldIndex = i + 1;
                            i++;
                        }
                        else if (date[i] == '/' && oldIndex >= 2 && oldIndex < 4)
                        {
                            myData = date.Substring(oldIndex, i - oldIndex) + "-" + myData;
                            oldIndex = i + 1;
                            myData += date.Substring(oldIndex, date.Trim().Length - oldIndex);
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                DateTime d = Convert.ToDateTime(myData);
                return d;
            }
            #endregion

            #region class sales_agent_product
            /// <summary>
            /// Serials handed to sales agents, one row per serial. Rows leave when the serial is
            /// sold or taken back.
            /// </summary>
            public class sales_agent_product
            {
                string _agent_name, _imei, _product_name, _date_of_issue;
                private decimal _unit_price;

                internal System.Data.DataTable getDistinctSalesAgentName()
                {
                    connector c = new connector();
                    return c.cmdExecuterByDataTable("select distinct agent_name from sales_agent_product");
                }
                public string agent_name
                {
                    get { return _agent_name; }
                    set { _agent_name = value; }
                }

                public string imei
                {
                    get { return _imei; }
                    set { _imei = value; }
                }

                public decimal unit_price
                {
                    get { return _unit_price; }
                    set { _unit_price = value; }
                }
                public string product_name
                {
                    get { return _product_name; }
                    set { _product_name = value; }
                }
                /// <summary>
                /// Stores one serial for an agent. unit_price is written into the statement text
                /// while the other values are parameters. date_of_issue is stored as given, without
                /// MyDate, unlike stock, sales and purchase dates.
                /// </summary>
                internal void insertSalesAgentProduct()
                {
                    connector c = new connector();
                    c.addParameter("@agent_name", agent_name);
                    c.addParameter("@imei", imei);
                    c.addParameter("@product_name", product_name);
                    c.addParameter("@date_of_issue", date_of_issue);
                    c.cmdExecuter("insert into sales_agent_product (agent_name,imei,unit_price,product_name,date_of_issue) " +
                        "values(@agent_name,@imei,'"+unit_price+"',@product_name,@date_of_issue)");
                }
                /// <summary>
                /// Returns every serial held by the agent. The agent name must match exactly.
                /// </summary>
                internal System.Data.DataTable getSalesAgentProductByAgentName()
                {
                    connector c = new connector();
                    c.addParameter("@agent_name", agent_name);
                    return c.cmdExecuterByDataTable("select product_name, imei,unit_price, date_of_issue from sales_agent_product where agent_name = @agent_name");
                }
                public string date_of_issue
                {
                    get { return _date_of_issue; }
                    set { _date_of_issue = value; }
                }

                /// <summary>
                /// Removes every row with this serial, whichever agent holds it.
                /// </summary>
                internal void Delete()
                {
                    connector c = new connector();
                    c.addParameter("@imei", imei);
                    c.cmdExecuter("delete from sales_agent_product where imei=@imei");
                }
                /// <summary>
                /// Returns all columns of the rows holding this serial. insertToSalesAgentProduct
                /// treats any such row as a sign the serial is already held.
                /// </summary>
                internal System.Data.DataTable SearchImei()
                {
                    connector c = new connector();
                    c.addParameter("@imei", imei);
                    return c.cmdExecuterByDataTable("select* from sales_agent_product where imei = @imei");
                }
            }
            #endregion
            #region class products
            /// <summary>
            /// One object per call. The caller sets only the properties the chosen method reads,
            /// and unset ones keep their defaults (0, false, null).
            /// </summary>
            public class products
            {
                int _product_id;

                public int product_id
                {
                    get { return _product_id; }
                    set { _product_id = value; }
                }
                string _product_name;

                public string product_name
                {
                    get { return _product_name; }
                    set { _product_name = value; }
                }
                string _product_type;

                public string product_type
                {
                    get { return _product_type; }
                    set { _product_type = value; }
                }
                string _brand;

                public string brand
                {
                    get { return _brand; }
                    set { _brand = value; }
                }
                decimal _price_selling;

                public decimal price_selling
                {
                    get { return _price_selling; }
                    set { _price_selling = value; }
                }
                string _searchValue;

                public string searchValue
                {
                    get { return _searchValue; }
                    set { _searchValue = value; }
                }

                bool _has_serial;

                public bool has_serial
                {
                    get { return _has_serial; }
                    set { _has_serial = value; }
                }


                /// <summary>
                /// Writes the id into the text as a quoted number. cmdExecuterByBool converts the
                /// scalar.
                /// </summary>
                public bool getProductHasSerial()
                {
                    connector c = new connector();
                    return c.cmdExecuterByBool("select has_serial from products where product_id = '" + product_id + "'");
                }

                /// <summary>
                /// Name, type and brand travel as parameters. price_selling and has_serial are
                /// written into the text, the bool as True or False.
                /// </summary>
                public void addNewProduct()
                {
                    connector c = new connector();
                    c.addParameter("@product_name", product_name);
                    c.addParameter("@product_type", product_type);
                    c.addParameter("@brand", brand);
                    c.cmdExecuter("INSERT INTO products (product_name,product_type,brand,price_selling,has_serial)"
                         + "VALUES(@product_name,@product_type,@brand,'" + price_selling + "','" + has_serial + "')");
                }

                public DataTable getProducttype()
                {
                    connector c = new connector();
                    return c.cmdExecuterByDataTable("select distinct product_type from products");
                }

                public DataTable getbrandProducttype()
                {
                    connector c = new connector();
                    c.addParameter("@product_type", product_type);
                    return c.cmdExecuterByDataTable("select distinct brand from products where product_type = @product_type");
                }

                public DataTable getallBrand()
                {
                    connector c = new connector();
                    return c.cmdExecuterByDataTable("select distinct brand from products");
                }
                internal System.Data.DataTable getModelNobybrand()
                {
                    connector c = new connector();
                    c.addParameter("@brand", brand);
                    c.addParameter("@product_type", product_type);
                    return c.cmdExecuterByDataTable("select distinct product_name,product_id from products where brand = @brand and product_type= @product_type ");
                }
                internal System.Data.DataTable getAllProduct()
                {
                    connector c = new connector();
                    return c.cmdExecuterByDataTable("select * from products");
                }
                /// <summary>
                /// Wraps the search text in % on both sides, so a null or empty value gives %% and
                /// lists every product whose name, type or brand is non-null.
                /// </summary>
                internal System.Data.DataTable wildCardSearch()
                {
                    connector c = new connector();
                    c.addParameter("@searchValue", "%" + searchValue + "%");
                    return c.cmdExecuterByDataTable("select * from products where product_name like @searchValue or product_type like @searchValue or brand like @searchValue ");
                }

                /// <summary>
                /// The id in the where clause picks the row, and every other column is overwritten.
                /// </summary>
                internal void updateProduct()
                {
                    connector c = new connector();
                    c.addParameter("@product_name", product_name);
                    c.addParameter("@product_type", product_type);
                    c.addParameter("@brand", brand);
                    c.cmdExecuter("Update products set product_name=@product_name,product_type=@product_type,brand=@brand,price_selling='" + price_selling + "',has_serial='"+has_serial+"' where product_id='" + product_id + "'");
                }

                internal System.Data.DataTable getProductInfoById()
                {
                    connector c = new connector();
                    return c.cmdExecuterByDataTable("select * from products where product_id = '" + product_id + "'");
                }
                /// <summary>
                /// ExecuteScalar returns the first column of the first row. When several products
                /// share the brand and name, the id comes from whichever row the engine yields
                /// first.
                /// </summary>
                internal int GetProductIdbyBrandAndName()
                {
                    connector c = new connector();
                    c.addParameter("@product_name", product_name);
                    c.addParameter("@brand", brand);
                    return c.cmdExecuterByValue("select product_id from products where product_name = @product_name and brand=@brand");
                }
                internal void Delete()
                {
                    connector c = new connector();
                    c.cmdExecuter("delete from products where product_id='"+product_id+"'");
                }
            }
            #endregion
            #region class vendor

            /// <summary>
            /// Vendor rows with id, name, address and contact. Purchases store only the vendor_id
            /// found through GetVendorIdByName.
            /// </summary>
            public class vendor
            {
                int _vendor_id;

                public int vendor_id
                {
                    get { return _vendor_id; }
                    set { _vendor_id = value; }
                }
                string _vendor_name;

                public string vendor_name
                {
                    get { return _vendor_name; }
                    set { _vendor_name = value; }
                }
                string _vendor_address;

                public string vendor_address
                {
                    get { return _vendor_address; }
                    set { _vendor_address = value; }
                }
                string _contact_no;

                public string contact_no
                {
                    get { return _contact_no; }
                    set { _contact_no = value; }
                }

                public void addVendor()
                {
                    connector c = new connector();
                    c.addParameter("@vendor_name", vendor_name);
                    c.addParameter("@vendor_address", vendor_address);
                    c.addParameter("@contact_no", contact_no);
                    c.cmdExecuter("INSERT INTO vendor (vendor_name,vendor_address,contact_no)"
                         + "VALUES(@vendor_name,@vendor_address,@contact_no)");
                }

                public DataTable getVendorName()
                {
                    connector c = new connector();
                    return c.cmdExecuterByDataTable("select distinct vendor_name from vendor");
                }
                internal System.Data.DataTable getallvendor()
                {
                    connector c = new connector();
                    return c.cmdExecuterByDataTable("select * from vendor");
                }
                /// <summary>
                /// Matches the name partially, using a pattern that wraps the text in % signs.
                /// </summary>
                internal System.Data.DataTable getVendorIdByNameWildCard()
                {
                    connector c = new connector();
                    c.addParameter("@vendor_name", "%" + vendor_name + "%");
                    return c.cmdExecuterByDataTable("select * from vendor where vendor_name like @vendor_name");
                }
                internal void updateVendor()
                {
                    connector c = new connector();
                    c.addParameter("@vendor_name", vendor_name);
                    c.addParameter("@vendor_address", vendor_address);
                    c.addParameter("@contact_no", contact_no);
                    c.cmdExecuter("Update vendor set vendor_name=@vendor_name,vendor_address=@vendor_address,contact_no=@contact_no where vendor_id='" + vendor_id + "'");
                }
                internal System.Data.DataTable getVendorInfoById()
                {
                    connector c = new connector();
                    return c.cmdExecuterByDataTable("select * from vendor where vendor_id='" + vendor_id + "'");
                }
                internal void deleteVendor()
                {
                    connector c = new connector();
                    c.cmdExecuter("delete from vendor where vendor_id='" + vendor_id + "'");
                }
                /// <summary>
                /// The match is exact but for case, and the result is 0 when no vendor has this name.
                /// </summary>
                internal int GetVendorIdByName()
                {
                    connector c = new connector();
                    c.addParameter("@vendor_name", vendor_name);
                    return c.cmdExecuterByValue("select vendor_id from vendor where vendor_name =@vendor_name");
                }
            }
            #endregion
            #region class retailer

            /// <summary>
            /// Buyers of both kinds share this table and are told apart by is_retailer. Sales refer
            /// to a row by customer_id.
            /// </summary>
            public class retailer
            {
                int _customer_id;

                public int customer_id
                {
                    get { return _customer_id; }
                    set { _customer_id = value; }
                }
                string _retailer_name;

                public string retailer_name
                {
                    get { return _retailer_name; }
                    set { _retailer_name = value; }
                }
                string _retailer_address;

                public string retailer_address
                {
                    get { return _retailer_address; }
                    set { _retailer_address = value; }
                }
                string _contact_no;

                public string contact_no
                {
                    get { return _contact_no; }
                    set { _contact_no = value; }
                }
                bool _is_retailer;

                public bool is_retailer
                {
                    get { return _is_retailer; }
                    set { _is_retailer = value; }
                }

                /// <summary>
                /// Trims name, address and contact before storing them, so all three must be
                /// non-null. Returns the new row's identity through the insert-and-select overload
                /// of cmdExecuterByValue.
                /// </summary>
                public int addRetailer()
                {
                    connector c = new connector();
                    c.addParameter("@retailer_name", retailer_name.Trim());
                    c.addParameter("@retailer_address", retailer_address.Trim());
                    c.addParameter("@contact_no", contact_no.Trim());
                    return c.cmdExecuterByValue("INSERT INTO retailer (retailer_name,retailer_address,contact_no,is_retailer)"
                         + "VALUES(@retailer_name,@retailer_address,@contact_no,'" + is_retailer + "')", true);
                }

                public DataTable getRetailerName()
                {
                    connector c = new connector();
                    DataTable dt;
                    dt = c.cmdExecuterByDataTable("select distinct retailer_name from retailer");
                    return dt;
                }

                /// <summary>
                /// The comparison is exact but for case, and untrimmed. It returns 0 when no customer
                /// has this name.
                /// </summary>
                internal int GetIdByName()
                {
                    connector c = new connector();
                    c.addParameter("@retailer_name", retailer_name);
                    return c.cmdExecuterByValue("select customer_id from retailer where retailer_name=@retailer_name ");
                }
                /// <summary>
                /// Returns the rows flagged true; getCustomer returns the rows flagged false.
                /// </summary>
                internal System.Data.DataTable getRetailer()
                {
                    connector c = new connector();
                    return c.cmdExecuterByDataTable("select retailer_name,retailer_address,contact_no from retailer where is_retailer='true' ");
                }
                internal System.Data.DataTable getCustomer()
                {
                    connector c = new connector();
                    return c.cmdExecuterByDataTable("select retailer_name,retailer_address,contact_no from retailer where is_retailer='false'");
                }
            }
            #endregion
            #region class purchase
            /// <summary>
            /// Purchase header with vendor, challan, total and date. Its identity, returned by
            /// insert, keys purchased_product, imei_list_purchased and the purchase's account rows.
            /// </summary>
            public class purchase
            {
                int _purchased_id;

                public int purchased_id
                {
                    get { return _purchased_id; }
                    set { _purchased_id = value; }
                }
                int _vendor_id;

                public int vendor_id
                {
                    get { return _vendor_id; }
                    set { _vendor_id = value; }
                }
                string _challan_no;

                public string challan_no
                {
                    get { return _challan_no; }
                    set { _challan_no = value; }
                }
                decimal _total_price;

                public decimal total_price
                {
                    get { return _total_price; }
                    set { _total_price = value; }
                }
                string _date_of_issue;

                public string date_of_issue
                {
                    get { return _date_of_issue; }
                    set { _date_of_issue = value; }
                }

                /// <summary>
                /// Only the challan is a parameter. The date goes through MyDate here, so
                /// date_of_issue must hold the raw day/month/year text.
                /// </summary>
                internal int insert()
                {
                    connector c = new connector();
                    c.addParameter("@challan_no", challan_no);
                    return c.cmdExecuterByValue("insert into purchase(vendor_id,challan_no,total_price,date_of_issue) values ('" + vendor_id + "',@challan_no,'" + total_price + "','" + MyDate(date_of_issue) + "')", true);
                }
                /// <summary>
                /// Removes the header by purchased_id. MakePurHase calls this last, after the child
                /// rows are gone.
                /// </summary>
                internal void DleteByPurchaseId()
                {
                    connector c = new connector();
                    c.cmdExecuter("delete from purchase where purchased_id='" + purchased_id + "'");
                }
            }
            #endregion
            #region class purchased_product
            /// <summary>
            /// One purchased line: product, quantity and unit price under a purchase id.
            /// </summary>
            public class purchased_product
            {
                int _purchased_id;

                public int purchased_id
                {
                    get { return _purchased_id; }
                    set { _purchased_id = value; }
                }
                decimal _quantity;

                public decimal quantity
                {
                    get { return _quantity; }
                    set { _quantity = value; }
                }
                decimal _price;

                public decimal price
                {
                    get { return _price; }
                    set { _price = value; }
                }
                int _product_id;

                public int product_id
                {
                    get { return _product_id; }
                    set { _product_id = value; }
                }

                /// <summary>
                /// All four values are numbers written into the text. purchased_id must already
                /// hold the header's identity.
                /// </summary>
                internal void insert()
                {
                    connector c = new connector();
                    c.cmdExecuter("insert into purchased_product(purchased_id,quantity,price,product_id) values ('" + purchased_id + "','" + quantity + "','" + price + "','" + product_id + "')");
                }

                /// <summary>
                /// Deletes every line of the purchase at once.
                /// </summary>
                internal void DleteByPurchaseId()
                {
                    connector c = new connector();
                    c.cmdExecuter("delete from purchased_product where purchased_id='" + purchased_id + "'");
                }
            }
            #endregion 
            #region class sold_product_list
            /// <summary>
            /// One sold line per product of a sale. AdjustQuery lowers its quantity on returns.
            /// </summary>
            public class sold_product_list
            {
                int _product_id;

                public int product_id
                {
                    get { return _product_id; }
                    set { _product_id = value; }
                }
                decimal _quantity;

                public decimal quantity
                {
                    get { return _quantity; }
                    set { _quantity = value; }
                }
                int _sales_id;

                public int sales_id
                {
                    get { return _sales_id; }
                    set { _sales_id = value; }
                }
                decimal _price;

                public decimal price
                {
                    get { return _price; }
                    set { _price = value; }
                }

                /// <summary>
                /// Written entirely from numeric fields. sales_id must already hold the sale
                /// header's identity.
                /// </summary>
                internal void insert()
                {
                    connector c = new connector();
                    c.cmdExecuter("insert into sold_product_list(product_id,quantity,sales_id,price) values ('" + product_id + "','" + quantity + "','" + sales_id + "','" + price + "')");
                }
            }
            #endregion
            #region class sales
            /// <summary>
            /// Sale header with invoice number, total, date and customer id.
            /// </summary>
            public class sales
            {
                int _sales_id;

                public int sales_id
                {
                    get { return _sales_id; }
                    set { _sales_id = value; }
                }
                string _invoice_no;

                public string invoice_no
                {
                    get { return _invoice_no; }
                    set { _invoice_no = value; }
                }
                decimal _total_price;

                public decimal total_price
                {
                    get { return _total_price; }
                    set { _total_price = value; }
                }
                string _date_of_issue;

                public string date_of_issue
                {
                    get { return _date_of_issue; }
                    set { _date_of_issue = value; }
                }
                int _customer_id;

                public int customer_id
                {
                    get { return _customer_id; }
                    set { _customer_id = value; }
                }

                internal int AddNewSale()
                {
                    connector c = new connector();
                    c.addParameter("@invoice_no", invoice_no);
                    return c.cmdExecuterByValue("INSERT INTO sales (invoice_no,total_price,date_of_issue, customer_id)"
                        + "VALUES(@invoice_no,'" + total_price + "','" + MyDate(date_of_issue) + "' ,'" + customer_id + "')", true);
                }
                /// <summary>
                /// The subquery renames sold_imei to imei, and the delete is not limited to one
                /// sale. Every agent row whose serial has ever been sold is removed in one
                /// statement.
                /// </summary>
                internal void deletefromSalesAgent()
                {
                    connector c = new connector();
                    c.cmdExecuter("delete from sales_agent_product where imei in(select sold_imei as imei from imei_list_sold)");
                }
            }
            #endregion
            #region class ledger
            /// <summary>
            /// Bank ledger rows per bank name and account number. Each row stores the running
            /// balance computed right after it is inserted.
            /// </summary>
            public class ledger
            {
                int _ledger_id;

                public int ledger_id
                {
                    get { return _ledger_id; }
                    set { _ledger_id = value; }
                }
                string _bank_name;

                public string bank_name
                {
                    get { return _bank_name; }
                    set { _bank_name = value; }
                }
                decimal _debit;

                public decimal debit
                {
                    get { return _debit; }
                    set { _debit = value; }
                }
                decimal _credit;

                public decimal credit
                {
                    get { return _credit; }
                    set { _credit = value; }
                }
                decimal _balance;

                public decimal balance
                {
                    get { return _balance; }
                    set { _balance = value; }
                }
                string _account_no;

                public string account_no
                {
                    get { return _account_no; }
                    set { _account_no = value; }
                }
                string _date_of_issue;

                public string date_of_issue
                {
                    get { return _date_of_issue; }
                    set { _date_of_issue = value; }
                }

                /// <summary>
                /// Runs three steps, each on a new connector. It inserts the row and gets its id,
                /// then sums debit minus credit over all rows of this bank and account including
                /// the new one, then writes that sum into the new row's balance.
                /// </summary>
                internal void insert()
                {
                    connector c1 = new connector();
                    c1.addParameter("@account_no", account_no);
                    c1.addParameter("@bank_name", bank_name);
                    ledger_id = c1.cmdExecuterByValue("insert into ledger(account_no,debit,credit,bank_name,date_of_issue) values (@account_no,'" + debit + "','" + credit + "',@bank_name,'" + MyDate(date_of_issue) + "')",true);
                    try
                    {
                        connector c2 = new connector();
                        c2.addParameter("@bank_name", bank_name);
                        c2.addParameter("@account_no", account_no);
                        // Example: earlier rows with a debit of 1000 and a credit of 300, plus a
                        // new debit of 200, give 1000 - 300 + 200 = 900.
                        balance = c2.cmdExecuterByValue1("select sum(debit)-sum(credit) from ledger where bank_name=@bank_name and account_no =@account_no");
                    }
                    catch
                    {
                        // If the sum cannot be read, the new row is taken out again and the insert
                        // fails.
                        deleteLast();
                        throw;
                    }
                    connector c = new connector();
                    // The update targets the id returned by the insert, so only the new row's
                    // balance is set and earlier rows keep theirs.
                    c.cmdExecuter("update ledger set balance = '"+balance+"' where ledger_id = '"+ledger_id+"'");
                }

                /// <summary>
                /// Returns this account's rows with ledger_id as sl. The group by lists every
                /// selected column, so each ledger row comes back once.
                /// </summary>
                internal System.Data.DataTable getLedgers()
                {
                    connector c = new connector();
                    c.addParameter("@bank_name", bank_name);
                    c.addParameter("@account_no", account_no);
                    return c.cmdExecuterByDataTable("select date_of_issue, debit, credit, balance, bank_name, ledger_id as sl from ledger where bank_name=@bank_name and account_no =@account_no group by ledger_id,date_of_issue, debit, credit, balance, bank_name ");
                }

                /// <summary>
                /// The subquery picks the highest ledger_id for this bank and account, so this
                /// removes that account's most recently inserted row only.
                /// </summary>
                internal void deleteLast()
                {
                    connector c = new connector();
                    c.addParameter("@bank_name", bank_name);
                    c.addParameter("@account_no", account_no);
                    c.cmdExecuter("delete from ledger  where ledger_id in (select MAX(ledger_id) from ledger where bank_name=@bank_name and account_no =@account_no)");
                }
            }
            #endregion 
            #region class bank
            /// <summary>
            /// Bank accounts, one row per combination of bank name, branch, account number and
            /// account name.
            /// </summary>
            public class bank
            {
                string _bank_name;

                public string bank_name
                {
                    get { return _bank_name; }
                    set { _bank_name = value; }
                }
                string _branch;

                public string branch
                {
                    get { return _branch; }
                    set { _branch = value; }
                }
                string _account_no;

                public string account_no
                {
                    get { return _account_no; }
                    set { _account_no = value; }
                }
                string _account_name;

                public string account_name
                {
                    get { return _account_name; }
                    set { _account_name = value; }
                }

                internal void addBank()
                {
                    connector c = new connector();
                    c.addParameter("@bank_name", bank_name);
                    c.addParameter("@branch", branch);
                    c.addParameter("@account_no", account_no);
                    c.addParameter("@account_name", account_name);
                    c.cmdExecuter("INSERT INTO bank (bank_name,branch,account_no, account_name)"
                         + "VALUES(@bank_name,@branch,@account_no ,@account_name)");
                }

                internal System.Data.DataTable getAllBank()
                {
                    connector c = new connector();
                    return c.cmdExecuterByDataTable("select * from bank");
                }
                internal System.Data.DataTable getAccountNo()
                {
                    connector c = new connector();
                    c.addParameter("@bank_name", bank_name);
                    return c.cmdExecuterByDataTable("select account_no from bank where bank_name=@bank_name");
                }
            }
            #endregion
            #region class stock
            /// <summary>
            /// Stock is kept as movements. Every row holds a signed quantity for a product and
            /// date, and the stock on hand is the sum of those quantities.
            /// </summary>
            public class stock
            {
                int _stock_id;

                public int stock_id
                {
                    get { return _stock_id; }
                    set { _stock_id = value; }
                }
                int _product_id;

                public int product_id
                {
                    get { return _product_id; }
                    set { _product_id = value; }
                }
                string _date_of_issue;

                public string date_of_issue
                {
                    get { return _date_of_issue; }
                    set { _date_of_issue = value; }
                }
                decimal _quantity;

                public decimal quantity
                {
                    get { return _quantity; }
                    set { _quantity = value; }
                }

                internal void addToStock()
                {
                    connector c = new connector();
                    // The quantity is stored as given. A negative value records an outgoing
                    // movement, as MakeSale does. The new row's id is kept.
                    stock_id = c.cmdExecuterByValue("INSERT INTO stock (product_id,date_of_issue,quantity)"
                         + "VALUES('" + product_id + "','" + MyDate(date_of_issue) + "','" + quantity + "')", true);
                }

                /// <summary>
                /// Removes one movement by its id, as MakePurHase does when undoing a failed
                /// purchase.
                /// </summary>
                internal void delete()
                {
                    connector c = new connector();
                    c.addParameter("@stock_id", stock_id);
                    c.cmdExecuter("delete from stock where stock_id = @stock_id");
                }

                /// <summary>
                /// Negates the quantity before storing it, so callers pass a positive amount.
                /// Unlike addToStock, it does not keep the new id.
                /// </summary>
                internal void removeFromStock()
                {
                    connector c = new connector();
                    c.cmdExecuter("INSERT INTO stock (product_id,date_of_issue,quantity)"
                         + "VALUES('" + product_id + "','" + MyDate(date_of_issue) + "','" + quantity * -1 + "')");
                }
            }
            #endregion
            #region class imei_list_purchased
            /// <summary>
            /// Serials bought, each tied to a product and a purchase id.
            /// </summary>
            public class imei_list_purchased
            {
                string _purchased_imei;

                public string purchased_imei
                {
                    get { return _purchased_imei; }
                    set { _purchased_imei = value; }
                }
                int _product_id;

                public int product_id
                {
                    get { return _product_id; }
                    set { _product_id = value; }
                }
                int _purchased_id;

                public int purchased_id
                {
                    get { return _purchased_id; }
                    set { _purchased_id = value; }
                }

                internal void insert()
                {
                    connector c = new connector();
                    c.addParameter("@purchased_imei", purchased_imei);
                    c.cmdExecuter("insert into imei_list_purchased (purchased_imei,product_id,purchased_id)values (@purchased_imei,'" + product_id + "','" + purchased_id + "')");
                }

                /// <summary>
                /// Deletes every serial row of the purchase.
                /// </summary>
                internal void DleteByPurchaseId()
                {
                    connector c = new connector();
                    c.cmdExecuter("delete from imei_list_purchased where purchased_id='" + purchased_id + "'");
                }
            }
            #endregion
            #region class imei_list_sold
            /// <summary>
            /// Serials sold, each tied to a product and a sale. The join queries treat a serial as
            /// sold when any row here carries it.
            /// </summary>
            public class imei_list_sold
            {
                string _sold_imei;

                public string sold_imei
                {
                    get { return _sold_imei; }
                    set { _sold_imei = value; }
                }
                int _product_id;

                public int product_id
                {
                    get { return _product_id; }
                    set { _product_id = value; }
                }
                int _sales_id;

                public int sales_id
                {
                    get { return _sales_id; }
                    set { _sales_id = value; }
                }

                internal void insert()
                {
                    connector c = new connector();
                    c.addParameter("@sold_imei", sold_imei);
                    c.cmdExecuter("insert into imei_list_sold (sold_imei,product_id,sales_id)values (@sold_imei,'" + product_id + "','" + sales_id + "')");
                }

                /// <summary>
                /// Deletes by serial alone, across all sales.
                /// </summary>
                internal void delete()
                {
                    connector c = new connector();
                    c.addParameter("@sold_imei", sold_imei);
                    c.cmdExecuter("delete from imei_list_sold where sold_imei= @sold_imei");
                }
            }
            #endregion
            #region class for expenditure
            /// <summary>
            /// Expense records. executables.addExpenditure links each one from an account row.
            /// </summary>
            public class expenditure
            {
                int _expenditure_id;

                public int expenditure_id
                {
                    get { return _expenditure_id; }
                    set { _expenditure_id = value; }
                }
                string _date;

                public string date
                {
                    get { return _date; }
                    set { _date = value; }
                }
                string _expense_details;

                public string expense_details
                {
                    get { return _expense_details; }
                    set { _expense_details = value; }
                }
                decimal _quantity;

                public decimal quantity
                {
                    get { return _quantity; }
                    set { _quantity = value; }
                }
                decimal _amount;

                public decimal amount
                {
                    get { return _amount; }
                    set { _amount = value; }
                }

                /// <summary>
                /// Converts date through MyDate and returns the new expenditure_id.
                /// </summary>
                internal int addExpenditure()
                {
                    connector c = new connector();
                    c.addParameter("@expense_details", expense_details);
                    return c.cmdExecuterByValue("INSERT INTO expenditure (date,expense_details,quantity, amount)"
                        + "VALUES('" + MyDate(date) + "',@expense_details,'" + quantity + "' ,'" + amount + "')", true);
                }
                internal System.Data.DataTable getAllExpense()
                {
                    connector c = new connector();
                    return c.cmdExecuterByDataTable("select * from expenditure");
                }
            }
            #endregion
            #region class joinQuery
            /// <summary>
            /// Read queries that join several tables, plus AdjustQuery, the write used by sales
            /// returns. Each query reads only the property it needs: IMEI, searchItem, invoice_no,
            /// date or product_id.
            /// </summary>
            public class joinQuery
            {

                string _IMEI;

                public string IMEI
                {
                    get { return _IMEI; }
                    set { _IMEI = value; }
                }
                string _searchItem;

                public string searchItem
                {
                    get { return _searchItem; }
                    set { _searchItem = value; }
                }
                string _date;

                public string date
                {
                    get { return _date; }
                    set { _date = value; }
                }
                int _product_id;

                public int product_id
                {
                    get { return _product_id; }
                    set { _product_id = value; }
                }
                internal System.Data.DataTable getProductInfoByIMEInotSold()
                {
                    connector c = new connector();
                    c.addParameter("@IMEI", IMEI);
                    return c.cmdExecuterByDataTable("SELECT products.product_name, products.product_id, products.brand FROM IMEI_list_purchased INNER JOIN products ON IMEI_list_purchased.product_id = products.product_id WHERE (IMEI_list_purchased.purchased_imei = @IMEI) and purchased_imei not in (select sold_imei from IMEI_list_sold)");
                }
                internal System.Data.DataTable getProductInfoByIMEISold()
                {
                    connector c = new connector();
                    c.addParameter("@IMEI", IMEI);
                    return c.cmdExecuterByDataTable("SELECT products.product_name, products.product_id, products.brand FROM IMEI_list_purchased INNER JOIN products ON IMEI_list_purchased.product_id = products.product_id WHERE (IMEI_list_purchased.purchased_imei = @IMEI) and purchased_imei in (select sold_imei from IMEI_list_sold)");
                }
                internal System.Data.DataTable invoiceWildsearch()
                {
                    connector c = new connector();
                    c.addParameter("@searchItem", "%" + searchItem + "%");
                    return c.cmdExecuterByDataTable("SELECT distinct sales.invoice_no FROM retailer INNER JOIN sales ON retailer.customer_id = sales.customer_id where sales.invoice_no like @searchItem or retailer.retailer_name like @searchItem or sales.date_of_issue like @searchItem");
                }
                string _invoice_no;

                public string invoice_no
                {
                    get { return _invoice_no; }
                    set { _invoice_no = value; }
                }
                internal System.Data.DataTable GetAllinvoiceRelatedInfo()
                {
                    connector c = new connector();
                    c.addParameter("@invoice_no", invoice_no);
                    return c.cmdExecuterByDataTable("SELECT sales_id,sales.total_price, sales.date_of_issue, retailer.retailer_name, retailer.retailer_address, retailer.contact_no FROM sales INNER JOIN  retailer ON sales.customer_id = retailer.customer_id where invoice_no=@invoice_no");
                }

                internal System.Data.DataTable GetoldinvoiceProductInfo()
                {
                    connector c = new connector();
                    c.addParameter("@invoice_no", invoice_no);
                    return c.cmdExecuterByDataTable("SELECT products.product_id, products.brand, products.product_name, sold_product_list.price, sold_product_list.quantity as qty FROM sales INNER JOIN   sold_product_list ON sales.sales_id = sold_product_list.sales_id INNER JOIN  products ON sold_product_list.product_id = products.product_id where invoice_no=@invoice_no");
                }
                internal System.Data.DataTable GetoldinvoiceImeiInfo()
                {
                    connector c = new connector();
                    c.addParameter("@invoice_no", invoice_no);
                    return c.cmdExecuterByDataTable("SELECT   IMEI_list_sold.sold_imei as IMEI, products.product_id, products.product_name FROM     IMEI_list_sold INNER JOIN            products ON IMEI_list_sold.product_id = products.product_id INNER JOIN            sales ON IMEI_list_sold.sales_id = sales.sales_id where invoice_no=@invoice_no");
                }
                internal System.Data.DataTable wildSearchImei()
                {
                    connector c = new connector();
                    c.addParameter("@IMEI", "%" + IMEI + "%");
                    return c.cmdExecuterByDataTable(" SELECT products.product_name, purchased_imei AS Purchased_Serial, purchase.date_of_issue as PurchaseDate,purchased_product.price as P_Price, purchase.challan_no, Vendor.vendor_name,invoice_no,sales.date_of_issue AS SalesDate , retailer.retailer_name as CustomerName FROM purchase INNER JOIN Vendor ON purchase.vendor_id = Vendor.vendor_id INNER JOIN purchased_product ON purchase.purchased_id = purchased_product.purchased_id INNER JOIN products ON purchased_product.product_id = products.product_id INNER JOIN IMEI_list_purchased ON purchased_product.purchased_id = IMEI_list_purchased.purchased_id AND purchased_product.product_id = IMEI_list_purchased.product_id LEFT OUTER JOIN sales INNER JOIN retailer ON sales.customer_id = retailer.customer_id INNER JOIN IMEI_list_sold ON sales.sales_id = IMEI_list_sold.sales_id ON IMEI_list_purchased.purchased_imei = IMEI_list_sold.sold_imei WHERE (IMEI_list_purchased.purchased_imei LIKE @IMEI or retailer.retailer_name LIKE @IMEI)");
                }

                internal System.Data.DataTable getProductsFromStock()
                {
                    connector c = new connector();
                    // The stored date is dd/MM/yyyy text, so the SQL substrings at 7, 4 and 1 pick
                    // year, month and day and join them into yyyyMMdd. Example: 25/12/2023
                    // 12:00:00 AM gives 20231225. That number is compared with the requested date,
                    // converted by MyDate and formatted the same way, so every movement on or
                    // before that day is summed.
                    return c.cmdExecuterByDataTable("SELECT products.product_name, sum(Stock.quantity) as Quantity FROM products INNER JOIN Stock ON products.product_id = Stock.product_id where  cast(substring(date_of_issue,7,4)+substring(date_of_issue,4,2)+ substring(date_of_issue,1,2) as numeric) <= '"+MyDate(date, true).ToString("yyyyMMdd")+"' group by products.product_name");
                }

                internal System.Data.DataTable getPurchasedProductsFromStock()
                {
                    connector c = new connector();
                    c.addParameter("@date", date);
                    // @date is compared as given, without conversion, against the date part at the
                    // start of the stored text. The caller must therefore pass the date exactly as
                    // it is stored, such as 25/12/2023.
                    return c.cmdExecuterByDataTable("SELECT products.product_name, sum(Stock.quantity) as quantity FROM products INNER JOIN Stock ON products.product_id = Stock.product_id where SUBSTRING(Stock.date_of_issue,0,11) = @date and Stock.quantity>0 group by products.product_name");
                }

                internal System.Data.DataTable getSoldProductsFromStock()
                {
                    connector c = new connector();
                    c.addParameter("@date", date);
                    // Uses the same date match as getPurchasedProductsFromStock, limited to
                    // negative rows. The sum is multiplied by -1, so a sale of 3 shows as 3.
                    return c.cmdExecuterByDataTable("SELECT products.product_name, sum(Stock.quantity)*-1 as quantity FROM products INNER JOIN Stock ON products.product_id = Stock.product_id where SUBSTRING(Stock.date_of_issue,0,11) = @date and Stock.quantity<0 group by products.product_name");
                }

                /// <summary>
                /// Lowers by one the quantity of the sold line for this serial's product in the
                /// sale that holds the serial, so a line of qty 3 becomes 2. The product id lookup
                /// is built into the statement text before the statement runs.
                /// </summary>
                internal void AdjustQuery()
                {
                    connector c = new connector();
                    // This needs the serial to still be in the sold list in order to find its
                    // product and the sale it was sold on.
                    c.addParameter("@IMEI", IMEI);
                    c.cmdExecuter("update sold_product_list set quantity=quantity-1 where sold_product_list.product_id='"+int.Parse(getProductInfoByIMEISold().Rows[0]["product_id"].ToString()) + "' and sales_id in (select sales_id from IMEI_list_sold where sold_imei=@IMEI)");
                }

                /// <summary>
                /// Fills the typed tables of a new Reprts with the full contents of the database
                /// tables. It runs one select per table through the same connector, whose adapter
                /// gets new command text each time.
                /// </summary>
                internal DataSet AllQuery()
                {
                    Reprts rep = new posLibrary.Reprts();
                    connector con = new connector();
                    con.DataTableFiller("select * from products",rep.products);
                    con.DataTableFiller("select * from account",rep.account);
                    con.DataTableFiller("select * from Bank",rep.Bank);
                    con.DataTableFiller("select * from Expenditure", rep.Expenditure);
                    con.DataTableFiller("select * from IMEI_list_purchased", rep.IMEI_list_purchased);
                    con.DataTableFiller("select * from ledger", rep.ledger);
                    con.DataTableFiller("select * from purchase", rep.purchase);
                    con.DataTableFiller("select * from purchased_product", rep.purchased_product);
                    con.DataTableFiller("select * from retailer", rep.retailer);
                    con.DataTableFiller("select * from sales", rep.sales);
                    con.DataTableFiller("select * from sales_agent_product", rep.sales_agent_product);
                    con.DataTableFiller("select * from sold_product_list", rep.sold_product_list);
                    con.DataTableFiller("select * from Stock", rep.Stock);
                    con.DataTableFiller("select * from Vendor", rep.Vendor);
                    con.DataTableFiller("select * from IMEI_list_sold", rep.IMEI_list_sold);
                    return rep;
                }

                /// <summary>
                /// A product_id of 0, the default when unset, selects the query over all products.
                /// </summary>
                internal DataTable getDetailProductsallFromStock()
                {
                    connector c = new connector();
                    if (product_id > 0)
                    {
                        return c.cmdExecuterByDataTable("SELECT products.product_name,IMEI_list_purchased.purchased_imei as Serial_No FROM products INNER JOIN IMEI_list_purchased ON products.product_id = IMEI_list_purchased.product_id where products.product_id='" + product_id + "' and IMEI_list_purchased.purchased_imei not in (select IMEI_list_sold.sold_imei from IMEI_list_sold)");
                    }
                    else
                    {
                        return c.cmdExecuterByDataTable("SELECT products.product_name,IMEI_list_purchased.purchased_imei as Serial_No FROM products INNER JOIN IMEI_list_purchased ON products.product_id = IMEI_list_purchased.product_id where IMEI_list_purchased.purchased_imei not in (select IMEI_list_sold.sold_imei from IMEI_list_sold)");
                    }
                }

                /// <summary>
                /// Returns the sale details of a serial: invoice, the sold line's unit price, and
                /// the customer's name and kind. The line is matched on both product_id and
                /// sales_id, so only the line for the serial's product in that sale is returned.
                /// </summary>
                internal DataTable getProductSalesInfo()
                {
                    connector c = new connector();
                    c.addParameter("@IMEI", IMEI);
                    return c.cmdExecuterByDataTable("SELECT sales.invoice_no, sold_product_list.price, retailer.retailer_name, retailer.is_retailer FROM sold_product_list INNER JOIN IMEI_list_sold ON sold_product_list.product_id = IMEI_list_sold.product_id AND sold_product_list.sales_id = IMEI_list_sold.sales_id INNER JOIN sales ON sold_product_list.sales_id = sales.sales_id INNER JOIN retailer ON sales.customer_id = retailer.customer_id where sold_imei=@IMEI");
                }
            }
            #endregion
            #region class account
            /// <summary>
            /// Account book rows. Each insert writes a fixed transaction_type: 1 from
            /// insertForPurchased, 2 from insertForSale, 3 from insertForExpenditure, 4 from the
            /// customer due inserts, 5 from the vendor due inserts and 6 from insertForSalesReturn.
            /// </summary>
            public class account
            {
                string _date_of_issue;
                int _transaction_id;

                public int transaction_id
                {
                    get { return _transaction_id; }
                    set { _transaction_id = value; }
                }
                string _challan_no;

                public string challan_no
                {
                    get { return _challan_no; }
                    set { _challan_no = value; }
                }
                decimal _debit;

                public decimal debit
                {
                    get { return _debit; }
                    set { _debit = value; }
                }
                bool _is_cash;

                public bool is_cash
                {
                    get { return _is_cash; }
                    set { _is_cash = value; }
                }
                string _cheque_no;

                public string cheque_no
                {
                    get { return _cheque_no; }
                    set { _cheque_no = value; }
                }

                /// <summary>
                /// The setter stores MyDate's output, not the text given. The getter therefore
                /// returns the converted form, and the insert methods use it without converting
                /// again. A null or unparsable value throws at assignment.
                /// </summary>
                public string date_of_issue
                {
                    get { return _date_of_issue; }
                    set { _date_of_issue = MyDate(value); }
                }
                string _account_no;

                public string account_no
                {
                    get { return _account_no; }
                    set { _account_no = value; }
                }
                string _branch;

                public string branch
                {
                    get { return _branch; }
                    set { _branch = value; }
                }
                string _vendor_name;

                public string vendor_name
                {
                    get { return _vendor_name; }
                    set { _vendor_name = value; }
                }
                decimal _credit;

                public decimal credit
                {
                    get { return _credit; }
                    set { _credit = value; }
                }
                int _sales_id;

                public int sales_id
                {
                    get { return _sales_id; }
                    set { _sales_id = value; }
                }
                string _customer_name;

                public string customer_name
                {
                    get { return _customer_name; }
                    set { _customer_name = value; }
                }
                string _bank_name;

                public string bank_name
                {
                    get { return _bank_name; }
                    set { _bank_name = value; }
                }
                bool _is_cheque;

                public bool is_cheque
                {
                    get { return _is_cheque; }
                    set { _is_cheque = value; }
                }
                int _expenditure_id;

                public int expenditure_id
                {
                    get { return _expenditure_id; }
                    set { _expenditure_id = value; }
                }
                string _invoice_no;

                public string invoice_no
                {
                    get { return _invoice_no; }
                    set { _invoice_no = value; }
                }
                string _reference_no;

                public string reference_no
                {
                    get { return _reference_no; }
                    set { _reference_no = value; }
                }
                int _purchased_id;

                public int purchased_id
                {
                    get { return _purchased_id; }
                    set { _purchased_id = value; }
                }

                /// <summary>
                /// is_cash is always written as true here. MakePurHase calls this twice, once with
                /// the total as debit and once with the amount paid as credit.
                /// </summary>
                internal void insertForPurchased()
                {
                    connector c = new connector();
                    c.addParameter("@challan_no", challan_no);
                    c.addParameter("@vendor_name", vendor_name);
                    c.cmdExecuter("INSERT INTO account (challan_no,debit,is_cash, date_of_issue,vendor_name,credit,purchased_id,transaction_type)"
                         + "VALUES(@challan_no,'" + debit + "','true' ,'" + date_of_issue + "',@vendor_name,'" + credit + "','" + purchased_id + "','1')");
                }

                /// <summary>
                /// Writes customer_name and is_retailer, which the customer balance queries filter
                /// on. is_cash is written as true.
                /// </summary>
                internal void insertForSale()
                {
                    connector c = new connector();
                    c.addParameter("@customer_name", customer_name);
                    c.cmdExecuter("INSERT INTO account (debit,is_cash, date_of_issue,credit,sales_id,customer_name,transaction_type,is_retailer)"
                         + "VALUES('" + debit + "','true' ,'" + date_of_issue + "','" + credit + "','" + sales_id + "',@customer_name,'2','" + is_retailer + "')");
                }

                /// <summary>
                /// Credit is fixed at 0 and the debit is the returned amount. reference_no carries
                /// the invoice text.
                /// </summary>
                internal void insertForSalesReturn()
                {
                    connector c = new connector();
                    c.addParameter("@customer_name", customer_name);
                    c.addParameter("@reference_no", reference_no);
                    c.cmdExecuter("INSERT INTO account (debit,is_cash, date_of_issue,credit,customer_name,transaction_type,is_retailer,reference_no)"
                        + "VALUES('" + debit + "','true' ,'" + date_of_issue + "','0',@customer_name,'6','" + is_retailer + "',@reference_no)");
                }

                /// <summary>
                /// Debit is fixed at 0 and the credit is the expense amount, linked by
                /// expenditure_id.
                /// </summary>
                internal void insertForExpenditure()
                {
                    connector c = new connector();
                    c.cmdExecuter("INSERT INTO account (debit,is_cash,date_of_issue, credit,expenditure_id,transaction_type)"
                      + "VALUES('0','true' ,'" + date_of_issue + "','" + credit + "','" + expenditure_id + "','3')");
                }

                /// <summary>
                /// is_retailer is written into the text as True or False. The group by spans
                /// transaction_id and every other selected column, so no rows are merged.
                /// </summary>
                internal System.Data.DataTable getCustomerAccountByNameTopTen()
                {
                    connector c = new connector();
                    c.addParameter("@customer_name", customer_name);
                    return c.cmdExecuterByDataTable("Select top(10) transaction_id as sl, sales_id, date_of_issue, debit, credit,reference_no from account where customer_name = @customer_name and is_retailer = '"+is_retailer+"'  group by transaction_id,sales_id,reference_no, date_of_issue, debit, credit order by transaction_id desc");
                }

                internal System.Data.DataTable getCustomerAccountByName()
                {
                    connector c = new connector();
                    c.addParameter("@customer_name", customer_name);
                    return c.cmdExecuterByDataTable("Select transaction_id as sl,sales_id, date_of_issue, debit, credit,reference_no from account where customer_name = @customer_name and is_retailer = '" + is_retailer + "' group by transaction_id,sales_id,reference_no, date_of_issue, debit, credit");
                }
                bool _is_retailer;

                public bool is_retailer
                {
                    get { return _is_retailer; }
                    set { _is_retailer = value; }
                }

                /// <summary>
                /// Example: credits of 1000 and debits of 400 and 250 give total_due 350.
                /// </summary>
                internal System.Data.DataTable getAllBalanceByCustomerName()
                {
                    connector c = new connector();
                    c.addParameter("@customer_name", customer_name);
                    return c.cmdExecuterByDataTable("SELECT SUM(debit) AS total_debit, SUM(credit) AS total_credit,   SUM(credit) - SUM(debit) AS total_due FROM  account where customer_name = @customer_name and is_retailer = '" + is_retailer + "'");
                }

                /// <summary>
                /// Stores the customer payment with the is_cash flag as given and no cheque
                /// columns.
                /// </summary>
                internal void insertForDueByCash()
                {
                    connector c = new connector();
                    c.addParameter("@reference_no", reference_no);
                    c.addParameter("@customer_name", customer_name);
                    c.cmdExecuter("INSERT INTO account (debit,is_cash, date_of_issue,credit,reference_no,customer_name,transaction_type,is_retailer)"
                         + "VALUES('" + debit + "','" + is_cash + "' ,'" + date_of_issue + "','" + credit + "',@reference_no,@customer_name,'4','" + is_retailer + "')");
                }

                /// <summary>
                /// Writes the same row as insertForDueByCash, plus cheque number, account number
                /// and bank name as parameters.
                /// </summary>
                internal void insertForDueByCheque()
                {
                    connector c = new connector();
                    c.addParameter("@reference_no", reference_no);
                    c.addParameter("@customer_name", customer_name);
                    c.addParameter("@cheque_no", cheque_no);
                    c.addParameter("@account_no", account_no);
                    c.addParameter("@bank_name", bank_name);
                    c.cmdExecuter("INSERT INTO account (debit,is_cash, date_of_issue,credit,reference_no,customer_name,transaction_type,is_retailer,cheque_no, account_no, bank_name)"
                         + "VALUES('" + debit + "','" + is_cash + "' ,'" + date_of_issue + "','" + credit + "',@reference_no,@customer_name,'4','" + is_retailer + "',@cheque_no,@account_no,@bank_name)");
                }

                /// <summary>
                /// top (10) with order by transaction_id desc keeps the ten highest ids.
                /// </summary>
                internal System.Data.DataTable getVendorAccountByNameTopTen()
                {
                    connector c = new connector();
                    c.addParameter("@vendor_name", vendor_name);
                    return c.cmdExecuterByDataTable("Select top (10) transaction_id as sl, purchased_id, date_of_issue, debit, credit, reference_no from account where vendor_name = @vendor_name  group by transaction_id,purchased_id, date_of_issue, debit, credit, reference_no  order by transaction_id desc");
                }

                /// <summary>
                /// Example: a purchase of 5000 with 2000 paid, then a later payment of 1000, gives
                /// 5000 - 3000 = 2000 due.
                /// </summary>
                internal System.Data.DataTable getAllBalanceByVendorName()
                {
                    connector c = new connector();
                    c.addParameter("@vendor_name", vendor_name);
                    return c.cmdExecuterByDataTable("SELECT SUM(debit) AS total_debit, SUM(credit) AS total_credit, SUM(debit) - SUM(credit)   AS total_due FROM  account where vendor_name = @vendor_name");
                }

                internal System.Data.DataTable getVendorAccountByName()
                {
                    connector c = new connector();
                    c.addParameter("@vendor_name", vendor_name);
                    return c.cmdExecuterByDataTable("Select transaction_id as sl,purchased_id, date_of_issue, debit, credit, reference_no from account where vendor_name = @vendor_name group by transaction_id,purchased_id, date_of_issue, debit, credit, reference_no");
                }

                /// <summary>
                /// Debit is fixed at 0, and the payment goes in credit.
                /// </summary>
                internal void insertForVendorDueByCash()
                {
                    connector c = new connector();
                    c.addParameter("@reference_no", reference_no);
                    c.addParameter("@vendor_name", vendor_name);
                    c.cmdExecuter("INSERT INTO account (debit,is_cash, date_of_issue,credit,reference_no,vendor_name,transaction_type)"
                         + "VALUES('0','" + is_cash + "' ,'" + date_of_issue + "','" + credit + "',@reference_no,@vendor_name,'5')");

                }

                /// <summary>
                /// Cheque form of the vendor payment, adding cheque number, account number and bank
                /// name.
                /// </summary>
                internal void insertForVendorDueByCheque()
                {
                    connector c = new connector();
                    c.addParameter("@reference_no", reference_no);
                    c.addParameter("@vendor_name", vendor_name);
                    c.addParameter("@cheque_no", cheque_no);
                    c.addParameter("@account_no", account_no);
                    c.addParameter("@bank_name", bank_name);
                    c.cmdExecuter("INSERT INTO account (debit,is_cash, date_of_issue,credit,reference_no,vendor_name,transaction_type,cheque_no, account_no, bank_name)"
                         + "VALUES('0','" + is_cash + "' ,'" + date_of_issue + "','" + credit + "',@reference_no,@vendor_name,'5',@cheque_no,@account_no,@bank_name)");
                }
            }
            #endregion
            #region class connector
            /// <summary>
            /// connector is a class used to execute SQL Server CE queries
            /// </summary>
            public class connector
            {
                /// <summary>
                /// The database file is looked for in a DB folder under the base directory after
                /// any \bin\Debug segment is removed from it. Example: a base directory ending in
                /// \Project\bin\Debug\ gives \Project\DB\POSSolution.sdf. Without that segment, the
                /// DB folder is taken under the base directory itself.
                /// </summary>
                private static string connectionString = @"Data Source=" + AppDomain.CurrentDomain.BaseDirectory.Replace(@"\bin\Debug", "") + @"DB\POSSolution.sdf;Password=YOUR_DB_PASSWORD;Persist Security Info=True";

                /// <summary>
                /// Each connector owns one connection and opens and closes it around every command.
                /// Two statements share a session only inside cmdExecuterByValue(s, true).
                /// </summary>
                protected SqlCeConnection connection = new SqlCeConnection(connectionString);

                SqlCeCommand cmd = new SqlCeCommand();
                /// <summary>
                /// The adapter was built from the connection string, so it has a connection of its
                /// own, separate from the one above. Fill opens and closes that connection.
                /// </summary>
                SqlCeDataAdapter da = new SqlCeDataAdapter("", connectionString);

                /// <summary>
                /// Adds a query parameter for the next command
                /// </summary>
                public void addParameter(string name, object value)
                {
                    // Parameters go on both commands because the next call may be a non-query or a
                    // select. A null value becomes an empty string, not DBNull. Parameters
                    // accumulate on the instance, so each dataaccess method creates a new
                    // connector.
                    cmd.Parameters.AddWithValue(name, value ?? string.Empty);
                    da.SelectCommand.Parameters.AddWithValue(name, value ?? string.Empty);
                }

                /// <summary>
                /// Non query comand executer
                /// </summary>
                public void cmdExecuter(string s)
                {
                    // Opens the connection and runs the statement, then closes the connection in
                    // finally, so it is closed even when the statement throws.
                    cmd.CommandText = s;
                    cmd.Connection = connection;
                    conOpener();
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    finally
                    {
                        conCloser();
                    }
                }
                /// <summary>
                /// List out the first column of a query
                /// </summary>
                /// <returns>1st column</returns>
                public int cmdExecuterByValue(string s)
                {
                    cmd.CommandText = s;
                    cmd.Connection = connection;
                    conOpener();
                    try
                    {
                        // Convert.ToInt32 of a null scalar, which is what a query matching no row
                        // returns, gives 0. That 0 is the not-found value the lookups return.
                        return Convert.ToInt32(cmd.ExecuteScalar());
                    }
                    finally
                    {
                        conCloser();
                    }
                }

                /// <summary>
                /// Insert query executer returning the identity of the inserted row
                /// </summary>
                public int cmdExecuterByValue(string s, bool hasreturnIdentity)
                {
                    // Runs the insert, then reads @@identity on the same still-open connection,
                    // because the identity belongs to that session. The result is the id of the
                    // row just inserted.
                    cmd.CommandText = s;
                    cmd.Connection = connection;
                    conOpener();
                    try
                    {
                        cmd.ExecuteNonQuery();
                        // Removes the insert's parameters so they are not sent with the identity
                        // select.
                        cmd.Parameters.Clear();
                        cmd.CommandText = "select @@identity";
                        return Convert.ToInt32(cmd.ExecuteScalar());
                    }
                    finally
                    {
                        conCloser();
                    }
                }

                /// <summary>
                /// Works like cmdExecuterByValue but converts to decimal. A null scalar gives 0,
                /// and DBNull throws InvalidCastException.
                /// </summary>
                public decimal cmdExecuterByValue1(string s)
                {
                    cmd.CommandText = s;
                    cmd.Connection = connection;
                    conOpener();
                    try
                    {
                        return Convert.ToDecimal(cmd.ExecuteScalar());
                    }
                    finally
                    {
                        conCloser();
                    }
                }

                /// <summary>
                /// Returns datatable from a query
                /// </summary>
                public DataTable cmdExecuterByDataTable(string s)
                {
                    // Closes this connector's command connection first. The adapter's Fill then
                    // uses its own connection and returns the rows in a new table.
                    DataTable dt = new DataTable();
                    conCloser();
                    da.SelectCommand.CommandText = s;
                    da.Fill(dt);
                    return dt;
                }

                /// <summary>
                /// Fills the caller's table instead of a new one, adding rows to what it already
                /// holds.
                /// </summary>
                public void DataTableFiller(string query, DataTable dt)
                {
                    conCloser();
                    da.SelectCommand.CommandText = query;
                    da.Fill(dt);
                }
                /// <summary>
                /// Closing an already closed connection is allowed, and when Close throws the
                /// method tries the close again.
                /// </summary>
                private void conCloser()
                {
                    try
                    {
                        connection.Close();
                    }
                    catch
                    {
                        conCloser();
                    }
                }
                /// <summary>
                /// If Open throws, for example because the connection is already open, it closes
                /// and opens once more. A second failure propagates to the caller.
                /// </summary>
                private void conOpener()
                {
                    try
                    {                         
                        connection.Open();
                    }
                    catch
                    {
                        connection.Close();
                        connection.Open();
                    }
                }

                /// <summary>
                /// Follows the same open, run and close pattern as cmdExecuterByValue, with the
                /// scalar converted to bool.
                /// </summary>
                internal bool cmdExecuterByBool(string s)
                {
                    cmd.CommandText = s;
                    cmd.Connection = connection;
                    conOpener();
                    // A bit column comes back as a bool whose text is True or False, and that text
                    // is parsed back. When no product has this id the scalar is null, which is false.
                    try
                    {
                        return Convert.ToBoolean(cmd.ExecuteScalar());
                    }
                    finally
                    {
                        conCloser();
                    }
                }
            }
            #endregion
        }
        #endregion
    }
}
