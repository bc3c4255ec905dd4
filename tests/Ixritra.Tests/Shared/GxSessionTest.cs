using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.Bridging;

namespace Ixritra.Tests.Shared
{
    /// <summary>
    /// GX commands as the desktop host runs them: a GX session on the API stand-in in a working
    /// folder of its own, the parameters set (GROUP.NAME=value), then GXNetBridge.RunGx. The GX
    /// session is one per process.
    /// </summary>
    public abstract class GxSessionTest : IDisposable
    {
        protected readonly string m_Dir;
        readonly string m_OldDir;
        protected readonly Ixritra.Desktop.GXNet.CGX_NET m_Session;
        protected readonly GXNetBridge m_Bridge = new GXNetBridge();

        protected GxSessionTest(string name)
        {
            m_OldDir = Environment.CurrentDirectory;
            m_Dir = Path.Combine(Path.GetTempPath(), name.ToLowerInvariant() + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_Dir);
            Environment.CurrentDirectory = m_Dir;
            m_Session = new Ixritra.Desktop.GXNet.CGX_NET(name, "1.0", 0, 0, 0);
            CSYS.iClearErrAP();
        }

        public void Dispose()
        {
            m_Session.Dispose();
            Environment.CurrentDirectory = m_OldDir;
            try { Directory.Delete(m_Dir, true); } catch (IOException) { }
        }

        protected static string Tool(string dll)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dll);
        }

        /// <summary>Sets the parameters and runs "dll(Namespace.Class;Method)"; true when the GX failed or was cancelled.</summary>
        protected unsafe bool RunCommand(string command, params string[] settings)
        {
            foreach (var s in settings)
            {
                var p = s.Split('.', '=');
                CSYS.SetString(p[0], p[1], s.Substring(s.IndexOf('=') + 1));
            }
            bool bError = false;
            m_Bridge.RunGx(m_Session.GeoGXHandle.ToPointer(), command, &bError);
            return bError;
        }

        /// <summary>The session's error list.</summary>
        public static List<string> ErrorList()
        {
            var list = new List<string>();
            for (int i = 0; i < CSYS.iNumErrorsAP(); i++)
            {
                string s = "";
                CSYS.IGetErrorMessageAP(i, ref s);
                list.Add(s);
            }
            return list;
        }

        public static string Errors()
        {
            return string.Join("; ", ErrorList());
        }

        /// <summary>
        /// Runs the GX while a timer presses the accept button of the form it opens (after fill, if
        /// given, has entered values); a form that stays open (its check refused the settings) is
        /// closed: the run fails. Returns the form's title.
        /// </summary>
        protected static string WithFormAccepted(Action run, Action<Form> fill = null)
        {
            string title = null;
            int ticks = 0;
            using (var timer = new Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.AcceptButton != null);
                    if (form == null) return;
                    title = form.Text;
                    if (++ticks > 10) form.Close();
                    else { fill?.Invoke(form); ((Button)form.AcceptButton).PerformClick(); }
                };
                timer.Start();
                run();
            }
            return title;
        }
    }
}
