using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.Bridging;
using Xunit;

namespace Ixritra.Tests.Geogx
{
    /// <summary>
    /// geogxnet's GXs share the process-wide GX session (parameter store, error list) and open
    /// modal windows, so these tests run one after another, in a test process of their own.
    /// </summary>
    [CollectionDefinition("Geogx", DisableParallelization = true)]
    public class GeogxCollection { }

    /// <summary>The host's part: a GX session in a working folder of its own, GXs run through the bridge.</summary>
    public abstract class GeogxTest : IDisposable
    {
        protected readonly string Dir;
        readonly string m_OldDir;
        readonly GXNetBridge m_Bridge = new GXNetBridge();

        protected GeogxTest()
        {
            m_OldDir = Environment.CurrentDirectory;
            Dir = Path.Combine(Path.GetTempPath(), "geogx-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            Environment.CurrentDirectory = Dir;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = m_OldDir;
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }

        protected static string Geogxnet
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "geogxnet.dll"); }
        }

        /// <summary>
        /// Runs "geogxnet.dll(Class;Method)" as GXHost does: a session, the mode, the parameters
        /// (GROUP.NAME=value), then GXNetBridge.RunGx on a thread of its own as the host's UI thread;
        /// answer does the user's part on each window the GX opens. Returns the error list (empty: done).
        /// </summary>
        protected unsafe List<string> RunGx(string entry, bool interactive, Action<Form> answer = null, params string[] parameters)
        {
            var errors = new List<string>();
            OnStaThread(() =>
            {
                using (var session = new Ixritra.Desktop.GXNet.CGX_NET("GeogxTests", "1.0", 0, 0, 0))
                using (answer == null ? null : Answer(answer))
                {
                    CSYS.iClearErrAP();
                    CSYS.SetInteractive(interactive ? 1 : 0);
                    foreach (string p in parameters)
                    {
                        int dot = p.IndexOf('.'), eq = p.IndexOf('=');
                        CSYS.SetString(p.Substring(0, dot), p.Substring(dot + 1, eq - dot - 1), p.Substring(eq + 1));
                    }
                    bool bError = false;
                    m_Bridge.RunGx(session.GeoGXHandle.ToPointer(), Geogxnet + entry, &bError);
                    errors.AddRange(Shared.GxSessionTest.ErrorList());
                    if (bError && errors.Count == 0) errors.Add("cancelled");
                }
            });
            return errors;
        }

        /// <summary>Every 200 ms, calls answer(form) for each visible open form.</summary>
        protected static System.Windows.Forms.Timer Answer(Action<Form> answer)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.Visible) answer(f);
            };
            timer.Start();
            return timer;
        }

        /// <summary>Runs a modal window's code on a thread of its own, as the host's UI thread.</summary>
        protected static void OnStaThread(Action action)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                try { action(); } catch (Exception e) { error = e; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
                throw new Exception(error.Message, error);
        }

        /// <summary>Presses the button of the form that shows the text.</summary>
        protected static void Press(Form f, string text)
        {
            ((IButtonControl)All(f).First(c => c is IButtonControl && c.Text.Replace("&", "") == text)).PerformClick();
        }

        protected static IEnumerable<Control> All(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (var d in All(child)) yield return d;
            }
        }
    }
}
