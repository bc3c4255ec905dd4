/*
 * Wraps a native array object, reached through a pointer, in a disposable .NET class whose methods
 * each forward the stored handle and their arguments to one matching geolibPINVOKE entry point and
 * return that call's short result unchanged. Instances come from ipCreate or from the public
 * constructor, and either way hold a HandleRef plus a flag saying whether this wrapper owns the
 * native memory. Typed overloads let C# overload resolution pick the native variant for short,
 * int, float or double data. The vector transfer methods also rethrow any exception the native
 * layer left pending.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Every call passes swigCPtr, so after Dispose clears it, later calls send a zero pointer to the
/// native side.
/// </summary>
public class IVA : IDisposable {
  /// <summary>
  /// HandleRef ties the raw pointer to this wrapper, so the wrapper cannot be collected while a
  /// native call that received the handle is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when the wrapper was built with cMemoryOwn set; Dispose reads it to decide between
  /// throwing and just clearing the handle.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// The pointer is stored as given, with no zero check, so a wrapper around IntPtr.Zero can exist
  /// and will pass a zero handle on every call.
  /// </summary>
  public IVA(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets a null argument reach native code as a zero pointer instead of causing a
  /// NullReferenceException, as in sCopy(null) or sAppend(null).
  /// </summary>
  public static HandleRef getCPtr(IVA obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock serializes concurrent Dispose calls on the same instance; the other methods take no
  /// lock.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the throw, so the first Dispose of an owned wrapper throws
          // and keeps the handle, and a second call takes the non-owning path and zeroes it.
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        // Zeroing the handle makes repeated Dispose calls do nothing but call SuppressFinalize
        // again.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Reached only when no exception was thrown above.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Returns null when the native side returns a zero pointer, so callers must check the result
  /// before use.
  /// </summary>
  public static IVA ipCreate(short arg0, int columns) {
    IntPtr cPtr = geolibPINVOKE.IVA_ipCreate(arg0, columns);
    // Wrappers made here are non-owning, so their Dispose never throws; it only clears the handle.
    IVA ret = (cPtr == IntPtr.Zero) ? null : new IVA(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The handle is passed to the native side but not cleared here, so the wrapper still holds the
  /// same pointer after this returns.
  /// </summary>
  public virtual void Destroy() {
    geolibPINVOKE.IVA_Destroy(swigCPtr);
  }

  public virtual int lLength() {
    int ret = geolibPINVOKE.IVA_lLength(swigCPtr);
    return ret;
  }

  public virtual short sSetLength(int length) {
    short ret = geolibPINVOKE.IVA_sSetLength(swigCPtr, length);
    return ret;
  }

  /// <summary>
  /// source is resolved through getCPtr, so a null source arrives as a zero pointer rather than
  /// failing in managed code.
  /// </summary>
  public virtual short sCopy(IVA source) {
    short ret = geolibPINVOKE.IVA_sCopy(swigCPtr, IVA.getCPtr(source));
    return ret;
  }

  public virtual short sAppend(IVA vaToAppend) {
    short ret = geolibPINVOKE.IVA_sAppend(swigCPtr, IVA.getCPtr(vaToAppend));
    return ret;
  }

  public virtual short sDummy() {
    short ret = geolibPINVOKE.IVA_sDummy(swigCPtr);
    return ret;
  }

  public virtual short sGetType() {
    short ret = geolibPINVOKE.IVA_sGetType(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The overload follows the static type of the argument: sFill(5) calls the int variant,
  /// sFill(5.0) the double one, sFill(5f) the float one, and a short needs an explicit (short)
  /// cast.
  /// </summary>
  public virtual short sFill(short value) {
    short ret = geolibPINVOKE.IVA_sFill__SWIG_0(swigCPtr, value);
    return ret;
  }

  public virtual short sFill(int value) {
    short ret = geolibPINVOKE.IVA_sFill__SWIG_1(swigCPtr, value);
    return ret;
  }

  public virtual short sFill(float value) {
    short ret = geolibPINVOKE.IVA_sFill__SWIG_2(swigCPtr, value);
    return ret;
  }

  public virtual short sFill(double value) {
    short ret = geolibPINVOKE.IVA_sFill__SWIG_3(swigCPtr, value);
    return ret;
  }

  /// <summary>
  /// value is passed by ref, so the caller must assign it before the call, and the native side can
  /// write the result back into it; the overload chosen follows that variable's declared type.
  /// </summary>
  public virtual short sGetValue(int row, int column, ref short value) {
    short ret = geolibPINVOKE.IVA_sGetValue__SWIG_0(swigCPtr, row, column, ref value);
    return ret;
  }

  public virtual short sGetValue(int row, int column, ref int value) {
    short ret = geolibPINVOKE.IVA_sGetValue__SWIG_1(swigCPtr, row, column, ref value);
    return ret;
  }

  public virtual short sGetValue(int row, int column, ref float value) {
    short ret = geolibPINVOKE.IVA_sGetValue__SWIG_2(swigCPtr, row, column, ref value);
    return ret;
  }

  public virtual short sGetValue(int row, int column, ref double value) {
    short ret = geolibPINVOKE.IVA_sGetValue__SWIG_3(swigCPtr, row, column, ref value);
    return ret;
  }

  /// <summary>
  /// Each overload goes to its own native entry point, so storing an int through the double
  /// overload is a different native call from the int one.
  /// </summary>
  public virtual short sSetValue(int row, int column, short value) {
    short ret = geolibPINVOKE.IVA_sSetValue__SWIG_0(swigCPtr, row, column, value);
    return ret;
  }

  public virtual short sSetValue(int row, int column, int value) {
    short ret = geolibPINVOKE.IVA_sSetValue__SWIG_1(swigCPtr, row, column, value);
    return ret;
  }

  public virtual short sSetValue(int row, int column, float value) {
    short ret = geolibPINVOKE.IVA_sSetValue__SWIG_2(swigCPtr, row, column, value);
    return ret;
  }

  public virtual short sSetValue(int row, int column, double value) {
    short ret = geolibPINVOKE.IVA_sSetValue__SWIG_3(swigCPtr, row, column, value);
    return ret;
  }

  /// <summary>
  /// numberOfElements and startColumn go to native code unchecked, and the values container is
  /// passed by pointer, so it is read or filled in place rather than returned.
  /// </summary>
  public virtual short sGetRowVector(int row, int startColumn, int numberOfElements, short_vector values) {
    short ret = geolibPINVOKE.IVA_sGetRowVector__SWIG_0(swigCPtr, row, startColumn, numberOfElements, short_vector.getCPtr(values));
    // Native code cannot throw across the call boundary, so an error it records is held as pending
    // and rethrown here after the call returns, before the short result is given back.
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sGetRowVector(int row, int startColumn, int numberOfElements, int_vector2 values) {
    short ret = geolibPINVOKE.IVA_sGetRowVector__SWIG_1(swigCPtr, row, startColumn, numberOfElements, int_vector2.getCPtr(values));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sGetRowVector(int row, int startColumn, int numberOfElements, float_vector values) {
    short ret = geolibPINVOKE.IVA_sGetRowVector__SWIG_2(swigCPtr, row, startColumn, numberOfElements, float_vector.getCPtr(values));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sGetRowVector(int row, int startColumn, int numberOfElements, double_vector values) {
    short ret = geolibPINVOKE.IVA_sGetRowVector__SWIG_3(swigCPtr, row, startColumn, numberOfElements, double_vector.getCPtr(values));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same shape as the row getters but the values container supplies the data; the
  /// pending-exception check follows the call.
  /// </summary>
  public virtual short sSetRowVector(int row, int startColumn, int numberOfElements, short_vector values) {
    short ret = geolibPINVOKE.IVA_sSetRowVector__SWIG_0(swigCPtr, row, startColumn, numberOfElements, short_vector.getCPtr(values));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sSetRowVector(int row, int startColumn, int numberOfElements, int_vector2 values) {
    short ret = geolibPINVOKE.IVA_sSetRowVector__SWIG_1(swigCPtr, row, startColumn, numberOfElements, int_vector2.getCPtr(values));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sSetRowVector(int row, int startColumn, int numberOfElements, float_vector values) {
    short ret = geolibPINVOKE.IVA_sSetRowVector__SWIG_2(swigCPtr, row, startColumn, numberOfElements, float_vector.getCPtr(values));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sSetRowVector(int row, int startColumn, int numberOfElements, double_vector values) {
    short ret = geolibPINVOKE.IVA_sSetRowVector__SWIG_3(swigCPtr, row, startColumn, numberOfElements, double_vector.getCPtr(values));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Column counterpart of sGetRowVector: column is fixed and startRow with numberOfElements gives
  /// the range, forwarded unchecked.
  /// </summary>
  public virtual short sGetColumnVector(int column, int startRow, int numberOfElements, short_vector values) {
    short ret = geolibPINVOKE.IVA_sGetColumnVector__SWIG_0(swigCPtr, column, startRow, numberOfElements, short_vector.getCPtr(values));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sGetColumnVector(int column, int startRow, int numberOfElements, int_vector2 values) {
    short ret = geolibPINVOKE.IVA_sGetColumnVector__SWIG_1(swigCPtr, column, startRow, numberOfElements, int_vector2.getCPtr(values));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sGetColumnVector(int column, int startRow, int numberOfElements, float_vector values) {
    short ret = geolibPINVOKE.IVA_sGetColumnVector__SWIG_2(swigCPtr, column, startRow, numberOfElements, float_vector.getCPtr(values));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sGetColumnVector(int column, int startRow, int numberOfElements, double_vector values) {
    short ret = geolibPINVOKE.IVA_sGetColumnVector__SWIG_3(swigCPtr, column, startRow, numberOfElements, double_vector.getCPtr(values));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes numberOfElements entries from values into column starting at startRow; the
  /// pending-exception check follows the call.
  /// </summary>
  public virtual short sSetColumnVector(int column, int startRow, int numberOfElements, short_vector values) {
    short ret = geolibPINVOKE.IVA_sSetColumnVector__SWIG_0(swigCPtr, column, startRow, numberOfElements, short_vector.getCPtr(values));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sSetColumnVector(int column, int startRow, int numberOfElements, int_vector2 values) {
    short ret = geolibPINVOKE.IVA_sSetColumnVector__SWIG_1(swigCPtr, column, startRow, numberOfElements, int_vector2.getCPtr(values));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sSetColumnVector(int column, int startRow, int numberOfElements, float_vector values) {
    short ret = geolibPINVOKE.IVA_sSetColumnVector__SWIG_2(swigCPtr, column, startRow, numberOfElements, float_vector.getCPtr(values));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sSetColumnVector(int column, int startRow, int numberOfElements, double_vector values) {
    short ret = geolibPINVOKE.IVA_sSetColumnVector__SWIG_3(swigCPtr, column, startRow, numberOfElements, double_vector.getCPtr(values));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the vector methods, the VV variants do no pending-exception check, so any native error
  /// shows only in the returned short.
  /// </summary>
  public virtual short sGetRowVV(int row, IVV storageVV) {
    short ret = geolibPINVOKE.IVA_sGetRowVV(swigCPtr, row, IVV.getCPtr(storageVV));
    return ret;
  }

  public virtual short sSetRowVV(int row, IVV storageVV) {
    short ret = geolibPINVOKE.IVA_sSetRowVV(swigCPtr, row, IVV.getCPtr(storageVV));
    return ret;
  }

  public virtual short sGetColumnVV(int column, IVV storageVV) {
    short ret = geolibPINVOKE.IVA_sGetColumnVV(swigCPtr, column, IVV.getCPtr(storageVV));
    return ret;
  }

  public virtual short sSetColumnVV(int column, IVV storageVV) {
    short ret = geolibPINVOKE.IVA_sSetColumnVV(swigCPtr, column, IVV.getCPtr(storageVV));
    return ret;
  }

  /// <summary>
  /// referenceRowsVV is resolved through IVV.getCPtr, and pruneValue is forwarded unchanged with
  /// the reference rows.
  /// </summary>
  public virtual short sPruneRows(IVV referenceRowsVV, int pruneValue) {
    short ret = geolibPINVOKE.IVA_sPruneRows(swigCPtr, IVV.getCPtr(referenceRowsVV), pruneValue);
    return ret;
  }

  /// <summary>
  /// decimationFactor is forwarded unchecked, so zero or negative values reach the native side as
  /// given.
  /// </summary>
  public virtual short sDecimate(int decimationFactor) {
    short ret = geolibPINVOKE.IVA_sDecimate(swigCPtr, decimationFactor);
    return ret;
  }

  /// <summary>
  /// Takes no arguments beyond the handle, so its only outcome visible here is the returned short.
  /// </summary>
  public virtual short sReverse() {
    short ret = geolibPINVOKE.IVA_sReverse(swigCPtr);
    return ret;
  }
}

}
