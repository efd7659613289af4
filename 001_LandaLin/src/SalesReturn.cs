/*
 * A form for taking a sold item back by serial number. findSold looks up the trimmed serial among
 * sold items and fills the read-only product and brand boxes from the first matching row. Find
 * only shows that result. Return runs the same lookup first and records the return, with the date
 * text, only when the lookup succeeds.
 */
namespace LandaLin
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using static posLibrary.utility;

    public class SalesReturn : BaseTemplate
    {
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox textBoxSerial;
        private Button buttonFind;
        private TextBox textBoxProductName;
        private TextBox textBoxBrand;
        private TextBox textBoxDate;
        private Button buttonReturn;
        private IContainer components = null;

        public SalesReturn()
        {
            this.InitializeComponent();
            // The date box starts with cheCker.getDateTime() and stays editable, and its text is
            // what a return records.
            this.textBoxDate.Text = this.cheCker.getDateTime();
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
        /// Shows the product of a sold serial; false, with a message, when the serial is not sold.
        /// </summary>
        private bool findSold()
        {
            DataTable table = new executables().getProductInfoByIMEISold(this.textBoxSerial.Text.Trim()).tableResult;
            // No rows means the serial is not sold. The boxes are cleared so that details from an
            // earlier lookup do not stay on screen.
            if (table.Rows.Count == 0)
            {
                this.textBoxProductName.Text = "";
                this.textBoxBrand.Text = "";
                MessageBox.Show("Serial " + this.textBoxSerial.Text.Trim() + " is not sold");
                return false;
            }
            this.textBoxProductName.Text = table.Rows[0]["product_name"].ToString();
            this.textBoxBrand.Text = table.Rows[0]["brand"].ToString();
            return true;
        }

        private void buttonFind_Click(object sender, EventArgs e)
        {
            this.findSold();
        }

        private void buttonReturn_Click(object sender, EventArgs e)
        {
            // Looking the serial up again here means no return is recorded for a serial that was
            // typed or changed after the last Find.
            if (this.findSold())
            {
                new executables().SalesreturnByIMEI(this.textBoxSerial.Text.Trim(), this.textBoxDate.Text);
                MessageBox.Show("Returned");
            }
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.textBoxSerial = new TextBox();
            this.buttonFind = new Button();
            this.textBoxProductName = new TextBox();
            this.textBoxBrand = new TextBox();
            this.textBoxDate = new TextBox();
            this.buttonReturn = new Button();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.textBoxSerial);
            this.groupBox1.Controls.Add(this.buttonFind);
            this.groupBox1.Controls.Add(this.textBoxProductName);
            this.groupBox1.Controls.Add(this.textBoxBrand);
            this.groupBox1.Controls.Add(this.textBoxDate);
            this.groupBox1.Controls.Add(this.buttonReturn);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(100, 0x18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x2ac, 0x21a);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sales Return";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x12, 0x1c);
            this.label1.Name = "label1";
            this.label1.Text = "Serial No:";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x12, 0x36);
            this.label2.Name = "label2";
            this.label2.Text = "Product Name";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x12, 0x50);
            this.label3.Name = "label3";
            this.label3.Text = "Brand";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x12, 0x6a);
            this.label4.Name = "label4";
            this.label4.Text = "Date";
            this.textBoxSerial.Location = new Point(0x5e, 0x19);
            this.textBoxSerial.Name = "textBoxSerial";
            this.textBoxSerial.Size = new Size(0xa7, 20);
            this.textBoxSerial.TabIndex = 0;
            this.buttonFind.Location = new Point(0x10e, 0x18);
            this.buttonFind.Name = "buttonFind";
            this.buttonFind.Size = new Size(0x4b, 0x17);
            this.buttonFind.TabIndex = 1;
            this.buttonFind.Text = "Find";
            this.buttonFind.UseVisualStyleBackColor = true;
            this.buttonFind.Click += new EventHandler(this.buttonFind_Click);
            this.textBoxProductName.Location = new Point(0x5e, 0x33);
            this.textBoxProductName.Name = "textBoxProductName";
            this.textBoxProductName.ReadOnly = true;
            this.textBoxProductName.Size = new Size(0xa7, 20);
            this.textBoxProductName.TabIndex = 2;
            this.textBoxBrand.Location = new Point(0x5e, 0x4d);
            this.textBoxBrand.Name = "textBoxBrand";
            this.textBoxBrand.ReadOnly = true;
            this.textBoxBrand.Size = new Size(0xa7, 20);
            this.textBoxBrand.TabIndex = 3;
            this.textBoxDate.Location = new Point(0x5e, 0x67);
            this.textBoxDate.Name = "textBoxDate";
            this.textBoxDate.Size = new Size(0xa7, 20);
            this.textBoxDate.TabIndex = 4;
            this.buttonReturn.Location = new Point(0x5e, 0x81);
            this.buttonReturn.Name = "buttonReturn";
            this.buttonReturn.Size = new Size(0x4b, 0x17);
            this.buttonReturn.TabIndex = 5;
            this.buttonReturn.Text = "Return";
            this.buttonReturn.UseVisualStyleBackColor = true;
            this.buttonReturn.Click += new EventHandler(this.buttonReturn_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x310, 0x232);
            base.Controls.Add(this.groupBox1);
            base.Name = "SalesReturn";
            this.Text = "Sales Return";
            base.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
