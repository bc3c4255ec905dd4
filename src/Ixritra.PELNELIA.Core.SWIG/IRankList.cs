/*
 * Wraps a native rank list behind a HandleRef so managed code can create it, read and set per-item
 * float values, and combine, mask, trim and sort it through calls into ixritra_pelneliaPINVOKE.
 * Every instance method passes swigCPtr as the native receiver. Other IRankList or IBitList
 * arguments go through getCPtr, so a null argument reaches native code as a zero pointer. ipCreate
 * yields a non-owning wrapper, so the native object is released by Destroy, while Dispose only
 * drops the handle.
 */
namespace Ixritra.PELNELIA.Core.SWIG {
    using System;
    using System.Runtime.InteropServices;
    
    public class IRankList : IDisposable {
        /// <summary>
        /// Native pointer paired with this wrapper, so the wrapper stays reachable until each
        /// P/Invoke call that uses it returns.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// When true, Dispose treats the native object as owned by this wrapper and throws instead
        /// of releasing it.
        /// </summary>
        protected bool swigCMemOwn;
        
        public IRankList(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        public static HandleRef getCPtr(IRankList obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        /// <summary>
        /// For an owning wrapper with a live handle, the first call clears swigCMemOwn and throws
        /// MethodAccessException before the handle is zeroed, so only a second call zeroes it. A
        /// non-owning wrapper just has its handle zeroed. No native call is made here in either
        /// case.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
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
        /// Returns null when the native side gives back a zero pointer. Otherwise the wrapper is
        /// non-owning, so Dispose on it never throws.
        /// </summary>
        public static IRankList ipCreate(int arg0) {
            IntPtr cPtr = ixritra_pelneliaPINVOKE.IRankList_ipCreate(arg0);
            IRankList ret = (cPtr == IntPtr.Zero) ? null : new IRankList(cPtr, false);
            return ret;
        }
        
        /// <summary>
        /// Releases the native object but leaves swigCPtr as it was, so the wrapper still holds the
        /// old pointer value.
        /// </summary>
        public virtual void Destroy() {
            ixritra_pelneliaPINVOKE.IRankList_Destroy(swigCPtr);
        }
        
        public virtual bool Compare(IRankList arg0) {
            bool ret = ixritra_pelneliaPINVOKE.IRankList_Compare(swigCPtr, IRankList.getCPtr(arg0));
            return ret;
        }
        
        public virtual void Copy(IRankList arg0) {
            ixritra_pelneliaPINVOKE.IRankList_Copy(swigCPtr, IRankList.getCPtr(arg0));
        }
        
        public virtual void SetAllValues(float arg0) {
            ixritra_pelneliaPINVOKE.IRankList_SetAllValues(swigCPtr, arg0);
        }
        
        public virtual void Clear() {
            ixritra_pelneliaPINVOKE.IRankList_Clear(swigCPtr);
        }
        
        public virtual int Count() {
            int ret = ixritra_pelneliaPINVOKE.IRankList_Count(swigCPtr);
            return ret;
        }
        
        public virtual int Length() {
            int ret = ixritra_pelneliaPINVOKE.IRankList_Length(swigCPtr);
            return ret;
        }
        
        public virtual short sSetLength(int arg0) {
            short ret = ixritra_pelneliaPINVOKE.IRankList_sSetLength(swigCPtr, arg0);
            return ret;
        }
        
        public virtual void SetOptimized(bool arg0) {
            ixritra_pelneliaPINVOKE.IRankList_SetOptimized(swigCPtr, arg0);
        }
        
        public virtual bool bGetOptimized() {
            bool ret = ixritra_pelneliaPINVOKE.IRankList_bGetOptimized(swigCPtr);
            return ret;
        }
        
        public virtual float GetItemValue(int arg0) {
            float ret = ixritra_pelneliaPINVOKE.IRankList_GetItemValue(swigCPtr, arg0);
            return ret;
        }
        
        public virtual void SetItemValue(int arg0, float arg1) {
            ixritra_pelneliaPINVOKE.IRankList_SetItemValue(swigCPtr, arg0, arg1);
        }
        
        public virtual void Normalize() {
            ixritra_pelneliaPINVOKE.IRankList_Normalize(swigCPtr);
        }
        
        /// <summary>
        /// Static: the five arrays and the count go straight to native code with no receiver
        /// object.
        /// </summary>
        public static void SequenceFloat(float[] arg0, float[] arg1, float[] arg2, float[] arg3, float[] arg4, int arg5) {
            ixritra_pelneliaPINVOKE.IRankList_SequenceFloat(arg0, arg1, arg2, arg3, arg4, arg5);
        }
        
        public virtual void BoundingSearch(float[] arg0, float arg1, float arg2, float arg3, float arg4, bool arg5) {
            ixritra_pelneliaPINVOKE.IRankList_BoundingSearch(swigCPtr, arg0, arg1, arg2, arg3, arg4, arg5);
        }
        
        public virtual void Combine(IRankList arg0, IRankList arg1, float arg2, float arg3) {
            ixritra_pelneliaPINVOKE.IRankList_Combine(swigCPtr, IRankList.getCPtr(arg0), IRankList.getCPtr(arg1), arg2, arg3);
        }
        
        public virtual void Overwrite(IRankList arg0) {
            ixritra_pelneliaPINVOKE.IRankList_Overwrite(swigCPtr, IRankList.getCPtr(arg0));
        }
        
        public virtual void Mask(IBitList arg0) {
            ixritra_pelneliaPINVOKE.IRankList_Mask(swigCPtr, IBitList.getCPtr(arg0));
        }
        
        public virtual void Modify(float[] arg0) {
            ixritra_pelneliaPINVOKE.IRankList_Modify(swigCPtr, arg0);
        }
        
        public virtual short Trim(int arg0) {
            short ret = ixritra_pelneliaPINVOKE.IRankList_Trim(swigCPtr, arg0);
            return ret;
        }
        
        /// <summary>
        /// Both arrays are marshalled for the call, and the native short result is returned
        /// unchanged.
        /// </summary>
        public virtual short SortIndex(int[] arg0, float[] arg1) {
            short ret = ixritra_pelneliaPINVOKE.IRankList_SortIndex(swigCPtr, arg0, arg1);
            return ret;
        }
        
        public virtual void SortedIterate(int[] arg0, int[] arg1) {
            ixritra_pelneliaPINVOKE.IRankList_SortedIterate(swigCPtr, arg0, arg1);
        }
    }
}
