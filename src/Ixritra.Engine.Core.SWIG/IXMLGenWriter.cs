// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class IXMLGenWriter : IDisposable {
  /// <summary>
  /// Native pointer wrapped in a HandleRef, so this proxy stays reachable while a native call is
  /// using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; when false, the native side keeps ownership.
  /// </summary>
  protected bool swigCMemOwn;

  public IXMLGenWriter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null proxy maps to a zero handle, so native calls receive a null pointer.
  /// </summary>
  public static HandleRef getCPtr(IXMLGenWriter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IXMLGenWriter() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete and the handle is zeroed after it, so a second
          // Dispose call, for example from the finalizer, frees nothing twice.
          swigCMemOwn = false;
          geoengine_corePINVOKE.delete_IXMLGenWriter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual short sWriteXML(SWIGTYPE_p_H_XML hXML) {
    // A null hXML is passed to native code as a zero pointer.
    short ret = geoengine_corePINVOKE.IXMLGenWriter_sWriteXML(swigCPtr, SWIGTYPE_p_H_XML.getCPtr(hXML));
    return ret;
  }

  public virtual string pcWriteXMLType() {
    string ret = geoengine_corePINVOKE.IXMLGenWriter_pcWriteXMLType(swigCPtr);
    return ret;
  }
}

}
