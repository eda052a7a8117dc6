using System;
using System.Windows.Forms;

namespace VelriFen
{
    static class Program
    {
        /// <summary>
        /// The version of this program. The update check compares it with the version the service
        /// announces.
        /// </summary>
        public const string VERSION = "1.0.0";

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ZalrivanMainWindow());
        }
    }
}
