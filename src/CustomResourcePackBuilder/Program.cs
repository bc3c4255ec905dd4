using System;
using System.Windows.Forms;
using Ixritra.GX.Controls;

namespace CustomResourcePackBuilder
{
  internal static class Program
  {
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    private static void Main()
    {
      // Visual styles must be enabled before any control is created.
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);

      // Blocks until the form closes; the form itself is the whole application.
      Application.Run(new CustomResourcePackBuilder());
    }
  }
}
