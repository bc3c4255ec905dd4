/*
 * Wraps a native render settings object so managed code can read and write its fields through
 * calls into geoengine_mapPINVOKE. Each instance holds a native pointer in a HandleRef and a flag
 * saying whether it owns that memory. The parameterless constructor allocates a fresh native
 * object and owns it, while the (IntPtr, bool) constructor adopts one made elsewhere. Every
 * property getter and setter is a single native call on that pointer, so no value is cached on the
 * managed side. Dispose, or the finalizer if Dispose is never called, frees an owned native object
 * and then zeroes the pointer.
 */
namespace Ixritra.Engine.Map.SWIG {
using Ixritra.Engine.Core.SWIG;

    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The class is not sealed and Dispose is virtual, so a subclass can override Dispose to free
    /// its own native data; the override should then call this Dispose, which clears the handle and
    /// suppresses finalization.
    /// </summary>
    public class render_settings : IDisposable {
        /// <summary>
        /// Pairs the native pointer with this wrapper; passing a HandleRef rather than a bare
        /// IntPtr keeps this object reachable, and so unfinalized, until each native call returns.
        /// It is reset to a zero handle once disposed.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True when this wrapper must delete the native object. It is protected so subclasses can
        /// read or clear it, and Dispose sets it to false before deleting so the delete runs at
        /// most once.
        /// </summary>
        protected bool swigCMemOwn;

        /// <summary>
        /// Adopts an existing native pointer without copying it. Pass cMemoryOwn true only when no
        /// other party will free the pointer, since Dispose and the finalizer will then delete it;
        /// with false the caller stays responsible for freeing it. A zero cPtr is accepted and
        /// makes Dispose free nothing.
        /// </summary>
        public render_settings(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Unwraps an instance for passing into native calls. A null wrapper becomes a zero handle
        /// rather than throwing, so native code receives a null pointer, and a disposed wrapper
        /// also yields a zero handle.
        /// </summary>
        public static HandleRef getCPtr(render_settings obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// This runs only if Dispose was never called, because Dispose suppresses finalization; it
        /// frees an owned native object that managed code did not release. It runs on the finalizer
        /// thread, which is why Dispose takes a lock.
        /// </summary>
        ~render_settings() {
            Dispose();
        }

        public virtual void Dispose() {
            // Locking on this serializes concurrent Dispose calls, so two threads cannot both see
            // a non-zero handle and delete the object twice.
            lock (this) {
                // A zero handle means the object was already disposed or never bound. In that case
                // the block is skipped, so repeated Dispose calls do nothing more.
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        // The flag is cleared before the native delete, so even if Dispose is
                        // entered again the object is never deleted twice.
                        swigCMemOwn = false;
                        geoengine_mapPINVOKE.delete_render_settings(swigCPtr);
                    }
                    // The handle is zeroed whether or not the memory was owned, so a non-owning
                    // wrapper also stops referring to the native object. Any later property access
                    // passes a zero pointer to native code.
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                // This is called even when the handle was already zero, so an explicit Dispose
                // always stops the finalizer from running later.
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Each get or set crosses into native code on every access. Reading Resolution twice makes
        /// two calls, and the two results can differ if native code changed the field in between.
        /// </summary>
        public double Resolution {
            set {
                geoengine_mapPINVOKE.render_settings_Resolution_set(swigCPtr, value);
            }
            get {
                double ret = geoengine_mapPINVOKE.render_settings_Resolution_get(swigCPtr);
                return ret;
            }
        }

        /// <summary>
        /// The int is passed through as is. No range check is made on the managed side, so a
        /// negative value reaches native code unchanged.
        /// </summary>
        public int VideoMem {
            set {
                geoengine_mapPINVOKE.render_settings_VideoMem_set(swigCPtr, value);
            }
            get {
                int ret = geoengine_mapPINVOKE.render_settings_VideoMem_get(swigCPtr);
                return ret;
            }
        }

        /// <summary>
        /// ScaleX, ScaleY and ScaleZ are separate native fields written by separate calls. Setting
        /// a uniform scale of 2 takes three sets, and a reader on another thread between them can
        /// see a mixed scale such as (2, old Y, old Z).
        /// </summary>
        public double ScaleX {
            set {
                geoengine_mapPINVOKE.render_settings_ScaleX_set(swigCPtr, value);
            }
            get {
                double ret = geoengine_mapPINVOKE.render_settings_ScaleX_get(swigCPtr);
                return ret;
            }
        }

        public double ScaleY {
            set {
                geoengine_mapPINVOKE.render_settings_ScaleY_set(swigCPtr, value);
            }
            get {
                double ret = geoengine_mapPINVOKE.render_settings_ScaleY_get(swigCPtr);
                return ret;
            }
        }

        public double ScaleZ {
            set {
                geoengine_mapPINVOKE.render_settings_ScaleZ_set(swigCPtr, value);
            }
            get {
                double ret = geoengine_mapPINVOKE.render_settings_ScaleZ_get(swigCPtr);
                return ret;
            }
        }

        /// <summary>
        /// The bool crosses the boundary through the marshalling declared for these entry points in
        /// geoengine_mapPINVOKE; no conversion happens in this class.
        /// </summary>
        public bool ATI {
            set {
                geoengine_mapPINVOKE.render_settings_ATI_set(swigCPtr, value);
            }
            get {
                bool ret = geoengine_mapPINVOKE.render_settings_ATI_get(swigCPtr);
                return ret;
            }
        }

        /// <summary>
        /// SupportTrueTransparency and TrueTransparency are independent fields. Nothing here stops
        /// TrueTransparency from being set true while SupportTrueTransparency is false.
        /// </summary>
        public bool SupportTrueTransparency {
            set {
                geoengine_mapPINVOKE.render_settings_SupportTrueTransparency_set(swigCPtr, value);
            }
            get {
                bool ret = geoengine_mapPINVOKE.render_settings_SupportTrueTransparency_get(swigCPtr);
                return ret;
            }
        }

        public bool TrueTransparency {
            set {
                geoengine_mapPINVOKE.render_settings_TrueTransparency_set(swigCPtr, value);
            }
            get {
                bool ret = geoengine_mapPINVOKE.render_settings_TrueTransparency_get(swigCPtr);
                return ret;
            }
        }

        public bool HighQualitySpinning {
            set {
                geoengine_mapPINVOKE.render_settings_HighQualitySpinning_set(swigCPtr, value);
            }
            get {
                bool ret = geoengine_mapPINVOKE.render_settings_HighQualitySpinning_get(swigCPtr);
                return ret;
            }
        }

        public bool FixedAxisLocation {
            set {
                geoengine_mapPINVOKE.render_settings_FixedAxisLocation_set(swigCPtr, value);
            }
            get {
                bool ret = geoengine_mapPINVOKE.render_settings_FixedAxisLocation_get(swigCPtr);
                return ret;
            }
        }

        public bool ZoomToVisibleGroups {
            set {
                geoengine_mapPINVOKE.render_settings_ZoomToVisibleGroups_set(swigCPtr, value);
            }
            get {
                bool ret = geoengine_mapPINVOKE.render_settings_ZoomToVisibleGroups_get(swigCPtr);
                return ret;
            }
        }

        public bool AutoRedraw {
            set {
                geoengine_mapPINVOKE.render_settings_AutoRedraw_set(swigCPtr, value);
            }
            get {
                bool ret = geoengine_mapPINVOKE.render_settings_AutoRedraw_get(swigCPtr);
                return ret;
            }
        }

        public GS_D3VOLUME AxisVolume {
            set {
                // getCPtr turns a null value into a zero handle, so assigning null passes a null
                // pointer to the native setter.
                geoengine_mapPINVOKE.render_settings_AxisVolume_set(swigCPtr, GS_D3VOLUME.getCPtr(value));
            }
            get {
                IntPtr cPtr = geoengine_mapPINVOKE.render_settings_AxisVolume_get(swigCPtr);
                // A zero pointer yields null. Otherwise a new wrapper is built with cMemoryOwn
                // false, so disposing or finalizing it never deletes the native volume. Two reads
                // give distinct wrapper objects even when the pointer is the same, so compare them
                // by getCPtr handle, not by reference.
                GS_D3VOLUME ret = (cPtr == IntPtr.Zero) ? null : new GS_D3VOLUME(cPtr, false);
                return ret;
            }
        }

        /// <summary>
        /// Allocates a new native object and takes ownership (true), so this wrapper must be
        /// disposed, or left to the finalizer, to free that memory.
        /// </summary>
        public render_settings() : this(geoengine_mapPINVOKE.new_render_settings(), true) {
        }

  // members the new generation's callers use
  public string ActiveVoxelFile {
    // Strings are marshalled by the P/Invoke declaration on each call. A get returns a new managed
    // string each time, so cache the value locally when reading it in a loop.
    set {
      geoengine_mapPINVOKE.render_settings_ActiveVoxelFile_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_mapPINVOKE.render_settings_ActiveVoxelFile_get(swigCPtr);
      return ret;
    }
  }

  public bool DisplayVoxelsAtHighestResolution {
    set {
      geoengine_mapPINVOKE.render_settings_DisplayVoxelsAtHighestResolution_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.render_settings_DisplayVoxelsAtHighestResolution_get(swigCPtr);
      return ret;
    }
  }

  public bool OrthographicProjection {
    set {
      geoengine_mapPINVOKE.render_settings_OrthographicProjection_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.render_settings_OrthographicProjection_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// The anchor is three independent coordinates. Moving it to (10, 20, 5) takes three sets, and
  /// code that reads the anchor between them sees a partly updated point.
  /// </summary>
  public double ReferencePlaneAnchorX {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneAnchorX_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneAnchorX_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneAnchorY {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneAnchorY_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneAnchorY_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneAnchorZ {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneAnchorZ_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneAnchorZ_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// The increment is only stored; this class applies no stepping itself, and the angle properties
  /// below are set and read independently of it.
  /// </summary>
  public double ReferencePlaneAngleIncrement {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneAngleIncrement_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneAngleIncrement_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// Each angle component is a separate native field. Nothing in this class normalizes values, so
  /// 370 is passed to native code as 370.
  /// </summary>
  public double ReferencePlaneAngleX {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneAngleX_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneAngleX_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneAngleY {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneAngleY_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneAngleY_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneAngleZ {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneAngleZ_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneAngleZ_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// The azimuth is carried as two points, P1 and P2, and a vector, each as X, Y and Z fields. This
  /// class neither derives the vector from the points nor checks that they agree.
  /// </summary>
  public double ReferencePlaneAzimuthP1X {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneAzimuthP1X_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneAzimuthP1X_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneAzimuthP1Y {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneAzimuthP1Y_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneAzimuthP1Y_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneAzimuthP1Z {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneAzimuthP1Z_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneAzimuthP1Z_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneAzimuthP2X {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneAzimuthP2X_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneAzimuthP2X_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneAzimuthP2Y {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneAzimuthP2Y_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneAzimuthP2Y_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneAzimuthP2Z {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneAzimuthP2Z_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneAzimuthP2Z_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneAzimuthVectorX {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneAzimuthVectorX_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneAzimuthVectorX_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneAzimuthVectorY {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneAzimuthVectorY_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneAzimuthVectorY_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneAzimuthVectorZ {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneAzimuthVectorZ_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneAzimuthVectorZ_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// The clip flag, section thickness and clip type are three independent native fields, each set
  /// by its own call.
  /// </summary>
  public bool ReferencePlaneClip {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneClip_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneClip_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneClipSectionThickness {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneClipSectionThickness_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneClipSectionThickness_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// This is a raw int with no enum or range check here; any value is forwarded to native code
  /// unchanged.
  /// </summary>
  public int ReferencePlaneClipType {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneClipType_set(swigCPtr, value);
    }
    get {
      int ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneClipType_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// The flag is stored next to ReferencePlaneDHCollarZGrid and ReferencePlaneDHCollarPointZ. This
  /// class does not compute the collar Z from the grid; it only stores what callers set.
  /// </summary>
  public bool ReferencePlaneDHCalculateCollarZFromGridFlag {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneDHCalculateCollarZFromGridFlag_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneDHCalculateCollarZFromGridFlag_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneDHCollarPointX {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneDHCollarPointX_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneDHCollarPointX_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneDHCollarPointY {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneDHCollarPointY_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneDHCollarPointY_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneDHCollarPointZ {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneDHCollarPointZ_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneDHCollarPointZ_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// No null or empty check is made here; the value goes straight to the native setter.
  /// </summary>
  public string ReferencePlaneDHCollarZGrid {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneDHCollarZGrid_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneDHCollarZGrid_get(swigCPtr);
      return ret;
    }
  }

  public string ReferencePlaneDHDescription {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneDHDescription_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneDHDescription_get(swigCPtr);
      return ret;
    }
  }

  public string ReferencePlaneDHName {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneDHName_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneDHName_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// The extension length and ReferencePlaneDHTargetExtensionFlag are stored separately, and
  /// setting one does not touch the other in this class.
  /// </summary>
  public double ReferencePlaneDHTargetExtension {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneDHTargetExtension_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneDHTargetExtension_get(swigCPtr);
      return ret;
    }
  }

  public bool ReferencePlaneDHTargetExtensionFlag {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneDHTargetExtensionFlag_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneDHTargetExtensionFlag_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneDHTargetPointX {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneDHTargetPointX_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneDHTargetPointX_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneDHTargetPointY {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneDHTargetPointY_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneDHTargetPointY_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneDHTargetPointZ {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneDHTargetPointZ_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneDHTargetPointZ_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// ReferencePlaneDeviationsList is held as a single string, and this class does not parse or
  /// validate its contents.
  /// </summary>
  public bool ReferencePlaneDeviationsFlag {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneDeviationsFlag_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneDeviationsFlag_get(swigCPtr);
      return ret;
    }
  }

  public string ReferencePlaneDeviationsList {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneDeviationsList_set(swigCPtr, value);
    }
    get {
      string ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneDeviationsList_get(swigCPtr);
      return ret;
    }
  }

  public bool ReferencePlaneFillVisible {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneFillVisible_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneFillVisible_get(swigCPtr);
      return ret;
    }
  }

  public bool ReferencePlaneGridLinesVisible {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneGridLinesVisible_set(swigCPtr, value);
    }
    get {
      bool ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneGridLinesVisible_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// Like the angle increment, this value is only stored; no property here moves the plane by it.
  /// </summary>
  public double ReferencePlaneMoveIncrement {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneMoveIncrement_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneMoveIncrement_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// The Original P1 to P3 points and the current P1 to P3 points from ReferencePlaneP1X onward are
  /// separate native fields. This class does not copy one set into the other, so restoring the
  /// original plane means reading each Original coordinate and writing it to the matching current
  /// one.
  /// </summary>
  public double ReferencePlaneOriginalP1X {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneOriginalP1X_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneOriginalP1X_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneOriginalP1Y {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneOriginalP1Y_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneOriginalP1Y_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneOriginalP1Z {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneOriginalP1Z_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneOriginalP1Z_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneOriginalP2X {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneOriginalP2X_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneOriginalP2X_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneOriginalP2Y {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneOriginalP2Y_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneOriginalP2Y_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneOriginalP2Z {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneOriginalP2Z_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneOriginalP2Z_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneOriginalP3X {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneOriginalP3X_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneOriginalP3X_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneOriginalP3Y {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneOriginalP3Y_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneOriginalP3Y_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneOriginalP3Z {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneOriginalP3Z_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneOriginalP3Z_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// The plane is three points, each with three coordinate fields, so setting a whole plane takes
  /// nine calls. The points are not checked here for being distinct or non-collinear.
  /// </summary>
  public double ReferencePlaneP1X {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneP1X_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneP1X_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneP1Y {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneP1Y_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneP1Y_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneP1Z {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneP1Z_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneP1Z_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneP2X {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneP2X_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneP2X_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneP2Y {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneP2Y_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneP2Y_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneP2Z {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneP2Z_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneP2Z_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneP3X {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneP3X_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneP3X_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneP3Y {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneP3Y_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneP3Y_get(swigCPtr);
      return ret;
    }
  }

  public double ReferencePlaneP3Z {
    set {
      geoengine_mapPINVOKE.render_settings_ReferencePlaneP3Z_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.render_settings_ReferencePlaneP3Z_get(swigCPtr);
      return ret;
    }
  }
}
}
