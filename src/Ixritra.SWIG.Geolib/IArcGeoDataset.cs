namespace Ixritra.SWIG.Geolib {
 using System;
 using System.Runtime.InteropServices;

 /// <summary>
 /// Non-owning proxy for a native dataset. Its lifetime is controlled by Destroy, not by Dispose.
 /// </summary>
 public class IArcGeoDataset : IDisposable {
   private HandleRef swigCPtr;
   protected bool swigCMemOwn;

   public IArcGeoDataset(IntPtr cPtr, bool cMemoryOwn) {
     swigCMemOwn = cMemoryOwn;
     swigCPtr = new HandleRef(this, cPtr);
   }

   public static HandleRef getCPtr(IArcGeoDataset obj) {
     return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
   }

   /// <summary>
   /// Same rule as the database proxy: an owning instance throws here, and a non-owning one only
   /// forgets its handle.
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

  /// <summary>
  /// Destroy a GeoDataset.
  /// </summary>
  public virtual void Destroy() {
    // The handle stays set after this call, so any further call on this wrapper reaches a
    // destroyed native object.
    geolibPINVOKE.IArcGeoDataset_Destroy(swigCPtr);
  }

  /// <summary>
  /// Return name of dataset.
  /// </summary>
  public virtual string pcGetName() {
    string ret = geolibPINVOKE.IArcGeoDataset_pcGetName(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the type of the dataset.
  /// </summary>
  public virtual IArcGeoDataset.ARCGEODB_DATASETTYPE eType() {
    // The native integer is cast straight to the enum. The enum members must therefore keep their
    // order, which fixes values starting at zero.
    IArcGeoDataset.ARCGEODB_DATASETTYPE ret = (IArcGeoDataset.ARCGEODB_DATASETTYPE)geolibPINVOKE.IArcGeoDataset_eType(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns true if this is a container dataset. Container datasets cannot be opened.
  /// </summary>
  public virtual bool bIsContainer() {
    bool ret = geolibPINVOKE.IArcGeoDataset_bIsContainer(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the dataset key for use with CreateDataset.
  /// </summary>
  public virtual string pcGetKey() {
    string ret = geolibPINVOKE.IArcGeoDataset_pcGetKey(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the name of the dataset including the hierarchy.
  /// </summary>
  public virtual string pcGetHierarchy() {
    string ret = geolibPINVOKE.IArcGeoDataset_pcGetHierarchy(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Iterate recursively through the datasets. See IArcGeoDatabase.sIterateDatasets for arguments.
  /// </summary>
  public virtual short sIterateDatasets(IArcGeoDatabase.sIterateDatasetsCallback pFunc) {
    // Same callback rule as in IArcGeoDatabase: keep the delegate referenced until the call
    // returns.
    short ret = geolibPINVOKE.IArcGeoDataset_sIterateDatasets(swigCPtr, pFunc);
    return ret;
  }

  /// <summary>
  /// In 'ipIPJ' returns the project information (IPJ object) describing the dataset's database. Typically a database contains a collection of feature classes,
  /// raster datasets, raster catalogs, etc which together share a coordinate system. This function returns the projection as per the database base.<br/>
  /// If the dataset is a dataset with a valid coordinate system (feature dataset, raster dataset, raster catalog) its projection
  /// will be returned.
  /// </summary>
  public virtual short sGetProjection(IIPJ ipIPJ) {
    // ipIPJ must be an existing object that receives the result. A null wrapper is passed as a
    // zero pointer.
    short ret = geolibPINVOKE.IArcGeoDataset_sGetProjection(swigCPtr, IIPJ.getCPtr(ipIPJ));
    return ret;
  }

  public virtual short sGetMeta(IMETA ipMETA) {
    short ret = geolibPINVOKE.IArcGeoDataset_sGetMeta(swigCPtr, IMETA.getCPtr(ipMETA));
    return ret;
  }

  /// <summary>
  /// Export the dataset to pcFolder using whatever mechanism is suitable for the specific dataset.
  /// </summary>
  /// <param name="pcFolder">pcFolder is the target directory where the file is to be exported. Overwriting an existing file with the same name is allowed.</param>
  public virtual short sExport(string pcFolder) {
    short ret = geolibPINVOKE.IArcGeoDataset_sExport(swigCPtr, pcFolder);
    return ret;
  }

  /// <summary>
  /// Returns the file name the dataset would be exported to with a call to sExport, including its file format extension.
  /// </summary>
  /// <param name="pcFolder">Folder where file is supposed to exist. Folder must exist.</param>
  /// <param name="pcFileName">caller allocated string.</param>
  /// <param name="lSize">Size of string.</param>
  public virtual void GetExportFileName(string pcFolder, ref UTF8RefString pcFileName, int lSize) {
    // lSize must not exceed the buffer capacity held by pcFileName, because native code writes
    // into that buffer.
    geolibPINVOKE.IArcGeoDataset_GetExportFileName(swigCPtr, pcFolder, ref pcFileName, lSize);
  }

  /// <summary>
  /// Convert a pointer parameter from a core iterator function into an IArcGeoDataset.
  /// </summary>
  /// <param name="pIntPtr">IntPtr parameter from a core iterator.</param>
  public static IArcGeoDataset ipFromIntPtr(IntPtr pIntPtr) {
    // Only pointers delivered to an iterator callback should be passed here. The result is
    // non-owning, and null if the pointer converts to nothing.
    IntPtr cPtr = geolibPINVOKE.IArcGeoDataset_ipFromIntPtr(pIntPtr);
    IArcGeoDataset ret = (cPtr == IntPtr.Zero) ? null : new IArcGeoDataset(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Member order sets the numeric values that eType casts from native integers, so new members go
  /// at the end only.
  /// </summary>
  public enum ARCGEODB_DATASETTYPE {
    ARCGEODB_FEATUREDATASET,
    ARCGEODB_FEATURECLASS,
    ARCGEODB_RASTERDATASET,
    ARCGEODB_RASTERBAND,
    ARCGEODB_RASTERCATALOG,
    ARCGEODB_OTHER
  }

 }

}
