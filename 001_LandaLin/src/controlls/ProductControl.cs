namespace LandaLin.controlls
{
    using System.Windows.Forms;
    using static posLibrary.utility;

    /// <summary>
    /// Fills the product selection lists of a screen: each call binds the combo box it is given
    /// and returns it.
    /// </summary>
    public class ProductControl
    {
        private fillups fillups = new fillups();

        public ComboBox getProductType(ComboBox comboBox)
        {
            comboBox.DisplayMember = "product_type";
            comboBox.DataSource = this.fillups.fillUpProductType().tableResult;
            return comboBox;
        }

        public ComboBox getBrand(ComboBox comboBox)
        {
            comboBox.DisplayMember = "brand";
            comboBox.DataSource = this.fillups.fillUpBrand().tableResult;
            return comboBox;
        }

        public ComboBox getProductName(ComboBox comboBox)
        {
            comboBox.DisplayMember = "product_name";
            comboBox.DataSource = this.fillups.productName().tableResult;
            return comboBox;
        }
    }
}
