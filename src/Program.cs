/*
 * Starts the Windows Forms app: enables visual styles, sets text rendering, then runs Form1 as the
 * main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace Lssvr_Program_Version1
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created; false makes controls draw text with
            // GDI-based TextRenderer by default.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
