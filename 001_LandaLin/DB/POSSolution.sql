-- Schema of the shop's database, DB/POSSolution.sdf beside LandaLin.exe (SQLite, through the
-- SqlServerCe stand-in). Text compares without case, as SQL Server Compact does; flags hold the
-- text True/False; dates are text.
create table products (product_id integer primary key autoincrement, product_name nvarchar(100) collate nocase, product_type nvarchar(100) collate nocase, brand nvarchar(100) collate nocase, price_selling numeric, has_serial nvarchar(5) collate nocase);
create table vendor (vendor_id integer primary key autoincrement, vendor_name nvarchar(100) collate nocase, vendor_address nvarchar(200) collate nocase, contact_no nvarchar(50) collate nocase);
create table retailer (customer_id integer primary key autoincrement, retailer_name nvarchar(100) collate nocase, retailer_address nvarchar(200) collate nocase, contact_no nvarchar(50) collate nocase, is_retailer nvarchar(5) collate nocase);
create table purchase (purchased_id integer primary key autoincrement, vendor_id int, challan_no nvarchar(50) collate nocase, total_price numeric, date_of_issue nvarchar(30) collate nocase);
create table purchased_product (purchased_id int, product_id int, quantity numeric, price numeric);
create table imei_list_purchased (purchased_imei nvarchar(50) collate nocase, product_id int, purchased_id int);
create table sales (sales_id integer primary key autoincrement, invoice_no nvarchar(50) collate nocase, total_price numeric, date_of_issue nvarchar(30) collate nocase, customer_id int);
create table sold_product_list (sales_id int, product_id int, quantity numeric, price numeric);
create table imei_list_sold (sold_imei nvarchar(50) collate nocase, product_id int, sales_id int);
create table stock (stock_id integer primary key autoincrement, product_id int, date_of_issue nvarchar(30) collate nocase, quantity numeric);
create table sales_agent_product (agent_name nvarchar(100) collate nocase, imei nvarchar(50) collate nocase, unit_price numeric, product_name nvarchar(100) collate nocase, date_of_issue nvarchar(30) collate nocase);
create table expenditure (expenditure_id integer primary key autoincrement, date nvarchar(30) collate nocase, expense_details nvarchar(200) collate nocase, quantity numeric, amount numeric);
create table bank (bank_name nvarchar(100) collate nocase, branch nvarchar(100) collate nocase, account_no nvarchar(50) collate nocase, account_name nvarchar(100) collate nocase);
create table ledger (ledger_id integer primary key autoincrement, bank_name nvarchar(100) collate nocase, account_no nvarchar(50) collate nocase, date_of_issue nvarchar(30) collate nocase, debit numeric, credit numeric, balance numeric);
create table account (transaction_id integer primary key autoincrement, transaction_type int, date_of_issue nvarchar(30) collate nocase, debit numeric, credit numeric, is_cash nvarchar(5) collate nocase, cheque_no nvarchar(50) collate nocase, bank_name nvarchar(100) collate nocase, account_no nvarchar(50) collate nocase, reference_no nvarchar(200) collate nocase, challan_no nvarchar(50) collate nocase, vendor_name nvarchar(100) collate nocase, purchased_id int, customer_name nvarchar(100) collate nocase, is_retailer nvarchar(5) collate nocase, sales_id int, expenditure_id int);
