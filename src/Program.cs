using System;
using System.Windows.Forms;

namespace CWHR
{
    static class Program
    {
        /// <summary>
        /// Windows Forms and the WebBrowser control require a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new parentMain());
        }
    }
}
