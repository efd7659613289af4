/*
 * A form for adding, editing and deleting vendors, with a grid listing them. Selecting a grid row
 * stores its vendor_id and loads that vendor's details into the boxes. Update and Delete then act
 * on that stored id. After Add the grid shows all vendors. After Update, Delete or any change to
 * the search box, it shows the results of a name search.
 */
namespace LandaLin
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using static posLibrary.utility;

    public class Vendor : BaseTemplate
    {
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox textBoxVendorName;
        private TextBox textBoxAddress;
        private TextBox textBoxContactNo;
        private Button buttonAdd;
        private Button buttonUpdate;
        private Button buttonDelete;
        private TextBox textBoxSearch;
        private DataGridView dataGridViewVendors;
        private IContainer components = null;
        /// <summary>
        /// Holds the id of the vendor selected last. It is 0 until SelectionChanged finds a current
        /// row, and Update and Delete use whatever value it holds.
        /// </summary>
        private int vendor_id;

        public Vendor()
        {
            this.InitializeComponent();
            this.dataGridViewVendors.DataSource = new fillups().getVendorDetails().tableResult;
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
            // Takes the search box text as it is, so after Update or Delete the grid shows only
            // the vendors matching that text.
            this.dataGridViewVendors.DataSource = new executables().searchVendorIdByName(this.textBoxSearch.Text).tableResult;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            new executables().addVendor(this.textBoxVendorName.Text, this.textBoxAddress.Text, this.textBoxContactNo.Text);
            // Reloads the full list rather than searching, so the search filter is ignored after
            // an add.
            this.dataGridViewVendors.DataSource = new fillups().getVendorDetails().tableResult;
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            new executables().updateVendor(this.textBoxVendorName.Text, this.textBoxAddress.Text, this.textBoxContactNo.Text, this.vendor_id);
            this.search();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            new executables().deleteVendor(this.vendor_id);
            this.search();
        }

        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            this.search();
        }

        private void dataGridViewVendors_SelectionChanged(object sender, EventArgs e)
        {
            // Picking a row loads that vendor; its id is what Update and Delete act on.
            if (this.dataGridViewVendors.CurrentRow != null)
            {
                this.vendor_id = int.Parse(this.dataGridViewVendors.CurrentRow.Cells["vendor_id"].Value.ToString());
                // The boxes are filled from a fresh lookup by id, using its first row, and not
                // from the grid's own cells.
                DataRow row = new executables().searchVendorInfoById(this.vendor_id).tableResult.Rows[0];
                this.textBoxVendorName.Text = row["vendor_name"].ToString();
                this.textBoxAddress.Text = row["vendor_address"].ToString();
                this.textBoxContactNo.Text = row["contact_no"].ToString();
            }
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.textBoxVendorName = new TextBox();
            this.textBoxAddress = new TextBox();
            this.textBoxContactNo = new TextBox();
            this.buttonAdd = new Button();
            this.buttonUpdate = new Button();
            this.buttonDelete = new Button();
            this.textBoxSearch = new TextBox();
            this.dataGridViewVendors = new DataGridView();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.dataGridViewVendors).BeginInit();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.textBoxVendorName);
            this.groupBox1.Controls.Add(this.textBoxAddress);
            this.groupBox1.Controls.Add(this.textBoxContactNo);
            this.groupBox1.Controls.Add(this.buttonAdd);
            this.groupBox1.Controls.Add(this.buttonUpdate);
            this.groupBox1.Controls.Add(this.buttonDelete);
            this.groupBox1.Controls.Add(this.textBoxSearch);
            this.groupBox1.Controls.Add(this.dataGridViewVendors);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(100, 0x18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x2ac, 0x21a);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Vendor";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x12, 0x1c);
            this.label1.Name = "label1";
            this.label1.Text = "Vendor Name";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x12, 0x36);
            this.label2.Name = "label2";
            this.label2.Text = "Address";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x12, 0x6a);
            this.label3.Name = "label3";
            this.label3.Text = "Contact No";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x12, 0x9e);
            this.label4.Name = "label4";
            this.label4.Text = "Search";
            this.textBoxVendorName.Location = new Point(0x5e, 0x19);
            this.textBoxVendorName.Name = "textBoxVendorName";
            this.textBoxVendorName.Size = new Size(0xa7, 20);
            this.textBoxVendorName.TabIndex = 0;
            this.textBoxAddress.Location = new Point(0x5e, 0x33);
            this.textBoxAddress.Multiline = true;
            this.textBoxAddress.Name = "textBoxAddress";
            this.textBoxAddress.Size = new Size(0xa7, 0x2e);
            this.textBoxAddress.TabIndex = 1;
            this.textBoxContactNo.Location = new Point(0x5e, 0x67);
            this.textBoxContactNo.Name = "textBoxContactNo";
            this.textBoxContactNo.Size = new Size(0xa7, 20);
            this.textBoxContactNo.TabIndex = 2;
            this.buttonAdd.Location = new Point(0x5e, 0x7f);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new Size(0x4b, 0x17);
            this.buttonAdd.TabIndex = 3;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            this.buttonUpdate.Location = new Point(0xb0, 0x7f);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new Size(0x4b, 0x17);
            this.buttonUpdate.TabIndex = 4;
            this.buttonUpdate.Text = "Update";
            this.buttonUpdate.UseVisualStyleBackColor = true;
            this.buttonUpdate.Click += new EventHandler(this.buttonUpdate_Click);
            this.buttonDelete.Location = new Point(0x102, 0x7f);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new Size(0x4b, 0x17);
            this.buttonDelete.TabIndex = 5;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
            this.textBoxSearch.Location = new Point(0x5e, 0x9b);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new Size(0xa7, 20);
            this.textBoxSearch.TabIndex = 6;
            this.textBoxSearch.TextChanged += new EventHandler(this.textBoxSearch_TextChanged);
            this.dataGridViewVendors.AllowUserToAddRows = false;
            this.dataGridViewVendors.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewVendors.Location = new Point(0x12, 0xb8);
            this.dataGridViewVendors.MultiSelect = false;
            this.dataGridViewVendors.Name = "dataGridViewVendors";
            this.dataGridViewVendors.ReadOnly = true;
            this.dataGridViewVendors.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewVendors.Size = new Size(0x288, 0x152);
            this.dataGridViewVendors.TabIndex = 7;
            this.dataGridViewVendors.SelectionChanged += new EventHandler(this.dataGridViewVendors_SelectionChanged);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x310, 0x232);
            base.Controls.Add(this.groupBox1);
            base.Name = "Vendor";
            this.Text = "Vendor";
            base.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)this.dataGridViewVendors).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
