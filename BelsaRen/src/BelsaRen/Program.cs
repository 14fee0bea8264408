/*
 * Opens the backup window only when the first argument names an existing directory. The optional
 * second argument is passed along as the backup directory.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace BelsaRen
{
    static class Program
    {
        /// <summary>
        /// Główny punkt wejścia dla aplikacji.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string userDirectory = "";
            string backdupDir = "";
            if (args.Length > 0)
            {
                userDirectory = args[0];
            }
            if(args.Length >1)
            {
                backdupDir = args[1];
            }
            // Empty strings fill in for missing arguments, and Directory.Exists is false for an
            // empty string, so starting with no arguments exits without a window.
            if (Directory.Exists(userDirectory))
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new FrmBackUP(userDirectory, backdupDir));
            }
        }
    }
}
