// Stand-in for the GXNetX half of the desktop host's GX API (namespace GeoEngine.Core.GXNetX):
// sessions and handles that take the session explicitly, the members of CSYS/CGUI/CIPJ that the
// bridge and Ixritra.Desktop.GXNetX call, and the tool control that the host docks a tool into.
using System;
using System.Windows.Forms;

namespace GeoEngine.Core.GXNetX
{
    public class CGXNETCore : GeoEngine.Core.GXNet.CGXNETCore
    {
        public CGXNETCore() : base() { }
        public CGXNETCore(IntPtr hHandle) : base(hHandle) { }
    }

    public class CHANDLE : GeoEngine.Core.GXNet.CHANDLE
    {
        protected CGXNETCore m_pGXNetShared;

        public CHANDLE(CGXNETCore gxNetShared, int iHandle, bool bDestroy) : base(iHandle, bDestroy)
        {
            m_pGXNetShared = gxNetShared;
        }

        public CHANDLE(CGXNETCore gxNetShared, int iHandle) : this(gxNetShared, iHandle, true) { }

        public CHANDLE() : base() { }

        /// <summary>Releases the handle in the host (nothing to release here).</summary>
        protected void Cleanup()
        {
            m_bDisposed = true;
        }
    }

    public static class CSYS
    {
        public static void Error(CGXNETCore gx, string module, string file, int number) { GeoEngine.Core.GXNet.CSYS.Error(file, number); }
        public static void ErrorTag(CGXNETCore gx, string tag, string value) { GeoEngine.Core.GXNet.CSYS.ErrorTag(tag, value); }
        public static void WriteDebugLog(CGXNETCore gx, string text) { GeoEngine.Core.GXNet.CSYS.WriteDebugLog(text); }
        public static void Destr(CGXNETCore gx, int window) { }
    }

    /// <summary>The host's parent window: a window number; 0 is no window.</summary>
    public static class CGUI
    {
        public static int GetParentWND(CGXNETCore gx) { return GeoEngine.Core.GXNet.CGUIWindows.Parent; }
        public static int CreateWNDFromHWND(CGXNETCore gx, IWin32Window window) { return GeoEngine.Core.GXNet.CGUIWindows.FromHWND(window); }
        public static void SetParentWND(CGXNETCore gx, int window) { GeoEngine.Core.GXNet.CGUIWindows.Parent = window; }
    }

    public class CIPJ : CHANDLE
    {
        public CIPJ(CGXNETCore gxNetShared, int iHandle, bool bDestroy) : base(gxNetShared, iHandle, bDestroy) { }
    }
}

namespace GeoEngine.Core.GXNet
{
    /// <summary>The host's window numbers for native windows, shared by both halves of the API.</summary>
    public static class CGUIWindows
    {
        static readonly System.Collections.Generic.Dictionary<IntPtr, int> s_Windows = new System.Collections.Generic.Dictionary<IntPtr, int>();
        public static int Parent;

        public static int FromHWND(IWin32Window window)
        {
            return window == null ? 0 : FromHWND(window.Handle);
        }

        public static int FromHWND(IntPtr hwnd)
        {
            if (hwnd == IntPtr.Zero) return 0;
            lock (s_Windows)
            {
                int w;
                if (!s_Windows.TryGetValue(hwnd, out w)) s_Windows[hwnd] = w = s_Windows.Count + 1;
                return w;
            }
        }
    }
}

namespace GeoEngine.Core.GXNetX.Windows
{
    /// <summary>The control a docked tool draws in; the host raises these events on it.</summary>
    public class ToolControl : UserControl
    {
        public event EventHandler FlushEvent;
        public event EventHandler ShowHelpEvent;
        public event Action<CIPJ> ChangeProjectionEvent;
        public event Action<double, double, double> ChangeLocationEvent;
        public event Action<double, double, double, double> ChangeAreaEvent;
        public event Action<int, string> ToolCommandEvent;
        public event Action<string, string> GeneralInfoEvent;

        public void Fire_FlushEvent() { var h = FlushEvent; if (h != null) h(this, EventArgs.Empty); }
        public void Fire_ShowHelpEvent() { var h = ShowHelpEvent; if (h != null) h(this, EventArgs.Empty); }
        public void Fire_ChangeProjectionEvent(CIPJ ipj) { var h = ChangeProjectionEvent; if (h != null) h(ipj); }
        public void Fire_ChangeLocationEvent(double x, double y, double z) { var h = ChangeLocationEvent; if (h != null) h(x, y, z); }
        public void Fire_ChangeAreaEvent(double x0, double y0, double x1, double y1) { var h = ChangeAreaEvent; if (h != null) h(x0, y0, x1, y1); }
        public void Fire_ToolCommandEvent(int command, string text) { var h = ToolCommandEvent; if (h != null) h(command, text); }
        public void Fire_GeneralInfoEvent(string name, string value) { var h = GeneralInfoEvent; if (h != null) h(name, value); }
    }
}
