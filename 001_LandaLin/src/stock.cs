/*
 * A stock screen: one date box, pre-filled with today, drives three buttons that fill a single
 * grid with on-hand, received or sold stock for that date. A product box feeds a serial listing
 * and a removal of a typed quantity. After a removal the grid is refreshed with the on-hand view.
 */
namespace LandaLin
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using static posLibrary.utility;

    public class stock : BaseTemplate
    {
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox textBoxDate;
        private Button buttonOnHand;
        private Button buttonReceived;
        private Button buttonSold;
        private ComboBox comboBoxProduct;
        private Button buttonSerials;
        private TextBox textBoxQuantity;
        private Button buttonRemove;
        private DataGridView dataGridViewStock;
        private IContainer components = null;

        public stock()
        {
            this.InitializeComponent();
            // getDateTime gives dd/MM/yyyy; the text is passed on unchecked to the stock queries.
            this.textBoxDate.Text = this.cheCker.getDateTime();
            this.comboBoxProduct.DisplayMember = "product_name";
            // ValueMember makes SelectedValue the product_id that the Serials and Remove handlers
            // convert to int.
            this.comboBoxProduct.ValueMember = "product_id";
            this.comboBoxProduct.DataSource = new fillups().productName().tableResult;
            // The box starts blank; the handlers test its Text, not SelectedValue, to decide
            // whether a product is picked.
            this.comboBoxProduct.Text = "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void buttonOnHand_Click(object sender, EventArgs e)
        {
            this.dataGridViewStock.DataSource = new executables().getProductsFromStock(this.textBoxDate.Text).tableResult;
        }

        private void buttonReceived_Click(object sender, EventArgs e)
        {
            this.dataGridViewStock.DataSource = new executables().getPurchasedProductsFromStock(this.textBoxDate.Text).tableResult;
        }

        private void buttonSold_Click(object sender, EventArgs e)
        {
            this.dataGridViewStock.DataSource = new executables().getSoldProductsFromStock(this.textBoxDate.Text).tableResult;
        }

        private void buttonSerials_Click(object sender, EventArgs e)
        {
            // With no product picked (the box left empty), the unsold serials of every product are
            // listed.
            int product_id = this.comboBoxProduct.Text.Length == 0 ? 0 : Convert.ToInt32(this.comboBoxProduct.SelectedValue);
            this.dataGridViewStock.DataSource = new executables().getDetailProductsFromStock(product_id).tableResult;
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // Needs a product picked and a quantity that parses as decimal: "2.5" passes, "two"
            // shows the message and removes nothing.
            if (this.comboBoxProduct.Text.Length > 0 && this.cheCker.checkDecimal(this.textBoxQuantity.Text))
            {
                new executables().removeFromStock(Convert.ToInt32(this.comboBoxProduct.SelectedValue), this.textBoxDate.Text, decimal.Parse(this.textBoxQuantity.Text));
                // Reuses the On Hand handler so the grid shows stock after the removal.
                this.buttonOnHand_Click(sender, e);
            }
            else
            {
                MessageBox.Show("invalid value!");
            }
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.textBoxDate = new TextBox();
            this.buttonOnHand = new Button();
            this.buttonReceived = new Button();
            this.buttonSold = new Button();
            this.comboBoxProduct = new ComboBox();
            this.buttonSerials = new Button();
            this.textBoxQuantity = new TextBox();
            this.buttonRemove = new Button();
            this.dataGridViewStock = new DataGridView();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.dataGridViewStock).BeginInit();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBoxDate);
            this.groupBox1.Controls.Add(this.buttonOnHand);
            this.groupBox1.Controls.Add(this.buttonReceived);
            this.groupBox1.Controls.Add(this.buttonSold);
            this.groupBox1.Controls.Add(this.comboBoxProduct);
            this.groupBox1.Controls.Add(this.buttonSerials);
            this.groupBox1.Controls.Add(this.textBoxQuantity);
            this.groupBox1.Controls.Add(this.buttonRemove);
            this.groupBox1.Controls.Add(this.dataGridViewStock);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(100, 0x18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x2ac, 0x21a);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Stock";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x12, 0x1c);
            this.label1.Name = "label1";
            this.label1.Text = "Date";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x12, 0x38);
            this.label2.Name = "label2";
            this.label2.Text = "Product";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x12, 0x54);
            this.label3.Name = "label3";
            this.label3.Text = "Quantity";
            this.textBoxDate.Location = new Point(0x5e, 0x19);
            this.textBoxDate.Name = "textBoxDate";
            this.textBoxDate.Size = new Size(0xa7, 20);
            this.textBoxDate.TabIndex = 0;
            this.buttonOnHand.Location = new Point(0x10e, 0x18);
            this.buttonOnHand.Name = "buttonOnHand";
            this.buttonOnHand.Size = new Size(0x4b, 0x17);
            this.buttonOnHand.TabIndex = 1;
            this.buttonOnHand.Text = "On Hand";
            this.buttonOnHand.UseVisualStyleBackColor = true;
            this.buttonOnHand.Click += new EventHandler(this.buttonOnHand_Click);
            this.buttonReceived.Location = new Point(0x160, 0x18);
            this.buttonReceived.Name = "buttonReceived";
            this.buttonReceived.Size = new Size(0x4b, 0x17);
            this.buttonReceived.TabIndex = 2;
            this.buttonReceived.Text = "Received";
            this.buttonReceived.UseVisualStyleBackColor = true;
            this.buttonReceived.Click += new EventHandler(this.buttonReceived_Click);
            this.buttonSold.Location = new Point(0x1b2, 0x18);
            this.buttonSold.Name = "buttonSold";
            this.buttonSold.Size = new Size(0x4b, 0x17);
            this.buttonSold.TabIndex = 3;
            this.buttonSold.Text = "Sold";
            this.buttonSold.UseVisualStyleBackColor = true;
            this.buttonSold.Click += new EventHandler(this.buttonSold_Click);
            this.comboBoxProduct.Location = new Point(0x5e, 0x35);
            this.comboBoxProduct.Name = "comboBoxProduct";
            this.comboBoxProduct.Size = new Size(0xa7, 0x15);
            this.comboBoxProduct.TabIndex = 4;
            this.buttonSerials.Location = new Point(0x10e, 0x34);
            this.buttonSerials.Name = "buttonSerials";
            this.buttonSerials.Size = new Size(0x4b, 0x17);
            this.buttonSerials.TabIndex = 5;
            this.buttonSerials.Text = "Serials";
            this.buttonSerials.UseVisualStyleBackColor = true;
            this.buttonSerials.Click += new EventHandler(this.buttonSerials_Click);
            this.textBoxQuantity.Location = new Point(0x5e, 0x51);
            this.textBoxQuantity.Name = "textBoxQuantity";
            this.textBoxQuantity.Size = new Size(0xa7, 20);
            this.textBoxQuantity.TabIndex = 6;
            this.buttonRemove.Location = new Point(0x10e, 0x50);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new Size(0x4b, 0x17);
            this.buttonRemove.TabIndex = 7;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new EventHandler(this.buttonRemove_Click);
            this.dataGridViewStock.AllowUserToAddRows = false;
            this.dataGridViewStock.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewStock.Location = new Point(0x12, 0x70);
            this.dataGridViewStock.Name = "dataGridViewStock";
            this.dataGridViewStock.ReadOnly = true;
            this.dataGridViewStock.Size = new Size(0x288, 0x198);
            this.dataGridViewStock.TabIndex = 8;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x310, 0x232);
            base.Controls.Add(this.groupBox1);
            base.Name = "stock";
            this.Text = "Stock";
            base.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)this.dataGridViewStock).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
