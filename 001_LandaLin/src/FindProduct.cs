/*
 * Looks up records by a search text. The Search button passes the box's text to wildSearchImei and
 * binds the returned table to a read-only grid. Nothing is loaded when the form opens, so the grid
 * stays empty until the first search.
 */
namespace LandaLin
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using static posLibrary.utility;

    public class FindProduct : BaseTemplate
    {
        private GroupBox groupBox1;
        private Label label1;
        private TextBox textBoxSearch;
        private Button buttonSearch;
        private DataGridView dataGridViewHistory;
        private IContainer components = null;

        public FindProduct()
        {
            this.InitializeComponent();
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
        /// Each search replaces the grid's previous result.
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // The text matches a serial or a customer name.
            this.dataGridViewHistory.DataSource = new executables().wildSearchImei(this.textBoxSearch.Text).tableResult;
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.textBoxSearch = new TextBox();
            this.buttonSearch = new Button();
            this.dataGridViewHistory = new DataGridView();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.dataGridViewHistory).BeginInit();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBoxSearch);
            this.groupBox1.Controls.Add(this.buttonSearch);
            this.groupBox1.Controls.Add(this.dataGridViewHistory);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(100, 0x18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x2ac, 0x21a);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Find Serial";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x12, 0x1c);
            this.label1.Name = "label1";
            this.label1.Text = "Serial or Customer";
            this.textBoxSearch.Location = new Point(0x78, 0x19);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new Size(0xd9, 20);
            this.textBoxSearch.TabIndex = 0;
            this.buttonSearch.Location = new Point(0x157, 0x18);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new Size(0x4b, 0x17);
            this.buttonSearch.TabIndex = 1;
            this.buttonSearch.Text = "Search";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new EventHandler(this.buttonSearch_Click);
            this.dataGridViewHistory.AllowUserToAddRows = false;
            this.dataGridViewHistory.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewHistory.Location = new Point(0x12, 0x38);
            this.dataGridViewHistory.Name = "dataGridViewHistory";
            this.dataGridViewHistory.ReadOnly = true;
            this.dataGridViewHistory.Size = new Size(0x288, 0x1d0);
            this.dataGridViewHistory.TabIndex = 2;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x310, 0x232);
            base.Controls.Add(this.groupBox1);
            base.Name = "FindProduct";
            this.Text = "Find";
            base.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)this.dataGridViewHistory).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
