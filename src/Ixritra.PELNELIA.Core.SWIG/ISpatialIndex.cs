/*
 * Wraps a native spatial index created from an IBF object. It reports the index's row, column and
 * entry counts and runs item searches that take a caller-supplied IRankList. ipCreateS returns a
 * non-owning wrapper or null, so the index is released through Destroy. sWriteXML hands an IXml
 * pointer to native code.
 */
namespace Ixritra.PELNELIA.Core.SWIG {
    using System;
    using System.Runtime.InteropServices;
    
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
        
        /// <summary>
        /// Owning wrappers throw once after clearing swigCMemOwn. Wrappers from ipCreateS are
        /// non-owning and just lose their handle.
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
        /// A null IBF reaches native code as a zero pointer, and a zero result becomes null.
        /// </summary>
        public static ISpatialIndex ipCreateS(Ixritra.Engine.Core.SWIG.IBF arg0) {
            IntPtr cPtr = ixritra_pelneliaPINVOKE.ISpatialIndex_ipCreateS(Ixritra.Engine.Core.SWIG.IBF.getCPtr(arg0));
            ISpatialIndex ret = (cPtr == IntPtr.Zero) ? null : new ISpatialIndex(cPtr, false);
            return ret;
        }
        
        public virtual void Destroy() {
            ixritra_pelneliaPINVOKE.ISpatialIndex_Destroy(swigCPtr);
        }
        
        public virtual int lNumRows() {
            int ret = ixritra_pelneliaPINVOKE.ISpatialIndex_lNumRows(swigCPtr);
            return ret;
        }
        
        public virtual int lNumColumns() {
            int ret = ixritra_pelneliaPINVOKE.ISpatialIndex_lNumColumns(swigCPtr);
            return ret;
        }
        
        public virtual int lEntries() {
            int ret = ixritra_pelneliaPINVOKE.ISpatialIndex_lEntries(swigCPtr);
            return ret;
        }
        
        /// <summary>
        /// The IRankList goes through getCPtr, so null becomes a zero pointer. The four ints and
        /// the short result pass through unchanged.
        /// </summary>
        public virtual short sSearchItem(IRankList arg0, int arg1, int arg2, int arg3, int arg4) {
            short ret = ixritra_pelneliaPINVOKE.ISpatialIndex_sSearchItem(swigCPtr, IRankList.getCPtr(arg0), arg1, arg2, arg3, arg4);
            return ret;
        }
        
        public virtual short sWriteXML(Ixritra.Engine.Core.SWIG.IXml arg0) {
            short ret = ixritra_pelneliaPINVOKE.ISpatialIndex_sWriteXML(swigCPtr, Ixritra.Engine.Core.SWIG.IXml.getCPtr(arg0));
            return ret;
        }
        
        /// <summary>
        /// Returns bool rather than the short result the other s-prefixed methods use.
        /// </summary>
        public virtual bool sExists(int arg0) {
            bool ret = ixritra_pelneliaPINVOKE.ISpatialIndex_sExists(swigCPtr, arg0);
            return ret;
        }
    }
}
