// Stand-in for the desktop host's GX API classes of namespace Ixritra.Desktop.GXNet: the session
// (CGX_NET), the open databases (CEDB), the host's windows and dialogs (CGUI), the project
// (CPROJ) and vector utilities (CVVU). Plain where the host would show a window.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;

namespace Ixritra.Desktop.GXNet
{
    /// <summary>A GX session of the host: a new one from a program name, or joined from a handle.</summary>
    public partial class CGX_NET : CGXNETCore
    {
        public static UTF8Encoding m_utf8 = new UTF8Encoding();
        string m_szProgramName;
        string m_szVersion;
        int m_iMaxVirtualMemory;
        IWin32Window m_iWindow;
        int m_iFlags;

        public CGX_NET() : base() { }
        public CGX_NET(IntPtr hHandle) : base(hHandle) { }
        public CGX_NET(int hHandle) : base(new IntPtr(hHandle)) { }

        public CGX_NET(string programName, string version, int maxVirtualMemory, IWin32Window parentWindow, int flags) : base()
        {
            m_szProgramName = programName;
            m_szVersion = version;
            m_iMaxVirtualMemory = maxVirtualMemory;
            m_iWindow = parentWindow;
            m_iFlags = flags;
            LoadMontaj();
        }

        public CGX_NET(string programName, string version, int maxVirtualMemory, int parentWindow, int flags)
            : this(programName, version, maxVirtualMemory, (IWin32Window)null, flags)
        {
        }

        public string ProgramName { get { return m_szProgramName; } }
        public string Version { get { return m_szVersion; } }
    }

    /// <summary>The databases loaded in the host; the last one loaded is current.</summary>
    public partial class CEDB : CHANDLE
    {
        static readonly LoadedDocuments s_Loaded = new LoadedDocuments();
        readonly string m_szName;

        internal CEDB(string name) : base() { m_szName = name; }
        internal CEDB() : this("") { }

        public static CEDB Load(string name) { s_Loaded.Load(name); return new CEDB(name); }
        public static void UnLoad(string name) { s_Loaded.UnLoad(name); }
        public static int iLoaded(string name) { return s_Loaded.iLoaded(name); }
        public static int iHaveCurrent() { return s_Loaded.iHaveCurrent(); }

        /// <summary>The current database; the host's error when none is loaded.</summary>
        public static CEDB Current()
        {
            string name = s_Loaded.Current;
            if (name == null) throw new CERROR("There is no current database.");
            return new CEDB(name);
        }

        public static CEDB CurrentNoActivate() { return Current(); }
        public static CEDB CurrentIfExists() { string name = s_Loaded.Current; return name != null ? new CEDB(name) : null; }

        public CDB Lock() { return CDB.Open(m_szName, "SUPER", ""); }
        public void UnLock() { }
        public void IGetName(ref string name) { name = m_szName; }
    }

    /// <summary>The host's windows and dialogs.</summary>
    public partial class CGUI : CHANDLE
    {
        internal CGUI() : base() { }

        public static int GetParentWND() { return CGUIWindows.Parent; }
        public static int CreateWNDFromHWND(IWin32Window window) { return CGUIWindows.FromHWND(window); }
        public static int CreateWNDFromHWND(int hwnd) { return CGUIWindows.FromHWND(new IntPtr(hwnd)); }
        public static void SetParentWND(int window) { CGUIWindows.Parent = window; }

        public static void IGetDATDefaults(int type, int mode, ref string ext, ref string qualifier) { ext = ""; qualifier = ""; }

        public static void IGetFileFilter(int filter, ref string text, ref string mask, ref string ext, ref int directory)
        {
            text = "All files (*.*)";
            mask = "*.*";
            ext = "";
            directory = 0;
        }

        static int FileForm(IWin32Window owner, string title, string defaultFile, ref string file, int mode)
        {
            FileDialog dlg = mode == 0 ? (FileDialog)new OpenFileDialog() : new SaveFileDialog();
            using (dlg)
            {
                dlg.Title = title;
                dlg.FileName = defaultFile;
                if (dlg.ShowDialog(owner) != DialogResult.OK) return -1;
                file = dlg.FileName;
                return 0;
            }
        }

        /// <summary>0 when a file was chosen, -1 when cancelled.</summary>
        public static int IiDatFileForm(IWin32Window owner, string title, string defaultFile, ref string file, int type, int mode, int multi)
        {
            return FileForm(owner, title, defaultFile, ref file, mode);
        }

        public static int IiGenFileForm(IWin32Window owner, string title, CVV filters, int type, string defaultFile, ref string file, int mode, int multi)
        {
            return FileForm(owner, title, defaultFile, ref file, mode);
        }

        public static int IiGenFileForm(string title, CVV filters, int type, string defaultFile, ref string file, int mode, int multi)
        {
            return FileForm(null, title, defaultFile, ref file, mode);
        }

        public static int iPatternForm(ref int pattern, ref double size, ref int thickness, ref double density, ref int color, ref int backColor) { return -1; }

    }

    /// <summary>The documents of the host's project.</summary>
    public partial class CPROJ : CHANDLE
    {
        static readonly List<KeyValuePair<string, string>> s_Documents = new List<KeyValuePair<string, string>>();

        internal CPROJ() : base() { }

        public static int iAddDocument(string name, string type, int display)
        {
            lock (s_Documents)
            {
                if (!s_Documents.Exists(d => string.Equals(d.Key, name, StringComparison.OrdinalIgnoreCase)))
                    s_Documents.Add(new KeyValuePair<string, string>(name, type));
            }
            return 0;
        }

        public static int iListDocuments(CVV documents, string type)
        {
            documents.SetLen(0);
            lock (s_Documents)
                foreach (var d in s_Documents)
                    if (string.IsNullOrEmpty(type) || string.Equals(d.Value, type, StringComparison.OrdinalIgnoreCase))
                        documents.Append(d.Key);
            return documents.iLength();
        }
    }

    public partial class CVVU : CHANDLE
    {
        internal CVVU() : base() { }

        /// <summary>
        /// In an ascending vector, the indices of the elements that bracket value (both the same on an
        /// exact match); -1 when value is outside the vector.
        /// </summary>
        public static void BinarySearch(CVV vv, double value, ref int lower, ref int upper)
        {
            lower = upper = -1;
            int n = vv.iLength();
            if (n == 0 || value < vv.rGetReal(0) || value > vv.rGetReal(n - 1)) return;
            int lo = 0, hi = n - 1;
            while (hi - lo > 1)
            {
                int mid = (lo + hi) / 2;
                if (vv.rGetReal(mid) <= value) lo = mid; else hi = mid;
            }
            if (vv.rGetReal(lo) == value) hi = lo;
            else if (vv.rGetReal(hi) == value) lo = hi;
            lower = lo;
            upper = hi;
        }

        /// <summary>Removes dummy elements.</summary>
        public static void RemoveDummy(CVV vv)
        {
            var keep = CVV.Create(vv.IsString ? -1024 : 1, 0);
            int k = 0;
            for (int i = 0; i < vv.iLength(); i++)
            {
                string s = "";
                vv.IGetString(i, ref s);
                if (vv.IsString ? s.Length > 0 : vv.rGetReal(i) != CSYS.rDUMMY) keep.SetString(k++, s);
            }
            vv.Copy(keep);
        }
    }
}

namespace Ixritra.Desktop.GXNet
{
    /// <summary>Constants of the desktop half: database locks and array-base domains.</summary>
    public static class Constants
    {
        public const int DB_LOCK_READONLY = 0;
        public const int DB_GEOXNET = 0;
        public const int DB_DOMAIN_NONE = 0;
        public const int DB_DOMAIN_TIME = 1;
        public const int DB_DOMAIN_DEPTH = 2;
        public const int DB_DOMAIN_ELEVATION = 3;
        public const int DB_DOMAIN_FREQUENCY = 4;
        public const int DB_DOMAIN_VELOCITY = 5;
        public const int DB_DOMAIN_TIME_ZERO = 6;
    }
}
