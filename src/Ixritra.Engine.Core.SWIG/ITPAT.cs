/*
 * Wraps a native object that holds a set of patterns. Both ipCreate overloads wrap without
 * ownership and return null when the native side yields a null pointer. Native release goes
 * through Destroy, and Dispose only zeroes the handle. All other members forward to
 * geoengine_corePINVOKE with the swigCPtr handle.
 */
namespace Ixritra.Engine.Core.SWIG {

public class ITPAT : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ITPAT(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(ITPAT obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new global::System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public static ITPAT ipCreate() {
    global::System.IntPtr cPtr = geoengine_corePINVOKE.ITPAT_ipCreate__SWIG_0();
    ITPAT ret = (cPtr == global::System.IntPtr.Zero) ? null : new ITPAT(cPtr, false);
    return ret;
  }

  /// <summary>
  /// arg0 is a raw IntPtr passed along with the bool; the native entry ITPAT_ipCreate__SWIG_1 is
  /// distinct from that of the parameterless overload.
  /// </summary>
  public static ITPAT ipCreate(global::System.IntPtr arg0, bool arg1) {
    global::System.IntPtr cPtr = geoengine_corePINVOKE.ITPAT_ipCreate__SWIG_1(arg0, arg1);
    ITPAT ret = (cPtr == global::System.IntPtr.Zero) ? null : new ITPAT(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    geoengine_corePINVOKE.ITPAT_Destroy(swigCPtr);
  }

  public virtual short sGetSolidPattern(int arg0, ref UTF8RefString arg1, int arg2, ref UTF8RefString arg3, int arg4, ref UTF8RefString arg5, int arg6, COL_ANY arg7) {
    // Three text results come back through the ref UTF8RefString arguments, each followed by its
    // own int size; arg7 goes across as a handle, with null becoming a zero handle.
    short ret = geoengine_corePINVOKE.ITPAT_sGetSolidPattern(swigCPtr, arg0, ref arg1, arg2, ref arg3, arg4, ref arg5, arg6, COL_ANY.getCPtr(arg7));
    return ret;
  }

  public virtual int lPatterns() {
    int ret = geoengine_corePINVOKE.ITPAT_lPatterns(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns a raw native address with no proxy around it, so nothing in the wrapper manages its
  /// lifetime.
  /// </summary>
  public virtual global::System.IntPtr pGetInternal() {
    global::System.IntPtr ret = geoengine_corePINVOKE.ITPAT_pGetInternal(swigCPtr);
    return ret;
  }

}

}
