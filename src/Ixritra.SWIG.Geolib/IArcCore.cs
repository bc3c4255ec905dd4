/*
 * Exposes a globally obtained native object and static switches through geolibPINVOKE. ipGlobal
 * returns null or a non-owning wrapper, and eLicType maps the native integer onto
 * ARC_LICENSE_TYPES.
 */
namespace Ixritra.SWIG.Geolib
{
/// <summary>
/// The object interface to IArcCore.
/// Used to provide information from ArcCore if available.
/// </summary>
public class IArcCore : System.IDisposable {
  /// <summary>
  /// Members take the default values 0 to 5 in declared order, and eLicType relies on that
  /// numbering because it casts directly.
  /// </summary>
  public  enum ARC_LICENSE_TYPES {
    ARC_LICENSE_ENGINENOTPRESENT,
    ARC_LICENSE_DESKTOPENGINE,
    ARC_LICENSE_ARCVIEW,
    ARC_LICENSE_ARCEDITOR,
    ARC_LICENSE_ARCINFO,
    ARC_LICENSE_ARCSERVER
  }

  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IArcCore(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(IArcCore obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// erefLicType is passed by ref so native code can write a license value into it; that int maps
  /// onto ARC_LICENSE_TYPES.
  /// </summary>
  public static IArcCore ipGlobal(ref int erefLicType, bool bRegisterError) {
    System.IntPtr cPtr = geolibPINVOKE.IArcCore_ipGlobal(ref erefLicType, bRegisterError);
    IArcCore ret = (cPtr == System.IntPtr.Zero) ? null : new IArcCore(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Static, so it needs no instance or handle.
  /// </summary>
  public static void EnableDisable(bool bEnable) {
    geolibPINVOKE.IArcCore_EnableDisable(bEnable);
  }

  public static void Release() {
    geolibPINVOKE.IArcCore_Release();
  }

  /// <summary>
  /// The cast does no range check, so an out-of-range native value becomes an unnamed enum value.
  /// </summary>
  public virtual IArcCore.ARC_LICENSE_TYPES eLicType() {
    IArcCore.ARC_LICENSE_TYPES ret = (IArcCore.ARC_LICENSE_TYPES)geolibPINVOKE.IArcCore_eLicType(swigCPtr);
    return ret;
  }

}

}
