namespace Ixritra.SWIG.Geolib {
 using System;
 using System.Runtime.InteropServices;

 /// <summary>
 /// Managed proxy for a native geodatabase. It holds only a handle; the native object stays alive
 /// only as long as the native side keeps it, and Destroy must be called explicitly to release it.
 /// </summary>
 public class IArcGeoDatabase : IDisposable {
   private HandleRef swigCPtr;
   protected bool swigCMemOwn;

   public IArcGeoDatabase(IntPtr cPtr, bool cMemoryOwn) {
     swigCMemOwn = cMemoryOwn;
     swigCPtr = new HandleRef(this, cPtr);
   }

   public static HandleRef getCPtr(IArcGeoDatabase obj) {
     return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
   }

   /// <summary>
   /// Dispose never frees native memory. An owning proxy throws instead. A non-owning one only
   /// clears its handle, so later calls pass a zero pointer to the native side.
   /// </summary>
   public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Ownership is cleared before throwing, so a second Dispose call on the same object will
          // not throw again.
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static IArcGeoDatabase ipCreateSDE(IArcCore ipArcCore, IntPtr hParentWnd, string pcConnectionFile, bool bShowDialog) {
    IntPtr cPtr = geolibPINVOKE.IArcGeoDatabase_ipCreateSDE(IArcCore.getCPtr(ipArcCore), hParentWnd, pcConnectionFile, bShowDialog);
    // Every factory here wraps the result as non-owning, so disposing the wrapper leaves the
    // native database alive. A zero pointer from the native call becomes null.
    IArcGeoDatabase ret = (cPtr == IntPtr.Zero) ? null : new IArcGeoDatabase(cPtr, false);
    return ret;
  }

  public static IArcGeoDatabase ipCreateNewFileSDE(IArcCore ipArcCore, IntPtr hParentWnd, string pcPath) {
    IntPtr cPtr = geolibPINVOKE.IArcGeoDatabase_ipCreateNewFileSDE(IArcCore.getCPtr(ipArcCore), hParentWnd, pcPath);
    IArcGeoDatabase ret = (cPtr == IntPtr.Zero) ? null : new IArcGeoDatabase(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Create a new personal geodatabase. Returns the geodatabase, or null on failure.
  /// </summary>
  /// <param name="ipArcCore">ipArcCore is a pointer to ArcCore (if it has already been created).</param>
  /// <param name="pcDatabase">Database name, e.g. 'c:/mydb.mdb'.</param>
  public static IArcGeoDatabase ipCreatePersonal(IArcCore ipArcCore, string pcDatabase) {
    IntPtr cPtr = geolibPINVOKE.IArcGeoDatabase_ipCreatePersonal(IArcCore.getCPtr(ipArcCore), pcDatabase);
    IArcGeoDatabase ret = (cPtr == IntPtr.Zero) ? null : new IArcGeoDatabase(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Create a new file geodatabase. Returns the geodatabase, or null on failure.
  /// </summary>
  /// <param name="ipArcCore">ipArcCore is a pointer to ArcCore (if it has already been created).</param>
  /// <param name="pcDatabase">Database name, e.g. 'c:/mydb.gdb'.</param>
  public static IArcGeoDatabase ipCreateFile(IArcCore ipArcCore, string pcDatabase) {
    IntPtr cPtr = geolibPINVOKE.IArcGeoDatabase_ipCreateFile(IArcCore.getCPtr(ipArcCore), pcDatabase);
    IArcGeoDatabase ret = (cPtr == IntPtr.Zero) ? null : new IArcGeoDatabase(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Destroy a geodatabase.
  /// </summary>
  public virtual void Destroy() {
    // The handle is not cleared after destroying, so this wrapper must not be used again
    // afterwards.
    geolibPINVOKE.IArcGeoDatabase_Destroy(swigCPtr);
  }

  /// <summary>
  /// The callback is handed to native code. The caller must keep the delegate referenced for the
  /// whole iteration, or the garbage collector may reclaim it while native code still calls it.
  /// </summary>
  public delegate short sIterateDatasetsCallback(IntPtr pDataset);

  /// <summary>
  /// This function iterates through all the datasets in a geodatabase, starting at the lowest level.
  /// It accepts a callback, sIterateDatasetsCallback, to process each dataset.
  /// </summary>
  /// <param name="pFunc">Function to iterate the input. The function parameter is the pointer to the dataset (IArcGeoDataset object).</param>
  /// <param name="bGeoDataset">If true then pFunc will receive an IArcGeoDataset*, otherwise it will receive a pointer to ESRI object.</param>
  public virtual short sIterateDatasets(IArcGeoDatabase.sIterateDatasetsCallback pFunc, bool bGeoDataset) {
    short ret = geolibPINVOKE.IArcGeoDatabase_sIterateDatasets__SWIG_0(swigCPtr, pFunc, bGeoDataset);
    return ret;
  }

  /// <summary>
  /// Overload without bGeoDataset; the native side picks the default for it.
  /// </summary>
  public virtual short sIterateDatasets(IArcGeoDatabase.sIterateDatasetsCallback pFunc) {
    short ret = geolibPINVOKE.IArcGeoDatabase_sIterateDatasets__SWIG_1(swigCPtr, pFunc);
    return ret;
  }

  /// <summary>
  /// Create dataset as described by pcKey, which specifies a path for the dataset to create including the dataset directory. If geodatabase is from arcSDE, the
  /// the dataset will be owned by the arcSDE database user. pcDataset is the leaf node name of dataset (e.g. feature class name).
  /// </summary>
  /// <param name="pcKey">Key of the dataset to create.</param>
  /// <param name="bGeoDataset">If true, the return value is retrieved Dynamic Cast into an IArcGeoDataset.</param>
  public virtual IArcGeoDataset ipCreateDataset(string pcKey, bool bGeoDataset) {
    IntPtr cPtr = geolibPINVOKE.IArcGeoDatabase_ipCreateDataset__SWIG_0(swigCPtr, pcKey, bGeoDataset);
    IArcGeoDataset ret = (cPtr == IntPtr.Zero) ? null : new IArcGeoDataset(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Overload without bGeoDataset. A null return means the dataset could not be created.
  /// </summary>
  public virtual IArcGeoDataset ipCreateDataset(string pcKey) {
    IntPtr cPtr = geolibPINVOKE.IArcGeoDatabase_ipCreateDataset__SWIG_1(swigCPtr, pcKey);
    IArcGeoDataset ret = (cPtr == IntPtr.Zero) ? null : new IArcGeoDataset(cPtr, false);
    return ret;
  }

 }

}
