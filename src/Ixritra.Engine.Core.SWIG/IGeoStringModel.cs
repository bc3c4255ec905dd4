/*
 * Wraps a native model object in a managed class: each instance method passes the stored handle
 * and its arguments to the matching entry point in geoengine_corePINVOKE and returns the native
 * result unchanged. Instances come from the static factories ipArcCreateNew, ipArcOpen and
 * ipCreate, which turn a zero pointer into null and otherwise wrap the pointer without ownership.
 * Features and sections are addressed by name or Guid, and shapes are added under a feature and
 * section pair. Every s-prefixed method returns a short status code from native code. Only the
 * methods that check SWIGPendingException turn a native-side error into a .NET exception.
 */
namespace Ixritra.Engine.Core.SWIG {
using System;
using System.Runtime.InteropServices;

public class IGeoStringModel : global::System.IDisposable {
  /// <summary>
  /// Holds the native pointer together with this wrapper; a HandleRef keeps the wrapper reachable
  /// until each P/Invoke call that receives it returns, so the GC cannot collect it during the
  /// call.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Records whether this wrapper is responsible for the native object; the three factories always
  /// pass false, so models they return take the non-owning path in Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Stores the pointer without checking it, so a zero pointer gives a wrapper whose calls all pass
  /// a null handle; cMemoryOwn decides which branch Dispose takes.
  /// </summary>
  public IGeoStringModel(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Converts a wrapper into the form native entry points expect; a null wrapper becomes a zero
  /// handle instead of failing in managed code.
  /// </summary>
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(IGeoStringModel obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    // Locking on the instance stops two concurrent Dispose calls from both seeing a live handle.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        // For an owning wrapper the flag is cleared and an exception is thrown, leaving the handle
        // in place and skipping SuppressFinalize.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          throw new global::System.MethodAccessException("C++ destructor does not have public access");
        }
        // Swapping in a zero handle makes a second Dispose a no-op; instance methods called
        // afterwards hand native code a null pointer.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The path is passed to native code as given; a zero pointer in return yields null, so callers
  /// must check for null before using the model.
  /// </summary>
  public static IGeoStringModel ipArcCreateNew(string pcFGDB) {
    global::System.IntPtr cPtr = geoengine_corePINVOKE.IGeoStringModel_ipArcCreateNew(pcFGDB);
    IGeoStringModel ret = (cPtr == global::System.IntPtr.Zero) ? null : new IGeoStringModel(cPtr, false);
    return ret;
  }

  public static IGeoStringModel ipArcOpen(string pcFGDB) {
    global::System.IntPtr cPtr = geoengine_corePINVOKE.IGeoStringModel_ipArcOpen(pcFGDB);
    IGeoStringModel ret = (cPtr == global::System.IntPtr.Zero) ? null : new IGeoStringModel(cPtr, false);
    return ret;
  }

  /// <summary>
  /// createMode crosses as its int value, so the enum's numbers must match what native code
  /// expects; sSetFileMode uses the same enum and cast.
  /// </summary>
  public static IGeoStringModel ipCreate(string pcStringFile, GEOSTRINGMODEL_CREATE_MODE createMode) {
    global::System.IntPtr cPtr = geoengine_corePINVOKE.IGeoStringModel_ipCreate(pcStringFile, (int)createMode);
    IGeoStringModel ret = (cPtr == global::System.IntPtr.Zero) ? null : new IGeoStringModel(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Static, so it works on two file paths without an open model and does no pending-exception
  /// check.
  /// </summary>
  public static short sSaveAs(string pcStringFileSource, string pcStringFileDestination) {
    short ret = geoengine_corePINVOKE.IGeoStringModel_sSaveAs(pcStringFileSource, pcStringFileDestination);
    return ret;
  }

  /// <summary>
  /// Uses the current handle but changes neither swigCPtr nor swigCMemOwn, unlike Dispose.
  /// </summary>
  public virtual void Destroy() {
    geoengine_corePINVOKE.IGeoStringModel_Destroy(swigCPtr);
  }

  public virtual string getGeoStringfileName() {
    string ret = geoengine_corePINVOKE.IGeoStringModel_getGeoStringfileName(swigCPtr);
    return ret;
  }

  public virtual System.Guid GetGUID() {
    System.Guid ret = geoengine_corePINVOKE.IGeoStringModel_GetGUID(swigCPtr);
    return ret;
  }

  public virtual short sWriteXML(string fileName) {
    short ret = geoengine_corePINVOKE.IGeoStringModel_sWriteXML(swigCPtr, fileName);
    // Native errors are stored in SWIGPendingException during the call and rethrown here after the
    // native frame has returned, so nothing is thrown across the native boundary.
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsSnappingEnabled() {
    bool ret = geoengine_corePINVOKE.IGeoStringModel_IsSnappingEnabled(swigCPtr);
    return ret;
  }

  public virtual short sSetSnappingEnabled(bool enabled) {
    short ret = geoengine_corePINVOKE.IGeoStringModel_sSetSnappingEnabled(swigCPtr, enabled);
    return ret;
  }

  public virtual utf8str_vector GetFeatureNames() {
    // The returned vector is built with its ownership flag set to true, unlike the model wrappers
    // the factories create.
    utf8str_vector ret = new utf8str_vector(geoengine_corePINVOKE.IGeoStringModel_GetFeatureNames(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The result is a Guid value type, so a missing feature cannot show up as a C# null; the caller
  /// gets whatever Guid native code returns.
  /// </summary>
  public virtual System.Guid GetFeatureGuidOrNullIfNotExists(string name) {
    System.Guid ret = geoengine_corePINVOKE.IGeoStringModel_GetFeatureGuidOrNullIfNotExists(swigCPtr, name);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The name and Guid overloads call separate native entry points; only the name overload checks
  /// for a pending exception.
  /// </summary>
  public virtual bool DoesFeatureExist(string name) {
    bool ret = geoengine_corePINVOKE.IGeoStringModel_DoesFeatureExist__SWIG_0(swigCPtr, name);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool DoesFeatureExist(System.Guid guid) {
    bool ret = geoengine_corePINVOKE.IGeoStringModel_DoesFeatureExist__SWIG_1(swigCPtr, guid);
    return ret;
  }

  /// <summary>
  /// featureGUID is passed by ref, so native code can write a Guid back into the caller's variable;
  /// a null properties argument reaches native code as a zero pointer through getCPtr.
  /// </summary>
  public virtual short sAddFeature(GeoStringFeatureProperties properties, ref System.Guid featureGUID) {
    short ret = geoengine_corePINVOKE.IGeoStringModel_sAddFeature(swigCPtr, GeoStringFeatureProperties.getCPtr(properties), ref featureGUID);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sRemoveFeature(System.Guid featureGUID) {
    short ret = geoengine_corePINVOKE.IGeoStringModel_sRemoveFeature(swigCPtr, featureGUID);
    return ret;
  }

  /// <summary>
  /// Passes the pointer of the caller's properties object, so any change native code makes to it
  /// shows through that same wrapper; the return value is only the status.
  /// </summary>
  public virtual short sGetFeatureProperties(System.Guid featureGUID, GeoStringFeatureProperties properties) {
    short ret = geoengine_corePINVOKE.IGeoStringModel_sGetFeatureProperties(swigCPtr, featureGUID, GeoStringFeatureProperties.getCPtr(properties));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sUpdateFeatureProperties(System.Guid featureGUID, GeoStringFeatureProperties properties) {
    short ret = geoengine_corePINVOKE.IGeoStringModel_sUpdateFeatureProperties(swigCPtr, featureGUID, GeoStringFeatureProperties.getCPtr(properties));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool FeatureHasShapes(System.Guid featureGUID) {
    bool ret = geoengine_corePINVOKE.IGeoStringModel_FeatureHasShapes(swigCPtr, featureGUID);
    return ret;
  }

  public virtual bool FeatureHasShapesNotOnASection(System.Guid featureGUID, string otherGeoStringFile) {
    bool ret = geoengine_corePINVOKE.IGeoStringModel_FeatureHasShapesNotOnASection(swigCPtr, featureGUID, otherGeoStringFile);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sImportFeature(string otherGeoStringFile, string otherFeatureName) {
    short ret = geoengine_corePINVOKE.IGeoStringModel_sImportFeature(swigCPtr, otherGeoStringFile, otherFeatureName);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual utf8str_vector GetSectionNames() {
    utf8str_vector ret = new utf8str_vector(geoengine_corePINVOKE.IGeoStringModel_GetSectionNames(swigCPtr), true);
    return ret;
  }

  public virtual bool DoesSectionExist(string name) {
    bool ret = geoengine_corePINVOKE.IGeoStringModel_DoesSectionExist__SWIG_0(swigCPtr, name);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool DoesSectionExist(System.Guid guid) {
    bool ret = geoengine_corePINVOKE.IGeoStringModel_DoesSectionExist__SWIG_1(swigCPtr, guid);
    return ret;
  }

  /// <summary>
  /// Unlike the other two overloads, this one matches on a properties object and can return a
  /// section Guid through the ref argument.
  /// </summary>
  public virtual bool DoesSectionExist(GeoStringSectionProperties properties, ref System.Guid sectionGUID) {
    bool ret = geoengine_corePINVOKE.IGeoStringModel_DoesSectionExist__SWIG_2(swigCPtr, GeoStringSectionProperties.getCPtr(properties), ref sectionGUID);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual System.Guid GetSectionGuidOrNullIfNotExists(string name) {
    System.Guid ret = geoengine_corePINVOKE.IGeoStringModel_GetSectionGuidOrNullIfNotExists(swigCPtr, name);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sAddSection(GeoStringSectionProperties properties, ref System.Guid sectionGUID) {
    short ret = geoengine_corePINVOKE.IGeoStringModel_sAddSection(swigCPtr, GeoStringSectionProperties.getCPtr(properties), ref sectionGUID);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sGetSectionProperties(System.Guid sectionGUID, GeoStringSectionProperties properties) {
    short ret = geoengine_corePINVOKE.IGeoStringModel_sGetSectionProperties(swigCPtr, sectionGUID, GeoStringSectionProperties.getCPtr(properties));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sUpdateSectionProperties(System.Guid sectionGUID, GeoStringSectionProperties properties) {
    short ret = geoengine_corePINVOKE.IGeoStringModel_sUpdateSectionProperties(swigCPtr, sectionGUID, GeoStringSectionProperties.getCPtr(properties));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sRemoveSection(System.Guid sectionGUID) {
    short ret = geoengine_corePINVOKE.IGeoStringModel_sRemoveSection(swigCPtr, sectionGUID);
    return ret;
  }

  /// <summary>
  /// Native code computes the uint count from both Guids; there is no pending-exception check.
  /// </summary>
  public virtual uint GetNumberOfShapesForFeatureAndSection(System.Guid featureGUID, System.Guid sectionGUID) {
    uint ret = geoengine_corePINVOKE.IGeoStringModel_GetNumberOfShapesForFeatureAndSection(swigCPtr, featureGUID, sectionGUID);
    return ret;
  }

  public virtual bool DoesShapeExist(System.Guid guid) {
    bool ret = geoengine_corePINVOKE.IGeoStringModel_DoesShapeExist(swigCPtr, guid);
    return ret;
  }

  /// <summary>
  /// A shape needs both a feature Guid and a section Guid; shapeGUID is filled through ref just as
  /// in sAddFeature and sAddSection.
  /// </summary>
  public virtual short sAddShape(System.Guid featureGUID, System.Guid sectionGUID, GeoStringShape shape, ref System.Guid shapeGUID) {
    short ret = geoengine_corePINVOKE.IGeoStringModel_sAddShape(swigCPtr, featureGUID, sectionGUID, GeoStringShape.getCPtr(shape), ref shapeGUID);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool HasWireframeHistory(System.Guid featureGUID) {
    bool ret = geoengine_corePINVOKE.IGeoStringModel_HasWireframeHistory(swigCPtr, featureGUID);
    return ret;
  }

  /// <summary>
  /// The uint result and an error value come back separately: the error arrives through the ref err
  /// argument, not through the return value.
  /// </summary>
  public virtual uint ulCRC(uint initialValue, ref short err) {
    uint ret = geoengine_corePINVOKE.IGeoStringModel_ulCRC(swigCPtr, initialValue, ref err);
    return ret;
  }

  public virtual bool IsReadOnly() {
    bool ret = geoengine_corePINVOKE.IGeoStringModel_IsReadOnly(swigCPtr);
    return ret;
  }

  public virtual short sSetFileMode(GEOSTRINGMODEL_CREATE_MODE mode) {
    short ret = geoengine_corePINVOKE.IGeoStringModel_sSetFileMode(swigCPtr, (int)mode);
    return ret;
  }

  public virtual short sSave() {
    short ret = geoengine_corePINVOKE.IGeoStringModel_sSave(swigCPtr);
    return ret;
  }

  public virtual short sClose() {
    short ret = geoengine_corePINVOKE.IGeoStringModel_sClose(swigCPtr);
    return ret;
  }

  public virtual short sExport(string pcNewGeoStringFile) {
    short ret = geoengine_corePINVOKE.IGeoStringModel_sExport(swigCPtr, pcNewGeoStringFile);
    return ret;
  }

  /// <summary>
  /// Takes only the model handle, so any working state it acts on lives in the native object; the
  /// density and active methods below name one shape by Guid.
  /// </summary>
  public virtual short sClearWorking() {
    short ret = geoengine_corePINVOKE.IGeoStringModel_sClearWorking(swigCPtr);
    return ret;
  }

  public virtual short sSaveWorking() {
    short ret = geoengine_corePINVOKE.IGeoStringModel_sSaveWorking(swigCPtr);
    return ret;
  }

  public virtual short sIncreaseDensityWorking(System.Guid shapeGUID) {
    short ret = geoengine_corePINVOKE.IGeoStringModel_sIncreaseDensityWorking(swigCPtr, shapeGUID);
    return ret;
  }

  public virtual short sDecreaseDensityWorking(System.Guid shapeGUID) {
    short ret = geoengine_corePINVOKE.IGeoStringModel_sDecreaseDensityWorking(swigCPtr, shapeGUID);
    return ret;
  }

  public virtual short sSetActiveWorking(System.Guid shapeGUID) {
    short ret = geoengine_corePINVOKE.IGeoStringModel_sSetActiveWorking(swigCPtr, shapeGUID);
    return ret;
  }

  /// <summary>
  /// ipIPJ is unwrapped with getCPtr, so null arrives as a zero pointer; sGetIPJ passes the
  /// caller's object pointer in the same way.
  /// </summary>
  public virtual short sSetIPJ(IIPJ ipIPJ) {
    short ret = geoengine_corePINVOKE.IGeoStringModel_sSetIPJ(swigCPtr, IIPJ.getCPtr(ipIPJ));
    return ret;
  }

  public virtual short sGetIPJ(IIPJ ipIPJ) {
    short ret = geoengine_corePINVOKE.IGeoStringModel_sGetIPJ(swigCPtr, IIPJ.getCPtr(ipIPJ));
    return ret;
  }

}

}
