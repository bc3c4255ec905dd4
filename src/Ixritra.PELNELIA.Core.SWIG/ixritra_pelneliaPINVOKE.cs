// P/Invoke class of the native module "Ixritra.PELNELIA.Core.dll", in the form SWIG generates: the entry points its proxies call.
global using GeoEngine.UTF8.Interop;
global using Ixritra.Engine.Core.SWIG;
global using Ixritra.Engine.Map.SWIG;
using System;
using System.Runtime.InteropServices;

namespace Ixritra.PELNELIA.Core.SWIG {

/// <summary>
/// Declares the managed entry points into the native module. Each is a static extern method bound
/// by DllImport to an export whose name carries a "CSharp_" prefix, and a nested class holds one
/// managed exception per thread until it is taken back. Most methods take the native object as a
/// HandleRef first argument. The creation functions return a raw IntPtr, and the Destroy functions
/// take a HandleRef. No declaration checks its arguments or its result: each call goes through the
/// default marshaller and returns whatever the native function returns. The only state is the
/// nested class, which combines a per-thread slot with a counter shared by all threads.
/// </summary>
class ixritra_pelneliaPINVOKE {

  /// <summary>
  /// Holds at most one exception per thread, from the moment Set stores it until Retrieve takes it
  /// back. The count of stored exceptions is shared by all threads, while the exception itself is
  /// seen only by the thread that stored it.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives every thread its own slot, so an exception stored on one thread is never
    /// returned by Retrieve on another. On every thread the slot starts out null.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// Shared by every thread and changed only under the lock in Set and Retrieve. It lets Pending
    /// and Retrieve skip the per-thread slot whenever no thread has stored anything.
    /// </summary>
    private static int numExceptionsPending = 0;

    /// <summary>
    /// True only when the shared count is above zero and this thread's own slot holds an exception.
    /// Example: thread A stores one, so the count becomes 1. Thread B then sees a count of 1 but an
    /// empty slot of its own, and gets false.
    /// </summary>
    public static bool Pending {
      get {
        bool pending = false;
        // The shared count is tested first because it is a single read that is zero in the usual
        // case. The slot test after it is what stops another thread's exception from making this
        // thread report true.
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    /// <summary>
    /// Stores e in this thread's slot and raises the shared count by one. A second Set on the same
    /// thread before Retrieve throws instead of overwriting, so an exception already stored is
    /// never silently replaced.
    /// </summary>
    public static void Set(Exception e) {
      // If this thread already holds an exception, an ApplicationException is thrown. Its message
      // carries the earlier exception's text and its inner exception is e. The earlier exception
      // stays in the slot, and the count is left unchanged.
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      // The slot is written before the count rises. The slot belongs to this thread alone, so only
      // the shared count needs the lock below.
      pendingException = e;
      // The lock is taken on the Type object of the outer class, which is one object for the whole
      // process. Increments and decrements from different threads therefore can't interleave and
      // lose an update.
      lock(typeof(ixritra_pelneliaPINVOKE)) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Hands back this thread's stored exception and empties the slot, so the next Set on this
    /// thread succeeds. It returns null, and changes nothing, when the count is zero or this
    /// thread's slot is empty.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          // The slot is cleared before the count drops. Once this method returns, Pending on this
          // thread reports false, whatever other threads do with the count.
          pendingException = null;
          // The count falls only when an exception was really taken, matching the single increment
          // made by the Set that stored it. Example: count 1 with ex in the slot; after Retrieve
          // the count is 0, the slot is null and ex is returned.
          lock(typeof(ixritra_pelneliaPINVOKE)) {
            numExceptionsPending--;
          }
        }
      }
      // e stays null on both skipped paths, so a caller can test the result for null without
      // asking Pending first.
      return e;
    }
  }

  /// <summary>
  /// From here on, every entry point is bound lazily. The runtime loads the module and looks up the
  /// EntryPoint name on the first call, so a missing module or export shows up only then, as
  /// DllNotFoundException or EntryPointNotFoundException. Each HandleRef keeps its wrapper object
  /// reachable until the native call returns, so a finalizer can't run against it in mid-call.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IBitList_Combine")]
  public static extern void IBitList_Combine(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4);

  /// <summary>
  /// byte is blittable, so the marshaller pins the array and passes the address of its first
  /// element. Whatever the native side writes lands directly in the managed array. The length is
  /// not passed, so the array must already be as large as the native side reads or writes.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IBitList_CopyBytes")]
  public static extern void IBitList_CopyBytes(HandleRef jarg1, byte[] jarg2);

  /// <summary>
  /// This declaration and the next have identical managed signatures. Only the suffix on the export
  /// name tells them apart, so swapping the two would still compile and would call the other native
  /// overload.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IBitList_Copy__SWIG_0")]
  public static extern void IBitList_Copy__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IBitList_Copy__SWIG_1")]
  public static extern void IBitList_Copy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IBitList_Destroy")]
  public static extern void IBitList_Destroy(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IBitList_Invert")]
  public static extern void IBitList_Invert(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IBitList_KeepFirst")]
  public static extern void IBitList_KeepFirst(HandleRef jarg1, int jarg2);

  /// <summary>
  /// A managed bool parameter is marshalled by default as a 4-byte integer, 1 for true and 0 for
  /// false. The native parameter therefore receives a 4-byte value, not a single byte.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IBitList_SetAllValues")]
  public static extern void IBitList_SetAllValues(HandleRef jarg1, bool jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IBitList_SetItemValue")]
  public static extern void IBitList_SetItemValue(HandleRef jarg1, int jarg2, bool jarg3);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IBitList_SetMMX")]
  public static extern void IBitList_SetMMX(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// The delegate is marshalled as a native function pointer, which is valid only while the
  /// delegate object is alive. The garbage collector can't see references held by native code, so
  /// the caller must keep the delegate referenced for as long as the native side may call it. The
  /// int[] is pinned in the same way as the byte[] above, and the IntPtr is passed through
  /// unchanged.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IBitList_SortedIterate")]
  public static extern void IBitList_SortedIterate(HandleRef jarg1, int[] jarg2, IntPtr jarg3, IBitList.sSortedIterateCallback jarg4);

  /// <summary>
  /// A bool return value is also read as a 4-byte integer, and any nonzero value becomes true.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IBitList_bCompare")]
  public static extern bool IBitList_bCompare(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IBitList_bGetItemValue")]
  public static extern bool IBitList_bGetItemValue(HandleRef jarg1, int jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IBitList_bGetMMX")]
  public static extern bool IBitList_bGetMMX(HandleRef jarg1);

  /// <summary>
  /// Creation entry points return a bare IntPtr, which nothing in this class owns or releases.
  /// Until a proxy wraps it, an exception thrown by the caller leaves the native object with no
  /// managed owner. A zero result is passed back unchanged and is not checked here.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IBitList_ipCreate__SWIG_0")]
  public static extern IntPtr IBitList_ipCreate__SWIG_0(int jarg1);

  /// <summary>
  /// Takes an existing native object instead of an int. The suffix picks the export, even though
  /// here the managed parameter types differ as well.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IBitList_ipCreate__SWIG_1")]
  public static extern IntPtr IBitList_ipCreate__SWIG_1(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IBitList_lCount")]
  public static extern int IBitList_lCount(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IBitList_lFind")]
  public static extern int IBitList_lFind(HandleRef jarg1, int jarg2, bool jarg3);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IBitList_lLength")]
  public static extern int IBitList_lLength(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IBitList_lPadItems")]
  public static extern int IBitList_lPadItems(HandleRef jarg1, int jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IBitList_lSize")]
  public static extern int IBitList_lSize(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IBitList_pulGetBits")]
  public static extern uint[] IBitList_pulGetBits(HandleRef jarg1);

  /// <summary>
  /// Many entry points below return a short whose values are set by the native module. This class
  /// passes that value up unchanged and raises nothing for any result, so every caller has to
  /// inspect it.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IBitList_sSerial")]
  public static extern short IBitList_sSerial(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IBitList_sSetLength")]
  public static extern short IBitList_sSetLength(HandleRef jarg1, int jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDBInfo_sGenerate")]
  public static extern short IDBInfo_sGenerate(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDOCU_Destroy")]
  public static extern void IDOCU_Destroy(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDOCU_ipCreate")]
  public static extern IntPtr IDOCU_ipCreate();

  /// <summary>
  /// The returned IntPtr is a raw address, with nothing tying its lifetime to the IDOCU handle
  /// passed in. The HandleRef protects its wrapper only for the length of this call.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDOCU_pGetInternal")]
  public static extern IntPtr IDOCU_pGetInternal(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDOCU_sGetMETA")]
  public static extern short IDOCU_sGetMETA(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDOCU_sOpen")]
  public static extern short IDOCU_sOpen(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Each string argument is copied into a null-terminated native buffer in DllImport's default
  /// character set, and that buffer is freed once the call returns. The native side must copy any
  /// text it needs to keep. A null string arrives as a null pointer.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDOCU_sSetFile")]
  public static extern short IDOCU_sSetFile(HandleRef jarg1, string jarg2, string jarg3, string jarg4);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDOCU_sSetFileMeta")]
  public static extern short IDOCU_sSetFileMeta(HandleRef jarg1, string jarg2, string jarg3, string jarg4);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDOCU_sSetMETA")]
  public static extern short IDOCU_sSetMETA(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapConnectorConfiguration_Destroy")]
  public static extern void IDapConnectorConfiguration_Destroy(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapConnectorConfiguration_ipCreate")]
  public static extern IntPtr IDapConnectorConfiguration_ipCreate(int jarg1, int jarg2, int jarg3, int jarg4);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapConnectorConfiguration_lMaxExtractMemory")]
  public static extern int IDapConnectorConfiguration_lMaxExtractMemory(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapConnectorConfiguration_lMaxObjectPoolSize")]
  public static extern int IDapConnectorConfiguration_lMaxObjectPoolSize(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapConnectorConfiguration_lMaxReprojectMemory")]
  public static extern int IDapConnectorConfiguration_lMaxReprojectMemory(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapConnectorConfiguration_lMinObjectPoolSize")]
  public static extern int IDapConnectorConfiguration_lMinObjectPoolSize(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapConnectorExtractor_Destroy")]
  public static extern void IDapConnectorExtractor_Destroy(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapConnectorExtractor_sDescribe")]
  public static extern short IDapConnectorExtractor_sDescribe(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapConnectorExtractor_sExtract")]
  public static extern short IDapConnectorExtractor_sExtract(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapConnector_Destroy")]
  public static extern void IDapConnector_Destroy(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapConnector_bExtract")]
  public static extern bool IDapConnector_bExtract(HandleRef jarg1, string jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapConnector_bRender")]
  public static extern bool IDapConnector_bRender(HandleRef jarg1, string jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapConnector_bRenderXPD")]
  public static extern bool IDapConnector_bRenderXPD(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapConnector_bSPF")]
  public static extern bool IDapConnector_bSPF(HandleRef jarg1, string jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapConnector_bSave")]
  public static extern bool IDapConnector_bSave(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The uint comes back as a plain number with no enum type applied, so any conversion or range
  /// check is left to the caller.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapConnector_eType")]
  public static extern uint IDapConnector_eType(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Builds the new object from an existing connector handle, a string and two further handles. The
  /// IntPtr result is just as bare as the ipCreate results.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapConnector_hCreateExtractor")]
  public static extern IntPtr IDapConnector_hCreateExtractor(HandleRef jarg1, string jarg2, HandleRef jarg3, HandleRef jarg4);

  /// <summary>
  /// The first argument is a raw IntPtr rather than a HandleRef, so whatever object it points into
  /// is not kept alive by this call. The caller must hold that object's owner until the call
  /// returns.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapConnector_ipCreate")]
  public static extern IntPtr IDapConnector_ipCreate(IntPtr jarg1, int jarg2, string jarg3, string jarg4, HandleRef jarg5, HandleRef jarg6);

  /// <summary>
  /// The two sGetSPE exports differ by one trailing IntPtr. The suffix alone decides which native
  /// function runs.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapConnector_sGetSPE__SWIG_0")]
  public static extern short IDapConnector_sGetSPE__SWIG_0(HandleRef jarg1, string jarg2, string jarg3, HandleRef jarg4, HandleRef jarg5);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapConnector_sGetSPE__SWIG_1")]
  public static extern short IDapConnector_sGetSPE__SWIG_1(HandleRef jarg1, string jarg2, string jarg3, HandleRef jarg4, HandleRef jarg5, IntPtr jarg6);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapConnector_sGetSPF__SWIG_0")]
  public static extern short IDapConnector_sGetSPF__SWIG_0(HandleRef jarg1, string jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapConnector_sGetSPF__SWIG_1")]
  public static extern short IDapConnector_sGetSPF__SWIG_1(HandleRef jarg1, string jarg2, HandleRef jarg3, HandleRef jarg4, IntPtr jarg5);

  /// <summary>
  /// Arguments are matched to the native function by position only. Reordering parameters in this
  /// declaration would still compile but would send values into the wrong native slots, including
  /// the trailing double.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapConnector_sInitializeRenderXPD")]
  public static extern short IDapConnector_sInitializeRenderXPD(HandleRef jarg1, string jarg2, IntPtr jarg3, HandleRef jarg4, int jarg5, int jarg6, HandleRef jarg7, HandleRef jarg8, double jarg9);

  /// <summary>
  /// Six string arguments of the same type sit in a row, so the compiler can't catch two of them
  /// swapped at a call site. Each one is marshalled as its own temporary native copy.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapConnector_sPopulateCoreMeta")]
  public static extern short IDapConnector_sPopulateCoreMeta(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, string jarg5, string jarg6, string jarg7, string jarg8, string jarg9, string jarg10);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapConnector_sPopulateGenericMeta")]
  public static extern short IDapConnector_sPopulateGenericMeta(HandleRef jarg1, HandleRef jarg2, string jarg3, string jarg4, string jarg5);

  /// <summary>
  /// sRenderGRAPH and sRenderHDC below have identical managed signatures and differ only in export
  /// name. A call with the wrong name still compiles.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapConnector_sRenderGRAPH")]
  public static extern short IDapConnector_sRenderGRAPH(HandleRef jarg1, string jarg2, IntPtr jarg3, int jarg4, int jarg5, HandleRef jarg6, HandleRef jarg7, double jarg8);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapConnector_sRenderHDC")]
  public static extern short IDapConnector_sRenderHDC(HandleRef jarg1, string jarg2, IntPtr jarg3, int jarg4, int jarg5, HandleRef jarg6, HandleRef jarg7, double jarg8);

  /// <summary>
  /// The doubles are passed by value as 64-bit floating-point numbers. The two ints at the end
  /// follow the handles, so their order matters in the same way.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapConnector_sRenderXPD")]
  public static extern short IDapConnector_sRenderXPD(HandleRef jarg1, string jarg2, HandleRef jarg3, double jarg4, HandleRef jarg5, HandleRef jarg6, double jarg7, HandleRef jarg8, int jarg9, int jarg10);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapConnector_sSave")]
  public static extern short IDapConnector_sSave(HandleRef jarg1, string jarg2, HandleRef jarg3, string jarg4, string jarg5, string jarg6, string jarg7);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapRenderUtil_Destroy")]
  public static extern void IDapRenderUtil_Destroy(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapRenderUtil_ipCreate")]
  public static extern IntPtr IDapRenderUtil_ipCreate();

  /// <summary>
  /// Each ref argument passes the address of the caller's variable, so the native function writes
  /// its results straight into them: four doubles, two ints and one IntPtr. C# requires every ref
  /// variable to be definitely assigned before the call, even when only its output is used.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapRenderUtil_sMakeBitmapFromHGD")]
  public static extern short IDapRenderUtil_sMakeBitmapFromHGD(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, HandleRef jarg5, ref double jarg6, ref double jarg7, ref double jarg8, ref double jarg9, ref int jarg10, ref int jarg11, ref IntPtr jarg12);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapRenderUtil_sRenderHMap")]
  public static extern short IDapRenderUtil_sRenderHMap(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, int jarg6, int jarg7);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapRenderUtil_sRenderHStore")]
  public static extern short IDapRenderUtil_sRenderHStore(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, IntPtr jarg4, int jarg5, int jarg6, HandleRef jarg7, HandleRef jarg8);

  /// <summary>
  /// This call and the next take no object handle, so they act without any instance from this
  /// module. The UTF8RefString struct is passed by reference together with an int, which lets the
  /// native side change the caller's copy of the struct.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapTaskConnector_CreateIxritraIdToken")]
  public static extern short IDapTaskConnector_CreateIxritraIdToken(ref UTF8RefString jarg1, int jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapTaskConnector_CreateSecureToken")]
  public static extern short IDapTaskConnector_CreateSecureToken(ref UTF8RefString jarg1, int jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapTaskConnector_DescribeDataSet")]
  public static extern short IDapTaskConnector_DescribeDataSet(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapTaskConnector_Destroy")]
  public static extern void IDapTaskConnector_Destroy(HandleRef jarg1);

  /// <summary>
  /// The Guid is a 16-byte struct passed by address, so the native side can write into the caller's
  /// variable. Each ref UTF8RefString is again followed by an int of its own.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapTaskConnector_ReadIxritraIdToken")]
  public static extern short IDapTaskConnector_ReadIxritraIdToken(string jarg1, ref Guid jarg2, ref UTF8RefString jarg3, int jarg4, ref UTF8RefString jarg5, int jarg6);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapTaskConnector_ReadSecureToken")]
  public static extern short IDapTaskConnector_ReadSecureToken(string jarg1, ref Guid jarg2, ref UTF8RefString jarg3, int jarg4, ref UTF8RefString jarg5, int jarg6, ref UTF8RefString jarg7, int jarg8);

  /// <summary>
  /// Most Request* entries share one shape: the connector handle, a string, a second handle, and
  /// then call-specific arguments. The string is copied for the call only.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapTaskConnector_RequestDatabaseData")]
  public static extern short IDapTaskConnector_RequestDatabaseData(HandleRef jarg1, string jarg2, HandleRef jarg3, int jarg4);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapTaskConnector_RequestDocumentData")]
  public static extern short IDapTaskConnector_RequestDocumentData(HandleRef jarg1, string jarg2, HandleRef jarg3, ref UTF8RefString jarg4, int jarg5);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapTaskConnector_RequestGenericData")]
  public static extern short IDapTaskConnector_RequestGenericData(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapTaskConnector_RequestGridData")]
  public static extern short IDapTaskConnector_RequestGridData(HandleRef jarg1, string jarg2, HandleRef jarg3, string jarg4);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapTaskConnector_RequestMapData")]
  public static extern short IDapTaskConnector_RequestMapData(HandleRef jarg1, string jarg2, HandleRef jarg3, int jarg4, string jarg5);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapTaskConnector_RequestPictureData")]
  public static extern short IDapTaskConnector_RequestPictureData(HandleRef jarg1, string jarg2, HandleRef jarg3, ref UTF8RefString jarg4, int jarg5);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapTaskConnector_RequestPointData")]
  public static extern short IDapTaskConnector_RequestPointData(HandleRef jarg1, string jarg2, HandleRef jarg3, int jarg4, int jarg5);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapTaskConnector_RequestPointDataAsSHP")]
  public static extern short IDapTaskConnector_RequestPointDataAsSHP(HandleRef jarg1, string jarg2, HandleRef jarg3, string jarg4);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapTaskConnector_RequestPointDataAsTAB")]
  public static extern short IDapTaskConnector_RequestPointDataAsTAB(HandleRef jarg1, string jarg2, HandleRef jarg3, string jarg4);

  /// <summary>
  /// The ref int lets the native side write an integer back into the caller's variable. The
  /// UTF8RefString and its following int are passed as in the calls above.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapTaskConnector_RequestSPFData")]
  public static extern short IDapTaskConnector_RequestSPFData(HandleRef jarg1, string jarg2, HandleRef jarg3, int jarg4, string jarg5, ref int jarg6, ref UTF8RefString jarg7, int jarg8);

  /// <summary>
  /// Carries two strings before the ref int. Both are temporary native copies freed when the call
  /// returns.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapTaskConnector_RequestSPFDataAsSHPEx2")]
  public static extern short IDapTaskConnector_RequestSPFDataAsSHPEx2(HandleRef jarg1, string jarg2, HandleRef jarg3, string jarg4, string jarg5, ref int jarg6, ref UTF8RefString jarg7, int jarg8);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapTaskConnector_RequestSPFDataAsTAB")]
  public static extern short IDapTaskConnector_RequestSPFDataAsTAB(HandleRef jarg1, string jarg2, HandleRef jarg3, string jarg4);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapTaskConnector_RequestSPFDataAsVoxel")]
  public static extern short IDapTaskConnector_RequestSPFDataAsVoxel(HandleRef jarg1, string jarg2, HandleRef jarg3, string jarg4);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapTaskConnector_SetSecureToken")]
  public static extern short IDapTaskConnector_SetSecureToken(string jarg1);

  /// <summary>
  /// Like IDapConnector_ipCreate, it takes a bare IntPtr first, which this call does not keep
  /// alive.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDapTaskConnector_ipCreate")]
  public static extern IntPtr IDapTaskConnector_ipCreate(IntPtr jarg1, string jarg2, string jarg3);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDatasetExtractionProgress_Cancel")]
  public static extern void IDatasetExtractionProgress_Cancel(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDatasetExtractionProgress_Destroy")]
  public static extern void IDatasetExtractionProgress_Destroy(HandleRef jarg1);

  /// <summary>
  /// Returns nothing directly. Any text comes back only through the UTF8RefString passed by
  /// reference, with the int passed alongside it.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDatasetExtractionProgress_GetProgressMessage")]
  public static extern void IDatasetExtractionProgress_GetProgressMessage(HandleRef jarg1, ref UTF8RefString jarg2, int jarg3);

  /// <summary>
  /// Hookup and UnHookProgressFunctions below take the same parameter types. The IntPtr is passed
  /// as a bare value, with no lifetime management by the marshaller.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDatasetExtractionProgress_HookupProgressFunctions")]
  public static extern void IDatasetExtractionProgress_HookupProgressFunctions(HandleRef jarg1, IntPtr jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDatasetExtractionProgress_SetProgressMessage")]
  public static extern void IDatasetExtractionProgress_SetProgressMessage(HandleRef jarg1, string jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDatasetExtractionProgress_UnHookProgressFunctions")]
  public static extern void IDatasetExtractionProgress_UnHookProgressFunctions(HandleRef jarg1, IntPtr jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDatasetExtractionProgress_ipCreate")]
  public static extern IntPtr IDatasetExtractionProgress_ipCreate();

  /// <summary>
  /// Reads the progress as a short straight from the native object, with no conversion on the
  /// managed side.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IDatasetExtractionProgress_sGetProgress")]
  public static extern short IDatasetExtractionProgress_sGetProgress(HandleRef jarg1);

  /// <summary>
  /// The Add*Value calls take two ints before the value, while iAddPolygon and the iCreate*Field
  /// calls return ints. Nothing in these declarations ties the returned ints to the arguments, so
  /// the proxies must pass the right ones.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IGenerateIndexMap_AddDoubleValue")]
  public static extern void IGenerateIndexMap_AddDoubleValue(HandleRef jarg1, int jarg2, int jarg3, double jarg4);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IGenerateIndexMap_AddIntegerValue")]
  public static extern void IGenerateIndexMap_AddIntegerValue(HandleRef jarg1, int jarg2, int jarg3, int jarg4);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IGenerateIndexMap_AddStringValue")]
  public static extern void IGenerateIndexMap_AddStringValue(HandleRef jarg1, int jarg2, int jarg3, string jarg4);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IGenerateIndexMap_Destroy")]
  public static extern void IGenerateIndexMap_Destroy(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IGenerateIndexMap_iAddPolygon")]
  public static extern int IGenerateIndexMap_iAddPolygon(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IGenerateIndexMap_iCreateDoubleField")]
  public static extern int IGenerateIndexMap_iCreateDoubleField(HandleRef jarg1, string jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IGenerateIndexMap_iCreateIntegerField")]
  public static extern int IGenerateIndexMap_iCreateIntegerField(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The string-field variant takes one more int than the double and integer variants.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IGenerateIndexMap_iCreateStringField")]
  public static extern int IGenerateIndexMap_iCreateStringField(HandleRef jarg1, string jarg2, int jarg3);

  /// <summary>
  /// Takes a string and a handle. The string is copied for the call and freed afterwards, so the
  /// native object can't rely on that buffer.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IGenerateIndexMap_ipCreate")]
  public static extern IntPtr IGenerateIndexMap_ipCreate(string jarg1, HandleRef jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IHMAP_Destroy")]
  public static extern void IHMAP_Destroy(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IHMAP_ipCreate")]
  public static extern IntPtr IHMAP_ipCreate(string jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IHMAP_pGetInternal")]
  public static extern IntPtr IHMAP_pGetInternal(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IHMAP_sExportMAP")]
  public static extern short IHMAP_sExportMAP(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, string jarg5);

  /// <summary>
  /// Two adjacent bool arguments, each marshalled as 4 bytes. The compiler can't tell them apart,
  /// so their order at a call site is unchecked.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IHMAP_sGenerateMVIEW")]
  public static extern short IHMAP_sGenerateMVIEW(HandleRef jarg1, string jarg2, double jarg3, double jarg4, bool jarg5, bool jarg6);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IHMAP_sGetIPJ")]
  public static extern short IHMAP_sGetIPJ(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IHMAP_sGetMETA")]
  public static extern short IHMAP_sGetMETA(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IHMAP_sSetIPJ")]
  public static extern short IHMAP_sSetIPJ(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IHMAP_sSetMETA")]
  public static extern short IHMAP_sSetMETA(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IHStore_Destroy")]
  public static extern void IHStore_Destroy(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IHStore_ipCreate")]
  public static extern IntPtr IHStore_ipCreate();

  /// <summary>
  /// ipCreateS is a separate export from ipCreate, not a suffixed overload. It takes an existing
  /// handle.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IHStore_ipCreateS")]
  public static extern IntPtr IHStore_ipCreateS(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IHStore_lNumHGD")]
  public static extern int IHStore_lNumHGD(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IHStore_lNumHMAP")]
  public static extern int IHStore_lNumHMAP(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IHStore_sAddHGD")]
  public static extern short IHStore_sAddHGD(HandleRef jarg1, string jarg2, double jarg3);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IHStore_sAddHMAP")]
  public static extern short IHStore_sAddHMAP(HandleRef jarg1, string jarg2, double jarg3);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IHStore_sGetExtents")]
  public static extern short IHStore_sGetExtents(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes an index, then the UTF8RefString by reference with its int. The result text comes back
  /// through the struct, and the short reports the outcome.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IHStore_sGetHGD")]
  public static extern short IHStore_sGetHGD(HandleRef jarg1, int jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IHStore_sGetHMAP")]
  public static extern short IHStore_sGetHMAP(HandleRef jarg1, int jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IHStore_sGetIPJ")]
  public static extern short IHStore_sGetIPJ(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IHStore_sLoad")]
  public static extern short IHStore_sLoad(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The same rule applies as for the delegate in IBitList_SortedIterate: keep this delegate
  /// referenced at least until sRender returns. The IntPtr beside it is passed through untouched.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IHStore_sRender")]
  public static extern short IHStore_sRender(HandleRef jarg1, IHStore.sRenderCallback jarg2, IntPtr jarg3);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IHStore_sSerial")]
  public static extern short IHStore_sSerial(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IHStore_sSetExtents")]
  public static extern short IHStore_sSetExtents(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IHStore_sSetIPJ")]
  public static extern short IHStore_sSetIPJ(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IImageInfo_Destroy")]
  public static extern void IImageInfo_Destroy(HandleRef jarg1);

  /// <summary>
  /// Despite the f prefix, this returns a bool, marshalled from a 4-byte native value.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IImageInfo_fIsRedirectedImage")]
  public static extern bool IImageInfo_fIsRedirectedImage(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IImageInfo_ipCreate")]
  public static extern IntPtr IImageInfo_ipCreate();

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IImageInfo_ipCreateS")]
  public static extern IntPtr IImageInfo_ipCreateS(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IImageInfo_lNumImages")]
  public static extern int IImageInfo_lNumImages(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IImageInfo_sGetExtent")]
  public static extern short IImageInfo_sGetExtent(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IImageInfo_sGetIPJ")]
  public static extern short IImageInfo_sGetIPJ(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The two ref ints receive values written by the native side for the image index given by the
  /// first int.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IImageInfo_sGetImageInfo")]
  public static extern short IImageInfo_sGetImageInfo(HandleRef jarg1, int jarg2, ref int jarg3, ref int jarg4);

  /// <summary>
  /// Returns an int and two strings through references: one ref int and two UTF8RefString structs,
  /// each followed by its own int.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IImageInfo_sGetRedirectImage")]
  public static extern short IImageInfo_sGetRedirectImage(HandleRef jarg1, ref int jarg2, ref UTF8RefString jarg3, int jarg4, ref UTF8RefString jarg5, int jarg6);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IImageInfo_sSerial")]
  public static extern short IImageInfo_sSerial(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IImageInfo_sSetExtent")]
  public static extern short IImageInfo_sSetExtent(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IImageInfo_sSetIPJ")]
  public static extern short IImageInfo_sSetIPJ(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IImageInfo_sSetImageInfo")]
  public static extern short IImageInfo_sSetImageInfo(HandleRef jarg1, int jarg2, int jarg3, int jarg4);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IImageInfo_sSetLength")]
  public static extern short IImageInfo_sSetLength(HandleRef jarg1, int jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IImageInfo_sSetRedirectImage")]
  public static extern short IImageInfo_sSetRedirectImage(HandleRef jarg1, int jarg2, string jarg3, string jarg4);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IMaskList_Combine")]
  public static extern void IMaskList_Combine(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IMaskList_Destroy")]
  public static extern void IMaskList_Destroy(HandleRef jarg1);

  /// <summary>
  /// byte[] arguments in the mask calls are pinned and passed without their length. Each array must
  /// be as long as the native side expects for a mask.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IMaskList_MaskSearch")]
  public static extern void IMaskList_MaskSearch(HandleRef jarg1, byte[] jarg2, HandleRef jarg3);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IMaskList_SetAllValues")]
  public static extern void IMaskList_SetAllValues(HandleRef jarg1, byte[] jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IMaskList_SetItem")]
  public static extern void IMaskList_SetItem(HandleRef jarg1, int jarg2, byte[] jarg3);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IMaskList_SetMMX")]
  public static extern void IMaskList_SetMMX(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Pins the caller's byte[] for the call, so any native writes to it show up in the managed
  /// array.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IMaskList_Shuffle")]
  public static extern void IMaskList_Shuffle(HandleRef jarg1, byte[] jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IMaskList_bCompare")]
  public static extern bool IMaskList_bCompare(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IMaskList_bGetMMX")]
  public static extern bool IMaskList_bGetMMX(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IMaskList_bTestMask")]
  public static extern bool IMaskList_bTestMask(HandleRef jarg1, int jarg2, byte[] jarg3);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IMaskList_ipCreate")]
  public static extern IntPtr IMaskList_ipCreate(int jarg1, int jarg2);

  /// <summary>
  /// The IntPtr is a raw address into native memory. Reading through it, for example with Marshal
  /// methods, touches that memory directly, with no bounds check and no tie to the handle's
  /// lifetime.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IMaskList_pMem")]
  public static extern IntPtr IMaskList_pMem(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IMaskList_sChangeBits")]
  public static extern short IMaskList_sChangeBits(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The only Destroy in this class that takes a second argument. The bool is marshalled as a
  /// 4-byte integer.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASETRAN_Destroy")]
  public static extern void IOBASETRAN_Destroy(HandleRef jarg1, bool jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASETRAN_ipCreate")]
  public static extern IntPtr IOBASETRAN_ipCreate(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_DeleteAttribute")]
  public static extern void IOBASE_DeleteAttribute(HandleRef jarg1, int jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_DeleteBlob")]
  public static extern void IOBASE_DeleteBlob(HandleRef jarg1, int jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_DeleteItem")]
  public static extern void IOBASE_DeleteItem(HandleRef jarg1, int jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_Destroy")]
  public static extern void IOBASE_Destroy(HandleRef jarg1);

  /// <summary>
  /// Like the two IBitList_Copy exports, these overloads have identical managed signatures, so the
  /// suffix is the only thing that decides the native target.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_MaskItems__SWIG_0")]
  public static extern void IOBASE_MaskItems__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_MaskItems__SWIG_1")]
  public static extern void IOBASE_MaskItems__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_ReadOnly")]
  public static extern bool IOBASE_ReadOnly(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_ReleaseHandle")]
  public static extern void IOBASE_ReleaseHandle(HandleRef jarg1, int jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_UnCacheAttribute")]
  public static extern void IOBASE_UnCacheAttribute(HandleRef jarg1, int jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_bExistVariableAttribute")]
  public static extern bool IOBASE_bExistVariableAttribute(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_bValidItem")]
  public static extern bool IOBASE_bValidItem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns a bare IntPtr taken from the IOBASE handle. Nothing here keeps the IOBASE object alive
  /// while that pointer is in use.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_hGethAP")]
  public static extern IntPtr IOBASE_hGethAP(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_ipCreate")]
  public static extern IntPtr IOBASE_ipCreate(string jarg1, int jarg2);

  /// <summary>
  /// Despite the ip prefix, this returns a short, not a pointer.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_ipGetAllBlobs")]
  public static extern short IOBASE_ipGetAllBlobs(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_ipGetExistVariableAttributeBITLIST")]
  public static extern IntPtr IOBASE_ipGetExistVariableAttributeBITLIST(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The long and int are passed by address, so the native side can write both back into the
  /// caller's variables while also returning a pointer.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_ipGetReadBlobBF")]
  public static extern IntPtr IOBASE_ipGetReadBlobBF(HandleRef jarg1, int jarg2, ref long jarg3, ref int jarg4);

  /// <summary>
  /// The two suffixed overloads differ in their outputs: _0 has one ref int, and _1 adds a ref long
  /// before it.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_ipGetVariableAttributeBF__SWIG_0")]
  public static extern IntPtr IOBASE_ipGetVariableAttributeBF__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, ref int jarg4);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_ipGetVariableAttributeBF__SWIG_1")]
  public static extern IntPtr IOBASE_ipGetVariableAttributeBF__SWIG_1(HandleRef jarg1, int jarg2, int jarg3, ref long jarg4, ref int jarg5);

  /// <summary>
  /// The byte[] is pinned and passed without a length. The uint and int before it travel by value.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_lAddAttribute")]
  public static extern int IOBASE_lAddAttribute(HandleRef jarg1, string jarg2, uint jarg3, int jarg4, byte[] jarg5);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_lAddBlob")]
  public static extern int IOBASE_lAddBlob(HandleRef jarg1, string jarg2, uint jarg3);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_lAddItem__SWIG_0")]
  public static extern int IOBASE_lAddItem__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_lAddItem__SWIG_1")]
  public static extern int IOBASE_lAddItem__SWIG_1(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_lAttributes")]
  public static extern int IOBASE_lAttributes(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_lBlobs")]
  public static extern int IOBASE_lBlobs(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_lFindAttribute")]
  public static extern int IOBASE_lFindAttribute(HandleRef jarg1, string jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_lFindBlob")]
  public static extern int IOBASE_lFindBlob(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Two uint values are passed by value as 32-bit unsigned integers, after the string.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_lFindBlobMask")]
  public static extern int IOBASE_lFindBlobMask(HandleRef jarg1, string jarg2, uint jarg3, uint jarg4);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_lItems")]
  public static extern int IOBASE_lItems(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_lIterateItems")]
  public static extern int IOBASE_lIterateItems(HandleRef jarg1, int jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_lMaxItem")]
  public static extern int IOBASE_lMaxItem(HandleRef jarg1);

  /// <summary>
  /// For a string return type, the marshaller copies the returned native text into a managed string
  /// and then frees the native buffer with CoTaskMemFree. The returned memory must therefore come
  /// from an allocator that this call is allowed to free.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_pcName")]
  public static extern string IOBASE_pcName(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_pcStorageName")]
  public static extern string IOBASE_pcStorageName(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_sCheck")]
  public static extern short IOBASE_sCheck(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_sClearVariableAttribute__SWIG_0")]
  public static extern short IOBASE_sClearVariableAttribute__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_sClearVariableAttribute__SWIG_1")]
  public static extern short IOBASE_sClearVariableAttribute__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_sCommit")]
  public static extern short IOBASE_sCommit(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_sDiscard")]
  public static extern short IOBASE_sDiscard(HandleRef jarg1);

  /// <summary>
  /// The ref bool passes the address of a 4-byte value, so the native side can set the caller's
  /// bool.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_sPack")]
  public static extern short IOBASE_sPack(HandleRef jarg1, ref bool jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_sReadBlob__SWIG_0")]
  public static extern short IOBASE_sReadBlob__SWIG_0(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// The int[] is pinned and the IntPtr passed unchanged, next to two ints. The array's length is
  /// not passed.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_sReadBlob__SWIG_1")]
  public static extern short IOBASE_sReadBlob__SWIG_1(HandleRef jarg1, int jarg2, int jarg3, int[] jarg4, IntPtr jarg5);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_sReadFixedAttribute__SWIG_0")]
  public static extern short IOBASE_sReadFixedAttribute__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, byte[] jarg4);

  /// <summary>
  /// Same as the _0 overload above except for the buffer type. ushort[] is blittable too, so it is
  /// pinned and written in place.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_sReadFixedAttribute__SWIG_1")]
  public static extern short IOBASE_sReadFixedAttribute__SWIG_1(HandleRef jarg1, int jarg2, int jarg3, ushort[] jarg4);

  /// <summary>
  /// Receives a pointer and an int through references. The IntPtr written back is a raw address
  /// with no managed owner.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_sReadFixedVariableBuffer")]
  public static extern short IOBASE_sReadFixedVariableBuffer(HandleRef jarg1, int jarg2, int jarg3, int jarg4, ref IntPtr jarg5, ref int jarg6);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_sReadFullFixedAttribute__SWIG_0")]
  public static extern short IOBASE_sReadFullFixedAttribute__SWIG_0(HandleRef jarg1, int jarg2, byte[] jarg3);

  /// <summary>
  /// The IntPtr overload passes a caller-supplied address. Unlike the byte[] overload above,
  /// nothing pins or sizes it, so the caller owns the buffer and its size.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_sReadFullFixedAttribute__SWIG_1")]
  public static extern short IOBASE_sReadFullFixedAttribute__SWIG_1(HandleRef jarg1, int jarg2, IntPtr jarg3);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_sReadVariableAttribute")]
  public static extern short IOBASE_sReadVariableAttribute(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

  /// <summary>
  /// Gives the storage name through a UTF8RefString buffer, where IOBASE_pcStorageName above
  /// returns it as a managed string.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_sStorageName")]
  public static extern short IOBASE_sStorageName(HandleRef jarg1, ref UTF8RefString jarg2, int jarg3);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_sUnpackBlob")]
  public static extern short IOBASE_sUnpackBlob(HandleRef jarg1, string jarg2, string jarg3);

  /// <summary>
  /// The long is passed as a 64-bit value, while the _1 overload below takes an int and a raw
  /// IntPtr instead.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_sWriteBlob__SWIG_0")]
  public static extern short IOBASE_sWriteBlob__SWIG_0(HandleRef jarg1, int jarg2, long jarg3, HandleRef jarg4);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_sWriteBlob__SWIG_1")]
  public static extern short IOBASE_sWriteBlob__SWIG_1(HandleRef jarg1, int jarg2, int jarg3, IntPtr jarg4);

  /// <summary>
  /// Four suffixed overloads follow: byte[] or ushort[], each with and without a trailing
  /// HandleRef. Only the suffix tells the native side which one was meant.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_sWriteFixedAttribute__SWIG_0")]
  public static extern short IOBASE_sWriteFixedAttribute__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, byte[] jarg4, HandleRef jarg5);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_sWriteFixedAttribute__SWIG_1")]
  public static extern short IOBASE_sWriteFixedAttribute__SWIG_1(HandleRef jarg1, int jarg2, int jarg3, byte[] jarg4);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_sWriteFixedAttribute__SWIG_2")]
  public static extern short IOBASE_sWriteFixedAttribute__SWIG_2(HandleRef jarg1, int jarg2, int jarg3, ushort[] jarg4, HandleRef jarg5);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_sWriteFixedAttribute__SWIG_3")]
  public static extern short IOBASE_sWriteFixedAttribute__SWIG_3(HandleRef jarg1, int jarg2, int jarg3, ushort[] jarg4);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_sWriteFullFixedAttribute__SWIG_0")]
  public static extern short IOBASE_sWriteFullFixedAttribute__SWIG_0(HandleRef jarg1, int jarg2, byte[] jarg3);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_sWriteFullFixedAttribute__SWIG_1")]
  public static extern short IOBASE_sWriteFullFixedAttribute__SWIG_1(HandleRef jarg1, int jarg2, IntPtr jarg3);

  /// <summary>
  /// Six suffixed overloads follow. _0 and _1 take a long as their fourth argument, _2 to _5 take
  /// an int, and _4 and _5 add an IntPtr. Within each pair the only difference is the trailing
  /// HandleRef. Choosing _0 over _2 changes that argument's width from 64 to 32 bits.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_sWriteVariableAttribute__SWIG_0")]
  public static extern short IOBASE_sWriteVariableAttribute__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, long jarg4, HandleRef jarg5, HandleRef jarg6);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_sWriteVariableAttribute__SWIG_1")]
  public static extern short IOBASE_sWriteVariableAttribute__SWIG_1(HandleRef jarg1, int jarg2, int jarg3, long jarg4, HandleRef jarg5);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_sWriteVariableAttribute__SWIG_2")]
  public static extern short IOBASE_sWriteVariableAttribute__SWIG_2(HandleRef jarg1, int jarg2, int jarg3, int jarg4, HandleRef jarg5, HandleRef jarg6);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_sWriteVariableAttribute__SWIG_3")]
  public static extern short IOBASE_sWriteVariableAttribute__SWIG_3(HandleRef jarg1, int jarg2, int jarg3, int jarg4, HandleRef jarg5);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_sWriteVariableAttribute__SWIG_4")]
  public static extern short IOBASE_sWriteVariableAttribute__SWIG_4(HandleRef jarg1, int jarg2, int jarg3, int jarg4, IntPtr jarg5, HandleRef jarg6);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_sWriteVariableAttribute__SWIG_5")]
  public static extern short IOBASE_sWriteVariableAttribute__SWIG_5(HandleRef jarg1, int jarg2, int jarg3, int jarg4, IntPtr jarg5);

  /// <summary>
  /// Returns the uint unchanged. It is not converted to a signed type.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_ulAttributeCRC")]
  public static extern uint IOBASE_ulAttributeCRC(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_ulVersion")]
  public static extern uint IOBASE_ulVersion(HandleRef jarg1);

  /// <summary>
  /// The size comes back as a 64-bit long, while item and attribute counts elsewhere in this class
  /// are 32-bit ints.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IOBASE_xBlobSize")]
  public static extern long IOBASE_xBlobSize(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The float[] is pinned and passed without a length, followed by four floats by value and a
  /// 4-byte bool.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IRankList_BoundingSearch")]
  public static extern void IRankList_BoundingSearch(HandleRef jarg1, float[] jarg2, float jarg3, float jarg4, float jarg5, float jarg6, bool jarg7);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IRankList_Clear")]
  public static extern void IRankList_Clear(HandleRef jarg1);

  /// <summary>
  /// Takes two further handles and two floats, all by value. Any result is left in the native
  /// objects.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IRankList_Combine")]
  public static extern void IRankList_Combine(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, float jarg4, float jarg5);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IRankList_Compare")]
  public static extern bool IRankList_Compare(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IRankList_Copy")]
  public static extern void IRankList_Copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IRankList_Count")]
  public static extern int IRankList_Count(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IRankList_Destroy")]
  public static extern void IRankList_Destroy(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IRankList_GetItemValue")]
  public static extern float IRankList_GetItemValue(HandleRef jarg1, int jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IRankList_Length")]
  public static extern int IRankList_Length(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IRankList_Mask")]
  public static extern void IRankList_Mask(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The float[] is pinned, so the native side reads it in place. Its length is not passed, so it
  /// must match what the rank list expects.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IRankList_Modify")]
  public static extern void IRankList_Modify(HandleRef jarg1, float[] jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IRankList_Normalize")]
  public static extern void IRankList_Normalize(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IRankList_Overwrite")]
  public static extern void IRankList_Overwrite(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes no handle. Five float arrays are pinned and passed as bare pointers with a single int,
  /// and each array must hold as many elements as the native side reads.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IRankList_SequenceFloat")]
  public static extern void IRankList_SequenceFloat(float[] jarg1, float[] jarg2, float[] jarg3, float[] jarg4, float[] jarg5, int jarg6);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IRankList_SetAllValues")]
  public static extern void IRankList_SetAllValues(HandleRef jarg1, float jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IRankList_SetItemValue")]
  public static extern void IRankList_SetItemValue(HandleRef jarg1, int jarg2, float jarg3);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IRankList_SetOptimized")]
  public static extern void IRankList_SetOptimized(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// The int[] and float[] are pinned together for the call. Results written by the native side
  /// appear in the managed arrays.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IRankList_SortIndex")]
  public static extern short IRankList_SortIndex(HandleRef jarg1, int[] jarg2, float[] jarg3);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IRankList_SortedIterate")]
  public static extern void IRankList_SortedIterate(HandleRef jarg1, int[] jarg2, int[] jarg3);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IRankList_Trim")]
  public static extern short IRankList_Trim(HandleRef jarg1, int jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IRankList_bGetOptimized")]
  public static extern bool IRankList_bGetOptimized(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IRankList_ipCreate")]
  public static extern IntPtr IRankList_ipCreate(int jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IRankList_sSetLength")]
  public static extern short IRankList_sSetLength(HandleRef jarg1, int jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IRenderContextFactory_Destroy")]
  public static extern void IRenderContextFactory_Destroy(HandleRef jarg1);

  /// <summary>
  /// Takes two handles: the factory and the object handed back to it.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IRenderContextFactory_Release")]
  public static extern void IRenderContextFactory_Release(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IRenderContextFactory_ipCreate")]
  public static extern IntPtr IRenderContextFactory_ipCreate(int jarg1, int jarg2);

  /// <summary>
  /// Returns a bare IntPtr from the factory handle. This class neither wraps nor tracks it.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IRenderContextFactory_ipGet")]
  public static extern IntPtr IRenderContextFactory_ipGet(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IRenderContext_Destroy")]
  public static extern void IRenderContext_Destroy(HandleRef jarg1);

  /// <summary>
  /// The hGet calls below each return a bare IntPtr taken from the render context, with no lifetime
  /// tie to the context's wrapper.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IRenderContext_hGetGFN")]
  public static extern IntPtr IRenderContext_hGetGFN(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IRenderContext_hGetLPT")]
  public static extern IntPtr IRenderContext_hGetLPT(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IRenderContext_hGetPAT")]
  public static extern IntPtr IRenderContext_hGetPAT(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IRenderContext_ipGetXPD")]
  public static extern IntPtr IRenderContext_ipGetXPD(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_ISCHEMADAP_sCreateDAPDataSetInfo")]
  public static extern short ISCHEMADAP_sCreateDAPDataSetInfo(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_ISpatialIndex_Destroy")]
  public static extern void ISpatialIndex_Destroy(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_ISpatialIndex_ipCreateS")]
  public static extern IntPtr ISpatialIndex_ipCreateS(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_ISpatialIndex_lEntries")]
  public static extern int ISpatialIndex_lEntries(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_ISpatialIndex_lNumColumns")]
  public static extern int ISpatialIndex_lNumColumns(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_ISpatialIndex_lNumRows")]
  public static extern int ISpatialIndex_lNumRows(HandleRef jarg1);

  /// <summary>
  /// Despite the s prefix, this returns a bool, marshalled from a 4-byte native value.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_ISpatialIndex_sExists")]
  public static extern bool ISpatialIndex_sExists(HandleRef jarg1, int jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_ISpatialIndex_sSearchItem")]
  public static extern short ISpatialIndex_sSearchItem(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4, int jarg5, int jarg6);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_ISpatialIndex_sWriteXML")]
  public static extern short ISpatialIndex_sWriteXML(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_ISpatialSearch_Destroy")]
  public static extern void ISpatialSearch_Destroy(HandleRef jarg1);

  /// <summary>
  /// Four float arrays are pinned and passed without lengths, together with an int and two handles
  /// that are protected only during this call.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_ISpatialSearch_ipCreate")]
  public static extern IntPtr ISpatialSearch_ipCreate(float[] jarg1, float[] jarg2, float[] jarg3, float[] jarg4, int jarg5, HandleRef jarg6, HandleRef jarg7);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_ISpatialSearch_sSearch")]
  public static extern short ISpatialSearch_sSearch(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, bool jarg5);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_ISpatialSearch_sWriteXML")]
  public static extern short ISpatialSearch_sWriteXML(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IWorkingSpatialIndex_Destroy")]
  public static extern void IWorkingSpatialIndex_Destroy(HandleRef jarg1);

  /// <summary>
  /// Takes no handle: six ints and a bare IntPtr are passed by value.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IWorkingSpatialIndex_bAddItem")]
  public static extern bool IWorkingSpatialIndex_bAddItem(int jarg1, int jarg2, int jarg3, int jarg4, int jarg5, int jarg6, IntPtr jarg7);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IWorkingSpatialIndex_ipCreate")]
  public static extern IntPtr IWorkingSpatialIndex_ipCreate(int jarg1, int jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IWorkingSpatialIndex_ipCreateS")]
  public static extern IntPtr IWorkingSpatialIndex_ipCreateS(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IWorkingSpatialIndex_lNumColumns")]
  public static extern int IWorkingSpatialIndex_lNumColumns(HandleRef jarg1);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IWorkingSpatialIndex_lNumRows")]
  public static extern int IWorkingSpatialIndex_lNumRows(HandleRef jarg1);

  /// <summary>
  /// Takes the handle, three ints and a bare IntPtr. The IntPtr is passed as an address and nothing
  /// keeps its target alive.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IWorkingSpatialIndex_sAddItem")]
  public static extern short IWorkingSpatialIndex_sAddItem(HandleRef jarg1, int jarg2, int jarg3, int jarg4, IntPtr jarg5);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IWorkingSpatialIndex_sRemoveItem")]
  public static extern short IWorkingSpatialIndex_sRemoveItem(HandleRef jarg1, int jarg2);

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_IWorkingSpatialIndex_sSerial")]
  public static extern short IWorkingSpatialIndex_sSerial(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Each of the six getters here fetches its value from the native module at run time, with a
  /// native call every time. Because they are not C# constants, their results can't be used as case
  /// labels, attribute arguments or const initializers.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_OBASE_ATTRIB_COMPRESS_get")]
  public static extern int OBASE_ATTRIB_COMPRESS_get();

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_OBASE_ATTRIB_NORMAL_get")]
  public static extern int OBASE_ATTRIB_NORMAL_get();

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_OBASE_BLOB_COMPRESS_get")]
  public static extern int OBASE_BLOB_COMPRESS_get();

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_OBASE_BLOB_DIR_get")]
  public static extern int OBASE_BLOB_DIR_get();

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_OBASE_BLOB_FILE_get")]
  public static extern int OBASE_BLOB_FILE_get();

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_OBASE_BLOB_NORMAL_get")]
  public static extern int OBASE_BLOB_NORMAL_get();

  /// <summary>
  /// A separate export from IDapRenderUtil_Destroy above, although both take the same single
  /// handle.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_delete_IDapRenderUtil")]
  public static extern void delete_IDapRenderUtil(HandleRef jarg1);

  /// <summary>
  /// This and new_ISCHEMADAP take no arguments and return a bare IntPtr. They use the new_ naming
  /// rather than ipCreate.
  /// </summary>
  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_new_IDBInfo")]
  public static extern IntPtr new_IDBInfo();

  [DllImport("Ixritra.PELNELIA.Core.dll", EntryPoint="CSharp_new_ISCHEMADAP")]
  public static extern IntPtr new_ISCHEMADAP();
}

}
