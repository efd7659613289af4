/*
 * A form for giving products to a sales agent and taking them back. At construction the agent
 * combo is bound to a list of agent names. Picking an agent, giving a serial, or taking one back
 * each ends by reloading that agent's product grid through showAgentProducts. Give records the
 * serial, agent, price and date through executables. Take Back removes the item by the imei of the
 * selected grid row.
 */
namespace LandaLin
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using static posLibrary.utility;

    public class SalesAgent : BaseTemplate
    {
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private ComboBox comboBoxAgentName;
        private TextBox textBoxSerial;
        private TextBox textBoxUnitPrice;
        private TextBox textBoxDate;
        private Button buttonGive;
        private Button buttonTakeBack;
        private DataGridView dataGridViewAgentProducts;
        private IContainer components = null;
        private fillups fillups;

        public SalesAgent()
        {
            this.fillups = new fillups();
            this.InitializeComponent();
            this.textBoxDate.Text = this.cheCker.getDateTime();
            this.comboBoxAgentName.DisplayMember = "agent_name";
            // Binding can raise SelectedIndexChanged, which loads the grid through fillups, so
            // fillups must be created before this line.
            this.comboBoxAgentName.DataSource = this.fillups.fillUpSalesAgentName().tableResult;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void showAgentProducts()
        {
            // The key is the combo's Text, which is the displayed agent_name. Each call replaces
            // the whole grid source with a new table.
            this.dataGridViewAgentProducts.DataSource = this.fillups.fillUpSalesAgentProductInfo(this.comboBoxAgentName.Text).tableResult;
        }

        private void comboBoxAgentName_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.showAgentProducts();
        }

        private void buttonGive_Click(object sender, EventArgs e)
        {
            // decimal.Parse runs only after checkDecimal accepts the text. If it does not, nothing
            // is written.
            if (this.cheCker.checkDecimal(this.textBoxUnitPrice.Text))
            {
                try
                {
                    new executables().insertToSalesAgentProduct(this.textBoxSerial.Text.Trim(), this.comboBoxAgentName.Text, decimal.Parse(this.textBoxUnitPrice.Text), this.textBoxDate.Text);
                    this.showAgentProducts();
                }
                catch (Exception exception)
                {
                    // An exception from the insert or the reload is shown as a message, and the
                    // typed values stay in the boxes.
                    MessageBox.Show(exception.Message);
                }
            }
            else
            {
                MessageBox.Show("invalid value!");
            }
        }

        private void buttonTakeBack_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewAgentProducts.CurrentRow != null)
            {
                // The row's imei cell is the key, so the table bound to the grid must have an imei
                // column.
                new executables().removeFromSalesagent(this.dataGridViewAgentProducts.CurrentRow.Cells["imei"].Value.ToString());
                this.showAgentProducts();
            }
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.comboBoxAgentName = new ComboBox();
            this.textBoxSerial = new TextBox();
            this.textBoxUnitPrice = new TextBox();
            this.textBoxDate = new TextBox();
            this.buttonGive = new Button();
            this.buttonTakeBack = new Button();
            this.dataGridViewAgentProducts = new DataGridView();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.dataGridViewAgentProducts).BeginInit();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.comboBoxAgentName);
            this.groupBox1.Controls.Add(this.textBoxSerial);
            this.groupBox1.Controls.Add(this.textBoxUnitPrice);
            this.groupBox1.Controls.Add(this.textBoxDate);
            this.groupBox1.Controls.Add(this.buttonGive);
            this.groupBox1.Controls.Add(this.buttonTakeBack);
            this.groupBox1.Controls.Add(this.dataGridViewAgentProducts);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(100, 0x18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x2ac, 0x21a);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Agent Sale";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x12, 0x1c);
            this.label1.Name = "label1";
            this.label1.Text = "Agent Name";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x12, 0x36);
            this.label2.Name = "label2";
            this.label2.Text = "Serial No:";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x12, 0x50);
            this.label3.Name = "label3";
            this.label3.Text = "Unit Price";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x12, 0x6a);
            this.label4.Name = "label4";
            this.label4.Text = "Date";
            this.comboBoxAgentName.Location = new Point(0x5e, 0x19);
            this.comboBoxAgentName.Name = "comboBoxAgentName";
            this.comboBoxAgentName.Size = new Size(0xa7, 0x15);
            this.comboBoxAgentName.TabIndex = 0;
            this.comboBoxAgentName.SelectedIndexChanged += new EventHandler(this.comboBoxAgentName_SelectedIndexChanged);
            this.textBoxSerial.Location = new Point(0x5e, 0x33);
            this.textBoxSerial.Name = "textBoxSerial";
            this.textBoxSerial.Size = new Size(0xa7, 20);
            this.textBoxSerial.TabIndex = 1;
            this.textBoxUnitPrice.Location = new Point(0x5e, 0x4d);
            this.textBoxUnitPrice.Name = "textBoxUnitPrice";
            this.textBoxUnitPrice.Size = new Size(0xa7, 20);
            this.textBoxUnitPrice.TabIndex = 2;
            this.textBoxDate.Location = new Point(0x5e, 0x67);
            this.textBoxDate.Name = "textBoxDate";
            this.textBoxDate.Size = new Size(0xa7, 20);
            this.textBoxDate.TabIndex = 3;
            this.buttonGive.Location = new Point(0x5e, 0x81);
            this.buttonGive.Name = "buttonGive";
            this.buttonGive.Size = new Size(0x4b, 0x17);
            this.buttonGive.TabIndex = 4;
            this.buttonGive.Text = "Give";
            this.buttonGive.UseVisualStyleBackColor = true;
            this.buttonGive.Click += new EventHandler(this.buttonGive_Click);
            this.buttonTakeBack.Location = new Point(0xb0, 0x81);
            this.buttonTakeBack.Name = "buttonTakeBack";
            this.buttonTakeBack.Size = new Size(0x4b, 0x17);
            this.buttonTakeBack.TabIndex = 5;
            this.buttonTakeBack.Text = "Take Back";
            this.buttonTakeBack.UseVisualStyleBackColor = true;
            this.buttonTakeBack.Click += new EventHandler(this.buttonTakeBack_Click);
            this.dataGridViewAgentProducts.AllowUserToAddRows = false;
            this.dataGridViewAgentProducts.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewAgentProducts.Location = new Point(0x12, 0xa0);
            this.dataGridViewAgentProducts.MultiSelect = false;
            this.dataGridViewAgentProducts.Name = "dataGridViewAgentProducts";
            this.dataGridViewAgentProducts.ReadOnly = true;
            this.dataGridViewAgentProducts.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewAgentProducts.Size = new Size(0x288, 0x168);
            this.dataGridViewAgentProducts.TabIndex = 6;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x310, 0x232);
            base.Controls.Add(this.groupBox1);
            base.Name = "SalesAgent";
            this.Text = "Agent Sale";
            base.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)this.dataGridViewAgentProducts).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
