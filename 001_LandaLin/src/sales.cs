/*
 * Runs a sales form with two tabs: one builds a new invoice and the other shows a saved one. On
 * the new tab, adding a line passes serial text or brand, name, price and quantity to
 * userControl1, and the running total it returns lands in textBoxTotal. That box's TextChanged
 * calls totalcount, which subtracts the discount into the final total and copies it into Paid, and
 * Paid's TextChanged then sets Due. IMEILock decides from the selected product whether the serial
 * box is enabled, and that choice picks the add path and what Enter does in the box. Saving hands
 * the invoice number, totals, customer fields and sale type to userControl1.saveSales, while the
 * old-invoice tab fills read-only fields from an invoice query.
 */
namespace LandaLin
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using LandaLin.controlls;
    using static posLibrary.utility;

    /// <summary>
    /// cheCker is reached through this but not declared here, so it is a member inherited from
    /// BaseTemplate.
    /// </summary>
    public class sales : BaseTemplate
    {
        private Button button7;
        private Button button8;
        private Button button10;
        private Button button9;
        private CustomControlForItems userControl1;
        private GroupBox groupBox2;
        private ComboBox comboBoxProduct_name;
        private TextBox priceTextBox;
        private Label label14;
        private  TextBox availableQuantityTextBox;
        private  Label label1;
        private Label label2;
        private  Label label3;
        private  Label label4;
        private Label label5;
        private Label label6;
        private  ComboBox brandComboBox;
        private  ComboBox ProductTypeComboBox;
        private  TextBox quantityTextBox;
        private  TextBox IMEITextBox;
        private RadioButton retailSaleRadioButton;
        private RadioButton normalSaleRadioButton;
        private TextBox dateTextBox;
        private  Label label7;
        private TabControl InvoiceTabPage;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private GroupBox groupBox1;
        private CustomControlForItems userControl2;
        private Label labelInvoiceNo;
        private Label label15;
        private GroupBox groupBox4;
        private ComboBox customerNameComboBox;
        private TextBox contactNoTextBox;
        private TextBox addressTextBox;
        private Label label13;
        private Label label12;
        private Label label11;
        private GroupBox groupBox5;
        private TextBox dueTextBox;
        private Label label9;
        private TextBox paidTextBox;
        private  Label label10;
        private  ComboBox comboBoxInvoiceNo;
        private Button buttonSearch;
        private TextBox textBoxSearch;
        private GroupBox groupBox6;
        private TextBox textBoxInvTotalPrice;
        private Label label20;
        private TextBox textBoxinvDate;
        private Label label19;
        private GroupBox groupBox3;
        private TextBox textBoxContactno;
        private TextBox textBoxAddress;
        private TextBox textBoxCustomerName;
        private Label label16;
        private Label label17;
        private Label label18;
        private CheckBox checkBoxSingleEntry;
        private Label label21;
        private TextBox textBoxTotal;
        private Label label8;
        private TextBox totalPriceTextBox;
        private Label label22;
        private TextBox textBoxDiscount;
        private IContainer components = null;
        /// <summary>
        /// Marks priceTextBox when its text fails the decimal check and is cleared once it passes.
        /// </summary>
        private ErrorProvider errorProvider1 = new ErrorProvider();
        /// <summary>
        /// Fills the product type, brand and product name combo boxes in the constructor.
        /// </summary>
        private ProductControl NewControlls;
        /// <summary>
        /// Supplies the customer or retailer table that loadCustomer binds, depending on the sale
        /// type.
        /// </summary>
        private fillups fillups;


        public sales()
        {
            this.NewControlls = new ProductControl();
            this.fillups = new fillups();
            this.InitializeComponent();
            // These calls need the controls InitializeComponent has just created, and each field
            // is replaced by the control the call returns.
            this.ProductTypeComboBox = this.NewControlls.getProductType(this.ProductTypeComboBox);
            this.brandComboBox = this.NewControlls.getBrand(this.brandComboBox);
            this.comboBoxProduct_name = this.NewControlls.getProductName(this.comboBoxProduct_name);
            // userControl2 only displays saved invoice lines, so its add and save buttons are
            // hidden and line removal is turned off.
            this.userControl2.buttonADD.Hide();
            this.userControl2.buttonSave.Hide();
            this.userControl2.contextMenuRemove.Enabled = false;
            // Only userControl1's buttons are routed to this form's handlers, which read the
            // form's input fields.
            this.userControl1.buttonADD.Click += new EventHandler(this.buttonADD_Click);
            this.userControl1.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            this.userControl1.contextMenuRemove.Click += new EventHandler(this.contextMenuRemove_Click);
            // This date text is what buttonSave_Click later passes to saveSales.
            this.dateTextBox.Text = this.cheCker.getDateTime();
        }

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base class dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void buttonADD_Click(object sender, EventArgs e)
        {
            // An enabled serial box means IMEILock found that the product has a serial, so the
            // line is added by serial text.
            if (this.IMEITextBox.Enabled)
            {
                if (this.cheCker.checkDecimal(this.priceTextBox.Text))
                {
                    this.errorProvider1.SetError(this.priceTextBox, "");
                    try
                    {
                        // The serial text goes through as one string and may hold several
                        // comma-separated entries built up by IMEITextBox_KeyDown.
                        this.textBoxTotal.Text = this.userControl1.addSalesValuesWithIMEI(this.IMEITextBox.Text, decimal.Parse(this.priceTextBox.Text));
                    }
                    catch (Exception exception)
                    {
                        // On failure only the message is shown and textBoxTotal keeps its old
                        // value.
                        MessageBox.Show(exception.Message);
                    }
                }
                else
                {
                    this.errorProvider1.SetError(this.priceTextBox, "enter valid number");
                }
            }
            else if (this.cheCker.checkDecimal(this.priceTextBox.Text) && this.cheCker.checkDecimal(this.quantityTextBox.Text))
            {
                // As on the serial path, textBoxTotal is written and totalcount follows.
                this.textBoxTotal.Text = this.userControl1.addSalesValuesWithoutIMEI(this.brandComboBox.Text, this.comboBoxProduct_name.Text, decimal.Parse(this.priceTextBox.Text), decimal.Parse(this.quantityTextBox.Text));
            }
            // The serial box is cleared on both paths, including after a failed or rejected add.
            this.IMEITextBox.Text = "";
            // When the returned total equals the old one, TextChanged does not fire and totalcount
            // does not run, so Paid is synced here as well.
            this.paidTextBox.Text = this.totalPriceTextBox.Text;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Saving needs Paid and the final total to pass the decimal check and a customer name
            // that is not blank.
            if ((this.cheCker.checkDecimal(this.paidTextBox.Text) && this.cheCker.checkDecimal(this.totalPriceTextBox.Text)) && (this.customerNameComboBox.Text.Trim().Length > 0))
            {
                // The retail radio button's state is passed as a flag, so saveSales can tell the
                // two sale types apart.
                this.userControl1.saveSales(this.labelInvoiceNo.Text, decimal.Parse(this.totalPriceTextBox.Text), decimal.Parse(this.paidTextBox.Text), this.customerNameComboBox.Text, this.addressTextBox.Text, this.dateTextBox.Text, this.contactNoTextBox.Text, this.retailSaleRadioButton.Checked);
                this.IMEITextBox.Text = "";
                MessageBox.Show("Data saved!");
            }
            else
            {
                MessageBox.Show("invalid value!");
            }
        }

        private void contextMenuRemove_Click(object sender, EventArgs e)
        {
            // The control has taken the line off; the totals follow its remaining lines.
            this.textBoxTotal.Text = this.userControl1.getTotal();
        }

        /// <summary>
        /// Fills the old-invoice fields from the first row of the query result; if it has no rows,
        /// Rows[0] throws and nothing here catches it.
        /// </summary>
        private void comboBoxInvoiceNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable table = new executables().GetAllinvoiceRelatedInfo(this.comboBoxInvoiceNo.Text).tableResult;
            this.textBoxCustomerName.Text = table.Rows[0]["retailer_name"].ToString();
            this.textBoxContactno.Text = table.Rows[0]["contact_no"].ToString();
            this.textBoxAddress.Text = table.Rows[0]["retailer_address"].ToString();
            this.textBoxinvDate.Text = table.Rows[0]["date_of_issue"].ToString();
            this.textBoxInvTotalPrice.Text = table.Rows[0]["total_price"].ToString();
            // The sales_id goes into userControl2's print box, and the lines are then loaded by
            // invoice number.
            this.userControl2.textBoxPrint.Text = table.Rows[0]["sales_id"].ToString();
            this.userControl2.getOldInvoiceItems(this.comboBoxInvoiceNo.Text);
        }

        private void comboBoxProduct_name_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new product name can change whether a serial is needed, so the serial box state is
            // worked out again.
            this.IMEILock();
        }

        private void customerNameComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Row index and combo index match because the combo is bound to dtx; a missing
                // table or index -1 throws, and the empty catch leaves both fields unchanged.
                this.addressTextBox.Text = dtx.Rows[this.customerNameComboBox.SelectedIndex]["retailer_address"].ToString();
                this.contactNoTextBox.Text = dtx.Rows[this.customerNameComboBox.SelectedIndex]["contact_no"].ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Holds the customer or retailer table last bound by loadCustomer and is read by the
        /// customer selection handler.
        /// </summary>
        private  DataTable dtx;

        /// <summary>
        /// Looks up the product id from the current brand and name text and then asks whether that
        /// product has a serial.
        /// </summary>
        private void IMEILock()
        {
            executables executables = new executables();
            if (executables.getProductHasSerial(executables.GetProductIdByBrandAndName(this.brandComboBox.Text, this.comboBoxProduct_name.Text)))
            {
                this.IMEITextBox.Enabled = true;
            }
            else
            {
                this.IMEITextBox.Enabled = false;
            }
        }

        /// <summary>
        /// Besides layout, this wires the handlers that drive the form; normalSaleRadioButton is
        /// checked before its handler is attached, so customers first load in sales_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.button7 = new Button();
            this.button8 = new Button();
            this.button10 = new Button();
            this.button9 = new Button();
            this.userControl1 = new CustomControlForItems();
            this.groupBox2 = new GroupBox();
            this.checkBoxSingleEntry = new CheckBox();
            this.groupBox5 = new GroupBox();
            this.label22 = new Label();
            this.textBoxDiscount = new TextBox();
            this.label21 = new Label();
            this.textBoxTotal = new TextBox();
            this.label8 = new Label();
            this.dueTextBox = new TextBox();
            this.label9 = new Label();
            this.paidTextBox = new TextBox();
            this.label10 = new Label();
            this.totalPriceTextBox = new TextBox();
            this.groupBox4 = new GroupBox();
            this.customerNameComboBox = new ComboBox();
            this.contactNoTextBox = new TextBox();
            this.addressTextBox = new TextBox();
            this.label13 = new Label();
            this.label12 = new Label();
            this.label11 = new Label();
            this.labelInvoiceNo = new Label();
            this.label15 = new Label();
            this.comboBoxProduct_name = new ComboBox();
            this.dateTextBox = new TextBox();
            this.label7 = new Label();
            this.retailSaleRadioButton = new RadioButton();
            this.normalSaleRadioButton = new RadioButton();
            this.priceTextBox = new TextBox();
            this.label14 = new Label();
            this.availableQuantityTextBox = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.brandComboBox = new ComboBox();
            this.ProductTypeComboBox = new ComboBox();
            this.quantityTextBox = new TextBox();
            this.IMEITextBox = new TextBox();
            this.InvoiceTabPage = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.groupBox6 = new GroupBox();
            this.textBoxInvTotalPrice = new TextBox();
            this.label20 = new Label();
            this.textBoxinvDate = new TextBox();
            this.label19 = new Label();
            this.userControl2 = new CustomControlForItems();
            this.groupBox3 = new GroupBox();
            this.textBoxContactno = new TextBox();
            this.textBoxAddress = new TextBox();
            this.textBoxCustomerName = new TextBox();
            this.label16 = new Label();
            this.label17 = new Label();
            this.label18 = new Label();
            this.groupBox1 = new GroupBox();
            this.comboBoxInvoiceNo = new ComboBox();
            this.buttonSearch = new Button();
            this.textBoxSearch = new TextBox();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.InvoiceTabPage.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.button7.Location = new Point(0x102, 0x11b);
            this.button7.Name = "button7";
            this.button7.Size = new Size(0x4b, 0x17);
            this.button7.TabIndex = 0x21;
            this.button7.Text = "Add";
            this.button7.UseVisualStyleBackColor = true;
            this.button8.Location = new Point(0x1f7, 0x11b);
            this.button8.Name = "button8";
            this.button8.Size = new Size(0x4b, 0x17);
            this.button8.TabIndex = 0x22;
            this.button8.Text = "Confirm";
            this.button8.UseVisualStyleBackColor = true;
            this.button10.Location = new Point(0x15a, 0x1f0);
            this.button10.Name = "button10";
            this.button10.Size = new Size(0x4b, 0x17);
            this.button10.TabIndex = 0x4e;
            this.button10.Text = "Confirm";
            this.button10.UseVisualStyleBackColor = true;
            this.button9.Location = new Point(0xeb, 0x1f0);
            this.button9.Name = "button9";
            this.button9.Size = new Size(0x4b, 0x17);
            this.button9.TabIndex = 0x4d;
            this.button9.Text = "Add";
            this.button9.UseVisualStyleBackColor = true;
            this.userControl1.Dock = DockStyle.Bottom;
            this.userControl1.Location = new Point(3, 0xfe);
            this.userControl1.Name = "userControl1";
            this.userControl1.Size = new Size(0x2a0, 0xff);
            this.userControl1.TabIndex = 0x4e;
            this.groupBox2.Controls.Add(this.checkBoxSingleEntry);
            this.groupBox2.Controls.Add(this.groupBox5);
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Controls.Add(this.labelInvoiceNo);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.comboBoxProduct_name);
            this.groupBox2.Controls.Add(this.dateTextBox);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.retailSaleRadioButton);
            this.groupBox2.Controls.Add(this.normalSaleRadioButton);
            this.groupBox2.Controls.Add(this.priceTextBox);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.availableQuantityTextBox);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.brandComboBox);
            this.groupBox2.Controls.Add(this.ProductTypeComboBox);
            this.groupBox2.Controls.Add(this.quantityTextBox);
            this.groupBox2.Controls.Add(this.IMEITextBox);
            this.groupBox2.Dock = DockStyle.Bottom;
            this.groupBox2.Location = new Point(3, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0x2a0, 0xfe);
            this.groupBox2.TabIndex = 0x53;
            this.groupBox2.TabStop = false;
            this.checkBoxSingleEntry.AutoSize = true;
            this.checkBoxSingleEntry.Location = new Point(0x107, 0x7c);
            this.checkBoxSingleEntry.Name = "checkBoxSingleEntry";
            this.checkBoxSingleEntry.Size = new Size(0x52, 0x11);
            this.checkBoxSingleEntry.TabIndex = 0x57;
            this.checkBoxSingleEntry.Text = "Single Entry";
            this.checkBoxSingleEntry.UseVisualStyleBackColor = true;
            this.groupBox5.Controls.Add(this.label22);
            this.groupBox5.Controls.Add(this.textBoxDiscount);
            this.groupBox5.Controls.Add(this.label21);
            this.groupBox5.Controls.Add(this.textBoxTotal);
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Controls.Add(this.dueTextBox);
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Controls.Add(this.paidTextBox);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.totalPriceTextBox);
            this.groupBox5.Location = new Point(0x167, 11);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(0x133, 0x83);
            this.groupBox5.TabIndex = 0x56;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Payment Info";
            this.label22.AutoSize = true;
            this.label22.Location = new Point(0xac, 15);
            this.label22.Name = "label22";
            this.label22.Size = new Size(0x34, 13);
            this.label22.TabIndex = 0x52;
            this.label22.Text = "Discount:";
            this.textBoxDiscount.Location = new Point(0xe4, 11);
            this.textBoxDiscount.Name = "textBoxDiscount";
            this.textBoxDiscount.Size = new Size(0x49, 20);
            this.textBoxDiscount.TabIndex = 0x51;
            this.textBoxDiscount.Text = "0";
            this.textBoxDiscount.TextChanged += new EventHandler(this.textBoxDiscount_TextChanged);
            this.label21.AutoSize = true;
            this.label21.Location = new Point(9, 0x10);
            this.label21.Name = "label21";
            this.label21.Size = new Size(0x3d, 13);
            this.label21.TabIndex = 0x4f;
            this.label21.Text = "Total Price:";
            this.textBoxTotal.Enabled = false;
            this.textBoxTotal.Location = new Point(0x4e, 12);
            this.textBoxTotal.Name = "textBoxTotal";
            this.textBoxTotal.ReadOnly = true;
            this.textBoxTotal.Size = new Size(0x58, 20);
            this.textBoxTotal.TabIndex = 80;
            this.textBoxTotal.TextChanged += new EventHandler(this.textBoxTotal_TextChanged);
            this.label8.AutoSize = true;
            this.label8.Location = new Point(0x2f, 0x3e);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x38, 13);
            this.label8.TabIndex = 0x49;
            this.label8.Text = "Final Total";
            this.dueTextBox.Location = new Point(0x6f, 0x69);
            this.dueTextBox.Name = "dueTextBox";
            this.dueTextBox.ReadOnly = true;
            this.dueTextBox.Size = new Size(0x98, 20);
            this.dueTextBox.TabIndex = 0x4e;
            this.label9.AutoSize = true;
            this.label9.Location = new Point(0x4b, 0x58);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x1c, 13);
            this.label9.TabIndex = 0x4a;
            this.label9.Text = "Paid";
            this.paidTextBox.Location = new Point(0x6f, 0x51);
            this.paidTextBox.Name = "paidTextBox";
            this.paidTextBox.Size = new Size(0x98, 20);
            this.paidTextBox.TabIndex = 0x4d;
            this.paidTextBox.TextChanged += new EventHandler(this.paidTextBox_TextChanged);
            this.label10.AutoSize = true;
            this.label10.Location = new Point(0x4c, 0x70);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x1b, 13);
            this.label10.TabIndex = 0x4b;
            this.label10.Text = "Due";
            this.totalPriceTextBox.Enabled = false;
            this.totalPriceTextBox.Location = new Point(0x6f, 0x37);
            this.totalPriceTextBox.Name = "totalPriceTextBox";
            this.totalPriceTextBox.ReadOnly = true;
            this.totalPriceTextBox.Size = new Size(0x98, 20);
            this.totalPriceTextBox.TabIndex = 0x4c;
            this.groupBox4.Controls.Add(this.customerNameComboBox);
            this.groupBox4.Controls.Add(this.contactNoTextBox);
            this.groupBox4.Controls.Add(this.addressTextBox);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Location = new Point(0x198, 0x8d);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(0x102, 0x71);
            this.groupBox4.TabIndex = 0x55;
            this.groupBox4.TabStop = false;
            this.customerNameComboBox.FormattingEnabled = true;
            this.customerNameComboBox.Location = new Point(0x5e, 15);
            this.customerNameComboBox.Name = "customerNameComboBox";
            this.customerNameComboBox.Size = new Size(0x99, 0x15);
            this.customerNameComboBox.TabIndex = 0x51;
            this.customerNameComboBox.SelectedIndexChanged += new EventHandler(this.customerNameComboBox_SelectedIndexChanged);
            this.contactNoTextBox.Location = new Point(0x5d, 0x56);
            this.contactNoTextBox.Name = "contactNoTextBox";
            this.contactNoTextBox.Size = new Size(0x99, 20);
            this.contactNoTextBox.TabIndex = 0x4f;
            this.addressTextBox.Location = new Point(0x5e, 0x2a);
            this.addressTextBox.Multiline = true;
            this.addressTextBox.Name = "addressTextBox";
            this.addressTextBox.ScrollBars = ScrollBars.Vertical;
            this.addressTextBox.Size = new Size(0x99, 0x26);
            this.addressTextBox.TabIndex = 0x4e;
            this.label13.AutoSize = true;
            this.label13.Location = new Point(0x1b, 0x59);
            this.label13.Name = "label13";
            this.label13.Size = new Size(0x3d, 13);
            this.label13.TabIndex = 0x4d;
            this.label13.Text = "Contact No";
            this.label12.AutoSize = true;
            this.label12.Location = new Point(0x2b, 0x2a);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0x2d, 13);
            this.label12.TabIndex = 0x4c;
            this.label12.Text = "Address";
            this.label11.AutoSize = true;
            this.label11.Location = new Point(6, 15);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0x52, 13);
            this.label11.TabIndex = 0x4b;
            this.label11.Text = "Customer Name";
            this.labelInvoiceNo.AutoSize = true;
            this.labelInvoiceNo.Location = new Point(90, 0xe8);
            this.labelInvoiceNo.Name = "labelInvoiceNo";
            this.labelInvoiceNo.Size = new Size(0x15, 13);
            this.labelInvoiceNo.TabIndex = 0x54;
            this.labelInvoiceNo.Text = "No";
            this.label15.AutoSize = true;
            this.label15.Location = new Point(0x18, 0xe8);
            this.label15.Name = "label15";
            this.label15.Size = new Size(0x3e, 13);
            this.label15.TabIndex = 0x53;
            this.label15.Text = "Invoice No:";
            this.comboBoxProduct_name.FormattingEnabled = true;
            this.comboBoxProduct_name.Location = new Point(90, 0x42);
            this.comboBoxProduct_name.Name = "comboBoxProduct_name";
            this.comboBoxProduct_name.Size = new Size(0xa7, 0x15);
            this.comboBoxProduct_name.TabIndex = 0x51;
            this.comboBoxProduct_name.SelectedIndexChanged += new EventHandler(this.comboBoxProduct_name_SelectedIndexChanged);
            this.dateTextBox.Location = new Point(0x115, 230);
            this.dateTextBox.Name = "dateTextBox";
            this.dateTextBox.Size = new Size(0x76, 20);
            this.dateTextBox.TabIndex = 0x52;
            this.label7.AutoSize = true;
            this.label7.Location = new Point(0xf1, 0xe9);
            this.label7.Name = "label7";
            this.label7.Size = new Size(30, 13);
            this.label7.TabIndex = 0x51;
            this.label7.Text = "Date";
            this.retailSaleRadioButton.AutoSize = true;
            this.retailSaleRadioButton.Location = new Point(0x115, 0x22);
            this.retailSaleRadioButton.Name = "retailSaleRadioButton";
            this.retailSaleRadioButton.Size = new Size(0x4c, 0x11);
            this.retailSaleRadioButton.TabIndex = 80;
            this.retailSaleRadioButton.Text = "Retail Sale";
            this.retailSaleRadioButton.UseVisualStyleBackColor = true;
            this.retailSaleRadioButton.CheckedChanged += new EventHandler(this.retailSaleRadioButton_CheckedChanged);
            this.normalSaleRadioButton.AutoSize = true;
            this.normalSaleRadioButton.Checked = true;
            this.normalSaleRadioButton.Location = new Point(0x115, 11);
            this.normalSaleRadioButton.Name = "normalSaleRadioButton";
            this.normalSaleRadioButton.Size = new Size(0x52, 0x11);
            this.normalSaleRadioButton.TabIndex = 0x4f;
            this.normalSaleRadioButton.TabStop = true;
            this.normalSaleRadioButton.Text = "Normal Sale";
            this.normalSaleRadioButton.UseVisualStyleBackColor = true;
            this.normalSaleRadioButton.CheckedChanged += new EventHandler(this.normalSaleRadioButton_CheckedChanged);
            this.priceTextBox.Location = new Point(90, 0x7a);
            this.priceTextBox.Name = "priceTextBox";
            this.priceTextBox.Size = new Size(0xa6, 20);
            this.priceTextBox.TabIndex = 80;
            this.label14.AutoSize = true;
            this.label14.Location = new Point(0x39, 0x81);
            this.label14.Name = "label14";
            this.label14.Size = new Size(0x1f, 13);
            this.label14.TabIndex = 0x4f;
            this.label14.Text = "Price";
            this.availableQuantityTextBox.Enabled = false;
            this.availableQuantityTextBox.Location = new Point(0x115, 0x61);
            this.availableQuantityTextBox.Name = "availableQuantityTextBox";
            this.availableQuantityTextBox.Size = new Size(0x2f, 20);
            this.availableQuantityTextBox.TabIndex = 0x4e;
            this.label1.Location = new Point(0x112, 0x3a);
            this.label1.Name = "label1";
            this.label1.Size = new Size(50, 0x24);
            this.label1.TabIndex = 0x4d;
            this.label1.Text = "Available Quantity";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x11, 0x13);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x47, 13);
            this.label2.TabIndex = 0x38;
            this.label2.Text = "Product Type";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x35, 0x2e);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x23, 13);
            this.label3.TabIndex = 0x39;
            this.label3.Text = "Brand";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(13, 0x4a);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x4b, 13);
            this.label4.TabIndex = 0x3a;
            this.label4.Text = "Product Name";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(0x1f, 0xb7);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x35, 13);
            this.label5.TabIndex = 0x3b;
            this.label5.Text = "Serial No:";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0x2a, 0x68);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x2e, 13);
            this.label6.TabIndex = 60;
            this.label6.Text = "Quantity";
            this.brandComboBox.FormattingEnabled = true;
            this.brandComboBox.Location = new Point(90, 0x26);
            this.brandComboBox.Name = "brandComboBox";
            this.brandComboBox.Size = new Size(0xa7, 0x15);
            this.brandComboBox.TabIndex = 0x4a;
            this.ProductTypeComboBox.FormattingEnabled = true;
            this.ProductTypeComboBox.Location = new Point(0x5b, 11);
            this.ProductTypeComboBox.Name = "ProductTypeComboBox";
            this.ProductTypeComboBox.Size = new Size(0xa7, 0x15);
            this.ProductTypeComboBox.TabIndex = 0x49;
            this.quantityTextBox.Location = new Point(90, 0x61);
            this.quantityTextBox.Name = "quantityTextBox";
            this.quantityTextBox.Size = new Size(0xa7, 20);
            this.quantityTextBox.TabIndex = 0x45;
            this.quantityTextBox.Text = "1";
            this.IMEITextBox.Location = new Point(90, 0x93);
            this.IMEITextBox.Multiline = true;
            this.IMEITextBox.Name = "IMEITextBox";
            this.IMEITextBox.ScrollBars = ScrollBars.Vertical;
            this.IMEITextBox.Size = new Size(0xea, 0x4d);
            this.IMEITextBox.TabIndex = 0x44;
            this.IMEITextBox.KeyDown += new KeyEventHandler(this.IMEITextBox_KeyDown);
            this.InvoiceTabPage.Controls.Add(this.tabPage1);
            this.InvoiceTabPage.Controls.Add(this.tabPage2);
            this.InvoiceTabPage.Dock = DockStyle.Right;
            this.InvoiceTabPage.Location = new Point(0x62, 0x18);
            this.InvoiceTabPage.Name = "InvoiceTabPage";
            this.InvoiceTabPage.SelectedIndex = 0;
            this.InvoiceTabPage.Size = new Size(0x2ae, 0x21a);
            this.InvoiceTabPage.TabIndex = 0x54;
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.userControl1);
            this.tabPage1.Location = new Point(4, 0x16);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(0x2a6, 0x200);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "New Invoice";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage2.Controls.Add(this.groupBox6);
            this.tabPage2.Controls.Add(this.userControl2);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Location = new Point(4, 0x16);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(0x2a6, 0x200);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Old Invoice";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.groupBox6.Controls.Add(this.textBoxInvTotalPrice);
            this.groupBox6.Controls.Add(this.label20);
            this.groupBox6.Controls.Add(this.textBoxinvDate);
            this.groupBox6.Controls.Add(this.label19);
            this.groupBox6.Location = new Point(0x150, 0x18);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(0xfd, 0x56);
            this.groupBox6.TabIndex = 3;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Invoice info";
            this.textBoxInvTotalPrice.Location = new Point(0x69, 0x2c);
            this.textBoxInvTotalPrice.Name = "textBoxInvTotalPrice";
            this.textBoxInvTotalPrice.ReadOnly = true;
            this.textBoxInvTotalPrice.Size = new Size(0x88, 20);
            this.textBoxInvTotalPrice.TabIndex = 0x54;
            this.label20.AutoSize = true;
            this.label20.Location = new Point(0x26, 0x2c);
            this.label20.Name = "label20";
            this.label20.Size = new Size(0x3d, 13);
            this.label20.TabIndex = 0x53;
            this.label20.Text = "Total Price:";
            this.textBoxinvDate.Location = new Point(0x69, 13);
            this.textBoxinvDate.Name = "textBoxinvDate";
            this.textBoxinvDate.ReadOnly = true;
            this.textBoxinvDate.Size = new Size(0x88, 20);
            this.textBoxinvDate.TabIndex = 0x52;
            this.label19.AutoSize = true;
            this.label19.Location = new Point(0x42, 0x10);
            this.label19.Name = "label19";
            this.label19.Size = new Size(0x21, 13);
            this.label19.TabIndex = 0x4f;
            this.label19.Text = "Date:";
            this.userControl2.Location = new Point(0x11, 250);
            this.userControl2.Name = "userControl2";
            this.userControl2.Size = new Size(0x28d, 0x103);
            this.userControl2.TabIndex = 2;
            this.groupBox3.Controls.Add(this.textBoxContactno);
            this.groupBox3.Controls.Add(this.textBoxAddress);
            this.groupBox3.Controls.Add(this.textBoxCustomerName);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Location = new Point(0x56, 0x81);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(0x1f8, 0x6c);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.textBoxContactno.Location = new Point(0x13f, 0x13);
            this.textBoxContactno.Name = "textBoxContactno";
            this.textBoxContactno.ReadOnly = true;
            this.textBoxContactno.Size = new Size(0x88, 20);
            this.textBoxContactno.TabIndex = 0x53;
            this.textBoxAddress.Location = new Point(0x58, 0x2b);
            this.textBoxAddress.Multiline = true;
            this.textBoxAddress.Name = "textBoxAddress";
            this.textBoxAddress.ReadOnly = true;
            this.textBoxAddress.Size = new Size(0x16f, 0x33);
            this.textBoxAddress.TabIndex = 0x52;
            this.textBoxCustomerName.Location = new Point(0x58, 0x10);
            this.textBoxCustomerName.Name = "textBoxCustomerName";
            this.textBoxCustomerName.ReadOnly = true;
            this.textBoxCustomerName.Size = new Size(0x88, 20);
            this.textBoxCustomerName.TabIndex = 0x51;
            this.label16.AutoSize = true;
            this.label16.Location = new Point(0xfc, 0x13);
            this.label16.Name = "label16";
            this.label16.Size = new Size(0x3d, 13);
            this.label16.TabIndex = 80;
            this.label16.Text = "Contact No";
            this.label17.AutoSize = true;
            this.label17.Location = new Point(0x2b, 0x2b);
            this.label17.Name = "label17";
            this.label17.Size = new Size(0x2d, 13);
            this.label17.TabIndex = 0x4f;
            this.label17.Text = "Address";
            this.label18.AutoSize = true;
            this.label18.Location = new Point(6, 0x10);
            this.label18.Name = "label18";
            this.label18.Size = new Size(0x52, 13);
            this.label18.TabIndex = 0x4e;
            this.label18.Text = "Customer Name";
            this.groupBox1.Controls.Add(this.comboBoxInvoiceNo);
            this.groupBox1.Controls.Add(this.buttonSearch);
            this.groupBox1.Controls.Add(this.textBoxSearch);
            this.groupBox1.Location = new Point(0x56, 0x12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(230, 0x5d);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Search";
            this.comboBoxInvoiceNo.FormattingEnabled = true;
            this.comboBoxInvoiceNo.Location = new Point(0x58, 0x33);
            this.comboBoxInvoiceNo.Name = "comboBoxInvoiceNo";
            this.comboBoxInvoiceNo.Size = new Size(0x88, 0x15);
            this.comboBoxInvoiceNo.TabIndex = 2;
            this.comboBoxInvoiceNo.SelectedIndexChanged += new EventHandler(this.comboBoxInvoiceNo_SelectedIndexChanged);
            this.buttonSearch.Location = new Point(7, 0x34);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new Size(0x4b, 0x17);
            this.buttonSearch.TabIndex = 1;
            this.buttonSearch.Text = "Search";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new EventHandler(this.button1_Click);
            this.textBoxSearch.Location = new Point(7, 0x1a);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new Size(0xd9, 20);
            this.textBoxSearch.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x310, 0x232);
            base.Controls.Add(this.InvoiceTabPage);
            base.Name = "sales";
            this.Text = "sales";
            base.Load += new EventHandler(this.sales_Load);
            base.Controls.SetChildIndex(this.InvoiceTabPage, 0);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.InvoiceTabPage.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// KeyValue 13 is Enter, and SuppressKeyPress keeps the multiline box from inserting a line
        /// break.
        /// </summary>
        private void IMEITextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyValue == 13) && !this.checkBoxSingleEntry.Checked)
            {
                e.SuppressKeyPress = true;
                // Without Single Entry, each Enter ends a serial with a comma, and the caret is
                // moved to the end so typing continues after it.
                this.IMEITextBox.Text = this.IMEITextBox.Text + ",";
                this.IMEITextBox.SelectionStart = this.IMEITextBox.Text.Length;
            }
            else if ((e.KeyValue == 13) && this.checkBoxSingleEntry.Checked)
            {
                e.SuppressKeyPress = true;
                // With Single Entry, Enter adds the line at once, and buttonADD_Click then clears
                // the box.
                this.buttonADD_Click(sender, e);
            }
        }

        /// <summary>
        /// Normal sale binds the customer table and retail sale binds the retailer table, and the
        /// fields are filled from the selected row. Switching the radio buttons raises
        /// CheckedChanged on both, so this runs twice per switch with the same result.
        /// </summary>
        private void loadCustomer()
        {
            try
            {
                // DisplayMember is set before binding so the combo shows names.
                this.customerNameComboBox.DisplayMember = "retailer_name";
                if (this.normalSaleRadioButton.Checked)
                {
                    this.dtx = this.fillups.fillUpCustomer().tableResult;
                    this.customerNameComboBox.DataSource = this.dtx;
                    // If the table is empty or nothing is selected, the row lookup throws and the
                    // empty catch leaves the address and contact fields as they were.
                    this.addressTextBox.Text = this.dtx.Rows[this.customerNameComboBox.SelectedIndex]["retailer_address"].ToString();
                    this.contactNoTextBox.Text = this.dtx.Rows[this.customerNameComboBox.SelectedIndex]["contact_no"].ToString();
                }
                else
                {
                    this.dtx = this.fillups.fillUpRetailer().tableResult;
                    this.customerNameComboBox.DataSource = this.dtx;
                    this.addressTextBox.Text = this.dtx.Rows[this.customerNameComboBox.SelectedIndex]["retailer_address"].ToString();
                    this.contactNoTextBox.Text = this.dtx.Rows[this.customerNameComboBox.SelectedIndex]["contact_no"].ToString();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs once from sales_Load, and the label keeps this number afterward and sends it to
        /// saveSales.
        /// </summary>
        private void makeInvoiceno()
        {
            // The invoice number is the day's ddMMyyyy text followed by a number. That number is a
            // random value from 1000 to 9999, times the current second plus one, times a random
            // whole number from 1 to 100, so that no factor is 0. For example, 2500 * 30 * 40
            // gives 3000000 appended to the date text.
            this.labelInvoiceNo.Text = string.Concat(new object[] { DateTime.Now.ToString("ddMMyyyy"), (new Random().Next(0x3e8, 0x2710) * (DateTime.Now.Second + 1)) * ((int) (new Random().NextDouble() * 100.0) + 1) });
        }

        private void normalSaleRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.loadCustomer();
        }

        /// <summary>
        /// Due is the final total minus Paid, so 500 - 300 gives 200 and an overpayment gives a
        /// negative value; unparsable text leaves Due unchanged.
        /// </summary>
        private void paidTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.dueTextBox.Text = (decimal.Parse(this.totalPriceTextBox.Text) - decimal.Parse(this.paidTextBox.Text)).ToString();
            }
            catch
            {
            }
        }

        private void retailSaleRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.loadCustomer();
        }

        /// <summary>
        /// Sets the serial box state for the initial product, then makes the invoice number, then
        /// loads customers for the default normal sale.
        /// </summary>
        private void sales_Load(object sender, EventArgs e)
        {
            this.IMEILock();
            this.makeInvoiceno();
            this.loadCustomer();
        }

        private void textBoxDiscount_TextChanged(object sender, EventArgs e)
        {
            this.totalcount();
        }

        private void textBoxTotal_TextChanged(object sender, EventArgs e)
        {
            this.totalcount();
        }

        /// <summary>
        /// Binds the matching invoices by invoice_no, and choosing one then runs
        /// comboBoxInvoiceNo_SelectedIndexChanged.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            comboBoxInvoiceNo.DisplayMember = "invoice_no";
            comboBoxInvoiceNo.DataSource = new executables().invoiceWildsearch(textBoxSearch.Text).tableResult;
        }



        /// <summary>
        /// Final total is textBoxTotal minus the discount, so 1200 - 50 gives 1150. That value is
        /// copied into Paid, and Paid's handler then sets Due to 0. If either text fails to parse,
        /// for example an empty discount, both fields stay unchanged.
        /// </summary>
        private void totalcount()
        {
            try
            {
                totalPriceTextBox.Text = ((decimal.Parse(textBoxTotal.Text)) - (decimal.Parse(textBoxDiscount.Text))).ToString();
                paidTextBox.Text = totalPriceTextBox.Text;
            }
            catch
            {

            }
        }





    }
}
