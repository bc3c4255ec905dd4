/*
 * Wraps a native metadata object with title, format, project, creator, creation-date, extent and
 * projection fields. Instances come from the Create overloads, which wrap without ownership and
 * return null on a null native pointer. Native release goes through Destroy. Many calls check
 * SWIGPendingException afterward, so an error that the native layer records during the call is
 * rethrown as a managed exception. Getters for text receive a BSTR pointer, copy it into a string
 * and free it.
 */
namespace Ixritra.Engine.Core.SWIG {

public class IUserMeta : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// HandleRef keeps this proxy reachable for the length of each native call that uses swigCPtr.
  /// </summary>
  public IUserMeta(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(IUserMeta obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The ownership flag is cleared first, so a second Dispose call takes the non-owning
          // path and zeroes the handle.
          throw new global::System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public static IUserMeta Create() {
    // This parameterless overload does not check SWIGPendingException, while the overload taking a
    // type and a string does.
    global::System.IntPtr cPtr = geoengine_corePINVOKE.IUserMeta_Create__SWIG_0();
    IUserMeta ret = (cPtr == global::System.IntPtr.Zero) ? null : new IUserMeta(cPtr, false);
    return ret;
  }

  public static IUserMeta Create(USERMETA_FORMAT arg0) {
    global::System.IntPtr cPtr = geoengine_corePINVOKE.IUserMeta_Create__SWIG_1((int)arg0);
    IUserMeta ret = (cPtr == global::System.IntPtr.Zero) ? null : new IUserMeta(cPtr, false);
    return ret;
  }

  public static IUserMeta Create(USERMETA_TYPE arg0, string arg1) {
    // The type crosses as its int value, so USERMETA_TYPE.XML and USERMETA_TYPE_FILE reach the
    // native side as the same 0.
    global::System.IntPtr cPtr = geoengine_corePINVOKE.IUserMeta_Create__SWIG_2((int)arg0, arg1);
    IUserMeta ret = (cPtr == global::System.IntPtr.Zero) ? null : new IUserMeta(cPtr, false);
    // The check comes after the proxy is built, so a pending native error throws here instead of
    // returning the proxy.
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool Compare(IUserMeta arg0) {
    // There is no pending-exception check here, so a native error during the compare surfaces only
    // through the returned bool.
    bool ret = geoengine_corePINVOKE.IUserMeta_Compare(swigCPtr, IUserMeta.getCPtr(arg0));
    return ret;
  }

  public virtual short SaveFile(string arg0, bool bGeo) {
    // bGeo selects a distinct native entry; the one-argument overload calls SaveFile__SWIG_1 and
    // does not take that flag.
    short ret = geoengine_corePINVOKE.IUserMeta_SaveFile__SWIG_0(swigCPtr, arg0, bGeo);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short SaveFile(string arg0) {
    short ret = geoengine_corePINVOKE.IUserMeta_SaveFile__SWIG_1(swigCPtr, arg0);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static short SaveFileLineage(string arg0, bool arg1) {
    // Static, so it needs no proxy; only the file name and flag cross, and the short status is
    // returned after the pending-exception check.
    short ret = geoengine_corePINVOKE.IUserMeta_SaveFileLineage(arg0, arg1);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void Initialize(string arg0, bool arg1, bool arg2) {
    geoengine_corePINVOKE.IUserMeta_Initialize(swigCPtr, arg0, arg1, arg2);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void InitLineage(string arg0) {
    geoengine_corePINVOKE.IUserMeta_InitLineage(swigCPtr, arg0);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string GetTitle() {
    // The native call returns a BSTR pointer; PtrToStringBSTR copies it into a managed string
    // before FreeBSTR releases the native copy, so the order of these two calls matters.
    global::System.IntPtr ipString = geoengine_corePINVOKE.IUserMeta_GetTitle(swigCPtr);
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ipString);
    // After this free, ipString must not be used again; ret holds the only copy.
    System.Runtime.InteropServices.Marshal.FreeBSTR(ipString);
    return ret;
  }

  public virtual void SetTitle(string arg0) {
    geoengine_corePINVOKE.IUserMeta_SetTitle(swigCPtr, arg0);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string GetFormat() {
    global::System.IntPtr ipString = geoengine_corePINVOKE.IUserMeta_GetFormat(swigCPtr);
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ipString);
    System.Runtime.InteropServices.Marshal.FreeBSTR(ipString);
    return ret;
  }

  public virtual void SetFormat(string arg0) {
    geoengine_corePINVOKE.IUserMeta_SetFormat(swigCPtr, arg0);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string GetProject() {
    global::System.IntPtr ipString = geoengine_corePINVOKE.IUserMeta_GetProject(swigCPtr);
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ipString);
    System.Runtime.InteropServices.Marshal.FreeBSTR(ipString);
    return ret;
  }

  public virtual void SetProject(string arg0) {
    geoengine_corePINVOKE.IUserMeta_SetProject(swigCPtr, arg0);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string GetDataCreator() {
    global::System.IntPtr ipString = geoengine_corePINVOKE.IUserMeta_GetDataCreator(swigCPtr);
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ipString);
    System.Runtime.InteropServices.Marshal.FreeBSTR(ipString);
    return ret;
  }

  public virtual void SetDataCreator(string arg0) {
    geoengine_corePINVOKE.IUserMeta_SetDataCreator(swigCPtr, arg0);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetDataCreated() {
    // The date comes back as a raw double with no pending-exception check; SetDataCreated passes
    // one back unchanged.
    double ret = geoengine_corePINVOKE.IUserMeta_GetDataCreated(swigCPtr);
    return ret;
  }

  public virtual void SetDataCreated(double dDataCreated) {
    geoengine_corePINVOKE.IUserMeta_SetDataCreated(swigCPtr, dDataCreated);
  }

  public virtual string GetMetaCreator() {
    global::System.IntPtr ipString = geoengine_corePINVOKE.IUserMeta_GetMetaCreator(swigCPtr);
    string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ipString);
    System.Runtime.InteropServices.Marshal.FreeBSTR(ipString);
    return ret;
  }

  public virtual void SetMetaCreator(string arg0) {
    geoengine_corePINVOKE.IUserMeta_SetMetaCreator(swigCPtr, arg0);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double GetMetaCreated() {
    double ret = geoengine_corePINVOKE.IUserMeta_GetMetaCreated(swigCPtr);
    return ret;
  }

  public virtual void SetMetaCreated(double dMetaCreated) {
    geoengine_corePINVOKE.IUserMeta_SetMetaCreated(swigCPtr, dMetaCreated);
  }

  public virtual bool bGetExtents2D(SWIGTYPE_p_gtl__extents2dT_double_t arg0) {
    // arg0 is an opaque SWIG wrapper filled on the native side; the bool reports whether extents
    // were returned.
    bool ret = geoengine_corePINVOKE.IUserMeta_bGetExtents2D(swigCPtr, SWIGTYPE_p_gtl__extents2dT_double_t.getCPtr(arg0));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetExtents2D(SWIGTYPE_p_gtl__extents2dT_double_t oExtents2D) {
    geoengine_corePINVOKE.IUserMeta_SetExtents2D(swigCPtr, SWIGTYPE_p_gtl__extents2dT_double_t.getCPtr(oExtents2D));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool bGetExtents3D(SWIGTYPE_p_gtl__extents3dT_double_t arg0) {
    bool ret = geoengine_corePINVOKE.IUserMeta_bGetExtents3D(swigCPtr, SWIGTYPE_p_gtl__extents3dT_double_t.getCPtr(arg0));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetExtents3D(SWIGTYPE_p_gtl__extents3dT_double_t oExtents3D) {
    // Two SetExtents3D overloads exist: this one takes the opaque extents type and calls __SWIG_0,
    // while the one taking GS_D3VOLUME calls __SWIG_1.
    geoengine_corePINVOKE.IUserMeta_SetExtents3D__SWIG_0(swigCPtr, SWIGTYPE_p_gtl__extents3dT_double_t.getCPtr(oExtents3D));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual USERMETA_FORMAT GetFormatEnum() {
    // The native int is cast straight to the enum; C# performs no range check here, so an unknown
    // value yields an unnamed enum value.
    USERMETA_FORMAT ret = (USERMETA_FORMAT)geoengine_corePINVOKE.IUserMeta_GetFormatEnum(swigCPtr);
    return ret;
  }

  public virtual void SetFormatEnum(USERMETA_FORMAT arg0) {
    geoengine_corePINVOKE.IUserMeta_SetFormatEnum(swigCPtr, (int)arg0);
  }

  /// <summary>
  /// The last two members are aliases: USERMETA_FORMAT_ISO19139 equals USERMETA_FORMAT_ISO (0), and
  /// USERMETA_FORMAT_FGDC_CONTENT equals USERMETA_FORMAT_FGDC (1).
  /// </summary>
  public  enum USERMETA_FORMAT {
    USERMETA_FORMAT_ISO,
    USERMETA_FORMAT_FGDC,
    USERMETA_FORMAT_ISO19139 = USERMETA_FORMAT_ISO,
    USERMETA_FORMAT_FGDC_CONTENT = USERMETA_FORMAT_FGDC,
  }

  public  enum USERMETA_TYPE {
    USERMETA_TYPE_FILE,
    USERMETA_TYPE_STRING,
    XML = USERMETA_TYPE_FILE,
    USERMETA_AUTO,
  }

  public virtual bool bGet2DExtents(GS_D2AREA arg0) {
    bool ret = geoengine_corePINVOKE.IUserMeta_bGet2DExtents(swigCPtr, GS_D2AREA.getCPtr(arg0));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetExtents(GS_D2AREA arg0) {
    geoengine_corePINVOKE.IUserMeta_SetExtents(swigCPtr, GS_D2AREA.getCPtr(arg0));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool bGet3DExtents(GS_D3VOLUME arg0) {
    bool ret = geoengine_corePINVOKE.IUserMeta_bGet3DExtents(swigCPtr, GS_D3VOLUME.getCPtr(arg0));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetExtents3D(GS_D3VOLUME arg0) {
    geoengine_corePINVOKE.IUserMeta_SetExtents3D__SWIG_1(swigCPtr, GS_D3VOLUME.getCPtr(arg0));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool bGetIPJ(IIPJ arg0) {
    // Neither this getter nor SetIPJ checks SWIGPendingException; a null arg0 crosses as a zero
    // handle.
    bool ret = geoengine_corePINVOKE.IUserMeta_bGetIPJ(swigCPtr, IIPJ.getCPtr(arg0));
    return ret;
  }

  public virtual void SetIPJ(IIPJ arg0) {
    geoengine_corePINVOKE.IUserMeta_SetIPJ(swigCPtr, IIPJ.getCPtr(arg0));
  }

  public virtual void Destroy() {
    // Passes the handle to the native Destroy entry but does not clear swigCPtr, so a later
    // Dispose sees a non-zero handle and only zeroes it.
    geoengine_corePINVOKE.IUserMeta_Destroy(swigCPtr);
  }

}

}
