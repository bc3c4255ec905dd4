/*
 * Declares the native entry points of the geodapext library that the Ixritra.SWIG.Dapserver types
 * call, together with a per-thread slot for an exception raised while in native code. Each
 * declaration binds a static managed method to the exported symbol named in its EntryPoint. Entry
 * points that act on an object take its native pointer as a HandleRef first argument, and creation
 * entry points return a raw IntPtr. Many results come back as a short, or through a by-reference
 * UTF8RefString passed next to an int. SWIGPendingException's Set and Retrieve work per thread and
 * must be paired on the thread that made the native call.
 */
namespace Ixritra.SWIG.Dapserver {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A top-level class with no access modifier, so it is internal to its assembly. It has only static
/// members and is never instantiated here. Its Type object serves as the lock for the shared
/// exception counter.
/// </summary>
class geodapextPINVOKE {

  /// <summary>
  /// Holds at most one exception per thread. Set stores it, and Retrieve returns it and clears the
  /// slot. A second Set on the same thread before Retrieve throws instead of overwriting the first
  /// exception.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own copy of this field. The initializer runs only for the
    /// first thread, but an unset ThreadStatic reference field reads as null on every other thread,
    /// so every thread starts with no exception.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// This counter is shared by all threads and counts the threads whose slot holds an exception.
    /// It lets Pending and Retrieve return without touching the per-thread field when no thread has
    /// anything stored.
    /// </summary>
    private static int numExceptionsPending = 0;

    /// <summary>
    /// True only when the shared count is positive and this thread's own slot is set. If thread A
    /// has stored an exception, the count is 1, but Pending on thread B reads B's empty slot and
    /// returns false.
    /// </summary>
    public static bool Pending {
      get {
        bool pending = false;
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    public static void Set(Exception e) {
      // The earlier exception is kept, not replaced. The ApplicationException puts its text in the
      // message and carries the new exception as the inner one. Neither is stored, and the count
      // is unchanged.
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      // The slot is written without a lock because only this thread can see it. Only the shared
      // count needs one.
      pendingException = e;
      // Locks the same object as Retrieve, so an increment and a decrement from different threads
      // can't overwrite each other.
      lock(typeof(geodapextPINVOKE)) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns null when this thread has nothing stored, and then changes nothing. Otherwise it
    /// hands back the exception and empties the slot, so the next Set on this thread is accepted.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = null;
      // Both checks are needed. A zero count ends the method at once. A positive count caused by
      // another thread finds this thread's slot empty, so the method returns null without
      // decrementing.
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          // The count is lowered only after the slot is cleared and only when an exception was
          // taken. If two threads each call Set, the count is 2. One Retrieve leaves 1, and the
          // other thread's exception is still waiting.
          lock(typeof(geodapextPINVOKE)) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }

  /// <summary>
  /// Every declaration names the library without an extension, so the runtime adds the platform's
  /// usual file-name prefix and suffix when it loads it. EntryPoint gives the exact export, which
  /// here is the managed name with a CSharp_ prefix. A HandleRef argument passes the native pointer
  /// and keeps its managed wrapper from being collected until the call returns.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ICatalogHierarchy_Destroy")]
  public static extern void ICatalogHierarchy_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// A byte array of a blittable type is pinned and passed as a pointer to its first element. No
  /// length travels with it, so the separate int is the only size information the native side
  /// receives.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ICatalogHierarchy_ProduceHierarchy")]
  public static extern void ICatalogHierarchy_ProduceHierarchy(global::System.Runtime.InteropServices.HandleRef jarg1, byte[] jarg2, int jarg3);

  /// <summary>
  /// Same shape as the byte version, with 4-byte int elements. The array is pinned for the call, so
  /// the native side reads the caller's own memory.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ICatalogHierarchy_ProduceHierarchyForDAPServer")]
  public static extern void ICatalogHierarchy_ProduceHierarchyForDAPServer(global::System.Runtime.InteropServices.HandleRef jarg1, int[] jarg2, int jarg3);

  /// <summary>
  /// A bool result is marshaled from a 4-byte native BOOL, where any nonzero value reads as true.
  /// The ref int is passed as a pointer, so a value the native side writes into it is visible to
  /// the caller after the call.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ICatalogHierarchy_fFindFolder")]
  public static extern bool ICatalogHierarchy_fFindFolder(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, ref int jarg3);

  /// <summary>
  /// Takes an existing object's handle and returns a new raw pointer. An IntPtr has no managed
  /// owner, so nothing here frees what it points to.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ICatalogHierarchy_ipCreateS")]
  public static extern global::System.IntPtr ICatalogHierarchy_ipCreateS(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The two ipCreate entries differ only in their arguments. Each needs its own export name, hence
  /// the numbered suffixes.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ICatalogHierarchy_ipCreate__SWIG_0")]
  public static extern global::System.IntPtr ICatalogHierarchy_ipCreate__SWIG_0();

  /// <summary>
  /// A string argument is marshaled as a null-terminated copy in the default (ANSI) character set.
  /// Null passes a null pointer, and native changes to the copy are not seen by the caller.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ICatalogHierarchy_ipCreate__SWIG_1")]
  public static extern global::System.IntPtr ICatalogHierarchy_ipCreate__SWIG_1(string jarg1);

  /// <summary>
  /// Returns a raw pointer. How long it stays valid is decided on the native side, not by the
  /// garbage collector.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ICatalogHierarchy_ipGetParent")]
  public static extern global::System.IntPtr ICatalogHierarchy_ipGetParent(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The int is passed by value, so nothing the native side does to it comes back.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ICatalogHierarchy_ipGetSubFolder")]
  public static extern global::System.IntPtr ICatalogHierarchy_ipGetSubFolder(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_ICatalogHierarchy_lGetDataset")]
  public static extern int ICatalogHierarchy_lGetDataset(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_ICatalogHierarchy_lGetTimeStamp")]
  public static extern int ICatalogHierarchy_lGetTimeStamp(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Counts come back as signed 32-bit values.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ICatalogHierarchy_lNumDatasets")]
  public static extern int ICatalogHierarchy_lNumDatasets(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geodapext", EntryPoint="CSharp_ICatalogHierarchy_lNumSubFolders")]
  public static extern int ICatalogHierarchy_lNumSubFolders(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// For a string return value, the marshaler copies the native text into a managed string and then
  /// frees the native buffer with the runtime's task allocator. The returned memory must come from
  /// that allocator.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ICatalogHierarchy_pcGetName")]
  public static extern string ICatalogHierarchy_pcGetName(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The short result is the only value that comes back. Both arguments are passed in only.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ICatalogHierarchy_sAdd")]
  public static extern short ICatalogHierarchy_sAdd(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, int jarg3);

  /// <summary>
  /// The UTF8RefString is passed by reference, as a pointer to the caller's value, so what the
  /// native side writes into it is visible afterwards. The int beside it is passed by value. In
  /// DAPServer a UTF8RefString built with 1040 is passed to its create call together with the same
  /// 1040.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ICatalogHierarchy_sGetName")]
  public static extern short ICatalogHierarchy_sGetName(global::System.Runtime.InteropServices.HandleRef jarg1, ref UTF8RefString jarg2, int jarg3);

  [DllImport("geodapext", EntryPoint="CSharp_ICatalogHierarchy_sRemove")]
  public static extern short ICatalogHierarchy_sRemove(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Two handles are passed, and both managed wrappers stay alive until the call returns.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ICatalogHierarchy_sSerial")]
  public static extern short ICatalogHierarchy_sSerial(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_ICatalogHierarchy_sSetName")]
  public static extern short ICatalogHierarchy_sSetName(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_ICatalogHierarchy_sUpdate")]
  public static extern short ICatalogHierarchy_sUpdate(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, int jarg3);

  /// <summary>
  /// Takes one int by value and returns a short.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ICatalogHierarchy_sUpdateTimeStamp")]
  public static extern short ICatalogHierarchy_sUpdateTimeStamp(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Like the other groups here, this group has a _Destroy entry that takes only the object's
  /// handle and returns nothing.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_Destroy")]
  public static extern void IDapCatalog_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_GetPermissionCount")]
  public static extern int IDapCatalog_GetPermissionCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Two strings go in as copies, and the text result comes back through the by-reference
  /// UTF8RefString passed with its int.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_GetPermissionList")]
  public static extern short IDapCatalog_GetPermissionList(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, ref UTF8RefString jarg4, int jarg5);

  /// <summary>
  /// A void entry, so a text result through the UTF8RefString is the only output, with no status
  /// value.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_GetUserName")]
  public static extern void IDapCatalog_GetUserName(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, ref UTF8RefString jarg3, int jarg4);

  /// <summary>
  /// A bool parameter is marshaled as a 4-byte native BOOL, with true as 1 and false as 0.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_OwnerDraw")]
  public static extern void IDapCatalog_OwnerDraw(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_SetDatabase")]
  public static extern void IDapCatalog_SetDatabase(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_SetEveryoneUserValid")]
  public static extern void IDapCatalog_SetEveryoneUserValid(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_SetLuceneSearch")]
  public static extern void IDapCatalog_SetLuceneSearch(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Takes only the catalog handle and returns a bool read from a 4-byte native BOOL.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_bUseBingAsBrowserMap")]
  public static extern bool IDapCatalog_bUseBingAsBrowserMap(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_fAuthenticate")]
  public static extern bool IDapCatalog_fAuthenticate(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  /// <summary>
  /// Mixes a bool, two string copies and a UTF8RefString output with its int. The bool return is
  /// separate from any text written into the UTF8RefString.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_fGetXMLMeta")]
  public static extern bool IDapCatalog_fGetXMLMeta(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2, string jarg3, string jarg4, ref UTF8RefString jarg5, int jarg6);

  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_fVerify")]
  public static extern bool IDapCatalog_fVerify(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, string jarg4);

  /// <summary>
  /// Returns a raw pointer to something the native side opened. It is not wrapped, and nothing in
  /// this class closes it.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_hOpenDataset")]
  public static extern global::System.IntPtr IDapCatalog_hOpenDataset(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_ipCreate__SWIG_0")]
  public static extern global::System.IntPtr IDapCatalog_ipCreate__SWIG_0(string jarg1);

  /// <summary>
  /// Three string copies go in. Any of them may be null, which is passed as a null pointer.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_ipCreate__SWIG_1")]
  public static extern global::System.IntPtr IDapCatalog_ipCreate__SWIG_1(string jarg1, string jarg2, string jarg3);

  /// <summary>
  /// Returns a raw pointer, with no managed owner attached.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_ipGetMETA")]
  public static extern global::System.IntPtr IDapCatalog_ipGetMETA(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2, string jarg3, string jarg4);

  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_lGetDatasetId")]
  public static extern int IDapCatalog_lGetDatasetId(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_lVersion")]
  public static extern int IDapCatalog_lVersion(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Each delegate argument is marshaled to a native function pointer. The marshaled pointer does
  /// not keep the delegate alive, so the caller must hold a reference to each delegate for as long
  /// as native code may call it. The trailing IntPtr is passed through unchanged.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_sCatalogHierarchy__SWIG_0")]
  public static extern short IDapCatalog_sCatalogHierarchy__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::Ixritra.SWIG.Dapserver.IDapCatalog.sStartDirCallback jarg2, global::Ixritra.SWIG.Dapserver.IDapCatalog.sEndDirCallback jarg3, global::System.IntPtr jarg4);

  /// <summary>
  /// Has the same two callbacks and pass-through IntPtr as the SWIG_0 overload, at the end of a
  /// longer list. That list includes two more handles, whose wrappers stay alive only for the
  /// duration of the call.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_sCatalogHierarchy__SWIG_1")]
  public static extern short IDapCatalog_sCatalogHierarchy__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2, string jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, string jarg6, string jarg7, global::Ixritra.SWIG.Dapserver.IDapCatalog.sStartDirCallback jarg8, global::Ixritra.SWIG.Dapserver.IDapCatalog.sEndDirCallback jarg9, global::System.IntPtr jarg10);

  /// <summary>
  /// Takes the catalog handle and a second handle, and returns a short.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_sCloseDataset")]
  public static extern short IDapCatalog_sCloseDataset(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// The third argument is a raw IntPtr rather than a HandleRef, so no managed object is kept alive
  /// for it during the call. The two ints are passed by value.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_sDrawBrowserMapGRAPH")]
  public static extern short IDapCatalog_sDrawBrowserMapGRAPH(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2, string jarg3, global::System.IntPtr jarg4, int jarg5, int jarg6, global::System.Runtime.InteropServices.HandleRef jarg7, global::System.Runtime.InteropServices.HandleRef jarg8);

  /// <summary>
  /// Has the same managed signature as the GRAPH entry and is told apart only by its export name.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_sDrawBrowserMapHDC")]
  public static extern short IDapCatalog_sDrawBrowserMapHDC(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2, string jarg3, global::System.IntPtr jarg4, int jarg5, int jarg6, global::System.Runtime.InteropServices.HandleRef jarg7, global::System.Runtime.InteropServices.HandleRef jarg8);

  /// <summary>
  /// The final double is passed by value as an 8-byte value.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_sDrawPictureGRAPH")]
  public static extern short IDapCatalog_sDrawPictureGRAPH(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2, string jarg3, string jarg4, global::System.IntPtr jarg5, int jarg6, int jarg7, global::System.Runtime.InteropServices.HandleRef jarg8, global::System.Runtime.InteropServices.HandleRef jarg9, double jarg10);

  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_sDrawPictureHDC")]
  public static extern short IDapCatalog_sDrawPictureHDC(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2, string jarg3, string jarg4, global::System.IntPtr jarg5, int jarg6, int jarg7, global::System.Runtime.InteropServices.HandleRef jarg8, global::System.Runtime.InteropServices.HandleRef jarg9, double jarg10);

  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_sGetDataSetDisclaimer")]
  public static extern short IDapCatalog_sGetDataSetDisclaimer(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, ref UTF8RefString jarg3, int jarg4);

  /// <summary>
  /// Two string copies and two handles. Because a handle refers to a native object, results can be
  /// written through it without any ref parameter.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_sGetDataSetExtents")]
  public static extern short IDapCatalog_sGetDataSetExtents(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2, string jarg3, string jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, global::System.Runtime.InteropServices.HandleRef jarg6);

  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_sGetDataSetHierarchy")]
  public static extern short IDapCatalog_sGetDataSetHierarchy(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2, string jarg3, string jarg4, ref UTF8RefString jarg5, int jarg6);

  /// <summary>
  /// Three UTF8RefString outputs, each followed by its int. The ref bool is passed as a pointer to
  /// a 4-byte BOOL and read back after the call. The ref int is likewise written back, and a
  /// thirteenth argument passes one more handle.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_sGetDataSetInformation")]
  public static extern short IDapCatalog_sGetDataSetInformation(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2, string jarg3, string jarg4, ref UTF8RefString jarg5, int jarg6, ref UTF8RefString jarg7, int jarg8, ref UTF8RefString jarg9, int jarg10, ref bool jarg11, ref int jarg12, global::System.Runtime.InteropServices.HandleRef jarg13);

  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_sGetDataSetServerFilename")]
  public static extern short IDapCatalog_sGetDataSetServerFilename(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2, string jarg3, string jarg4, ref UTF8RefString jarg5, int jarg6);

  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_sGetDataSetStylesheet")]
  public static extern short IDapCatalog_sGetDataSetStylesheet(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, ref UTF8RefString jarg3, int jarg4);

  /// <summary>
  /// Takes two handles and returns a short. Any result travels through the second handle's native
  /// object.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_sGetExtents")]
  public static extern short IDapCatalog_sGetExtents(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_sGetIPJ")]
  public static extern short IDapCatalog_sGetIPJ(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Has the same leading arguments as SWIG_1, but ends with a callback and a pass-through IntPtr.
  /// The delegate has to stay referenced by the caller while native code can still call it.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_sSearch__SWIG_0")]
  public static extern short IDapCatalog_sSearch__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2, string jarg3, string jarg4, int jarg5, global::System.Runtime.InteropServices.HandleRef jarg6, global::System.Runtime.InteropServices.HandleRef jarg7, string jarg8, string jarg9, int jarg10, int jarg11, global::Ixritra.SWIG.Dapserver.IDapCatalog.sSearchCallback jarg12, global::System.IntPtr jarg13);

  /// <summary>
  /// Has the same first nine arguments as the callback overload and ends with a ref int instead.
  /// The native side writes that int, and the caller reads it after the call.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_sSearch__SWIG_1")]
  public static extern short IDapCatalog_sSearch__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2, string jarg3, string jarg4, int jarg5, global::System.Runtime.InteropServices.HandleRef jarg6, global::System.Runtime.InteropServices.HandleRef jarg7, string jarg8, string jarg9, ref int jarg10);

  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_sStructuredQueryListFieldOperators")]
  public static extern short IDapCatalog_sStructuredQueryListFieldOperators(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, ref UTF8RefString jarg3, int jarg4);

  /// <summary>
  /// One string copy in, and text out through the UTF8RefString and its int.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_sStructuredQueryListFieldValues")]
  public static extern short IDapCatalog_sStructuredQueryListFieldValues(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, ref UTF8RefString jarg3, int jarg4);

  /// <summary>
  /// Two separate UTF8RefString outputs, each with its own int.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_sStructuredQueryListFields")]
  public static extern short IDapCatalog_sStructuredQueryListFields(global::System.Runtime.InteropServices.HandleRef jarg1, ref UTF8RefString jarg2, int jarg3, ref UTF8RefString jarg4, int jarg5);

  /// <summary>
  /// The only input is a string copy; the short is the only result.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapCatalog_sWriteXML")]
  public static extern short IDapCatalog_sWriteXML(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_IDapConnectorConfiguration_Destroy")]
  public static extern void IDapConnectorConfiguration_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// All four ints are passed by value, and a raw pointer comes back.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapConnectorConfiguration_ipCreate")]
  public static extern global::System.IntPtr IDapConnectorConfiguration_ipCreate(int jarg1, int jarg2, int jarg3, int jarg4);

  /// <summary>
  /// Returns a value of the configuration as a 32-bit int.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapConnectorConfiguration_lMaxExtractMemory")]
  public static extern int IDapConnectorConfiguration_lMaxExtractMemory(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geodapext", EntryPoint="CSharp_IDapConnectorConfiguration_lMaxObjectPoolSize")]
  public static extern int IDapConnectorConfiguration_lMaxObjectPoolSize(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geodapext", EntryPoint="CSharp_IDapConnectorConfiguration_lMaxReprojectMemory")]
  public static extern int IDapConnectorConfiguration_lMaxReprojectMemory(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geodapext", EntryPoint="CSharp_IDapConnectorConfiguration_lMinObjectPoolSize")]
  public static extern int IDapConnectorConfiguration_lMinObjectPoolSize(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Releases the extractor object through its handle.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapConnectorExtractor_Destroy")]
  public static extern void IDapConnectorExtractor_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geodapext", EntryPoint="CSharp_IDapConnectorExtractor_sDescribe")]
  public static extern short IDapConnectorExtractor_sDescribe(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Three handles, and all three wrappers are kept alive for the call.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapConnectorExtractor_sExtract")]
  public static extern short IDapConnectorExtractor_sExtract(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  /// <summary>
  /// Like the other _Destroy entries, it takes only the object's handle.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapConnector_Destroy")]
  public static extern void IDapConnector_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The bool result is read from a 4-byte native BOOL.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapConnector_bExtract")]
  public static extern bool IDapConnector_bExtract(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_IDapConnector_bRender")]
  public static extern bool IDapConnector_bRender(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  /// <summary>
  /// Adds a handle after the string. Its wrapper is kept alive only while the call runs.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapConnector_bRenderXPD")]
  public static extern bool IDapConnector_bRenderXPD(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geodapext", EntryPoint="CSharp_IDapConnector_bSPF")]
  public static extern bool IDapConnector_bSPF(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_IDapConnector_bSave")]
  public static extern bool IDapConnector_bSave(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  /// <summary>
  /// The result is an unsigned 32-bit value, so a native value with the top bit set stays positive
  /// in managed code.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapConnector_eType")]
  public static extern uint IDapConnector_eType(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  /// <summary>
  /// Returns a raw pointer. Ownership of what it points to is not expressed here.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapConnector_hCreateExtractor")]
  public static extern global::System.IntPtr IDapConnector_hCreateExtractor(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  /// <summary>
  /// The first argument is a raw IntPtr and not a HandleRef, so nothing keeps a managed owner of it
  /// alive during the call.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapConnector_ipCreate")]
  public static extern global::System.IntPtr IDapConnector_ipCreate(global::System.IntPtr jarg1, int jarg2, string jarg3, string jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, global::System.Runtime.InteropServices.HandleRef jarg6);

  /// <summary>
  /// SWIG_0 and SWIG_1 share their first five arguments. SWIG_1 adds a trailing IntPtr.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapConnector_sGetSPE__SWIG_0")]
  public static extern short IDapConnector_sGetSPE__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  /// <summary>
  /// The extra IntPtr is passed as a pointer-sized value, unchanged.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapConnector_sGetSPE__SWIG_1")]
  public static extern short IDapConnector_sGetSPE__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, global::System.IntPtr jarg6);

  /// <summary>
  /// Same pattern as sGetSPE: SWIG_1 differs only by a trailing IntPtr.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapConnector_sGetSPF__SWIG_0")]
  public static extern short IDapConnector_sGetSPF__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geodapext", EntryPoint="CSharp_IDapConnector_sGetSPF__SWIG_1")]
  public static extern short IDapConnector_sGetSPF__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.IntPtr jarg5);

  /// <summary>
  /// Ten arguments, including a raw IntPtr in fourth place, two ints, two handles and a trailing
  /// double.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapConnector_sInitializeRenderXPD")]
  public static extern short IDapConnector_sInitializeRenderXPD(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, string jarg3, global::System.IntPtr jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, int jarg6, int jarg7, global::System.Runtime.InteropServices.HandleRef jarg8, global::System.Runtime.InteropServices.HandleRef jarg9, double jarg10);

  /// <summary>
  /// Has the same managed signature as the HDC entry below, and the two are told apart only by
  /// their exports.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapConnector_sRenderGRAPH")]
  public static extern short IDapConnector_sRenderGRAPH(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, global::System.IntPtr jarg3, int jarg4, int jarg5, global::System.Runtime.InteropServices.HandleRef jarg6, global::System.Runtime.InteropServices.HandleRef jarg7, double jarg8);

  [DllImport("geodapext", EntryPoint="CSharp_IDapConnector_sRenderHDC")]
  public static extern short IDapConnector_sRenderHDC(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, global::System.IntPtr jarg3, int jarg4, int jarg5, global::System.Runtime.InteropServices.HandleRef jarg6, global::System.Runtime.InteropServices.HandleRef jarg7, double jarg8);

  /// <summary>
  /// Two doubles passed by value, in fourth and seventh place, between handles.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapConnector_sRenderXPD")]
  public static extern short IDapConnector_sRenderXPD(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, double jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, global::System.Runtime.InteropServices.HandleRef jarg6, double jarg7, global::System.Runtime.InteropServices.HandleRef jarg8);

  /// <summary>
  /// Three trailing string copies, each of which may be null.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDapConnector_sSave")]
  public static extern short IDapConnector_sSave(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, string jarg4, string jarg5, string jarg6);

  /// <summary>
  /// Releases the object through its handle.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDataSetInfoL1_Destroy")]
  public static extern void IDataSetInfoL1_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geodapext", EntryPoint="CSharp_IDataSetInfoL1_ipCreateS")]
  public static extern global::System.IntPtr IDataSetInfoL1_ipCreateS(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geodapext", EntryPoint="CSharp_IDataSetInfoL1_ipCreate__SWIG_0")]
  public static extern global::System.IntPtr IDataSetInfoL1_ipCreate__SWIG_0();

  /// <summary>
  /// The handle in fourth place keeps its wrapper alive only while the create call runs, and a raw
  /// pointer is returned.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDataSetInfoL1_ipCreate__SWIG_1")]
  public static extern global::System.IntPtr IDataSetInfoL1_ipCreate__SWIG_1(string jarg1, string jarg2, int jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geodapext", EntryPoint="CSharp_IDataSetInfoL1_lGetType")]
  public static extern int IDataSetInfoL1_lGetType(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a raw pointer whose lifetime is set on the native side.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDataSetInfoL1_pGetWGS84BoundingBox")]
  public static extern global::System.IntPtr IDataSetInfoL1_pGetWGS84BoundingBox(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The returned string is copied, and the native buffer is freed by the marshaler. sGetHierarchy
  /// below gives the same kind of text through a caller-supplied UTF8RefString instead.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDataSetInfoL1_pcGetHierarchy")]
  public static extern string IDataSetInfoL1_pcGetHierarchy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geodapext", EntryPoint="CSharp_IDataSetInfoL1_pcGetTitle")]
  public static extern string IDataSetInfoL1_pcGetTitle(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The text comes back through the by-reference UTF8RefString, with the int passed beside it.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDataSetInfoL1_sGetHierarchy")]
  public static extern short IDataSetInfoL1_sGetHierarchy(global::System.Runtime.InteropServices.HandleRef jarg1, ref UTF8RefString jarg2, int jarg3);

  /// <summary>
  /// This is the buffer counterpart of pcGetTitle, with no returned native string to free.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDataSetInfoL1_sGetTitle")]
  public static extern short IDataSetInfoL1_sGetTitle(global::System.Runtime.InteropServices.HandleRef jarg1, ref UTF8RefString jarg2, int jarg3);

  [DllImport("geodapext", EntryPoint="CSharp_IDataSetInfoL1_sSerial")]
  public static extern short IDataSetInfoL1_sSerial(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_IDataSetInfoL1_sSetHierarchy")]
  public static extern short IDataSetInfoL1_sSetHierarchy(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_IDataSetInfoL1_sSetTitle")]
  public static extern short IDataSetInfoL1_sSetTitle(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_IDataSetInfoL1_sSetType")]
  public static extern short IDataSetInfoL1_sSetType(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// The handle passes the native object that is handed to the setter.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDataSetInfoL1_sSetWGS84BoundingBox")]
  public static extern short IDataSetInfoL1_sSetWGS84BoundingBox(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_IDataSetInfoL2_Destroy")]
  public static extern void IDataSetInfoL2_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geodapext", EntryPoint="CSharp_IDataSetInfoL2_ipCreateS")]
  public static extern global::System.IntPtr IDataSetInfoL2_ipCreateS(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geodapext", EntryPoint="CSharp_IDataSetInfoL2_ipCreate__SWIG_0")]
  public static extern global::System.IntPtr IDataSetInfoL2_ipCreate__SWIG_0();

  /// <summary>
  /// Both inputs are handles, and a raw pointer comes back.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDataSetInfoL2_ipCreate__SWIG_1")]
  public static extern global::System.IntPtr IDataSetInfoL2_ipCreate__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_IDataSetInfoL2_ipGetIPJ")]
  public static extern global::System.IntPtr IDataSetInfoL2_ipGetIPJ(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a raw pointer, not a managed copy.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDataSetInfoL2_pGetBoundingBox")]
  public static extern global::System.IntPtr IDataSetInfoL2_pGetBoundingBox(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geodapext", EntryPoint="CSharp_IDataSetInfoL2_sSerial")]
  public static extern short IDataSetInfoL2_sSerial(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_IDataSetInfoL2_sSetBoundingBox")]
  public static extern short IDataSetInfoL2_sSetBoundingBox(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_IDataSetInfoL2_sSetIPJ")]
  public static extern short IDataSetInfoL2_sSetIPJ(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_IDataSetServerInfo_Destroy")]
  public static extern void IDataSetServerInfo_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geodapext", EntryPoint="CSharp_IDataSetServerInfo_ipCreateS")]
  public static extern global::System.IntPtr IDataSetServerInfo_ipCreateS(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geodapext", EntryPoint="CSharp_IDataSetServerInfo_ipCreate__SWIG_0")]
  public static extern global::System.IntPtr IDataSetServerInfo_ipCreate__SWIG_0();

  /// <summary>
  /// Three string copies and an int in, and a raw pointer out.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDataSetServerInfo_ipCreate__SWIG_1")]
  public static extern global::System.IntPtr IDataSetServerInfo_ipCreate__SWIG_1(string jarg1, string jarg2, int jarg3, string jarg4);

  [DllImport("geodapext", EntryPoint="CSharp_IDataSetServerInfo_lGetType")]
  public static extern int IDataSetServerInfo_lGetType(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// These pc getters return strings that the marshaler copies and then frees.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDataSetServerInfo_pcGetFileName")]
  public static extern string IDataSetServerInfo_pcGetFileName(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geodapext", EntryPoint="CSharp_IDataSetServerInfo_pcGetKey")]
  public static extern string IDataSetServerInfo_pcGetKey(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geodapext", EntryPoint="CSharp_IDataSetServerInfo_pcGetQualifier")]
  public static extern string IDataSetServerInfo_pcGetQualifier(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The same kind of value as pcGetQualifier, read through a UTF8RefString and its int instead of
  /// a returned string.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IDataSetServerInfo_sGetQualifier")]
  public static extern short IDataSetServerInfo_sGetQualifier(global::System.Runtime.InteropServices.HandleRef jarg1, ref UTF8RefString jarg2, int jarg3);

  [DllImport("geodapext", EntryPoint="CSharp_IDataSetServerInfo_sSerial")]
  public static extern short IDataSetServerInfo_sSerial(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_IDataSetServerInfo_sSetFileName")]
  public static extern short IDataSetServerInfo_sSetFileName(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_IDataSetServerInfo_sSetKey")]
  public static extern short IDataSetServerInfo_sSetKey(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_IDataSetServerInfo_sSetQualifier")]
  public static extern short IDataSetServerInfo_sSetQualifier(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_IDataSetServerInfo_sSetType")]
  public static extern short IDataSetServerInfo_sSetType(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// A void entry: a row int, a field int and a double go in, and no status comes back.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IGenerateIndexMap_AddDoubleValue")]
  public static extern void IGenerateIndexMap_AddDoubleValue(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, double jarg4);

  [DllImport("geodapext", EntryPoint="CSharp_IGenerateIndexMap_AddIntegerValue")]
  public static extern void IGenerateIndexMap_AddIntegerValue(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4);

  /// <summary>
  /// The string value is passed as a copy. A null value is passed as a null pointer.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IGenerateIndexMap_AddStringValue")]
  public static extern void IGenerateIndexMap_AddStringValue(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, string jarg4);

  [DllImport("geodapext", EntryPoint="CSharp_IGenerateIndexMap_Destroy")]
  public static extern void IGenerateIndexMap_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The result is an int rather than a status short.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IGenerateIndexMap_iAddPolygon")]
  public static extern int IGenerateIndexMap_iAddPolygon(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_IGenerateIndexMap_iCreateDoubleField")]
  public static extern int IGenerateIndexMap_iCreateDoubleField(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_IGenerateIndexMap_iCreateIntegerField")]
  public static extern int IGenerateIndexMap_iCreateIntegerField(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  /// <summary>
  /// The trailing int is passed by value with the field name.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IGenerateIndexMap_iCreateStringField")]
  public static extern int IGenerateIndexMap_iCreateStringField(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, int jarg3);

  /// <summary>
  /// A string and a handle go in, and a raw pointer comes back.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IGenerateIndexMap_ipCreate")]
  public static extern global::System.IntPtr IGenerateIndexMap_ipCreate(string jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_IHStore_Destroy")]
  public static extern void IHStore_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Takes no arguments and returns a new raw pointer.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IHStore_ipCreate")]
  public static extern global::System.IntPtr IHStore_ipCreate();

  [DllImport("geodapext", EntryPoint="CSharp_IHStore_ipCreateS")]
  public static extern global::System.IntPtr IHStore_ipCreateS(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geodapext", EntryPoint="CSharp_IHStore_lNumHGD")]
  public static extern int IHStore_lNumHGD(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geodapext", EntryPoint="CSharp_IHStore_lNumHMAP")]
  public static extern int IHStore_lNumHMAP(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// A string copy and a double go in, and a short comes back.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IHStore_sAddHGD")]
  public static extern short IHStore_sAddHGD(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, double jarg3);

  [DllImport("geodapext", EntryPoint="CSharp_IHStore_sAddHMAP")]
  public static extern short IHStore_sAddHMAP(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, double jarg3);

  [DllImport("geodapext", EntryPoint="CSharp_IHStore_sGetExtents")]
  public static extern short IHStore_sGetExtents(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Reads an entry by int index into a UTF8RefString with its int.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IHStore_sGetHGD")]
  public static extern short IHStore_sGetHGD(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geodapext", EntryPoint="CSharp_IHStore_sGetHMAP")]
  public static extern short IHStore_sGetHMAP(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geodapext", EntryPoint="CSharp_IHStore_sGetIPJ")]
  public static extern short IHStore_sGetIPJ(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// The file name goes in as a string copy, and the short is the only result.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IHStore_sLoad")]
  public static extern short IHStore_sLoad(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  /// <summary>
  /// The callback is marshaled to a function pointer, and the caller must keep the delegate
  /// referenced while it can be called. The IntPtr is passed through unchanged.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IHStore_sRender")]
  public static extern short IHStore_sRender(global::System.Runtime.InteropServices.HandleRef jarg1, global::Ixritra.SWIG.Dapserver.IHStore.sRenderCallback jarg2, global::System.IntPtr jarg3);

  [DllImport("geodapext", EntryPoint="CSharp_IHStore_sSerial")]
  public static extern short IHStore_sSerial(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_IHStore_sSetExtents")]
  public static extern short IHStore_sSetExtents(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_IHStore_sSetIPJ")]
  public static extern short IHStore_sSetIPJ(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_IImageInfo_Destroy")]
  public static extern void IImageInfo_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The bool is read from a 4-byte native BOOL.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IImageInfo_fIsRedirectedImage")]
  public static extern bool IImageInfo_fIsRedirectedImage(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geodapext", EntryPoint="CSharp_IImageInfo_ipCreate")]
  public static extern global::System.IntPtr IImageInfo_ipCreate();

  [DllImport("geodapext", EntryPoint="CSharp_IImageInfo_ipCreateS")]
  public static extern global::System.IntPtr IImageInfo_ipCreateS(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geodapext", EntryPoint="CSharp_IImageInfo_lNumImages")]
  public static extern int IImageInfo_lNumImages(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geodapext", EntryPoint="CSharp_IImageInfo_sGetExtent")]
  public static extern short IImageInfo_sGetExtent(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_IImageInfo_sGetIPJ")]
  public static extern short IImageInfo_sGetIPJ(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// The first int is passed by value, and the two ref ints are written back.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IImageInfo_sGetImageInfo")]
  public static extern short IImageInfo_sGetImageInfo(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, ref int jarg3, ref int jarg4);

  /// <summary>
  /// The leading ref int is written back, followed by two UTF8RefString outputs, each with its own
  /// int.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IImageInfo_sGetRedirectImage")]
  public static extern short IImageInfo_sGetRedirectImage(global::System.Runtime.InteropServices.HandleRef jarg1, ref int jarg2, ref UTF8RefString jarg3, int jarg4, ref UTF8RefString jarg5, int jarg6);

  [DllImport("geodapext", EntryPoint="CSharp_IImageInfo_sSerial")]
  public static extern short IImageInfo_sSerial(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_IImageInfo_sSetExtent")]
  public static extern short IImageInfo_sSetExtent(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_IImageInfo_sSetIPJ")]
  public static extern short IImageInfo_sSetIPJ(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// All three ints are passed by value.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IImageInfo_sSetImageInfo")]
  public static extern short IImageInfo_sSetImageInfo(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4);

  [DllImport("geodapext", EntryPoint="CSharp_IImageInfo_sSetLength")]
  public static extern short IImageInfo_sSetLength(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// An int and two string copies go in.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IImageInfo_sSetRedirectImage")]
  public static extern short IImageInfo_sSetRedirectImage(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, string jarg3, string jarg4);

  [DllImport("geodapext", EntryPoint="CSharp_IPermissions_Destroy")]
  public static extern void IPermissions_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// A void entry, so the result travels only through the UTF8RefString.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IPermissions_GetAllowed")]
  public static extern void IPermissions_GetAllowed(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, int jarg3, ref UTF8RefString jarg4, int jarg5);

  [DllImport("geodapext", EntryPoint="CSharp_IPermissions_GetCount")]
  public static extern int IPermissions_GetCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geodapext", EntryPoint="CSharp_IPermissions_GetUserName")]
  public static extern void IPermissions_GetUserName(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geodapext", EntryPoint="CSharp_IPermissions_SetEveryoneUserValid")]
  public static extern void IPermissions_SetEveryoneUserValid(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  /// <summary>
  /// The bool result comes from a 4-byte BOOL, and the int argument is passed by value.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IPermissions_fAllow")]
  public static extern bool IPermissions_fAllow(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, int jarg4);

  [DllImport("geodapext", EntryPoint="CSharp_IPermissions_fAnonymous")]
  public static extern bool IPermissions_fAnonymous(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  /// <summary>
  /// A string copy and a handle go in.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IPermissions_ipCreate__SWIG_0")]
  public static extern global::System.IntPtr IPermissions_ipCreate__SWIG_0(string jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// The int array is pinned and passed as a pointer to its first element with no length. The
  /// trailing int is passed separately.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IPermissions_ipCreate__SWIG_1")]
  public static extern global::System.IntPtr IPermissions_ipCreate__SWIG_1(string jarg1, string jarg2, string jarg3, int[] jarg4, int jarg5);

  /// <summary>
  /// The two sAllow overloads have identical managed signatures and are told apart only by their
  /// export suffixes.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IPermissions_sAllow__SWIG_0")]
  public static extern short IPermissions_sAllow__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geodapext", EntryPoint="CSharp_IPermissions_sAllow__SWIG_1")]
  public static extern short IPermissions_sAllow__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geodapext", EntryPoint="CSharp_ISearchEngine_Destroy")]
  public static extern void ISearchEngine_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a double. Its arguments are those of sSearch below plus a trailing int.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ISearchEngine_dSearchPerf")]
  public static extern double ISearchEngine_dSearchPerf(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, string jarg4, int jarg5, int jarg6, string jarg7, string jarg8, bool jarg9, int jarg10);

  /// <summary>
  /// A handle and a string copy go in, and a raw pointer comes back.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ISearchEngine_ipCreate")]
  public static extern global::System.IntPtr ISearchEngine_ipCreate(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  /// <summary>
  /// Has the same nine arguments as dSearchPerf without its last int, and returns a short.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ISearchEngine_sSearch")]
  public static extern short ISearchEngine_sSearch(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, string jarg4, int jarg5, int jarg6, string jarg7, string jarg8, bool jarg9);

  [DllImport("geodapext", EntryPoint="CSharp_ISearchIndex_Destroy")]
  public static extern void ISearchIndex_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// A void entry, so the int array is pinned for the call and nothing is returned.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ISearchIndex_SetIndexToDatasetMap")]
  public static extern void ISearchIndex_SetIndexToDatasetMap(global::System.Runtime.InteropServices.HandleRef jarg1, int[] jarg2, int jarg3);

  [DllImport("geodapext", EntryPoint="CSharp_ISearchIndex_SetLuceneSearch")]
  public static extern void ISearchIndex_SetLuceneSearch(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_ISearchIndex_SetStructuredQueryDatabase")]
  public static extern void ISearchIndex_SetStructuredQueryDatabase(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("geodapext", EntryPoint="CSharp_ISearchIndex_ipCreate__SWIG_0")]
  public static extern global::System.IntPtr ISearchIndex_ipCreate__SWIG_0(string jarg1);

  /// <summary>
  /// Differs from SWIG_0 by an added handle.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ISearchIndex_ipCreate__SWIG_1")]
  public static extern global::System.IntPtr ISearchIndex_ipCreate__SWIG_1(string jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// The byte array is pinned rather than copied, so bytes the native side writes into it are
  /// visible after the call. Its size is whatever the caller allocated.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ISearchIndex_sQuery")]
  public static extern short ISearchIndex_sQuery(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, string jarg3, byte[] jarg4);

  [DllImport("geodapext", EntryPoint="CSharp_ISearchIndex_sSerial")]
  public static extern short ISearchIndex_sSerial(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Two handles and a string copy go in.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ISearchIndex_sStructuredQuery")]
  public static extern short ISearchIndex_sStructuredQuery(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, string jarg3);

  [DllImport("geodapext", EntryPoint="CSharp_ISearchIndex_sStructuredQueryListFieldOperators")]
  public static extern short ISearchIndex_sStructuredQueryListFieldOperators(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geodapext", EntryPoint="CSharp_ISearchIndex_sStructuredQueryListFieldValues")]
  public static extern short ISearchIndex_sStructuredQueryListFieldValues(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geodapext", EntryPoint="CSharp_ISearchIndex_sStructuredQueryListFields")]
  public static extern short ISearchIndex_sStructuredQueryListFields(global::System.Runtime.InteropServices.HandleRef jarg1, ref UTF8RefString jarg2, int jarg3, ref UTF8RefString jarg4, int jarg5);

  [DllImport("geodapext", EntryPoint="CSharp_ISecurity_Destroy")]
  public static extern void ISecurity_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The bool is passed as a 4-byte BOOL.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ISecurity_EveryoneValid")]
  public static extern void ISecurity_EveryoneValid(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  /// <summary>
  /// The getter and the setter below read and write one int value by value.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ISecurity_GetEveryoneBitPosition")]
  public static extern int ISecurity_GetEveryoneBitPosition(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geodapext", EntryPoint="CSharp_ISecurity_IsEveryoneValid")]
  public static extern bool ISecurity_IsEveryoneValid(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geodapext", EntryPoint="CSharp_ISecurity_SetEveryoneBitPosition")]
  public static extern void ISecurity_SetEveryoneBitPosition(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// The ref int is written back, and the bool is read from a 4-byte BOOL.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ISecurity_fFind")]
  public static extern bool ISecurity_fFind(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, ref int jarg3);

  [DllImport("geodapext", EntryPoint="CSharp_ISecurity_ipCreate")]
  public static extern global::System.IntPtr ISecurity_ipCreate(int jarg1);

  /// <summary>
  /// Takes no arguments, unlike ipCreate, which takes an int.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ISecurity_ipCreateDummy")]
  public static extern global::System.IntPtr ISecurity_ipCreateDummy();

  /// <summary>
  /// A handle and a bool go in.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ISecurity_ipCreateS")]
  public static extern global::System.IntPtr ISecurity_ipCreateS(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_ISecurity_lNumObjects")]
  public static extern int ISecurity_lNumObjects(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geodapext", EntryPoint="CSharp_ISecurity_lSecurityBytes")]
  public static extern int ISecurity_lSecurityBytes(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The byte array is pinned, so native writes into it reach the caller's array.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ISecurity_pbGetMask")]
  public static extern short ISecurity_pbGetMask(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, byte[] jarg3);

  /// <summary>
  /// The Guid is passed by value as a 16-byte structure, and the byte array is pinned.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ISecurity_sAddObject")]
  public static extern short ISecurity_sAddObject(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, global::System.Guid jarg3, byte[] jarg4);

  /// <summary>
  /// Both arrays are pinned and passed without their lengths. The 16-byte Guid elements are laid
  /// out one after another.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ISecurity_sAuthenticate")]
  public static extern short ISecurity_sAuthenticate(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Guid[] jarg3, byte[] jarg4, int jarg5);

  /// <summary>
  /// The name is read by int index into a UTF8RefString with its int.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ISecurity_sGetName")]
  public static extern short ISecurity_sGetName(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geodapext", EntryPoint="CSharp_ISecurity_sRemoveObject")]
  public static extern short ISecurity_sRemoveObject(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_ISecurity_sSerial")]
  public static extern short ISecurity_sSerial(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// The byte array is pinned for the call, and the string goes in as a copy.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ISecurity_sSetMask")]
  public static extern short ISecurity_sSetMask(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, byte[] jarg3);

  [DllImport("geodapext", EntryPoint="CSharp_ISpatialIndex_Destroy")]
  public static extern void ISpatialIndex_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geodapext", EntryPoint="CSharp_ISpatialIndex_ipCreateS")]
  public static extern global::System.IntPtr ISpatialIndex_ipCreateS(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geodapext", EntryPoint="CSharp_ISpatialIndex_lEntries")]
  public static extern int ISpatialIndex_lEntries(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geodapext", EntryPoint="CSharp_ISpatialIndex_lNumColumns")]
  public static extern int ISpatialIndex_lNumColumns(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geodapext", EntryPoint="CSharp_ISpatialIndex_lNumRows")]
  public static extern int ISpatialIndex_lNumRows(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a bool, read from a 4-byte native BOOL, where sSearchItem below returns a short.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ISpatialIndex_sExists")]
  public static extern bool ISpatialIndex_sExists(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Two handles and four ints passed by value.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ISpatialIndex_sSearchItem")]
  public static extern short ISpatialIndex_sSearchItem(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, int jarg3, int jarg4, int jarg5, int jarg6);

  [DllImport("geodapext", EntryPoint="CSharp_ISpatialIndex_sWriteXML")]
  public static extern short ISpatialIndex_sWriteXML(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_ISpatialSearch_Destroy")]
  public static extern void ISpatialSearch_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geodapext", EntryPoint="CSharp_ISpatialSearch_ipCreate__SWIG_0")]
  public static extern global::System.IntPtr ISpatialSearch_ipCreate__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// SWIG_1 and SWIG_2 differ by one leading string. Both pass a pinned int array followed by a
  /// separate int.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ISpatialSearch_ipCreate__SWIG_1")]
  public static extern global::System.IntPtr ISpatialSearch_ipCreate__SWIG_1(string jarg1, string jarg2, string jarg3, int[] jarg4, int jarg5);

  [DllImport("geodapext", EntryPoint="CSharp_ISpatialSearch_ipCreate__SWIG_2")]
  public static extern global::System.IntPtr ISpatialSearch_ipCreate__SWIG_2(string jarg1, string jarg2, int[] jarg3, int jarg4);

  /// <summary>
  /// Four handles, and every wrapper stays alive for the call.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_ISpatialSearch_sSearch")]
  public static extern short ISpatialSearch_sSearch(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geodapext", EntryPoint="CSharp_ISpatialSearch_sWriteXML")]
  public static extern short ISpatialSearch_sWriteXML(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_IWorkingSpatialIndex_Destroy")]
  public static extern void IWorkingSpatialIndex_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Takes no object handle, only six ints and a raw IntPtr, so it is called without a wrapper
  /// instance.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IWorkingSpatialIndex_bAddItem")]
  public static extern bool IWorkingSpatialIndex_bAddItem(int jarg1, int jarg2, int jarg3, int jarg4, int jarg5, int jarg6, global::System.IntPtr jarg7);

  /// <summary>
  /// Two ints go in by value, and a raw pointer comes back.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IWorkingSpatialIndex_ipCreate")]
  public static extern global::System.IntPtr IWorkingSpatialIndex_ipCreate(int jarg1, int jarg2);

  [DllImport("geodapext", EntryPoint="CSharp_IWorkingSpatialIndex_ipCreateS")]
  public static extern global::System.IntPtr IWorkingSpatialIndex_ipCreateS(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geodapext", EntryPoint="CSharp_IWorkingSpatialIndex_lNumColumns")]
  public static extern int IWorkingSpatialIndex_lNumColumns(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geodapext", EntryPoint="CSharp_IWorkingSpatialIndex_lNumRows")]
  public static extern int IWorkingSpatialIndex_lNumRows(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Unlike bAddItem, this takes the object's handle, then three ints and an IntPtr.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IWorkingSpatialIndex_sAddItem")]
  public static extern short IWorkingSpatialIndex_sAddItem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4, global::System.IntPtr jarg5);

  /// <summary>
  /// Removes an item by int, and the short is the only result.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IWorkingSpatialIndex_sRemoveItem")]
  public static extern short IWorkingSpatialIndex_sRemoveItem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Two handles go in, and a short comes back.
  /// </summary>
  [DllImport("geodapext", EntryPoint="CSharp_IWorkingSpatialIndex_sSerial")]
  public static extern short IWorkingSpatialIndex_sSerial(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

}

}
