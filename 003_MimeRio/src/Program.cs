/*
 * Starts the Windows Forms editor only when a command-line argument is supplied, handing its
 * trimmed first argument to the Editor form; otherwise it shows a message and exits.
 */
using System;
using System.Windows.Forms;

namespace MimeRio
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string paramLocation = "";
            if (args.Length > 0)
            {
                // Only the first argument is used, and any extra arguments are ignored.
                paramLocation = args[0].Trim();
                Application.EnableVisualStyles();
                // This must run before any window is created, or Windows Forms throws
                // InvalidOperationException.
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Editor(paramLocation));
            }
            else
            {
                MessageBox.Show("Need paramLocation as a parameter", "MimeRio");
                Application.Exit();
            }
        }
    }
}
