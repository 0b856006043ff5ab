using System;
using System.Windows.Forms;

namespace Spracheditor
{
    static class Program
    {
        /// <summary>
        /// Starts the main window, opening the voice file named on the command line, if any.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(args.Length > 0 ? new MainWindow(args[0]) : new MainWindow());
        }
    }
}
