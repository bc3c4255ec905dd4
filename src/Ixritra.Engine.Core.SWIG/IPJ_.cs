/*
 * Wraps a native object by handle and forwards each call to geoengine_corePINVOKE with that handle
 * as the first argument. Both ipCreate factories return null for a zero native pointer. Otherwise
 * they return a wrapper that does not own the object. For such a wrapper Dispose only zeroes the
 * handle, and Destroy is the call that passes it to IPJ__Destroy. Every method returns the native
 * short result unchanged.
 */
namespace Ixritra.Engine.Core.SWIG
{
  public class IPJ_ : global::System.IDisposable
  {
    /// <summary>
    /// Pairs the native pointer with this wrapper, which keeps the wrapper reachable until each
    /// P/Invoke call that uses it returns.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// True only when the constructor is told so; both factories pass false.
    /// </summary>
    protected bool swigCMemOwn;

    public IPJ_(global::System.IntPtr cPtr, bool cMemoryOwn)
    {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Null maps to a zero-pointer HandleRef, so a null IPJ_ argument reaches native code as a null
    /// pointer.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(IPJ_ obj)
    {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Under lock(this), a non-owning wrapper has its handle zeroed, and a repeat call finds it
    /// zero and only suppresses finalization. An owning wrapper clears its flag and throws
    /// MethodAccessException before zeroing, so only a second call zeroes it. The class has no
    /// finalizer, so nothing runs unless the caller disposes.
    /// </summary>
    public virtual void Dispose()
    {
      lock (this)
      {
        if (swigCPtr.Handle != global::System.IntPtr.Zero)
        {
          if (swigCMemOwn)
          {
            swigCMemOwn = false;
            throw new global::System.MethodAccessException("C++ destructor does not have public access");
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        global::System.GC.SuppressFinalize(this);
      }
    }

    public static IPJ_ ipCreate(string arg0, string arg1)
    {
      global::System.IntPtr cPtr = geoengine_corePINVOKE.IPJ__ipCreate__SWIG_0(arg0, arg1);
      return (cPtr == global::System.IntPtr.Zero) ? null : new IPJ_(cPtr, false);
    }

    public static IPJ_ ipCreate(IIPJ arg0, IIPJ arg1)
    {
      global::System.IntPtr cPtr = geoengine_corePINVOKE.IPJ__ipCreate__SWIG_1(IIPJ.getCPtr(arg0), IIPJ.getCPtr(arg1));
      return (cPtr == global::System.IntPtr.Zero) ? null : new IPJ_(cPtr, false);
    }

    /// <summary>
    /// Leaves swigCPtr as it was, so later calls on this wrapper still send the same pointer.
    /// </summary>
    public virtual void Destroy()
    {
      geoengine_corePINVOKE.IPJ__Destroy(swigCPtr);
    }

    public virtual global::System.IntPtr pGetInternal()
    {
      return geoengine_corePINVOKE.IPJ__pGetInternal(swigCPtr);
    }

    /// <summary>
    /// The four doubles go by ref, so the native call can overwrite the caller's variables in
    /// place.
    /// </summary>
    public virtual short sProjBoundingRect(ref double arg0, ref double arg1, ref double arg2, ref double arg3)
    {
      return geoengine_corePINVOKE.IPJ__sProjBoundingRect__SWIG_0(swigCPtr, ref arg0, ref arg1, ref arg2, ref arg3);
    }

    public virtual short sProjBoundingRect2(ref double arg0, ref double arg1, ref double arg2, ref double arg3, double arg4)
    {
      return geoengine_corePINVOKE.IPJ__sProjBoundingRect2(swigCPtr, ref arg0, ref arg1, ref arg2, ref arg3, arg4);
    }

    public virtual short sProjBoundingRectRes2(ref double arg0, ref double arg1, ref double arg2, ref double arg3, ref double arg4, double arg5)
    {
      return geoengine_corePINVOKE.IPJ__sProjBoundingRectRes2(swigCPtr, ref arg0, ref arg1, ref arg2, ref arg3, ref arg4, arg5);
    }

    public virtual short sProjBoundingRect(GS_D2AREA arg0)
    {
      return geoengine_corePINVOKE.IPJ__sProjBoundingRect__SWIG_1(swigCPtr, GS_D2AREA.getCPtr(arg0));
    }

    public virtual short sProjBoundingVolume(GS_D3VOLUME arg0)
    {
      short ret = geoengine_corePINVOKE.IPJ__sProjBoundingVolume(swigCPtr, GS_D3VOLUME.getCPtr(arg0));
      // Only this method in the class checks for an exception queued by the native side and
      // rethrows it here as a managed exception.
      if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual short sConvertVV(IVV arg0, IVV arg1)
    {
      return geoengine_corePINVOKE.IPJ__sConvertVV(swigCPtr, IVV.getCPtr(arg0), IVV.getCPtr(arg1));
    }

    public virtual short sConvertVV3(IVV arg0, IVV arg1, IVV arg2)
    {
      return geoengine_corePINVOKE.IPJ__sConvertVV3(swigCPtr, IVV.getCPtr(arg0), IVV.getCPtr(arg1), IVV.getCPtr(arg2));
    }

    public virtual short sConvertXYZ(ref double arg0, ref double arg1, ref double arg2)
    {
      return geoengine_corePINVOKE.IPJ__sConvertXYZ(swigCPtr, ref arg0, ref arg1, ref arg2);
    }

    public virtual short sConvertXY(ref double arg0, ref double arg1)
    {
      return geoengine_corePINVOKE.IPJ__sConvertXY(swigCPtr, ref arg0, ref arg1);
    }

    public virtual short sClipPLY(double arg0, double arg1, double arg2, double arg3, double arg4, IPLY arg5)
    {
      return geoengine_corePINVOKE.IPJ__sClipPLY(swigCPtr, arg0, arg1, arg2, arg3, arg4, IPLY.getCPtr(arg5));
    }
  }
}
