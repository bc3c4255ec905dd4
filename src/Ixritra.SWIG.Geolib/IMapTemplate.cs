namespace Ixritra.SWIG.Geolib {
    using System;
    
    
    /// <summary>
    ///		This object represents a template file.  It encapsulates the Map object used to create
    ///		on-screen previews of the template as templates are being generated.	
    ///		
    ///		Templates are descriptions of what should be put onto the map during creation.  They consist of text
    ///		descriptions of how to draw on the map, including variables, text substitution, and so on.  Examples include
    ///		headers, footers, date stamps, and the actual geophysical information.  Possible uses include creating
    ///		simple or complex CIM formatted maps, map series which change from map to map through variable substitution,
    ///		and automated processing of specialized map types.
    ///		
    ///		Variables are "read only", being assigned by the program itself.  They are enclosed in a matched pair of
    ///		percentage characters, e.g. "%MAPWIDTH%".
    ///		
    ///		User variables are just like other variables, except they are defined by the user.  User variables can be
    ///		defined manually during the template creation process.  Different map views may also apply different
    ///		variables to the templates they encapsulate.
    /// </summary>
    public class IMapTemplate : IDisposable {
        /// <summary>
        /// Native template handle, tied to this wrapper so the wrapper stays alive during native
        /// calls.
        /// </summary>
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;
        protected bool swigCMemOwn;
        
        public IMapTemplate(global::System.IntPtr cPtr, bool cMemoryOwn) {
            this.swigCMemOwn = cMemoryOwn;
            this.swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }
        
        public static global::System.Runtime.InteropServices.HandleRef getCPtr(IMapTemplate obj) {
            if (((object)(obj)) != null) {
                return obj.swigCPtr;
            }
            else {
                return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
            }
        }
        
        /// <summary>
        /// Never frees native memory. An owning wrapper throws once, and a second call only zeroes
        /// the handle.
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
        
        public static IMapTemplate ipCreate(String pcFile, String pcBaseTemplate, int lMode, SWIGTYPE_p_H_GXP hGXP) {
            // A zero return becomes null, the only failure signal; release the result with
            // Destroy.
            global::System.IntPtr cPtr = geolibPINVOKE.IMapTemplate_ipCreate(pcFile, pcBaseTemplate, lMode, SWIGTYPE_p_H_GXP.getCPtr(hGXP));
            IMapTemplate ret = (cPtr == global::System.IntPtr.Zero) ? null : new IMapTemplate(cPtr, false);
            return ret;
        }
        
        public static IMapTemplate ipCreateTemp(String pcFile, String pcOrig, String pcBaseTemplate, int lMode, SWIGTYPE_p_H_GXP hGXP) {
            global::System.IntPtr cPtr = geolibPINVOKE.IMapTemplate_ipCreateTemp(pcFile, pcOrig, pcBaseTemplate, lMode, SWIGTYPE_p_H_GXP.getCPtr(hGXP));
            IMapTemplate ret = (cPtr == global::System.IntPtr.Zero) ? null : new IMapTemplate(cPtr, false);
            return ret;
        }
        
        /// <summary>
        ///		Destroy Template
        ///		
        ///		Returns: No value.
        ///		
        ///		Description: This destroys this instance of the template object in memory.	It should be
        ///		used after the object is created in IMAPL.  This template will adopt the	values of the current
        ///		view created in the map template object defined in GMapTeamplte.
        /// </summary>
        public virtual void Destroy() {
            geolibPINVOKE.IMapTemplate_Destroy(swigCPtr);
        }
        
        /// <summary>
        /// The memento wrapper is non-owning, and a zero native result comes back as null.
        /// </summary>
        public virtual SWIGTYPE_p_IMapTemplateMemento ipCreateMemento() {
            global::System.IntPtr cPtr = geolibPINVOKE.IMapTemplate_ipCreateMemento(swigCPtr);
            SWIGTYPE_p_IMapTemplateMemento ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_IMapTemplateMemento(cPtr, false);
            return ret;
        }
        
        /// <summary>
        /// Passing null sends a null pointer to the native side.
        /// </summary>
        public virtual void SetMemento(SWIGTYPE_p_IMapTemplateMemento ipMemento) {
            geolibPINVOKE.IMapTemplate_SetMemento(swigCPtr, SWIGTYPE_p_IMapTemplateMemento.getCPtr(ipMemento));
        }
        
        public static bool bValidate(String pcFile, bool bRegisterErrors, SWIGTYPE_p_H_GXP hGXP) {
            bool ret = geolibPINVOKE.IMapTemplate_bValidate(pcFile, bRegisterErrors, SWIGTYPE_p_H_GXP.getCPtr(hGXP));
            return ret;
        }
        
        public virtual string pcFileName() {
            // The string is marshalled from the native side on each call.
            String ret = geolibPINVOKE.IMapTemplate_pcFileName(swigCPtr);
            return ret;
        }
        
        public virtual void SetDescription(String pcDescr) {
            geolibPINVOKE.IMapTemplate_SetDescription(swigCPtr, pcDescr);
        }
        
        public virtual string pcGetDescription() {
            String ret = geolibPINVOKE.IMapTemplate_pcGetDescription(swigCPtr);
            return ret;
        }
        
        public virtual string pcGetUnits() {
            String ret = geolibPINVOKE.IMapTemplate_pcGetUnits(swigCPtr);
            return ret;
        }
        
        public virtual double dGetUnitScale() {
            double ret = geolibPINVOKE.IMapTemplate_dGetUnitScale(swigCPtr);
            return ret;
        }
        
        public virtual void SetUnits(String pcUnits) {
            geolibPINVOKE.IMapTemplate_SetUnits(swigCPtr, pcUnits);
        }
        
        public virtual string pcGetMedia() {
            String ret = geolibPINVOKE.IMapTemplate_pcGetMedia(swigCPtr);
            return ret;
        }
        
        public virtual short sSetMedia(String pcMedia) {
            short ret = geolibPINVOKE.IMapTemplate_sSetMedia(swigCPtr, pcMedia);
            return ret;
        }
        
        public virtual bool bPortrait() {
            bool ret = geolibPINVOKE.IMapTemplate_bPortrait(swigCPtr);
            return ret;
        }
        
        public virtual void SetPortrait(bool bPortrait) {
            geolibPINVOKE.IMapTemplate_SetPortrait(swigCPtr, bPortrait);
        }
        
        /// <summary>
        ///		Parameters:
        ///		_File_ - File to load.
        ///		
        ///		Description: This method is primaily for internal use.
        /// </summary>
        public virtual short sLoadFromFile(String pcFile) {
            short ret = geolibPINVOKE.IMapTemplate_sLoadFromFile(swigCPtr, pcFile);
            return ret;
        }
        
        public virtual short sCommitToFile(String pcFile) {
            short ret = geolibPINVOKE.IMapTemplate_sCommitToFile(swigCPtr, pcFile);
            return ret;
        }
        
        /// <summary>
        /// Writes pending changes; sDiscard reverts to the last commit, so commit any changes that
        /// must survive before discarding.
        /// </summary>
        public virtual short sCommit() {
            short ret = geolibPINVOKE.IMapTemplate_sCommit(swigCPtr);
            return ret;
        }
        
        /// <summary>
        ///		Returns:: 0 on success, 1 on any error.
        ///		
        ///		Description: Maintian the current template but discard any changes made since last commit or construction.
        /// </summary>
        public virtual short sDiscard() {
            short ret = geolibPINVOKE.IMapTemplate_sDiscard(swigCPtr);
            return ret;
        }
        
        public virtual bool bModified() {
            bool ret = geolibPINVOKE.IMapTemplate_bModified(swigCPtr);
            return ret;
        }
        
        public virtual bool bReadOnly() {
            bool ret = geolibPINVOKE.IMapTemplate_bReadOnly(swigCPtr);
            return ret;
        }
        
        /// <summary>
        /// Fills the caller's area object in place. Native errors arrive as a pending exception
        /// that is rethrown here.
        /// </summary>
        public virtual void GetFullTemplateRect(GS_D2AREA refArea) {
            geolibPINVOKE.IMapTemplate_GetFullTemplateRect(swigCPtr, GS_D2AREA.getCPtr(refArea));
            if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
        }
        
        public virtual void GetPrintableTemplateRect(GS_D2AREA refArea) {
            geolibPINVOKE.IMapTemplate_GetPrintableTemplateRect(swigCPtr, GS_D2AREA.getCPtr(refArea));
            if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
        }
        
        public virtual int lNumItems() {
            int ret = geolibPINVOKE.IMapTemplate_lNumItems(swigCPtr);
            return ret;
        }
        
        /// <summary>
        /// Item indices can shift after moves and deletions, so look indices up again with
        /// lItemFromName instead of caching them.
        /// </summary>
        public virtual void MoveItem(int lItem, int lNewItem) {
            geolibPINVOKE.IMapTemplate_MoveItem(swigCPtr, lItem, lNewItem);
        }
        
        public virtual int lItemFromName(String pcName) {
            int ret = geolibPINVOKE.IMapTemplate_lItemFromName(swigCPtr, pcName);
            return ret;
        }
        
        public virtual bool bIsView(int lItem) {
            bool ret = geolibPINVOKE.IMapTemplate_bIsView(swigCPtr, lItem);
            return ret;
        }
        
        public virtual int lNumDataGroups(int lItem) {
            int ret = geolibPINVOKE.IMapTemplate_lNumDataGroups(swigCPtr, lItem);
            return ret;
        }
        
        public virtual void DeleteDataGroup(int lItem, int lGroup) {
            geolibPINVOKE.IMapTemplate_DeleteDataGroup(swigCPtr, lItem, lGroup);
        }
        
        public virtual void MoveGroup(int lItem, int lGroup, int lNewPos) {
            geolibPINVOKE.IMapTemplate_MoveGroup(swigCPtr, lItem, lGroup, lNewPos);
        }
        
        /// <summary>
        /// Deleting an item shifts the index of every later item.
        /// </summary>
        public virtual void DeleteItem(int lItem) {
            geolibPINVOKE.IMapTemplate_DeleteItem(swigCPtr, lItem);
        }
        
        public virtual void GetItemArea(int lItem, GS_D2AREA refArea) {
            geolibPINVOKE.IMapTemplate_GetItemArea(swigCPtr, lItem, GS_D2AREA.getCPtr(refArea));
            if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
        }
        
        public virtual void GetItemName(int lItem, ref UTF8RefString pcName, int lNameSize) {
            // The size argument limits how much is written into the name buffer; no return value
            // reports truncation or failure.
            geolibPINVOKE.IMapTemplate_GetItemName(swigCPtr, lItem, ref pcName, lNameSize);
        }
        
        public virtual void SetItemArea(int lItem, GS_D2AREA Area) {
            geolibPINVOKE.IMapTemplate_SetItemArea(swigCPtr, lItem, GS_D2AREA.getCPtr(Area));
            if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
        }
        
        public virtual short sSetItemName(int lItem, String pcName) {
            short ret = geolibPINVOKE.IMapTemplate_sSetItemName(swigCPtr, lItem, pcName);
            return ret;
        }
        
        public virtual short sRenderPreview(SWIGTYPE_p_IXPD ipXPD, GS_D2AREA ViewedArea, GS_D4MATRIX Matrix) {
            short ret = geolibPINVOKE.IMapTemplate_sRenderPreview(swigCPtr, SWIGTYPE_p_IXPD.getCPtr(ipXPD), GS_D2AREA.getCPtr(ViewedArea), GS_D4MATRIX.getCPtr(Matrix));
            if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        ///		Parameters:
        ///		hDC - device context handle. (must be HDC to use cooridinates in pixels)
        ///		ViewedArea - area in template on the page (in mm, if you pass NULL, entire page is used).
        ///		Pointer the viewed area in pixels.
        ///		
        ///		Fixed Prototype:
        ///		public virtual short sRenderPreviewToDC(IntPtr hDC, GS_D2AREA ViewedAreaMM, GS_L2AREA ViewedAreaPixels)
        ///		
        ///		Returns:: 0 on success, 1 on any failure.
        ///		
        ///		Description: Recreate a template preview on the fly using specified rectangle on page in mm
        ///		and a rectange in the device context in pixels.
        /// </summary>
        public virtual short sRenderPreviewToDC(IntPtr hDC, GS_D2AREA ViewedAreaMM, GS_L2AREA ViewedAreaPixels) {
            // The pixel area describes the target inside the device context and the millimetre
            // area describes the page region; both wrappers pass through as given.
            short ret = geolibPINVOKE.IMapTemplate_sRenderPreviewToDC(swigCPtr, hDC, GS_D2AREA.getCPtr(ViewedAreaMM), GS_L2AREA.getCPtr(ViewedAreaPixels));
            if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public virtual short sRenderPreviewMapProduction(SWIGTYPE_p_IXPD ipXPD, GS_D2AREA ViewedArea, GS_D4MATRIX Matrix) {
            short ret = geolibPINVOKE.IMapTemplate_sRenderPreviewMapProduction(swigCPtr, SWIGTYPE_p_IXPD.getCPtr(ipXPD), GS_D2AREA.getCPtr(ViewedArea), GS_D4MATRIX.getCPtr(Matrix));
            if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        ///		For AutoCAD
        /// </summary>
        public virtual int lGetPointedItem(GS_D2AREA pArea, SWIGTYPE_p_f_p_void__void pInitWhite, SWIGTYPE_p_f_p_void__short pVisWhite, SWIGTYPE_p_f_p_void__void pInitBlack, SWIGTYPE_p_f_p_void__short pVisBlack, IntPtr pInfo, SWIGTYPE_p_IXPD ipWhiteXPD, SWIGTYPE_p_IXPD ipBlackXPD, int lLastItem, GS_D4MATRIX pMatrix) {
            // The callback wrappers and the information pointer pass through as raw native
            // pointers, so the delegates and memory behind them must outlive the call.
            int ret = geolibPINVOKE.IMapTemplate_lGetPointedItem(swigCPtr, GS_D2AREA.getCPtr(pArea), SWIGTYPE_p_f_p_void__void.getCPtr(pInitWhite), SWIGTYPE_p_f_p_void__short.getCPtr(pVisWhite), SWIGTYPE_p_f_p_void__void.getCPtr(pInitBlack), SWIGTYPE_p_f_p_void__short.getCPtr(pVisBlack), pInfo, SWIGTYPE_p_IXPD.getCPtr(ipWhiteXPD), SWIGTYPE_p_IXPD.getCPtr(ipBlackXPD), lLastItem, GS_D4MATRIX.getCPtr(pMatrix));
            return ret;
        }
        
        /// <summary>
        ///		Creates a map based upon the template.
        ///		
        ///		Parameters:
        ///		_map_ - Filename of map, NULL or "\0" if you want to use the title in the template
        ///		_INIgroup_ - INI section name where lines from the template the presseed *as well as* INI currently being processed should apply.
        ///		[C#&nbsp;Code&nbsp;Example](../example/Ixritra.example.IMapTemplate_sCreateMap_2.html) 
        ///		
        ///		Returns: 0 on success, 1 on any failure
        ///		
        ///		Description: Create a map using specified template,
        ///		and make several passes on the template to build
        ///		the final map file.
        /// </summary>
        public virtual short sCreateMap(String pcMap, String pcINIGroup) {
            // Passing null or an empty file name uses the title from the template.
            short ret = geolibPINVOKE.IMapTemplate_sCreateMap__SWIG_0(swigCPtr, pcMap, pcINIGroup);
            return ret;
        }
        
        /// <summary>
        ///		Parameters:
        ///		_map_ - Temporary map filename
        ///		_INIgroup_ - INI section name where lines from the template the presseed *as well as* INI currently being processed should apply.
        ///		
        ///		Returns: 0 on success, 1 on any failure
        ///		
        ///		Description: Create a preview map using specified template, and make several passes on the template to build
        ///		the final map file.
        /// </summary>
        /// <seealso cref="sCreateMap(String, String)" /> 
        public virtual short sCreatePreviewMap(String pcMap, String pcINIGroup) {
            short ret = geolibPINVOKE.IMapTemplate_sCreatePreviewMap(swigCPtr, pcMap, pcINIGroup);
            return ret;
        }
        
        /// <summary>
        ///		Deprecated don't use this method, use sCreateMap instead.
        ///		
        ///		Parameters:
        ///		_map_ - Filename of map, NULL or "\0" if you want to use the title in the template
        ///		
        ///		Returns: 0 on success, 1 on any failure
        ///		
        ///		Description: Create a map using specified template, and make several passes on the template to build the final map file.
        /// </summary>
        /// <seealso cref="sCreateMap(String, String)" /> 
        public virtual short sCreateMap(String pcMap, String pcINIGroup, bool bPreview, bool bBackground) {
            // The two flags are extra switches on the other sCreateMap overload, which the doc
            // comment marks as preferred.
            short ret = geolibPINVOKE.IMapTemplate_sCreateMap__SWIG_1(swigCPtr, pcMap, pcINIGroup, bPreview, bBackground);
            return ret;
        }
        
        public virtual short sReadTemplateDocument() {
            short ret = geolibPINVOKE.IMapTemplate_sReadTemplateDocument(swigCPtr);
            return ret;
        }
        
        /// <summary>
        /// Reads and writes a native field directly on every access; nothing is cached on the
        /// managed side.
        /// </summary>
        public bool m_bRefreshing {
            set {
                geolibPINVOKE.IMapTemplate_m_bRefreshing_set(swigCPtr, value);
            } 
            get {
                bool ret = geolibPINVOKE.IMapTemplate_m_bRefreshing_get(swigCPtr);
                return ret;
            } 
        }
        
    }
    
}
