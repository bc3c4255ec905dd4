using System;
using System.Globalization;
using System.Threading;

namespace Ixritra.Tests.Shared
{
    /// <summary>
    /// Runs a step under another culture on the calling thread, as on a machine with other regional
    /// settings, and puts the thread's culture back afterwards.
    /// </summary>
    public static class Cultures
    {
        public static void Run(string name, Action step)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
            try
            {
                step();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
