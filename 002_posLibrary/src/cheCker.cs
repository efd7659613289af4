namespace posLibrary
{
    using System;

    /// <summary>
    /// Input checks the screens share.
    /// </summary>
    public class cheCker
    {
        public bool checkDecimal(string text)
        {
            decimal value;
            return decimal.TryParse(text, out value);
        }

        /// <summary>
        /// Today as dd/MM/yyyy, the day/month/year form that MyDate reads.
        /// </summary>
        public string getDateTime()
        {
            return DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
