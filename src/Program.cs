using System;
using System.Windows.Forms;

namespace Commodore64
{
    /// <summary>
    /// Starts the single form; its timer runs on this UI thread.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Run blocks until mainForm closes, then the process exits.
            Application.Run(new mainForm());
        }
    }
}
