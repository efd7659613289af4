/*
 * Maintains products. The search box re-queries the grid on every keystroke, and picking a row
 * copies that product into the editor fields. Add inserts only after the price passes checkDecimal
 * and no product with the same name exists under the chosen brand. Update and Delete act on the id
 * of the last picked row, and every change re-runs the search.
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

    public class Product : BaseTemplate
    {
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private TextBox textBoxProductName;
        private ComboBox comboBoxProductType;
        private ComboBox comboBoxBrand;
        private TextBox textBoxPrice;
        private CheckBox checkBoxHasSerial;
        private Button buttonAdd;
        private Button buttonUpdate;
        private Button buttonDelete;
        private TextBox textBoxSearch;
        private DataGridView dataGridViewProducts;
        private IContainer components = null;
        private ProductControl NewControlls;
        /// <summary>
        /// Holds the id of the product last loaded from the grid. It stays 0 until a row is picked,
        /// and Update and Delete pass whatever it holds.
        /// </summary>
        private int product_id;

        public Product()
        {
            this.NewControlls = new ProductControl();
            this.InitializeComponent();
            // These calls need the combo boxes that InitializeComponent creates, and the boxes
            // they return replace the fields.
            this.comboBoxProductType = this.NewControlls.getProductType(this.comboBoxProductType);
            this.comboBoxBrand = this.NewControlls.getBrand(this.comboBoxBrand);
            // Fills the grid before any typing.
            this.search();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void search()
        {
            this.dataGridViewProducts.DataSource = new executables().wildCardSearchProduct(this.textBoxSearch.Text).tableResult;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            executables executables = new executables();
            // The checks run in order and the first failure stops the add: price format first,
            // then the name-and-brand lookup. Type and the checkbox are not checked.
            if (!this.cheCker.checkDecimal(this.textBoxPrice.Text))
            {
                MessageBox.Show("invalid value!");
            }
            else if (executables.productNameExists(this.textBoxProductName.Text, this.comboBoxBrand.Text))
            {
                MessageBox.Show("product already exists!");
            }
            else
            {
                executables.addNewProduct(this.textBoxProductName.Text, this.comboBoxProductType.Text, this.comboBoxBrand.Text, decimal.Parse(this.textBoxPrice.Text), this.checkBoxHasSerial.Checked);
                // Refreshing through search keeps the current filter, so a new product that
                // doesn't match it won't be listed.
                this.search();
            }
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            if (this.cheCker.checkDecimal(this.textBoxPrice.Text))
            {
                // Writes all five editor fields over the row with product_id, so fields left as
                // loaded are written back unchanged.
                new executables().updateProduct(this.product_id, this.textBoxProductName.Text, this.comboBoxProductType.Text, this.comboBoxBrand.Text, decimal.Parse(this.textBoxPrice.Text), this.checkBoxHasSerial.Checked);
                this.search();
            }
            else
            {
                MessageBox.Show("invalid value!");
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            new executables().deleteProduct(this.product_id);
            this.search();
        }

        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            this.search();
        }

        private void dataGridViewProducts_SelectionChanged(object sender, EventArgs e)
        {
            // Picking a row loads that product; its id is what Update and Delete act on.
            if (this.dataGridViewProducts.CurrentRow != null)
            {
                // The cell is parsed through its text, so int.Parse throws unless the product_id
                // column holds an integer.
                this.product_id = int.Parse(this.dataGridViewProducts.CurrentRow.Cells["product_id"].Value.ToString());
                // If the lookup returns no row, indexing Rows[0] throws.
                DataRow row = new executables().getProductInfoById(this.product_id).tableResult.Rows[0];
                this.textBoxProductName.Text = row["product_name"].ToString();
                this.comboBoxProductType.Text = row["product_type"].ToString();
                this.comboBoxBrand.Text = row["brand"].ToString();
                this.textBoxPrice.Text = row["price_selling"].ToString();
                // bool.Parse accepts only True or False text, in any case, so has_serial must
                // convert to one of those.
                this.checkBoxHasSerial.Checked = bool.Parse(row["has_serial"].ToString());
            }
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.textBoxProductName = new TextBox();
            this.comboBoxProductType = new ComboBox();
            this.comboBoxBrand = new ComboBox();
            this.textBoxPrice = new TextBox();
            this.checkBoxHasSerial = new CheckBox();
            this.buttonAdd = new Button();
            this.buttonUpdate = new Button();
            this.buttonDelete = new Button();
            this.textBoxSearch = new TextBox();
            this.dataGridViewProducts = new DataGridView();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.dataGridViewProducts).BeginInit();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.textBoxProductName);
            this.groupBox1.Controls.Add(this.comboBoxProductType);
            this.groupBox1.Controls.Add(this.comboBoxBrand);
            this.groupBox1.Controls.Add(this.textBoxPrice);
            this.groupBox1.Controls.Add(this.checkBoxHasSerial);
            this.groupBox1.Controls.Add(this.buttonAdd);
            this.groupBox1.Controls.Add(this.buttonUpdate);
            this.groupBox1.Controls.Add(this.buttonDelete);
            this.groupBox1.Controls.Add(this.textBoxSearch);
            this.groupBox1.Controls.Add(this.dataGridViewProducts);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(100, 0x18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x2ac, 0x21a);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Product";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x12, 0x1c);
            this.label1.Name = "label1";
            this.label1.Text = "Product Name";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x12, 0x36);
            this.label2.Name = "label2";
            this.label2.Text = "Product Type";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x12, 0x50);
            this.label3.Name = "label3";
            this.label3.Text = "Brand";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x12, 0x6a);
            this.label4.Name = "label4";
            this.label4.Text = "Selling Price";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(0x12, 0xb8);
            this.label5.Name = "label5";
            this.label5.Text = "Search";
            this.textBoxProductName.Location = new Point(0x5e, 0x19);
            this.textBoxProductName.Name = "textBoxProductName";
            this.textBoxProductName.Size = new Size(0xa7, 20);
            this.textBoxProductName.TabIndex = 0;
            this.comboBoxProductType.Location = new Point(0x5e, 0x33);
            this.comboBoxProductType.Name = "comboBoxProductType";
            this.comboBoxProductType.Size = new Size(0xa7, 0x15);
            this.comboBoxProductType.TabIndex = 1;
            this.comboBoxBrand.Location = new Point(0x5e, 0x4d);
            this.comboBoxBrand.Name = "comboBoxBrand";
            this.comboBoxBrand.Size = new Size(0xa7, 0x15);
            this.comboBoxBrand.TabIndex = 2;
            this.textBoxPrice.Location = new Point(0x5e, 0x67);
            this.textBoxPrice.Name = "textBoxPrice";
            this.textBoxPrice.Size = new Size(0xa7, 20);
            this.textBoxPrice.TabIndex = 3;
            this.checkBoxHasSerial.AutoSize = true;
            this.checkBoxHasSerial.Location = new Point(0x5e, 0x81);
            this.checkBoxHasSerial.Size = new Size(0x49, 0x11);
            this.checkBoxHasSerial.Name = "checkBoxHasSerial";
            this.checkBoxHasSerial.TabIndex = 4;
            this.checkBoxHasSerial.Text = "Has Serial";
            this.checkBoxHasSerial.UseVisualStyleBackColor = true;
            this.buttonAdd.Location = new Point(0x5e, 0x98);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new Size(0x4b, 0x17);
            this.buttonAdd.TabIndex = 5;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            this.buttonUpdate.Location = new Point(0xb0, 0x98);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new Size(0x4b, 0x17);
            this.buttonUpdate.TabIndex = 6;
            this.buttonUpdate.Text = "Update";
            this.buttonUpdate.UseVisualStyleBackColor = true;
            this.buttonUpdate.Click += new EventHandler(this.buttonUpdate_Click);
            this.buttonDelete.Location = new Point(0x102, 0x98);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new Size(0x4b, 0x17);
            this.buttonDelete.TabIndex = 7;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
            this.textBoxSearch.Location = new Point(0x5e, 0xb5);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new Size(0xa7, 20);
            this.textBoxSearch.TabIndex = 8;
            this.textBoxSearch.TextChanged += new EventHandler(this.textBoxSearch_TextChanged);
            this.dataGridViewProducts.AllowUserToAddRows = false;
            this.dataGridViewProducts.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewProducts.Location = new Point(0x12, 0xd2);
            this.dataGridViewProducts.MultiSelect = false;
            this.dataGridViewProducts.Name = "dataGridViewProducts";
            this.dataGridViewProducts.ReadOnly = true;
            this.dataGridViewProducts.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewProducts.Size = new Size(0x288, 0x138);
            this.dataGridViewProducts.TabIndex = 9;
            this.dataGridViewProducts.SelectionChanged += new EventHandler(this.dataGridViewProducts_SelectionChanged);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x310, 0x232);
            base.Controls.Add(this.groupBox1);
            base.Name = "Product";
            this.Text = "Product";
            base.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)this.dataGridViewProducts).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
