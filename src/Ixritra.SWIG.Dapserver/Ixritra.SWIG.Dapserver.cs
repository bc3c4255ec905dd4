/*
 * Wraps native permission, search engine, search index, security, spatial index and spatial search
 * objects in managed classes that each hold a raw native address in a HandleRef. Each object comes
 * from a static factory, which turns a zero native result into null and otherwise wraps the
 * address with ownership set to false. Every instance method other than Dispose passes its own
 * handle and its arguments to the matching geodapextPINVOKE entry point and returns that result
 * unchanged. Wrappers are passed between calls through their static getCPtr, which maps a null
 * wrapper to a zero handle. Destroy hands the handle to native code, while Dispose makes no native
 * call and only clears the managed handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixritra.SWIG.Dapserver {
/// <summary>
/// The other wrapper classes below repeat this class's fields, constructor, getCPtr and Dispose, so
/// the notes here on handle lifetime and Dispose apply to each of them.
/// </summary>
public class IPermissions : IDisposable {
  /// <summary>
  /// Built with this wrapper as its owner, so the wrapper stays reachable until each platform
  /// invoke call that takes the HandleRef has returned.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when the constructor was given true; every factory in this file passes false, so
  /// only code that calls the public constructor directly can set it.
  /// </summary>
  protected bool swigCMemOwn;
  
  /// <summary>
  /// Does not check cPtr, so passing IntPtr.Zero gives a wrapper whose methods hand a zero handle
  /// to native code.
  /// </summary>
  public IPermissions(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  /// <summary>
  /// A null wrapper becomes a zero handle with no owner object, so callers can pass null for an
  /// optional native argument without a null check of their own.
  /// </summary>
  public static HandleRef getCPtr(IPermissions obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Example: with ownership true, the first call clears the flag and throws, leaving the handle
  /// set and skipping SuppressFinalize. A second call sees ownership false, zeroes the handle and
  /// returns normally. With ownership false, which is the case for every factory-made instance, the
  /// first call just zeroes the handle.
  /// </summary>
  public virtual void Dispose() {
    // Locking on the instance keeps two threads from running the check and the reset at the same
    // time.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the throw, so a repeated Dispose takes the non-throwing
          // path instead of throwing forever.
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        // Only the managed handle is cleared here; no native call is made, so the native object is
        // left as it was.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs only when nothing above threw, including on repeat calls after the handle is already
      // zero.
      GC.SuppressFinalize(this);
    }
  }
  
  /// <summary>
  /// Callers must check for null, because a zero native result is returned as null. A null arg1 is
  /// sent as a zero handle through IOBASE.getCPtr.
  /// </summary>
  public static IPermissions ipCreate(string arg0, Ixritra.SWIG.Geolib.IOBASE arg1) {
    IntPtr cPtr = geodapextPINVOKE.IPermissions_ipCreate__SWIG_0(arg0, Ixritra.SWIG.Geolib.IOBASE.getCPtr(arg1));
    IPermissions ret = (cPtr == IntPtr.Zero) ? null : new IPermissions(cPtr, false);
    return ret;
  }
  
  /// <summary>
  /// This overload takes strings and an int array with a count instead of an IOBASE. The C#
  /// compiler picks between the two overloads by their argument types, and the same null-on-zero
  /// rule applies.
  /// </summary>
  public static IPermissions ipCreate(string arg0, string arg1, string arg2, int[] arg3, int arg4) {
    IntPtr cPtr = geodapextPINVOKE.IPermissions_ipCreate__SWIG_1(arg0, arg1, arg2, arg3, arg4);
    IPermissions ret = (cPtr == IntPtr.Zero) ? null : new IPermissions(cPtr, false);
    return ret;
  }
  
  /// <summary>
  /// swigCPtr is not changed here, so later calls on this wrapper still pass the same address;
  /// Dispose is the only place that zeroes it.
  /// </summary>
  public virtual void Destroy() {
    geodapextPINVOKE.IPermissions_Destroy(swigCPtr);
  }

  public virtual bool fAnonymous(string arg0) {
    bool ret = geodapextPINVOKE.IPermissions_fAnonymous(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// arg1 is passed by ref, so the native call can replace the caller's UTF8RefString value in
  /// place; the method itself returns nothing.
  /// </summary>
  public virtual void GetUserName(string arg0, ref UTF8RefString arg1, int arg2) {
    geodapextPINVOKE.IPermissions_GetUserName(swigCPtr, arg0, ref arg1, arg2);
  }

  public virtual bool fAllow(string arg0, string arg1, int arg2) {
    bool ret = geodapextPINVOKE.IPermissions_fAllow(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  /// <summary>
  /// The compiler picks this overload or the IRankList one below from the static type of arg2. A
  /// null list is sent as a zero handle.
  /// </summary>
  public virtual short sAllow(string arg0, string arg1, Ixritra.SWIG.Geolib.IBitList arg2) {
    short ret = geodapextPINVOKE.IPermissions_sAllow__SWIG_0(swigCPtr, arg0, arg1, Ixritra.SWIG.Geolib.IBitList.getCPtr(arg2));
    return ret;
  }

  public virtual short sAllow(string arg0, string arg1, Ixritra.SWIG.Geolib.IRankList arg2) {
    short ret = geodapextPINVOKE.IPermissions_sAllow__SWIG_1(swigCPtr, arg0, arg1, Ixritra.SWIG.Geolib.IRankList.getCPtr(arg2));
    return ret;
  }

  public virtual int GetCount() {
    int ret = geodapextPINVOKE.IPermissions_GetCount(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Same by-ref pattern as GetUserName: arg2 may be replaced by the native call, and no status
  /// comes back to the caller.
  /// </summary>
  public virtual void GetAllowed(string arg0, int arg1, ref UTF8RefString arg2, int arg3) {
    geodapextPINVOKE.IPermissions_GetAllowed(swigCPtr, arg0, arg1, ref arg2, arg3);
  }

  public virtual void SetEveryoneUserValid(bool bEveryoneValid) {
    geodapextPINVOKE.IPermissions_SetEveryoneUserValid(swigCPtr, bEveryoneValid);
  }

}

/// <summary>
/// Same handle and Dispose pattern as IPermissions. It has one factory, and searches return native
/// results directly.
/// </summary>
public class ISearchEngine : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  public ISearchEngine(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static HandleRef getCPtr(ISearchEngine obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  
  /// <summary>
  /// Returns null on a zero native pointer. Note that the IOBASE comes first here, while the
  /// IPermissions overload takes it second.
  /// </summary>
  public static ISearchEngine ipCreate(Ixritra.SWIG.Geolib.IOBASE arg0, string arg1) {
    IntPtr cPtr = geodapextPINVOKE.ISearchEngine_ipCreate(Ixritra.SWIG.Geolib.IOBASE.getCPtr(arg0), arg1);
    ISearchEngine ret = (cPtr == IntPtr.Zero) ? null : new ISearchEngine(cPtr, false);
    return ret;
  }
  
  public virtual void Destroy() {
    geodapextPINVOKE.ISearchEngine_Destroy(swigCPtr);
  }

  /// <summary>
  /// arg0 and arg1 are sent as handles, so null wrappers arrive as zero pointers. The short status
  /// is returned as is.
  /// </summary>
  public virtual short sSearch(Ixritra.SWIG.Geolib.IIPJ arg0, Ixritra.SWIG.Geolib.GS_D2AREA arg1, string arg2, int arg3, int arg4, string arg5, string arg6, bool arg7) {
    short ret = geodapextPINVOKE.ISearchEngine_sSearch(swigCPtr, Ixritra.SWIG.Geolib.IIPJ.getCPtr(arg0), Ixritra.SWIG.Geolib.GS_D2AREA.getCPtr(arg1), arg2, arg3, arg4, arg5, arg6, arg7);
    return ret;
  }

  /// <summary>
  /// Takes the same arguments as sSearch plus one int, and returns a double instead of a short
  /// status.
  /// </summary>
  public virtual double dSearchPerf(Ixritra.SWIG.Geolib.IIPJ arg0, Ixritra.SWIG.Geolib.GS_D2AREA arg1, string arg2, int arg3, int arg4, string arg5, string arg6, bool arg7, int arg8) {
    double ret = geodapextPINVOKE.ISearchEngine_dSearchPerf(swigCPtr, Ixritra.SWIG.Geolib.IIPJ.getCPtr(arg0), Ixritra.SWIG.Geolib.GS_D2AREA.getCPtr(arg1), arg2, arg3, arg4, arg5, arg6, arg7, arg8);
    return ret;
  }

}

/// <summary>
/// Same handle and Dispose pattern as IPermissions. The object is created from a string alone or
/// from a string with an IBF, and queries fill a caller-supplied IBitList.
/// </summary>
public class ISearchIndex : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  public ISearchIndex(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static HandleRef getCPtr(ISearchIndex obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  
  public static ISearchIndex ipCreate(string arg0) {
    IntPtr cPtr = geodapextPINVOKE.ISearchIndex_ipCreate__SWIG_0(arg0);
    ISearchIndex ret = (cPtr == IntPtr.Zero) ? null : new ISearchIndex(cPtr, false);
    return ret;
  }
  
  /// <summary>
  /// The compiler picks this overload over the string-only one from the second argument. Either
  /// overload returns null on a zero native pointer.
  /// </summary>
  public static ISearchIndex ipCreate(string arg0, Ixritra.SWIG.Geolib.IBF arg1) {
    IntPtr cPtr = geodapextPINVOKE.ISearchIndex_ipCreate__SWIG_1(arg0, Ixritra.SWIG.Geolib.IBF.getCPtr(arg1));
    ISearchIndex ret = (cPtr == IntPtr.Zero) ? null : new ISearchIndex(cPtr, false);
    return ret;
  }
  
  public virtual void Destroy() {
    geodapextPINVOKE.ISearchIndex_Destroy(swigCPtr);
  }

  public virtual short sSerial(Ixritra.SWIG.Geolib.IBF arg0) {
    short ret = geodapextPINVOKE.ISearchIndex_sSerial(swigCPtr, Ixritra.SWIG.Geolib.IBF.getCPtr(arg0));
    return ret;
  }

  /// <summary>
  /// arg2 is marshalled as a native byte array, so a null array reaches native code as a null
  /// pointer.
  /// </summary>
  public virtual short sQuery(Ixritra.SWIG.Geolib.IBitList arg0, string arg1, byte[] arg2) {
    short ret = geodapextPINVOKE.ISearchIndex_sQuery(swigCPtr, Ixritra.SWIG.Geolib.IBitList.getCPtr(arg0), arg1, arg2);
    return ret;
  }

  public virtual void SetLuceneSearch(bool arg0) {
    geodapextPINVOKE.ISearchIndex_SetLuceneSearch(swigCPtr, arg0);
  }

  public virtual void SetStructuredQueryDatabase(string arg0, string arg1) {
    geodapextPINVOKE.ISearchIndex_SetStructuredQueryDatabase(swigCPtr, arg0, arg1);
  }

  public virtual short sStructuredQuery(Ixritra.SWIG.Geolib.IBitList arg0, string arg1) {
    short ret = geodapextPINVOKE.ISearchIndex_sStructuredQuery(swigCPtr, Ixritra.SWIG.Geolib.IBitList.getCPtr(arg0), arg1);
    return ret;
  }

  /// <summary>
  /// Both UTF8RefString arguments are by ref, so the native call may replace either one of the
  /// caller's values.
  /// </summary>
  public virtual short sStructuredQueryListFields(ref UTF8RefString arg0, int arg1, ref UTF8RefString arg2, int arg3) {
    short ret = geodapextPINVOKE.ISearchIndex_sStructuredQueryListFields(swigCPtr, ref arg0, arg1, ref arg2, arg3);
    return ret;
  }

  public virtual short sStructuredQueryListFieldValues(string arg0, ref UTF8RefString arg1, int arg2) {
    short ret = geodapextPINVOKE.ISearchIndex_sStructuredQueryListFieldValues(swigCPtr, arg0, ref arg1, arg2);
    return ret;
  }

  public virtual short sStructuredQueryListFieldOperators(string arg0, ref UTF8RefString arg1, int arg2) {
    short ret = geodapextPINVOKE.ISearchIndex_sStructuredQueryListFieldOperators(swigCPtr, arg0, ref arg1, arg2);
    return ret;
  }

  /// <summary>
  /// The int array is passed together with a separate count; nothing on the managed side compares
  /// the two.
  /// </summary>
  public virtual void SetIndexToDatasetMap(int[] arg0, int arg1) {
    geodapextPINVOKE.ISearchIndex_SetIndexToDatasetMap(swigCPtr, arg0, arg1);
  }

}

/// <summary>
/// Same handle and Dispose pattern as IPermissions, with three factories that differ only in what
/// they hand to native code.
/// </summary>
public class ISecurity : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  public ISecurity(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static HandleRef getCPtr(ISecurity obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  
  /// <summary>
  /// Takes no arguments. Like the other factories, it returns null on a zero native pointer.
  /// </summary>
  public static ISecurity ipCreateDummy() {
    IntPtr cPtr = geodapextPINVOKE.ISecurity_ipCreateDummy();
    ISecurity ret = (cPtr == IntPtr.Zero) ? null : new ISecurity(cPtr, false);
    return ret;
  }
  
  public static ISecurity ipCreate(int arg0) {
    IntPtr cPtr = geodapextPINVOKE.ISecurity_ipCreate(arg0);
    ISecurity ret = (cPtr == IntPtr.Zero) ? null : new ISecurity(cPtr, false);
    return ret;
  }
  
  /// <summary>
  /// arg0 goes through IBF.getCPtr, so passing null sends a zero handle to the native factory.
  /// </summary>
  public static ISecurity ipCreateS(Ixritra.SWIG.Geolib.IBF arg0, bool arg1) {
    IntPtr cPtr = geodapextPINVOKE.ISecurity_ipCreateS(Ixritra.SWIG.Geolib.IBF.getCPtr(arg0), arg1);
    ISecurity ret = (cPtr == IntPtr.Zero) ? null : new ISecurity(cPtr, false);
    return ret;
  }
  
  public virtual void Destroy() {
    geodapextPINVOKE.ISecurity_Destroy(swigCPtr);
  }

  public virtual short sSerial(Ixritra.SWIG.Geolib.IBF arg0) {
    short ret = geodapextPINVOKE.ISecurity_sSerial(swigCPtr, Ixritra.SWIG.Geolib.IBF.getCPtr(arg0));
    return ret;
  }

  public virtual int lSecurityBytes() {
    int ret = geodapextPINVOKE.ISecurity_lSecurityBytes(swigCPtr);
    return ret;
  }

  public virtual int lNumObjects() {
    int ret = geodapextPINVOKE.ISecurity_lNumObjects(swigCPtr);
    return ret;
  }

  /// <summary>
  /// lIndex is by ref, so the native call can write a value back into the caller's variable
  /// whatever the bool result is.
  /// </summary>
  public virtual bool fFind(string pcObject, ref int lIndex) {
    bool ret = geodapextPINVOKE.ISecurity_fFind(swigCPtr, pcObject, ref lIndex);
    return ret;
  }

  /// <summary>
  /// The Guid is passed by value as a struct. pbMask is marshalled as a byte array whose length the
  /// managed side does not check.
  /// </summary>
  public virtual short sAddObject(string pcObject, Guid arg1, byte[] pbMask) {
    short ret = geodapextPINVOKE.ISecurity_sAddObject(swigCPtr, pcObject, arg1, pbMask);
    return ret;
  }

  public virtual short sRemoveObject(string pcObject) {
    short ret = geodapextPINVOKE.ISecurity_sRemoveObject(swigCPtr, pcObject);
    return ret;
  }

  /// <summary>
  /// pcBuffer may be replaced through ref. The short status is returned unchanged.
  /// </summary>
  public virtual short sGetName(int lIndex, ref UTF8RefString pcBuffer, int lBufferSize) {
    short ret = geodapextPINVOKE.ISecurity_sGetName(swigCPtr, lIndex, ref pcBuffer, lBufferSize);
    return ret;
  }

  public virtual short pbGetMask(string pcObject, byte[] pbMask) {
    short ret = geodapextPINVOKE.ISecurity_pbGetMask(swigCPtr, pcObject, pbMask);
    return ret;
  }

  public virtual short sSetMask(string pcObject, byte[] pbMask) {
    short ret = geodapextPINVOKE.ISecurity_sSetMask(swigCPtr, pcObject, pbMask);
    return ret;
  }

  /// <summary>
  /// This setter returns nothing; IsEveryoneValid below reads the value back from native code.
  /// </summary>
  public virtual void EveryoneValid(bool bEveryoneValid) {
    geodapextPINVOKE.ISecurity_EveryoneValid(swigCPtr, bEveryoneValid);
  }

  public virtual bool IsEveryoneValid() {
    bool ret = geodapextPINVOKE.ISecurity_IsEveryoneValid(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Paired with GetEveryoneBitPosition, which reads the position back from native code. The
  /// managed side does no range check on lPosition.
  /// </summary>
  public virtual void SetEveryoneBitPosition(int lPosition) {
    geodapextPINVOKE.ISecurity_SetEveryoneBitPosition(swigCPtr, lPosition);
  }

  public virtual int GetEveryoneBitPosition() {
    int ret = geodapextPINVOKE.ISecurity_GetEveryoneBitPosition(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Sends a Guid array and a byte array together with two ints. Nothing is checked on the managed
  /// side before the call.
  /// </summary>
  public virtual short sAuthenticate(int arg0, Guid[] arg1, byte[] arg2, int arg3) {
    short ret = geodapextPINVOKE.ISecurity_sAuthenticate(swigCPtr, arg0, arg1, arg2, arg3);
    return ret;
  }

}

/// <summary>
/// Same handle and Dispose pattern as IPermissions. It has only an IBF-based factory, and it
/// exposes counts, an item search into an IRankList, and XML output.
/// </summary>
public class ISpatialIndex : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  public ISpatialIndex(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static HandleRef getCPtr(ISpatialIndex obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  
  public static ISpatialIndex ipCreateS(Ixritra.SWIG.Geolib.IBF arg0) {
    IntPtr cPtr = geodapextPINVOKE.ISpatialIndex_ipCreateS(Ixritra.SWIG.Geolib.IBF.getCPtr(arg0));
    ISpatialIndex ret = (cPtr == IntPtr.Zero) ? null : new ISpatialIndex(cPtr, false);
    return ret;
  }
  
  public virtual void Destroy() {
    geodapextPINVOKE.ISpatialIndex_Destroy(swigCPtr);
  }

  public virtual int lNumRows() {
    int ret = geodapextPINVOKE.ISpatialIndex_lNumRows(swigCPtr);
    return ret;
  }

  public virtual int lNumColumns() {
    int ret = geodapextPINVOKE.ISpatialIndex_lNumColumns(swigCPtr);
    return ret;
  }

  public virtual int lEntries() {
    int ret = geodapextPINVOKE.ISpatialIndex_lEntries(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Results go into the caller's IRankList, which is passed as a handle; a null list becomes a
  /// zero pointer.
  /// </summary>
  public virtual short sSearchItem(Ixritra.SWIG.Geolib.IRankList arg0, int arg1, int arg2, int arg3, int arg4) {
    short ret = geodapextPINVOKE.ISpatialIndex_sSearchItem(swigCPtr, Ixritra.SWIG.Geolib.IRankList.getCPtr(arg0), arg1, arg2, arg3, arg4);
    return ret;
  }

  public virtual short sWriteXML(Ixritra.SWIG.Geolib.IXml arg0) {
    short ret = geodapextPINVOKE.ISpatialIndex_sWriteXML(swigCPtr, Ixritra.SWIG.Geolib.IXml.getCPtr(arg0));
    return ret;
  }

  /// <summary>
  /// Despite the s prefix, the native result comes back as a bool and is returned unchanged.
  /// </summary>
  public virtual bool sExists(int arg0) {
    bool ret = geodapextPINVOKE.ISpatialIndex_sExists(swigCPtr, arg0);
    return ret;
  }

}

/// <summary>
/// Same handle and Dispose pattern as IPermissions, with three factory overloads that the compiler
/// tells apart by their parameter lists.
/// </summary>
public class ISpatialSearch : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  public ISpatialSearch(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static HandleRef getCPtr(ISpatialSearch obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  
  public static ISpatialSearch ipCreate(Ixritra.SWIG.Geolib.IOBASE arg0) {
    IntPtr cPtr = geodapextPINVOKE.ISpatialSearch_ipCreate__SWIG_0(Ixritra.SWIG.Geolib.IOBASE.getCPtr(arg0));
    ISpatialSearch ret = (cPtr == IntPtr.Zero) ? null : new ISpatialSearch(cPtr, false);
    return ret;
  }
  
  public static ISpatialSearch ipCreate(string arg0, string arg1, string arg2, int[] arg3, int arg4) {
    IntPtr cPtr = geodapextPINVOKE.ISpatialSearch_ipCreate__SWIG_1(arg0, arg1, arg2, arg3, arg4);
    ISpatialSearch ret = (cPtr == IntPtr.Zero) ? null : new ISpatialSearch(cPtr, false);
    return ret;
  }
  
  /// <summary>
  /// This overload has two strings, an int array and an int, one string fewer than the
  /// five-argument overload above. Both return null on a zero native pointer.
  /// </summary>
  public static ISpatialSearch ipCreate(string arg0, string arg1, int[] arg2, int arg3) {
    IntPtr cPtr = geodapextPINVOKE.ISpatialSearch_ipCreate__SWIG_2(arg0, arg1, arg2, arg3);
    ISpatialSearch ret = (cPtr == IntPtr.Zero) ? null : new ISpatialSearch(cPtr, false);
    return ret;
  }
  
  public virtual void Destroy() {
    geodapextPINVOKE.ISpatialSearch_Destroy(swigCPtr);
  }

  /// <summary>
  /// All three arguments are sent as handles through their getCPtr methods, so any null wrapper
  /// arrives as a zero pointer.
  /// </summary>
  public virtual short sSearch(Ixritra.SWIG.Geolib.IRankList arg0, Ixritra.SWIG.Geolib.IIPJ arg1, Ixritra.SWIG.Geolib.GS_D2AREA arg2) {
    short ret = geodapextPINVOKE.ISpatialSearch_sSearch(swigCPtr, Ixritra.SWIG.Geolib.IRankList.getCPtr(arg0), Ixritra.SWIG.Geolib.IIPJ.getCPtr(arg1), Ixritra.SWIG.Geolib.GS_D2AREA.getCPtr(arg2));
    return ret;
  }

  public virtual short sWriteXML(Ixritra.SWIG.Geolib.IXml arg0) {
    short ret = geodapextPINVOKE.ISpatialSearch_sWriteXML(swigCPtr, Ixritra.SWIG.Geolib.IXml.getCPtr(arg0));
    return ret;
  }

}

/// <summary>
/// Same handle and Dispose pattern as IPermissions. It is built from two ints or from an IBF, and
/// it is changed through item add and remove calls.
/// </summary>
public class IWorkingSpatialIndex : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  public IWorkingSpatialIndex(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static HandleRef getCPtr(IWorkingSpatialIndex obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  
  public static IWorkingSpatialIndex ipCreate(int arg0, int arg1) {
    IntPtr cPtr = geodapextPINVOKE.IWorkingSpatialIndex_ipCreate(arg0, arg1);
    IWorkingSpatialIndex ret = (cPtr == IntPtr.Zero) ? null : new IWorkingSpatialIndex(cPtr, false);
    return ret;
  }
  
  public static IWorkingSpatialIndex ipCreateS(Ixritra.SWIG.Geolib.IBF arg0) {
    IntPtr cPtr = geodapextPINVOKE.IWorkingSpatialIndex_ipCreateS(Ixritra.SWIG.Geolib.IBF.getCPtr(arg0));
    IWorkingSpatialIndex ret = (cPtr == IntPtr.Zero) ? null : new IWorkingSpatialIndex(cPtr, false);
    return ret;
  }
  
  public virtual void Destroy() {
    geodapextPINVOKE.IWorkingSpatialIndex_Destroy(swigCPtr);
  }

  public virtual short sSerial(Ixritra.SWIG.Geolib.IBF arg0) {
    short ret = geodapextPINVOKE.IWorkingSpatialIndex_sSerial(swigCPtr, Ixritra.SWIG.Geolib.IBF.getCPtr(arg0));
    return ret;
  }

  public virtual int lNumRows() {
    int ret = geodapextPINVOKE.IWorkingSpatialIndex_lNumRows(swigCPtr);
    return ret;
  }

  public virtual int lNumColumns() {
    int ret = geodapextPINVOKE.IWorkingSpatialIndex_lNumColumns(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static, so it passes no swigCPtr and does not act on any wrapper instance. arg6 is a raw
  /// IntPtr that the caller must supply.
  /// </summary>
  public static bool bAddItem(int arg0, int arg1, int arg2, int arg3, int arg4, int arg5, IntPtr arg6) {
    bool ret = geodapextPINVOKE.IWorkingSpatialIndex_bAddItem(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
    return ret;
  }

  /// <summary>
  /// arg3 is a raw IntPtr sent without any wrapper, so no HandleRef keeps whatever it points to
  /// alive during the call.
  /// </summary>
  public virtual short sAddItem(int arg0, int arg1, int arg2, IntPtr arg3) {
    short ret = geodapextPINVOKE.IWorkingSpatialIndex_sAddItem(swigCPtr, arg0, arg1, arg2, arg3);
    return ret;
  }

  public virtual short sRemoveItem(int arg0) {
    short ret = geodapextPINVOKE.IWorkingSpatialIndex_sRemoveItem(swigCPtr, arg0);
    return ret;
  }

}

/// <summary>
/// Holds an opaque native pointer with no Dispose and no native calls. This type and the two like
/// it below can only be passed back into native code through getCPtr.
/// </summary>
public class SWIGTYPE_p_DAT_MET_SPE {
  private HandleRef swigCPtr;

  /// <summary>
  /// Internal, so only code in this assembly can wrap a pointer. The bool argument is accepted and
  /// not stored.
  /// </summary>
  internal SWIGTYPE_p_DAT_MET_SPE(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives a subclass a wrapper whose handle is zero from the start.
  /// </summary>
  protected SWIGTYPE_p_DAT_MET_SPE() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Internal, unlike the public getCPtr methods above, so other assemblies cannot read the raw
  /// handle of these types.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_DAT_MET_SPE obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
public class SWIGTYPE_p_DAT_MET_SPF {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_DAT_MET_SPF(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_DAT_MET_SPF() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_DAT_MET_SPF obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
public class SWIGTYPE_p_IXPD {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_IXPD(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_IXPD() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_IXPD obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
/// <summary>
/// The constant holds the native library file name as a string.
/// </summary>
public class GeodapextModuleGlobals {
  /// <summary>
  /// Because this is a const, its value is copied into each assembly that references it at compile
  /// time, so changing it requires rebuilding those assemblies.
  /// </summary>
  public const string GeodapextModule = "geodapext.dll";
}
}
