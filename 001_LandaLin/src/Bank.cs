/*
 * Registers bank accounts and keeps a ledger for each account. `loadBanks` binds the full bank
 * table to the upper grid and a list of unique bank names to the bank combo. Picking a bank
 * rebinds the account-number combo, and picking an account shows that account's ledger. Enter adds
 * a deposit or withdrawal and Delete Last removes the latest entry; both act on the two combo
 * selections and then refresh the ledger through `showLedger`.
 */
namespace LandaLin
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using static posLibrary.utility;

    public class Bank : BaseTemplate
    {
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox textBoxBankName;
        private TextBox textBoxBranch;
        private TextBox textBoxAccountNo;
        private TextBox textBoxAccountName;
        private Button buttonAddBank;
        private DataGridView dataGridViewBanks;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private ComboBox comboBoxBank;
        private ComboBox comboBoxAccountNo;
        private TextBox textBoxAmount;
        private TextBox textBoxDate;
        private RadioButton radioButtonDeposit;
        private RadioButton radioButtonWithdraw;
        private Button buttonEnter;
        private Button buttonDeleteLast;
        private DataGridView dataGridViewLedger;
        private IContainer components = null;
        /// <summary>
        /// Supplies the bank table, the account numbers for a bank and the ledger rows.
        /// </summary>
        private fillups fillups;

        public Bank()
        {
            this.fillups = new fillups();
            this.InitializeComponent();
            this.textBoxDate.Text = this.cheCker.getDateTime();
            // Runs after `InitializeComponent` because it binds the grid and combo created there.
            this.loadBanks();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void loadBanks()
        {
            // One table feeds both the grid and the bank-name list.
            DataTable banks = this.fillups.getBankDetails().tableResult;
            this.dataGridViewBanks.DataSource = banks;
            // A bank with several accounts is listed once.
            this.comboBoxBank.DisplayMember = "bank_name";
            // `ToTable(true, "bank_name")` builds a new one-column table of unique names; for
            // example, rows (A,1), (A,2), (B,3) become A, B.
            this.comboBoxBank.DataSource = banks.DefaultView.ToTable(true, "bank_name");
        }

        private void showLedger()
        {
            // The ledger is looked up by the bank name and account number shown in the two combos.
            this.dataGridViewLedger.DataSource = this.fillups.getLegder(this.comboBoxBank.Text, this.comboBoxAccountNo.Text).tableResult;
        }

        private void buttonAddBank_Click(object sender, EventArgs e)
        {
            // The new bank is added, then the list is reloaded so it appears in both the grid and
            // the combo. This handler does not check the four inputs.
            new executables().addBank(this.textBoxBankName.Text, this.textBoxBranch.Text, this.textBoxAccountNo.Text, this.textBoxAccountName.Text);
            this.loadBanks();
        }

        /// <summary>
        /// Both combos use the DropDownList style, so their `Text` is always one of the bound
        /// items.
        /// </summary>
        private void comboBoxBank_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.comboBoxAccountNo.DisplayMember = "account_no";
            this.comboBoxAccountNo.DataSource = this.fillups.getAccountNo(this.comboBoxBank.Text).tableResult;
        }

        private void comboBoxAccountNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.showLedger();
        }

        private void buttonEnter_Click(object sender, EventArgs e)
        {
            if (this.cheCker.checkDecimal(this.textBoxAmount.Text))
            {
                // `checkDecimal` guards the parse. Deposit and Withdraw sit in the same group, so
                // a false withdraw flag means a deposit.
                new executables().insertLedgerValue(this.comboBoxBank.Text, this.comboBoxAccountNo.Text, decimal.Parse(this.textBoxAmount.Text), this.textBoxDate.Text, this.radioButtonWithdraw.Checked);
                this.showLedger();
            }
            else
            {
                MessageBox.Show("invalid value!");
            }
        }

        private void buttonDeleteLast_Click(object sender, EventArgs e)
        {
            // Removes the latest entry only for the selected bank and account, then shows the
            // updated ledger.
            new executables().deleteLastLedgerEntry(this.comboBoxBank.Text, this.comboBoxAccountNo.Text);
            this.showLedger();
        }

        /// <summary>
        /// Deposit starts checked. The ledger grid is anchored on all sides so it grows with the
        /// form, while the bank grid keeps a fixed size.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.textBoxBankName = new TextBox();
            this.textBoxBranch = new TextBox();
            this.textBoxAccountNo = new TextBox();
            this.textBoxAccountName = new TextBox();
            this.buttonAddBank = new Button();
            this.dataGridViewBanks = new DataGridView();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.comboBoxBank = new ComboBox();
            this.comboBoxAccountNo = new ComboBox();
            this.textBoxAmount = new TextBox();
            this.textBoxDate = new TextBox();
            this.radioButtonDeposit = new RadioButton();
            this.radioButtonWithdraw = new RadioButton();
            this.buttonEnter = new Button();
            this.buttonDeleteLast = new Button();
            this.dataGridViewLedger = new DataGridView();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)this.dataGridViewBanks).BeginInit();
            ((ISupportInitialize)this.dataGridViewLedger).BeginInit();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.textBoxBankName);
            this.groupBox1.Controls.Add(this.textBoxBranch);
            this.groupBox1.Controls.Add(this.textBoxAccountNo);
            this.groupBox1.Controls.Add(this.textBoxAccountName);
            this.groupBox1.Controls.Add(this.buttonAddBank);
            this.groupBox1.Controls.Add(this.dataGridViewBanks);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.dataGridViewLedger);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(100, 0x18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x2ac, 0x21a);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Bank";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x12, 0x1c);
            this.label1.Name = "label1";
            this.label1.Text = "Bank Name";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x12, 0x36);
            this.label2.Name = "label2";
            this.label2.Text = "Branch";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x12, 0x50);
            this.label3.Name = "label3";
            this.label3.Text = "Account No";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x12, 0x6a);
            this.label4.Name = "label4";
            this.label4.Text = "Account Name";
            this.textBoxBankName.Location = new Point(0x5e, 0x19);
            this.textBoxBankName.Name = "textBoxBankName";
            this.textBoxBankName.Size = new Size(0xa7, 20);
            this.textBoxBankName.TabIndex = 0;
            this.textBoxBranch.Location = new Point(0x5e, 0x33);
            this.textBoxBranch.Name = "textBoxBranch";
            this.textBoxBranch.Size = new Size(0xa7, 20);
            this.textBoxBranch.TabIndex = 1;
            this.textBoxAccountNo.Location = new Point(0x5e, 0x4d);
            this.textBoxAccountNo.Name = "textBoxAccountNo";
            this.textBoxAccountNo.Size = new Size(0xa7, 20);
            this.textBoxAccountNo.TabIndex = 2;
            this.textBoxAccountName.Location = new Point(0x5e, 0x67);
            this.textBoxAccountName.Name = "textBoxAccountName";
            this.textBoxAccountName.Size = new Size(0xa7, 20);
            this.textBoxAccountName.TabIndex = 3;
            this.buttonAddBank.Location = new Point(0x5e, 0x81);
            this.buttonAddBank.Name = "buttonAddBank";
            this.buttonAddBank.Size = new Size(0x4b, 0x17);
            this.buttonAddBank.TabIndex = 4;
            this.buttonAddBank.Text = "Add";
            this.buttonAddBank.UseVisualStyleBackColor = true;
            this.buttonAddBank.Click += new EventHandler(this.buttonAddBank_Click);
            this.dataGridViewBanks.AllowUserToAddRows = false;
            this.dataGridViewBanks.Location = new Point(0x12, 0xa0);
            this.dataGridViewBanks.Name = "dataGridViewBanks";
            this.dataGridViewBanks.ReadOnly = true;
            this.dataGridViewBanks.Size = new Size(0x288, 0x70);
            this.dataGridViewBanks.TabIndex = 5;
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.comboBoxBank);
            this.groupBox2.Controls.Add(this.comboBoxAccountNo);
            this.groupBox2.Controls.Add(this.textBoxAmount);
            this.groupBox2.Controls.Add(this.textBoxDate);
            this.groupBox2.Controls.Add(this.radioButtonDeposit);
            this.groupBox2.Controls.Add(this.radioButtonWithdraw);
            this.groupBox2.Controls.Add(this.buttonEnter);
            this.groupBox2.Controls.Add(this.buttonDeleteLast);
            this.groupBox2.Location = new Point(0x118, 0x10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0x182, 0x88);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Ledger";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(8, 0x19);
            this.label5.Name = "label5";
            this.label5.Text = "Bank";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(8, 0x33);
            this.label6.Name = "label6";
            this.label6.Text = "Account No";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(8, 0x4d);
            this.label7.Name = "label7";
            this.label7.Text = "Amount";
            this.label8.AutoSize = true;
            this.label8.Location = new Point(8, 0x67);
            this.label8.Name = "label8";
            this.label8.Text = "Date";
            this.comboBoxBank.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxBank.Location = new Point(0x50, 0x16);
            this.comboBoxBank.Name = "comboBoxBank";
            this.comboBoxBank.Size = new Size(0xa0, 0x15);
            this.comboBoxBank.TabIndex = 0;
            this.comboBoxBank.SelectedIndexChanged += new EventHandler(this.comboBoxBank_SelectedIndexChanged);
            this.comboBoxAccountNo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxAccountNo.Location = new Point(0x50, 0x30);
            this.comboBoxAccountNo.Name = "comboBoxAccountNo";
            this.comboBoxAccountNo.Size = new Size(0xa0, 0x15);
            this.comboBoxAccountNo.TabIndex = 1;
            this.comboBoxAccountNo.SelectedIndexChanged += new EventHandler(this.comboBoxAccountNo_SelectedIndexChanged);
            this.textBoxAmount.Location = new Point(0x50, 0x4a);
            this.textBoxAmount.Name = "textBoxAmount";
            this.textBoxAmount.Size = new Size(0xa0, 20);
            this.textBoxAmount.TabIndex = 2;
            this.textBoxDate.Location = new Point(0x50, 0x64);
            this.textBoxDate.Name = "textBoxDate";
            this.textBoxDate.Size = new Size(0xa0, 20);
            this.textBoxDate.TabIndex = 3;
            this.radioButtonDeposit.AutoSize = true;
            this.radioButtonDeposit.Checked = true;
            this.radioButtonDeposit.Location = new Point(0x100, 0x16);
            this.radioButtonDeposit.Size = new Size(0x3e, 0x11);
            this.radioButtonDeposit.Name = "radioButtonDeposit";
            this.radioButtonDeposit.TabIndex = 4;
            this.radioButtonDeposit.TabStop = true;
            this.radioButtonDeposit.Text = "Deposit";
            this.radioButtonDeposit.UseVisualStyleBackColor = true;
            this.radioButtonWithdraw.AutoSize = true;
            this.radioButtonWithdraw.Location = new Point(0x100, 0x30);
            this.radioButtonWithdraw.Size = new Size(0x45, 0x11);
            this.radioButtonWithdraw.Name = "radioButtonWithdraw";
            this.radioButtonWithdraw.TabIndex = 5;
            this.radioButtonWithdraw.Text = "Withdraw";
            this.radioButtonWithdraw.UseVisualStyleBackColor = true;
            this.buttonEnter.Location = new Point(0x100, 0x4a);
            this.buttonEnter.Name = "buttonEnter";
            this.buttonEnter.Size = new Size(0x4b, 0x17);
            this.buttonEnter.TabIndex = 6;
            this.buttonEnter.Text = "Enter";
            this.buttonEnter.UseVisualStyleBackColor = true;
            this.buttonEnter.Click += new EventHandler(this.buttonEnter_Click);
            this.buttonDeleteLast.Location = new Point(0x100, 0x64);
            this.buttonDeleteLast.Name = "buttonDeleteLast";
            this.buttonDeleteLast.Size = new Size(0x4b, 0x17);
            this.buttonDeleteLast.TabIndex = 7;
            this.buttonDeleteLast.Text = "Delete Last";
            this.buttonDeleteLast.UseVisualStyleBackColor = true;
            this.buttonDeleteLast.Click += new EventHandler(this.buttonDeleteLast_Click);
            this.dataGridViewLedger.AllowUserToAddRows = false;
            this.dataGridViewLedger.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewLedger.Location = new Point(0x12, 0x116);
            this.dataGridViewLedger.Name = "dataGridViewLedger";
            this.dataGridViewLedger.ReadOnly = true;
            this.dataGridViewLedger.Size = new Size(0x288, 0xf2);
            this.dataGridViewLedger.TabIndex = 7;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x310, 0x232);
            base.Controls.Add(this.groupBox1);
            base.Name = "Bank";
            this.Text = "Bank";
            base.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize)this.dataGridViewBanks).EndInit();
            ((ISupportInitialize)this.dataGridViewLedger).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
