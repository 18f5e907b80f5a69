using System;
using System.Windows.Forms;

namespace Drarivel
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(true); // Mono draws no text in labels with a border made in code otherwise
            Application.Run(new frmMain());
        }
    }
}
