// Stand-in for the desktop host's GX handle base classes (CHANDLE, CGXNETCore), the GX command
// attribute (CGXAttribute) and the host's error exception (CERROR).
using System;
using System.Threading;
using System.Windows.Forms;

namespace GeoEngine.Core.GXNet
{
    /// <summary>Marks a public method as a GX entry point; the bridge looks for this full name.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class, AllowMultiple = true)]
    public class CGXAttribute : Attribute
    {
        private string m_szName;

        public CGXAttribute(string szName)
        {
            m_szName = szName;
        }

        public CGXAttribute() : this("")
        {
        }

        public string Name
        {
            get { return m_szName; }
        }
    }

    /// <summary>Error raised by the host's API.</summary>
    public partial class CERROR : ApplicationException
    {
        public CERROR() : base() { }
        public CERROR(string message) : base(message) { }

        /// <summary>The host's error number (0 for errors the stand-in raises itself).</summary>
        public int Code { get; set; }

        /// <summary>The module that raised the error.</summary>
        public string ModuleName { get; set; } = "";
    }

    public partial class CHANDLE : IDisposable
    {
        protected int m_hHandle;
        protected IntPtr m_pGeoGXHandle;
        protected bool m_bDisposed;
        protected bool m_bDestroy;

        public CHANDLE(int iHandle, bool bDestroy)
        {
            m_hHandle = iHandle;
            m_bDestroy = bDestroy;
            m_pGeoGXHandle = CGXNETCore.GetGeoGXHandle();
        }

        public CHANDLE(int iHandle) : this(iHandle, true)
        {
        }

        public CHANDLE() : this(GXSession.NewHandle(), true)
        {
        }

        public int Handle
        {
            get { return m_hHandle; }
        }

        protected virtual void Dispose(bool bDisposing)
        {
            m_bDisposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~CHANDLE()
        {
            Dispose(false);
        }
    }

    /// <summary>
    /// The GX session of the calling thread. The handle is kept per thread in the named slot
    /// "geogx_handle"; every session shares the host's one parameter store.
    /// </summary>
    public partial class CGXNETCore : IDisposable
    {
        public delegate IntPtr LockParentWindowHandler(IWin32Window parentWnd, ref IntPtr hWndPrevHandle);
        public delegate void UnlockParentWindowHandler(IntPtr hWndLockHandle, IntPtr hWndPrevHandle);

        public static event LockParentWindowHandler OnLockParentWindow;
        public static event UnlockParentWindowHandler OnUnlockParentWindow;

        protected IntPtr m_hGeoGxHandle;
        protected IntPtr m_hPrevGeoGxHandle;
        protected bool m_bDisposed;

        public CGXNETCore()
        {
            m_hPrevGeoGxHandle = GetGeoGXHandle();
            m_hGeoGxHandle = m_hPrevGeoGxHandle;
        }

        public CGXNETCore(IntPtr hHandle)
        {
            m_hPrevGeoGxHandle = GetGeoGXHandle();
            m_hGeoGxHandle = hHandle;
            SetGeoGXHandle(hHandle);
        }

        public static IntPtr GetGeoGXHandle()
        {
            object data = Thread.GetData(Thread.GetNamedDataSlot("geogx_handle"));
            return data != null ? (IntPtr)data : IntPtr.Zero;
        }

        protected static void SetGeoGXHandle(IntPtr hHandle)
        {
            Thread.SetData(Thread.GetNamedDataSlot("geogx_handle"), hHandle);
        }

        public IntPtr GeoGXHandle
        {
            get { return m_hGeoGxHandle; }
        }

        /// <summary>Opens a new session of the host and makes it current on this thread.</summary>
        protected void LoadMontaj()
        {
            m_hGeoGxHandle = new IntPtr(GXSession.NewHandle());
            SetGeoGXHandle(m_hGeoGxHandle);
        }

        protected void Cleanup()
        {
            if (!m_bDisposed && GetGeoGXHandle() == m_hGeoGxHandle)
                SetGeoGXHandle(m_hPrevGeoGxHandle);
            m_bDisposed = true;
        }

        public static IntPtr LockParentWindow(IWin32Window parentWnd, ref IntPtr hWndPrevHandle)
        {
            var h = OnLockParentWindow;
            return h != null ? h(parentWnd, ref hWndPrevHandle) : IntPtr.Zero;
        }

        public static void UnlockParentWindow(IntPtr hWndLockHandle, IntPtr hWndPrevHandle)
        {
            var h = OnUnlockParentWindow;
            if (h != null) h(hWndLockHandle, hWndPrevHandle);
        }

        /// <summary>Structured exception filter: the stand-in lets every exception pass on.</summary>
        public static int FilterSEH(IntPtr exceptionPointers)
        {
            return 0;
        }

        public static IntPtr GetStack()
        {
            return GetGeoGXHandle();
        }

        public static void ReleaseStack(IntPtr stack)
        {
        }

        protected virtual void Dispose(bool disposing)
        {
            Cleanup();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

namespace GeoEngine.Core.GXNet
{
    /// <summary>Pointers to the host's internal objects, handed to the engine's own interfaces.</summary>
    public static class InternalUtils
    {
        /// <summary>The session's pointer stands for the object's (the stand-in engine takes any non-null pointer).</summary>
        public static IntPtr pGetInternalGXXPointer(IntPtr geogxHandle, int handle)
        {
            return geogxHandle;
        }
    }
}
