/*
 * Provides static sWrite and sRead calls that move a fixed, positional list of strings and flags
 * between the caller and native code. Both return the native short result. Arguments are forwarded
 * in order with no checks, and the instance part follows the same non-deleting Dispose pattern as
 * IDAPTest.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class IDAPacQuireUtil : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  public IDAPacQuireUtil(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static HandleRef getCPtr(IDAPacQuireUtil obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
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
  /// <summary>
  /// All seventeen arguments go in by value, so native code writes nothing back and only the short
  /// result returns.
  /// </summary>
  public static short sWrite(IntPtr arg0, string arg1, string arg2, string arg3, string arg4, string arg5, bool arg6, bool arg7, string arg8, bool arg9, string arg10, bool arg11, string arg12, bool arg13, bool arg14, bool arg15, string arg16) {
    short ret = geolibPINVOKE.IDAPacQuireUtil_sWrite(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14, arg15, arg16);
    return ret;
  }

  /// <summary>
  /// Every ref UTF8RefString here is followed by an int, the same pairing used by sCreateObject and
  /// sCreateSecureToken. The ref strings and ref bools let native code write results into the
  /// caller's variables. arg0, arg1, the ints and arg25 go in only.
  /// </summary>
  public static short sRead(IntPtr arg0, string arg1, ref UTF8RefString arg2, int arg3, ref UTF8RefString arg4, int arg5, ref UTF8RefString arg6, int arg7, ref UTF8RefString arg8, int arg9, ref UTF8RefString arg10, int arg11, ref bool arg12, ref bool arg13, ref UTF8RefString arg14, int arg15, ref bool arg16, ref UTF8RefString arg17, int arg18, ref bool arg19, ref UTF8RefString arg20, int arg21, ref bool arg22, ref bool arg23, ref bool arg24, string arg25) {
    short ret = geolibPINVOKE.IDAPacQuireUtil_sRead(arg0, arg1, ref arg2, arg3, ref arg4, arg5, ref arg6, arg7, ref arg8, arg9, ref arg10, arg11, ref arg12, ref arg13, ref arg14, arg15, ref arg16, ref arg17, arg18, ref arg19, ref arg20, arg21, ref arg22, ref arg23, ref arg24, arg25);
    return ret;
  }

  /// <summary>
  /// The wrapper owns the newly allocated native object, so Dispose on it throws rather than
  /// zeroing the handle.
  /// </summary>
  public IDAPacQuireUtil() : this(geolibPINVOKE.new_IDAPacQuireUtil(), true) {
  }

}

}
