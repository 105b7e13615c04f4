/*
 * Starts the app: turns on visual styles, selects GDI-based text rendering, then runs the
 * Doc_XML_4750 window until it closes.
 */
using System;
using System.Windows.Forms;

namespace Doc_XML_4750
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Doc_XML_4750());
        }
    }
}
