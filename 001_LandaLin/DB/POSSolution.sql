-- Schema of the shop's database, DB/POSSolution.sdf beside LandaLin.exe (SQLite, through the
-- SqlServerCe stand-in). Flags hold the text True/False and compare without case; dates are text.
create table products (product_id integer primary key autoincrement, product_name nvarchar(100), product_type nvarchar(100), brand nvarchar(100), price_selling numeric, has_serial nvarchar(5) collate nocase);
create table vendor (vendor_id integer primary key autoincrement, vendor_name nvarchar(100), vendor_address nvarchar(200), contact_no nvarchar(50));
create table retailer (customer_id integer primary key autoincrement, retailer_name nvarchar(100), retailer_address nvarchar(200), contact_no nvarchar(50), is_retailer nvarchar(5) collate nocase);
create table purchase (purchased_id integer primary key autoincrement, vendor_id int, challan_no nvarchar(50), total_price numeric, date_of_issue nvarchar(30));
create table purchased_product (purchased_id int, product_id int, quantity numeric, price numeric);
create table imei_list_purchased (purchased_imei nvarchar(50), product_id int, purchased_id int);
create table sales (sales_id integer primary key autoincrement, invoice_no nvarchar(50), total_price numeric, date_of_issue nvarchar(30), customer_id int);
create table sold_product_list (sales_id int, product_id int, quantity numeric, price numeric);
create table imei_list_sold (sold_imei nvarchar(50), product_id int, sales_id int);
create table stock (stock_id integer primary key autoincrement, product_id int, date_of_issue nvarchar(30), quantity numeric);
create table sales_agent_product (agent_name nvarchar(100), imei nvarchar(50), unit_price numeric, product_name nvarchar(100), date_of_issue nvarchar(30));
create table expenditure (expenditure_id integer primary key autoincrement, date nvarchar(30), expense_details nvarchar(200), quantity numeric, amount numeric);
create table bank (bank_name nvarchar(100), branch nvarchar(100), account_no nvarchar(50), account_name nvarchar(100));
create table ledger (ledger_id integer primary key autoincrement, bank_name nvarchar(100), account_no nvarchar(50), date_of_issue nvarchar(30), debit numeric, credit numeric, balance numeric);
create table account (transaction_id integer primary key autoincrement, transaction_type int, date_of_issue nvarchar(30), debit numeric, credit numeric, is_cash nvarchar(5) collate nocase, cheque_no nvarchar(50), bank_name nvarchar(100), account_no nvarchar(50), reference_no nvarchar(200), challan_no nvarchar(50), vendor_name nvarchar(100), purchased_id int, customer_name nvarchar(100), is_retailer nvarchar(5) collate nocase, sales_id int, expenditure_id int);
