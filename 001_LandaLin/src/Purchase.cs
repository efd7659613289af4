/*
 * Builds a purchase in memory and saves it in one call. Choosing a product type reloads the brands
 * from fillups, and choosing a brand reloads the models. Add appends a line to productTable and
 * any serials to IMEIdt, then recomputes the total over all lines. Save passes the header fields
 * and both tables to MakePurcHase, and clears the pending lines only when that call returns.
 */
namespace LandaLin
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using static posLibrary.utility;

    public class Purchase : BaseTemplate
    {
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private ComboBox comboBoxVendor;
        private TextBox textBoxChallanNo;
        private TextBox textBoxDate;
        private ComboBox comboBoxProductType;
        private ComboBox comboBoxBrand;
        private ComboBox comboBoxModel;
        private TextBox textBoxUnitPrice;
        private TextBox textBoxQuantity;
        private TextBox textBoxSerials;
        private Button buttonAdd;
        private DataGridView dataGridViewProducts;
        private DataGridView dataGridViewSerials;
        private TextBox textBoxTotal;
        private TextBox textBoxPaid;
        private Button buttonSave;
        private IContainer components = null;
        private fillups fillups;
        private DataTable productTable = new DataTable();
        /// <summary>
        /// Holds the pending serials, one row per serial, linked to its line only by product_id.
        /// </summary>
        private DataTable IMEIdt = new DataTable();

        public Purchase()
        {
            // Must exist before the combo boxes are bound below, because binding fires the
            // SelectedIndexChanged handlers that call it.
            this.fillups = new fillups();
            this.InitializeComponent();
            this.productTable.Columns.Add("product_id");
            this.productTable.Columns.Add("product_name");
            // qty and unit_price are typed decimal because the total loop unboxes them with
            // (decimal) casts, which fail for any other stored type.
            this.productTable.Columns.Add("qty", typeof(decimal));
            this.productTable.Columns.Add("unit_price", typeof(decimal));
            this.IMEIdt.Columns.Add("product_id");
            this.IMEIdt.Columns.Add("IMEI");
            this.dataGridViewProducts.DataSource = this.productTable;
            this.dataGridViewSerials.DataSource = this.IMEIdt;
            this.textBoxDate.Text = this.cheCker.getDateTime();
            this.comboBoxVendor.DisplayMember = "vendor_name";
            this.comboBoxVendor.DataSource = this.fillups.fillupVendor().tableResult;
            this.comboBoxProductType.DisplayMember = "product_type";
            // Binding the type list selects its first item, which fires the type handler and
            // cascades through brand and model.
            this.comboBoxProductType.DataSource = this.fillups.fillUpProductType().tableResult;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void comboBoxProductType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.comboBoxBrand.DisplayMember = "brand";
            this.comboBoxBrand.DataSource = this.fillups.fillUpBrandByType(this.comboBoxProductType.Text).tableResult;
        }

        private void comboBoxBrand_SelectedIndexChanged(object sender, EventArgs e)
        {
            // DisplayMember and ValueMember are set before DataSource, so the handler fired by
            // binding already reads SelectedValue as product_id rather than the row object.
            this.comboBoxModel.DisplayMember = "product_name";
            this.comboBoxModel.ValueMember = "product_id";
            this.comboBoxModel.DataSource = this.fillups.fillUpproductModelNo(this.comboBoxBrand.Text, this.comboBoxProductType.Text).tableResult;
        }

        private void comboBoxModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A model with serials takes its serials, and their count is the quantity.
            bool hasSerial = this.comboBoxModel.SelectedValue != null && new executables().getProductHasSerial(Convert.ToInt32(this.comboBoxModel.SelectedValue));
            // With no model selected, hasSerial is false and quantity entry is enabled.
            this.textBoxSerials.Enabled = hasSerial;
            this.textBoxQuantity.Enabled = !hasSerial;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // In serial mode the quantity check is skipped, since the count comes from the serial
            // entries.
            if (this.comboBoxModel.SelectedValue != null && this.cheCker.checkDecimal(this.textBoxUnitPrice.Text) && (this.textBoxSerials.Enabled || this.cheCker.checkDecimal(this.textBoxQuantity.Text)))
            {
                string product_id = this.comboBoxModel.SelectedValue.ToString();
                decimal quantity = 0;
                if (this.textBoxSerials.Enabled)
                {
                    // Entries may be split by commas or line breaks, and each piece is trimmed
                    // with blanks dropped. For example, "A1, B2" on one line and "C3" on the next
                    // give three rows and qty 3. Repeated serials are each added, and an empty box
                    // still adds the line with qty 0.
                    foreach (string serial in this.textBoxSerials.Text.Split(',', '\r', '\n'))
                    {
                        if (serial.Trim().Length > 0)
                        {
                            this.IMEIdt.Rows.Add(product_id, serial.Trim());
                            quantity++;
                        }
                    }
                }
                else
                {
                    quantity = decimal.Parse(this.textBoxQuantity.Text);
                }
                this.productTable.Rows.Add(product_id, this.comboBoxModel.Text, quantity, decimal.Parse(this.textBoxUnitPrice.Text));
                decimal total = 0;
                // The total covers every pending line, so lines of 2 × 150 and 3 × 10 give 330.
                foreach (DataRow row in this.productTable.Rows)
                {
                    total += (decimal)row["qty"] * (decimal)row["unit_price"];
                }
                this.textBoxTotal.Text = total.ToString();
                // Only the serial box is cleared; price and quantity stay for the next line.
                this.textBoxSerials.Text = "";
            }
            else
            {
                MessageBox.Show("invalid value!");
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (this.cheCker.checkDecimal(this.textBoxPaid.Text) && this.cheCker.checkDecimal(this.textBoxTotal.Text))
            {
                try
                {
                    int purchased_id = new executables().MakePurcHase(this.comboBoxVendor.Text, this.textBoxChallanNo.Text, decimal.Parse(this.textBoxTotal.Text), this.textBoxDate.Text, decimal.Parse(this.textBoxPaid.Text), this.productTable, this.IMEIdt);
                    // Clearing runs only after MakePurcHase returns, and the bound grids empty
                    // along with their tables. On an exception the lines stay so the save can be
                    // retried.
                    this.productTable.Clear();
                    this.IMEIdt.Clear();
                    this.textBoxTotal.Text = "";
                    MessageBox.Show("Purchase saved, id " + purchased_id);
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message);
                }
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
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.comboBoxVendor = new ComboBox();
            this.textBoxChallanNo = new TextBox();
            this.textBoxDate = new TextBox();
            this.comboBoxProductType = new ComboBox();
            this.comboBoxBrand = new ComboBox();
            this.comboBoxModel = new ComboBox();
            this.textBoxUnitPrice = new TextBox();
            this.textBoxQuantity = new TextBox();
            this.textBoxSerials = new TextBox();
            this.buttonAdd = new Button();
            this.dataGridViewProducts = new DataGridView();
            this.dataGridViewSerials = new DataGridView();
            this.textBoxTotal = new TextBox();
            this.textBoxPaid = new TextBox();
            this.buttonSave = new Button();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.dataGridViewProducts).BeginInit();
            ((ISupportInitialize)this.dataGridViewSerials).BeginInit();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.comboBoxVendor);
            this.groupBox1.Controls.Add(this.textBoxChallanNo);
            this.groupBox1.Controls.Add(this.textBoxDate);
            this.groupBox1.Controls.Add(this.comboBoxProductType);
            this.groupBox1.Controls.Add(this.comboBoxBrand);
            this.groupBox1.Controls.Add(this.comboBoxModel);
            this.groupBox1.Controls.Add(this.textBoxUnitPrice);
            this.groupBox1.Controls.Add(this.textBoxQuantity);
            this.groupBox1.Controls.Add(this.textBoxSerials);
            this.groupBox1.Controls.Add(this.buttonAdd);
            this.groupBox1.Controls.Add(this.dataGridViewProducts);
            this.groupBox1.Controls.Add(this.dataGridViewSerials);
            this.groupBox1.Controls.Add(this.textBoxTotal);
            this.groupBox1.Controls.Add(this.textBoxPaid);
            this.groupBox1.Controls.Add(this.buttonSave);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(100, 0x18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x2ac, 0x21a);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Purchase";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x12, 0x1c);
            this.label1.Name = "label1";
            this.label1.Text = "Vendor";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x12, 0x36);
            this.label2.Name = "label2";
            this.label2.Text = "Challan No";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x12, 0x50);
            this.label3.Name = "label3";
            this.label3.Text = "Date";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x12, 0x6a);
            this.label4.Name = "label4";
            this.label4.Text = "Product Type";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(0x12, 0x84);
            this.label5.Name = "label5";
            this.label5.Text = "Brand";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0x12, 0x9e);
            this.label6.Name = "label6";
            this.label6.Text = "Model";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(0x116, 0x1c);
            this.label7.Name = "label7";
            this.label7.Text = "Unit Price";
            this.label8.AutoSize = true;
            this.label8.Location = new Point(0x116, 0x36);
            this.label8.Name = "label8";
            this.label8.Text = "Quantity";
            this.label9.AutoSize = true;
            this.label9.Location = new Point(0x116, 0x50);
            this.label9.Name = "label9";
            this.label9.Text = "Serial No:";
            this.label10.AutoSize = true;
            this.label10.Location = new Point(0x116, 0x9e);
            this.label10.Name = "label10";
            this.label10.Text = "Total";
            this.label11.AutoSize = true;
            this.label11.Location = new Point(0x1f6, 0x9e);
            this.label11.Name = "label11";
            this.label11.Text = "Paid";
            this.comboBoxVendor.Location = new Point(0x5e, 0x19);
            this.comboBoxVendor.Name = "comboBoxVendor";
            this.comboBoxVendor.Size = new Size(0xa7, 0x15);
            this.comboBoxVendor.TabIndex = 0;
            this.textBoxChallanNo.Location = new Point(0x5e, 0x33);
            this.textBoxChallanNo.Name = "textBoxChallanNo";
            this.textBoxChallanNo.Size = new Size(0xa7, 20);
            this.textBoxChallanNo.TabIndex = 1;
            this.textBoxDate.Location = new Point(0x5e, 0x4d);
            this.textBoxDate.Name = "textBoxDate";
            this.textBoxDate.Size = new Size(0xa7, 20);
            this.textBoxDate.TabIndex = 2;
            this.comboBoxProductType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxProductType.Location = new Point(0x5e, 0x67);
            this.comboBoxProductType.Name = "comboBoxProductType";
            this.comboBoxProductType.Size = new Size(0xa7, 0x15);
            this.comboBoxProductType.TabIndex = 3;
            this.comboBoxProductType.SelectedIndexChanged += new EventHandler(this.comboBoxProductType_SelectedIndexChanged);
            this.comboBoxBrand.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxBrand.Location = new Point(0x5e, 0x81);
            this.comboBoxBrand.Name = "comboBoxBrand";
            this.comboBoxBrand.Size = new Size(0xa7, 0x15);
            this.comboBoxBrand.TabIndex = 4;
            this.comboBoxBrand.SelectedIndexChanged += new EventHandler(this.comboBoxBrand_SelectedIndexChanged);
            this.comboBoxModel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxModel.Location = new Point(0x5e, 0x9b);
            this.comboBoxModel.Name = "comboBoxModel";
            this.comboBoxModel.Size = new Size(0xa7, 0x15);
            this.comboBoxModel.TabIndex = 5;
            this.comboBoxModel.SelectedIndexChanged += new EventHandler(this.comboBoxModel_SelectedIndexChanged);
            this.textBoxUnitPrice.Location = new Point(0x15a, 0x19);
            this.textBoxUnitPrice.Name = "textBoxUnitPrice";
            this.textBoxUnitPrice.Size = new Size(0x80, 20);
            this.textBoxUnitPrice.TabIndex = 6;
            this.textBoxQuantity.Location = new Point(0x15a, 0x33);
            this.textBoxQuantity.Name = "textBoxQuantity";
            this.textBoxQuantity.Size = new Size(0x80, 20);
            this.textBoxQuantity.TabIndex = 7;
            this.textBoxSerials.Location = new Point(0x15a, 0x4d);
            this.textBoxSerials.Multiline = true;
            this.textBoxSerials.Name = "textBoxSerials";
            this.textBoxSerials.ScrollBars = ScrollBars.Vertical;
            this.textBoxSerials.Size = new Size(0xea, 0x2e);
            this.textBoxSerials.TabIndex = 8;
            this.buttonAdd.Location = new Point(0x15a, 0x7f);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new Size(0x4b, 0x17);
            this.buttonAdd.TabIndex = 9;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            this.textBoxTotal.Location = new Point(0x15a, 0x9b);
            this.textBoxTotal.Name = "textBoxTotal";
            this.textBoxTotal.ReadOnly = true;
            this.textBoxTotal.Size = new Size(0x80, 20);
            this.textBoxTotal.TabIndex = 10;
            this.textBoxPaid.Location = new Point(0x21a, 0x9b);
            this.textBoxPaid.Name = "textBoxPaid";
            this.textBoxPaid.Size = new Size(0x60, 20);
            this.textBoxPaid.TabIndex = 11;
            this.buttonSave.Location = new Point(0x21a, 0x7f);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(0x4b, 0x17);
            this.buttonSave.TabIndex = 12;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            this.dataGridViewProducts.AllowUserToAddRows = false;
            this.dataGridViewProducts.AllowUserToDeleteRows = false;
            this.dataGridViewProducts.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.dataGridViewProducts.Location = new Point(0x12, 0xba);
            this.dataGridViewProducts.Name = "dataGridViewProducts";
            this.dataGridViewProducts.ReadOnly = true;
            this.dataGridViewProducts.Size = new Size(0x1a4, 0x150);
            this.dataGridViewProducts.TabIndex = 13;
            this.dataGridViewSerials.AllowUserToAddRows = false;
            this.dataGridViewSerials.AllowUserToDeleteRows = false;
            this.dataGridViewSerials.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewSerials.Location = new Point(0x1bc, 0xba);
            this.dataGridViewSerials.Name = "dataGridViewSerials";
            this.dataGridViewSerials.ReadOnly = true;
            this.dataGridViewSerials.Size = new Size(0xde, 0x150);
            this.dataGridViewSerials.TabIndex = 14;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x310, 0x232);
            base.Controls.Add(this.groupBox1);
            base.Name = "Purchase";
            this.Text = "Purchase";
            base.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)this.dataGridViewProducts).EndInit();
            ((ISupportInitialize)this.dataGridViewSerials).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
