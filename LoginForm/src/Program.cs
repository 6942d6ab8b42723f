/*
 * Opens the login window with the first two command-line arguments, or exits silently when fewer
 * are given.
 */
using System;
using System.Windows.Forms;

namespace LoginForm
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length < 2) return;
            Application.EnableVisualStyles();
            // Blocks until this form closes, which ends the process.
            Application.Run(new LoginForm(args[0], args[1]));
        }
    }
}
