// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.GUI.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Besides disposal, its members are static and take a raw IntPtr ap, so they need no IHelpGUI
/// instance.
/// </summary>
public class IHelpGUI : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IHelpGUI(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IHelpGUI obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IHelpGUI() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoguilibPINVOKE.delete_IHelpGUI(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static void ShowHelpTopic(IntPtr ap, string pcTopic) {
    // Being an IntPtr rather than a HandleRef, ap keeps no managed object alive during the call.
    geoguilibPINVOKE.IHelpGUI_ShowHelpTopic(ap, pcTopic);
  }

  public static void GetHelpFile(IntPtr ap, ref UTF8RefString pcFile, int lSize) {
    // pcFile is passed by reference so native can fill it; lSize goes along unchanged as a
    // separate argument.
    geoguilibPINVOKE.IHelpGUI_GetHelpFile(ap, ref pcFile, lSize);
  }
}

}
