using System;
using System.Windows.Forms;

namespace Nikkud
{
    /// <summary>
    /// Hosts the application entry point; Main runs on an STA thread as Windows Forms requires.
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
            Application.Run(new Form1());
        }
    }
}
