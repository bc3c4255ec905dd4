/*
 * Wraps a native metadata object so managed code can call it through static entry points on
 * geoengine_corePINVOKE. Three static factories get a native pointer and wrap it, returning null
 * when that pointer is zero. Every instance method except Dispose passes the stored handle as its
 * first argument and returns the native result unchanged. Other wrapper arguments are converted
 * with their own getCPtr, and enum arguments are passed as int. Ownership is tracked by
 * swigCMemOwn, which Dispose checks before it clears the handle.
 */
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class IMETA : IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper, so the wrapper stays reachable by the garbage
  /// collector while a native call that receives it is running. After a successful Dispose it holds
  /// IntPtr.Zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag set by the constructor; when it is true, Dispose throws instead of releasing
  /// the native object.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// The caller decides ownership; cPtr is stored without any check, so a zero pointer gives a
  /// wrapper whose calls all send a zero handle.
  /// </summary>
  public IMETA(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so for example sCopy(null) sends a zero pointer to the
  /// native side rather than throwing in managed code.
  /// </summary>
  public static HandleRef getCPtr(IMETA obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock serialises concurrent Dispose calls on the same instance. A non-owning wrapper with a
  /// nonzero handle only has its handle cleared, and a wrapper whose handle is already zero skips
  /// straight to SuppressFinalize.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The flag is cleared before the throw, so a second Dispose call finds it false and
          // zeroes the handle. The throw also skips GC.SuppressFinalize for this call.
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The result is wrapped with cMemoryOwn false, so for wrappers from this factory Dispose only
  /// clears the handle and never throws.
  /// </summary>
  public static IMETA ipCreate() {
    IntPtr cPtr = geoengine_corePINVOKE.IMETA_ipCreate__SWIG_0();
    IMETA ret = (cPtr == IntPtr.Zero) ? null : new IMETA(cPtr, false);
    return ret;
  }

  /// <summary>
  /// A null arg0 reaches the native side as a zero pointer; a zero result gives null, and a nonzero
  /// result gives a non-owning wrapper.
  /// </summary>
  public static IMETA ipCreateS(IBF arg0) {
    IntPtr cPtr = geoengine_corePINVOKE.IMETA_ipCreateS(IBF.getCPtr(arg0));
    IMETA ret = (cPtr == IntPtr.Zero) ? null : new IMETA(cPtr, false);
    return ret;
  }

  /// <summary>
  /// arg1 is passed through unchanged. The result is wrapped as non-owned, in the same way as the
  /// other two factories.
  /// </summary>
  public static IMETA ipCreate(SWIGTYPE_p_H_META arg0, bool arg1) {
    IntPtr cPtr = geoengine_corePINVOKE.IMETA_ipCreate__SWIG_1(SWIGTYPE_p_H_META.getCPtr(arg0), arg1);
    IMETA ret = (cPtr == IntPtr.Zero) ? null : new IMETA(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Forwards the handle, but swigCPtr keeps its value afterwards. Dispose does not call this
  /// method, so the two are separate steps.
  /// </summary>
  public virtual void Destroy() {
    geoengine_corePINVOKE.IMETA_Destroy(swigCPtr);
  }

  /// <summary>
  /// Returns the raw pointer without wrapping it, so nothing ties its lifetime to this wrapper or
  /// to the HandleRef.
  /// </summary>
  public virtual IntPtr pGetInternal() {
    IntPtr ret = geoengine_corePINVOKE.IMETA_pGetInternal(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A null IBF is sent as a zero pointer; the short result is returned without any interpretation.
  /// </summary>
  public virtual short sSerial(IBF arg0) {
    short ret = geoengine_corePINVOKE.IMETA_sSerial(swigCPtr, IBF.getCPtr(arg0));
    return ret;
  }

  /// <summary>
  /// sCopy and sMerge take a second IMETA through getCPtr, so that object stays alive for the
  /// duration of the native call.
  /// </summary>
  public virtual short sCopy(IMETA arg0) {
    short ret = geoengine_corePINVOKE.IMETA_sCopy(swigCPtr, IMETA.getCPtr(arg0));
    return ret;
  }

  public virtual short sMerge(IMETA arg0) {
    short ret = geoengine_corePINVOKE.IMETA_sMerge(swigCPtr, IMETA.getCPtr(arg0));
    return ret;
  }

  /// <summary>
  /// The META_XML_WRITE value crosses as its underlying int, so any value of that enum, named or
  /// not, is passed through unchecked.
  /// </summary>
  public virtual short sWriteXML(IXml arg0, META_XML_WRITE arg1) {
    short ret = geoengine_corePINVOKE.IMETA_sWriteXML(swigCPtr, IXml.getCPtr(arg0), (int)arg1);
    return ret;
  }

  public virtual short sWriteSimpleXML(IXml arg0) {
    short ret = geoengine_corePINVOKE.IMETA_sWriteSimpleXML(swigCPtr, IXml.getCPtr(arg0));
    return ret;
  }

  /// <summary>
  /// This accessor and each hType method below call their own parameterless native entry and return
  /// the uint exactly as received.
  /// </summary>
  public virtual uint hClassBase() {
    uint ret = geoengine_corePINVOKE.IMETA_hClassBase(swigCPtr);
    return ret;
  }

  public virtual uint hTypeBytes() {
    uint ret = geoengine_corePINVOKE.IMETA_hTypeBytes(swigCPtr);
    return ret;
  }

  public virtual uint hTypeI1() {
    uint ret = geoengine_corePINVOKE.IMETA_hTypeI1(swigCPtr);
    return ret;
  }

  public virtual uint hTypeU1() {
    uint ret = geoengine_corePINVOKE.IMETA_hTypeU1(swigCPtr);
    return ret;
  }

  public virtual uint hTypeI2() {
    uint ret = geoengine_corePINVOKE.IMETA_hTypeI2(swigCPtr);
    return ret;
  }

  public virtual uint hTypeU2() {
    uint ret = geoengine_corePINVOKE.IMETA_hTypeU2(swigCPtr);
    return ret;
  }

  public virtual uint hTypeI4() {
    uint ret = geoengine_corePINVOKE.IMETA_hTypeI4(swigCPtr);
    return ret;
  }

  public virtual uint hTypeU4() {
    uint ret = geoengine_corePINVOKE.IMETA_hTypeU4(swigCPtr);
    return ret;
  }

  public virtual uint hTypeI8() {
    uint ret = geoengine_corePINVOKE.IMETA_hTypeI8(swigCPtr);
    return ret;
  }

  public virtual uint hTypeU8() {
    uint ret = geoengine_corePINVOKE.IMETA_hTypeU8(swigCPtr);
    return ret;
  }

  public virtual uint hTypeR4() {
    uint ret = geoengine_corePINVOKE.IMETA_hTypeR4(swigCPtr);
    return ret;
  }

  public virtual uint hTypeR8() {
    uint ret = geoengine_corePINVOKE.IMETA_hTypeR8(swigCPtr);
    return ret;
  }

  public virtual uint hTypeString() {
    uint ret = geoengine_corePINVOKE.IMETA_hTypeString(swigCPtr);
    return ret;
  }

  public virtual uint hTypeObject() {
    uint ret = geoengine_corePINVOKE.IMETA_hTypeObject(swigCPtr);
    return ret;
  }

  public virtual uint hTypeBool() {
    uint ret = geoengine_corePINVOKE.IMETA_hTypeBool(swigCPtr);
    return ret;
  }

  public virtual uint hTypeEnum() {
    uint ret = geoengine_corePINVOKE.IMETA_hTypeEnum(swigCPtr);
    return ret;
  }

  public virtual uint hTypeClassType() {
    uint ret = geoengine_corePINVOKE.IMETA_hTypeClassType(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The META_OBJECT_TYPE value is cast to int and the string is marshalled by P/Invoke; null
  /// arguments are not checked here.
  /// </summary>
  public virtual uint hResolveUMN(uint arg0, META_OBJECT_TYPE arg1, string arg2, bool arg3) {
    uint ret = geoengine_corePINVOKE.IMETA_hResolveUMN(swigCPtr, arg0, (int)arg1, arg2, arg3);
    return ret;
  }

  /// <summary>
  /// The UTF8RefString is passed by ref, so the native side can write back into the caller's
  /// variable; arg3 is forwarded unchanged.
  /// </summary>
  public virtual short sGetAttribString(uint arg0, uint arg1, ref UTF8RefString arg2, int arg3) {
    short ret = geoengine_corePINVOKE.IMETA_sGetAttribString(swigCPtr, arg0, arg1, ref arg2, arg3);
    return ret;
  }

  /// <summary>
  /// arg2 is a raw pointer forwarded as is, and the caller must supply memory the native side can
  /// use.
  /// </summary>
  public virtual short sGetObject(uint arg0, uint arg1, IntPtr arg2) {
    short ret = geoengine_corePINVOKE.IMETA_sGetObject(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  /// <summary>
  /// Overloads are chosen by the C# type of the ref variable, and each calls a distinct native
  /// entry. For example, with a double d, sGetAttribValue(c, a, ref d) binds to the double
  /// overload, which calls __SWIG_9. The native side can write into the variable, and the short
  /// result is returned unchanged.
  /// </summary>
  public virtual short sGetAttribValue(uint arg0, uint arg1, ref sbyte arg2) {
    short ret = geoengine_corePINVOKE.IMETA_sGetAttribValue__SWIG_0(swigCPtr, arg0, arg1, ref arg2);
    return ret;
  }

  public virtual short sGetAttribValue(uint arg0, uint arg1, ref byte arg2) {
    short ret = geoengine_corePINVOKE.IMETA_sGetAttribValue__SWIG_1(swigCPtr, arg0, arg1, ref arg2);
    return ret;
  }

  public virtual short sGetAttribValue(uint arg0, uint arg1, ref short arg2) {
    short ret = geoengine_corePINVOKE.IMETA_sGetAttribValue__SWIG_2(swigCPtr, arg0, arg1, ref arg2);
    return ret;
  }

  public virtual short sGetAttribValue(uint arg0, uint arg1, ref ushort arg2) {
    short ret = geoengine_corePINVOKE.IMETA_sGetAttribValue__SWIG_3(swigCPtr, arg0, arg1, ref arg2);
    return ret;
  }

  public virtual short sGetAttribValue(uint arg0, uint arg1, ref int arg2) {
    short ret = geoengine_corePINVOKE.IMETA_sGetAttribValue__SWIG_4(swigCPtr, arg0, arg1, ref arg2);
    return ret;
  }

  public virtual short sGetAttribValue(uint arg0, uint arg1, ref uint arg2) {
    short ret = geoengine_corePINVOKE.IMETA_sGetAttribValue__SWIG_5(swigCPtr, arg0, arg1, ref arg2);
    return ret;
  }

  public virtual short sGetAttribValue(uint arg0, uint arg1, ref long arg2) {
    short ret = geoengine_corePINVOKE.IMETA_sGetAttribValue__SWIG_6(swigCPtr, arg0, arg1, ref arg2);
    return ret;
  }

  public virtual short sGetAttribValue(uint arg0, uint arg1, ref ulong arg2) {
    short ret = geoengine_corePINVOKE.IMETA_sGetAttribValue__SWIG_7(swigCPtr, arg0, arg1, ref arg2);
    return ret;
  }

  public virtual short sGetAttribValue(uint arg0, uint arg1, ref float arg2) {
    short ret = geoengine_corePINVOKE.IMETA_sGetAttribValue__SWIG_8(swigCPtr, arg0, arg1, ref arg2);
    return ret;
  }

  public virtual short sGetAttribValue(uint arg0, uint arg1, ref double arg2) {
    short ret = geoengine_corePINVOKE.IMETA_sGetAttribValue__SWIG_9(swigCPtr, arg0, arg1, ref arg2);
    return ret;
  }

  public virtual short sGetAttribValue(uint arg0, uint arg1, ref bool arg2) {
    short ret = geoengine_corePINVOKE.IMETA_sGetAttribValue__SWIG_10(swigCPtr, arg0, arg1, ref arg2);
    return ret;
  }

  /// <summary>
  /// The string is marshalled by P/Invoke and sent to a dedicated native entry, separate from the
  /// sSetAttribValue overloads.
  /// </summary>
  public virtual short sSetString(uint arg0, uint arg1, string arg2) {
    short ret = geoengine_corePINVOKE.IMETA_sSetString(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  /// <summary>
  /// The setters mirror the getters suffix for suffix, except that this first one takes char where
  /// the matching getter, __SWIG_0, takes sbyte. Which native entry runs depends only on the static
  /// C# type of arg2.
  /// </summary>
  public virtual short sSetAttribValue(uint arg0, uint arg1, char arg2) {
    short ret = geoengine_corePINVOKE.IMETA_sSetAttribValue__SWIG_0(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  public virtual short sSetAttribValue(uint arg0, uint arg1, byte arg2) {
    short ret = geoengine_corePINVOKE.IMETA_sSetAttribValue__SWIG_1(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  public virtual short sSetAttribValue(uint arg0, uint arg1, short arg2) {
    short ret = geoengine_corePINVOKE.IMETA_sSetAttribValue__SWIG_2(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  public virtual short sSetAttribValue(uint arg0, uint arg1, ushort arg2) {
    short ret = geoengine_corePINVOKE.IMETA_sSetAttribValue__SWIG_3(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  public virtual short sSetAttribValue(uint arg0, uint arg1, int arg2) {
    short ret = geoengine_corePINVOKE.IMETA_sSetAttribValue__SWIG_4(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  public virtual short sSetAttribValue(uint arg0, uint arg1, uint arg2) {
    short ret = geoengine_corePINVOKE.IMETA_sSetAttribValue__SWIG_5(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  public virtual short sSetAttribValue(uint arg0, uint arg1, long arg2) {
    short ret = geoengine_corePINVOKE.IMETA_sSetAttribValue__SWIG_6(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  public virtual short sSetAttribValue(uint arg0, uint arg1, ulong arg2) {
    short ret = geoengine_corePINVOKE.IMETA_sSetAttribValue__SWIG_7(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  public virtual short sSetAttribValue(uint arg0, uint arg1, float arg2) {
    short ret = geoengine_corePINVOKE.IMETA_sSetAttribValue__SWIG_8(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  public virtual short sSetAttribValue(uint arg0, uint arg1, double arg2) {
    short ret = geoengine_corePINVOKE.IMETA_sSetAttribValue__SWIG_9(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  public virtual short sSetAttribValue(uint arg0, uint arg1, bool arg2) {
    short ret = geoengine_corePINVOKE.IMETA_sSetAttribValue__SWIG_10(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  /// <summary>
  /// Takes no value argument and forwards just the two uint arguments.
  /// </summary>
  public virtual short sSetNullAttribValue(uint arg0, uint arg1) {
    short ret = geoengine_corePINVOKE.IMETA_sSetNullAttribValue(swigCPtr, arg0, arg1);
    return ret;
  }

  /// <summary>
  /// arg2 is forwarded as a raw pointer, mirroring sGetObject.
  /// </summary>
  public virtual short sSetObject(uint arg0, uint arg1, IntPtr arg2) {
    short ret = geoengine_corePINVOKE.IMETA_sSetObject(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  /// <summary>
  /// The name string and the uint pass straight to native, and the uint handle comes back
  /// unchanged; hCreateClass follows the same shape.
  /// </summary>
  public virtual uint hFindClass(string arg0, uint arg1) {
    uint ret = geoengine_corePINVOKE.IMETA_hFindClass(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual uint hCreateClass(string arg0, uint arg1) {
    uint ret = geoengine_corePINVOKE.IMETA_hCreateClass(swigCPtr, arg0, arg1);
    return ret;
  }

  /// <summary>
  /// sDeleteClass and sDeleteAllClassObjs each forward a single uint and return the short result.
  /// </summary>
  public virtual short sDeleteClass(uint arg0) {
    short ret = geoengine_corePINVOKE.IMETA_sDeleteClass(swigCPtr, arg0);
    return ret;
  }

  public virtual short sDeleteAllClassObjs(uint arg0) {
    short ret = geoengine_corePINVOKE.IMETA_sDeleteAllClassObjs(swigCPtr, arg0);
    return ret;
  }

  public virtual uint hQueryAttributeType(uint arg0) {
    uint ret = geoengine_corePINVOKE.IMETA_hQueryAttributeType(swigCPtr, arg0);
    return ret;
  }

  public virtual uint hFindAttribute(string arg0, uint arg1) {
    uint ret = geoengine_corePINVOKE.IMETA_hFindAttribute(swigCPtr, arg0, arg1);
    return ret;
  }

  /// <summary>
  /// The two uint arguments and the name are forwarded in the order given; no argument is validated
  /// on the managed side.
  /// </summary>
  public virtual uint hCreateAttribute(string arg0, uint arg1, uint arg2) {
    uint ret = geoengine_corePINVOKE.IMETA_hCreateAttribute(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  public virtual short sDeleteAttribute(uint arg0) {
    short ret = geoengine_corePINVOKE.IMETA_sDeleteAttribute(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// hCreateClassEx and hCreateTable share one shape, a uint followed by four strings, and each
  /// string is marshalled as is.
  /// </summary>
  public virtual uint hCreateClassEx(uint arg0, string arg1, string arg2, string arg3, string arg4) {
    uint ret = geoengine_corePINVOKE.IMETA_hCreateClassEx(swigCPtr, arg0, arg1, arg2, arg3, arg4);
    return ret;
  }

  public virtual uint hCreateTable(uint arg0, string arg1, string arg2, string arg3, string arg4) {
    uint ret = geoengine_corePINVOKE.IMETA_hCreateTable(swigCPtr, arg0, arg1, arg2, arg3, arg4);
    return ret;
  }

  /// <summary>
  /// arg1 is passed as an unmodified string; sExportTableCSV below has the same signature.
  /// </summary>
  public virtual short sImportTableCSV(uint arg0, string arg1) {
    short ret = geoengine_corePINVOKE.IMETA_sImportTableCSV(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sExportTableCSV(uint arg0, string arg1) {
    short ret = geoengine_corePINVOKE.IMETA_sExportTableCSV(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual uint hCreateItem(string arg0, uint arg1) {
    uint ret = geoengine_corePINVOKE.IMETA_hCreateItem(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual uint hFindType(string arg0, uint arg1) {
    uint ret = geoengine_corePINVOKE.IMETA_hFindType(swigCPtr, arg0, arg1);
    return ret;
  }

  /// <summary>
  /// Both uint arguments are forwarded unchanged, and the native uint result is returned as is.
  /// </summary>
  public virtual uint hFindData(uint arg0, uint arg1) {
    uint ret = geoengine_corePINVOKE.IMETA_hFindData(swigCPtr, arg0, arg1);
    return ret;
  }
}

}
