using System;
using System.Windows.Forms;

namespace TelleDor
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        internal static void Main(string[] args)
        {
            // Visual styles must be enabled before the first form is created.
            Application.EnableVisualStyles();

            Application.Run(new MainForm());
        }
    }
}
