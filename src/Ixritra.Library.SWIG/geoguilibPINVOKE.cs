// P/Invoke class of the native module "geoguilib.dll", in the form SWIG generates: the entry points its proxies call.
global using GeoEngine.UTF8.Interop;
global using Ixritra.Engine.Core.SWIG;
using System;
using System.Runtime.InteropServices;

namespace Ixritra.Library.SWIG {

class geoguilibPINVOKE {

  /// <summary>
  /// Holds an exception raised in native code until the managed side rethrows it. pendingException
  /// is kept per thread, while numExceptionsPending counts across all threads and is changed only
  /// under a lock on the class type.
  /// </summary>
  public class SWIGPendingException {
    [ThreadStatic]
    private static Exception pendingException = null;
    private static int numExceptionsPending = 0;

    public static bool Pending {
      get {
        bool pending = false;
        // Pending is true only when some thread has an exception counted and this thread's own
        // slot is set.
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    public static void Set(Exception e) {
      // Setting a second exception before the first was retrieved on the same thread throws
      // instead, with the new exception as the inner one.
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      lock(typeof(geoguilibPINVOKE)) {
        numExceptionsPending++;
      }
    }

    public static Exception Retrieve() {
      Exception e = null;
      // Retrieve hands back this thread's exception once, clearing the slot and decrementing the
      // shared count; with nothing pending it returns null.
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock(typeof(geoguilibPINVOKE)) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }

  /// <summary>
  /// Each declaration binds to the CSharp_-prefixed export of geoguilib.dll; HandleRef arguments
  /// carry a proxy's native pointer.
  /// </summary>
  [DllImport("geoguilib.dll", EntryPoint="CSharp_IDU_sRemoveMaskedRows")]
  public static extern short IDU_sRemoveMaskedRows(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_IDU_sRunRangrid")]
  public static extern short IDU_sRunRangrid(HandleRef jarg1, string jarg2, string jarg3, string jarg4, string jarg5, string jarg6);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_IDU_sSampleGrid")]
  public static extern short IDU_sSampleGrid(HandleRef jarg1, int jarg2, int jarg3, int jarg4, int jarg5, string jarg6);

  [DllImport("geoguilib.dll", EntryPoint="CSharp_delete_IDU")]
  public static extern void delete_IDU(HandleRef jarg1);
}

}
