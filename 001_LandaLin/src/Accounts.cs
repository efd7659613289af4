/*
 * Shows the account of a customer, retailer or vendor and records payments of what they owe. The
 * three party radio buttons decide which name list `loadNames` binds to the combo box, and which
 * query set `showAccount` and the Pay handler use. Show and a successful Pay both end in
 * `showAccount`. It fills the grid with either every row or a top-ten subset, then copies three
 * totals from the balance table into the read-only boxes. The retailer flag is what tells retailer
 * queries from customer queries, since both share one code path.
 */
namespace LandaLin
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using static posLibrary.utility;

    public class Accounts : BaseTemplate
    {
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private RadioButton radioButtonCustomer;
        private RadioButton radioButtonRetailer;
        private RadioButton radioButtonVendor;
        private ComboBox comboBoxName;
        private CheckBox checkBoxAll;
        private Button buttonShow;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox textBoxDebit;
        private TextBox textBoxCredit;
        private TextBox textBoxDue;
        private DataGridView dataGridViewAccount;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private TextBox textBoxAmount;
        private TextBox textBoxDate;
        private TextBox textBoxReference;
        private RadioButton radioButtonCash;
        private RadioButton radioButtonCheque;
        private TextBox textBoxChequeNo;
        private TextBox textBoxBank;
        private TextBox textBoxAccountNo;
        private Button buttonPay;
        private IContainer components = null;
        /// <summary>
        /// Created before `InitializeComponent` in the constructor; `loadNames` reads the name
        /// lists from it.
        /// </summary>
        private fillups fillups;

        public Accounts()
        {
            this.fillups = new fillups();
            this.InitializeComponent();
            this.textBoxDate.Text = this.cheCker.getDateTime();
            // `InitializeComponent` checks Customer before it attaches the `CheckedChanged`
            // handler, so no event fires then. This call does the first fill of the name list for
            // that default choice.
            this.loadNames();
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
        /// Vendors display the `vendor_name` column. Customers and retailers both display
        /// `retailer_name`, and `radioButtonRetailer` picks which table is bound.
        /// </summary>
        private void loadNames()
        {
            if (this.radioButtonVendor.Checked)
            {
                this.comboBoxName.DisplayMember = "vendor_name";
                this.comboBoxName.DataSource = this.fillups.getVendorDetails().tableResult;
            }
            else
            {
                this.comboBoxName.DisplayMember = "retailer_name";
                this.comboBoxName.DataSource = this.radioButtonRetailer.Checked ? this.fillups.fillUpRetailer().tableResult : this.fillups.fillUpCustomer().tableResult;
            }
        }

        /// <summary>
        /// All three party buttons share this handler. One switch raises `CheckedChanged` on both
        /// the button being cleared and the one being set, so the `Checked` test reloads the list
        /// once, for the new choice.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                this.loadNames();
            }
        }

        /// <summary>
        /// The name comes from `comboBoxName.Text`, so a typed name is queried as well as a picked
        /// one.
        /// </summary>
        private void showAccount()
        {
            executables executables = new executables();
            DataTable balance;
            if (this.radioButtonVendor.Checked)
            {
                // A checked `checkBoxAll` loads the full history; otherwise the top-ten query is
                // used.
                this.dataGridViewAccount.DataSource = this.checkBoxAll.Checked ? executables.getVendorAccountByName(this.comboBoxName.Text).tableResult : executables.getVendorAccountByNameTopTen(this.comboBoxName.Text).tableResult;
                balance = executables.getAllBalanceByVendorName(this.comboBoxName.Text).tableResult;
            }
            else
            {
                // The retailer flag tells the shared customer queries which kind of party to look
                // up.
                this.dataGridViewAccount.DataSource = this.checkBoxAll.Checked ? executables.getCustomerAccountByName(this.comboBoxName.Text, this.radioButtonRetailer.Checked).tableResult : executables.getCustomerAccountByNameTopTen(this.comboBoxName.Text, this.radioButtonRetailer.Checked).tableResult;
                balance = executables.getAllBalanceByCustomerName(this.comboBoxName.Text, this.radioButtonRetailer.Checked).tableResult;
            }
            // Only the first row of the balance table is read, using its `total_debit`,
            // `total_credit` and `total_due` columns.
            this.textBoxDebit.Text = balance.Rows[0]["total_debit"].ToString();
            this.textBoxCredit.Text = balance.Rows[0]["total_credit"].ToString();
            this.textBoxDue.Text = balance.Rows[0]["total_due"].ToString();
        }

        private void buttonShow_Click(object sender, EventArgs e)
        {
            this.showAccount();
        }

        private void buttonPay_Click(object sender, EventArgs e)
        {
            // `checkDecimal` guards the `decimal.Parse` below. If it fails, nothing is written and
            // only a message box is shown.
            if (this.cheCker.checkDecimal(this.textBoxAmount.Text))
            {
                executables executables = new executables();
                if (this.radioButtonVendor.Checked)
                {
                    // The cheque, bank and account fields are sent even when Cash is chosen;
                    // `radioButtonCash.Checked` tells the insert which kind of payment it is.
                    executables.insertForVendorDue(this.textBoxChequeNo.Text, this.textBoxBank.Text, this.textBoxAccountNo.Text, this.textBoxDate.Text, this.textBoxReference.Text, decimal.Parse(this.textBoxAmount.Text), this.radioButtonCash.Checked, this.comboBoxName.Text);
                }
                else
                {
                    executables.insertForDue(this.textBoxChequeNo.Text, this.textBoxBank.Text, this.textBoxAccountNo.Text, this.textBoxDate.Text, this.textBoxReference.Text, decimal.Parse(this.textBoxAmount.Text), this.radioButtonCash.Checked, this.comboBoxName.Text, this.radioButtonRetailer.Checked);
                }
                // Reloads the grid and totals so the new payment shows up.
                this.showAccount();
            }
            else
            {
                MessageBox.Show("invalid value!");
            }
        }

        /// <summary>
        /// `groupBox1` fills the form and holds the party choice, the totals, the nested Due
        /// Payment group and the grid. Customer and Cash start checked, and the totals boxes and
        /// grid are read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.radioButtonCustomer = new RadioButton();
            this.radioButtonRetailer = new RadioButton();
            this.radioButtonVendor = new RadioButton();
            this.comboBoxName = new ComboBox();
            this.checkBoxAll = new CheckBox();
            this.buttonShow = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.textBoxDebit = new TextBox();
            this.textBoxCredit = new TextBox();
            this.textBoxDue = new TextBox();
            this.dataGridViewAccount = new DataGridView();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.textBoxAmount = new TextBox();
            this.textBoxDate = new TextBox();
            this.textBoxReference = new TextBox();
            this.radioButtonCash = new RadioButton();
            this.radioButtonCheque = new RadioButton();
            this.textBoxChequeNo = new TextBox();
            this.textBoxBank = new TextBox();
            this.textBoxAccountNo = new TextBox();
            this.buttonPay = new Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)this.dataGridViewAccount).BeginInit();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.radioButtonCustomer);
            this.groupBox1.Controls.Add(this.radioButtonRetailer);
            this.groupBox1.Controls.Add(this.radioButtonVendor);
            this.groupBox1.Controls.Add(this.comboBoxName);
            this.groupBox1.Controls.Add(this.checkBoxAll);
            this.groupBox1.Controls.Add(this.buttonShow);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBoxDebit);
            this.groupBox1.Controls.Add(this.textBoxCredit);
            this.groupBox1.Controls.Add(this.textBoxDue);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.dataGridViewAccount);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(100, 0x18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x2ac, 0x21a);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Accounts";
            this.radioButtonCustomer.AutoSize = true;
            this.radioButtonCustomer.Checked = true;
            this.radioButtonCustomer.Location = new Point(0x12, 0x16);
            this.radioButtonCustomer.Size = new Size(0x45, 0x11);
            this.radioButtonCustomer.Name = "radioButtonCustomer";
            this.radioButtonCustomer.TabIndex = 0;
            this.radioButtonCustomer.TabStop = true;
            this.radioButtonCustomer.Text = "Customer";
            this.radioButtonCustomer.UseVisualStyleBackColor = true;
            this.radioButtonCustomer.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            this.radioButtonRetailer.AutoSize = true;
            this.radioButtonRetailer.Location = new Point(0x62, 0x16);
            this.radioButtonRetailer.Size = new Size(0x3e, 0x11);
            this.radioButtonRetailer.Name = "radioButtonRetailer";
            this.radioButtonRetailer.TabIndex = 1;
            this.radioButtonRetailer.Text = "Retailer";
            this.radioButtonRetailer.UseVisualStyleBackColor = true;
            this.radioButtonRetailer.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            this.radioButtonVendor.AutoSize = true;
            this.radioButtonVendor.Location = new Point(0xa8, 0x16);
            this.radioButtonVendor.Size = new Size(0x3b, 0x11);
            this.radioButtonVendor.Name = "radioButtonVendor";
            this.radioButtonVendor.TabIndex = 2;
            this.radioButtonVendor.Text = "Vendor";
            this.radioButtonVendor.UseVisualStyleBackColor = true;
            this.radioButtonVendor.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            this.comboBoxName.Location = new Point(0x12, 0x30);
            this.comboBoxName.Name = "comboBoxName";
            this.comboBoxName.Size = new Size(0xc0, 0x15);
            this.comboBoxName.TabIndex = 3;
            this.checkBoxAll.AutoSize = true;
            this.checkBoxAll.Location = new Point(0x12, 0x4c);
            this.checkBoxAll.Size = new Size(0x45, 0x11);
            this.checkBoxAll.Name = "checkBoxAll";
            this.checkBoxAll.TabIndex = 4;
            this.checkBoxAll.Text = "All Rows";
            this.checkBoxAll.UseVisualStyleBackColor = true;
            this.buttonShow.Location = new Point(0x87, 0x49);
            this.buttonShow.Name = "buttonShow";
            this.buttonShow.Size = new Size(0x4b, 0x17);
            this.buttonShow.TabIndex = 5;
            this.buttonShow.Text = "Show";
            this.buttonShow.UseVisualStyleBackColor = true;
            this.buttonShow.Click += new EventHandler(this.buttonShow_Click);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x12, 0x6a);
            this.label1.Name = "label1";
            this.label1.Text = "Debit";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x12, 0x84);
            this.label2.Name = "label2";
            this.label2.Text = "Credit";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x12, 0x9e);
            this.label3.Name = "label3";
            this.label3.Text = "Due";
            this.textBoxDebit.Location = new Point(0x52, 0x67);
            this.textBoxDebit.Name = "textBoxDebit";
            this.textBoxDebit.ReadOnly = true;
            this.textBoxDebit.Size = new Size(0x80, 20);
            this.textBoxDebit.TabIndex = 6;
            this.textBoxCredit.Location = new Point(0x52, 0x81);
            this.textBoxCredit.Name = "textBoxCredit";
            this.textBoxCredit.ReadOnly = true;
            this.textBoxCredit.Size = new Size(0x80, 20);
            this.textBoxCredit.TabIndex = 7;
            this.textBoxDue.Location = new Point(0x52, 0x9b);
            this.textBoxDue.Name = "textBoxDue";
            this.textBoxDue.ReadOnly = true;
            this.textBoxDue.Size = new Size(0x80, 20);
            this.textBoxDue.TabIndex = 8;
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.textBoxAmount);
            this.groupBox2.Controls.Add(this.textBoxDate);
            this.groupBox2.Controls.Add(this.textBoxReference);
            this.groupBox2.Controls.Add(this.radioButtonCash);
            this.groupBox2.Controls.Add(this.radioButtonCheque);
            this.groupBox2.Controls.Add(this.textBoxChequeNo);
            this.groupBox2.Controls.Add(this.textBoxBank);
            this.groupBox2.Controls.Add(this.textBoxAccountNo);
            this.groupBox2.Controls.Add(this.buttonPay);
            this.groupBox2.Location = new Point(0xf0, 0x10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0x1aa, 0xa8);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Due Payment";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(8, 0x19);
            this.label4.Name = "label4";
            this.label4.Text = "Amount";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(8, 0x33);
            this.label5.Name = "label5";
            this.label5.Text = "Date";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(8, 0x4d);
            this.label6.Name = "label6";
            this.label6.Text = "Reference";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(0xd8, 0x33);
            this.label7.Name = "label7";
            this.label7.Text = "Cheque No";
            this.label8.AutoSize = true;
            this.label8.Location = new Point(0xd8, 0x4d);
            this.label8.Name = "label8";
            this.label8.Text = "Bank";
            this.label9.AutoSize = true;
            this.label9.Location = new Point(0xd8, 0x67);
            this.label9.Name = "label9";
            this.label9.Text = "Account No";
            this.textBoxAmount.Location = new Point(0x48, 0x16);
            this.textBoxAmount.Name = "textBoxAmount";
            this.textBoxAmount.Size = new Size(0x80, 20);
            this.textBoxAmount.TabIndex = 0;
            this.textBoxDate.Location = new Point(0x48, 0x30);
            this.textBoxDate.Name = "textBoxDate";
            this.textBoxDate.Size = new Size(0x80, 20);
            this.textBoxDate.TabIndex = 1;
            this.textBoxReference.Location = new Point(0x48, 0x4a);
            this.textBoxReference.Name = "textBoxReference";
            this.textBoxReference.Size = new Size(0x80, 20);
            this.textBoxReference.TabIndex = 2;
            this.radioButtonCash.AutoSize = true;
            this.radioButtonCash.Checked = true;
            this.radioButtonCash.Location = new Point(0xd8, 0x16);
            this.radioButtonCash.Size = new Size(0x31, 0x11);
            this.radioButtonCash.Name = "radioButtonCash";
            this.radioButtonCash.TabIndex = 3;
            this.radioButtonCash.TabStop = true;
            this.radioButtonCash.Text = "Cash";
            this.radioButtonCash.UseVisualStyleBackColor = true;
            this.radioButtonCheque.AutoSize = true;
            this.radioButtonCheque.Location = new Point(0x118, 0x16);
            this.radioButtonCheque.Size = new Size(0x3e, 0x11);
            this.radioButtonCheque.Name = "radioButtonCheque";
            this.radioButtonCheque.TabIndex = 4;
            this.radioButtonCheque.Text = "Cheque";
            this.radioButtonCheque.UseVisualStyleBackColor = true;
            this.textBoxChequeNo.Location = new Point(0x120, 0x30);
            this.textBoxChequeNo.Name = "textBoxChequeNo";
            this.textBoxChequeNo.Size = new Size(0x80, 20);
            this.textBoxChequeNo.TabIndex = 5;
            this.textBoxBank.Location = new Point(0x120, 0x4a);
            this.textBoxBank.Name = "textBoxBank";
            this.textBoxBank.Size = new Size(0x80, 20);
            this.textBoxBank.TabIndex = 6;
            this.textBoxAccountNo.Location = new Point(0x120, 0x64);
            this.textBoxAccountNo.Name = "textBoxAccountNo";
            this.textBoxAccountNo.Size = new Size(0x80, 20);
            this.textBoxAccountNo.TabIndex = 7;
            this.buttonPay.Location = new Point(0x48, 0x80);
            this.buttonPay.Name = "buttonPay";
            this.buttonPay.Size = new Size(0x4b, 0x17);
            this.buttonPay.TabIndex = 8;
            this.buttonPay.Text = "Pay";
            this.buttonPay.UseVisualStyleBackColor = true;
            this.buttonPay.Click += new EventHandler(this.buttonPay_Click);
            this.dataGridViewAccount.AllowUserToAddRows = false;
            this.dataGridViewAccount.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewAccount.Location = new Point(0x12, 0xbe);
            this.dataGridViewAccount.Name = "dataGridViewAccount";
            this.dataGridViewAccount.ReadOnly = true;
            this.dataGridViewAccount.Size = new Size(0x288, 0x14a);
            this.dataGridViewAccount.TabIndex = 10;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x310, 0x232);
            base.Controls.Add(this.groupBox1);
            base.Name = "Accounts";
            this.Text = "Accounts";
            base.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize)this.dataGridViewAccount).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
