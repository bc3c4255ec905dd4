namespace Ixritra.Engine.Core.SWIG {
    using System;
    
    
    /// <summary>
    ///		This object can be used to build and hold generic lists of items of
    ///		two string values each. The name/value pair is stored in the object,
    ///		and is retreivable using the sGetName and sGetValue. Items may be added
    ///		with the sAddItem method.
    ///		
    ///		The serial argument taken by the GXDLL constructor method is obtained by
    ///		calling the ILST::sSerial method to write the list into an IBF. If the
    ///		serial is 0, a list will be initialized automatically.
    ///		
    ///		See Also:
    ///		Serialization
    /// </summary>
    public class ILST : IDisposable {
        /// <summary>
        /// Native list pointer wrapped with this object so the wrapper stays reachable while a
        /// native call using the handle is in progress.
        /// </summary>
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;
        /// <summary>
        /// True only when this wrapper would have to free the native object; every factory in this
        /// class passes false, so the native list is released through Destroy, not Dispose.
        /// </summary>
        protected bool swigCMemOwn;
        
        public ILST(global::System.IntPtr cPtr, bool cMemoryOwn) {
            this.swigCMemOwn = cMemoryOwn;
            this.swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }
        
        /// <summary>
        /// A null wrapper maps to a zero handle, so a null argument reaches the native call as a
        /// null pointer instead of throwing here.
        /// </summary>
        public static global::System.Runtime.InteropServices.HandleRef getCPtr(ILST obj) {
            if (((object)(obj)) != null) {
                return obj.swigCPtr;
            }
            else {
                return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
            }
        }
        
        /// <summary>
        /// Dispose never frees native memory. If the wrapper claims ownership it clears the flag
        /// and throws, leaving the handle in place; otherwise it only zeroes the handle, so later
        /// calls pass a null pointer to the native side.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if (this.swigCPtr.Handle != global::System.IntPtr.Zero) {
                    if (this.swigCMemOwn) {
                        this.swigCMemOwn = false;
                        // The flag is cleared before throwing, so a second Dispose falls through,
                        // zeroes the handle and completes.
                        throw new global::System.MethodAccessException("C++ destructor does not have public access");
                    }
                    this.swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                }
                // Runs only when the ownership check above did not throw.
                global::System.GC.SuppressFinalize(this);
            }
        }
        
        /// <summary>
        /// A zero native result becomes null, so callers must check for null before use. The
        /// returned wrapper never owns the list, so release it with Destroy.
        /// </summary>
        public static ILST ipCreate(short arg0) {
            global::System.IntPtr cPtr = geoengine_corePINVOKE.ILST_ipCreate__SWIG_0(arg0);
            ILST ret = (cPtr == global::System.IntPtr.Zero) ? null : new ILST(cPtr, false);
            return ret;
        }
        
        /// <summary>
        /// Builds a list from a serial held in the buffer object, the counterpart of sSerial.
        /// </summary>
        public static ILST ipCreate(IBF arg0) {
            global::System.IntPtr cPtr = geoengine_corePINVOKE.ILST_ipCreate__SWIG_1(IBF.getCPtr(arg0));
            ILST ret = (cPtr == global::System.IntPtr.Zero) ? null : new ILST(cPtr, false);
            return ret;
        }
        
        public static ILST ipCreate(SWIGTYPE_p_H_LST arg0, bool arg1) {
            global::System.IntPtr cPtr = geoengine_corePINVOKE.ILST_ipCreate__SWIG_2(SWIGTYPE_p_H_LST.getCPtr(arg0), arg1);
            ILST ret = (cPtr == global::System.IntPtr.Zero) ? null : new ILST(cPtr, false);
            return ret;
        }
        
        /// <summary>
        ///		Destroy this object.
        /// </summary>
        public virtual void Destroy() {
            // Frees the native list but leaves the handle set, so no member may be called after
            // this, Dispose included.
            geoengine_corePINVOKE.ILST_Destroy(swigCPtr);
        }
        
        /// <summary>
        ///		Returns: An internal pointer to this list, obtained from [H_LST_create](../libsrc/lst/lst/listfunctions/H_LST_create.html).
        ///		This method is used internally by other IGEOLIB.NET objects which require
        ///		the serial of this object.
        ///		
        ///		The returned HLST cannot be serialized as a string or into a file.
        /// </summary>
        public virtual IntPtr pGetInternal() {
            IntPtr ret = geoengine_corePINVOKE.ILST_pGetInternal(swigCPtr);
            return ret;
        }
        
        /// <summary>
        ///		Returns: Size of the serial in bytes, -1 if this list in unserializeable.
        ///		
        ///		Description: Write the serial contents of this object into an IBF. The serial is
        ///		reservable to ensure that all data are serialized.
        ///		
        ///		Limits: Requires that this object be serializeable, i.e. HLST class 2 and not a long array.
        /// </summary>
        public virtual short sSerial(IBF arg0) {
            // A return of -1 means the list cannot be serialized; the doc comment gives the
            // serializable case.
            short ret = geoengine_corePINVOKE.ILST_sSerial(swigCPtr, IBF.getCPtr(arg0));
            return ret;
        }
        
        /// <summary>
        ///		Returns: The number of items count in this list.
        /// </summary>
        public virtual int lCount() {
            int ret = geoengine_corePINVOKE.ILST_lCount(swigCPtr);
            return ret;
        }
        
        /// <summary>
        ///		Parameters:
        ///		_name_ - Name of this item expressed as a NULL or empty terminated string.
        ///		_value_ - Value of this item expressed as a NULL or empty terminated string.
        ///		
        ///		Returns: 0 on success, 1 on any error.
        ///		
        ///		Description: Add an item to the list.
        /// </summary>
        public virtual short sAddItem(String arg0, String arg1) {
            // Both strings go to the native side as given; success is 0 and failure is 1, so test
            // for nonzero rather than a boolean.
            short ret = geoengine_corePINVOKE.ILST_sAddItem(swigCPtr, arg0, arg1);
            return ret;
        }
        
        /// <summary>
        ///		Parameters:
        ///		_Lun_ - Index of this item (0 to lCount-1)
        ///		_pValue_ - Buffer pointer to hold name of this item
        ///		_lValue_ - size (bytes) of pName
        ///		
        ///		Returns: 0 on success, 1 on any error.
        ///		
        ///		Description: Get the name of an item in this list by item index.
        /// </summary>
        public virtual short sGetName(int arg0, ref UTF8RefString arg1, int arg2) {
            // The last argument is the buffer size in bytes, not characters, which matters for
            // multi-byte UTF-8 names. The index must lie between 0 and lCount() - 1.
            short ret = geoengine_corePINVOKE.ILST_sGetName(swigCPtr, arg0, ref arg1, arg2);
            return ret;
        }
        
        /// <summary>
        ///		Parameters:
        ///		_Lun_ - Index of this item (0 to lCount-1)
        ///		_pValue_ - Buffer pointer to hold value of this item
        ///		_lValue_ - size (bytes) of pValue
        ///		
        ///		Returns: 0 on success, 1 on any error
        ///		
        ///		Description: Get the value of an item in this list by item index.
        /// </summary>
        public virtual short sGetValue(int arg0, ref UTF8RefString arg1, int arg2) {
            // Same index range and byte-size rule as sGetName.
            short ret = geoengine_corePINVOKE.ILST_sGetValue(swigCPtr, arg0, ref arg1, arg2);
            return ret;
        }
    }
}
