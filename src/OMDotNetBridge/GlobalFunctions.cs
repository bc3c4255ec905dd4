using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
#if MIXED_MODE_CRT
using CrtImplementationDetails;
#endif
using GeoEngine.Core.GXNetX;
using Ixritra.Bridging;
using Ixritra.Exceptions;

internal unsafe partial class GlobalFunctions
{
#if MIXED_MODE_CRT // native exports and C++ runtime state of the mixed-mode original: not built here
    // Fields for startup checks and tracking
    [FixedAddressValueType]
    internal static Progress.State vtablesState;
    [FixedAddressValueType]
    internal static bool isDefaultDomain;
    [FixedAddressValueType]
    internal static Progress.State nativeState;
    [FixedAddressValueType]
    internal static Progress.State perProcessState;
    [FixedAddressValueType]
    internal static int uninitializing;
    [FixedAddressValueType]
    internal static int initialized;
    [FixedAddressValueType]
    internal static Progress.State perAppDomainState;
    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;
    [FixedAddressValueType]
    internal static delegate*<void>* __onexitbegin_app_domain;
    [FixedAddressValueType]
    internal static delegate*<void>* __onexitend_app_domain;
    [FixedAddressValueType]
    internal static int lockReferenceCount;

    // Methods for decode/encode pointers
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    public static extern void* DecodePointer(void* Ptr);

    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    public static extern void* EncodePointer(void* Ptr);

    [FixedAddressValueType]
    internal static void* lockHandle;

    // Imported native functions
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int DestroyWindow(HWND__* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void* @new(ulong p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int __CxxQueryExceptionSize();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int __CxxDetectRethrow(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int strncpy_s(sbyte* p0, ulong p1, sbyte* p2, ulong p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void delete(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void ThrowLengthError(sbyte* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void* memmove(void* p0, void* p1, ulong p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void ThrowOutOfRange(sbyte* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void ThrowBadAlloc();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern std.locale.id* ConstructLocaleId(std.locale.id* p0, ulong p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void FreeMemory(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern sbyte* GetSystemErrorText(int p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern sbyte* GetWindowsErrorText(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void* _getFiberPtrId();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void _amsg_exit(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void __security_init_cookie();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void Sleep(uint p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void _cexit();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void terminate();
#endif

    internal static void DestroyTool(void* pTool)
    {
        // The native object must still hold a live handle here; after DeleteToolBridge, GetBridge
        // can no longer find the bridge.
        var bridge = GetBridge((BridgeRoot*)pTool);
        bridge.DestroyTool();
    }

    internal static void FireFlushEvent(void* pTool)
    {
        var bridge = GetBridge((BridgeRoot*)pTool);
        try
        {
            // Events arriving before a control is attached, or after it is removed, are dropped
            // without error.
            if (bridge.m_pCtl != null)
            {
                bridge.m_pCtl.Fire_FlushEvent();
            }
        }
        catch (Exception e)
        {
            bridge.RegisterError("Flush settings event of tool " + bridge.m_szToolName,
                                bridge.GetExceptionMessage(e));
        }
    }

    internal static void FireShowHelpEvent(void* pTool)
    {
        var bridge = GetBridge((BridgeRoot*)pTool);
        try
        {
            if (bridge.m_pCtl != null)
            {
                bridge.m_pCtl.Fire_ShowHelpEvent();
            }
        }
        catch (Exception e)
        {
            bridge.RegisterError("Show help event for tool " + bridge.m_szToolName,
                                bridge.GetExceptionMessage(e));
        }
    }

    internal static void FireChangeProjectionEvent(void* pTool, int iIPJ)
    {
        CIPJ t;

        var bridge = GetBridge((BridgeRoot*)pTool);
        try
        {
            // The native core pointer is wrapped anew on every event, so the projection object
            // passed to the tool is built from the current native state.
            IntPtr intPtr = new(bridge.m_pGXX);
            t = new CIPJ((CGXNETCore)new Ixritra.Desktop.GXNetX.CGX_NET(intPtr), iIPJ, false);
            if (bridge.m_pCtl != null)
            {
                bridge.m_pCtl.Fire_ChangeProjectionEvent(t);
            }
        }
        catch (Exception e)
        {
            bridge.RegisterError("Change projection event for tool " + bridge.m_szToolName,
                                bridge.GetExceptionMessage(e));
        }
    }

    internal static void FireChangeLocationEvent(void* pTool, double dX, double dY, double dZ)
    {
        var bridge = GetBridge((BridgeRoot*)pTool);
        try
        {
            if (bridge.m_pCtl != null)
            {
                bridge.m_pCtl.Fire_ChangeLocationEvent(dX, dY, dZ);
            }
        }
        catch (Exception e)
        {
            bridge.RegisterError("Change location event for tool " + bridge.m_szToolName,
                                bridge.GetExceptionMessage(e));
        }
    }

    internal static void FireChangeAreaEvent(void* pTool, double dX0, double dY0, double dX1, double dY1)
    {
        var bridge = GetBridge((BridgeRoot*)pTool);
        try
        {
            if (bridge.m_pCtl != null)
            {
                bridge.m_pCtl.Fire_ChangeAreaEvent(dX0, dY0, dX1, dY1);
            }
        }
        catch (Exception e)
        {
            bridge.RegisterError("Change area event for tool " + bridge.m_szToolName,
                                bridge.GetExceptionMessage(e));
        }
    }

    internal static void FireToolCommandEvent(void* pTool, int iCommand, char* pcText)
    {
        string szText;
        var bridge = GetBridge((BridgeRoot*)pTool);
        // The native strings are copied into managed strings before the try block, so a null or
        // bad pointer fails here rather than being reported through RegisterError.
        szText = new string(pcText);
        try
        {
            if (bridge.m_pCtl != null)
            {
                bridge.m_pCtl.Fire_ToolCommandEvent(iCommand, szText);
            }
        }
        catch (Exception e)
        {
            bridge.RegisterError("Command event for tool " + bridge.m_szToolName,
                                bridge.GetExceptionMessage(e));
        }
    }

    internal static void FireGeneralInfoEvent(void* pTool, char* pcName, char* pcValue)
    {
        string szName;
        string szValue;

        var bridge = GetBridge((BridgeRoot*)pTool);
        szName = new string(pcName);
        szValue = new string(pcValue);
        try
        {
            if (bridge.m_pCtl != null)
            {
                bridge.m_pCtl.Fire_GeneralInfoEvent(szName, szValue);
            }
        }
        catch (Exception e)
        {
            bridge.RegisterError("General Info event for tool " + bridge.m_szToolName,
                                bridge.GetExceptionMessage(e));
        }
    }

    internal static void* DeleteToolBridge(_GXNetToolBridge* e, uint uFlags)
    {
        // The managed handle is released before the native memory, because the handle value lives
        // inside that memory.
        FreeBridgeHandle((BridgeRoot*)e);
        // Bit 0 of the flags selects whether the native storage itself is freed; without it only
        // the handle is released and the caller keeps ownership of the memory.
        if ((uFlags & 1u) != 0)
        {
            delete(e);
        }
        return e;
    }

    [DebuggerStepThrough, SecurityCritical]
    internal static void FreeBridgeHandle(BridgeRoot* e)
    {
        // The first 8 bytes of the native object hold a GCHandle value; it is freed and then
        // zeroed, so calling this twice on the same object passes 0 to FromIntPtr.
        IntPtr intPtr = new(*(long*)e);
        var gchandle = GCHandle.FromIntPtr(intPtr);
        gchandle.Free();
        *(long*)e = 0L;
    }

    [SecuritySafeCritical]
    internal static GXNetBridge GetBridge(BridgeRoot* e)
    {
        // Reads the GCHandle stored in the first 8 bytes of the native object and returns the
        // bridge it keeps alive; this requires that the handle has not been freed yet.
        IntPtr intPtr = new(*(long*)e);
        var gchandle = GCHandle.FromIntPtr(intPtr);
        return (GXNetBridge)gchandle.Target;
    }

#if MIXED_MODE_CRT
    internal static void DestroyString(std.basic_string* e)
    {
        qo(e, true, 0);
    }
#endif

    internal static void delete(void* pObject, void* pPlace) 
    {
        // No-op
    }

    [SecurityPermission(SecurityAction.Demand, ControlAppDomain = true)]
    internal static void hook_unhandled_exceptions()
    {
        // Set handlers for uncaught exceptions
        AppDomain.CurrentDomain.UnhandledException += UnhandledException.AppDomainHandler;
        Application.ThreadException += UnhandledException.ThreadExceptionHandler;
    }

    [SecurityPermission(SecurityAction.Demand, ControlAppDomain = true)]
    internal static unsafe void dotnet_init_now(sbyte* pcModulePath)
    {
        try
        {
            hook_unhandled_exceptions();
            // The constructed bridge is not used after this line; the static calls that follow do
            // the startup work.
            GXNetBridge gxNetBridge = new();
            GXNetBridge.StartApplication();
            GXNetBridge.SetModulePaths(new string(pcModulePath));
        }
        catch (Exception)
        {
        }
    }

    internal static void dotnet_fini()
    {
        try
        {
            GXNetBridge.EndApplication();
        }
        catch (Exception)
        {
        }
    }

    internal static unsafe int gx_dotnet_entry_list(void* pGXX, sbyte* pcDll, sbyte* szEntryList, int iEntryListSize)
    {
        GXNetBridge gxNetBridge = new();
        var dllFile = GXNetBridge.UTF8ToString(pcDll);
        return gxNetBridge.FindEntryPoints(pGXX, dllFile, szEntryList, iEntryListSize);
    }

    internal static void ShowExceptionMessage(string pcWhat, Exception e)
    {
        // An empty exception message suppresses the dialog completely, even though the full text
        // from ToString would still contain the type and stack trace.
        if (e.Message.Length > 0)
        {
            // Lowercases only the first character so the text reads on from "failed because", e.g.
            // "System.IO..." becomes "system.IO...".
            var lowErase = e.ToString().Substring(0, 1).ToLower();
            var restOfMessage = e.ToString().Substring(1);
            string text = lowErase + restOfMessage;
            MessageBox.Show(pcWhat + " failed because " + text, "OMDotNetBridge.dll",
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    internal static unsafe void ShowGettingStartedDialog([MarshalAs(UnmanagedType.U1)] bool showForTarget,
                                                         [MarshalAs(UnmanagedType.U1)] bool showForViewer,
                                                         sbyte* lang,
                                                         string entryPointMethod)
    {
        try
        {
            // geogxnet.dll is loaded from the same folder as this assembly, not from the process's
            // probing path.
            Assembly assembly = Assembly.LoadFile(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "geogxnet.dll"));
            Type type = assembly.GetType("Ixritra.GX.Startup.GettingStartedDialog");
            // GetMethod returns null for an unknown name, and the Invoke that follows then throws;
            // that exception is caught and shown under the method name.
            MethodInfo method = type.GetMethod(entryPointMethod);
            // The argument order must match the target method: the target flag, the viewer flag,
            // then the language.
            object[] parameters = new object[3]
            {
                showForTarget,
                showForViewer,
                GXNetBridge.UTF8ToString(lang)
            };
            method.Invoke(null, parameters);
        }
        catch (Exception e)
        {
            ShowExceptionMessage(entryPointMethod, e);
        }
    }

    internal static unsafe void dotnet_SharedDialogs_GettingStartedDialog_DisplayAllSlides([MarshalAs(UnmanagedType.U1)] bool showForTarget, [MarshalAs(UnmanagedType.U1)] bool showForViewer, sbyte* lang)
    {
        ShowGettingStartedDialog(showForTarget, showForViewer, lang, "DisplayAllSlides");
    }

    internal static unsafe void dotnet_SharedDialogs_GettingStartedDialog_DisplayUnviewedSlides([MarshalAs(UnmanagedType.U1)] bool showForTarget, [MarshalAs(UnmanagedType.U1)] bool showForViewer, sbyte* lang)
    {
        ShowGettingStartedDialog(showForTarget, showForViewer, lang, "DisplayUnviewedSlides");
    }

    internal static unsafe void dotnet_SharedDialogs_SelectColourRamp_Display(void* pGeo, sbyte* inputzoneFile, sbyte* selectedFilename, int selectedFilenameSize)
    {
        try
        {
            var assembly = Assembly.LoadFile(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Ixritra.GX.Controls.dll"));
            var type = assembly.GetType("Ixritra.GX.Controls.Helpers.SelectZoneFile");
            var method = type.GetMethod("DisplaySelectZoneFileDialog");
            object[] parameters = new object[2]
            {
                new IntPtr(pGeo),
                GXNetBridge.UTF8ToString(inputzoneFile)
            };
            string filename = (string)method.Invoke(null, parameters);
            // The selected file name is written back as UTF-8 into a caller-supplied buffer of
            // selectedFilenameSize bytes.
            GXNetBridge.StringToUTF8(filename, selectedFilename, selectedFilenameSize);
        }
        catch (Exception e)
        {
            *selectedFilename = 0;
            ShowExceptionMessage("SelectColourRamp", e);
        }
    }

#if MIXED_MODE_CRT // the C++ runtime start-up of the mixed-mode original: not built here
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSafeForManagedCode()
    {
        // A value of uint.MaxValue is taken to mean that no DllMain call is in progress, so
        // managed code can run.
        if (__native_dllmain_reason == uint.MaxValue)
        {
            return true;
        }
        // Reasons 0 and 1 are the process detach and attach notifications, during which the loader
        // lock is held and running managed code is refused.
        return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
    }

    internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
    {
        throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
    {
        throw new ModuleLoadException(errorMessage, innerException);
    }

    internal static void RegisterModuleUninitializer(EventHandler handler)
    {
        ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    [SecuritySafeCritical]
    internal static unsafe int DoNothing(void* cookie)
    {
        // Keeps the method body non-empty; the cookie is ignored and 0 is always returned.
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NeedsInitialization()
    {
        return (sd() && !pi) || (se() && !pl && __native_startup_state == __enative_startup_state.__uninitialized);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ReadStartupFlag()
    {
        return pk;
    }

    internal static void ResetInitialized()
    {
        initialized = 0;
    }

    internal static void ResetUninitializing()
    {
        uninitializing = 0;
    }

    internal static void ResetIsDefaultDomain()
    {
        isDefaultDomain = false;
    }

    internal static void ResetVtablesState()
    {
        vtablesState = Progress.State.NotStarted;
    }

    internal static void ResetPerProcessState()
    {
        perProcessState = Progress.State.NotStarted;
    }

    internal static void ResetPerAppDomainState()
    {
        perAppDomainState = Progress.State.NotStarted;
    }

    internal static void ResetNativeState()
    {
        nativeState = Progress.State.NotStarted;
    }

    [SecurityCritical]
    internal static unsafe void InitializeDefaultAppDomain(LanguageSupport* e)
    {
        AssignString((StringRoot*)e, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        sh();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void InitializeUninitializer(LanguageSupport* e)
    {
        AssignString((StringRoot*)e, "The C++ module failed to load during registration for the unload events.\n");
        RegisterModuleUninitializer(DomainUnload);
    }

    [SecurityCritical]
    internal static void UninitializeAppDomain()
    {
        _app_exit_callback();
    }

    [SecurityCritical]
    internal static unsafe int UninitializeDefaultDomain(void* cookie)
    {
        _exit_callback();
        pi = false;
        // The C runtime is shut down only if pp shows that this domain started it; afterwards the
        // native startup state is reset so a later load can initialize again.
        if (pp)
        {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            pp = false;
        }
        pl = false;
        return 0;
    }

    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    internal static void DomainUnload(object source, EventArgs arguments)
    {
        // Only the first unload after initialization does teardown: the exchange sets
        // uninitializing to 1 and returns the old value, so a repeated unload event sees 1 and
        // skips the decrement.
        if (initialized != 0 && Interlocked.Exchange(ref uninitializing, 1) == 0)
        {
            // pm counts app domains that completed language support setup; the domain that takes
            // it to zero also runs sy.
            int num = Interlocked.Decrement(ref pm);
            UninitializeAppDomain();
            if (num == 0)
            {
                sy();
            }
        }
    }

    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal static unsafe void CleanupLanguageSupport(LanguageSupport* e, Exception innerException)
    {
        // Cleanup failures are wrapped together with the original failure so neither exception is
        // lost.
        try
        {
            int num = Interlocked.Decrement(ref pm);
            UninitializeAppDomain();
            if (num == 0)
            {
                sy();
            }
        }
        catch (Exception nestedException)
        {
            ThrowNestedModuleLoadException(innerException, nestedException);
        }
        catch
        {
            ThrowNestedModuleLoadException(innerException, null);
        }
    }

    [SecurityCritical]
    internal static unsafe LanguageSupport* ConstructLanguageSupport(LanguageSupport* e)
    {
        ConstructStringRoot((StringRoot*)e);
        return e;
    }

    [SecurityCritical]
    internal static unsafe void DestroyLanguageSupport(LanguageSupport* e)
    {
        DestroyStringRoot((StringRoot*)e);
    }

    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal static unsafe void InitializeLanguageSupport(LanguageSupport* e)
    {
        bool flag = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // Begin try block
            AssignString((StringRoot*)e, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                // Inner try block
            }
            finally
            {
                // The increment sits in a finally block of a constrained region so it cannot be
                // cut off by a thread abort; flag records that it ran, so cleanup only decrements
                // what was actually incremented.
                Interlocked.Increment(ref pm);
                flag = true;
            }
            sv(e);
        }
        catch (Exception ex)
        {
            // Without this check a failure before the increment would decrement pm below its true
            // count.
            if (flag)
            {
                CleanupLanguageSupport(e, ex);
            }
            // The message reported is whatever text was last assigned to the string root, so it
            // names the stage that failed.
            ThrowModuleLoadException(GetString((StringRoot*)e), ex);
        }
        catch
        {
            if (flag)
            {
                CleanupLanguageSupport(e, null);
            }
            ThrowModuleLoadException(GetString((StringRoot*)e), null);
        }
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe StringRoot* ConstructStringRoot(StringRoot* e)
    {
        // Allocates an empty handle first, so the native struct always holds a valid handle that
        // AssignString can later point at a string.
        IntPtr intPtr = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(long*)e = intPtr.ToInt64();
        return e;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void DestroyStringRoot(StringRoot* e)
    {
        IntPtr intPtr = new(*(long*)e);
        var gchandle = GCHandle.FromIntPtr(intPtr);
        gchandle.Free();
        *(long*)e = 0L;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static StringRoot* AssignString(StringRoot* e, string t)
    {
        IntPtr intPtr = new(*(long*)e);
        var gchandle = GCHandle.FromIntPtr(intPtr);
        // Replaces the target of the existing handle instead of allocating a new one, so repeated
        // assignments leak no handles.
        gchandle.Target = t;
        return e;
    }

    [SecuritySafeCritical]
    internal static string GetString(StringRoot* e)
    {
        IntPtr intPtr = new(*(long*)e);
        var gchandle = GCHandle.FromIntPtr(intPtr);
        return (string)gchandle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static ValueType GetLockHandle()
    {
        // A null lockHandle means no lock has been set yet, and null is returned instead of a
        // handle.
        if (lockHandle != null)
        {
            IntPtr intPtr = new(lockHandle);
            return (ValueType)GCHandle.FromIntPtr(intPtr);
        }

        return null;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void SetLockObject(object value)
    {
        // The old raw handle is cleared before tl stores the new lock object.
        lockHandle = null;
        tl(value);
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLockInitialized()
    {
        // The lock counts as initialized only while tm returns an object.
        return tm() != null;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void AddLockReference()
    {
        // The first reference creates the lock object and resets the count, so the count starts at
        // 1 after the increment.
        if (!IsLockInitialized())
        {
            SetLockObject(new object());
            lockReferenceCount = 0;
        }
        lockReferenceCount++;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void RemoveLockReference()
    {
        // The count is not protected by the lock, so callers must not add and remove references
        // concurrently; the last release tears down the lock through tn.
        lockReferenceCount--;
        if (lockReferenceCount == 0)
        {
            tn();
        }
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void EnterLock()
    {
        Monitor.Enter(tm());
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ExitLock()
    {
        Monitor.Exit(tm());
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterLock()
    {
        // Returns false without entering when no lock exists yet, so callers must pair this only
        // with a matching TryExitLock.
        bool vaFlag2 = false;
        if (IsLockInitialized())
        {
            EnterLock();
            vaFlag2 = true;
        }
        return vaFlag2;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitLock()
    {
        bool vaFlag2 = false;
        if (IsLockInitialized())
        {
            ExitLock();
            vaFlag2 = true;
        }
        return vaFlag2;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool InitializeLock() 
    {
        AddLockReference();
        return IsLockInitialized();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ReleaseLock() 
    {
        RemoveLockReference();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_m() 
    {
        bool vaFlag1 = true;
        int result = 0;
        if (InitializeLock() == vaFlag1) 
        {
            // 256 bytes holds 32 function pointers of 8 bytes each, which is where the initial
            // capacity of 32 comes from.
            IntPtr dest = Marshal.AllocHGlobal(256);
            // The table pointer is stored encoded and must be decoded before use; begin and end
            // start out equal, meaning the list is empty.
            px = (delegate*<void>*)EncodePointer(dest.ToPointer());
            py = px;
            pw = 32;
            result = 1;
        }
        return result;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_app_domain() 
    {
        bool vaFlag1 = true;
        // Unlike _initatexit_m, this returns 1 even when the lock could not be initialized,
        // leaving the app-domain exit list unset.
        if (InitializeLock() == vaFlag1) 
        {
            IntPtr dest = Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(dest.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32;
        }
        return 1;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(ThisModule).Module.ModuleHandle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        IntPtr pointer;
        RuntimeMethodHandle methodHandle;
        var moduleHandle = GetThisModuleHandle();
        // The function pointer argument actually carries a metadata token, which is resolved
        // against this module to get the real entry point.
        methodHandle = moduleHandle.ResolveMethodHandle((int)(nint)methodToken);
        pointer = methodHandle.GetFunctionPointer();
        return (delegate*<void*>)pointer.ToPointer();
    }
#endif
}
