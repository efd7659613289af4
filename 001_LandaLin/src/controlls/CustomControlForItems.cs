/*
 * Holds the lines and serials of a sale in two in-memory tables, shown in two read-only grids.
 * Serial entry and plain entry both go through addLine, which merges by product_id, and each
 * returns the new total from getTotal. saveSales passes both tables to the database and shows the
 * returned id. getOldInvoiceItems points the grids at a saved invoice's tables and leaves the
 * working tables untouched.
 */
namespace LandaLin.controlls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using static posLibrary.utility;

    /// <summary>
    /// The lines and serials of an invoice: a new one being built and saved, or an old one shown.
    /// </summary>
    public class CustomControlForItems : UserControl
    {
        /// <summary>
        /// No click handler is attached to either button here; being public, they can be wired by
        /// the hosting screen.
        /// </summary>
        public Button buttonADD;
        public Button buttonSave;
        public ToolStripMenuItem contextMenuRemove;
        public TextBox textBoxPrint;
        private ContextMenuStrip contextMenuStrip1;
        private DataGridView dataGridViewItems;
        private DataGridView dataGridViewIMEI;
        private Label labelPrint;
        private IContainer components = null;
        /// <summary>
        /// Working lines, one row per product_id; qty grows as more of that product is added.
        /// </summary>
        private DataTable itemsTable = new DataTable();
        /// <summary>
        /// One row per serial entered, tagged with its product so removing a line can drop its
        /// serials.
        /// </summary>
        private DataTable imeiTable = new DataTable();

        public CustomControlForItems()
        {
            this.InitializeComponent();
            this.itemsTable.Columns.Add("product_id");
            this.itemsTable.Columns.Add("brand");
            this.itemsTable.Columns.Add("product_name");
            // unit_price and qty are typed decimal so the (decimal) casts in addLine and getTotal
            // unbox directly; the other columns hold strings.
            this.itemsTable.Columns.Add("unit_price", typeof(decimal));
            this.itemsTable.Columns.Add("qty", typeof(decimal));
            this.imeiTable.Columns.Add("IMEI");
            this.imeiTable.Columns.Add("product_id");
            this.imeiTable.Columns.Add("product_name");
            this.dataGridViewItems.DataSource = this.itemsTable;
            this.dataGridViewIMEI.DataSource = this.imeiTable;
        }

        /// <summary>
        /// Each serial in the text (several may be separated by commas) must be in stock and
        /// unsold; it becomes a serial row and one more of its product's line. Returns the total.
        /// </summary>
        public string addSalesValuesWithIMEI(string IMEI, decimal price)
        {
            executables executables = new executables();
            List<KeyValuePair<string, DataRow>> found = new List<KeyValuePair<string, DataRow>>();
            // Blank parts are skipped, so "A, ,B" looks up two serials.
            foreach (string part in IMEI.Split(','))
            {
                string serial = part.Trim();
                if (serial.Length > 0)
                {
                    DataTable product = executables.getProductInfoByIMEInotSold(serial).tableResult;
                    // Every serial is looked up before any row is added, so one missing serial
                    // throws and leaves both tables as they were.
                    if (product.Rows.Count == 0)
                    {
                        throw new Exception("Serial " + serial + " is not in stock");
                    }
                    found.Add(new KeyValuePair<string, DataRow>(serial, product.Rows[0]));
                }
            }
            foreach (KeyValuePair<string, DataRow> serial in found)
            {
                this.imeiTable.Rows.Add(serial.Key, serial.Value["product_id"], serial.Value["product_name"]);
                // Each serial counts as one unit at the given price, merged into its product's
                // line.
                this.addLine(serial.Value["product_id"].ToString(), serial.Value["brand"].ToString(), serial.Value["product_name"].ToString(), price, 1);
            }
            return this.getTotal();
        }

        public string addSalesValuesWithoutIMEI(string brand, string product_name, decimal price, decimal quantity)
        {
            // The product id comes from a lookup by brand and name, so no serial rows are written.
            this.addLine(new executables().GetProductIdByBrandAndName(brand, product_name).ToString(), brand, product_name, price, quantity);
            return this.getTotal();
        }

        public void saveSales(string invoice_no, decimal total_price, decimal paid_amount, string customer_name, string customer_address, string date_of_issue, string contact_no, bool isRetailer)
        {
            // The whole working tables are passed, so every line and serial added since
            // construction is saved.
            this.textBoxPrint.Text = new executables().MakeSale(total_price, paid_amount, date_of_issue, customer_name, customer_address, invoice_no, contact_no, isRetailer, this.itemsTable, this.imeiTable).ToString();
        }

        public void getOldInvoiceItems(string invoice_no)
        {
            executables executables = new executables();
            // The grids now show the saved invoice's tables instead of itemsTable and imeiTable.
            this.dataGridViewItems.DataSource = executables.getOldInvoiceProductInfo(invoice_no).tableResult;
            this.dataGridViewIMEI.DataSource = executables.getOldInvoiceImeiInfo(invoice_no).tableResult;
        }

        /// <summary>
        /// Adds to an existing line's qty without touching its price: a line at 100 x1 plus the
        /// same product at 120 x1 gives 100 x2, total 200.
        /// </summary>
        private void addLine(string product_id, string brand, string product_name, decimal price, decimal quantity)
        {
            foreach (DataRow row in this.itemsTable.Rows)
            {
                if (row["product_id"].ToString() == product_id)
                {
                    row["qty"] = (decimal)row["qty"] + quantity;
                    return;
                }
            }
            this.itemsTable.Rows.Add(product_id, brand, product_name, price, quantity);
        }

        /// <summary>
        /// Sums unit_price*qty over all lines, e.g. 2 at 100 and 1 at 50 give "250"; no lines give
        /// "0". The text uses the current culture's number format.
        /// </summary>
        public string getTotal()
        {
            decimal total = 0;
            foreach (DataRow row in this.itemsTable.Rows)
            {
                total += (decimal)row["unit_price"] * (decimal)row["qty"];
            }
            return total.ToString();
        }

        private void contextMenuRemove_Click(object sender, EventArgs e)
        {
            // The selected line goes, and the serials of its product with it.
            if (this.dataGridViewItems.CurrentRow != null)
            {
                DataRow line = ((DataRowView)this.dataGridViewItems.CurrentRow.DataBoundItem).Row;
                foreach (DataRow serial in this.imeiTable.Select("product_id = '" + line["product_id"] + "'"))
                {
                    this.imeiTable.Rows.Remove(serial);
                }
                this.itemsTable.Rows.Remove(line);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both grids refuse user adds and deletes and are read-only, so rows change only through
        /// this class; only the items grid carries the Remove menu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.dataGridViewItems = new DataGridView();
            this.dataGridViewIMEI = new DataGridView();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.contextMenuRemove = new ToolStripMenuItem();
            this.buttonADD = new Button();
            this.buttonSave = new Button();
            this.labelPrint = new Label();
            this.textBoxPrint = new TextBox();
            ((ISupportInitialize)this.dataGridViewItems).BeginInit();
            ((ISupportInitialize)this.dataGridViewIMEI).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            base.SuspendLayout();
            this.dataGridViewItems.AllowUserToAddRows = false;
            this.dataGridViewItems.AllowUserToDeleteRows = false;
            this.dataGridViewItems.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewItems.Location = new Point(3, 0x23);
            this.dataGridViewItems.MultiSelect = false;
            this.dataGridViewItems.Name = "dataGridViewItems";
            this.dataGridViewItems.ReadOnly = true;
            this.dataGridViewItems.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewItems.Size = new Size(0x1a4, 0xd6);
            this.dataGridViewItems.TabIndex = 3;
            this.dataGridViewIMEI.AllowUserToAddRows = false;
            this.dataGridViewIMEI.AllowUserToDeleteRows = false;
            this.dataGridViewIMEI.Location = new Point(0x1ad, 0x23);
            this.dataGridViewIMEI.Name = "dataGridViewIMEI";
            this.dataGridViewIMEI.ReadOnly = true;
            this.dataGridViewIMEI.Size = new Size(0xdc, 0xd6);
            this.dataGridViewIMEI.TabIndex = 4;
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.contextMenuRemove });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(0x75, 0x1a);
            this.contextMenuRemove.Name = "contextMenuRemove";
            this.contextMenuRemove.Size = new Size(0x74, 0x16);
            this.contextMenuRemove.Text = "Remove";
            this.contextMenuRemove.Click += new EventHandler(this.contextMenuRemove_Click);
            this.buttonADD.Location = new Point(3, 4);
            this.buttonADD.Name = "buttonADD";
            this.buttonADD.Size = new Size(0x4b, 0x17);
            this.buttonADD.TabIndex = 0;
            this.buttonADD.Text = "Add";
            this.buttonADD.UseVisualStyleBackColor = true;
            this.buttonSave.Location = new Point(0x54, 4);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(0x4b, 0x17);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.labelPrint.AutoSize = true;
            this.labelPrint.Location = new Point(0x1ad, 9);
            this.labelPrint.Name = "labelPrint";
            this.labelPrint.Size = new Size(0x30, 13);
            this.labelPrint.TabIndex = 5;
            this.labelPrint.Text = "Sales Id:";
            this.textBoxPrint.Location = new Point(0x1f0, 6);
            this.textBoxPrint.Name = "textBoxPrint";
            this.textBoxPrint.ReadOnly = true;
            this.textBoxPrint.Size = new Size(0x64, 20);
            this.textBoxPrint.TabIndex = 2;
            base.Controls.Add(this.dataGridViewItems);
            base.Controls.Add(this.dataGridViewIMEI);
            base.Controls.Add(this.buttonADD);
            base.Controls.Add(this.buttonSave);
            base.Controls.Add(this.labelPrint);
            base.Controls.Add(this.textBoxPrint);
            base.Name = "CustomControlForItems";
            base.Size = new Size(0x2a0, 0xff);
            ((ISupportInitialize)this.dataGridViewItems).EndInit();
            ((ISupportInitialize)this.dataGridViewIMEI).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
