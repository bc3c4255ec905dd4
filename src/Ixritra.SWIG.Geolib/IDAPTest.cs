/*
 * Exposes two static native calls that fill an IBF from an IntPtr and three strings. sMake_GetData
 * also passes an IDSEL. Both return the native short result. An instance only holds a pointer and
 * supports Dispose.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class IDAPTest : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  public IDAPTest(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static HandleRef getCPtr(IDAPTest obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  /// <summary>
  /// An owned pointer makes Dispose clear the flag and throw MethodAccessException, leaving the
  /// handle set. A non-owned pointer is just zeroed.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
	if(swigCPtr.Handle != IntPtr.Zero) {
		if(swigCMemOwn) {
			swigCMemOwn = false;
			throw new MethodAccessException("C++ destructor does not have public access");
		}
		swigCPtr = new HandleRef(null, IntPtr.Zero);
	}
	GC.SuppressFinalize(this);
    }
  }
  public static short sMake_DescribeDataSet(IntPtr arg0, string arg1, string arg2, string arg3, IBF arg4) {
    short ret = geolibPINVOKE.IDAPTest_sMake_DescribeDataSet(arg0, arg1, arg2, arg3, IBF.getCPtr(arg4));
    return ret;
  }

  public static short sMake_GetData(IntPtr arg0, string arg1, string arg2, string arg3, IDSEL arg4, IBF arg5) {
    short ret = geolibPINVOKE.IDAPTest_sMake_GetData(arg0, arg1, arg2, arg3, IDSEL.getCPtr(arg4), IBF.getCPtr(arg5));
    return ret;
  }

  /// <summary>
  /// Allocates a native object through new_IDAPTest and marks the wrapper as owning it, so Dispose
  /// on such an instance takes the throwing branch.
  /// </summary>
  public IDAPTest() : this(geolibPINVOKE.new_IDAPTest(), true) {
  }

}

}
