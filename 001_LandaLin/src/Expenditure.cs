/*
 * Records expenses. The form opens with the date box prefilled and the grid bound to the expense
 * rows from fillups. Add requires quantity and amount to pass checkDecimal. It then hands date,
 * details and both parsed numbers to addExpenditure and re-queries the whole list. If either check
 * fails, it shows a message and stores nothing.
 */
namespace LandaLin
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using static posLibrary.utility;

    public class Expenditure : BaseTemplate
    {
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox textBoxDate;
        private TextBox textBoxDetails;
        private TextBox textBoxQuantity;
        private TextBox textBoxAmount;
        private Button buttonAdd;
        private DataGridView dataGridViewExpenditure;
        private IContainer components = null;

        public Expenditure()
        {
            this.InitializeComponent();
            this.textBoxDate.Text = this.cheCker.getDateTime();
            this.dataGridViewExpenditure.DataSource = new fillups().getExpenditureDetails().tableResult;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Only the two numeric fields are validated; date and details are passed through as
            // typed.
            if (this.cheCker.checkDecimal(this.textBoxQuantity.Text) && this.cheCker.checkDecimal(this.textBoxAmount.Text))
            {
                new executables().addExpenditure(this.textBoxDate.Text, this.textBoxDetails.Text, decimal.Parse(this.textBoxQuantity.Text), decimal.Parse(this.textBoxAmount.Text));
                // The grid is rebound to a fresh query instead of having a row appended, so it
                // shows what was stored.
                this.dataGridViewExpenditure.DataSource = new fillups().getExpenditureDetails().tableResult;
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
            this.textBoxDate = new TextBox();
            this.textBoxDetails = new TextBox();
            this.textBoxQuantity = new TextBox();
            this.textBoxAmount = new TextBox();
            this.buttonAdd = new Button();
            this.dataGridViewExpenditure = new DataGridView();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.dataGridViewExpenditure).BeginInit();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.textBoxDate);
            this.groupBox1.Controls.Add(this.textBoxDetails);
            this.groupBox1.Controls.Add(this.textBoxQuantity);
            this.groupBox1.Controls.Add(this.textBoxAmount);
            this.groupBox1.Controls.Add(this.buttonAdd);
            this.groupBox1.Controls.Add(this.dataGridViewExpenditure);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(100, 0x18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x2ac, 0x21a);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Expenditure";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x12, 0x1c);
            this.label1.Name = "label1";
            this.label1.Text = "Date";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x12, 0x36);
            this.label2.Name = "label2";
            this.label2.Text = "Details";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x12, 0x50);
            this.label3.Name = "label3";
            this.label3.Text = "Quantity";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x12, 0x6a);
            this.label4.Name = "label4";
            this.label4.Text = "Amount";
            this.textBoxDate.Location = new Point(0x5e, 0x19);
            this.textBoxDate.Name = "textBoxDate";
            this.textBoxDate.Size = new Size(0xa7, 20);
            this.textBoxDate.TabIndex = 0;
            this.textBoxDetails.Location = new Point(0x5e, 0x33);
            this.textBoxDetails.Name = "textBoxDetails";
            this.textBoxDetails.Size = new Size(0x150, 20);
            this.textBoxDetails.TabIndex = 1;
            this.textBoxQuantity.Location = new Point(0x5e, 0x4d);
            this.textBoxQuantity.Name = "textBoxQuantity";
            this.textBoxQuantity.Size = new Size(0xa7, 20);
            this.textBoxQuantity.TabIndex = 2;
            this.textBoxAmount.Location = new Point(0x5e, 0x67);
            this.textBoxAmount.Name = "textBoxAmount";
            this.textBoxAmount.Size = new Size(0xa7, 20);
            this.textBoxAmount.TabIndex = 3;
            this.buttonAdd.Location = new Point(0x5e, 0x81);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new Size(0x4b, 0x17);
            this.buttonAdd.TabIndex = 4;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            this.dataGridViewExpenditure.AllowUserToAddRows = false;
            this.dataGridViewExpenditure.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewExpenditure.Location = new Point(0x12, 0xa0);
            this.dataGridViewExpenditure.Name = "dataGridViewExpenditure";
            this.dataGridViewExpenditure.ReadOnly = true;
            this.dataGridViewExpenditure.Size = new Size(0x288, 0x168);
            this.dataGridViewExpenditure.TabIndex = 5;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x310, 0x232);
            base.Controls.Add(this.groupBox1);
            base.Name = "Expenditure";
            this.Text = "Expenditure";
            base.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)this.dataGridViewExpenditure).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
