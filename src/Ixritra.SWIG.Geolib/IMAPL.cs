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
    ///		
    ///		Can not be destroyed until the current template map has been destroyed.	
    /// </summary>
    public class IMAPL : IDisposable {
        /// <summary>
        /// Native template handle, tied to this wrapper so the wrapper stays alive during native
        /// calls.
        /// </summary>
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;
        protected bool swigCMemOwn;
        
        public IMAPL(global::System.IntPtr cPtr, bool cMemoryOwn) {
            this.swigCMemOwn = cMemoryOwn;
            this.swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }
        
        public static global::System.Runtime.InteropServices.HandleRef getCPtr(IMAPL obj) {
            if (((object)(obj)) != null) {
                return obj.swigCPtr;
            }
            else {
                return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
            }
        }
        
        /// <summary>
        /// Never frees native memory. Release through Destroy, and only after the template's map
        /// has been destroyed.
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
        ///		Destroy this instance
        ///		
        ///		Returns: No value
        ///		
        ///		Description: This destroys this instance of the template object in memory.	It should be
        ///		used after the object is used.  This template will adopt the	values of the current
        ///		view created in the map template object defined in IMapTemplate.
        /// </summary>
        public virtual void Destroy() {
            // The handle stays set afterwards, so the wrapper must not be used again.
            geolibPINVOKE.IMAPL_Destroy(swigCPtr);
        }
        
        public static IMAPL ipCreate(String arg0, String arg1, int arg2, IREG arg3) {
            // A zero native result becomes null. The wrapper is non-owning, so release it with
            // Destroy.
            global::System.IntPtr cPtr = geolibPINVOKE.IMAPL_ipCreate(arg0, arg1, arg2, IREG.getCPtr(arg3));
            IMAPL ret = (cPtr == global::System.IntPtr.Zero) ? null : new IMAPL(cPtr, false);
            return ret;
        }
        
        /// <summary>
        ///		This function processes a template into a map.  If called with fJustDoingVars == TRUE,
        ///		it merely sets ups the template variables.	The non-preview version does not show the map
        ///		after the processing is complete.
        ///		
        ///		Parameters:
        ///		_Target_ - Any map object to receive the contents of the template.
        ///		_fVarsOnly_ - TRUE if just processing variables
        ///		
        ///		Returns: 1 if there was an error
        ///		
        ///		Description: Used internally to process a template into a map.
        /// </summary>
        public virtual short sProcess(IMap arg0, bool arg1) {
            // When the second argument is true, only template variables are set up and no map
            // content is produced. The target map must be a live wrapper.
            short ret = geolibPINVOKE.IMAPL_sProcess(swigCPtr, IMap.getCPtr(arg0), arg1);
            return ret;
        }
        
        /// <summary>
        ///		Parameters:
        ///		_OldString_ - String to match for replacement
        ///		_NewString_ - String to replace matching strings
        ///		
        ///		Returns: 0 on success, 1 on any error.
        ///		
        ///		Description: A maplist process will replace a certain string (as specified
        ///		by one of the maplist formats) with a new string when a map from the list
        ///		is described (into a template), and processed (to produce a map). It is done
        ///		after each of the maps in the list is rendered.
        /// </summary>
        public virtual short sReplaceString(String arg0, String arg1) {
            // Only registers the replacement; it takes effect when maps from the list are
            // processed, so call it before processing.
            short ret = geolibPINVOKE.IMAPL_sReplaceString(swigCPtr, arg0, arg1);
            return ret;
        }
        
    }
    
}
