namespace LandaLin.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using static posLibrary.utility;

    /// <summary>
    /// Drives the forms as a user does: controls found by name, clicks, and message boxes closed
    /// by a timer, their texts kept.
    /// </summary>
    internal static class Screens
    {
        public static T Get<T>(Control root, string name) where T : class
        {
            return (T)(object)root.Controls.Find(name, true)[0];
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Pick(ComboBox comboBox, string text)
        {
            comboBox.SelectedIndex = -1;
            comboBox.SelectedIndex = comboBox.FindStringExact(text);
        }

        public static DataTable Grid(Control root, string name)
        {
            return (DataTable)Get<DataGridView>(root, name).DataSource;
        }

        public static void Click(Control root, string name)
        {
            Get<Button>(root, name).PerformClick();
        }

        /// <summary>
        /// Runs the action; each message box it opens is closed and its text returned.
        /// </summary>
        public static List<string> Messages(Action action)
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    texts.Add(string.Join(" ", box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box))));
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
            }
            return texts;
        }

        public static T Open<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// The lines and serials of a purchase or sale of Stocked's two products: the serials of
        /// the first at one price, and a quantity of the second at another.
        /// </summary>
        public static DataTable[] Lines(string tag, decimal phonePrice, decimal cables, decimal cablePrice, string[] serials)
        {
            executables executables = new executables();
            DataTable lines = new DataTable(), imeis = new DataTable();
            lines.Columns.Add("product_id");
            lines.Columns.Add("qty");
            lines.Columns.Add("unit_price");
            imeis.Columns.Add("product_id");
            imeis.Columns.Add("IMEI");
            int phoneId = executables.GetProductIdByBrandAndName("Brand" + tag, "Phone " + tag);
            lines.Rows.Add(phoneId, serials.Length, phonePrice);
            lines.Rows.Add(executables.GetProductIdByBrandAndName("Brand" + tag, "Cable " + tag), cables, cablePrice);
            foreach (string serial in serials)
            {
                imeis.Rows.Add(phoneId, serial);
            }
            return new[] { lines, imeis };
        }

        /// <summary>
        /// A product with serials and one without, both bought from a new vendor: the serials
        /// given, and ten of the other. Returns the two product names.
        /// </summary>
        public static string[] Stocked(string tag, params string[] serials)
        {
            executables executables = new executables();
            string phone = "Phone " + tag, cable = "Cable " + tag;
            executables.addNewProduct(phone, "Mobile", "Brand" + tag, 100, true);
            executables.addNewProduct(cable, "Accessory", "Brand" + tag, 5, false);
            executables.addVendor("Vendor " + tag, "Road 1", "0100");
            DataTable[] tables = Lines(tag, 80, 10, 3, serials);
            executables.MakePurcHase("Vendor " + tag, "CH-" + tag, serials.Length * 80 + 30, new posLibrary.cheCker().getDateTime(), 0, tables[0], tables[1]);
            return new[] { phone, cable };
        }

        /// <summary>
        /// A sale, made as the sales screen saves it, of the serials of the first product of
        /// Stocked and of a quantity of the second.
        /// </summary>
        public static void Sold(string tag, string customer, decimal paid, decimal cables, params string[] serials)
        {
            DataTable[] tables = Lines(tag, 150, cables, 10, serials);
            new executables().MakeSale(serials.Length * 150 + cables * 10, paid, new posLibrary.cheCker().getDateTime(), customer, "", "INV" + tag, "", false, tables[0], tables[1]);
        }
    }
}
