/*
 * Wraps a native object that has one member for each filter parameter type, exposed as properties
 * whose getter and setter call their own pair of geolibPINVOKE functions with swigCPtr. The
 * parameterless constructor creates and owns a native object; Dispose deletes it once when owned
 * and then zeroes the handle, and the finalizer calls Dispose. Getters turn a zero pointer into
 * null and otherwise wrap the member pointer with the ownership flag false. None of the properties
 * check SWIGPendingException, unlike the index and range methods of VectorOfIPGs.
 */
namespace Ixritra.SWIG.Geolib {
using System;
using System.Runtime.InteropServices;

public class u_par_fft2_filt : IDisposable {
  /// <summary>
  /// HandleRef with this as wrapper keeps this object reachable for the duration of each native
  /// property call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; cleared before deletion so it
  /// happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing pointer; passing false leaves deletion to whoever owns the native object.
  /// </summary>
  public u_par_fft2_filt(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, letting other wrappers pass a missing instance to native
  /// code without a managed exception.
  /// </summary>
  public static HandleRef getCPtr(u_par_fft2_filt obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~u_par_fft2_filt() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock keeps an explicit Dispose and a concurrent one from both reaching the delete call.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_u_par_fft2_filt(swigCPtr);
        }
        // The handle is zeroed whether or not it was owned, so property calls after Dispose hand
        // native code a zero pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Setting one property invokes only its own _set function; how the members relate to each other
  /// is decided entirely on the native side.
  /// </summary>
  public bpas_fft2_filt bpas {
    set {
      // The value is passed as the handle from bpas_fft2_filt.getCPtr, so assigning null sends a
      // zero pointer instead of throwing.
      geolibPINVOKE.u_par_fft2_filt_bpas_set(swigCPtr, bpas_fft2_filt.getCPtr(value));
    } 
    get {
      // Each read creates a new wrapper object, so two reads are distinct managed references even
      // when they wrap the same pointer value.
      IntPtr cPtr = geolibPINVOKE.u_par_fft2_filt_bpas_get(swigCPtr);
      // The false ownership flag means this getter never hands ownership of the pointer to the
      // caller.
      bpas_fft2_filt ret = (cPtr == IntPtr.Zero) ? null : new bpas_fft2_filt(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Same shape as bpas: a matching _set/_get pair, null-to-zero on set, zero-to-null on get.
  /// </summary>
  public btwr_fft2_filt btwr {
    set {
      geolibPINVOKE.u_par_fft2_filt_btwr_set(swigCPtr, btwr_fft2_filt.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.u_par_fft2_filt_btwr_get(swigCPtr);
      btwr_fft2_filt ret = (cPtr == IntPtr.Zero) ? null : new btwr_fft2_filt(cPtr, false);
      return ret;
    } 
  }

  public cndn_fft2_filt cndn {
    set {
      geolibPINVOKE.u_par_fft2_filt_cndn_set(swigCPtr, cndn_fft2_filt.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.u_par_fft2_filt_cndn_get(swigCPtr);
      cndn_fft2_filt ret = (cPtr == IntPtr.Zero) ? null : new cndn_fft2_filt(cPtr, false);
      return ret;
    } 
  }

  public cnup_fft2_filt cnup {
    set {
      geolibPINVOKE.u_par_fft2_filt_cnup_set(swigCPtr, cnup_fft2_filt.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.u_par_fft2_filt_cnup_get(swigCPtr);
      cnup_fft2_filt ret = (cPtr == IntPtr.Zero) ? null : new cnup_fft2_filt(cPtr, false);
      return ret;
    } 
  }

  public cosn_fft2_filt cosn {
    set {
      geolibPINVOKE.u_par_fft2_filt_cosn_set(swigCPtr, cosn_fft2_filt.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.u_par_fft2_filt_cosn_get(swigCPtr);
      cosn_fft2_filt ret = (cPtr == IntPtr.Zero) ? null : new cosn_fft2_filt(cPtr, false);
      return ret;
    } 
  }

  public dcos_fft2_filt dcos {
    set {
      geolibPINVOKE.u_par_fft2_filt_dcos_set(swigCPtr, dcos_fft2_filt.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.u_par_fft2_filt_dcos_get(swigCPtr);
      dcos_fft2_filt ret = (cPtr == IntPtr.Zero) ? null : new dcos_fft2_filt(cPtr, false);
      return ret;
    } 
  }

  public dens_fft2_filt dens {
    set {
      geolibPINVOKE.u_par_fft2_filt_dens_set(swigCPtr, dens_fft2_filt.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.u_par_fft2_filt_dens_get(swigCPtr);
      dens_fft2_filt ret = (cPtr == IntPtr.Zero) ? null : new dens_fft2_filt(cPtr, false);
      return ret;
    } 
  }

  public dpas_fft2_filt dpas {
    set {
      geolibPINVOKE.u_par_fft2_filt_dpas_set(swigCPtr, dpas_fft2_filt.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.u_par_fft2_filt_dpas_get(swigCPtr);
      dpas_fft2_filt ret = (cPtr == IntPtr.Zero) ? null : new dpas_fft2_filt(cPtr, false);
      return ret;
    } 
  }

  public drvx_fft2_filt drvx {
    set {
      geolibPINVOKE.u_par_fft2_filt_drvx_set(swigCPtr, drvx_fft2_filt.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.u_par_fft2_filt_drvx_get(swigCPtr);
      drvx_fft2_filt ret = (cPtr == IntPtr.Zero) ? null : new drvx_fft2_filt(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Property order carries no logic; each accessor stands alone, so adding or reordering
  /// properties changes nothing at run time as long as the matching geolibPINVOKE entry points
  /// exist.
  /// </summary>
  public parker_fft2_filt parker {
    set {
      geolibPINVOKE.u_par_fft2_filt_parker_set(swigCPtr, parker_fft2_filt.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.u_par_fft2_filt_parker_get(swigCPtr);
      parker_fft2_filt ret = (cPtr == IntPtr.Zero) ? null : new parker_fft2_filt(cPtr, false);
      return ret;
    } 
  }

  public drvy_fft2_filt drvy {
    set {
      geolibPINVOKE.u_par_fft2_filt_drvy_set(swigCPtr, drvy_fft2_filt.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.u_par_fft2_filt_drvy_get(swigCPtr);
      drvy_fft2_filt ret = (cPtr == IntPtr.Zero) ? null : new drvy_fft2_filt(cPtr, false);
      return ret;
    } 
  }

  public drvz_fft2_filt drvz {
    set {
      geolibPINVOKE.u_par_fft2_filt_drvz_set(swigCPtr, drvz_fft2_filt.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.u_par_fft2_filt_drvz_get(swigCPtr);
      drvz_fft2_filt ret = (cPtr == IntPtr.Zero) ? null : new drvz_fft2_filt(cPtr, false);
      return ret;
    } 
  }

  public gaus_fft2_filt gaus {
    set {
      geolibPINVOKE.u_par_fft2_filt_gaus_set(swigCPtr, gaus_fft2_filt.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.u_par_fft2_filt_gaus_get(swigCPtr);
      gaus_fft2_filt ret = (cPtr == IntPtr.Zero) ? null : new gaus_fft2_filt(cPtr, false);
      return ret;
    } 
  }

  public hpas_fft2_filt hpas {
    set {
      geolibPINVOKE.u_par_fft2_filt_hpas_set(swigCPtr, hpas_fft2_filt.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.u_par_fft2_filt_hpas_get(swigCPtr);
      hpas_fft2_filt ret = (cPtr == IntPtr.Zero) ? null : new hpas_fft2_filt(cPtr, false);
      return ret;
    } 
  }

  public intg_fft2_filt intg {
    set {
      geolibPINVOKE.u_par_fft2_filt_intg_set(swigCPtr, intg_fft2_filt.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.u_par_fft2_filt_intg_get(swigCPtr);
      intg_fft2_filt ret = (cPtr == IntPtr.Zero) ? null : new intg_fft2_filt(cPtr, false);
      return ret;
    } 
  }

  public lpas_fft2_filt lpas {
    set {
      geolibPINVOKE.u_par_fft2_filt_lpas_set(swigCPtr, lpas_fft2_filt.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.u_par_fft2_filt_lpas_get(swigCPtr);
      lpas_fft2_filt ret = (cPtr == IntPtr.Zero) ? null : new lpas_fft2_filt(cPtr, false);
      return ret;
    } 
  }

  public optm_fft2_filt optm {
    set {
      geolibPINVOKE.u_par_fft2_filt_optm_set(swigCPtr, optm_fft2_filt.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.u_par_fft2_filt_optm_get(swigCPtr);
      optm_fft2_filt ret = (cPtr == IntPtr.Zero) ? null : new optm_fft2_filt(cPtr, false);
      return ret;
    } 
  }

  public rede_fft2_filt rede {
    set {
      geolibPINVOKE.u_par_fft2_filt_rede_set(swigCPtr, rede_fft2_filt.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.u_par_fft2_filt_rede_get(swigCPtr);
      rede_fft2_filt ret = (cPtr == IntPtr.Zero) ? null : new rede_fft2_filt(cPtr, false);
      return ret;
    } 
  }

  public redp_fft2_filt redp {
    set {
      geolibPINVOKE.u_par_fft2_filt_redp_set(swigCPtr, redp_fft2_filt.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.u_par_fft2_filt_redp_get(swigCPtr);
      redp_fft2_filt ret = (cPtr == IntPtr.Zero) ? null : new redp_fft2_filt(cPtr, false);
      return ret;
    } 
  }

  public trfp_fft2_filt trfp {
    set {
      geolibPINVOKE.u_par_fft2_filt_trfp_set(swigCPtr, trfp_fft2_filt.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.u_par_fft2_filt_trfp_get(swigCPtr);
      trfp_fft2_filt ret = (cPtr == IntPtr.Zero) ? null : new trfp_fft2_filt(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Native errors raised by these accessors are not surfaced here, because no SWIGPendingException
  /// check follows the call.
  /// </summary>
  public susc_fft2_filt susc {
    set {
      geolibPINVOKE.u_par_fft2_filt_susc_set(swigCPtr, susc_fft2_filt.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.u_par_fft2_filt_susc_get(swigCPtr);
      susc_fft2_filt ret = (cPtr == IntPtr.Zero) ? null : new susc_fft2_filt(cPtr, false);
      return ret;
    } 
  }

  public txyz_fft2_filt txyz {
    set {
      geolibPINVOKE.u_par_fft2_filt_txyz_set(swigCPtr, txyz_fft2_filt.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.u_par_fft2_filt_txyz_get(swigCPtr);
      txyz_fft2_filt ret = (cPtr == IntPtr.Zero) ? null : new txyz_fft2_filt(cPtr, false);
      return ret;
    } 
  }

  public gpsd_fft2_filt gpsd {
    set {
      geolibPINVOKE.u_par_fft2_filt_gpsd_set(swigCPtr, gpsd_fft2_filt.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.u_par_fft2_filt_gpsd_get(swigCPtr);
      gpsd_fft2_filt ret = (cPtr == IntPtr.Zero) ? null : new gpsd_fft2_filt(cPtr, false);
      return ret;
    } 
  }

  public gfilt_fft2_filt gfilt {
    set {
      geolibPINVOKE.u_par_fft2_filt_gfilt_set(swigCPtr, gfilt_fft2_filt.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.u_par_fft2_filt_gfilt_get(swigCPtr);
      gfilt_fft2_filt ret = (cPtr == IntPtr.Zero) ? null : new gfilt_fft2_filt(cPtr, false);
      return ret;
    } 
  }

  public mfilt_fft2_filt mfilt {
    set {
      geolibPINVOKE.u_par_fft2_filt_mfilt_set(swigCPtr, mfilt_fft2_filt.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.u_par_fft2_filt_mfilt_get(swigCPtr);
      mfilt_fft2_filt ret = (cPtr == IntPtr.Zero) ? null : new mfilt_fft2_filt(cPtr, false);
      return ret;
    } 
  }

  public notch_fft2_filt notch {
    set {
      geolibPINVOKE.u_par_fft2_filt_notch_set(swigCPtr, notch_fft2_filt.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.u_par_fft2_filt_notch_get(swigCPtr);
      notch_fft2_filt ret = (cPtr == IntPtr.Zero) ? null : new notch_fft2_filt(cPtr, false);
      return ret;
    } 
  }

  public btwrn_fft2_filt btwrn {
    set {
      geolibPINVOKE.u_par_fft2_filt_btwrn_set(swigCPtr, btwrn_fft2_filt.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.u_par_fft2_filt_btwrn_get(swigCPtr);
      btwrn_fft2_filt ret = (cPtr == IntPtr.Zero) ? null : new btwrn_fft2_filt(cPtr, false);
      return ret;
    } 
  }

  public btwrb_fft2_filt btwrb {
    set {
      geolibPINVOKE.u_par_fft2_filt_btwrb_set(swigCPtr, btwrb_fft2_filt.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.u_par_fft2_filt_btwrb_get(swigCPtr);
      btwrb_fft2_filt ret = (cPtr == IntPtr.Zero) ? null : new btwrb_fft2_filt(cPtr, false);
      return ret;
    } 
  }

  public cosnb_fft2_filt cosnb {
    set {
      geolibPINVOKE.u_par_fft2_filt_cosnb_set(swigCPtr, cosnb_fft2_filt.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.u_par_fft2_filt_cosnb_get(swigCPtr);
      cosnb_fft2_filt ret = (cPtr == IntPtr.Zero) ? null : new cosnb_fft2_filt(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// The only constructor here that creates a new native object; passing true makes this wrapper
  /// responsible for deleting it through Dispose or the finalizer.
  /// </summary>
  public u_par_fft2_filt() : this(geolibPINVOKE.new_u_par_fft2_filt(), true) {
  }

}

}
