// P/Invoke class of the native module "geoacquire.dll", in the form SWIG generates: the entry points its proxies call.
global using GeoEngine.UTF8.Interop;
global using Ixritra.Engine.Core.SWIG;
using System;
using System.Runtime.InteropServices;

namespace Ixritra.acQuire.SWIG {

/// <summary>
/// Internal holder of the geoacquire.dll entry points, plus a per-thread slot for an exception from
/// unmanaged code.
/// </summary>
class geoacquirePINVOKE {

  public class SWIGPendingException {
    /// <summary>
    /// Each thread has its own slot, so one thread's Retrieve never sees another thread's
    /// exception.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// Shared by all threads and changed only under the lock on typeof(geoacquirePINVOKE); Pending
    /// reads it first and skips the thread-static slot when it is zero.
    /// </summary>
    private static int numExceptionsPending = 0;

    public static bool Pending {
      get {
        bool pending = false;
        // Both tests must hold. If thread A holds one exception, the count is 1 but thread B's
        // slot is null, so Pending is false on B.
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    public static void Set(Exception e) {
      // A second Set on the same thread before Retrieve is fatal; the message carries the earlier
      // exception's text, and e becomes the inner exception.
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      lock(typeof(geoacquirePINVOKE)) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns and clears this thread's exception, or null if none is stored; the shared count
    /// drops only when an exception is handed back.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock(typeof(geoacquirePINVOKE)) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }

  /// <summary>
  /// No CharSet is set, so string parameters use default marshaling, while outgoing text returns
  /// through a ref UTF8RefString followed by an int.
  /// </summary>
  [DllImport("geoacquire.dll", EntryPoint="CSharp_IACQUIRE_Destroy")]
  public static extern void IACQUIRE_Destroy(HandleRef jarg1);

  /// <summary>
  /// Creation returns a raw IntPtr, while IACQUIRE_Destroy takes a HandleRef.
  /// </summary>
  [DllImport("geoacquire.dll", EntryPoint="CSharp_IACQUIRE_ipCreate")]
  public static extern IntPtr IACQUIRE_ipCreate(string jarg1, string jarg2, string jarg3);

  [DllImport("geoacquire.dll", EntryPoint="CSharp_IACQUIRE_sImportCollars")]
  public static extern short IACQUIRE_sImportCollars(HandleRef jarg1, string jarg2, string jarg3, string jarg4, HandleRef jarg5, bool jarg6, bool jarg7, bool jarg8, bool jarg9, HandleRef jarg10, HandleRef jarg11);

  [DllImport("geoacquire.dll", EntryPoint="CSharp_IACQUIRE_sImportPoints")]
  public static extern short IACQUIRE_sImportPoints(HandleRef jarg1, HandleRef jarg2, string jarg3, bool jarg4, bool jarg5, bool jarg6, HandleRef jarg7, HandleRef jarg8);

  [DllImport("geoacquire.dll", EntryPoint="CSharp_IDAPACQUIRE_Destroy")]
  public static extern void IDAPACQUIRE_Destroy(HandleRef jarg1);

  /// <summary>
  /// The two overloads differ only by the suffix on their native names: one takes a bool alone, the
  /// other two strings and then a bool.
  /// </summary>
  [DllImport("geoacquire.dll", EntryPoint="CSharp_IDAPACQUIRE_ipCreate__SWIG_0")]
  public static extern IntPtr IDAPACQUIRE_ipCreate__SWIG_0(bool jarg1);

  [DllImport("geoacquire.dll", EntryPoint="CSharp_IDAPACQUIRE_ipCreate__SWIG_1")]
  public static extern IntPtr IDAPACQUIRE_ipCreate__SWIG_1(string jarg1, string jarg2, bool jarg3);

  [DllImport("geoacquire.dll", EntryPoint="CSharp_IDAPACQUIRE_sExecuteRequest")]
  public static extern short IDAPACQUIRE_sExecuteRequest(HandleRef jarg1, string jarg2, IntPtr jarg3, HandleRef jarg4);

  [DllImport("geoacquire.dll", EntryPoint="CSharp_IDAPACQUIRE_sGetDatasetName")]
  public static extern short IDAPACQUIRE_sGetDatasetName(HandleRef jarg1, ref UTF8RefString jarg2, int jarg3);

  /// <summary>
  /// The delegates are marshaled as function pointers, so they must stay referenced for as long as
  /// native code may call them.
  /// </summary>
  [DllImport("geoacquire.dll", EntryPoint="CSharp_IDAPACQUIRE_sGetMeta")]
  public static extern short IDAPACQUIRE_sGetMeta(HandleRef jarg1, string jarg2, IntPtr jarg3, IDAPACQUIRE.sCoreMetadataCallback jarg4, IDAPACQUIRE.sGenericMetadataCallback jarg5);

  [DllImport("geoacquire.dll", EntryPoint="CSharp_IDAPACQUIRE_sImportCollars")]
  public static extern short IDAPACQUIRE_sImportCollars(HandleRef jarg1);

  [DllImport("geoacquire.dll", EntryPoint="CSharp_IDAPACQUIRE_sImportPoints")]
  public static extern short IDAPACQUIRE_sImportPoints(HandleRef jarg1);

  [DllImport("geoacquire.dll", EntryPoint="CSharp_IDAPACQUIRE_sIterateKeys")]
  public static extern short IDAPACQUIRE_sIterateKeys(HandleRef jarg1, IntPtr jarg2, IDAPACQUIRE.sIterateKeysCallback jarg3);

  /// <summary>
  /// Strings and bools are interleaved by position, so swapping two neighbours of the same type
  /// still compiles.
  /// </summary>
  [DllImport("geoacquire.dll", EntryPoint="CSharp_IDAPACQUIRE_sWrite")]
  public static extern short IDAPACQUIRE_sWrite(HandleRef jarg1, string jarg2, string jarg3, string jarg4, string jarg5, string jarg6, bool jarg7, string jarg8, bool jarg9, string jarg10, bool jarg11, string jarg12, bool jarg13, bool jarg14, bool jarg15, string jarg16);

  /// <summary>
  /// Eight ref UTF8RefString buffers, each followed by its int, and seven ref bools, each marshaled
  /// as a 4-byte BOOL and copied back after the call.
  /// </summary>
  [DllImport("geoacquire.dll", EntryPoint="CSharp_IDAPacQuireUtil_sRead")]
  public static extern short IDAPacQuireUtil_sRead(IntPtr jarg1, string jarg2, ref UTF8RefString jarg3, int jarg4, ref UTF8RefString jarg5, int jarg6, ref UTF8RefString jarg7, int jarg8, ref UTF8RefString jarg9, int jarg10, ref UTF8RefString jarg11, int jarg12, ref bool jarg13, ref bool jarg14, ref UTF8RefString jarg15, int jarg16, ref bool jarg17, ref UTF8RefString jarg18, int jarg19, ref bool jarg20, ref UTF8RefString jarg21, int jarg22, ref bool jarg23, ref bool jarg24, ref bool jarg25, string jarg26);

  [DllImport("geoacquire.dll", EntryPoint="CSharp_IDAPacQuireUtil_sWrite")]
  public static extern short IDAPacQuireUtil_sWrite(IntPtr jarg1, string jarg2, string jarg3, string jarg4, string jarg5, string jarg6, bool jarg7, bool jarg8, string jarg9, bool jarg10, string jarg11, bool jarg12, string jarg13, bool jarg14, bool jarg15, bool jarg16, string jarg17);

  [DllImport("geoacquire.dll", EntryPoint="CSharp_new_IDAPacQuireUtil")]
  public static extern IntPtr new_IDAPacQuireUtil();
}

}
