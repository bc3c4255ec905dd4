/*
 * Bridges a native C++ runtime layer and managed wrapper classes. Module1 holds process-wide
 * static state for module load and unload: a message slot in native language-support memory holds
 * the text reported if loading fails, a domain counter decides when process-wide teardown runs,
 * and a reference-counted lock object guards setup of the exit lists. Native memory blocks store a
 * GCHandle as an int so native code can reach the managed CHANDLE that owns them, and
 * FreeRootHandle or DeleteHandleRoot must release that handle. CGX_NET keeps program settings and
 * reads a per-thread handle that each CHANDLE copies when it is built. The CHANDLE subclasses
 * release their own native state and then chain to the base Dispose.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Threading;
using Ixritra.GXNet;

#pragma warning disable 109
#pragma warning disable 1591  //No XML warnings

internal partial class Module1
{
    /// <summary>
    /// Reads the first four bytes of the root as a GCHandle value, frees that handle and zeroes the
    /// slot. After this the managed object the handle kept reachable can be collected, and a later
    /// read of the slot sees zero rather than a freed handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeRootHandle(HandleRoot *e)
    {
        IntPtr p = new IntPtr(*(int *)e);
        GCHandle t = (GCHandle)p;
        t.Free();
        *(int *)e = (0);
    }

    /// <summary>
    /// Appends pSource to the wide path in pDest and inserts a backslash separator when one is
    /// needed. size is the capacity of pDest in chars and is passed on to wcscat_s. An empty
    /// destination receives the source unchanged.
    /// </summary>
    internal static unsafe void wfilecat(char* pDest, char* pSource, uint size)
    {
        if (*(ushort *)pDest != (0))
        {
            char fileName;
            char* pEnd;
            char* ptr = pDest;
            // Walks forward from the second char until it reaches the terminator. Starting one
            // past the first char is enough, because the check above already found that char
            // nonzero.
            do
            {
                ptr = ((char *)(((nint)ptr) + (2)));
                fileName = *ptr;
            }
            while ((short)fileName != (0));
            // Turns the byte offset of the terminator into a char count n and points pEnd at index
            // n-1, the last char. For "dir" the terminator is at index 3, so pEnd points at 'r'.
            pEnd = ((char *)(((((((nint)ptr) - ((nint)pDest)) >> 1) * (2)) + ((nint)pDest)) - (2)));
            // Requires n + 1 < size, which leaves room for a separator and a new terminator; for
            // "dir" with size 260 the test is 4 < 260. When the test fails, pDest is left as it
            // was and nothing is appended.
            if ((((((nint)pEnd) - ((nint)pDest)) >> 1) + 2 < (int)size))
            {
                ushort unicodeChar = *pEnd;
                // Chooses by the last char. A colon (58) or a backslash (92) already ends a
                // prefix, so the source is appended as is. A forward slash (47) is first rewritten
                // to a backslash.
                switch (unicodeChar)
                {
                    case (58):
                        wcscat_s(pDest, size, pSource);
                        return;
                    case (92):
                        wcscat_s(pDest, size, pSource);
                        return;
                    case (47):
                        *pEnd = '\\';
                        wcscat_s(pDest, size, pSource);
                        return;
                }
                // Any other last char gets a backslash written after it and a fresh terminator, so
                // "dir" becomes "dir\" before the source is appended.
                pEnd = ((char *)(((nint)pEnd) + (2)));
                *pEnd = '\\';
                *(((char *)(((nint)pEnd) + (2)))) = '\0';
                wcscat_s(pDest, size, pSource);
            }
        }
        else
        {
            wcscat_s(pDest, size, pSource);
        }
    }

    /// <summary>
    /// Recovers the CHANDLE whose GCHandle sits in the root at p and calls its delete delegate with
    /// the same raw address, which lets native code reach the managed wrapper. Every CHANDLE
    /// constructor sets the delegate to null, so it must be assigned before this runs.
    /// </summary>
    internal static unsafe void InvokeDeleteDelegate(void *p)
    {
        IntPtr managedAddressPtr = new IntPtr(p);
        HandleRoot *h = (HandleRoot *)p;
        CHANDLE chandle = GetHandleObject(h);
        chandle.m_pDelegate(managedAddressPtr);
    }

    /// <summary>
    /// Frees the root's GCHandle first, then releases the memory only when bit 0 of the flag is
    /// set. The pointer is returned either way; with the bit clear, the caller still owns the
    /// storage.
    /// </summary>
    internal static unsafe void* DeleteHandleRoot(_CHANDLE *p, uint vector_ctor_iter)
    {
        FreeRootHandle((HandleRoot *)p);
        if (((ulong)vector_ctor_iter & (byte)(1U)) != 0)
        {
            delete((void*)p);
        }
        return p;
    }

    /// <summary>
    /// Reads the same four-byte GCHandle slot as FreeRootHandle and returns its target as a
    /// CHANDLE. It is only meaningful between a CHANDLE constructor storing the handle and
    /// FreeRootHandle clearing it.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe CHANDLE GetHandleObject(HandleRoot *e)
    {
        IntPtr p = new IntPtr(*(int *)e);
        GCHandle t = (GCHandle)p;
        return (CHANDLE) t.Target;
    }

    /// <summary>
    /// Returns an ANSI copy of the recorded unhandled-exception text. When no such text is
    /// recorded, it returns the current managed stack trace instead, with each newline widened to
    /// CR LF. The buffer comes from Marshal.StringToHGlobalAnsi and nothing here frees it, so the
    /// receiver is responsible for releasing it.
    /// </summary>
    internal static unsafe sbyte* pcGetDotNetStack()
    {
        if (string.IsNullOrEmpty(Ixritra.Exceptions.UnhandledException.UnhandledExceptionInfo))
        {
            IntPtr p = Marshal.StringToHGlobalAnsi(Environment.StackTrace.Replace("\n", "\r\n"));
            return (sbyte*)p.ToPointer();
        }
        IntPtr intPtr = Marshal.StringToHGlobalAnsi(Ixritra.Exceptions.UnhandledException.UnhandledExceptionInfo);
        return (sbyte*)intPtr.ToPointer();
    }

    /// <summary>
    /// Passes the call straight through to pcGetDotNetStack; ownership of the returned buffer is
    /// the same.
    /// </summary>
    internal static unsafe sbyte* pcGetDotNetStack_C()
    {
        return pcGetDotNetStack();
    }

    internal static unsafe int FilterFunctionStub_C(_EXCEPTION_POINTERS* pExp)
    {
        return (FilterFunctionStub(pExp));
    }

    /// <summary>
    /// Returns false only when the DLL-main reason is 0 or 1 and the vcclrit reason is still
    /// uint.MaxValue. Every other case returns true: an unset DLL-main reason (uint.MaxValue), a
    /// set vcclrit reason, or any other DLL-main value. For example, reasons 1 and uint.MaxValue
    /// give false, while 2 and uint.MaxValue give true.
    /// </summary>
    [return : MarshalAs(UnmanagedType.U1)]
    internal static bool CanRunManagedInitialization()
    {
        return ((byte)((__native_dllmain_reason == uint.MaxValue ? 0 : 1)) == 0)
            ||  ((byte)((__native_vcclrit_reason == uint.MaxValue ? 0 : 1)) != 0)
            ||  ((byte)((__native_dllmain_reason == 1 ? 1 : 0)) == 0
                && (byte)((__native_dllmain_reason == 0 ? 1 : 0)) == 0 ? 1 : 0) != 0;
    }

    /// <summary>
    /// Bundles the failure that stopped the load with a second failure raised while cleaning up
    /// after it. nestedException may be null when the second throw was not an Exception.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
    {
        throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
    }

        internal static void ThrowModuleLoadException(string errorMessage, System.Exception innerException)
        {
            throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
        }

    internal static void RegisterModuleUninitializer(System.EventHandler handler)
    {
        CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Rebuilds a System.Guid field by field from the 16-byte native layout: a uint at offset 0,
    /// ushorts at offsets 4 and 6, then eight single bytes. The multi-byte fields are read in the
    /// machine's byte order.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Guid ToGuid(_GUID* guid)
    {
      byte* bytes = (byte*)guid;
      System.Guid guid1 = new System.Guid(*(uint*)bytes, *(ushort*)(bytes + 4), *(ushort*)(bytes + 6), bytes[8], bytes[9], bytes[10], bytes[11], bytes[12], bytes[13], bytes[14], bytes[15]);
      return guid1;
    }

    [SecuritySafeCritical]
    internal static unsafe int DefaultDomainCallback(void* cookie)
    {
        GC.KeepAlive((object)int.MaxValue);
        return 0;
    }

    /// <summary>
    /// Because &amp;&amp; binds tighter than ||, this is true in two cases. The first is a domain
    /// that is uninitializing before per-domain setup finished. The second is a domain that is
    /// unloaded with neither process setup nor native startup having begun.
    /// </summary>
    [SecuritySafeCritical]
    [return : MarshalAs(UnmanagedType.U1)]
    internal static bool IsUninitializationPending()
    {
      return ((IsDomainUninitializing() && !Module1.s_appDomainInitialized || IsDomainUnloaded() && !Module1.s_processInitialized && Module1.__native_startup_state == __enative_startup_state.__uninitialized) ? 1 : 0) != 0;
    }

    [return : MarshalAs(UnmanagedType.U1)]
    internal static bool IsDefaultDomain()
    {
      return Module1.s_isDefaultDomain;
    }

    /// <summary>
    /// Each Reset method returns one static flag or progress state to its starting value and
    /// touches nothing else.
    /// </summary>
    internal static void ResetNativeInitialized()
    {
      Module1.s_nativeInitialized = 0;
    }

    internal static void ResetUninitializeStarted()
    {
      Module1.s_uninitializeStarted = 0;
    }

    internal static void ResetPerProcessInitialized()
    {
      Module1.s_perProcessInitialized = false;
    }

    internal static void ResetVtablesState()
    {
      Module1.s_vtablesState = CrtImplementationDetails.Progress.State.Uninitialized;
    }

    internal static void ResetNativeState()
    {
      Module1.s_nativeState = CrtImplementationDetails.Progress.State.Uninitialized;
    }

    internal static void ResetPerProcessState()
    {
      Module1.s_perProcessState = CrtImplementationDetails.Progress.State.Uninitialized;
    }

    internal static void ResetPerAppDomainState()
    {
      Module1.s_perAppDomainState = CrtImplementationDetails.Progress.State.Uninitialized;
    }

    /// <summary>
    /// Stores this stage's message before running default-domain setup. A failure raised afterwards
    /// is then reported with this text wherever GetMessage reads it back, as the catch blocks in
    /// Initialize do.
    /// </summary>
    [SecurityCritical]
    internal static unsafe void InitializeDefaultDomain(CrtImplementationDetails.LanguageSupport* pLanguageSupport)
    {
      Module1.SetMessage((MessageRoot*) pLanguageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
      Module1.RunDefaultDomainInitialization();
    }

    /// <summary>
    /// Sets the failure message for this stage, then registers DomainUnload as a module
    /// uninitializer so that it runs when the domain unloads.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void RegisterUnloadEvents(CrtImplementationDetails.LanguageSupport* pLanguageSupport)
    {
      Module1.SetMessage((MessageRoot*) pLanguageSupport, "The C++ module failed to load during registration for the unload events.\n");
      Module1.RegisterModuleUninitializer(new EventHandler(DomainUnload));
    }

    [SecurityCritical]
    internal static void RunAppExitCallbacks()
    {
      Module1._app_exit_callback();
    }

    /// <summary>
    /// Runs the per-domain exit callbacks and clears the domain flag. The CRT exit and the reset of
    /// native startup state run only when this module owns native startup. Ownership is dropped
    /// right after, so those steps cannot run twice. It always returns 0.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int ExitCallback(void* cookie)
    {
      Module1._exit_callback();
      Module1.s_appDomainInitialized = false;
      if (Module1.s_ownsNativeStartup)
      {
        Module1._cexit();
        Module1.__native_startup_state = __enative_startup_state.__uninitialized;
        Module1.s_ownsNativeStartup = false;
      }
      Module1.s_processInitialized = false;
      return 0;
    }

    /// <summary>
    /// Tears down only when native initialization happened. Interlocked.Exchange lets exactly one
    /// caller through: the first sets s_uninitializeStarted to 1 and sees 0, and any later call
    /// sees 1 and returns. Only the caller whose decrement brings the domain count to 0 runs
    /// process uninitialization, and it does so after the app exit callbacks.
    /// </summary>
    [SecurityCritical]
    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void DomainUnload(object source, EventArgs arguments)
    {
      if (Module1.s_nativeInitialized != 0 && Interlocked.Exchange(ref Module1.s_uninitializeStarted, 1) == 0)
      {
        bool lastDomain = Interlocked.Decrement(ref Module1.s_domainCount) == 0;
        Module1.RunAppExitCallbacks();
        if (lastDomain)
          Module1.UninitializeProcess();
      }
    }

    /// <summary>
    /// Undoes the domain count increment made by Initialize after a load failure and runs the same
    /// exit steps as DomainUnload, but without the run-once guard. Any failure here is rethrown as
    /// a nested module-load exception that also carries the original failure. The parameterless
    /// catch handles thrown objects that are not Exception and passes null for them.
    /// </summary>
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal static unsafe void Cleanup(CrtImplementationDetails.LanguageSupport* pLanguageSupport, Exception innerException)
    {
      try
      {
        bool lastDomain = Interlocked.Decrement(ref Module1.s_domainCount) == 0;
        Module1.RunAppExitCallbacks();
        if (lastDomain)
          Module1.UninitializeProcess();
      }
      catch (Exception ex)
      {
        Module1.ThrowNestedModuleLoadException(innerException, ex);
      }
      catch
      {
        Module1.ThrowNestedModuleLoadException(innerException, (Exception) null);
      }
    }

    /// <summary>
    /// Allocates the message handle inside the language-support block and returns the same pointer.
    /// DestroyLanguageSupport frees the handle, and SetMessage and GetMessage are only valid
    /// between the two calls.
    /// </summary>
    [SecurityCritical]
    internal static unsafe CrtImplementationDetails.LanguageSupport* CreateLanguageSupport(CrtImplementationDetails.LanguageSupport* pLanguageSupport)
    {
      Module1.AllocMessageHandle((MessageRoot*) pLanguageSupport);
      return pLanguageSupport;
    }

    [SecurityCritical]
    internal static unsafe void DestroyLanguageSupport(CrtImplementationDetails.LanguageSupport* pLanguageSupport)
    {
      Module1.FreeMessageHandle((MessageRoot*) pLanguageSupport);
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void Initialize(CrtImplementationDetails.LanguageSupport* pLanguageSupport)
    {
      bool flag = false;
      // Marks a constrained region so the runtime prepares the handlers below ahead of time.
      RuntimeHelpers.PrepareConstrainedRegions();
      try
      {
        Module1.SetMessage((MessageRoot*) pLanguageSupport, "The C++ module failed to load.\n");
        // Putting the work in the finally of an empty try keeps an asynchronous abort from
        // splitting the count increment from the flag update. The catch blocks therefore never see
        // the count raised while the flag is still false.
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
        }
        finally
        {
          Interlocked.Increment(ref Module1.s_domainCount);
          flag = true;
        }
        // Any exception from module initialization lands in the handlers below, together with
        // whatever stage message was stored last.
        Module1.InitializeModule(pLanguageSupport);
      }
      catch (Exception ex)
      {
        // Cleanup runs only if the count was raised, which keeps increments and decrements paired.
        // If Cleanup itself throws, its nested exception leaves from here and the module-load
        // exception below is never raised.
        if (flag)
          Module1.Cleanup(pLanguageSupport, ex);
        Module1.ThrowModuleLoadException(Module1.GetMessage((MessageRoot*) pLanguageSupport), ex);
      }
      catch
      {
        if (flag)
          Module1.Cleanup(pLanguageSupport, (Exception) null);
        Module1.ThrowModuleLoadException(Module1.GetMessage((MessageRoot*) pLanguageSupport), (Exception) null);
      }
    }

    /// <summary>
    /// Allocates a handle whose target is null and stores its value as an int in the first four
    /// bytes of the block. SetMessage later retargets this same handle instead of allocating a new
    /// one.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe MessageRoot* AllocMessageHandle(MessageRoot* pLanguageSupport)
    {
      IntPtr intPtr = (IntPtr) GCHandle.Alloc((object) null);
      *(int*) pLanguageSupport = (int) intPtr;
      return pLanguageSupport;
    }

    /// <summary>
    /// Frees the message handle and zeroes the slot. Any SetMessage or GetMessage call after this
    /// has no valid handle to read.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeMessageHandle(MessageRoot* pLanguageSupport)
    {
      IntPtr intPtr = new IntPtr(*(int*) pLanguageSupport);
      GCHandle gcHandle = (GCHandle) intPtr;
      gcHandle.Free();
      *(int*) pLanguageSupport = 0;
    }

    /// <summary>
    /// Retargets the existing handle to the new string, so AllocMessageHandle must have run first.
    /// The block pointer is returned unchanged.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe MessageRoot* SetMessage(MessageRoot* pLanguageSupport, string message)
    {
      IntPtr intPtr = new IntPtr(*(int*) pLanguageSupport);
      GCHandle gcHandle = (GCHandle) intPtr;
      gcHandle.Target = (object) message;
      return pLanguageSupport;
    }

    /// <summary>
    /// Returns the string target of the message handle, which is null if SetMessage has not run
    /// since the handle was allocated.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe string GetMessage(MessageRoot* pLanguageSupport)
    {
      IntPtr intPtr = new IntPtr(*(int*) pLanguageSupport);
      GCHandle gcHandle = (GCHandle) intPtr;
      return (string) gcHandle.Target;
    }

    /// <summary>
    /// Wraps the stored lock handle as a boxed GCHandle, or returns null when no handle is stored.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ValueType GetLockHandle()
    {
      if (Module1.s_lockHandle != null)
        return (ValueType) GCHandle.FromIntPtr(new IntPtr(Module1.s_lockHandle));
      else
        return (ValueType) null;
    }

    /// <summary>
    /// Clears the stored handle and then hands the new object to SetLockObject to install.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void CreateLockObject(object value)
    {
      Module1.s_lockHandle = null;
      Module1.SetLockObject(value);
    }

    [DebuggerStepThrough]
    [return : MarshalAs(UnmanagedType.U1)]
    [SecuritySafeCritical]
    internal static bool HasLockObject()
    {
      return Module1.GetLockObject() != null;
    }

    /// <summary>
    /// Creates the lock object lazily on first use and starts the count at 0, so the first
    /// reference makes it 1. Each later call adds one more reference.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void AddLockReference()
    {
      if (!Module1.HasLockObject())
      {
        Module1.CreateLockObject((object) new object());
        Module1.s_lockCount = 0;
      }
      ++Module1.s_lockCount;
    }

    /// <summary>
    /// Removes one reference and destroys the lock object when the count reaches 0. Example: two
    /// acquires give 2, one release gives 1 and keeps the object, a second release gives 0 and
    /// destroys it. Called at count 0, it moves the count to -1 and destroys nothing.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void RemoveLockReference()
    {
      --Module1.s_lockCount;
      if (Module1.s_lockCount != 0)
        return;
      Module1.DestroyLockObject();
    }

    /// <summary>
    /// Adds a reference and reports whether a lock object now exists.
    /// </summary>
    [DebuggerStepThrough]
    [return : MarshalAs(UnmanagedType.U1)]
    [SecurityCritical]
    internal static bool AcquireLock()
    {
      Module1.AddLockReference();
      return Module1.HasLockObject();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ReleaseLock()
    {
      Module1.RemoveLockReference();
    }

    /// <summary>
    /// When the lock is acquired, allocates a 128-byte native table with a recorded capacity of 32
    /// and stores its start through EncodePointer. End is set equal to begin, so no entries are
    /// recorded yet. Returns 1 in that case; otherwise returns 0 and allocates nothing.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_m()
    {
      bool flag = true;
      int num = 0;
      if (Module1.AcquireLock() == flag)
      {
        IntPtr cb = Marshal.AllocHGlobal(128);
        Module1.s_onExitBegin = (delegate*<void>*) Module1.EncodePointer(cb.ToPointer());
        Module1.s_onExitEnd = Module1.s_onExitBegin;
        Module1.s_onExitSize = 32U;
        num = 1;
      }
      return num;
    }

    /// <summary>
    /// Does the same setup for the per-appdomain exit list, but returns 1 even when the lock was
    /// not acquired and nothing was allocated.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
      if (Module1.AcquireLock() == true)
      {
        IntPtr intPtr = Marshal.AllocHGlobal(128);
        Module1.__onexitbegin_app_domain = (delegate*<void>*) Module1.EncodePointer(intPtr.ToPointer());
        Module1.__onexitend_app_domain = Module1.__onexitbegin_app_domain;
        Module1.__exit_list_size_app_domain = 32U;
      }
      return 1;
    }

    /// <summary>
    /// Uses the ThisModule type to find the module this code is loaded from.
    /// </summary>
    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
      return typeof (CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the pointer value as a metadata method token, resolves it against this module and
    /// returns the native entry point of that method. The token must therefore belong to this
    /// module.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
      IntPtr functionPointer = Module1.GetThisModuleHandle().ResolveMethodHandle((int)(void*)methodToken).GetFunctionPointer();
      return (delegate*<void*>) functionPointer.ToPointer();
    }
}

namespace Ixritra.GXNet
{
  public partial class CGX_NET : IDisposable
  {
    /// <summary>
    /// A shared encoder exposed through the utf8 property. Built with the default constructor, it
    /// writes no byte-order mark.
    /// </summary>
    private static UTF8Encoding m_utf8 = new UTF8Encoding();
    private string m_szProgramName;
    private string m_szVersion;
    private string m_szRegistryKey;
    private int m_iMaxVirtualMemory;
    private int m_iWindowHandle;
    private int m_iFlags;
    private unsafe void* m_hLibrary;
    private bool m_bDisposed;
    private bool m_bCreate;
    private IntPtr m_hGeoGxHandle;
    private IntPtr m_hPrevGeoGxHandle;

    /// <summary>
    /// Reads from a named thread data slot, so each thread sees only the value it stored itself. A
    /// thread that has stored nothing gets IntPtr.Zero.
    /// </summary>
    public static IntPtr GetGeoGXHandle()
    {
      object data = Thread.GetData(Thread.GetNamedDataSlot("geogx_handle"));
      if (data != null)
        return (IntPtr) data;
      else
        return IntPtr.Zero;
    }

    public string ProgramName
    {
      get
      {
        return this.m_szProgramName;
      }
    }

    public string Version
    {
      get
      {
        return this.m_szVersion;
      }
    }

    public int MaxVirtualMemory
    {
      get
      {
        return this.m_iMaxVirtualMemory;
      }
    }

    public int WindowHandle
    {
      get
      {
        return this.m_iWindowHandle;
      }
    }

    public static UTF8Encoding utf8
    {
      get
      {
        return CGX_NET.m_utf8;
      }
    }

    /// <summary>
    /// Stores every setting before calling LoadMontaj, so the fields are already in place when that
    /// call runs.
    /// </summary>
    public void Initialize(string szKey, string szProgramName, string szVersion, int iMaxVirtualMemory, int iWindowHandle, int iFlags)
    {
      this.m_szProgramName = szProgramName;
      this.m_szVersion = szVersion;
      this.m_iMaxVirtualMemory = iMaxVirtualMemory;
      this.m_iWindowHandle = iWindowHandle;
      this.m_iFlags = iFlags;
      this.m_szRegistryKey = szKey;
      this.LoadMontaj();
    }

    private void DisposeManaged()
    {
      this.ReleaseNative();
    }

    /// <summary>
    /// Both branches end in ReleaseNative, because DisposeManaged only forwards to it; the
    /// disposing flag only chooses which route is taken.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
        this.DisposeManaged();
      else
        this.ReleaseNative();
    }

    /// <summary>
    /// After the native release, tells the runtime not to finalize this object.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }

  public partial class CHANDLE : IDisposable
  {
    /// <summary>
    /// Native handle value. Zero means null or deleted, which CheckValid, bIsValid and bIsNull all
    /// test.
    /// </summary>
    protected int m_hHandle;
    /// <summary>
    /// The calling thread's handle, copied when the object is built.
    /// </summary>
    protected IntPtr m_pGeoGXHandle;
    protected bool m_bDisposed;
    /// <summary>
    /// Called by InvokeDeleteDelegate with the native root address; every constructor starts it as
    /// null.
    /// </summary>
    public CHANDLE.DeleteDelegate m_pDelegate;
    /// <summary>
    /// Four-byte native root that holds the GCHandle to this object; it stays null if the native
    /// allocation returned null.
    /// </summary>
    private unsafe _CHANDLE* m_pHandle;
    /// <summary>
    /// True from the one-argument and protected constructors; set by the caller in the two-argument
    /// one.
    /// </summary>
    protected bool m_bDestroy;

    public unsafe CHANDLE(int iHandle, bool bDestroy)
    {      
        int iHandle1 = iHandle;
        this.m_hHandle = iHandle1;
        this.m_bDisposed = false;
        this.m_pDelegate = (CHANDLE.DeleteDelegate) null;
        this.m_bDestroy = bDestroy;

        // Allocates the four-byte native root that will hold the GCHandle value.
        _CHANDLE* rcx = (_CHANDLE *)Module1.@new(4U);

        // The flag is set true on both branches. So the finally deletes the block only when
        // GCHandle.Alloc throws, and a null allocation is never passed to delete.
        bool flag = false;
        _CHANDLE* p;
        try
        {
            if (rcx != null)
            {
                // A normal GCHandle keeps this object reachable until FreeRootHandle frees it. The
                // int stored in the block is what GetHandleObject reads back.
                IntPtr managedAddressPtr = (IntPtr)GCHandle.Alloc((object) this);
                *(int*) rcx = (int) managedAddressPtr;
                p = rcx;
                flag = true;
            }
            else
            {
                p = (_CHANDLE*) 0;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)rcx);
        }
        this.m_pHandle = p;
        // Copies the thread's handle at this moment; later changes to the thread slot do not
        // affect this object.
        IntPtr geoGxHandle = CGX_NET.GetGeoGXHandle();
        this.m_pGeoGXHandle = geoGxHandle;
    }

    /// <summary>
    /// Builds the object the same way as the two-argument constructor, with bDestroy fixed to true.
    /// </summary>
    public unsafe CHANDLE(int iHandle)
    {
      int iHandle1 = iHandle;
      this.m_hHandle = iHandle1;
      this.m_bDisposed = false;
      this.m_pDelegate = (CHANDLE.DeleteDelegate) null;
      this.m_bDestroy = true;

      _CHANDLE *rcx = (_CHANDLE*) Module1.@new(4U);
      bool flag = false;
      _CHANDLE* p;
      try
      {
        if (rcx != null)
        {
          IntPtr managedAddressPtr = (IntPtr)GCHandle.Alloc((object) this);
          *(int*) rcx = (int) managedAddressPtr;
          p = rcx;
          flag = true;
        }
        else
        {
          p = (_CHANDLE*) 0;
          flag = true;
        }
      }
      finally
      {
        if (!flag)
          Module1.delete((void*)rcx);
      }
      this.m_pHandle = p;
      IntPtr geoGxHandle = CGX_NET.GetGeoGXHandle();
      this.m_pGeoGXHandle = geoGxHandle;
    }

    /// <summary>
    /// Starts with handle 0, so bIsNull is true and CheckValid throws until Handle is assigned.
    /// </summary>
    protected unsafe CHANDLE()
    {
        this.m_hHandle = 0;
        this.m_bDisposed = false;
        this.m_pDelegate = (CHANDLE.DeleteDelegate) null;
        this.m_bDestroy = true;

        _CHANDLE* rcx = (_CHANDLE *)Module1.@new(4U);

        bool flag = false;
        _CHANDLE* p;
        try
        {
            if (rcx != null)
            {
                IntPtr managedAddressPtr = (IntPtr)GCHandle.Alloc((object) this);
                *(int*) rcx = (int) managedAddressPtr;
                p = rcx;
                flag = true;
            }
            else
            {
                p = (_CHANDLE*) 0;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)rcx);
        }
        this.m_pHandle = p;
        IntPtr geoGxHandle = CGX_NET.GetGeoGXHandle();
        this.m_pGeoGXHandle = geoGxHandle;
    }

    private void DisposeManaged()
    {
      this.ReleaseNative();
    }

    /// <summary>
    /// The setter changes only the stored value; it does not touch the native root or the GCHandle.
    /// </summary>
    public int Handle
    {
      get
      {
        return this.m_hHandle;
      }
      set
      {
        this.m_hHandle = value;
      }
    }

    public IntPtr GeoGXHandle
    {
      get
      {
        return this.m_pGeoGXHandle;
      }
      private set
            {
                this.m_pGeoGXHandle = value;
            }
    }

    public CHANDLE.DeleteDelegate Delegate
    {
      get
      {
        return this.m_pDelegate;
      }
    }

        /// <summary>
        /// Throws CREFERENCE_ERROR for a zero handle, whether it was never set or cleared by
        /// OnDelete.
        /// </summary>
        public void CheckValid()
        {
            if (this.m_hHandle == 0)
                throw new CREFERENCE_ERROR();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool bIsValid()
        {
            return this.m_hHandle != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool bIsNull()
        {
            return this.m_hHandle == 0;
        }

        /// <summary>
        /// Has the DeleteDelegate signature. It ignores the address and zeroes the handle, after
        /// which CheckValid throws and bIsNull returns true.
        /// </summary>
        protected void OnDelete(IntPtr p)
        {
            this.m_hHandle = 0;
        }

        /// <summary>
        /// Either branch reaches ReleaseNative; disposing only chooses whether it goes through
        /// DisposeManaged.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                this.DisposeManaged();
            else
                this.ReleaseNative();
        }

        /// <summary>
        /// Releases the native state, then stops the runtime from finalizing this object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize((object) this);
        }

    public delegate void DeleteDelegate(IntPtr p);
  }

  /// <summary>
  /// Raised by CheckValid when the wrapped handle is zero.
  /// </summary>
  public class CREFERENCE_ERROR : ApplicationException
  {
    public CREFERENCE_ERROR()
      : base("Class handle has been previously deleted")
    {
    }
  }

  /// <summary>
  /// Carries the originating module name and a numeric code alongside the message text.
  /// </summary>
  public class CERROR : ApplicationException
  {
    private string m_szModuleName;
    private int m_iErrorCode;

    public string ModuleName
    {
      get
      {
        return this.m_szModuleName;
      }
    }

    public int Code
    {
      get
      {
        return this.m_iErrorCode;
      }
    }

    public CERROR(string szModuleName, string szError, int iCode)
      : base(szError)
    {
      this.m_szModuleName = szModuleName;
      this.m_iErrorCode = iCode;
    }
  }

  /// <summary>
  /// Adds no disposal of its own, so CHANDLE.Dispose handles release.
  /// </summary>
  public class CMATH : CHANDLE
  {
    public CMATH(int iHandle, bool bDestroy)
      : base(iHandle, bDestroy)
    {
    }

    public CMATH(int iHandle)
      : base(iHandle)
    {
    }

    protected CMATH()
    {
    }
  }

  public partial class CBF : CHANDLE
  {
    public CBF(int iHandle, bool bDestroy)
      : base(iHandle, bDestroy)
    {
    }

    public CBF(int iHandle)
      : base(iHandle)
    {
    }

    protected CBF()
    {
    }

    private void DisposeManaged()
    {
      this.ReleaseNative();
    }

    /// <summary>
    /// Releases this class's native state first, then calls CHANDLE.Dispose with the same flag from
    /// a finally, so the base release still runs if this one throws. The checked blocks wrap no
    /// arithmetic.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
        checked
        {
          try
          {
            this.DisposeManaged();
          }
          finally
          {
            base.Dispose(true);
          }
        }
      else
        checked
        {
          try
          {
            this.ReleaseNative();
          }
          finally
          {
            base.Dispose(false);
          }
        }
    }
  }

  public partial class CDAP : CHANDLE
  {
    public CDAP(int iHandle, bool bDestroy)
      : base(iHandle, bDestroy)
    {
    }

    public CDAP(int iHandle)
      : base(iHandle)
    {
    }

    protected CDAP()
    {
    }

    private void DisposeManaged()
    {
      this.ReleaseNative();
    }

    /// <summary>
    /// Uses the same order as CBF: the derived release runs first, then the base Dispose runs from
    /// the finally.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
        checked
        {
          try
          {
            this.DisposeManaged();
          }
          finally
          {
            base.Dispose(true);
          }
        }
      else
        checked
        {
          try
          {
            this.ReleaseNative();
          }
          finally
          {
            base.Dispose(false);
          }
        }
    }
  }

  public partial class CVV : CHANDLE
  {
    public CVV(int iHandle, bool bDestroy)
      : base(iHandle, bDestroy)
    {
    }

    public CVV(int iHandle)
      : base(iHandle)
    {
    }

    protected CVV()
    {
    }

    private void DisposeManaged()
    {
      this.ReleaseNative();
    }

    /// <summary>
    /// Release here comes before the base call, and the base call runs even if ReleaseNative
    /// throws.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
        checked
        {
          try
          {
            this.DisposeManaged();
          }
          finally
          {
            base.Dispose(true);
          }
        }
      else
        checked
        {
          try
          {
            this.ReleaseNative();
          }
          finally
          {
            base.Dispose(false);
          }
        }
    }
  }

  public partial class CVA : CHANDLE
  {
    public CVA(int iHandle, bool bDestroy)
      : base(iHandle, bDestroy)
    {
    }

    public CVA(int iHandle)
      : base(iHandle)
    {
    }

    protected CVA()
    {
    }

    private void DisposeManaged()
    {
      this.ReleaseNative();
    }

    /// <summary>
    /// Follows the CBF pattern: this class releases its state, then CHANDLE.Dispose runs in the
    /// finally with the same flag.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
        checked
        {
          try
          {
            this.DisposeManaged();
          }
          finally
          {
            base.Dispose(true);
          }
        }
      else
        checked
        {
          try
          {
            this.ReleaseNative();
          }
          finally
          {
            base.Dispose(false);
          }
        }
    }
  }

  public partial class CACQUIRE : CHANDLE
  {
    public CACQUIRE(int iHandle, bool bDestroy)
      : base(iHandle, bDestroy)
    {
    }

    public CACQUIRE(int iHandle)
      : base(iHandle)
    {
    }

    protected CACQUIRE()
    {
    }

    private void DisposeManaged()
    {
      this.ReleaseNative();
    }

    /// <summary>
    /// Releases this class's state first, then the finally guarantees that CHANDLE.Dispose also
    /// runs.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
        checked
        {
          try
          {
            this.DisposeManaged();
          }
          finally
          {
            base.Dispose(true);
          }
        }
      else
        checked
        {
          try
          {
            this.ReleaseNative();
          }
          finally
          {
            base.Dispose(false);
          }
        }
    }
  }

  public partial class CDB : CHANDLE
  {
    public CDB(int iHandle, bool bDestroy)
      : base(iHandle, bDestroy)
    {
    }

    public CDB(int iHandle)
      : base(iHandle)
    {
    }

    protected CDB()
    {
    }

    private void DisposeManaged()
    {
      this.ReleaseNative();
    }

    /// <summary>
    /// Follows the same two-step release as the other subclasses, with the base class last.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
        checked
        {
          try
          {
            this.DisposeManaged();
          }
          finally
          {
            base.Dispose(true);
          }
        }
      else
        checked
        {
          try
          {
            this.ReleaseNative();
          }
          finally
          {
            base.Dispose(false);
          }
        }
    }
  }

  public partial class CAGG : CHANDLE
  {
    public CAGG(int iHandle, bool bDestroy)
      : base(iHandle, bDestroy)
    {
    }

    public CAGG(int iHandle)
      : base(iHandle)
    {
    }

    protected CAGG()
    {
    }

    private void DisposeManaged()
    {
      this.ReleaseNative();
    }

    /// <summary>
    /// Passes disposing through to the base unchanged after the derived release, whatever the
    /// outcome of that release.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
        checked
        {
          try
          {
            this.DisposeManaged();
          }
          finally
          {
            base.Dispose(true);
          }
        }
      else
        checked
        {
          try
          {
            this.ReleaseNative();
          }
          finally
          {
            base.Dispose(false);
          }
        }
    }
  }

  public partial class CMAP : CHANDLE
  {
    public CMAP(int iHandle, bool bDestroy)
      : base(iHandle, bDestroy)
    {
    }

    public CMAP(int iHandle)
      : base(iHandle)
    {
    }

    protected CMAP()
    {
    }

    private void DisposeManaged()
    {
      this.ReleaseNative();
    }

    /// <summary>
    /// Releases this class's state, then CHANDLE.Dispose runs from the finally even on failure.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
        checked
        {
          try
          {
            this.DisposeManaged();
          }
          finally
          {
            base.Dispose(true);
          }
        }
      else
        checked
        {
          try
          {
            this.ReleaseNative();
          }
          finally
          {
            base.Dispose(false);
          }
        }
    }
  }

  public partial class CPIC : CHANDLE
  {
    public CPIC(int iHandle, bool bDestroy)
      : base(iHandle, bDestroy)
    {
    }

    public CPIC(int iHandle)
      : base(iHandle)
    {
    }

    protected CPIC()
    {
    }

    private void DisposeManaged()
    {
      this.ReleaseNative();
    }

    /// <summary>
    /// Uses the same order as the sibling classes: derived release first, base Dispose always after
    /// it.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
        checked
        {
          try
          {
            this.DisposeManaged();
          }
          finally
          {
            base.Dispose(true);
          }
        }
      else
        checked
        {
          try
          {
            this.ReleaseNative();
          }
          finally
          {
            base.Dispose(false);
          }
        }
    }
  }

  public partial class CITR : CHANDLE
  {
    public CITR(int iHandle, bool bDestroy)
      : base(iHandle, bDestroy)
    {
    }

    public CITR(int iHandle)
      : base(iHandle)
    {
    }

    protected CITR()
    {
    }

    private void DisposeManaged()
    {
      this.ReleaseNative();
    }

    /// <summary>
    /// The finally makes the base release follow the derived release even when the derived release
    /// throws.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
        checked
        {
          try
          {
            this.DisposeManaged();
          }
          finally
          {
            base.Dispose(true);
          }
        }
      else
        checked
        {
          try
          {
            this.ReleaseNative();
          }
          finally
          {
            base.Dispose(false);
          }
        }
    }
  }

    /// <summary>
    /// Has no Dispose override, so only CHANDLE's release runs for it.
    /// </summary>
    public class CARCDB : CHANDLE
  {
    public CARCDB(int iHandle, bool bDestroy)
      : base(iHandle, bDestroy)
    {
    }

    public CARCDB(int iHandle)
      : base(iHandle)
    {
    }

    protected CARCDB()
    {
    }
  }

  public partial class CLST : CHANDLE
  {
    public CLST(int iHandle, bool bDestroy)
      : base(iHandle, bDestroy)
    {
    }

    public CLST(int iHandle)
      : base(iHandle)
    {
    }

    protected CLST()
    {
    }

    private void DisposeManaged()
    {
      this.ReleaseNative();
    }

    /// <summary>
    /// Releases this class's native state, then always chains to CHANDLE.Dispose with the same
    /// flag.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
        checked
        {
          try
          {
            this.DisposeManaged();
          }
          finally
          {
            base.Dispose(true);
          }
        }
      else
        checked
        {
          try
          {
            this.ReleaseNative();
          }
          finally
          {
            base.Dispose(false);
          }
        }
    }
  }
}
