namespace Ixritra.SWIG.Geolib {
    using System;
    
    
    /// <summary>
    ///		This object is used to organise a group of related data views and groups.
    ///		
    ///		The view data should be loaded before snapshots, as the data is used for drawing bitmap previews
    ///		
    ///		If a snapshot does not have a name, a name is automatically assigned in the form "Untitled 8", where
    ///		8 is the zero-based index of the snapshot being added. If you give a NULL name, the same automatic
    ///		behaviour applies.
    /// </summary>
    public class IMap : IDisposable {
        /// <summary>
        /// Native map handle, tied to this wrapper so the wrapper stays alive during native calls
        /// that use it.
        /// </summary>
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;
        protected bool swigCMemOwn;
        
        /// <summary>
        /// Every factory in this class passes false for ownership, so native memory is released
        /// through DestroyMAP or Destroy.
        /// </summary>
        public IMap(global::System.IntPtr cPtr, bool cMemoryOwn) {
            this.swigCMemOwn = cMemoryOwn;
            this.swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }
        
        /// <summary>
        /// A null IMap maps to a zero handle, so the native side receives a null map pointer.
        /// </summary>
        public static global::System.Runtime.InteropServices.HandleRef getCPtr(IMap obj) {
            if (((object)(obj)) != null) {
                return obj.swigCPtr;
            }
            else {
                return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
            }
        }
        
        /// <summary>
        /// Same rule as the other wrappers: this never frees the native map. An owning wrapper
        /// throws once, and a second call only zeroes the handle.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if (this.swigCPtr.Handle != global::System.IntPtr.Zero) {
                    if (this.swigCMemOwn) {
                        this.swigCMemOwn = false;
                        throw new global::System.MethodAccessException("C++ destructor does not have public access");
                    }
                    this.swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                }
                global::System.GC.SuppressFinalize(this);
            }
        }
        
        /// <summary>
        ///		Parameters:
        ///		Handle of a HMAP object , obtained from [GEOLOAD map](../references/geoload.html#load-map).
        ///		The memory for this object is now managed by this IMap instance.
        ///		
        ///		Returns: The concrete type for this object.
        ///		
        ///		Description: constructor for this type.
        /// </summary>
        /// <example>
        ///		[C#&nbsp;Code&nbsp;Example](../example/Ixritra.example.IMap_constructor_params_3.html) 
        /// </example>
        public static IMap ipCreate(IntPtr arg0, bool arg1) {
            // The ownership flag goes to the native side only; the managed wrapper is still
            // created non-owning.
            global::System.IntPtr cPtr = geolibPINVOKE.IMap_ipCreate__SWIG_0(arg0, arg1);
            IMap ret = (cPtr == global::System.IntPtr.Zero) ? null : new IMap(cPtr, false);
            return ret;
        }
        
        /// <summary>
        ///		Parameters:
        ///		_pcFile_ - Map file name
        ///		_mode_ - Any of the values in MAP_MODE
        ///		
        ///		Fixed Prototype:
        ///		public static IMap ipCreate(string pcFile, MAP_MODE arg0)
        ///		
        ///		Returns: The concrete type for this object.
        ///		
        ///		Description: Creates a new map object.
        /// </summary>
        /// <example>
        ///		[C#&nbsp;Code&nbsp;Example](../example/Ixritra.example.IMap_constructor_params_3.html) 
        /// </example>
        public static IMap ipCreate(String arg0, MAP_MODE arg1) {
            // The enum is passed as its integer value, so MAP_MODE members must keep the values
            // the native library expects.
            global::System.IntPtr cPtr = geolibPINVOKE.IMap_ipCreate__SWIG_1(arg0, (int)arg1);
            IMap ret = (cPtr == global::System.IntPtr.Zero) ? null : new IMap(cPtr, false);
            return ret;
        }
        
        /// <summary>
        ///		Creates a new default map.
        ///		Dimensions is created from area if not specified.
        ///		Default dimensions are 600mm x 258mm with 3 or 4 groups.
        ///		
        ///		Parameters:
        ///		_pcFile_ - Map file name
        ///		_pdArea_ - Final map area
        ///		_dScale_ - Distance scale in mm/map unit, 0.0 for automatic.
        ///		_fMetric_ - TRUE if the coordinate system is metric.
        ///		
        ///		Fixed Prototype:
        ///		public static IMap ipCreateDefault(string arg0, GS_D2AREA arg1, IIPJ arg2, double arg3, bool arg4)
        ///		
        ///		Returns: The concrete type for this object.
        ///		
        ///		Description: Creates a new default map.
        /// </summary>
        public static IMap ipCreateDefault(String arg0, GS_D2AREA arg1, IIPJ arg2, double arg3, bool arg4) {
            // A zero return becomes null, which is the only failure signal from this factory.
            global::System.IntPtr cPtr = geolibPINVOKE.IMap_ipCreateDefault(arg0, GS_D2AREA.getCPtr(arg1), IIPJ.getCPtr(arg2), arg3, arg4);
            IMap ret = (cPtr == global::System.IntPtr.Zero) ? null : new IMap(cPtr, false);
            return ret;
        }
        
        /// <summary>
        ///		Parameters:
        ///		_pcFile_ - The filename including any path.
        ///		
        ///		Returns: IMap object pointer, or null on any failure.
        ///		
        ///		Description: Reads the specified mapfile into IxritraLibrary.NET memory, and the handle obtained is passed to
        ///		the constructor to create an Imap object.
        ///		
        ///		If there isn't a view on the map with the same name as the map, the map creator will
        ///		add one by making a copy. This means that you must have write access to the directory location of the map when
        ///		opening a map for the first time.
        ///		
        ///		Limits: The caller must have write access rights to the map file.
        /// </summary>
        public static IMap ipCreateMap(String pcFile) {
            // May write to the map's directory on first open, so a null result can come from
            // missing write access as well as a bad path.
            global::System.IntPtr cPtr = geolibPINVOKE.IMap_ipCreateMap(pcFile);
            IMap ret = (cPtr == global::System.IntPtr.Zero) ? null : new IMap(cPtr, false);
            return ret;
        }
        
        /// <summary>
        ///		Destroy this instance.
        ///		
        ///		Parameters:
        ///		None
        ///		
        ///		Returns: No value.
        ///		
        ///		Description: This destroys this instance of the map object in memory.
        ///		It should be used after the object is used.
        /// </summary>
        /// <example>
        ///		[C#&nbsp;Code&nbsp;Example](../example/Ixritra.example.IMap_Destroy_0.html) 
        /// </example>
        public virtual void DestroyMAP() {
            // The handle is not cleared afterwards, so the wrapper must not be used again once the
            // map is destroyed.
            geolibPINVOKE.IMap_DestroyMAP(swigCPtr);
        }
        
        /// <summary>
        ///		This method is the same as DestroyMAP.
        /// </summary>
        public virtual void Destroy() {
            // Calls a separate native entry point from DestroyMAP; call only one of the two on a
            // given map.
            geolibPINVOKE.IMap_Destroy(swigCPtr);
        }
        
        /// <summary>
        ///		Returns: nternal pointer to this geolib object
        /// </summary>
        public virtual IntPtr pGetInternal() {
            IntPtr ret = geolibPINVOKE.IMap_pGetInternal(swigCPtr);
            return ret;
        }
        
        /// <summary>
        ///		Parameters:
        ///		_lpBuffer_ - Pointer to buffer receiving the name of the data view.
        ///		_nBufferLength_ - Maximum number of characters to copy to the buffer, including the NULL character.
        ///		
        ///		Returns: nonzero if the function is successful; otherwise zero. Call [GetLastError](http://msdn2.microsoft.com/en-us/library/ms679360.aspx) from Windows.
        ///		
        ///		Description: Use IMap.sGetDataView to obtain the name of the current data view.
        ///		
        ///		If the buffer is not large enough to hold the data, the return value is the
        ///		buffer size, in characters, required to hold the string and its terminating NULL character.	
        /// </summary>
        public virtual short sGetDataView(ref UTF8RefString arg0, int arg1) {
            // The return value is overloaded: zero means failure, and a value larger than the
            // buffer size is the size required. For example, a 12-character name needs 13, so
            // retry with a buffer of at least that size.
            short ret = geolibPINVOKE.IMap_sGetDataView(swigCPtr, ref arg0, arg1);
            return ret;
        }
        
        /// <summary>
        ///		Parameters:
        ///		_pbLST_ - Filled view or group list.
        ///		_nList_ - Identifies the list to obtain
        ///		_fEnumerateChildren_ - TRUE to enumerate groups of each individual view
        ///		
        ///		Returns: 0 for success, 1 if any error occur.
        ///		
        ///		Description: Use IMap.sViewLST to obtain list of views in map document and group list. The list is filled with pairs of individual view names and group names.
        /// </summary>
        public virtual short sViewLST(ILST arg0, MAP_VIEWLIST arg1, bool arg2) {
            // The list wrapper must already exist; it is filled in place, and the enum is passed
            // as its integer value.
            short ret = geolibPINVOKE.IMap_sViewLST(swigCPtr, ILST.getCPtr(arg0), (int)arg1, arg2);
            return ret;
        }
        
        /// <summary>
        ///		Parameters:
        ///		_name_ - Export profile expressed as a string in the form "patternFilename[;LetterStartPage;LetterEndPage;LetterPrintIntersection;LetterPrintReference]|templateFilename[;TemplatelStartPage;TemplatelEndPage;TemplatelPrintIntersection;TemplatelPrintReference]".
        ///		Omitting the ";" and those options after it will cause the template to use a default value for the parameter that the option controls, while the pattern will not use that parameter. Every parameter after templateFilename is optional.
        ///		_view_ - Name of the view on this map to export
        ///		_Area_ - Area of map to export
        ///		_Pixel16_ - 16-bit values, suitable for 16-bit grids
        ///		_Pixel8_ - 8-bit values, suitable for 8-bit grids [#fPixel16_TRUE_MEANS_this_option_is_NOT_used]
        ///		_Pixel4_ - 4-bit values
        ///		_Type_ - The output bitmap type from OUTPUT_TYPE
        ///		_Quality_ - JPEG quality, 10 - 100
        ///		_DitherType_ - How to convert the 8-bit colours to 1-bit or 4-bit
        ///		_Size_ - Maximum dimension for CDrawEngine = kernel size for image files
        ///		_bPrintData_ - True to print data associated with view
        ///		
        ///		Returns: 0 on success, 1 on any error
        ///		
        ///		Description: Saves the specified view to disk. The export profile name contains the information about what 
        ///		type of export profile is to be made and what options to apply to the export. The actual bitmap file object is 
        ///		encapsulated by the Bitmap class and in this case then sent to the Map view.
        ///		
        ///		The output filename in the profile can have "$v" tags in it. This means that the current value of the
        ///		specified variable will override this tag when the export has begun.
        ///		
        ///		Limits: If you need to export a very large file, pass a large value in Size. Raster memory sets the minimum height.
        ///		
        ///		See Also:
        ///		Bitmap, Export Profiles
        /// </summary>
        /// <example>
        ///		[C#&nbsp;Code&nbsp;Example](../example/Ixritra.example.IMap_sExportMapEx_8.html) 
        /// </example>
        public virtual short sExportMapEx(String arg0, IMView arg1, GS_D2AREA arg2, int arg3, int arg4, int arg5, OUTPUT_TYPE arg6, int arg7, DITHER_TYPE arg8, double arg9, bool arg10) {
            // Raw integer bit-depth flags and enums cast to integers pass straight through with no
            // checks here, so argument order must match the native signature exactly.
            short ret = geolibPINVOKE.IMap_sExportMapEx__SWIG_0(swigCPtr, arg0, IMView.getCPtr(arg1), GS_D2AREA.getCPtr(arg2), arg3, arg4, arg5, (int)arg6, arg7, (int)arg8, arg9, arg10);
            return ret;
        }
        
        /// <summary>
        ///		Parameters:
        ///		_name_ - Export profile expressed as a string in the form "patternFilename[;LetterStartPage;LetterEndPage;LetterPrintIntersection;LetterPrintReference]|templateFilename[;TemplatelStartPage;TemplatelEndPage;TemplatelPrintIntersection;TemplatelPrintReference]".
        ///		Omitting the ";" and those options after it will cause the template to use a default value for the parameter that the option controls, while the pattern will not use that parameter. Every parameter after templateFilename is optional.
        ///		_view_ - Name of the view on this map to export
        ///		_nGroup_ - Group in that view to export
        ///		_Area_ - Area of map to export
        ///		_Pixel16_ - 16-bit values, suitable for 16-bit grids
        ///		_Pixel8_ - 8-bit values, suitable for 8-bit grids [#fPixel16_TRUE_MEANS_this_option_is_NOT_used]
        ///		_Pixel4_ - 4-bit values
        ///		_Type_ - The output bitmap type from OUTPUT_TYPE
        ///		_Quality_ - JPEG quality, 10 - 100
        ///		_DitherType_ - How to convert the 8-bit colours to 1-bit or 4-bit
        ///		_Size_ - Maximum dimension for CDrawEngine = kernel size for image files
        ///		_bPrintData_ - True to print data associated with view
        ///		
        ///		Returns: 0 on success, 1 on any error.
        ///		
        ///		Description: Saves the specified view to disk. The export profile name contains the information about what 
        ///		type of export profile is to be made and what options to apply to the export. The actual bitmap file 
        ///		object is encapsulated by the Bitmap class and in this case then sent to the Map view.
        ///		
        ///		The output filename in the profile can have "$v" tags in it. This means that the current value 
        ///		of the specified variable will override this tag when the export has begun.
        ///		
        ///		Limits: If you need to export a very large file, pass a large value in Size. Raster memory sets the 
        ///		minimum height. 
        /// </summary>
        /// <example>
        ///		[C#&nbsp;Code&nbsp;Example](../example/Ixritra.example.IMap_sExportMapEx_8.html) 
        /// </example>
        public virtual short sExportMapEx(String arg0, IMView arg1, int arg2, GS_D2AREA arg3, int arg4, int arg5, int arg6, OUTPUT_TYPE arg7, int arg8, DITHER_TYPE arg9, double arg10, bool arg11) {
            // This overload differs from the one above only by the group index inserted after the
            // view; the remaining arguments shift by one position.
            short ret = geolibPINVOKE.IMap_sExportMapEx__SWIG_1(swigCPtr, arg0, IMView.getCPtr(arg1), arg2, GS_D2AREA.getCPtr(arg3), arg4, arg5, arg6, (int)arg7, arg8, (int)arg9, arg10, arg11);
            return ret;
        }
        
        /// <summary>
        ///		Parameters:
        ///		_Obj_ - Object containing group name and strings specifying serialized group.
        ///		_nList_ - Identify the list to be filled.
        ///		
        ///		Returns: 0 for success, 1 if any error occur.
        ///		
        ///		Description: Use IMap.sGroupList to obtain list of groups in current view document. The list is filled with pairs of group names and serialized group strings.
        /// </summary>
        public virtual short sGroupList(IVV arg0, MAP_VIEWLIST arg1) {
            short ret = geolibPINVOKE.IMap_sGroupList(swigCPtr, IVV.getCPtr(arg0), (int)arg1);
            return ret;
        }
        
        /// <summary>
        ///		Returns: The number of snapshots this map has.
        /// </summary>
        public virtual int lSnapshots() {
            int ret = geolibPINVOKE.IMap_lSnapshots(swigCPtr);
            return ret;
        }
        
        /// <summary>
        ///		Parameters:
        ///		_pName_ - (can be NULL)
        ///		_pView_ - View for this fixed area.
        ///		_pdArea_ - Area for this view.
        ///		
        ///		Returns: 0 on success, 1 on any error. This checks for corrupt maps.
        ///		
        ///		Description: This adds a new snapshot to this map object, using the view
        ///		area specified. If you pass a NULL pdArea, the original view extents are
        ///		used.
        ///		
        ///		x1 &lt; x2 and y1 &lt; y2
        /// </summary>
        public virtual short sAddSnapshot(String arg0, String arg1, GS_D2AREA arg2) {
            // A native failure can raise a pending managed exception as well as returning a code.
            // It is rethrown here after the call, so callers may see either outcome.
            short ret = geolibPINVOKE.IMap_sAddSnapshot(swigCPtr, arg0, arg1, GS_D2AREA.getCPtr(arg2));
            // This check must follow the native call directly, or a pending error would surface at
            // an unrelated later call.
            if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        ///		Parameters:
        ///		_Index_ - Snapshot index, see GXMAP::lSnapshots for valid range of the index
        ///		
        ///		Returns: 0 on success, 1 on any error
        ///		
        ///		Description: Deletes a snapshot from the list at the specific index.
        /// </summary>
        public virtual short sDeleteSnapshot(int arg0) {
            // Deleting a snapshot shifts the index of every later snapshot, so delete from the
            // highest index down when removing several.
            short ret = geolibPINVOKE.IMap_sDeleteSnapshot(swigCPtr, arg0);
            return ret;
        }
        
        /// <summary>
        ///		Parameters:
        ///		_Index_ - Snapshot index
        ///		_pBuffer_ - Buffer to fill with snapshot name
        ///		_Size_ - Maximum number of characters to copy to the buffer, including the NULL character.
        ///		
        ///		Returns: 0 on success, 1 on any error.
        ///		
        ///		Description: Normally you would enumerate all snapshots by getting
        ///		the snapshot count and looping through each one until all
        ///		snapshot info has been read.
        /// </summary>
        public virtual short sGetSnapshotName(int arg0, ref UTF8RefString arg1, int arg2) {
            // Snapshot indices run from 0 to lSnapshots() - 1. The size argument counts characters
            // including the terminating null.
            short ret = geolibPINVOKE.IMap_sGetSnapshotName(swigCPtr, arg0, ref arg1, arg2);
            return ret;
        }
        
        /// <summary>
        ///		Parameters:
        ///		_Index_ - Snapshot index, 0 to GXMAP.lSnapshots
        ///		_pBuffer_ - Buffer to fill with snapshot view name
        ///		_Size_ - Maximum number of characters to copy to the buffer, including the NULL character.
        ///		
        ///		Returns: 0 on success, 1 on any error
        ///		
        ///		Description: Copy view name used by this snapshot into buffer
        /// </summary>
        public virtual short sGetSnapshotView(int arg0, ref UTF8RefString arg1, int arg2) {
            short ret = geolibPINVOKE.IMap_sGetSnapshotView(swigCPtr, arg0, ref arg1, arg2);
            return ret;
        }
        
        /// <summary>
        ///		Parameters:
        ///		_Index_ - Snapshot index
        ///		_pdArea_ - Area rectangle to receive the snapshot area
        ///		
        ///		Returns: 0 on success, 1 on any error
        ///		
        ///		Description: Normally you would enumerate all snapshots by getting
        ///		the snapshot count and looping through each one until all
        ///		snapshot info has been read.
        /// </summary>
        public virtual short sGetSnapshotArea(int arg0, GS_D2AREA arg1) {
            // The area object is filled in place, and it must be a live wrapper for native errors
            // to be reported through the pending-exception check.
            short ret = geolibPINVOKE.IMap_sGetSnapshotArea(swigCPtr, arg0, GS_D2AREA.getCPtr(arg1));
            if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        ///		Parameters:
        ///		_Index_ - Snapshot index
        ///		_szName_ - New name for the snapshot
        ///		
        ///		Returns: 0 on success, 1 on any failure
        ///		
        ///		Description: Rename the specified snapshot
        /// </summary>
        public virtual short sRenameSnapshot(int arg0, String arg1) {
            short ret = geolibPINVOKE.IMap_sRenameSnapshot(swigCPtr, arg0, arg1);
            return ret;
        }
        
        public virtual GS_D2AREA GetAllExtents() {
            // The returned area wrapper owns its native memory (true), unlike the handles returned
            // by the factories.
            GS_D2AREA ret = new GS_D2AREA(geolibPINVOKE.IMap_GetAllExtents(swigCPtr), true);
            return ret;
        }
        
        public virtual short sRender(IntPtr arg0, int arg1, int arg2, GS_D2AREA arg3, GS_L2AREA arg4) {
            short ret = geolibPINVOKE.IMap_sRender(swigCPtr, arg0, arg1, arg2, GS_D2AREA.getCPtr(arg3), GS_L2AREA.getCPtr(arg4));
            return ret;
        }
        
        public virtual bool fExistView(String viewName) {
            bool ret = geolibPINVOKE.IMap_fExistView(swigCPtr, viewName);
            return ret;
        }
    
        public virtual double dGetMapScale() {
          double ret = geolibPINVOKE.IMap_dGetMapScale(swigCPtr);
          return ret;
        } 
      
        public virtual IREG hGethREG() {
            global::System.IntPtr cPtr = geolibPINVOKE.IMap_hGethREG(swigCPtr);
            // Returns a non-owning wrapper over the map's internal object; it must not outlive
            // this map.
            IREG ret = (cPtr == global::System.IntPtr.Zero) ? null : new IREG(cPtr, false);
            return ret;
        }
        
        /// <summary>
        ///		Parameters:
        ///		_name_ - View name
        ///		
        ///		Returns: 0 on success, 1 on any failure
        ///		
        ///		Description: Set the data view for this map.
        /// </summary>
        public virtual short sSetDataView(String name) {
            // The view name must already exist on the map; fExistView can check this first.
            short ret = geolibPINVOKE.IMap_sSetDataView(swigCPtr, name);
            return ret;
        }
        
        /// <summary>
        ///		Parameters:
        ///		name of the view. Ex: "Theview".
        ///		
        ///		Returns: 0 on success, 1 on any failure
        /// </summary>
        public virtual short sDeleteView(String name) {
            short ret = geolibPINVOKE.IMap_sDeleteView(swigCPtr, name);
            return ret;
        }
    }
    
}
