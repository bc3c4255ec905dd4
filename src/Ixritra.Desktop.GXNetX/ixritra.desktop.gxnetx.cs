/*
 * Passes pointers between callers and the CGXNETCore static API, and defines CGX_NET along with a
 * family of CHANDLE-derived handle classes. Module1 wraps raw pointers in IntPtr, and unwraps
 * them, around the core's exception filter and its stack get/release calls. CGX_NET stores its
 * settings, calls LoadMontaj and subscribes LockParentWindow and UnlockParentWindow to static core
 * events. Those two handlers swap the engine's parent window to a caller-supplied window and later
 * restore it. Each CGX_NET constructor rolls back through base.Dispose(true) if it fails partway.
 * The handle classes forward their constructors to CHANDLE, and all but CARCDB override Dispose so
 * that Cleanup runs before base disposal on both the disposing=true and disposing=false paths.
 */
#pragma warning disable 1591

internal partial class Module1
{
    /// <summary>
    /// Wraps the raw exception-pointers address in an IntPtr without touching the structure it
    /// points to. It returns the core filter's int unchanged, so the value follows whatever
    /// convention FilterSEH uses.
    /// </summary>
    internal static unsafe int FilterSEHWrapper(_EXCEPTION_POINTERS* pExp)
    {
        System.IntPtr exceptionPointers = new System.IntPtr((void*)pExp);
        return GeoEngine.Core.GXNet.CGXNETCore.FilterSEH(exceptionPointers);
    }
    /// <summary>
    /// Returns the core's stack as a raw pointer. A caller should pass that same pointer back
    /// through ReleaseStackWrapper when finished, since that method hands it to ReleaseStack.
    /// </summary>
    internal static unsafe void* GetStackWrapper()
    {
        System.IntPtr stack = GeoEngine.Core.GXNet.CGXNETCore.GetStack();
        // ToPointer only reinterprets the address; no memory is copied or allocated here.
        return stack.ToPointer();
    }
    /// <summary>
    /// Reverses GetStackWrapper by rewrapping the raw pointer as an IntPtr for the core's
    /// ReleaseStack.
    /// </summary>
    internal static unsafe void ReleaseStackWrapper(void* pStack)
    {
        System.IntPtr stack = new System.IntPtr(pStack);
        GeoEngine.Core.GXNet.CGXNETCore.ReleaseStack(stack);
    }
}

namespace Ixritra.Desktop.GXNetX
{
    using System;
    using System.Windows.Forms;
    using GeoEngine.Core.GXNetX;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public partial class CGX_NET : GeoEngine.Core.GXNetX.CGXNETCore
    {
        /// <summary>
        /// The parameterless and handle-wrapping constructors set this to false explicitly. Nothing
        /// in this file sets it to true.
        /// </summary>
        protected bool m_bCreate;
        /// <summary>
        /// These settings are stored by the full constructor and by Initialize before LoadMontaj
        /// runs. Neither path checks them, so null strings or a zero memory limit pass through
        /// exactly as given.
        /// </summary>
        protected string m_szProgramName;
        protected string m_szVersion;
        protected string m_szRegistryKey;
        protected int m_iMaxVirtualMemory;
        /// <summary>
        /// This is the window stored at construction. It is separate from the per-call parentWnd
        /// that the core passes to LockParentWindow.
        /// </summary>
        protected IWin32Window m_iWindow;
        protected int m_iFlags;
        protected unsafe void* m_hLibrary;
        /// <summary>
        /// Stores every setting, calls LoadMontaj, then subscribes the parent-window handlers. If
        /// any step throws, the finally block disposes the base and the exception still propagates,
        /// because there is no catch.
        /// </summary>
        public CGX_NET(string registryKey, string programName, string version, int maxVirtualMemory, IWin32Window parentWindow, int flags) : base()
        {
            // Becomes true only after the last step succeeds. Any exception before that point
            // leaves it false, so the finally block can tell a partial construction from a
            // complete one.
            bool constructed = false;
            try
            {
                m_szProgramName = programName;
                m_szVersion = version;
                m_iMaxVirtualMemory = maxVirtualMemory;
                m_iWindow = parentWindow;
                m_iFlags = flags;
                m_szRegistryKey = registryKey;
                // LoadMontaj runs before the handler subscription. If it fails, no static event
                // has been given a reference to this half-built instance.
                LoadMontaj();
                SetupParentWindowHandlers();
                constructed = true;
            }
            finally
            {
                // The rollback calls base.Dispose rather than this class's Dispose, so Cleanup is
                // skipped for an object that never finished constructing.
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }
        /// <summary>
        /// Builds an instance without loading anything. The settings stay null or zero until a
        /// subclass calls Initialize, but the window handlers are subscribed immediately.
        /// </summary>
        public CGX_NET() : base()
        {
            bool constructed = false;
            try
            {
                m_bCreate = false;
                SetupParentWindowHandlers();
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }
        /// <summary>
        /// Hands an existing handle to the base constructor instead of loading through LoadMontaj.
        /// The same rollback applies if subscribing the handlers throws.
        /// </summary>
        public CGX_NET(IntPtr hHandle) : base(hHandle)
        {
            bool constructed = false;
            try
            {
                m_bCreate = false;
                SetupParentWindowHandlers();
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }
        /// <summary>
        /// This is the disposing=true cleanup step, and it currently does the same work as the
        /// disposing=false path.
        /// </summary>
        private void Destruct()
        {
            Cleanup();
        }
        /// <summary>
        /// Does the same work as the full constructor, minus the handler subscription and the
        /// rollback. If LoadMontaj throws here, the fields have already been overwritten with the
        /// new values.
        /// </summary>
        protected void Initialize(string registryKey, string programName, string version, int maxVirtualMemory, IWin32Window parentWindow, int flags)
        {
            m_szProgramName = programName;
            m_szVersion = version;
            m_iMaxVirtualMemory = maxVirtualMemory;
            m_iWindow = parentWindow;
            m_iFlags = flags;
            m_szRegistryKey = registryKey;
            LoadMontaj();
        }
        /// <summary>
        /// The events are static, so every subscribed instance receives each raise, and calling
        /// this twice adds two subscriptions. While subscribed, the static events hold a reference
        /// to this instance, which keeps it reachable.
        /// </summary>
        protected void SetupParentWindowHandlers()
        {
            GeoEngine.Core.GXNetX.CGXNETCore.OnLockParentWindow += new GeoEngine.Core.GXNetX.CGXNETCore.LockParentWindowHandler(this.LockParentWindow);
            GeoEngine.Core.GXNetX.CGXNETCore.OnUnlockParentWindow += new GeoEngine.Core.GXNetX.CGXNETCore.UnlockParentWindowHandler(this.UnlockParentWindow);
        }
        /// <summary>
        /// Removing a freshly created delegate works because delegates compare equal by target and
        /// method. Each call removes one matching subscription.
        /// </summary>
        protected void TearDownParentWindowHandlers()
        {
            GeoEngine.Core.GXNetX.CGXNETCore.OnLockParentWindow -= new GeoEngine.Core.GXNetX.CGXNETCore.LockParentWindowHandler(this.LockParentWindow);
            GeoEngine.Core.GXNetX.CGXNETCore.OnUnlockParentWindow -= new GeoEngine.Core.GXNetX.CGXNETCore.UnlockParentWindowHandler(this.UnlockParentWindow);
        }
        /// <summary>
        /// If the caller's window differs from the engine's current parent, that window becomes the
        /// new parent and the old parent's id is written to hWndPrevHandle. Example: current parent
        /// 5 and created window 7 makes 7 the parent, sets hWndPrevHandle to 5 and returns 7;
        /// UnlockParentWindow(7, 5) then undoes this.
        /// </summary>
        protected IntPtr LockParentWindow(IWin32Window parentWnd, ref IntPtr hWndPrevHandle)
        {
            // A null window, or one whose Handle is zero, returns IntPtr.Zero without changing
            // anything and leaves hWndPrevHandle as the caller passed it.
            if (parentWnd != null && parentWnd.Handle != IntPtr.Zero)
            {
                int previousWnd = CGUI.GetParentWND(this);
                int lockWnd = CGUI.CreateWNDFromHWND(this, parentWnd);
                // When the created window equals the current parent, the result is zeroed. That
                // makes the matching UnlockParentWindow call a no-op, so the shared parent is not
                // destroyed.
                if (lockWnd != previousWnd)
                {
                    CGUI.SetParentWND(this, lockWnd);
                    // hWndPrevHandle is written only on this branch, which is why the caller must
                    // pass it back to UnlockParentWindow along with the returned lock handle.
                    hWndPrevHandle = new IntPtr(previousWnd);
                }
                else
                {
                    lockWnd = 0;
                }
                return new IntPtr(lockWnd);
            }
            return IntPtr.Zero;
        }
        /// <summary>
        /// A zero lock handle means LockParentWindow changed nothing, so there is nothing to
        /// restore. The steps run in order: restore the previous parent first, then destroy the
        /// lock window, so the engine never keeps a destroyed window as its parent.
        /// </summary>
        protected void UnlockParentWindow(IntPtr hWndLockHandle, IntPtr hWndPrevHandle)
        {
            if (hWndLockHandle != IntPtr.Zero)
            {
                // ToInt32 throws OverflowException on a 64-bit process if the value exceeds the
                // int range. Both handles here started life as ints in LockParentWindow.
                CGUI.SetParentWND(this, hWndPrevHandle.ToInt32());
                GeoEngine.Core.GXNetX.CSYS.Destr(this, hWndLockHandle.ToInt32());
            }
        }
        /// <summary>
        /// On .NET Framework this attribute lets corrupted-state exceptions reach this method's
        /// try/finally, so base disposal still runs. Both branches run Cleanup first and then base
        /// disposal with the same flag.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct();
                }
                finally
                {
                    // The finally block makes the base release run even when Cleanup throws. The
                    // exception then continues out of Dispose.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    // The disposing=false path calls Cleanup directly instead of going through
                    // Destruct. Because the two currently do the same work, a change to Destruct
                    // affects only explicit disposal.
                    Cleanup();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
    public partial class CACQUIRE : GeoEngine.Core.GXNetX.CHANDLE
    {
        /// <summary>
        /// Forwards the core, the handle and bDestroy unchanged to CHANDLE. The constructors are
        /// internal, so only this assembly can create handles around raw int ids.
        /// </summary>
        internal CACQUIRE(GeoEngine.Core.GXNetX.CGXNETCore gxNetShared, int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : base(gxNetShared, iHandle, bDestroy)
        {
        }
        /// <summary>
        /// Leaves the destroy behaviour to CHANDLE's two-argument constructor.
        /// </summary>
        internal CACQUIRE(GeoEngine.Core.GXNetX.CGXNETCore gxNetShared, int iHandle) : base(gxNetShared, iHandle)
        {
        }
        /// <summary>
        /// Creates a handle with whatever defaults CHANDLE's parameterless constructor sets.
        /// </summary>
        internal CACQUIRE() : base()
        {
        }
        private void Destruct()
        {
            Cleanup();
        }
        /// <summary>
        /// Same pattern as CGX_NET.Dispose: Cleanup first, then base disposal in a finally block
        /// with the disposing flag passed through.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Cleanup();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
    /// <summary>
    /// Declares no Destruct or Dispose override, so disposing a CARCDB runs CHANDLE's disposal
    /// alone, with no Cleanup step from this class.
    /// </summary>
    public class CARCDB : GeoEngine.Core.GXNetX.CHANDLE
    {
        internal CARCDB(GeoEngine.Core.GXNetX.CGXNETCore gxNetShared, int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : base(gxNetShared, iHandle, bDestroy)
        {
        }
        internal CARCDB(GeoEngine.Core.GXNetX.CGXNETCore gxNetShared, int iHandle) : base(gxNetShared, iHandle)
        {
        }
        internal CARCDB() : base()
        {
        }
    }
    public partial class CBIGRID : GeoEngine.Core.GXNetX.CHANDLE
    {
        /// <summary>
        /// The U1 marshaling on bDestroy marks a one-byte boolean. It has no effect on calls made
        /// from managed code.
        /// </summary>
        internal CBIGRID(GeoEngine.Core.GXNetX.CGXNETCore gxNetShared, int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : base(gxNetShared, iHandle, bDestroy)
        {
        }
        internal CBIGRID(GeoEngine.Core.GXNetX.CGXNETCore gxNetShared, int iHandle) : base(gxNetShared, iHandle)
        {
        }
        internal CBIGRID() : base()
        {
        }
        private void Destruct()
        {
            Cleanup();
        }
        /// <summary>
        /// Cleanup runs before base.Dispose on both branches, so it executes while the CHANDLE
        /// state is still intact.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Cleanup();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
    public partial class CCOM : GeoEngine.Core.GXNetX.CHANDLE
    {
        /// <summary>
        /// Same three constructor forms as the other handle classes; nothing is validated here, so
        /// a zero or stale id goes straight to CHANDLE.
        /// </summary>
        internal CCOM(GeoEngine.Core.GXNetX.CGXNETCore gxNetShared, int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : base(gxNetShared, iHandle, bDestroy)
        {
        }
        internal CCOM(GeoEngine.Core.GXNetX.CGXNETCore gxNetShared, int iHandle) : base(gxNetShared, iHandle)
        {
        }
        internal CCOM() : base()
        {
        }
        private void Destruct()
        {
            Cleanup();
        }
        /// <summary>
        /// A throw from Cleanup does not skip the base release, because base.Dispose sits in a
        /// finally block on both branches.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Cleanup();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
    public partial class CCSYMB : GeoEngine.Core.GXNetX.CHANDLE
    {
        /// <summary>
        /// Wraps a handle for the given core. The handle's lifetime is governed by the bDestroy
        /// flag held in CHANDLE.
        /// </summary>
        internal CCSYMB(GeoEngine.Core.GXNetX.CGXNETCore gxNetShared, int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : base(gxNetShared, iHandle, bDestroy)
        {
        }
        internal CCSYMB(GeoEngine.Core.GXNetX.CGXNETCore gxNetShared, int iHandle) : base(gxNetShared, iHandle)
        {
        }
        internal CCSYMB() : base()
        {
        }
        private void Destruct()
        {
            Cleanup();
        }
        /// <summary>
        /// Same two-branch disposal; the only difference between the branches is the flag passed to
        /// base.Dispose.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Cleanup();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
    public partial class CDGW : GeoEngine.Core.GXNetX.CHANDLE
    {
        /// <summary>
        /// Internal constructors mean callers outside this assembly receive CDGW instances only
        /// from code that creates them here.
        /// </summary>
        internal CDGW(GeoEngine.Core.GXNetX.CGXNETCore gxNetShared, int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : base(gxNetShared, iHandle, bDestroy)
        {
        }
        internal CDGW(GeoEngine.Core.GXNetX.CGXNETCore gxNetShared, int iHandle) : base(gxNetShared, iHandle)
        {
        }
        internal CDGW() : base()
        {
        }
        private void Destruct()
        {
            Cleanup();
        }
        /// <summary>
        /// Destruct and Cleanup currently do identical work, so both branches release the same
        /// resources before the base runs.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Cleanup();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
    public partial class CDH : GeoEngine.Core.GXNetX.CHANDLE
    {
        /// <summary>
        /// Forwards to CHANDLE with no extra state; everything this wrapper owns lives in the base.
        /// </summary>
        internal CDH(GeoEngine.Core.GXNetX.CGXNETCore gxNetShared, int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : base(gxNetShared, iHandle, bDestroy)
        {
        }
        internal CDH(GeoEngine.Core.GXNetX.CGXNETCore gxNetShared, int iHandle) : base(gxNetShared, iHandle)
        {
        }
        internal CDH() : base()
        {
        }
        private void Destruct()
        {
            Cleanup();
        }
        /// <summary>
        /// Base disposal always receives the disposing value it was given, keeping the base's
        /// explicit-versus-deferred handling intact.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Cleanup();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
    public partial class CDMPPLY : GeoEngine.Core.GXNetX.CHANDLE
    {
        /// <summary>
        /// Two-argument form: whether the handle is destroyed follows CHANDLE's default for that
        /// overload.
        /// </summary>
        internal CDMPPLY(GeoEngine.Core.GXNetX.CGXNETCore gxNetShared, int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : base(gxNetShared, iHandle, bDestroy)
        {
        }
        internal CDMPPLY(GeoEngine.Core.GXNetX.CGXNETCore gxNetShared, int iHandle) : base(gxNetShared, iHandle)
        {
        }
        internal CDMPPLY() : base()
        {
        }
        private void Destruct()
        {
            Cleanup();
        }
        /// <summary>
        /// Like the other overrides, this method adds no guard against repeated calls; any
        /// protection against double disposal has to come from Cleanup or the base.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Cleanup();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
    public partial class CDOCU : GeoEngine.Core.GXNetX.CHANDLE
    {
        /// <summary>
        /// Same forwarding constructors; the int handle is passed through without range checks.
        /// </summary>
        internal CDOCU(GeoEngine.Core.GXNetX.CGXNETCore gxNetShared, int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : base(gxNetShared, iHandle, bDestroy)
        {
        }
        internal CDOCU(GeoEngine.Core.GXNetX.CGXNETCore gxNetShared, int iHandle) : base(gxNetShared, iHandle)
        {
        }
        internal CDOCU() : base()
        {
        }
        private void Destruct()
        {
            Cleanup();
        }
        /// <summary>
        /// Cleanup runs first and base.Dispose follows in a finally block, matching every other
        /// override in this file.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Cleanup();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
    public partial class CDXFI : GeoEngine.Core.GXNetX.CHANDLE
    {
        /// <summary>
        /// The parameterless form creates an empty wrapper whose contents depend entirely on
        /// CHANDLE's defaults.
        /// </summary>
        internal CDXFI(GeoEngine.Core.GXNetX.CGXNETCore gxNetShared, int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : base(gxNetShared, iHandle, bDestroy)
        {
        }
        internal CDXFI(GeoEngine.Core.GXNetX.CGXNETCore gxNetShared, int iHandle) : base(gxNetShared, iHandle)
        {
        }
        internal CDXFI() : base()
        {
        }
        private void Destruct()
        {
            Cleanup();
        }
        /// <summary>
        /// This override keeps the Cleanup-then-base order used throughout the file.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Cleanup();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
    public partial class CEDB : GeoEngine.Core.GXNetX.CHANDLE
    {
        /// <summary>
        /// Forwards core, handle and bDestroy unchanged, exactly like the sibling wrappers.
        /// </summary>
        internal CEDB(GeoEngine.Core.GXNetX.CGXNETCore gxNetShared, int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : base(gxNetShared, iHandle, bDestroy)
        {
        }
        internal CEDB(GeoEngine.Core.GXNetX.CGXNETCore gxNetShared, int iHandle) : base(gxNetShared, iHandle)
        {
        }
        internal CEDB() : base()
        {
        }
        private void Destruct()
        {
            Cleanup();
        }
        /// <summary>
        /// The disposing flag selects between Destruct and a direct Cleanup call, and then reaches
        /// the base unchanged.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Cleanup();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
    public partial class CEDOC : GeoEngine.Core.GXNetX.CHANDLE
    {
        /// <summary>
        /// Builds a CEDOC around an existing engine handle owned by the given core.
        /// </summary>
        internal CEDOC(GeoEngine.Core.GXNetX.CGXNETCore gxNetShared, int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : base(gxNetShared, iHandle, bDestroy)
        {
        }
        internal CEDOC(GeoEngine.Core.GXNetX.CGXNETCore gxNetShared, int iHandle) : base(gxNetShared, iHandle)
        {
        }
        internal CEDOC() : base()
        {
        }
        private void Destruct()
        {
            Cleanup();
        }
        /// <summary>
        /// A throw from Cleanup on either branch still lets the base release its handle before the
        /// exception leaves.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Cleanup();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
    public partial class CEMAP : GeoEngine.Core.GXNetX.CHANDLE
    {
        /// <summary>
        /// Same three constructors as every other handle class in this file.
        /// </summary>
        internal CEMAP(GeoEngine.Core.GXNetX.CGXNETCore gxNetShared, int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : base(gxNetShared, iHandle, bDestroy)
        {
        }
        internal CEMAP(GeoEngine.Core.GXNetX.CGXNETCore gxNetShared, int iHandle) : base(gxNetShared, iHandle)
        {
        }
        internal CEMAP() : base()
        {
        }
        private void Destruct()
        {
            Cleanup();
        }
        /// <summary>
        /// Follows the same disposal order as the classes above: Cleanup first, then base.Dispose
        /// with the disposing value passed through.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Cleanup();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
#pragma warning restore 1591
