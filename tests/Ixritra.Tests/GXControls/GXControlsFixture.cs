using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Xunit;

namespace Ixritra.Tests.GXControls
{
    [CollectionDefinition("GXControls")]
    public class GXControlsCollection { }

    /// <summary>Test plumbing for modal windows: answers each dialog that opens, on the UI thread.</summary>
    internal static class Ui
    {
        /// <summary>Opens a GX session on the API stand-in (the host's part), in batch mode.</summary>
        public static Ixritra.Desktop.GXNet.CGX_NET Session()
        {
            var session = new Ixritra.Desktop.GXNet.CGX_NET("GXControlsTests", "1.0", 0, 0, 0);
            CSYS.SetInteractive(0);
            return session;
        }

        public static void UseWinFormsContext()
        {
            if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        /// <summary>Every 200 ms, calls answer(form) for each open form whose type name is given.</summary>
        public static System.Windows.Forms.Timer Answer(string typeName, Action<Form> answer)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.GetType().Name.Contains(typeName) && f.Visible)
                        answer(f);
            };
            timer.Start();
            return timer;
        }

        public static void PumpUntil(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Runs a modal window's code on a thread of its own, as the host's UI thread.</summary>
        public static void OnStaThread(Action action)
        {
            Exception error = null;
            var thread = new Thread(() => { try { action(); } catch (Exception e) { error = e; } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
                throw new Exception(error.Message, error);
        }

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "gxcontrols-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
