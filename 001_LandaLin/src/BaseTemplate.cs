/*
 * Main window of the program: a left-hand panel of buttons and a top menu strip, each opening a
 * new, non-modal instance of another form, so repeated clicks open several copies. The Back Up and
 * Restore menu items only show a file dialog; the dialog's FileOk handler does the copy. Back Up
 * copies the whole database file to the file the user picks. Restore overwrites that database file
 * with the bytes of a chosen file. Both report success or the caught exception's message in a
 * message box.
 */
namespace LandaLin
{
    using posLibrary;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class BaseTemplate : Form
    {
        private Button Account_base_btn;
        private Button Bank_base_btn;
        private Button Expenditure_base_btn;
        private Button Product_base_btn;
        private Button Purchase_base_btn;
        private Button Sales_base_btn;
        private Button Stock_base_btn;
        private Button Vendor_base_btn;
        private ToolStripMenuItem agentSellToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private IContainer components = null;
        private ToolStripMenuItem backupToolStripMenuItem;
        private Panel panel1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem findToolStripMenuItem;
        private ToolStripMenuItem reportsToolStripMenuItem;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private ToolStripMenuItem restoreToolStripMenuItem;
        private ToolStripMenuItem salesReturnToolStripMenuItem;
        /// <summary>
        /// Protected, so forms deriving from this one share this same instance.
        /// </summary>
        protected cheCker cheCker = new cheCker();
        public BaseTemplate()
        {
            this.InitializeComponent();
        }

        private void Account_base_btn_Click(object sender, EventArgs e)
        {
            new Accounts().Show();
        }

        private void agentSellToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new SalesAgent().Show();
        }

        private void backupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.saveFileDialog1.ShowDialog();
        }

        private void BaseTemplate_Load(object sender, EventArgs e)
        {
        }

        private void Expenditure_base_btn_Click(object sender, EventArgs e)
        {
            new Expenditure().Show();
        }

        private void findToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FindProduct().Show();
        }

        /// <summary>
        /// Runs only after the user confirms a file in the Restore dialog.
        /// </summary>
        private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // EndsWith is case-sensitive here, so a name ending in ".SDF" takes the else
                // branch and reports "Error wrong file type".
                if (this.openFileDialog1.FileName.EndsWith(".sdf"))
                {
                    using (System.IO.FileStream stream = (FileStream)this.openFileDialog1.OpenFile())
                    {
                        // The whole file is read into memory, and its length is cast to int for
                        // the read and the write.
                        byte[] array = new byte[stream.Length];
                        stream.Read(array, 0, (int)stream.Length);
                        // Dropping "bin\Debug" points a debug run at the project folder: with a
                        // startup path of "C:\Shop\bin\Debug" the target becomes "C:\Shop\" plus
                        // "\DB\POSSolution.sdf". Outside bin\Debug the startup path stays as it
                        // is. FileMode.Create truncates any existing database before the write.
                        using (System.IO.FileStream stream2 = new System.IO.FileStream(Application.StartupPath.Replace(@"bin\Debug", "") + @"\DB\POSSolution.sdf", System.IO.FileMode.Create))
                        {
                            stream2.Write(array, 0, (int)stream.Length);
                        }
                    }
                    MessageBox.Show("file Restored");
                }
                else
                {
                    throw new Exception("wrong file type");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error " + ex.Message);
            }
        }

        private void Purchase_base_btn_Click(object sender, EventArgs e)
        {
            new Purchase().Show();
        }

        private void Product_base_btn_Click(object sender, EventArgs e)
        {
            new Product().Show();
        }

        private void restoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.ShowDialog();
        }

        private void salesReturnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new SalesReturn().Show();
        }

        /// <summary>
        /// Runs only after the user confirms a target in the Back Up dialog.
        /// </summary>
        private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            try
            {
                // FileMode.Open throws if the database is absent, and the catch below reports it.
                using (System.IO.FileStream stream = new System.IO.FileStream(Application.StartupPath.Replace(@"bin\Debug", "") + @"\DB\POSSolution.sdf", System.IO.FileMode.Open))
                {
                    byte[] array = new byte[stream.Length];
                    stream.Read(array, 0, (int)stream.Length);
                    // The dialog's OpenFile creates or overwrites the chosen backup file.
                    using (System.IO.FileStream stream2 = (System.IO.FileStream)this.saveFileDialog1.OpenFile())
                    {
                        stream2.Write(array, 0, (int)stream.Length);
                    }
                }
                MessageBox.Show("backup file saved");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error " + ex.Message);
            }
        }

        private void Sales_base_btn_Click(object sender, EventArgs e)
        {
            new sales().Show();
        }

        private void Bank_base_btn_Click(object sender, EventArgs e)
        {
            new Bank().Show();
        }

        private void Retailer_base_btn_Click(object sender, EventArgs e)
        {
            new SalesAgent().Show();
        }

        private void Stock_base_btn_Click(object sender, EventArgs e)
        {
            new stock().Show();
        }

        private void Vendor_base_btn_Click(object sender, EventArgs e)
        {
            new Vendor().Show();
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
        /// Top-docked controls stack in reverse of the order they are added, so the panel shows
        /// Purchase at the top and Bank at the bottom. Adding the panel before the menu strip keeps
        /// the strip above the panel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseTemplate));
            this.panel1 = new System.Windows.Forms.Panel();
            this.Bank_base_btn = new System.Windows.Forms.Button();
            this.Expenditure_base_btn = new System.Windows.Forms.Button();
            this.Stock_base_btn = new System.Windows.Forms.Button();
            this.Account_base_btn = new System.Windows.Forms.Button();
            this.Sales_base_btn = new System.Windows.Forms.Button();
            this.Product_base_btn = new System.Windows.Forms.Button();
            this.Vendor_base_btn = new System.Windows.Forms.Button();
            this.Purchase_base_btn = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.findToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.agentSellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salesReturnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panel1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            base.SuspendLayout();
            this.panel1.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.Bank_base_btn);
            this.panel1.Controls.Add(this.Expenditure_base_btn);
            this.panel1.Controls.Add(this.Stock_base_btn);
            this.panel1.Controls.Add(this.Account_base_btn);
            this.panel1.Controls.Add(this.Sales_base_btn);
            this.panel1.Controls.Add(this.Product_base_btn);
            this.panel1.Controls.Add(this.Vendor_base_btn);
            this.panel1.Controls.Add(this.Purchase_base_btn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0x18);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(100, 0x21a);
            this.panel1.TabIndex = 0;
            this.Bank_base_btn.Dock = System.Windows.Forms.DockStyle.Top;
            this.Bank_base_btn.Location = new System.Drawing.Point(0, 0x1ce);
            this.Bank_base_btn.Name = "Bank_base_btn";
            this.Bank_base_btn.Size = new System.Drawing.Size(0x60, 0x42);
            this.Bank_base_btn.TabIndex = 12;
            this.Bank_base_btn.Text = "Bank";
            this.Bank_base_btn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Bank_base_btn.UseVisualStyleBackColor = true;
            this.Bank_base_btn.Click += new EventHandler(this.Bank_base_btn_Click);
            this.Expenditure_base_btn.Dock = System.Windows.Forms.DockStyle.Top;
            this.Expenditure_base_btn.Image = (Image)resources.GetObject("Expenditure_base_btn.Image");
            this.Expenditure_base_btn.Location = new System.Drawing.Point(0, 0x1c8);
            this.Expenditure_base_btn.Name = "Expenditure_base_btn";
            this.Expenditure_base_btn.Size = new System.Drawing.Size(0x60, 0x42);
            this.Expenditure_base_btn.TabIndex = 11;
            this.Expenditure_base_btn.Text = "Expenditure";
            this.Expenditure_base_btn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Expenditure_base_btn.TextImageRelation = TextImageRelation.TextAboveImage;
            this.Expenditure_base_btn.UseVisualStyleBackColor = true;
            this.Expenditure_base_btn.Click += new EventHandler(this.Expenditure_base_btn_Click);
            this.Stock_base_btn.Dock = System.Windows.Forms.DockStyle.Top;
            this.Stock_base_btn.Image = (Image)resources.GetObject("Stock_base_btn.Image");
            this.Stock_base_btn.Location = new System.Drawing.Point(0, 380);
            this.Stock_base_btn.Name = "Stock_base_btn";
            this.Stock_base_btn.Size = new System.Drawing.Size(0x60, 0x42);
            this.Stock_base_btn.TabIndex = 10;
            this.Stock_base_btn.Text = "Stock";
            this.Stock_base_btn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Stock_base_btn.TextImageRelation = TextImageRelation.TextAboveImage;
            this.Stock_base_btn.UseVisualStyleBackColor = true;
            this.Stock_base_btn.Click += new EventHandler(this.Stock_base_btn_Click);
            this.Account_base_btn.Dock = System.Windows.Forms.DockStyle.Top;
            this.Account_base_btn.Image = (Image)resources.GetObject("Account_base_btn.Image");
            this.Account_base_btn.Location = new System.Drawing.Point(0, 304);
            this.Account_base_btn.Name = "Account_base_btn";
            this.Account_base_btn.Size = new System.Drawing.Size(0x60, 0x42);
            this.Account_base_btn.TabIndex = 6;
            this.Account_base_btn.Text = "Accounts";
            this.Account_base_btn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Account_base_btn.TextImageRelation = TextImageRelation.TextAboveImage;
            this.Account_base_btn.UseVisualStyleBackColor = true;
            this.Account_base_btn.Click += new EventHandler(this.Account_base_btn_Click);
            this.Sales_base_btn.Dock = System.Windows.Forms.DockStyle.Top;
            this.Sales_base_btn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.Sales_base_btn.ForeColor = System.Drawing.SystemColors.Highlight;
            this.Sales_base_btn.Image = (Image)resources.GetObject("Sales_base_btn.Image");
            this.Sales_base_btn.Location = new System.Drawing.Point(0, 0xe4);
            this.Sales_base_btn.Name = "Sales_base_btn";
            this.Sales_base_btn.Size = new System.Drawing.Size(0x60, 0x42);
            this.Sales_base_btn.TabIndex = 4;
            this.Sales_base_btn.Text = "Sales";
            this.Sales_base_btn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Sales_base_btn.TextImageRelation = TextImageRelation.TextAboveImage;
            this.Sales_base_btn.UseVisualStyleBackColor = true;
            this.Sales_base_btn.Click += new EventHandler(this.Sales_base_btn_Click);
            this.Product_base_btn.Dock = System.Windows.Forms.DockStyle.Top;
            this.Product_base_btn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.Product_base_btn.ForeColor = Color.FromArgb(0, 0xc0, 0);
            this.Product_base_btn.Image = (Image)resources.GetObject("Product_base_btn.Image");
            this.Product_base_btn.Location = new System.Drawing.Point(0, 0x98);
            this.Product_base_btn.Name = "Product_base_btn";
            this.Product_base_btn.Size = new System.Drawing.Size(0x60, 0x42);
            this.Product_base_btn.TabIndex = 3;
            this.Product_base_btn.Text = "Product";
            this.Product_base_btn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Product_base_btn.TextImageRelation = TextImageRelation.TextAboveImage;
            this.Product_base_btn.UseVisualStyleBackColor = true;
            this.Product_base_btn.Click += new EventHandler(this.Product_base_btn_Click);
            this.Vendor_base_btn.Dock = System.Windows.Forms.DockStyle.Top;
            this.Vendor_base_btn.Image = (Image)resources.GetObject("Vendor_base_btn.Image");
            this.Vendor_base_btn.Location = new System.Drawing.Point(0, 0x4c);
            this.Vendor_base_btn.Name = "Vendor_base_btn";
            this.Vendor_base_btn.Size = new System.Drawing.Size(0x60, 0x42);
            this.Vendor_base_btn.TabIndex = 2;
            this.Vendor_base_btn.Text = "Vendor";
            this.Vendor_base_btn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Vendor_base_btn.TextImageRelation = TextImageRelation.TextAboveImage;
            this.Vendor_base_btn.UseVisualStyleBackColor = true;
            this.Vendor_base_btn.Click += new EventHandler(this.Vendor_base_btn_Click);
            this.Purchase_base_btn.Dock = System.Windows.Forms.DockStyle.Top;
            this.Purchase_base_btn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.Purchase_base_btn.ForeColor = Color.Red;
            this.Purchase_base_btn.Image = (Image)resources.GetObject("Purchase_base_btn.Image");
            this.Purchase_base_btn.Location = new System.Drawing.Point(0, 0);
            this.Purchase_base_btn.Name = "Purchase_base_btn";
            this.Purchase_base_btn.Size = new System.Drawing.Size(0x60, 0x42);
            this.Purchase_base_btn.TabIndex = 1;
            this.Purchase_base_btn.Text = "Purchase";
            this.Purchase_base_btn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Purchase_base_btn.TextImageRelation = TextImageRelation.TextAboveImage;
            this.Purchase_base_btn.UseVisualStyleBackColor = true;
            this.Purchase_base_btn.Click += new EventHandler(this.Purchase_base_btn_Click);
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.findToolStripMenuItem, this.agentSellToolStripMenuItem, this.backupToolStripMenuItem, this.restoreToolStripMenuItem, this.aboutToolStripMenuItem, this.reportsToolStripMenuItem, this.salesReturnToolStripMenuItem });
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.menuStrip1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.menuStrip1.Size = new System.Drawing.Size(0x310, 0x18);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            this.findToolStripMenuItem.Name = "findToolStripMenuItem";
            this.findToolStripMenuItem.Size = new System.Drawing.Size(0x2a, 20);
            this.findToolStripMenuItem.Text = "Find";
            this.findToolStripMenuItem.Click += new EventHandler(this.findToolStripMenuItem_Click);
            this.agentSellToolStripMenuItem.Name = "agentSellToolStripMenuItem";
            this.agentSellToolStripMenuItem.Size = new System.Drawing.Size(0x4b, 20);
            this.agentSellToolStripMenuItem.Text = "Agent Sale";
            this.agentSellToolStripMenuItem.Click += new EventHandler(this.agentSellToolStripMenuItem_Click);
            this.backupToolStripMenuItem.Name = "backupToolStripMenuItem";
            this.backupToolStripMenuItem.Size = new System.Drawing.Size(0x3e, 20);
            this.backupToolStripMenuItem.Text = "Back Up";
            this.backupToolStripMenuItem.Click += new EventHandler(this.backupToolStripMenuItem_Click);
            this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
            this.restoreToolStripMenuItem.Size = new System.Drawing.Size(0x3a, 20);
            this.restoreToolStripMenuItem.Text = "Restore";
            this.restoreToolStripMenuItem.Click += new EventHandler(this.restoreToolStripMenuItem_Click);
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(0x34, 20);
            this.aboutToolStripMenuItem.Text = "About";
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            this.reportsToolStripMenuItem.Size = new System.Drawing.Size(0x3b, 20);
            this.reportsToolStripMenuItem.Text = "Reports";
            this.salesReturnToolStripMenuItem.Name = "salesReturnToolStripMenuItem";
            this.salesReturnToolStripMenuItem.Size = new System.Drawing.Size(0x53, 20);
            this.salesReturnToolStripMenuItem.Text = "Sales Return";
            this.salesReturnToolStripMenuItem.Click += new EventHandler(this.salesReturnToolStripMenuItem_Click);
            this.saveFileDialog1.DefaultExt = "sdf";
            this.saveFileDialog1.FileName = "BackUp.sdf";
            this.saveFileDialog1.Filter = "db(*.sdf)|";
            this.saveFileDialog1.FileOk += new CancelEventHandler(this.saveFileDialog1_FileOk);
            this.openFileDialog1.DefaultExt = "sdf";
            this.openFileDialog1.FileName = "BackUp.sdf";
            this.openFileDialog1.Filter = "db(*.sdf)|*.sdf";
            this.openFileDialog1.FileOk += new CancelEventHandler(this.openFileDialog1_FileOk);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x310, 0x232);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.menuStrip1);
            base.MainMenuStrip = this.menuStrip1;
            base.Name = "BaseTemplate";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Base";
            base.Load += new EventHandler(this.BaseTemplate_Load);
            this.panel1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
