/*
 * Wraps a native block-store pointer in a disposable object. The static ipCreate opens or creates
 * a store from a string and a BSTORE_MODE and returns a non-owning wrapper, or null when the
 * native side returns a zero pointer. Each instance method forwards swigCPtr and its arguments to
 * a matching geolibPINVOKE entry and returns the native result unchanged. Block data travels in
 * IBF wrappers, and blocks are identified by uint values.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class IBStore : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  /// <summary>
  /// The HandleRef ties the pointer to this wrapper, so the wrapper stays reachable until each
  /// native call that receives swigCPtr returns.
  /// </summary>
  public IBStore(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  /// <summary>
  /// A null wrapper becomes a zero pointer here rather than throwing NullReferenceException.
  /// </summary>
  public static HandleRef getCPtr(IBStore obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  /// <summary>
  /// Under the lock, an owned pointer clears the flag and throws MethodAccessException, which
  /// leaves the handle set and skips SuppressFinalize. A non-owned pointer is zeroed, so a second
  /// Dispose does nothing. No native memory is released here.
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
  public static IBStore ipCreate(string arg0, BSTORE_MODE arg1) {
    IntPtr cPtr = geolibPINVOKE.IBStore_ipCreate(arg0, (int)arg1);
    // Ownership is false, so Dispose on this wrapper only zeroes the handle.
    IBStore ret = (cPtr == IntPtr.Zero) ? null : new IBStore(cPtr, false);
    // A failure flagged by the native side is turned into a managed exception here, and ret is not
    // returned.
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void Destroy() {
    geolibPINVOKE.IBStore_Destroy(swigCPtr);
  }

  public virtual short sCommit() {
    short ret = geolibPINVOKE.IBStore_sCommit(swigCPtr);
    return ret;
  }

  public virtual short sDiscard() {
    short ret = geolibPINVOKE.IBStore_sDiscard(swigCPtr);
    return ret;
  }

  public virtual string pcName() {
    string ret = geolibPINVOKE.IBStore_pcName(swigCPtr);
    return ret;
  }

  public virtual short sStats(BSTORE_STATS arg0) {
    short ret = geolibPINVOKE.IBStore_sStats(swigCPtr, BSTORE_STATS.getCPtr(arg0));
    return ret;
  }

  public virtual uint BlockCRC(uint arg0) {
    uint ret = geolibPINVOKE.IBStore_BlockCRC(swigCPtr, arg0);
    return ret;
  }

  public virtual long BlockSize(uint arg0) {
    long ret = geolibPINVOKE.IBStore_BlockSize(swigCPtr, arg0);
    return ret;
  }

  public virtual uint GetNumberOfInvalidBlocks() {
    uint ret = geolibPINVOKE.IBStore_GetNumberOfInvalidBlocks(swigCPtr);
    return ret;
  }

  public virtual long GetNumberOfInvalidBytes() {
    long ret = geolibPINVOKE.IBStore_GetNumberOfInvalidBytes(swigCPtr);
    return ret;
  }

  public virtual uint ulSequence() {
    uint ret = geolibPINVOKE.IBStore_ulSequence(swigCPtr);
    return ret;
  }

  public virtual void DeleteBlock(uint arg0) {
    geolibPINVOKE.IBStore_DeleteBlock(swigCPtr, arg0);
  }

  /// <summary>
  /// arg0 is passed by reference, so the native call can write back into the caller's bool.
  /// </summary>
  public virtual short sPack(ref bool arg0) {
    short ret = geolibPINVOKE.IBStore_sPack(swigCPtr, ref arg0);
    return ret;
  }

  public virtual uint GetRootBlock(string arg0) {
    uint ret = geolibPINVOKE.IBStore_GetRootBlock(swigCPtr, arg0);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetRootBock(string arg0, uint arg1) {
    geolibPINVOKE.IBStore_SetRootBock(swigCPtr, arg0, arg1);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual uint AddBlock(IBF arg0) {
    uint ret = geolibPINVOKE.IBStore_AddBlock(swigCPtr, IBF.getCPtr(arg0));
    return ret;
  }

  public virtual uint AddCompresedBlock(IBF arg0) {
    uint ret = geolibPINVOKE.IBStore_AddCompresedBlock(swigCPtr, IBF.getCPtr(arg0));
    return ret;
  }

  /// <summary>
  /// arg1 is passed by reference and may be updated by the native call. A null arg2 goes out as a
  /// zero pointer.
  /// </summary>
  public virtual short sReadBlock(uint arg0, ref long arg1, IBF arg2) {
    short ret = geolibPINVOKE.IBStore_sReadBlock(swigCPtr, arg0, ref arg1, IBF.getCPtr(arg2));
    return ret;
  }

  /// <summary>
  /// The int result is the same type that ReleaseReadBlockHandle takes. arg2 wraps a
  /// pointer-to-pointer slot.
  /// </summary>
  public virtual int GetReadBlockHandle(uint arg0, ref long arg1, SWIGTYPE_p_p_IBF arg2) {
    int ret = geolibPINVOKE.IBStore_GetReadBlockHandle(swigCPtr, arg0, ref arg1, SWIGTYPE_p_p_IBF.getCPtr(arg2));
    return ret;
  }

  public virtual void ReleaseReadBlockHandle(int arg0) {
    geolibPINVOKE.IBStore_ReleaseReadBlockHandle(swigCPtr, arg0);
  }

}

}
