using System;
using System.Windows.Forms;

namespace changesize
{
    internal static class Program
    {
        /// <summary>
        /// The command-line argument Form1.autostartText reaches Form1_Shown through
        /// Environment.GetCommandLineArgs.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
