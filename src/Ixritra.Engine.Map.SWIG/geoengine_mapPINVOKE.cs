// P/Invoke class of the native module "geoengine.map.dll", in the form SWIG generates: the entry points its proxies call.
global using GeoEngine.UTF8.Interop;
global using Ixritra.Engine.Core.SWIG;
using System;
using System.Runtime.InteropServices;

namespace Ixritra.Engine.Map.SWIG {

/// <summary>
/// Has no access modifier, so it is internal and visible only to proxies in this assembly. Every
/// entry point uses DllImport defaults: the Winapi calling convention and CharSet.Ansi. Each string
/// parameter is therefore converted to a native ANSI copy for the duration of the call. Most
/// methods take the target object's native pointer as a HandleRef first argument.
/// </summary>
class geoengine_mapPINVOKE {

  /// <summary>
  /// Per-thread channel that carries an exception from the native side back to managed code.
  /// Proxies such as data_feature_vector check Pending after a call and throw what Retrieve
  /// returns. That rethrows the error on the same thread that made the call.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// Gives each thread its own slot, so an exception stored while one thread is inside a native
    /// call is never picked up by another thread.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// Shared by all threads and counts exceptions stored but not yet retrieved anywhere. Pending
    /// tests it first, so when nothing is outstanding the thread-local slot is not read.
    /// </summary>
    private static int numExceptionsPending = 0;

    /// <summary>
    /// True only when some thread has an outstanding exception and it is this thread's slot that
    /// holds one. Example: if thread A stored an exception, the counter is 1. On thread B, Pending
    /// is false because B's slot is null.
    /// </summary>
    public static bool Pending {
      get {
        bool pending = false;
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    /// <summary>
    /// Refuses to overwrite an exception that was stored on this thread but never retrieved.
    /// Instead it throws ApplicationException, whose message includes the earlier exception's text
    /// and whose inner exception is the new one. The slot keeps the earlier exception in that case.
    /// </summary>
    public static void Set(Exception e) {
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      // The counter is shared across threads and ++ is not atomic, so it is updated under a lock
      // on the class's Type object. Retrieve uses the same lock for its decrement.
      lock(typeof(geoengine_mapPINVOKE)) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns null when this thread has nothing pending. Otherwise it empties the slot and
    /// decrements the shared counter, so the next Pending on this thread is false. Callers throw
    /// the result directly, so they must test Pending first: throwing a null reference raises
    /// NullReferenceException.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock(typeof(geoengine_mapPINVOKE)) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }

  /// <summary>
  /// Accessor pairs named _get and _set read or write one member of the native object whose pointer
  /// is in jarg1. Divisions crosses as a 32-bit int.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_EndsOptions_Divisions_get")]
  public static extern int EndsOptions_Divisions_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_EndsOptions_Divisions_set")]
  public static extern void EndsOptions_Divisions_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// A double crosses by value on both the get and the set side, with no conversion.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_EndsOptions_FallOffDistance_get")]
  public static extern double EndsOptions_FallOffDistance_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_EndsOptions_FallOffDistance_set")]
  public static extern void EndsOptions_FallOffDistance_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Mode crosses as a plain int, so any enum mapping is done by the managed caller, not the
  /// marshaller.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_EndsOptions_Mode_get")]
  public static extern int EndsOptions_Mode_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_EndsOptions_Mode_set")]
  public static extern void EndsOptions_Mode_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// System.Guid is a 16-byte blittable struct, passed by value with no conversion.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_ActOnSelectionForWireFraming")]
  public static extern void I3DView_ActOnSelectionForWireFraming(HandleRef jarg1, System.Guid jarg2);

  /// <summary>
  /// Seven doubles passed by value. Their order is the only thing that ties each one to a native
  /// parameter.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_AddReferencePlaneDeviation")]
  public static extern void I3DView_AddReferencePlaneDeviation(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8);

  /// <summary>
  /// A short return is a 16-bit status. bool parameters marshal as 4-byte BOOL by default, where
  /// non-zero means true.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_AddVOXDToView")]
  public static extern short I3DView_AddVOXDToView(HandleRef jarg1, HandleRef jarg2, string jarg3, bool jarg4);

  /// <summary>
  /// Three ANSI strings and a BOOL. The native side sees each string only as a temporary copy that
  /// is valid for this call.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_AddVoxelToView")]
  public static extern short I3DView_AddVoxelToView(HandleRef jarg1, string jarg2, string jarg3, string jarg4, bool jarg5);

  /// <summary>
  /// Mixes an int between the string parameters. The argument order must match the native signature
  /// exactly, since DllImport checks neither types nor count.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_AddVoxelToViewWithDefaultTransform")]
  public static extern short I3DView_AddVoxelToViewWithDefaultTransform(HandleRef jarg1, string jarg2, string jarg3, int jarg4, string jarg5, bool jarg6);

  /// <summary>
  /// A bool return is read as a 4-byte BOOL, so the native function must return an int-sized value
  /// where non-zero means true.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_AreEditInterpretationsDirty")]
  public static extern bool I3DView_AreEditInterpretationsDirty(HandleRef jarg1);

  /// <summary>
  /// A void method with only the object handle: the call has no result, and failures can only
  /// surface through the pending-exception channel or native state.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_ClearDefiningPlanePointsOnReferencePlane")]
  public static extern void I3DView_ClearDefiningPlanePointsOnReferencePlane(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_ClearReferencePlaneDeviations")]
  public static extern void I3DView_ClearReferencePlaneDeviations(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_ClearSelectedPointsOnReferencePlane")]
  public static extern void I3DView_ClearSelectedPointsOnReferencePlane(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_ColourTool")]
  public static extern void I3DView_ColourTool(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_DiscardChangesForEditInterpretations")]
  public static extern void I3DView_DiscardChangesForEditInterpretations(HandleRef jarg1);

  /// <summary>
  /// HandleRef keeps the managed wrapper alive until this call returns, so the object cannot be
  /// finalised and deleted while the call is still running.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_Disconnect")]
  public static extern void I3DView_Disconnect(HandleRef jarg1);

  /// <summary>
  /// The bool argument crosses as a 4-byte BOOL, 1 or 0.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_EnableVoxelSlicer")]
  public static extern void I3DView_EnableVoxelSlicer(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Returns an int, unlike the short returned by most status-style calls in this class.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_ExportTo3DV")]
  public static extern int I3DView_ExportTo3DV(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Returns a double by value. The units of the returned angle are fixed by the native side.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetAngleBetweenReferencePlaneAndXYPlane")]
  public static extern double I3DView_GetAngleBetweenReferencePlaneAndXYPlane(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetAngleBetweenReferencePlaneAndXZPlane")]
  public static extern double I3DView_GetAngleBetweenReferencePlaneAndXZPlane(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetAngleBetweenReferencePlaneAndYZPlane")]
  public static extern double I3DView_GetAngleBetweenReferencePlaneAndYZPlane(HandleRef jarg1);

  /// <summary>
  /// Returns a raw native pointer. The signature carries no ownership, so whoever wraps it must
  /// decide whether to free it. data_feature_vector makes the same choice for the pointers it
  /// receives.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetAxisSettings")]
  public static extern IntPtr I3DView_GetAxisSettings(HandleRef jarg1);

  /// <summary>
  /// For a string return, the marshaller copies the native text into a managed string and then
  /// frees the native buffer with CoTaskMemFree. The native side must therefore allocate that
  /// buffer with CoTaskMemAlloc.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetCurrentWireFramingFeature")]
  public static extern string I3DView_GetCurrentWireFramingFeature(HandleRef jarg1);

  /// <summary>
  /// Each ref double passes the address of a managed double, which the native side fills in. C#
  /// requires the variables to be definitely assigned before the call, even though only the
  /// returned values matter.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetDHCollarPointOnReferencePlane")]
  public static extern void I3DView_GetDHCollarPointOnReferencePlane(HandleRef jarg1, ref double jarg2, ref double jarg3, ref double jarg4);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetDHTargetPointOnReferencePlane")]
  public static extern void I3DView_GetDHTargetPointOnReferencePlane(HandleRef jarg1, ref double jarg2, ref double jarg3, ref double jarg4);

  /// <summary>
  /// Two ints go in along with the handle, and the result comes back as an unwrapped pointer.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetEditInterpretationAt")]
  public static extern IntPtr I3DView_GetEditInterpretationAt(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// The string is passed as a temporary ANSI copy, and the result comes back as an unwrapped
  /// native pointer.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetGroupColourTransform")]
  public static extern IntPtr I3DView_GetGroupColourTransform(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetMVIEW3D")]
  public static extern IntPtr I3DView_GetMVIEW3D(HandleRef jarg1);

  /// <summary>
  /// Six output doubles filled in one call, so all six values come from the same native state at
  /// the same moment.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetRealVolume")]
  public static extern void I3DView_GetRealVolume(HandleRef jarg1, ref double jarg2, ref double jarg3, ref double jarg4, ref double jarg5, ref double jarg6, ref double jarg7);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetReferencePlaneAnchor")]
  public static extern void I3DView_GetReferencePlaneAnchor(HandleRef jarg1, ref double jarg2, ref double jarg3, ref double jarg4);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetReferencePlaneAngleIncrement")]
  public static extern void I3DView_GetReferencePlaneAngleIncrement(HandleRef jarg1, ref double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetReferencePlaneAngles")]
  public static extern void I3DView_GetReferencePlaneAngles(HandleRef jarg1, ref double jarg2, ref double jarg3, ref double jarg4);

  /// <summary>
  /// Nine output doubles. The caller must map positions to values exactly as the native signature
  /// orders them.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetReferencePlaneAzimuth")]
  public static extern void I3DView_GetReferencePlaneAzimuth(HandleRef jarg1, ref double jarg2, ref double jarg3, ref double jarg4, ref double jarg5, ref double jarg6, ref double jarg7, ref double jarg8, ref double jarg9, ref double jarg10);

  /// <summary>
  /// The bool return is read as a 4-byte BOOL, as in the other BOOL-returning accessors here.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetReferencePlaneClipFlag")]
  public static extern bool I3DView_GetReferencePlaneClipFlag(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetReferencePlaneClipSectionThickness")]
  public static extern double I3DView_GetReferencePlaneClipSectionThickness(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetReferencePlaneClipType")]
  public static extern int I3DView_GetReferencePlaneClipType(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetReferencePlaneFillVisibility")]
  public static extern bool I3DView_GetReferencePlaneFillVisibility(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetReferencePlaneMode")]
  public static extern int I3DView_GetReferencePlaneMode(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetReferencePlaneMoveIncrement")]
  public static extern void I3DView_GetReferencePlaneMoveIncrement(HandleRef jarg1, ref double jarg2, ref double jarg3, ref double jarg4);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetReferencePlaneSquareSize")]
  public static extern void I3DView_GetReferencePlaneSquareSize(HandleRef jarg1, ref double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetReferencePlaneSquaresVisibility")]
  public static extern bool I3DView_GetReferencePlaneSquaresVisibility(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetReferencePlaneTargetExtension")]
  public static extern double I3DView_GetReferencePlaneTargetExtension(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetReferencePlaneTargetExtensionFlag")]
  public static extern bool I3DView_GetReferencePlaneTargetExtensionFlag(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetRenderSettings")]
  public static extern IntPtr I3DView_GetRenderSettings(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetShadow")]
  public static extern void I3DView_GetShadow(HandleRef jarg1, ref double jarg2, ref double jarg3, ref double jarg4);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetShowShadow")]
  public static extern bool I3DView_GetShowShadow(HandleRef jarg1);

  /// <summary>
  /// Nine ref doubles, the same shape as GetReferencePlaneAzimuth. The two can only be told apart
  /// by entry point name.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetThreePointsOnReferencePlane")]
  public static extern void I3DView_GetThreePointsOnReferencePlane(HandleRef jarg1, ref double jarg2, ref double jarg3, ref double jarg4, ref double jarg5, ref double jarg6, ref double jarg7, ref double jarg8, ref double jarg9, ref double jarg10);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetViewContents")]
  public static extern IntPtr I3DView_GetViewContents(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetViewDistance")]
  public static extern double I3DView_GetViewDistance(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetViewMode")]
  public static extern int I3DView_GetViewMode(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetViewOffset")]
  public static extern void I3DView_GetViewOffset(HandleRef jarg1, ref double jarg2, ref double jarg3, ref double jarg4, ref double jarg5, ref double jarg6, ref double jarg7);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetViewRotation")]
  public static extern void I3DView_GetViewRotation(HandleRef jarg1, ref double jarg2, ref double jarg3, ref double jarg4);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetViewScale")]
  public static extern void I3DView_GetViewScale(HandleRef jarg1, ref double jarg2, ref double jarg3, ref double jarg4);

  /// <summary>
  /// Each ref string is copied to native memory before the call, and afterwards a new managed
  /// string is built from whatever pointer the native side leaves there. A null input passes a null
  /// pointer.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetVoxStats")]
  public static extern IntPtr I3DView_GetVoxStats(HandleRef jarg1, string jarg2, ref string jarg3, ref string jarg4, ref string jarg5, ref string jarg6, ref string jarg7, ref string jarg8, ref string jarg9);

  /// <summary>
  /// The input string is read-only, and the single ref string carries a value back to the caller.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetVoxUnits")]
  public static extern void I3DView_GetVoxUnits(HandleRef jarg1, string jarg2, ref string jarg3);

  /// <summary>
  /// ref int passes the address of a managed int, which the native side writes.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetVoxelCurrent3DTileForRenderingFullResolutionSlice")]
  public static extern void I3DView_GetVoxelCurrent3DTileForRenderingFullResolutionSlice(HandleRef jarg1, string jarg2, ref int jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetVoxelFullResolutionCellSizes")]
  public static extern void I3DView_GetVoxelFullResolutionCellSizes(HandleRef jarg1, string jarg2, ref double jarg3, ref double jarg4, ref double jarg5);

  /// <summary>
  /// Mixed ref int and ref double outputs. Their order must match the native parameter list, since
  /// nothing checks types.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetVoxelRenderingInfo")]
  public static extern void I3DView_GetVoxelRenderingInfo(HandleRef jarg1, ref int jarg2, ref double jarg3, ref int jarg4);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetVoxelTotal3DTilesForRenderingFullResolutionSlice")]
  public static extern void I3DView_GetVoxelTotal3DTilesForRenderingFullResolutionSlice(HandleRef jarg1, string jarg2, ref int jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetWireFrameCommandCapabilities")]
  public static extern IntPtr I3DView_GetWireFrameCommandCapabilities(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetWireFrameSettings")]
  public static extern IntPtr I3DView_GetWireFrameSettings(HandleRef jarg1);

  /// <summary>
  /// Returns a Guid by value, so the 16-byte result is copied straight into the managed struct.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_GetWireFramingSelectionAt")]
  public static extern System.Guid I3DView_GetWireFramingSelectionAt(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_HasEndsThatNeedHumanDecisionToCloseWireFraming")]
  public static extern bool I3DView_HasEndsThatNeedHumanDecisionToCloseWireFraming(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_InPackedMap")]
  public static extern bool I3DView_InPackedMap(HandleRef jarg1);

  /// <summary>
  /// Takes a BOOL and returns a BOOL, both read as 4-byte values.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_IncrementReferencePlane")]
  public static extern bool I3DView_IncrementReferencePlane(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_IsInterpretationEditing")]
  public static extern bool I3DView_IsInterpretationEditing(HandleRef jarg1, System.Guid jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_IsLicensedFor3DDrillholePlanning")]
  public static extern bool I3DView_IsLicensedFor3DDrillholePlanning(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_IsReferencePlaneOn")]
  public static extern bool I3DView_IsReferencePlaneOn(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_IsVoxelSlicerEnabled")]
  public static extern bool I3DView_IsVoxelSlicerEnabled(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_IsWireFramePolygon")]
  public static extern bool I3DView_IsWireFramePolygon(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_IsWireFramingEnabled")]
  public static extern bool I3DView_IsWireFramingEnabled(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_PlotVoxelColourBar")]
  public static extern void I3DView_PlotVoxelColourBar(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_QueryShadowLocation")]
  public static extern void I3DView_QueryShadowLocation(HandleRef jarg1);

  /// <summary>
  /// The two bool flags cross as separate 4-byte BOOL values, in this order.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_Redraw")]
  public static extern void I3DView_Redraw(HandleRef jarg1, bool jarg2, bool jarg3);

  /// <summary>
  /// Each delegate is turned into a native function pointer. The marshaller keeps a delegate alive
  /// only until this call returns, so the caller must keep its own references for as long as native
  /// code may call them. Otherwise a collected delegate leaves a dangling pointer.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_RegisterCallbacks")]
  public static extern void I3DView_RegisterCallbacks(HandleRef jarg1, Ixritra.Engine.Map.SWIG.I3DView.ConnectCallback jarg2, Ixritra.Engine.Map.SWIG.I3DView.DisconnectCallback jarg3, Ixritra.Engine.Map.SWIG.I3DView.ShadowCallback jarg4);

  /// <summary>
  /// The list argument is a HandleRef, so the native side receives another proxy's native pointer,
  /// not a managed object.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_ReorderGroups")]
  public static extern void I3DView_ReorderGroups(HandleRef jarg1, string jarg2, HandleRef jarg3);

  /// <summary>
  /// Takes a plain IntPtr, not a HandleRef, so nothing keeps a managed wrapper alive during the
  /// call. It is meant for raw pointers the caller already holds, and the result is another raw
  /// pointer.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SWIGUpcast")]
  public static extern IntPtr I3DView_SWIGUpcast(IntPtr jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SaveChangesForEditInterpretations")]
  public static extern void I3DView_SaveChangesForEditInterpretations(HandleRef jarg1);

  /// <summary>
  /// Two int inputs, then six ref double outputs that the native side fills.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SelectReferencePlaneDigitizedLineSegmentAt")]
  public static extern void I3DView_SelectReferencePlaneDigitizedLineSegmentAt(HandleRef jarg1, int jarg2, int jarg3, ref double jarg4, ref double jarg5, ref double jarg6, ref double jarg7, ref double jarg8, ref double jarg9);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SelectReferencePlanePointAt")]
  public static extern void I3DView_SelectReferencePlanePointAt(HandleRef jarg1, int jarg2, int jarg3, ref double jarg4, ref double jarg5, ref double jarg6);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SelectWireframePieceAt")]
  public static extern void I3DView_SelectWireframePieceAt(HandleRef jarg1, int jarg2, int jarg3, bool jarg4);

  /// <summary>
  /// The Guid is copied by value into the native call.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetActiveEditInterpretation")]
  public static extern void I3DView_SetActiveEditInterpretation(HandleRef jarg1, System.Guid jarg2);

  /// <summary>
  /// The settings object crosses as a HandleRef. Its wrapper stays alive only for the duration of
  /// this call.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetAxisSettings")]
  public static extern void I3DView_SetAxisSettings(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetCancelInProgressVoxelRenderingOfFullResolutionSlice")]
  public static extern void I3DView_SetCancelInProgressVoxelRenderingOfFullResolutionSlice(HandleRef jarg1, string jarg2, bool jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetClipRange")]
  public static extern void I3DView_SetClipRange(HandleRef jarg1, string jarg2, double jarg3, double jarg4);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetColour")]
  public static extern void I3DView_SetColour(HandleRef jarg1, string jarg2, int jarg3);

  /// <summary>
  /// The raw IntPtr is passed through untouched, so the caller alone is responsible for its
  /// validity.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetControl")]
  public static extern void I3DView_SetControl(HandleRef jarg1, IntPtr jarg2, int jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetCurrentWireFramingFeature")]
  public static extern void I3DView_SetCurrentWireFramingFeature(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetDHCollarPointOnReferencePlane")]
  public static extern void I3DView_SetDHCollarPointOnReferencePlane(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetDHTargetPointOnReferencePlane")]
  public static extern void I3DView_SetDHTargetPointOnReferencePlane(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetDefaultPlane")]
  public static extern void I3DView_SetDefaultPlane(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetDisplayBox")]
  public static extern void I3DView_SetDisplayBox(HandleRef jarg1, string jarg2, bool jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetForceRefreshVoxelRenderingOfFullResolutionSlice")]
  public static extern void I3DView_SetForceRefreshVoxelRenderingOfFullResolutionSlice(HandleRef jarg1, string jarg2, bool jarg3);

  /// <summary>
  /// Passes a raw IntPtr with no wrapper kept alive, unlike the HandleRef parameters elsewhere.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetGP")]
  public static extern void I3DView_SetGP(HandleRef jarg1, IntPtr jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetGroupColourTransform")]
  public static extern void I3DView_SetGroupColourTransform(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetPlaneOffset")]
  public static extern void I3DView_SetPlaneOffset(HandleRef jarg1, string jarg2, double jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetPlaneReliefBase")]
  public static extern void I3DView_SetPlaneReliefBase(HandleRef jarg1, string jarg2, double jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetPlaneReliefClip")]
  public static extern void I3DView_SetPlaneReliefClip(HandleRef jarg1, string jarg2, double jarg3, double jarg4);

  /// <summary>
  /// Returns a raw native pointer even though the name is a setter. The caller decides what to do
  /// with it.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetPlaneReliefGrid")]
  public static extern IntPtr I3DView_SetPlaneReliefGrid(HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetPlaneReliefSample")]
  public static extern void I3DView_SetPlaneReliefSample(HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetPlaneReliefScale")]
  public static extern void I3DView_SetPlaneReliefScale(HandleRef jarg1, string jarg2, double jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetPlaneTransparency")]
  public static extern void I3DView_SetPlaneTransparency(HandleRef jarg1, string jarg2, double jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetPlaneVisible")]
  public static extern void I3DView_SetPlaneVisible(HandleRef jarg1, string jarg2, bool jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetReferencePlaneAnchor")]
  public static extern void I3DView_SetReferencePlaneAnchor(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetReferencePlaneAngleIncrement")]
  public static extern void I3DView_SetReferencePlaneAngleIncrement(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetReferencePlaneAngles")]
  public static extern void I3DView_SetReferencePlaneAngles(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetReferencePlaneAnglesWithoutRotatingPlane")]
  public static extern void I3DView_SetReferencePlaneAnglesWithoutRotatingPlane(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  /// <summary>
  /// Nine doubles by value, mirroring the nine ref doubles of GetReferencePlaneAzimuth.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetReferencePlaneAzimuth")]
  public static extern void I3DView_SetReferencePlaneAzimuth(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetReferencePlaneClipFlag")]
  public static extern void I3DView_SetReferencePlaneClipFlag(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetReferencePlaneClipSectionThickness")]
  public static extern void I3DView_SetReferencePlaneClipSectionThickness(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetReferencePlaneClipType")]
  public static extern void I3DView_SetReferencePlaneClipType(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetReferencePlaneDeviationsFlag")]
  public static extern void I3DView_SetReferencePlaneDeviationsFlag(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetReferencePlaneFillVisibility")]
  public static extern void I3DView_SetReferencePlaneFillVisibility(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetReferencePlaneMode")]
  public static extern void I3DView_SetReferencePlaneMode(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetReferencePlaneMoveIncrement")]
  public static extern void I3DView_SetReferencePlaneMoveIncrement(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetReferencePlaneSelectionLevel")]
  public static extern void I3DView_SetReferencePlaneSelectionLevel(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetReferencePlaneSquareSize")]
  public static extern void I3DView_SetReferencePlaneSquareSize(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetReferencePlaneSquaresVisibility")]
  public static extern void I3DView_SetReferencePlaneSquaresVisibility(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetReferencePlaneTargetExtension")]
  public static extern void I3DView_SetReferencePlaneTargetExtension(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetReferencePlaneTargetExtensionFlag")]
  public static extern void I3DView_SetReferencePlaneTargetExtensionFlag(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetRenderRastersFirst")]
  public static extern void I3DView_SetRenderRastersFirst(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetRenderSettings")]
  public static extern void I3DView_SetRenderSettings(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetShadow")]
  public static extern void I3DView_SetShadow(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetShowShadow")]
  public static extern void I3DView_SetShowShadow(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetSize")]
  public static extern bool I3DView_SetSize(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetTransparency")]
  public static extern void I3DView_SetTransparency(HandleRef jarg1, string jarg2, double jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetViewDistance")]
  public static extern void I3DView_SetViewDistance(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetViewMode")]
  public static extern void I3DView_SetViewMode(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Three doubles go in by value, three come back through ref doubles, and a final BOOL follows
  /// them.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetViewOffset")]
  public static extern void I3DView_SetViewOffset(HandleRef jarg1, double jarg2, double jarg3, double jarg4, ref double jarg5, ref double jarg6, ref double jarg7, bool jarg8);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetViewRotation")]
  public static extern void I3DView_SetViewRotation(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetViewScale")]
  public static extern void I3DView_SetViewScale(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetVisible")]
  public static extern void I3DView_SetVisible(HandleRef jarg1, string jarg2, bool jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetVoxelOnTheFlyResolutionLowering")]
  public static extern void I3DView_SetVoxelOnTheFlyResolutionLowering(HandleRef jarg1, string jarg2, bool jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetVoxelRenderSlice")]
  public static extern void I3DView_SetVoxelRenderSlice(HandleRef jarg1, string jarg2, bool jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetVoxelShowEmptySlice")]
  public static extern void I3DView_SetVoxelShowEmptySlice(HandleRef jarg1, string jarg2, bool jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetWireFrameSettings")]
  public static extern void I3DView_SetWireFrameSettings(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetWireframe")]
  public static extern void I3DView_SetWireframe(HandleRef jarg1, string jarg2, bool jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetXClipRange")]
  public static extern void I3DView_SetXClipRange(HandleRef jarg1, string jarg2, string jarg3, double jarg4, double jarg5);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetXClipRangeMulti")]
  public static extern void I3DView_SetXClipRangeMulti(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// C exports cannot be overloaded, so a second native overload of SetXClipRange gets the __SWIG_1
  /// suffix. This one takes a HandleRef instead of names and bounds.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetXClipRange__SWIG_1")]
  public static extern void I3DView_SetXClipRange__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Two strings, a BOOL and two doubles go in, and four ref doubles come back filled by the native
  /// side.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetXRotatedClipping")]
  public static extern void I3DView_SetXRotatedClipping(HandleRef jarg1, string jarg2, string jarg3, bool jarg4, double jarg5, double jarg6, ref double jarg7, ref double jarg8, ref double jarg9, ref double jarg10);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetXRotatedClippingMulti")]
  public static extern void I3DView_SetXRotatedClippingMulti(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetYClipRange")]
  public static extern void I3DView_SetYClipRange(HandleRef jarg1, string jarg2, string jarg3, double jarg4, double jarg5);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetYClipRangeMulti")]
  public static extern void I3DView_SetYClipRangeMulti(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Overload counterpart of SetYClipRange, told apart from it only by the __SWIG_1 suffix and its
  /// HandleRef argument.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetYClipRange__SWIG_1")]
  public static extern void I3DView_SetYClipRange__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetYRotatedClipping")]
  public static extern void I3DView_SetYRotatedClipping(HandleRef jarg1, string jarg2, string jarg3, bool jarg4, double jarg5, double jarg6, ref double jarg7, ref double jarg8, ref double jarg9, ref double jarg10);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetYRotatedClippingMulti")]
  public static extern void I3DView_SetYRotatedClippingMulti(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetZClipRange")]
  public static extern void I3DView_SetZClipRange(HandleRef jarg1, string jarg2, string jarg3, double jarg4, double jarg5);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetZClipRangeMulti")]
  public static extern void I3DView_SetZClipRangeMulti(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Overload counterpart of SetZClipRange that takes a single HandleRef argument.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetZClipRange__SWIG_1")]
  public static extern void I3DView_SetZClipRange__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetZRotatedClipping")]
  public static extern void I3DView_SetZRotatedClipping(HandleRef jarg1, string jarg2, string jarg3, bool jarg4, double jarg5, double jarg6, ref double jarg7, ref double jarg8, ref double jarg9, ref double jarg10);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_SetZRotatedClippingMulti")]
  public static extern void I3DView_SetZRotatedClippingMulti(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_TurnOffReferencePlane")]
  public static extern void I3DView_TurnOffReferencePlane(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_TurnOnReferencePlane")]
  public static extern void I3DView_TurnOnReferencePlane(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_VoxelMetadata")]
  public static extern void I3DView_VoxelMetadata(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_VoxelProperties")]
  public static extern void I3DView_VoxelProperties(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The name prefixes b, s, l, d and ip line up with bool, short, int, double and IntPtr return
  /// types throughout this class.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_bDelete")]
  public static extern bool I3DView_bDelete(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_bDeletePlane")]
  public static extern bool I3DView_bDeletePlane(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_bDoesReferencePlaneIntersectView")]
  public static extern bool I3DView_bDoesReferencePlaneIntersectView(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_bIsPointOnReferencePlane")]
  public static extern bool I3DView_bIsPointOnReferencePlane(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_bIsReferencePlaneMoveableInX")]
  public static extern bool I3DView_bIsReferencePlaneMoveableInX(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_bIsReferencePlaneMoveableInY")]
  public static extern bool I3DView_bIsReferencePlaneMoveableInY(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_bIsReferencePlaneMoveableInZ")]
  public static extern bool I3DView_bIsReferencePlaneMoveableInZ(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_bOutOfMemoryForSliceGeneration")]
  public static extern bool I3DView_bOutOfMemoryForSliceGeneration(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_bPositionReferencePlaneOnPoints")]
  public static extern bool I3DView_bPositionReferencePlaneOnPoints(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10);

  /// <summary>
  /// The second name goes in and can come back changed through ref string, while the bool return
  /// reports the outcome.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_bRename")]
  public static extern bool I3DView_bRename(HandleRef jarg1, string jarg2, ref string jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_bRenamePlane")]
  public static extern bool I3DView_bRenamePlane(HandleRef jarg1, string jarg2, string jarg3);

  /// <summary>
  /// A short return plus a ref bool output, so one call yields both a status and a flag.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_sCheckIfWireFrameAlreadyPresentInSurfaceFile")]
  public static extern short I3DView_sCheckIfWireFrameAlreadyPresentInSurfaceFile(HandleRef jarg1, string jarg2, ref bool jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_sCheckIfWireFrameAssociatedWithSurfaceFile")]
  public static extern short I3DView_sCheckIfWireFrameAssociatedWithSurfaceFile(HandleRef jarg1, string jarg2, ref bool jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_sClearWireframeHistoryForCurrentWireframingFeature")]
  public static extern short I3DView_sClearWireframeHistoryForCurrentWireframingFeature(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_sDecreaseDensityOnActiveEditInterpretation")]
  public static extern short I3DView_sDecreaseDensityOnActiveEditInterpretation(HandleRef jarg1, System.Guid jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_sExecuteWireFrameCommand")]
  public static extern short I3DView_sExecuteWireFrameCommand(HandleRef jarg1, int jarg2);

  /// <summary>
  /// A Guid by value in, with ref int and ref bool outputs alongside the short return.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_sGetEditInterpretationDensityInfo")]
  public static extern short I3DView_sGetEditInterpretationDensityInfo(HandleRef jarg1, System.Guid jarg2, ref int jarg3, ref bool jarg4);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_sGetInterpretationDensityInfo")]
  public static extern short I3DView_sGetInterpretationDensityInfo(HandleRef jarg1, System.Guid jarg2, ref int jarg3, ref bool jarg4);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_sIncreaseDensityOnActiveEditInterpretation")]
  public static extern short I3DView_sIncreaseDensityOnActiveEditInterpretation(HandleRef jarg1, System.Guid jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_sMergeAndSaveWireFrame")]
  public static extern short I3DView_sMergeAndSaveWireFrame(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_sMergeAndSaveWireFrameToStringFGDB")]
  public static extern short I3DView_sMergeAndSaveWireFrameToStringFGDB(HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_sPlayWireframeHistory")]
  public static extern short I3DView_sPlayWireframeHistory(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_sReloadGeostringIn2D")]
  public static extern short I3DView_sReloadGeostringIn2D(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_I3DView_sStartWireFraming")]
  public static extern short I3DView_sStartWireFraming(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Takes no object handle, so it acts on native state not tied to any wrapper instance.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IArcCore_EnableDisable")]
  public static extern void IArcCore_EnableDisable(bool jarg1);

  /// <summary>
  /// Takes no arguments and returns nothing.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IArcCore_Release")]
  public static extern void IArcCore_Release();

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IArcCore_eLicType")]
  public static extern int IArcCore_eLicType(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IArcCore_hGethAP")]
  public static extern IntPtr IArcCore_hGethAP(HandleRef jarg1);

  /// <summary>
  /// ref int is both passed in and written back, alongside a BOOL, and the result is a raw pointer.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IArcCore_ipGlobal")]
  public static extern IntPtr IArcCore_ipGlobal(ref int jarg1, bool jarg2);

  /// <summary>
  /// String return: the marshaller frees the native buffer with CoTaskMemFree after copying it.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IArcCore_strCurrentVersion")]
  public static extern string IArcCore_strCurrentVersion(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IArcDatumTransform_bIsLDTKnown")]
  public static extern bool IArcDatumTransform_bIsLDTKnown(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The final HandleRef names a native object that the call can fill in. The short return is the
  /// status.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IArcDatumTransform_sGetLDTIdsFromGCSIdPair")]
  public static extern short IArcDatumTransform_sGetLDTIdsFromGCSIdPair(HandleRef jarg1, string jarg2, string jarg3, HandleRef jarg4);

  /// <summary>
  /// Seven ref doubles come back along with the short status.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IArcDatumTransform_sGetLDTParameters")]
  public static extern short IArcDatumTransform_sGetLDTParameters(HandleRef jarg1, string jarg2, ref double jarg3, ref double jarg4, ref double jarg5, ref double jarg6, ref double jarg7, ref double jarg8, ref double jarg9);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IGIS_Destroy")]
  public static extern void IGIS_Destroy(HandleRef jarg1);

  /// <summary>
  /// System.String is the same type as string, so it marshals as an ANSI copy here too.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IGIS_bIsMIRaster")]
  public static extern bool IGIS_bIsMIRaster(String jarg1);

  /// <summary>
  /// Creates from two strings and an int and returns an unwrapped pointer. Ownership is up to the
  /// caller.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IGIS_ipCreate")]
  public static extern IntPtr IGIS_ipCreate(String jarg1, String jarg2, int jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IGIS_pGetInternal")]
  public static extern IntPtr IGIS_pGetInternal(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IGIS_sGetExtents")]
  public static extern short IGIS_sGetExtents(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IGIS_sGetIPJ")]
  public static extern short IGIS_sGetIPJ(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IGIS_sGetMETA")]
  public static extern short IGIS_sGetMETA(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IGIS_sLoadASCII")]
  public static extern short IGIS_sLoadASCII(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IGIS_sLoadMAP")]
  public static extern short IGIS_sLoadMAP(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// UTF8RefString comes from the global using of GeoEngine.UTF8.Interop and is passed by
  /// reference. Its layout decides what crosses to native code.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IGIS_sScanMIRasterTabFile")]
  public static extern short IGIS_sScanMIRasterTabFile(String jarg1, ref UTF8RefString jarg2, int jarg3, HandleRef jarg4);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IGIS_sSetMETA")]
  public static extern short IGIS_sSetMETA(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IGeoStringModelUtilities_Destroy")]
  public static extern void IGeoStringModelUtilities_Destroy(HandleRef jarg1);

  /// <summary>
  /// ref Guid passes the address of the managed Guid, so the native side can both read it and
  /// overwrite it.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IGeoStringModelUtilities_DoesMVIEWMatchExistingSection__SWIG_0")]
  public static extern bool IGeoStringModelUtilities_DoesMVIEWMatchExistingSection__SWIG_0(HandleRef jarg1, HandleRef jarg2, ref Guid jarg3, bool jarg4);

  /// <summary>
  /// The same entry point family without the trailing bool, separated from __SWIG_0 by its suffix.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IGeoStringModelUtilities_DoesMVIEWMatchExistingSection__SWIG_1")]
  public static extern bool IGeoStringModelUtilities_DoesMVIEWMatchExistingSection__SWIG_1(HandleRef jarg1, HandleRef jarg2, ref Guid jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IGeoStringModelUtilities_IsStringFileAlreadyLoaded")]
  public static extern bool IGeoStringModelUtilities_IsStringFileAlreadyLoaded(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IGeoStringModelUtilities_ipCreate")]
  public static extern IntPtr IGeoStringModelUtilities_ipCreate(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IGeoStringModelUtilities_sDisplayIn3D")]
  public static extern short IGeoStringModelUtilities_sDisplayIn3D(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IGeoStringModelUtilities_sGetSectionPropertiesForMVIEW")]
  public static extern short IGeoStringModelUtilities_sGetSectionPropertiesForMVIEW(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// Static: maps an int to a native pointer without any object handle.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_ColorDescr")]
  public static extern IntPtr IMView_ColorDescr(int jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_Destroy")]
  public static extern void IMView_Destroy(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_DrawSurface3D")]
  public static extern short IMView_DrawSurface3D(HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_EndRender3D")]
  public static extern void IMView_EndRender3D(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_Lock3D")]
  public static extern void IMView_Lock3D(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_SetThinRes")]
  public static extern void IMView_SetThinRes(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_Unlock3D")]
  public static extern void IMView_Unlock3D(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_UsePJ")]
  public static extern void IMView_UsePJ(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_ViewToPlot")]
  public static extern void IMView_ViewToPlot(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_bHasMeta")]
  public static extern bool IMView_bHasMeta(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_bIsGroup3DObject")]
  public static extern bool IMView_bIsGroup3DObject(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_bIsGroup3DVector")]
  public static extern bool IMView_bIsGroup3DVector(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_bIsGroupCSymb")]
  public static extern bool IMView_bIsGroupCSymb(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_bIsGroupGENSURF")]
  public static extern bool IMView_bIsGroupGENSURF(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_bIsGroupGrid")]
  public static extern bool IMView_bIsGroupGrid(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_bIsGroupHidden")]
  public static extern bool IMView_bIsGroupHidden(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_bIsGroupSPF")]
  public static extern bool IMView_bIsGroupSPF(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_bIsGroupStandard")]
  public static extern bool IMView_bIsGroupStandard(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_bIsGroupVECTOR3D")]
  public static extern bool IMView_bIsGroupVECTOR3D(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_bIsGroupVOXD")]
  public static extern bool IMView_bIsGroupVOXD(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_bIsGroupVOXSURF")]
  public static extern bool IMView_bIsGroupVOXSURF(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_bIsPlaneHidden")]
  public static extern bool IMView_bIsPlaneHidden(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_dGetMapScale")]
  public static extern double IMView_dGetMapScale(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_dScaleMM")]
  public static extern double IMView_dScaleMM(HandleRef jarg1);

  /// <summary>
  /// Returns a short even though the name reads as a yes/no test.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_fIsView3D")]
  public static extern short IMView_fIsView3D(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_hGetPPLY")]
  public static extern IntPtr IMView_hGetPPLY(HandleRef jarg1);

  /// <summary>
  /// Static: an ANSI string goes in and an int comes back.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_iColor")]
  public static extern int IMView_iColor(string jarg1);

  /// <summary>
  /// Three bytes by value, each crossing as an 8-bit unsigned value.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_iColorRGB")]
  public static extern int IMView_iColorRGB(byte jarg1, byte jarg2, byte jarg3);

  /// <summary>
  /// Takes a raw pointer and a BOOL, with no wrapper kept alive during the call.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_ipCreate__SWIG_0")]
  public static extern IntPtr IMView_ipCreate__SWIG_0(IntPtr jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_ipCreate__SWIG_1")]
  public static extern IntPtr IMView_ipCreate__SWIG_1(HandleRef jarg1, string jarg2, int jarg3);

  /// <summary>
  /// An int, a ref UTF8RefString and another int follow the handle. The result is an unwrapped
  /// pointer.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_ipGetMeta")]
  public static extern IntPtr IMView_ipGetMeta(HandleRef jarg1, int jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_ipGetREG")]
  public static extern IntPtr IMView_ipGetREG(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_ipGetVECTOR3D")]
  public static extern IntPtr IMView_ipGetVECTOR3D(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_ipGetVOXD")]
  public static extern IntPtr IMView_ipGetVOXD(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_ipMakeAGG")]
  public static extern IntPtr IMView_ipMakeAGG(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_lCountMarkedGroups")]
  public static extern int IMView_lCountMarkedGroups(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_lFindGroup")]
  public static extern int IMView_lFindGroup(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_lFindPlane")]
  public static extern int IMView_lFindPlane(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_lNumGroups")]
  public static extern int IMView_lNumGroups(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_lPlanes")]
  public static extern int IMView_lPlanes(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_pGetInternal")]
  public static extern IntPtr IMView_pGetInternal(HandleRef jarg1);

  /// <summary>
  /// Returns int rather than short, while also writing through a ref int.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sAddPlane")]
  public static extern int IMView_sAddPlane(HandleRef jarg1, string jarg2, ref int jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sAggregation")]
  public static extern short IMView_sAggregation(HandleRef jarg1, HandleRef jarg2, string jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sCylinder3D")]
  public static extern short IMView_sCylinder3D(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, double jarg5);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sDelGroup")]
  public static extern short IMView_sDelGroup(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sDelMarkedGroups")]
  public static extern short IMView_sDelMarkedGroups(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sDelPlane")]
  public static extern short IMView_sDelPlane(HandleRef jarg1, int jarg2, bool jarg3);

  /// <summary>
  /// Three HandleRef objects, four doubles and an int. Only the order matches each value to the
  /// native parameter it feeds.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sDrawVoxelVectorsAsCones")]
  public static extern short IMView_sDrawVoxelVectorsAsCones(HandleRef jarg1, HandleRef jarg2, string jarg3, HandleRef jarg4, double jarg5, double jarg6, double jarg7, double jarg8, int jarg9);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sExtent")]
  public static extern short IMView_sExtent(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sFillColor")]
  public static extern short IMView_sFillColor(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sFontAngle")]
  public static extern short IMView_sFontAngle(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sFontColor")]
  public static extern short IMView_sFontColor(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The short parameter crosses as a 16-bit value between two 4-byte BOOLs.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sFontName")]
  public static extern short IMView_sFontName(HandleRef jarg1, string jarg2, bool jarg3, short jarg4, bool jarg5);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sFontRef")]
  public static extern short IMView_sFontRef(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sFontSize")]
  public static extern short IMView_sFontSize(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sGenGroupName")]
  public static extern short IMView_sGenGroupName(HandleRef jarg1, string jarg2, string jarg3, string jarg4, ref UTF8RefString jarg5, int jarg6);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sGetGroupExtent")]
  public static extern short IMView_sGetGroupExtent(HandleRef jarg1, int jarg2, HandleRef jarg3, bool jarg4);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sGetGroupTransparency")]
  public static extern short IMView_sGetGroupTransparency(HandleRef jarg1, int jarg2, ref double jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sGetIPJ")]
  public static extern short IMView_sGetIPJ(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// A double[] of blittable values is pinned and passed as a pointer to its first element. Native
  /// writes go straight into the managed array. No length is passed, so the array must be at least
  /// as long as what the native side writes.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sGetPlaneControls")]
  public static extern short IMView_sGetPlaneControls(HandleRef jarg1, int jarg2, double[] jarg3);

  /// <summary>
  /// Nine pinned double arrays. Each must be allocated by the caller and be large enough for the
  /// native writes, since no lengths cross.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sGetPlaneEquation")]
  public static extern short IMView_sGetPlaneEquation(HandleRef jarg1, int jarg2, double[] jarg3, double[] jarg4, double[] jarg5, double[] jarg6, double[] jarg7, double[] jarg8, double[] jarg9, double[] jarg10, double[] jarg11);

  /// <summary>
  /// An int[] and four double[] are all pinned for the call, and the native side writes into them
  /// in place.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sGetPlaneSurfInfo")]
  public static extern short IMView_sGetPlaneSurfInfo(HandleRef jarg1, int jarg2, int[] jarg3, double[] jarg4, double[] jarg5, double[] jarg6, double[] jarg7);

  /// <summary>
  /// Writes through ref UTF8RefString, with the following int passed by value.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sGetPlaneSurface")]
  public static extern short IMView_sGetPlaneSurface(HandleRef jarg1, int jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sGetTrueGroupExtent")]
  public static extern short IMView_sGetTrueGroupExtent(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sGroupClipMode")]
  public static extern short IMView_sGroupClipMode(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sGroupName")]
  public static extern short IMView_sGroupName(HandleRef jarg1, int jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sGroupStream")]
  public static extern short IMView_sGroupStream(HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sHideGroups")]
  public static extern short IMView_sHideGroups(HandleRef jarg1, bool jarg2, bool jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sHidePlane")]
  public static extern short IMView_sHidePlane(HandleRef jarg1, int jarg2, bool jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sLineColor")]
  public static extern short IMView_sLineColor(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sLineStyle")]
  public static extern short IMView_sLineStyle(HandleRef jarg1, int jarg2, double jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sLineThick")]
  public static extern short IMView_sLineThick(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sMarkAllAggs")]
  public static extern short IMView_sMarkAllAggs(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sMarkAllGroups")]
  public static extern short IMView_sMarkAllGroups(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sMarkAllStandardGroups")]
  public static extern short IMView_sMarkAllStandardGroups(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sMarkAllVoxels")]
  public static extern short IMView_sMarkAllVoxels(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sMarkGroup")]
  public static extern short IMView_sMarkGroup(HandleRef jarg1, int jarg2, bool jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sMoveGroup")]
  public static extern short IMView_sMoveGroup(HandleRef jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sPoint3D")]
  public static extern short IMView_sPoint3D(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sPolyDrawPLY")]
  public static extern short IMView_sPolyDrawPLY(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sPolyDrawPPLY")]
  public static extern short IMView_sPolyDrawPPLY(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sPolyDrawVV")]
  public static extern short IMView_sPolyDrawVV(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sPolyLineVV")]
  public static extern short IMView_sPolyLineVV(HandleRef jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sPolySymbVV")]
  public static extern short IMView_sPolySymbVV(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sRecomputeScaling3D")]
  public static extern short IMView_sRecomputeScaling3D(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sRectangle")]
  public static extern short IMView_sRectangle(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sRefreshObjectCache3D")]
  public static extern short IMView_sRefreshObjectCache3D(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sRelocateGroup")]
  public static extern short IMView_sRelocateGroup(HandleRef jarg1, string jarg2, HandleRef jarg3, short jarg4);

  /// <summary>
  /// A raw IntPtr plus four ints and four doubles. The raw pointer is passed unchanged.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sRender")]
  public static extern short IMView_sRender(HandleRef jarg1, IntPtr jarg2, int jarg3, int jarg4, int jarg5, int jarg6, double jarg7, double jarg8, double jarg9, double jarg10);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sSetGroupLineColor")]
  public static extern short IMView_sSetGroupLineColor(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sSetGroupPlane")]
  public static extern short IMView_sSetGroupPlane(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sSetGroupTransparency")]
  public static extern short IMView_sSetGroupTransparency(HandleRef jarg1, int jarg2, double jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sSetIPJ")]
  public static extern short IMView_sSetIPJ(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sSetPlaneClipPolygon")]
  public static extern short IMView_sSetPlaneClipPolygon(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sSetPlaneControls")]
  public static extern short IMView_sSetPlaneControls(HandleRef jarg1, int jarg2, double jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sSetPlaneEquation")]
  public static extern short IMView_sSetPlaneEquation(HandleRef jarg1, int jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10, double jarg11);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sSetPlaneSurfInfo")]
  public static extern short IMView_sSetPlaneSurfInfo(HandleRef jarg1, int jarg2, int jarg3, double jarg4, double jarg5, double jarg6, double jarg7);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sSetPlaneSurface")]
  public static extern short IMView_sSetPlaneSurface(HandleRef jarg1, int jarg2, string jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sSetSymbol")]
  public static extern short IMView_sSetSymbol(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sSetUserIPJ")]
  public static extern short IMView_sSetUserIPJ(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sSetWindow")]
  public static extern short IMView_sSetWindow(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sSetWorkingIPJ")]
  public static extern short IMView_sSetWorkingIPJ(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sSphere3D")]
  public static extern short IMView_sSphere3D(HandleRef jarg1, HandleRef jarg2, double jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sSymbAngle")]
  public static extern short IMView_sSymbAngle(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sSymbColor")]
  public static extern short IMView_sSymbColor(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sSymbFill")]
  public static extern short IMView_sSymbFill(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sSymbName")]
  public static extern short IMView_sSymbName(HandleRef jarg1, string jarg2, bool jarg3, short jarg4, bool jarg5);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sSymbSize")]
  public static extern short IMView_sSymbSize(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sSymbol")]
  public static extern short IMView_sSymbol(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sText")]
  public static extern short IMView_sText(HandleRef jarg1, HandleRef jarg2, string jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sTextSize")]
  public static extern short IMView_sTextSize(HandleRef jarg1, string jarg2, double jarg3, HandleRef jarg4);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sXYToPolyVV")]
  public static extern short IMView_sXYToPolyVV(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMView_sZOrderGroup")]
  public static extern short IMView_sZOrderGroup(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMap_Destroy")]
  public static extern void IMap_Destroy(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMap_DestroyMAP")]
  public static extern void IMap_DestroyMAP(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMap_GetAllExtents")]
  public static extern IntPtr IMap_GetAllExtents(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMap_dGetMapScale")]
  public static extern double IMap_dGetMapScale(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMap_fExistView")]
  public static extern bool IMap_fExistView(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMap_hGethREG")]
  public static extern IntPtr IMap_hGethREG(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMap_ipCreateDefault")]
  public static extern IntPtr IMap_ipCreateDefault(string jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, bool jarg5);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMap_ipCreateMap")]
  public static extern IntPtr IMap_ipCreateMap(string jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMap_ipCreate__SWIG_0")]
  public static extern IntPtr IMap_ipCreate__SWIG_0(IntPtr jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMap_ipCreate__SWIG_1")]
  public static extern IntPtr IMap_ipCreate__SWIG_1(string jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMap_lSnapshots")]
  public static extern int IMap_lSnapshots(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMap_pGetInternal")]
  public static extern IntPtr IMap_pGetInternal(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMap_sAddSnapshot")]
  public static extern short IMap_sAddSnapshot(HandleRef jarg1, string jarg2, string jarg3, HandleRef jarg4);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMap_sDeleteSnapshot")]
  public static extern short IMap_sDeleteSnapshot(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMap_sDeleteView")]
  public static extern short IMap_sDeleteView(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The first export overload takes eleven arguments, and its sibling __SWIG_1 takes twelve in a
  /// different order. Mixing the two up would still compile, so each call must match its own entry
  /// point.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMap_sExportMapEx__SWIG_0")]
  public static extern short IMap_sExportMapEx__SWIG_0(HandleRef jarg1, string jarg2, HandleRef jarg3, HandleRef jarg4, int jarg5, int jarg6, int jarg7, int jarg8, int jarg9, bool jarg10, double jarg11);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMap_sExportMapEx__SWIG_1")]
  public static extern short IMap_sExportMapEx__SWIG_1(HandleRef jarg1, string jarg2, HandleRef jarg3, int jarg4, HandleRef jarg5, int jarg6, int jarg7, int jarg8, int jarg9, int jarg10, bool jarg11, double jarg12);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMap_sGetDataView")]
  public static extern short IMap_sGetDataView(HandleRef jarg1, ref UTF8RefString jarg2, int jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMap_sGetSnapshotArea")]
  public static extern short IMap_sGetSnapshotArea(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMap_sGetSnapshotName")]
  public static extern short IMap_sGetSnapshotName(HandleRef jarg1, int jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMap_sGetSnapshotView")]
  public static extern short IMap_sGetSnapshotView(HandleRef jarg1, int jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMap_sGroupList")]
  public static extern short IMap_sGroupList(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMap_sRenameSnapshot")]
  public static extern short IMap_sRenameSnapshot(HandleRef jarg1, int jarg2, string jarg3);

  /// <summary>
  /// A raw IntPtr together with HandleRef objects. Only the HandleRef arguments keep managed
  /// wrappers alive.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMap_sRender")]
  public static extern short IMap_sRender(HandleRef jarg1, IntPtr jarg2, int jarg3, int jarg4, HandleRef jarg5, HandleRef jarg6);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMap_sSetDataView")]
  public static extern short IMap_sSetDataView(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMap_sViewLST")]
  public static extern short IMap_sViewLST(HandleRef jarg1, HandleRef jarg2, int jarg3, bool jarg4);

  /// <summary>
  /// Static: two strings go in, with no object handle.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IMessage_SendGeneralMessage")]
  public static extern short IMessage_SendGeneralMessage(string jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_ClipVolume")]
  public static extern IntPtr IVECTOR3D_ClipVolume(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_Destroy")]
  public static extern void IVECTOR3D_Destroy(HandleRef jarg1);

  /// <summary>
  /// The two ref doubles receive values from the native side.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_GetFullRange")]
  public static extern void IVECTOR3D_GetFullRange(HandleRef jarg1, ref double jarg2, ref double jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_GetRange")]
  public static extern void IVECTOR3D_GetRange(HandleRef jarg1, ref double jarg2, ref double jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_GetRotatedClipInfo")]
  public static extern IntPtr IVECTOR3D_GetRotatedClipInfo(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_GetStats")]
  public static extern IntPtr IVECTOR3D_GetStats(HandleRef jarg1);

  /// <summary>
  /// ref bool crosses as a pointer to a 4-byte BOOL, which is converted back to a managed bool
  /// afterwards.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_GetVectorDirectionalClipping")]
  public static extern void IVECTOR3D_GetVectorDirectionalClipping(HandleRef jarg1, ref bool jarg2, ref double jarg3, ref double jarg4, ref double jarg5);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_GetVectorProperties")]
  public static extern void IVECTOR3D_GetVectorProperties(HandleRef jarg1, ref bool jarg2, ref double jarg3, ref double jarg4, ref double jarg5);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_GetVisibleStats")]
  public static extern IntPtr IVECTOR3D_GetVisibleStats(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_SWIGUpcast")]
  public static extern IntPtr IVECTOR3D_SWIGUpcast(IntPtr jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_SetClipping")]
  public static extern void IVECTOR3D_SetClipping(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_SetITRChanged")]
  public static extern void IVECTOR3D_SetITRChanged(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_SetRange")]
  public static extern void IVECTOR3D_SetRange(HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_SetTransparency")]
  public static extern void IVECTOR3D_SetTransparency(HandleRef jarg1, double jarg2);

  /// <summary>
  /// The same shape as the getter's outputs, but passed by value.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_SetVectorDirectionalClipping")]
  public static extern void IVECTOR3D_SetVectorDirectionalClipping(HandleRef jarg1, bool jarg2, double jarg3, double jarg4, double jarg5);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_SetVectorProperties")]
  public static extern void IVECTOR3D_SetVectorProperties(HandleRef jarg1, bool jarg2, double jarg3, double jarg4, double jarg5);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_dTransparency")]
  public static extern double IVECTOR3D_dTransparency(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_hITR")]
  public static extern IntPtr IVECTOR3D_hITR(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_ipCreate__SWIG_0")]
  public static extern IntPtr IVECTOR3D_ipCreate__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, double jarg5, string jarg6);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_ipCreate__SWIG_1")]
  public static extern IntPtr IVECTOR3D_ipCreate__SWIG_1(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_ipGetAP")]
  public static extern IntPtr IVECTOR3D_ipGetAP(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_lNumVectors")]
  public static extern int IVECTOR3D_lNumVectors(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_pF3Vectors")]
  public static extern IntPtr IVECTOR3D_pF3Vectors(HandleRef jarg1);

  /// <summary>
  /// A string return is copied and then freed with CoTaskMemFree, the same rule as the other string
  /// returns.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_pcSource")]
  public static extern string IVECTOR3D_pcSource(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_pcWriteXMLType")]
  public static extern string IVECTOR3D_pcWriteXMLType(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_sGetBoundedProjectedVolume")]
  public static extern short IVECTOR3D_sGetBoundedProjectedVolume(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_sGetProjectedVolume")]
  public static extern short IVECTOR3D_sGetProjectedVolume(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, HandleRef jarg6);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_sGetVolume")]
  public static extern short IVECTOR3D_sGetVolume(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_sRenderVectors")]
  public static extern short IVECTOR3D_sRenderVectors(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_sReproject")]
  public static extern short IVECTOR3D_sReproject(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_sRestoreRenderingAttributes")]
  public static extern short IVECTOR3D_sRestoreRenderingAttributes(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_sSerial")]
  public static extern short IVECTOR3D_sSerial(HandleRef jarg1, HandleRef jarg2, string jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_sSetITR")]
  public static extern short IVECTOR3D_sSetITR(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_sStoreRenderingAttributes")]
  public static extern short IVECTOR3D_sStoreRenderingAttributes(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVECTOR3D_sWriteXML")]
  public static extern short IVECTOR3D_sWriteXML(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_Destroy")]
  public static extern void IVOXD_Destroy(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_GetWireframe")]
  public static extern bool IVOXD_GetWireframe(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_SWIGUpcast")]
  public static extern IntPtr IVOXD_SWIGUpcast(IntPtr jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_SetDisplayBox")]
  public static extern void IVOXD_SetDisplayBox(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_SetITRChanged")]
  public static extern void IVOXD_SetITRChanged(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_SetTransparency")]
  public static extern void IVOXD_SetTransparency(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_SetWireframe")]
  public static extern void IVOXD_SetWireframe(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_bIsThematic")]
  public static extern bool IVOXD_bIsThematic(HandleRef jarg1);

  /// <summary>
  /// An ANSI string, int, string, double and BOOL go in, and a ref bool comes back alongside the
  /// pointer result.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_ipCreate__SWIG_0")]
  public static extern IntPtr IVOXD_ipCreate__SWIG_0(string jarg1, int jarg2, string jarg3, double jarg4, bool jarg5, ref bool jarg6);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_ipCreate__SWIG_1")]
  public static extern IntPtr IVOXD_ipCreate__SWIG_1(string jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_ipCreate__SWIG_2")]
  public static extern IntPtr IVOXD_ipCreate__SWIG_2(HandleRef jarg1, string jarg2, bool jarg3, ref bool jarg4);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_ipCreate__SWIG_3")]
  public static extern IntPtr IVOXD_ipCreate__SWIG_3(HandleRef jarg1, string jarg2, string jarg3, bool jarg4, ref bool jarg5);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_ipGetAP")]
  public static extern IntPtr IVOXD_ipGetAP(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_ipIPJ")]
  public static extern IntPtr IVOXD_ipIPJ(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_ipITR")]
  public static extern IntPtr IVOXD_ipITR(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_ipST")]
  public static extern IntPtr IVOXD_ipST(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_ipTPAT")]
  public static extern IntPtr IVOXD_ipTPAT(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_ipThematicSelectionsVV")]
  public static extern IntPtr IVOXD_ipThematicSelectionsVV(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_ipVOX")]
  public static extern IntPtr IVOXD_ipVOX(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_pcGetName")]
  public static extern string IVOXD_pcGetName(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_pcWriteXMLType")]
  public static extern string IVOXD_pcWriteXMLType(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_sComputeStats")]
  public static extern short IVOXD_sComputeStats(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_sComputeThematicInfo")]
  public static extern short IVOXD_sComputeThematicInfo(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_sDeleteOutdatedCacheFiles")]
  public static extern short IVOXD_sDeleteOutdatedCacheFiles(HandleRef jarg1, string jarg2, bool jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_sGenerateVoxelCache")]
  public static extern short IVOXD_sGenerateVoxelCache(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_sGetBoundedProjectedVolume")]
  public static extern short IVOXD_sGetBoundedProjectedVolume(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_sGetProjectedVolume")]
  public static extern short IVOXD_sGetProjectedVolume(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, HandleRef jarg6);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_sGetVolume")]
  public static extern short IVOXD_sGetVolume(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_sSerial")]
  public static extern short IVOXD_sSerial(HandleRef jarg1, HandleRef jarg2, string jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_sSetClipping")]
  public static extern short IVOXD_sSetClipping(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_sSetName")]
  public static extern short IVOXD_sSetName(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_sUpdateThematicSelection")]
  public static extern short IVOXD_sUpdateThematicSelection(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_sWriteXML")]
  public static extern short IVOXD_sWriteXML(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Returns an unsigned 32-bit value, read as uint without sign conversion.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_IVOXD_ulThematicSelectionCRC")]
  public static extern uint IVOXD_ulThematicSelectionCRC(HandleRef jarg1);

  /// <summary>
  /// Each BOOL accessor pair reads or writes one flag member of the native struct held by jarg1.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameCommandCapabilities_CanAdd_get")]
  public static extern bool WireFrameCommandCapabilities_CanAdd_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameCommandCapabilities_CanAdd_set")]
  public static extern void WireFrameCommandCapabilities_CanAdd_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameCommandCapabilities_CanClearAll_get")]
  public static extern bool WireFrameCommandCapabilities_CanClearAll_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameCommandCapabilities_CanClearAll_set")]
  public static extern void WireFrameCommandCapabilities_CanClearAll_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameCommandCapabilities_CanDelete_get")]
  public static extern bool WireFrameCommandCapabilities_CanDelete_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameCommandCapabilities_CanDelete_set")]
  public static extern void WireFrameCommandCapabilities_CanDelete_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameCommandCapabilities_CanRedo_get")]
  public static extern bool WireFrameCommandCapabilities_CanRedo_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameCommandCapabilities_CanRedo_set")]
  public static extern void WireFrameCommandCapabilities_CanRedo_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameCommandCapabilities_CanSave_get")]
  public static extern bool WireFrameCommandCapabilities_CanSave_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameCommandCapabilities_CanSave_set")]
  public static extern void WireFrameCommandCapabilities_CanSave_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameCommandCapabilities_CanUndo_get")]
  public static extern bool WireFrameCommandCapabilities_CanUndo_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameCommandCapabilities_CanUndo_set")]
  public static extern void WireFrameCommandCapabilities_CanUndo_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameOptions_Automatic_get")]
  public static extern bool WireFrameOptions_Automatic_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameOptions_Automatic_set")]
  public static extern void WireFrameOptions_Automatic_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameOptions_Divisions_get")]
  public static extern int WireFrameOptions_Divisions_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameOptions_Divisions_set")]
  public static extern void WireFrameOptions_Divisions_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameOptions_PolygonEdgeSplittingMethod_get")]
  public static extern int WireFrameOptions_PolygonEdgeSplittingMethod_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameOptions_PolygonEdgeSplittingMethod_set")]
  public static extern void WireFrameOptions_PolygonEdgeSplittingMethod_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameOptions_SafeSectionsWithSnapppedVertices_get")]
  public static extern bool WireFrameOptions_SafeSectionsWithSnapppedVertices_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameOptions_SafeSectionsWithSnapppedVertices_set")]
  public static extern void WireFrameOptions_SafeSectionsWithSnapppedVertices_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Returns the colour member as a raw pointer, while the setter takes a HandleRef. Ownership of
  /// the returned pointer is not expressed in the signature.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameRenderOptions_Colour_get")]
  public static extern IntPtr WireFrameRenderOptions_Colour_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameRenderOptions_Colour_set")]
  public static extern void WireFrameRenderOptions_Colour_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameRenderOptions_Mode_get")]
  public static extern int WireFrameRenderOptions_Mode_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameRenderOptions_Mode_set")]
  public static extern void WireFrameRenderOptions_Mode_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameRenderOptions_Transparency_get")]
  public static extern double WireFrameRenderOptions_Transparency_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameRenderOptions_Transparency_set")]
  public static extern void WireFrameRenderOptions_Transparency_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameSettings_Ends_get")]
  public static extern IntPtr WireFrameSettings_Ends_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameSettings_Ends_set")]
  public static extern void WireFrameSettings_Ends_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameSettings_Mode_get")]
  public static extern int WireFrameSettings_Mode_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameSettings_Mode_set")]
  public static extern void WireFrameSettings_Mode_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameSettings_Render_get")]
  public static extern IntPtr WireFrameSettings_Render_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameSettings_Render_set")]
  public static extern void WireFrameSettings_Render_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameSettings_WireFrame_get")]
  public static extern IntPtr WireFrameSettings_WireFrame_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_WireFrameSettings_WireFrame_set")]
  public static extern void WireFrameSettings_WireFrame_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// String accessors: the getter's buffer is freed with CoTaskMemFree after copying, and the
  /// setter passes a temporary ANSI copy.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_axis_settings_AxisFont_get")]
  public static extern string axis_settings_AxisFont_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_axis_settings_AxisFont_set")]
  public static extern void axis_settings_AxisFont_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_axis_settings_AxisLabelX_get")]
  public static extern string axis_settings_AxisLabelX_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_axis_settings_AxisLabelX_set")]
  public static extern void axis_settings_AxisLabelX_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_axis_settings_AxisLabelY_get")]
  public static extern string axis_settings_AxisLabelY_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_axis_settings_AxisLabelY_set")]
  public static extern void axis_settings_AxisLabelY_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_axis_settings_AxisLabelZ_get")]
  public static extern string axis_settings_AxisLabelZ_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_axis_settings_AxisLabelZ_set")]
  public static extern void axis_settings_AxisLabelZ_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_axis_settings_Axis_get")]
  public static extern bool axis_settings_Axis_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_axis_settings_Axis_set")]
  public static extern void axis_settings_Axis_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// The colour crosses as a plain int.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_axis_settings_BackColor_get")]
  public static extern int axis_settings_BackColor_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_axis_settings_BackColor_set")]
  public static extern void axis_settings_BackColor_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_axis_settings_Box_get")]
  public static extern bool axis_settings_Box_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_axis_settings_Box_set")]
  public static extern void axis_settings_Box_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_axis_settings_NavigationCursor_get")]
  public static extern bool axis_settings_NavigationCursor_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_axis_settings_NavigationCursor_set")]
  public static extern void axis_settings_NavigationCursor_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_axis_settings_OrientationCompass_get")]
  public static extern bool axis_settings_OrientationCompass_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_axis_settings_OrientationCompass_set")]
  public static extern void axis_settings_OrientationCompass_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_axis_settings_TextColor_get")]
  public static extern int axis_settings_TextColor_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_axis_settings_TextColor_set")]
  public static extern void axis_settings_TextColor_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_clip_info_IsPlane_get")]
  public static extern bool clip_info_IsPlane_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_clip_info_IsPlane_set")]
  public static extern void clip_info_IsPlane_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_clip_info_Max_get")]
  public static extern double clip_info_Max_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_clip_info_Max_set")]
  public static extern void clip_info_Max_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_clip_info_Min_get")]
  public static extern double clip_info_Min_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_clip_info_Min_set")]
  public static extern void clip_info_Min_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_clip_info_Name_get")]
  public static extern string clip_info_Name_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_clip_info_Name_set")]
  public static extern void clip_info_Name_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Guid getter and setter copy the 16-byte value in each direction.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_clip_info_PrimaryGuid_get")]
  public static extern Guid clip_info_PrimaryGuid_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_clip_info_PrimaryGuid_set")]
  public static extern void clip_info_PrimaryGuid_set(HandleRef jarg1, Guid jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_clip_info_SecondaryGuid_get")]
  public static extern Guid clip_info_SecondaryGuid_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_clip_info_SecondaryGuid_set")]
  public static extern void clip_info_SecondaryGuid_set(HandleRef jarg1, Guid jarg2);

  /// <summary>
  /// A member object returned as a raw pointer, with a HandleRef setter.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_clip_item_ClipVolume_get")]
  public static extern IntPtr clip_item_ClipVolume_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_clip_item_ClipVolume_set")]
  public static extern void clip_item_ClipVolume_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_clip_item_DataVolume_get")]
  public static extern IntPtr clip_item_DataVolume_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_clip_item_DataVolume_set")]
  public static extern void clip_item_DataVolume_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// ID crosses as an unsigned 32-bit value.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_clip_item_ID_get")]
  public static extern uint clip_item_ID_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_clip_item_ID_set")]
  public static extern void clip_item_ID_set(HandleRef jarg1, uint jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_clip_item_rotationInfo_get")]
  public static extern IntPtr clip_item_rotationInfo_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_clip_item_rotationInfo_set")]
  public static extern void clip_item_rotationInfo_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The clipinfo_vector set has Add, Clear, Count_get, getitem and setitem. Its count comes from
  /// Count_get as an int, not from size as a uint.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_clipinfo_vector_Add")]
  public static extern void clipinfo_vector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_clipinfo_vector_Clear")]
  public static extern void clipinfo_vector_Clear(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_clipinfo_vector_Count_get")]
  public static extern int clipinfo_vector_Count_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_clipinfo_vector_getitem")]
  public static extern IntPtr clipinfo_vector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_clipinfo_vector_setitem")]
  public static extern void clipinfo_vector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// data_attribute_vector exposes the same full set of list operations as data_feature_vector.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_attribute_vector_Add")]
  public static extern void data_attribute_vector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_attribute_vector_AddRange")]
  public static extern void data_attribute_vector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_attribute_vector_Clear")]
  public static extern void data_attribute_vector_Clear(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_attribute_vector_GetRange")]
  public static extern IntPtr data_attribute_vector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_attribute_vector_Insert")]
  public static extern void data_attribute_vector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_attribute_vector_InsertRange")]
  public static extern void data_attribute_vector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_attribute_vector_RemoveAt")]
  public static extern void data_attribute_vector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_attribute_vector_RemoveRange")]
  public static extern void data_attribute_vector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_attribute_vector_Repeat")]
  public static extern IntPtr data_attribute_vector_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_attribute_vector_Reverse__SWIG_0")]
  public static extern void data_attribute_vector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_attribute_vector_Reverse__SWIG_1")]
  public static extern void data_attribute_vector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_attribute_vector_SetRange")]
  public static extern void data_attribute_vector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Capacity and size come back as uint, and reserve takes a uint.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_attribute_vector_capacity")]
  public static extern uint data_attribute_vector_capacity(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_attribute_vector_getitem")]
  public static extern IntPtr data_attribute_vector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_attribute_vector_getitemcopy")]
  public static extern IntPtr data_attribute_vector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_attribute_vector_reserve")]
  public static extern void data_attribute_vector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_attribute_vector_setitem")]
  public static extern void data_attribute_vector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_attribute_vector_size")]
  public static extern uint data_attribute_vector_size(HandleRef jarg1);

  /// <summary>
  /// Returns the attributes member as a raw pointer.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_feature_attributes_get")]
  public static extern IntPtr data_feature_attributes_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_feature_attributes_set")]
  public static extern void data_feature_attributes_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The name getter returns a raw IntPtr, while the setter takes a string, so a caller must
  /// convert the returned pointer itself.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_feature_name_get")]
  public static extern IntPtr data_feature_name_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_feature_name_set")]
  public static extern void data_feature_name_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Called by data_feature_vector.Add with the vector's pointer and the element's pointer. The
  /// proxy checks for a pending exception right after.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_feature_vector_Add")]
  public static extern void data_feature_vector_Add(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Used by AddRange. A null vector argument arrives here as a zero pointer.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_feature_vector_AddRange")]
  public static extern void data_feature_vector_AddRange(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Used by Clear, whose proxy does not check for a pending exception afterwards.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_feature_vector_Clear")]
  public static extern void data_feature_vector_Clear(HandleRef jarg1);

  /// <summary>
  /// Used by GetRange, which maps a zero result to null and otherwise wraps the result as an owned
  /// vector.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_feature_vector_GetRange")]
  public static extern IntPtr data_feature_vector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Used by Insert. The native side enforces index bounds.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_feature_vector_Insert")]
  public static extern void data_feature_vector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Used by InsertRange with a second vector's pointer.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_feature_vector_InsertRange")]
  public static extern void data_feature_vector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Used by RemoveAt. Out-of-range indices surface through the pending exception.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_feature_vector_RemoveAt")]
  public static extern void data_feature_vector_RemoveAt(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Used by RemoveRange with the start index and the count.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_feature_vector_RemoveRange")]
  public static extern void data_feature_vector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Static in the proxy: the element's pointer comes first and no vector handle is passed.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_feature_vector_Repeat")]
  public static extern IntPtr data_feature_vector_Repeat(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Used by Reverse(), which does not check for a pending exception.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_feature_vector_Reverse__SWIG_0")]
  public static extern void data_feature_vector_Reverse__SWIG_0(HandleRef jarg1);

  /// <summary>
  /// Used by Reverse(index, count), which does check for one.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_feature_vector_Reverse__SWIG_1")]
  public static extern void data_feature_vector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Used by SetRange to overwrite elements starting at the given index.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_feature_vector_SetRange")]
  public static extern void data_feature_vector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// The proxy casts this uint to int. In an unchecked context, a value above int.MaxValue would
  /// come out negative.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_feature_vector_capacity")]
  public static extern uint data_feature_vector_capacity(HandleRef jarg1);

  /// <summary>
  /// The proxy wraps this pointer without ownership, so the element is never freed through it.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_feature_vector_getitem")]
  public static extern IntPtr data_feature_vector_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The proxy wraps this pointer with ownership, so each copy is freed with its own proxy.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_feature_vector_getitemcopy")]
  public static extern IntPtr data_feature_vector_getitemcopy(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Reached only after the Capacity setter has checked the value against size.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_feature_vector_reserve")]
  public static extern void data_feature_vector_reserve(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Used by the indexer setter with the element's pointer.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_feature_vector_setitem")]
  public static extern void data_feature_vector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Backs Count, Capacity validation and the enumerator's size snapshot.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_data_feature_vector_size")]
  public static extern uint data_feature_vector_size(HandleRef jarg1);

  /// <summary>
  /// The delete_ entry points free a native object. Each pointer must reach its delete exactly
  /// once, which data_feature_vector ensures by clearing its ownership flag first.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_EndsOptions")]
  public static extern void delete_EndsOptions(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_I3DView")]
  public static extern void delete_I3DView(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_IMessage")]
  public static extern void delete_IMessage(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_WireFrameCommandCapabilities")]
  public static extern void delete_WireFrameCommandCapabilities(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_WireFrameOptions")]
  public static extern void delete_WireFrameOptions(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_WireFrameRenderOptions")]
  public static extern void delete_WireFrameRenderOptions(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_WireFrameSettings")]
  public static extern void delete_WireFrameSettings(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_axis_settings")]
  public static extern void delete_axis_settings(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_clip_info")]
  public static extern void delete_clip_info(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_clip_item")]
  public static extern void delete_clip_item(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_clipinfo_vector")]
  public static extern void delete_clipinfo_vector(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_data_attribute")]
  public static extern void delete_data_attribute(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_data_attribute_vector")]
  public static extern void delete_data_attribute_vector(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_data_feature")]
  public static extern void delete_data_feature(HandleRef jarg1);

  /// <summary>
  /// Called only from data_feature_vector.Dispose, and only while that proxy still owns the vector.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_data_feature_vector")]
  public static extern void delete_data_feature_vector(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_group_2d_info")]
  public static extern void delete_group_2d_info(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_group_2d_vector")]
  public static extern void delete_group_2d_vector(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_group_3d_info")]
  public static extern void delete_group_3d_info(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_group_3d_vector")]
  public static extern void delete_group_3d_vector(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_identify_results")]
  public static extern void delete_identify_results(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_identify_results_vector")]
  public static extern void delete_identify_results_vector(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_interpretation_geometry")]
  public static extern void delete_interpretation_geometry(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_interpretation_info")]
  public static extern void delete_interpretation_info(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_interpretation_item")]
  public static extern void delete_interpretation_item(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_interpretation_item_vector")]
  public static extern void delete_interpretation_item_vector(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_interpretation_vector")]
  public static extern void delete_interpretation_vector(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_plane_info")]
  public static extern void delete_plane_info(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_plane_vector")]
  public static extern void delete_plane_vector(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_render_settings")]
  public static extern void delete_render_settings(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_surface_child_info")]
  public static extern void delete_surface_child_info(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_surface_child_vector")]
  public static extern void delete_surface_child_vector(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_surface_info")]
  public static extern void delete_surface_info(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_surface_vector")]
  public static extern void delete_surface_vector(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_vector_info")]
  public static extern void delete_vector_info(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_vector_info_vector")]
  public static extern void delete_vector_info_vector(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_view_contents")]
  public static extern void delete_view_contents(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_voxel_info")]
  public static extern void delete_voxel_info(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_delete_voxel_vector")]
  public static extern void delete_voxel_vector(HandleRef jarg1);

  /// <summary>
  /// The group_2d_info accessors cross as int, string, double and BOOL, with the usual copy and
  /// free rules for strings.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_2d_info_Color_get")]
  public static extern int group_2d_info_Color_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_2d_info_Color_set")]
  public static extern void group_2d_info_Color_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_2d_info_Name_get")]
  public static extern string group_2d_info_Name_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_2d_info_Name_set")]
  public static extern void group_2d_info_Name_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_2d_info_Number_get")]
  public static extern int group_2d_info_Number_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_2d_info_Number_set")]
  public static extern void group_2d_info_Number_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_2d_info_RasterNames_get")]
  public static extern string group_2d_info_RasterNames_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_2d_info_RasterNames_set")]
  public static extern void group_2d_info_RasterNames_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Takes and returns a raw pointer, so no wrapper is kept alive during the call.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_2d_info_SWIGUpcast")]
  public static extern IntPtr group_2d_info_SWIGUpcast(IntPtr jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_2d_info_Transparency_get")]
  public static extern double group_2d_info_Transparency_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_2d_info_Transparency_set")]
  public static extern void group_2d_info_Transparency_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_2d_info_Type_get")]
  public static extern int group_2d_info_Type_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_2d_info_Type_set")]
  public static extern void group_2d_info_Type_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_2d_info_Visible_get")]
  public static extern bool group_2d_info_Visible_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_2d_info_Visible_set")]
  public static extern void group_2d_info_Visible_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// group_2d_vector has the same list entry points as data_feature_vector, in the same argument
  /// order.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_2d_vector_Add")]
  public static extern void group_2d_vector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_2d_vector_AddRange")]
  public static extern void group_2d_vector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_2d_vector_Clear")]
  public static extern void group_2d_vector_Clear(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_2d_vector_GetRange")]
  public static extern IntPtr group_2d_vector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_2d_vector_Insert")]
  public static extern void group_2d_vector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_2d_vector_InsertRange")]
  public static extern void group_2d_vector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_2d_vector_RemoveAt")]
  public static extern void group_2d_vector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_2d_vector_RemoveRange")]
  public static extern void group_2d_vector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_2d_vector_Repeat")]
  public static extern IntPtr group_2d_vector_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_2d_vector_Reverse__SWIG_0")]
  public static extern void group_2d_vector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_2d_vector_Reverse__SWIG_1")]
  public static extern void group_2d_vector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_2d_vector_SetRange")]
  public static extern void group_2d_vector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_2d_vector_capacity")]
  public static extern uint group_2d_vector_capacity(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_2d_vector_getitem")]
  public static extern IntPtr group_2d_vector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_2d_vector_getitemcopy")]
  public static extern IntPtr group_2d_vector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_2d_vector_reserve")]
  public static extern void group_2d_vector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_2d_vector_setitem")]
  public static extern void group_2d_vector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_2d_vector_size")]
  public static extern uint group_2d_vector_size(HandleRef jarg1);

  /// <summary>
  /// The group_3d_info accessors follow the same per-member get/set pattern.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_info_Color_get")]
  public static extern int group_3d_info_Color_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_info_Color_set")]
  public static extern void group_3d_info_Color_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_info_FontZoom_get")]
  public static extern int group_3d_info_FontZoom_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_info_FontZoom_set")]
  public static extern void group_3d_info_FontZoom_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_info_IsArcLYR3DGroup_get")]
  public static extern bool group_3d_info_IsArcLYR3DGroup_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_info_IsArcLYR3DGroup_set")]
  public static extern void group_3d_info_IsArcLYR3DGroup_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_info_LineThickness_get")]
  public static extern int group_3d_info_LineThickness_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_info_LineThickness_set")]
  public static extern void group_3d_info_LineThickness_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The name getter returns a raw pointer, not a string, unlike the group_2d_info name getter.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_info_Name_get")]
  public static extern IntPtr group_3d_info_Name_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_info_Name_set")]
  public static extern void group_3d_info_Name_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_info_Number_get")]
  public static extern int group_3d_info_Number_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_info_Number_set")]
  public static extern void group_3d_info_Number_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_info_SWIGUpcast")]
  public static extern IntPtr group_3d_info_SWIGUpcast(IntPtr jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_info_SupportColor_get")]
  public static extern bool group_3d_info_SupportColor_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_info_SupportColor_set")]
  public static extern void group_3d_info_SupportColor_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_info_SupportFontZoom_get")]
  public static extern bool group_3d_info_SupportFontZoom_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_info_SupportFontZoom_set")]
  public static extern void group_3d_info_SupportFontZoom_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_info_SupportLineThickness_get")]
  public static extern bool group_3d_info_SupportLineThickness_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_info_SupportLineThickness_set")]
  public static extern void group_3d_info_SupportLineThickness_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_info_SupportTransparency_get")]
  public static extern bool group_3d_info_SupportTransparency_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_info_SupportTransparency_set")]
  public static extern void group_3d_info_SupportTransparency_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_info_Transparency_get")]
  public static extern double group_3d_info_Transparency_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_info_Transparency_set")]
  public static extern void group_3d_info_Transparency_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_info_Visible_get")]
  public static extern bool group_3d_info_Visible_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_info_Visible_set")]
  public static extern void group_3d_info_Visible_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// group_3d_vector repeats the full list entry-point set.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_vector_Add")]
  public static extern void group_3d_vector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_vector_AddRange")]
  public static extern void group_3d_vector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_vector_Clear")]
  public static extern void group_3d_vector_Clear(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_vector_GetRange")]
  public static extern IntPtr group_3d_vector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_vector_Insert")]
  public static extern void group_3d_vector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_vector_InsertRange")]
  public static extern void group_3d_vector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_vector_RemoveAt")]
  public static extern void group_3d_vector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_vector_RemoveRange")]
  public static extern void group_3d_vector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_vector_Repeat")]
  public static extern IntPtr group_3d_vector_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_vector_Reverse__SWIG_0")]
  public static extern void group_3d_vector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_vector_Reverse__SWIG_1")]
  public static extern void group_3d_vector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_vector_SetRange")]
  public static extern void group_3d_vector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_vector_capacity")]
  public static extern uint group_3d_vector_capacity(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_vector_getitem")]
  public static extern IntPtr group_3d_vector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_vector_getitemcopy")]
  public static extern IntPtr group_3d_vector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_vector_reserve")]
  public static extern void group_3d_vector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_vector_setitem")]
  public static extern void group_3d_vector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_group_3d_vector_size")]
  public static extern uint group_3d_vector_size(HandleRef jarg1);

  /// <summary>
  /// The features member is returned as a raw pointer.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_identify_results_features_get")]
  public static extern IntPtr identify_results_features_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_identify_results_features_set")]
  public static extern void identify_results_features_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// A raw pointer for the name, with a string setter, as for data_feature.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_identify_results_name_get")]
  public static extern IntPtr identify_results_name_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_identify_results_name_set")]
  public static extern void identify_results_name_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// identify_results_vector repeats the full list entry-point set.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_identify_results_vector_Add")]
  public static extern void identify_results_vector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_identify_results_vector_AddRange")]
  public static extern void identify_results_vector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_identify_results_vector_Clear")]
  public static extern void identify_results_vector_Clear(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_identify_results_vector_GetRange")]
  public static extern IntPtr identify_results_vector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_identify_results_vector_Insert")]
  public static extern void identify_results_vector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_identify_results_vector_InsertRange")]
  public static extern void identify_results_vector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_identify_results_vector_RemoveAt")]
  public static extern void identify_results_vector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_identify_results_vector_RemoveRange")]
  public static extern void identify_results_vector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_identify_results_vector_Repeat")]
  public static extern IntPtr identify_results_vector_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_identify_results_vector_Reverse__SWIG_0")]
  public static extern void identify_results_vector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_identify_results_vector_Reverse__SWIG_1")]
  public static extern void identify_results_vector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_identify_results_vector_SetRange")]
  public static extern void identify_results_vector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_identify_results_vector_capacity")]
  public static extern uint identify_results_vector_capacity(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_identify_results_vector_getitem")]
  public static extern IntPtr identify_results_vector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_identify_results_vector_getitemcopy")]
  public static extern IntPtr identify_results_vector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_identify_results_vector_reserve")]
  public static extern void identify_results_vector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_identify_results_vector_setitem")]
  public static extern void identify_results_vector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_identify_results_vector_size")]
  public static extern uint identify_results_vector_size(HandleRef jarg1);

  /// <summary>
  /// A Guid accessor pair: 16 bytes copied by value each way.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_geometry_shapeGUID_get")]
  public static extern Guid interpretation_geometry_shapeGUID_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_geometry_shapeGUID_set")]
  public static extern void interpretation_geometry_shapeGUID_set(HandleRef jarg1, Guid jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_info_FileName_get")]
  public static extern string interpretation_info_FileName_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_info_FileName_set")]
  public static extern void interpretation_info_FileName_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_info_ID_get")]
  public static extern uint interpretation_info_ID_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_info_ID_set")]
  public static extern void interpretation_info_ID_set(HandleRef jarg1, uint jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_info_Name_get")]
  public static extern string interpretation_info_Name_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_info_Name_set")]
  public static extern void interpretation_info_Name_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_info_Number_get")]
  public static extern int interpretation_info_Number_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_info_Number_set")]
  public static extern void interpretation_info_Number_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_info_Visible_get")]
  public static extern bool interpretation_info_Visible_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_info_Visible_set")]
  public static extern void interpretation_info_Visible_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// The items member is returned as a raw pointer.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_info_items_get")]
  public static extern IntPtr interpretation_info_items_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_info_items_set")]
  public static extern void interpretation_info_items_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_item_ChildItems_get")]
  public static extern IntPtr interpretation_item_ChildItems_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_item_ChildItems_set")]
  public static extern void interpretation_item_ChildItems_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_item_Color_get")]
  public static extern int interpretation_item_Color_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_item_Color_set")]
  public static extern void interpretation_item_Color_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_item_FeatureGuid_get")]
  public static extern Guid interpretation_item_FeatureGuid_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_item_FeatureGuid_set")]
  public static extern void interpretation_item_FeatureGuid_set(HandleRef jarg1, Guid jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_item_HasWireframeHistory_get")]
  public static extern bool interpretation_item_HasWireframeHistory_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_item_HasWireframeHistory_set")]
  public static extern void interpretation_item_HasWireframeHistory_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_item_IsPolygon_get")]
  public static extern bool interpretation_item_IsPolygon_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_item_IsPolygon_set")]
  public static extern void interpretation_item_IsPolygon_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_item_Name_get")]
  public static extern string interpretation_item_Name_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_item_Name_set")]
  public static extern void interpretation_item_Name_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_item_SWIGUpcast")]
  public static extern IntPtr interpretation_item_SWIGUpcast(IntPtr jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_item_SectionGuid_get")]
  public static extern Guid interpretation_item_SectionGuid_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_item_SectionGuid_set")]
  public static extern void interpretation_item_SectionGuid_set(HandleRef jarg1, Guid jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_item_SupportsTransparency_get")]
  public static extern bool interpretation_item_SupportsTransparency_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_item_SupportsTransparency_set")]
  public static extern void interpretation_item_SupportsTransparency_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_item_Transparency_get")]
  public static extern double interpretation_item_Transparency_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_item_Transparency_set")]
  public static extern void interpretation_item_Transparency_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_item_Visible_get")]
  public static extern bool interpretation_item_Visible_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_item_Visible_set")]
  public static extern void interpretation_item_Visible_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// interpretation_item_vector has only the smaller five-entry set, reading its count as an int.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_item_vector_Add")]
  public static extern void interpretation_item_vector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_item_vector_Clear")]
  public static extern void interpretation_item_vector_Clear(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_item_vector_Count_get")]
  public static extern int interpretation_item_vector_Count_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_item_vector_getitem")]
  public static extern IntPtr interpretation_item_vector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_item_vector_setitem")]
  public static extern void interpretation_item_vector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// interpretation_vector has the same five-entry shape.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_vector_Add")]
  public static extern void interpretation_vector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_vector_Clear")]
  public static extern void interpretation_vector_Clear(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_vector_Count_get")]
  public static extern int interpretation_vector_Count_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_vector_getitem")]
  public static extern IntPtr interpretation_vector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_interpretation_vector_setitem")]
  public static extern void interpretation_vector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// The new_ entry points return a pointer to a freshly created native object. A proxy that wraps
  /// one with ownership true, as data_feature_vector does, becomes responsible for deleting it.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_EndsOptions")]
  public static extern IntPtr new_EndsOptions();

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_IMessage")]
  public static extern IntPtr new_IMessage();

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_WireFrameCommandCapabilities")]
  public static extern IntPtr new_WireFrameCommandCapabilities();

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_WireFrameOptions")]
  public static extern IntPtr new_WireFrameOptions();

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_WireFrameRenderOptions")]
  public static extern IntPtr new_WireFrameRenderOptions();

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_WireFrameSettings")]
  public static extern IntPtr new_WireFrameSettings();

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_axis_settings")]
  public static extern IntPtr new_axis_settings();

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_clip_info")]
  public static extern IntPtr new_clip_info();

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_clip_item")]
  public static extern IntPtr new_clip_item();

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_clipinfo_vector__SWIG_0")]
  public static extern IntPtr new_clipinfo_vector__SWIG_0();

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_clipinfo_vector__SWIG_1")]
  public static extern IntPtr new_clipinfo_vector__SWIG_1(int jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_data_attribute")]
  public static extern IntPtr new_data_attribute();

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_data_attribute_vector__SWIG_0")]
  public static extern IntPtr new_data_attribute_vector__SWIG_0();

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_data_attribute_vector__SWIG_1")]
  public static extern IntPtr new_data_attribute_vector__SWIG_1(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_data_attribute_vector__SWIG_2")]
  public static extern IntPtr new_data_attribute_vector__SWIG_2(int jarg1);

  /// <summary>
  /// Construction takes an ANSI string argument.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_data_feature")]
  public static extern IntPtr new_data_feature(string jarg1);

  /// <summary>
  /// Backs the parameterless data_feature_vector constructor.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_data_feature_vector__SWIG_0")]
  public static extern IntPtr new_data_feature_vector__SWIG_0();

  /// <summary>
  /// Backs the copy constructor. A null source arrives as a zero pointer.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_data_feature_vector__SWIG_1")]
  public static extern IntPtr new_data_feature_vector__SWIG_1(HandleRef jarg1);

  /// <summary>
  /// Backs the capacity constructor. The int is passed through unchecked.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_data_feature_vector__SWIG_2")]
  public static extern IntPtr new_data_feature_vector__SWIG_2(int jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_group_2d_info")]
  public static extern IntPtr new_group_2d_info();

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_group_2d_vector__SWIG_0")]
  public static extern IntPtr new_group_2d_vector__SWIG_0();

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_group_2d_vector__SWIG_1")]
  public static extern IntPtr new_group_2d_vector__SWIG_1(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_group_2d_vector__SWIG_2")]
  public static extern IntPtr new_group_2d_vector__SWIG_2(int jarg1);

  /// <summary>
  /// Constructed from a string and an int.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_group_3d_info")]
  public static extern IntPtr new_group_3d_info(string jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_group_3d_vector__SWIG_0")]
  public static extern IntPtr new_group_3d_vector__SWIG_0();

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_group_3d_vector__SWIG_1")]
  public static extern IntPtr new_group_3d_vector__SWIG_1(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_group_3d_vector__SWIG_2")]
  public static extern IntPtr new_group_3d_vector__SWIG_2(int jarg1);

  /// <summary>
  /// Constructed from an ANSI string.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_identify_results")]
  public static extern IntPtr new_identify_results(string jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_identify_results_vector__SWIG_0")]
  public static extern IntPtr new_identify_results_vector__SWIG_0();

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_identify_results_vector__SWIG_1")]
  public static extern IntPtr new_identify_results_vector__SWIG_1(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_identify_results_vector__SWIG_2")]
  public static extern IntPtr new_identify_results_vector__SWIG_2(int jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_interpretation_geometry")]
  public static extern IntPtr new_interpretation_geometry();

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_interpretation_info")]
  public static extern IntPtr new_interpretation_info();

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_interpretation_item")]
  public static extern IntPtr new_interpretation_item();

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_interpretation_item_vector__SWIG_0")]
  public static extern IntPtr new_interpretation_item_vector__SWIG_0();

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_interpretation_item_vector__SWIG_1")]
  public static extern IntPtr new_interpretation_item_vector__SWIG_1(int jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_interpretation_vector__SWIG_0")]
  public static extern IntPtr new_interpretation_vector__SWIG_0();

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_interpretation_vector__SWIG_1")]
  public static extern IntPtr new_interpretation_vector__SWIG_1(int jarg1);

  /// <summary>
  /// Constructed from an ANSI string.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_plane_info")]
  public static extern IntPtr new_plane_info(string jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_plane_vector__SWIG_0")]
  public static extern IntPtr new_plane_vector__SWIG_0();

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_plane_vector__SWIG_1")]
  public static extern IntPtr new_plane_vector__SWIG_1(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_plane_vector__SWIG_2")]
  public static extern IntPtr new_plane_vector__SWIG_2(int jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_render_settings")]
  public static extern IntPtr new_render_settings();

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_surface_child_info")]
  public static extern IntPtr new_surface_child_info();

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_surface_child_vector__SWIG_0")]
  public static extern IntPtr new_surface_child_vector__SWIG_0();

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_surface_child_vector__SWIG_1")]
  public static extern IntPtr new_surface_child_vector__SWIG_1(int jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_surface_info")]
  public static extern IntPtr new_surface_info();

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_surface_vector__SWIG_0")]
  public static extern IntPtr new_surface_vector__SWIG_0();

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_surface_vector__SWIG_1")]
  public static extern IntPtr new_surface_vector__SWIG_1(int jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_vector_info")]
  public static extern IntPtr new_vector_info();

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_vector_info_vector__SWIG_0")]
  public static extern IntPtr new_vector_info_vector__SWIG_0();

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_vector_info_vector__SWIG_1")]
  public static extern IntPtr new_vector_info_vector__SWIG_1(int jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_view_contents")]
  public static extern IntPtr new_view_contents();

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_voxel_info")]
  public static extern IntPtr new_voxel_info();

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_voxel_vector__SWIG_0")]
  public static extern IntPtr new_voxel_vector__SWIG_0();

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_new_voxel_vector__SWIG_1")]
  public static extern IntPtr new_voxel_vector__SWIG_1(int jarg1);

  /// <summary>
  /// Per-axis angle, offset and scale accessors, each a double by value.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_info_AngleX_get")]
  public static extern double plane_info_AngleX_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_info_AngleX_set")]
  public static extern void plane_info_AngleX_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_info_AngleY_get")]
  public static extern double plane_info_AngleY_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_info_AngleY_set")]
  public static extern void plane_info_AngleY_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_info_AngleZ_get")]
  public static extern double plane_info_AngleZ_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_info_AngleZ_set")]
  public static extern void plane_info_AngleZ_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_info_Groups_get")]
  public static extern IntPtr plane_info_Groups_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_info_Groups_set")]
  public static extern void plane_info_Groups_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The name getter returns a raw pointer, and the setter takes a string.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_info_Name_get")]
  public static extern IntPtr plane_info_Name_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_info_Name_set")]
  public static extern void plane_info_Name_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_info_OffsetX_get")]
  public static extern double plane_info_OffsetX_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_info_OffsetX_set")]
  public static extern void plane_info_OffsetX_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_info_OffsetY_get")]
  public static extern double plane_info_OffsetY_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_info_OffsetY_set")]
  public static extern void plane_info_OffsetY_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_info_OffsetZ_get")]
  public static extern double plane_info_OffsetZ_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_info_OffsetZ_set")]
  public static extern void plane_info_OffsetZ_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_info_SWIGUpcast")]
  public static extern IntPtr plane_info_SWIGUpcast(IntPtr jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_info_ScaleX_get")]
  public static extern double plane_info_ScaleX_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_info_ScaleX_set")]
  public static extern void plane_info_ScaleX_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_info_ScaleY_get")]
  public static extern double plane_info_ScaleY_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_info_ScaleY_set")]
  public static extern void plane_info_ScaleY_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_info_ScaleZ_get")]
  public static extern double plane_info_ScaleZ_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_info_ScaleZ_set")]
  public static extern void plane_info_ScaleZ_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// The surface info member is returned as a raw pointer, with a HandleRef setter.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_info_SurfaceInfo_get")]
  public static extern IntPtr plane_info_SurfaceInfo_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_info_SurfaceInfo_set")]
  public static extern void plane_info_SurfaceInfo_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_info_Transparency_get")]
  public static extern double plane_info_Transparency_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_info_Transparency_set")]
  public static extern void plane_info_Transparency_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_info_Visible_get")]
  public static extern bool plane_info_Visible_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_info_Visible_set")]
  public static extern void plane_info_Visible_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// plane_vector repeats the full list entry-point set.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_vector_Add")]
  public static extern void plane_vector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_vector_AddRange")]
  public static extern void plane_vector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_vector_Clear")]
  public static extern void plane_vector_Clear(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_vector_GetRange")]
  public static extern IntPtr plane_vector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_vector_Insert")]
  public static extern void plane_vector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_vector_InsertRange")]
  public static extern void plane_vector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_vector_RemoveAt")]
  public static extern void plane_vector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_vector_RemoveRange")]
  public static extern void plane_vector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_vector_Repeat")]
  public static extern IntPtr plane_vector_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_vector_Reverse__SWIG_0")]
  public static extern void plane_vector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_vector_Reverse__SWIG_1")]
  public static extern void plane_vector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_vector_SetRange")]
  public static extern void plane_vector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_vector_capacity")]
  public static extern uint plane_vector_capacity(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_vector_getitem")]
  public static extern IntPtr plane_vector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_vector_getitemcopy")]
  public static extern IntPtr plane_vector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_vector_reserve")]
  public static extern void plane_vector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_vector_setitem")]
  public static extern void plane_vector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_plane_vector_size")]
  public static extern uint plane_vector_size(HandleRef jarg1);

  /// <summary>
  /// The render_settings accessors mix BOOL, string, double and int members of one native struct.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ATI_get")]
  public static extern bool render_settings_ATI_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ATI_set")]
  public static extern void render_settings_ATI_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ActiveVoxelFile_get")]
  public static extern string render_settings_ActiveVoxelFile_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ActiveVoxelFile_set")]
  public static extern void render_settings_ActiveVoxelFile_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_AutoRedraw_get")]
  public static extern bool render_settings_AutoRedraw_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_AutoRedraw_set")]
  public static extern void render_settings_AutoRedraw_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// A member object returned as a raw pointer.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_AxisVolume_get")]
  public static extern IntPtr render_settings_AxisVolume_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_AxisVolume_set")]
  public static extern void render_settings_AxisVolume_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_DisplayVoxelsAtHighestResolution_get")]
  public static extern bool render_settings_DisplayVoxelsAtHighestResolution_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_DisplayVoxelsAtHighestResolution_set")]
  public static extern void render_settings_DisplayVoxelsAtHighestResolution_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_FixedAxisLocation_get")]
  public static extern bool render_settings_FixedAxisLocation_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_FixedAxisLocation_set")]
  public static extern void render_settings_FixedAxisLocation_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_HighQualitySpinning_get")]
  public static extern bool render_settings_HighQualitySpinning_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_HighQualitySpinning_set")]
  public static extern void render_settings_HighQualitySpinning_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_OrthographicProjection_get")]
  public static extern bool render_settings_OrthographicProjection_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_OrthographicProjection_set")]
  public static extern void render_settings_OrthographicProjection_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneAnchorX_get")]
  public static extern double render_settings_ReferencePlaneAnchorX_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneAnchorX_set")]
  public static extern void render_settings_ReferencePlaneAnchorX_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneAnchorY_get")]
  public static extern double render_settings_ReferencePlaneAnchorY_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneAnchorY_set")]
  public static extern void render_settings_ReferencePlaneAnchorY_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneAnchorZ_get")]
  public static extern double render_settings_ReferencePlaneAnchorZ_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneAnchorZ_set")]
  public static extern void render_settings_ReferencePlaneAnchorZ_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneAngleIncrement_get")]
  public static extern double render_settings_ReferencePlaneAngleIncrement_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneAngleIncrement_set")]
  public static extern void render_settings_ReferencePlaneAngleIncrement_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneAngleX_get")]
  public static extern double render_settings_ReferencePlaneAngleX_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneAngleX_set")]
  public static extern void render_settings_ReferencePlaneAngleX_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneAngleY_get")]
  public static extern double render_settings_ReferencePlaneAngleY_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneAngleY_set")]
  public static extern void render_settings_ReferencePlaneAngleY_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneAngleZ_get")]
  public static extern double render_settings_ReferencePlaneAngleZ_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneAngleZ_set")]
  public static extern void render_settings_ReferencePlaneAngleZ_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Azimuth points and vector cross one coordinate at a time, each a double.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneAzimuthP1X_get")]
  public static extern double render_settings_ReferencePlaneAzimuthP1X_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneAzimuthP1X_set")]
  public static extern void render_settings_ReferencePlaneAzimuthP1X_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneAzimuthP1Y_get")]
  public static extern double render_settings_ReferencePlaneAzimuthP1Y_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneAzimuthP1Y_set")]
  public static extern void render_settings_ReferencePlaneAzimuthP1Y_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneAzimuthP1Z_get")]
  public static extern double render_settings_ReferencePlaneAzimuthP1Z_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneAzimuthP1Z_set")]
  public static extern void render_settings_ReferencePlaneAzimuthP1Z_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneAzimuthP2X_get")]
  public static extern double render_settings_ReferencePlaneAzimuthP2X_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneAzimuthP2X_set")]
  public static extern void render_settings_ReferencePlaneAzimuthP2X_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneAzimuthP2Y_get")]
  public static extern double render_settings_ReferencePlaneAzimuthP2Y_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneAzimuthP2Y_set")]
  public static extern void render_settings_ReferencePlaneAzimuthP2Y_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneAzimuthP2Z_get")]
  public static extern double render_settings_ReferencePlaneAzimuthP2Z_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneAzimuthP2Z_set")]
  public static extern void render_settings_ReferencePlaneAzimuthP2Z_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneAzimuthVectorX_get")]
  public static extern double render_settings_ReferencePlaneAzimuthVectorX_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneAzimuthVectorX_set")]
  public static extern void render_settings_ReferencePlaneAzimuthVectorX_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneAzimuthVectorY_get")]
  public static extern double render_settings_ReferencePlaneAzimuthVectorY_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneAzimuthVectorY_set")]
  public static extern void render_settings_ReferencePlaneAzimuthVectorY_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneAzimuthVectorZ_get")]
  public static extern double render_settings_ReferencePlaneAzimuthVectorZ_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneAzimuthVectorZ_set")]
  public static extern void render_settings_ReferencePlaneAzimuthVectorZ_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneClipSectionThickness_get")]
  public static extern double render_settings_ReferencePlaneClipSectionThickness_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneClipSectionThickness_set")]
  public static extern void render_settings_ReferencePlaneClipSectionThickness_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneClipType_get")]
  public static extern int render_settings_ReferencePlaneClipType_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneClipType_set")]
  public static extern void render_settings_ReferencePlaneClipType_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneClip_get")]
  public static extern bool render_settings_ReferencePlaneClip_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneClip_set")]
  public static extern void render_settings_ReferencePlaneClip_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneDHCalculateCollarZFromGridFlag_get")]
  public static extern bool render_settings_ReferencePlaneDHCalculateCollarZFromGridFlag_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneDHCalculateCollarZFromGridFlag_set")]
  public static extern void render_settings_ReferencePlaneDHCalculateCollarZFromGridFlag_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// The collar point coordinates are set and read one double at a time.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneDHCollarPointX_get")]
  public static extern double render_settings_ReferencePlaneDHCollarPointX_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneDHCollarPointX_set")]
  public static extern void render_settings_ReferencePlaneDHCollarPointX_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneDHCollarPointY_get")]
  public static extern double render_settings_ReferencePlaneDHCollarPointY_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneDHCollarPointY_set")]
  public static extern void render_settings_ReferencePlaneDHCollarPointY_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneDHCollarPointZ_get")]
  public static extern double render_settings_ReferencePlaneDHCollarPointZ_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneDHCollarPointZ_set")]
  public static extern void render_settings_ReferencePlaneDHCollarPointZ_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneDHCollarZGrid_get")]
  public static extern string render_settings_ReferencePlaneDHCollarZGrid_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneDHCollarZGrid_set")]
  public static extern void render_settings_ReferencePlaneDHCollarZGrid_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneDHDescription_get")]
  public static extern string render_settings_ReferencePlaneDHDescription_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneDHDescription_set")]
  public static extern void render_settings_ReferencePlaneDHDescription_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneDHName_get")]
  public static extern string render_settings_ReferencePlaneDHName_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneDHName_set")]
  public static extern void render_settings_ReferencePlaneDHName_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneDHTargetExtensionFlag_get")]
  public static extern bool render_settings_ReferencePlaneDHTargetExtensionFlag_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneDHTargetExtensionFlag_set")]
  public static extern void render_settings_ReferencePlaneDHTargetExtensionFlag_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneDHTargetExtension_get")]
  public static extern double render_settings_ReferencePlaneDHTargetExtension_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneDHTargetExtension_set")]
  public static extern void render_settings_ReferencePlaneDHTargetExtension_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneDHTargetPointX_get")]
  public static extern double render_settings_ReferencePlaneDHTargetPointX_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneDHTargetPointX_set")]
  public static extern void render_settings_ReferencePlaneDHTargetPointX_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneDHTargetPointY_get")]
  public static extern double render_settings_ReferencePlaneDHTargetPointY_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneDHTargetPointY_set")]
  public static extern void render_settings_ReferencePlaneDHTargetPointY_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneDHTargetPointZ_get")]
  public static extern double render_settings_ReferencePlaneDHTargetPointZ_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneDHTargetPointZ_set")]
  public static extern void render_settings_ReferencePlaneDHTargetPointZ_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneDeviationsFlag_get")]
  public static extern bool render_settings_ReferencePlaneDeviationsFlag_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneDeviationsFlag_set")]
  public static extern void render_settings_ReferencePlaneDeviationsFlag_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneDeviationsList_get")]
  public static extern string render_settings_ReferencePlaneDeviationsList_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneDeviationsList_set")]
  public static extern void render_settings_ReferencePlaneDeviationsList_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneFillVisible_get")]
  public static extern bool render_settings_ReferencePlaneFillVisible_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneFillVisible_set")]
  public static extern void render_settings_ReferencePlaneFillVisible_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneGridLinesVisible_get")]
  public static extern bool render_settings_ReferencePlaneGridLinesVisible_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneGridLinesVisible_set")]
  public static extern void render_settings_ReferencePlaneGridLinesVisible_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneMoveIncrement_get")]
  public static extern double render_settings_ReferencePlaneMoveIncrement_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneMoveIncrement_set")]
  public static extern void render_settings_ReferencePlaneMoveIncrement_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// The original points have separate accessors from the current P1 to P3 points that follow.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneOriginalP1X_get")]
  public static extern double render_settings_ReferencePlaneOriginalP1X_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneOriginalP1X_set")]
  public static extern void render_settings_ReferencePlaneOriginalP1X_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneOriginalP1Y_get")]
  public static extern double render_settings_ReferencePlaneOriginalP1Y_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneOriginalP1Y_set")]
  public static extern void render_settings_ReferencePlaneOriginalP1Y_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneOriginalP1Z_get")]
  public static extern double render_settings_ReferencePlaneOriginalP1Z_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneOriginalP1Z_set")]
  public static extern void render_settings_ReferencePlaneOriginalP1Z_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneOriginalP2X_get")]
  public static extern double render_settings_ReferencePlaneOriginalP2X_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneOriginalP2X_set")]
  public static extern void render_settings_ReferencePlaneOriginalP2X_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneOriginalP2Y_get")]
  public static extern double render_settings_ReferencePlaneOriginalP2Y_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneOriginalP2Y_set")]
  public static extern void render_settings_ReferencePlaneOriginalP2Y_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneOriginalP2Z_get")]
  public static extern double render_settings_ReferencePlaneOriginalP2Z_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneOriginalP2Z_set")]
  public static extern void render_settings_ReferencePlaneOriginalP2Z_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneOriginalP3X_get")]
  public static extern double render_settings_ReferencePlaneOriginalP3X_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneOriginalP3X_set")]
  public static extern void render_settings_ReferencePlaneOriginalP3X_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneOriginalP3Y_get")]
  public static extern double render_settings_ReferencePlaneOriginalP3Y_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneOriginalP3Y_set")]
  public static extern void render_settings_ReferencePlaneOriginalP3Y_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneOriginalP3Z_get")]
  public static extern double render_settings_ReferencePlaneOriginalP3Z_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneOriginalP3Z_set")]
  public static extern void render_settings_ReferencePlaneOriginalP3Z_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneP1X_get")]
  public static extern double render_settings_ReferencePlaneP1X_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneP1X_set")]
  public static extern void render_settings_ReferencePlaneP1X_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneP1Y_get")]
  public static extern double render_settings_ReferencePlaneP1Y_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneP1Y_set")]
  public static extern void render_settings_ReferencePlaneP1Y_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneP1Z_get")]
  public static extern double render_settings_ReferencePlaneP1Z_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneP1Z_set")]
  public static extern void render_settings_ReferencePlaneP1Z_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneP2X_get")]
  public static extern double render_settings_ReferencePlaneP2X_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneP2X_set")]
  public static extern void render_settings_ReferencePlaneP2X_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneP2Y_get")]
  public static extern double render_settings_ReferencePlaneP2Y_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneP2Y_set")]
  public static extern void render_settings_ReferencePlaneP2Y_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneP2Z_get")]
  public static extern double render_settings_ReferencePlaneP2Z_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneP2Z_set")]
  public static extern void render_settings_ReferencePlaneP2Z_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneP3X_get")]
  public static extern double render_settings_ReferencePlaneP3X_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneP3X_set")]
  public static extern void render_settings_ReferencePlaneP3X_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneP3Y_get")]
  public static extern double render_settings_ReferencePlaneP3Y_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneP3Y_set")]
  public static extern void render_settings_ReferencePlaneP3Y_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneP3Z_get")]
  public static extern double render_settings_ReferencePlaneP3Z_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ReferencePlaneP3Z_set")]
  public static extern void render_settings_ReferencePlaneP3Z_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_Resolution_get")]
  public static extern double render_settings_Resolution_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_Resolution_set")]
  public static extern void render_settings_Resolution_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ScaleX_get")]
  public static extern double render_settings_ScaleX_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ScaleX_set")]
  public static extern void render_settings_ScaleX_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ScaleY_get")]
  public static extern double render_settings_ScaleY_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ScaleY_set")]
  public static extern void render_settings_ScaleY_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ScaleZ_get")]
  public static extern double render_settings_ScaleZ_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ScaleZ_set")]
  public static extern void render_settings_ScaleZ_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_SupportTrueTransparency_get")]
  public static extern bool render_settings_SupportTrueTransparency_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_SupportTrueTransparency_set")]
  public static extern void render_settings_SupportTrueTransparency_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_TrueTransparency_get")]
  public static extern bool render_settings_TrueTransparency_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_TrueTransparency_set")]
  public static extern void render_settings_TrueTransparency_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// An int accessor pair.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_VideoMem_get")]
  public static extern int render_settings_VideoMem_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_VideoMem_set")]
  public static extern void render_settings_VideoMem_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ZoomToVisibleGroups_get")]
  public static extern bool render_settings_ZoomToVisibleGroups_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_render_settings_ZoomToVisibleGroups_set")]
  public static extern void render_settings_ZoomToVisibleGroups_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// The surface_child_info accessors follow the same get/set pattern.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_info_Color_get")]
  public static extern int surface_child_info_Color_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_info_Color_set")]
  public static extern void surface_child_info_Color_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_info_ContourMax_get")]
  public static extern double surface_child_info_ContourMax_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_info_ContourMax_set")]
  public static extern void surface_child_info_ContourMax_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_info_ContourMin_get")]
  public static extern double surface_child_info_ContourMin_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_info_ContourMin_set")]
  public static extern void surface_child_info_ContourMin_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_info_Feature_get")]
  public static extern string surface_child_info_Feature_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_info_Feature_set")]
  public static extern void surface_child_info_Feature_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_info_Guid_get")]
  public static extern Guid surface_child_info_Guid_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_info_Guid_set")]
  public static extern void surface_child_info_Guid_set(HandleRef jarg1, Guid jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_info_IsClosed_get")]
  public static extern bool surface_child_info_IsClosed_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_info_IsClosed_set")]
  public static extern void surface_child_info_IsClosed_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_info_Name_get")]
  public static extern string surface_child_info_Name_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_info_Name_set")]
  public static extern void surface_child_info_Name_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// RenderMode crosses as a 16-bit short, not as an int.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_info_RenderMode_get")]
  public static extern short surface_child_info_RenderMode_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_info_RenderMode_set")]
  public static extern void surface_child_info_RenderMode_set(HandleRef jarg1, short jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_info_SWIGUpcast")]
  public static extern IntPtr surface_child_info_SWIGUpcast(IntPtr jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_info_SourceName_get")]
  public static extern string surface_child_info_SourceName_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_info_SourceName_set")]
  public static extern void surface_child_info_SourceName_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_info_SurfaceArea_get")]
  public static extern double surface_child_info_SurfaceArea_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_info_SurfaceArea_set")]
  public static extern void surface_child_info_SurfaceArea_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_info_SurfaceUnits_get")]
  public static extern string surface_child_info_SurfaceUnits_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_info_SurfaceUnits_set")]
  public static extern void surface_child_info_SurfaceUnits_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_info_SurfaceVolume_get")]
  public static extern double surface_child_info_SurfaceVolume_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_info_SurfaceVolume_set")]
  public static extern void surface_child_info_SurfaceVolume_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_info_Transparency_get")]
  public static extern double surface_child_info_Transparency_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_info_Transparency_set")]
  public static extern void surface_child_info_Transparency_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_info_Visible_get")]
  public static extern bool surface_child_info_Visible_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_info_Visible_set")]
  public static extern void surface_child_info_Visible_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_info_VolumeConfidenceInterval_get")]
  public static extern double surface_child_info_VolumeConfidenceInterval_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_info_VolumeConfidenceInterval_set")]
  public static extern void surface_child_info_VolumeConfidenceInterval_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// surface_child_vector has the smaller five-entry set.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_vector_Add")]
  public static extern void surface_child_vector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_vector_Clear")]
  public static extern void surface_child_vector_Clear(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_vector_Count_get")]
  public static extern int surface_child_vector_Count_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_vector_getitem")]
  public static extern IntPtr surface_child_vector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_child_vector_setitem")]
  public static extern void surface_child_vector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// The children member is returned as a raw pointer.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_info_Children_get")]
  public static extern IntPtr surface_info_Children_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_info_Children_set")]
  public static extern void surface_info_Children_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_info_Color_get")]
  public static extern int surface_info_Color_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_info_Color_set")]
  public static extern void surface_info_Color_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_info_GeosurfaceFile_get")]
  public static extern string surface_info_GeosurfaceFile_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_info_GeosurfaceFile_set")]
  public static extern void surface_info_GeosurfaceFile_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_info_IsGeosurface_get")]
  public static extern bool surface_info_IsGeosurface_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_info_IsGeosurface_set")]
  public static extern void surface_info_IsGeosurface_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_info_MultiColored_get")]
  public static extern bool surface_info_MultiColored_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_info_MultiColored_set")]
  public static extern void surface_info_MultiColored_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_info_Name_get")]
  public static extern string surface_info_Name_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_info_Name_set")]
  public static extern void surface_info_Name_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_info_Number_get")]
  public static extern int surface_info_Number_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_info_Number_set")]
  public static extern void surface_info_Number_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// RenderMode is a short here as well.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_info_RenderMode_get")]
  public static extern short surface_info_RenderMode_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_info_RenderMode_set")]
  public static extern void surface_info_RenderMode_set(HandleRef jarg1, short jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_info_SWIGUpcast")]
  public static extern IntPtr surface_info_SWIGUpcast(IntPtr jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_info_SourceDataFile_get")]
  public static extern string surface_info_SourceDataFile_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_info_SourceDataFile_set")]
  public static extern void surface_info_SourceDataFile_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_info_Transparency_get")]
  public static extern double surface_info_Transparency_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_info_Transparency_set")]
  public static extern void surface_info_Transparency_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_info_Visible_get")]
  public static extern bool surface_info_Visible_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_info_Visible_set")]
  public static extern void surface_info_Visible_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_info_VoxelLevel_get")]
  public static extern double surface_info_VoxelLevel_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_info_VoxelLevel_set")]
  public static extern void surface_info_VoxelLevel_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// surface_vector has the smaller five-entry set.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_vector_Add")]
  public static extern void surface_vector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_vector_Clear")]
  public static extern void surface_vector_Clear(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_vector_Count_get")]
  public static extern int surface_vector_Count_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_vector_getitem")]
  public static extern IntPtr surface_vector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_surface_vector_setitem")]
  public static extern void surface_vector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// The vector_info accessors are BOOL, double, string and int pairs.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_ClipByDirection_get")]
  public static extern bool vector_info_ClipByDirection_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_ClipByDirection_set")]
  public static extern void vector_info_ClipByDirection_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_ClipMaxVal_get")]
  public static extern double vector_info_ClipMaxVal_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_ClipMaxVal_set")]
  public static extern void vector_info_ClipMaxVal_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_ClipMinVal_get")]
  public static extern double vector_info_ClipMinVal_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_ClipMinVal_set")]
  public static extern void vector_info_ClipMinVal_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_DataMaxVal_get")]
  public static extern double vector_info_DataMaxVal_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_DataMaxVal_set")]
  public static extern void vector_info_DataMaxVal_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_DataMinVal_get")]
  public static extern double vector_info_DataMinVal_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_DataMinVal_set")]
  public static extern void vector_info_DataMinVal_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_Declination_get")]
  public static extern double vector_info_Declination_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_Declination_set")]
  public static extern void vector_info_Declination_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_HeightBaseRatio_get")]
  public static extern double vector_info_HeightBaseRatio_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_HeightBaseRatio_set")]
  public static extern void vector_info_HeightBaseRatio_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_Inclination_get")]
  public static extern double vector_info_Inclination_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_Inclination_set")]
  public static extern void vector_info_Inclination_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_InclusionAngle_get")]
  public static extern double vector_info_InclusionAngle_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_InclusionAngle_set")]
  public static extern void vector_info_InclusionAngle_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_MaxBaseCellRatio_get")]
  public static extern double vector_info_MaxBaseCellRatio_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_MaxBaseCellRatio_set")]
  public static extern void vector_info_MaxBaseCellRatio_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_Name_get")]
  public static extern string vector_info_Name_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_Name_set")]
  public static extern void vector_info_Name_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_Number_get")]
  public static extern int vector_info_Number_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_Number_set")]
  public static extern void vector_info_Number_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_SWIGUpcast")]
  public static extern IntPtr vector_info_SWIGUpcast(IntPtr jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_ScaleToAmplitude_get")]
  public static extern bool vector_info_ScaleToAmplitude_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_ScaleToAmplitude_set")]
  public static extern void vector_info_ScaleToAmplitude_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_Source_get")]
  public static extern string vector_info_Source_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_Source_set")]
  public static extern void vector_info_Source_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_Transparency_get")]
  public static extern double vector_info_Transparency_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_Transparency_set")]
  public static extern void vector_info_Transparency_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_VectorScale_get")]
  public static extern double vector_info_VectorScale_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_VectorScale_set")]
  public static extern void vector_info_VectorScale_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_Visible_get")]
  public static extern bool vector_info_Visible_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_Visible_set")]
  public static extern void vector_info_Visible_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// vector_info_vector has the smaller five-entry set.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_vector_Add")]
  public static extern void vector_info_vector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_vector_Clear")]
  public static extern void vector_info_vector_Clear(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_vector_Count_get")]
  public static extern int vector_info_vector_Count_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_vector_getitem")]
  public static extern IntPtr vector_info_vector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_vector_info_vector_setitem")]
  public static extern void vector_info_vector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// String accessors for view_contents: returned buffers are freed with CoTaskMemFree after
  /// copying.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_view_contents_CoordSysName_get")]
  public static extern string view_contents_CoordSysName_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_view_contents_CoordSysName_set")]
  public static extern void view_contents_CoordSysName_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_view_contents_DefaultPlane_get")]
  public static extern string view_contents_DefaultPlane_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_view_contents_DefaultPlane_set")]
  public static extern void view_contents_DefaultPlane_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The collection members are returned as raw pointers, and their setters take HandleRefs.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_view_contents_Groups_get")]
  public static extern IntPtr view_contents_Groups_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_view_contents_Groups_set")]
  public static extern void view_contents_Groups_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_view_contents_Interpretations_get")]
  public static extern IntPtr view_contents_Interpretations_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_view_contents_Interpretations_set")]
  public static extern void view_contents_Interpretations_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_view_contents_Planes_get")]
  public static extern IntPtr view_contents_Planes_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_view_contents_Planes_set")]
  public static extern void view_contents_Planes_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_view_contents_RenderRastersFirst_get")]
  public static extern bool view_contents_RenderRastersFirst_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_view_contents_RenderRastersFirst_set")]
  public static extern void view_contents_RenderRastersFirst_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_view_contents_Surfaces_get")]
  public static extern IntPtr view_contents_Surfaces_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_view_contents_Surfaces_set")]
  public static extern void view_contents_Surfaces_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_view_contents_UnitName_get")]
  public static extern string view_contents_UnitName_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_view_contents_UnitName_set")]
  public static extern void view_contents_UnitName_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_view_contents_Vectors_get")]
  public static extern IntPtr view_contents_Vectors_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_view_contents_Vectors_set")]
  public static extern void view_contents_Vectors_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_view_contents_Voxels_get")]
  public static extern IntPtr view_contents_Voxels_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_view_contents_Voxels_set")]
  public static extern void view_contents_Voxels_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The voxel_info accessors are BOOL, double, int and string pairs.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_info_Box_get")]
  public static extern bool voxel_info_Box_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_info_Box_set")]
  public static extern void voxel_info_Box_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_info_ClipMaxVal_get")]
  public static extern double voxel_info_ClipMaxVal_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_info_ClipMaxVal_set")]
  public static extern void voxel_info_ClipMaxVal_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_info_ClipMinVal_get")]
  public static extern double voxel_info_ClipMinVal_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_info_ClipMinVal_set")]
  public static extern void voxel_info_ClipMinVal_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_info_CurrentResolutionIndex_get")]
  public static extern int voxel_info_CurrentResolutionIndex_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_info_CurrentResolutionIndex_set")]
  public static extern void voxel_info_CurrentResolutionIndex_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_info_DataMaxVal_get")]
  public static extern double voxel_info_DataMaxVal_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_info_DataMaxVal_set")]
  public static extern void voxel_info_DataMaxVal_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_info_DataMinVal_get")]
  public static extern double voxel_info_DataMinVal_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_info_DataMinVal_set")]
  public static extern void voxel_info_DataMinVal_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// The cell counts member is returned as a raw pointer.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_info_FullResolutionCellCounts_get")]
  public static extern IntPtr voxel_info_FullResolutionCellCounts_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_info_FullResolutionCellCounts_set")]
  public static extern void voxel_info_FullResolutionCellCounts_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_info_Name_get")]
  public static extern string voxel_info_Name_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_info_Name_set")]
  public static extern void voxel_info_Name_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_info_NumResolutionIndices_get")]
  public static extern int voxel_info_NumResolutionIndices_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_info_NumResolutionIndices_set")]
  public static extern void voxel_info_NumResolutionIndices_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_info_Number_get")]
  public static extern int voxel_info_Number_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_info_Number_set")]
  public static extern void voxel_info_Number_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_info_SWIGUpcast")]
  public static extern IntPtr voxel_info_SWIGUpcast(IntPtr jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_info_Thematic_get")]
  public static extern bool voxel_info_Thematic_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_info_Thematic_set")]
  public static extern void voxel_info_Thematic_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_info_Transparency_get")]
  public static extern double voxel_info_Transparency_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_info_Transparency_set")]
  public static extern void voxel_info_Transparency_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_info_Visible_get")]
  public static extern bool voxel_info_Visible_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_info_Visible_set")]
  public static extern void voxel_info_Visible_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_info_VoxelFile_get")]
  public static extern string voxel_info_VoxelFile_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_info_VoxelFile_set")]
  public static extern void voxel_info_VoxelFile_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_info_Wireframe_get")]
  public static extern bool voxel_info_Wireframe_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_info_Wireframe_set")]
  public static extern void voxel_info_Wireframe_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// voxel_vector has the smaller five-entry set.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_vector_Add")]
  public static extern void voxel_vector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_vector_Clear")]
  public static extern void voxel_vector_Clear(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_vector_Count_get")]
  public static extern int voxel_vector_Count_get(HandleRef jarg1);

  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_vector_getitem")]
  public static extern IntPtr voxel_vector_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The last entry point of the voxel_vector set: it passes the index and the element's pointer.
  /// </summary>
  [DllImport("geoengine.map.dll", EntryPoint="CSharp_voxel_vector_setitem")]
  public static extern void voxel_vector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);
}

}
