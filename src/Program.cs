using System;
using System.Windows.Forms;
using PdfSharp.Fonts;
using PdfSharp.Snippets.Font;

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
            // The reports' font, Verdana, is taken from the fonts that PDFsharp carries, on any system.
            GlobalFontSettings.FontResolver = new FailsafeFontResolver();
            Application.Run(new parentMain());
        }
    }
}
