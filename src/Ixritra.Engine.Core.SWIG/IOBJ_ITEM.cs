/*
 * Gives managed code a native item's name, type, icon, rename, properties, metadata and manager
 * actions, each through one native call on this class's own handle. It extends IOBJ_SER and passes
 * the base the pointer from IOBJ_ITEM_SWIGUpcast. Serialization calls therefore use the base's
 * handle, while item calls use this one.
 */
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class IOBJ_ITEM : IOBJ_SER {
  /// <summary>
  /// Item-typed pointer. It lives beside the separate handle IOBJ_SER keeps for the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;

  public IOBJ_ITEM(IntPtr cPtr, bool cMemoryOwn) : base(geoengine_corePINVOKE.IOBJ_ITEM_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// new hides IOBJ_SER.getCPtr, and static calls bind by the class named. IOBJ_SER.getCPtr on an
  /// item returns the base handle, not this one.
  /// </summary>
  public new static HandleRef getCPtr(IOBJ_ITEM obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The ownership flag is IOBJ_SER's protected swigCMemOwn. If it is set, the throw comes before
  /// either handle is cleared. Otherwise this handle is zeroed first and then the base's.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual string pcGetName_ITEM() {
    string ret = geoengine_corePINVOKE.IOBJ_ITEM_pcGetName_ITEM(swigCPtr);
    return ret;
  }

  public virtual string pcGetType_ITEM() {
    string ret = geoengine_corePINVOKE.IOBJ_ITEM_pcGetType_ITEM(swigCPtr);
    return ret;
  }

  public virtual bool bSupportRename_ITEM() {
    bool ret = geoengine_corePINVOKE.IOBJ_ITEM_bSupportRename_ITEM(swigCPtr);
    return ret;
  }

  public virtual short sRename_ITEM(string pcName) {
    short ret = geoengine_corePINVOKE.IOBJ_ITEM_sRename_ITEM(swigCPtr, pcName);
    return ret;
  }

  public virtual SWIGTYPE_p_HICON hGethIcon_ITEM() {
    // Unlike the other getters there is no zero check, and cMemoryOwn is true. A zero native icon
    // still yields a wrapper, and that wrapper is marked as owning its handle.
    SWIGTYPE_p_HICON ret = new SWIGTYPE_p_HICON(geoengine_corePINVOKE.IOBJ_ITEM_hGethIcon_ITEM(swigCPtr), true);
    return ret;
  }

  public virtual bool bSupportProperties_ITEM() {
    bool ret = geoengine_corePINVOKE.IOBJ_ITEM_bSupportProperties_ITEM(swigCPtr);
    return ret;
  }

  public virtual short sDisplayProperties_ITEM() {
    short ret = geoengine_corePINVOKE.IOBJ_ITEM_sDisplayProperties_ITEM(swigCPtr);
    return ret;
  }

  public virtual bool bSupportMetadata_ITEM() {
    bool ret = geoengine_corePINVOKE.IOBJ_ITEM_bSupportMetadata_ITEM(swigCPtr);
    return ret;
  }

  public virtual short sDisplayMetadata_ITEM() {
    short ret = geoengine_corePINVOKE.IOBJ_ITEM_sDisplayMetadata_ITEM(swigCPtr);
    return ret;
  }

  public virtual bool bSupportManager_ITEM(ref UTF8RefString pcMenu, int arg1) {
    // pcMenu is passed by ref, so it may hold native-written text when the bool comes back.
    bool ret = geoengine_corePINVOKE.IOBJ_ITEM_bSupportManager_ITEM(swigCPtr, ref pcMenu, arg1);
    return ret;
  }

  public virtual short sRunManager_ITEM() {
    short ret = geoengine_corePINVOKE.IOBJ_ITEM_sRunManager_ITEM(swigCPtr);
    return ret;
  }

}

}
