/*
 * Starts the app on the base form and shows the message of any unhandled UI-thread exception in a
 * box.
 */
namespace LandaLin
{
    using System;
    using System.Windows.Forms;

    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.ThreadException += (sender, e) => MessageBox.Show(e.Exception.Message);
            Application.Run(new BaseTemplate());
        }
    }
}
