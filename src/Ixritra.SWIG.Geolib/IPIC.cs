/*
 * Wraps a native picture object. Static factories create one, either empty or from an IBF, and
 * instance methods forward the held handle to geolibPINVOKE to copy, name, measure, save and load
 * it. Null handling and disposal follow the same pattern as the grid wrapper.
 */
namespace Ixritra.SWIG.Geolib
{
  public class IPIC : global::System.IDisposable
  {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    protected bool swigCMemOwn;

    public IPIC(global::System.IntPtr cPtr, bool cMemoryOwn)
    {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public static global::System.Runtime.InteropServices.HandleRef getCPtr(IPIC obj)
    {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// As in the grid wrapper, this zeroes the handle without a native free and throws only when
    /// the wrapper was constructed as owner.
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

    /// <summary>
    /// Returns null when the native create gives a zero pointer; the wrapper is marked as not
    /// owning the memory.
    /// </summary>
    public static IPIC ipCreate()
    {
      global::System.IntPtr cPtr = geolibPINVOKE.IPIC_ipCreate();
      return (cPtr == global::System.IntPtr.Zero) ? null : new IPIC(cPtr, false);
    }

    public static IPIC ipCreateS(IBF arg0)
    {
      global::System.IntPtr cPtr = geolibPINVOKE.IPIC_ipCreateS(IBF.getCPtr(arg0));
      return (cPtr == global::System.IntPtr.Zero) ? null : new IPIC(cPtr, false);
    }

    public virtual void Destroy()
    {
      geolibPINVOKE.IPIC_Destroy(swigCPtr);
    }

    /// <summary>
    /// Returns the raw native pointer unwrapped, so nothing in this class tracks or frees what it
    /// refers to.
    /// </summary>
    public virtual global::System.IntPtr pGetInternal()
    {
      return geolibPINVOKE.IPIC_pGetInternal(swigCPtr);
    }

    public virtual short sSerial(IBF arg0)
    {
      return geolibPINVOKE.IPIC_sSerial(swigCPtr, IBF.getCPtr(arg0));
    }

    /// <summary>
    /// Returns the native side's answer as a bool; the managed handle itself is not inspected here.
    /// </summary>
    public virtual bool fTestHandle()
    {
      return geolibPINVOKE.IPIC_fTestHandle(swigCPtr);
    }

    public virtual short sCopy(IPIC arg0)
    {
      return geolibPINVOKE.IPIC_sCopy(swigCPtr, IPIC.getCPtr(arg0));
    }

    public virtual short sSetName(string arg0)
    {
      return geolibPINVOKE.IPIC_sSetName(swigCPtr, arg0);
    }

    /// <summary>
    /// The name is marshalled from native memory on each call; nothing is cached in the wrapper.
    /// </summary>
    public virtual string pcName()
    {
      return geolibPINVOKE.IPIC_pcName(swigCPtr);
    }

    public virtual int lWidth()
    {
      return geolibPINVOKE.IPIC_lWidth(swigCPtr);
    }

    public virtual int lHeight()
    {
      return geolibPINVOKE.IPIC_lHeight(swigCPtr);
    }

    public virtual short sSave(string arg0)
    {
      return geolibPINVOKE.IPIC_sSave(swigCPtr, arg0);
    }

    /// <summary>
    /// Both wrappers become zero pointers when null, and arg2 is passed unchanged.
    /// </summary>
    public virtual short sLoadAGG(IAGG arg0, IIPJ arg1, int arg2)
    {
      return geolibPINVOKE.IPIC_sLoadAGG(swigCPtr, IAGG.getCPtr(arg0), IIPJ.getCPtr(arg1), arg2);
    }
  }
}
