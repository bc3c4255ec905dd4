/*
 * Wraps a native three-dimensional grid addressed by slice, row and column. It can create, copy,
 * resize, read, write, fill, transform, clip and combine grids. Static factories return null for a
 * zero pointer and otherwise a wrapper with cMemoryOwn false. Instance methods forward swigCPtr,
 * while the static arithmetic helpers take the result grid first and the operands after. Status
 * codes come back as short unchanged, and a few methods also rethrow a managed exception the
 * native side queued during the call.
 */
namespace Ixritra.Engine.Core.SWIG
{
  public class IPG : global::System.IDisposable
  {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// Set only by the constructor. Dispose throws while it is true and resets it first, so a
    /// second call can finish.
    /// </summary>
    protected bool swigCMemOwn;

    public IPG(global::System.IntPtr cPtr, bool cMemoryOwn)
    {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public static global::System.Runtime.InteropServices.HandleRef getCPtr(IPG obj)
    {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Root class, so no base Dispose is called. Monitor re-entrancy is not needed here.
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

    public static IPG ipCreate(uint iSlice, uint iRow, uint iColumn, short gsType, bool isMemBased)
    {
      // A zero pointer from native creation becomes null, so callers must check for null before
      // use. gsType and isMemBased are passed through unchanged.
      global::System.IntPtr cPtr = geoengine_corePINVOKE.IPG_ipCreate(iSlice, iRow, iColumn, gsType, isMemBased);
      return (cPtr == global::System.IntPtr.Zero) ? null : new IPG(cPtr, false);
    }

    /// <summary>
    /// The source is passed through getCPtr, so a null source sends a zero handle. Each factory
    /// result is a new non-owning wrapper.
    /// </summary>
    public static IPG ipCreateClone(IPG arg0)
    {
      global::System.IntPtr cPtr = geoengine_corePINVOKE.IPG_ipCreateClone(IPG.getCPtr(arg0));
      return (cPtr == global::System.IntPtr.Zero) ? null : new IPG(cPtr, false);
    }

    public static IPG ipCreateDeserialize(IBF arg0)
    {
      global::System.IntPtr cPtr = geoengine_corePINVOKE.IPG_ipCreateDeserialize(IBF.getCPtr(arg0));
      return (cPtr == global::System.IntPtr.Zero) ? null : new IPG(cPtr, false);
    }

    public static IPG ipCreateEdgePoints(IPG arg0)
    {
      global::System.IntPtr cPtr = geoengine_corePINVOKE.IPG_ipCreateEdgePoints(IPG.getCPtr(arg0));
      return (cPtr == global::System.IntPtr.Zero) ? null : new IPG(cPtr, false);
    }

    /// <summary>
    /// Writes into the given IBF and returns the native status. ipCreateDeserialize is the matching
    /// factory that reads one back.
    /// </summary>
    public virtual short Serialize(IBF arg0)
    {
      return geoengine_corePINVOKE.IPG_Serialize(swigCPtr, IBF.getCPtr(arg0));
    }

    public virtual short sElementDataType()
    {
      return geoengine_corePINVOKE.IPG_sElementDataType(swigCPtr);
    }

    public virtual void Destroy()
    {
      // Native teardown that leaves swigCPtr set; later calls still pass the same pointer.
      geoengine_corePINVOKE.IPG_Destroy(swigCPtr);
    }

    public virtual uint GetNumberOfSlices()
    {
      return geoengine_corePINVOKE.IPG_GetNumberOfSlices(swigCPtr);
    }

    public virtual uint GetNumberOfRows()
    {
      return geoengine_corePINVOKE.IPG_GetNumberOfRows(swigCPtr);
    }

    public virtual uint GetNumberOfColumns()
    {
      return geoengine_corePINVOKE.IPG_GetNumberOfColumns(swigCPtr);
    }

    public virtual short CopySubsetToDestination(uint startRow, uint startColumn, uint numberOfRows, uint numberOfColumns, uint startRowOnDestination, uint startColumnOnDestination, IPG destination)
    {
      // The source rectangle starts at startRow and startColumn and spans numberOfRows by
      // numberOfColumns. It lands at the destination offsets, and no bounds are checked on this
      // side.
      return geoengine_corePINVOKE.IPG_CopySubsetToDestination(swigCPtr, startRow, startColumn, numberOfRows, numberOfColumns, startRowOnDestination, startColumnOnDestination, IPG.getCPtr(destination));
    }

    public virtual short CopyToDestination(IPG arg0)
    {
      return geoengine_corePINVOKE.IPG_CopyToDestination(swigCPtr, IPG.getCPtr(arg0));
    }

    public virtual short ReAlloc(uint numberOfSlices, uint numberOfRows, uint numberOfColumns)
    {
      // Only the native dimensions change. The wrapper's handle stays the same.
      return geoengine_corePINVOKE.IPG_ReAlloc(swigCPtr, numberOfSlices, numberOfRows, numberOfColumns);
    }

    public virtual short ReadRow(uint iSlice, uint iRow, uint iColumn, uint len, IVV ivv)
    {
      // The three read forms order their coordinates differently: row takes slice, row, column;
      // column takes slice, column, row; trace takes column, row, slice. Arguments must follow
      // each method's own order.
      return geoengine_corePINVOKE.IPG_ReadRow__SWIG_0(swigCPtr, iSlice, iRow, iColumn, len, IVV.getCPtr(ivv));
    }

    public virtual short ReadColumn(uint iSlice, uint iColumn, uint iRow, uint len, IVV ivv)
    {
      return geoengine_corePINVOKE.IPG_ReadColumn__SWIG_0(swigCPtr, iSlice, iColumn, iRow, len, IVV.getCPtr(ivv));
    }

    public virtual short ReadTrace(uint iColumn, uint iRow, uint iSlice, uint len, IVV ivv)
    {
      return geoengine_corePINVOKE.IPG_ReadTrace__SWIG_0(swigCPtr, iColumn, iRow, iSlice, len, IVV.getCPtr(ivv));
    }

    public virtual short ReadRow(uint iSlice, uint iRow, uint iColumn, uint len, byte[] pBuffer)
    {
      // The byte[] overloads use the __SWIG_1 entry points and the IVV overloads use __SWIG_0. The
      // buffer length is not checked against len here.
      return geoengine_corePINVOKE.IPG_ReadRow__SWIG_1(swigCPtr, iSlice, iRow, iColumn, len, pBuffer);
    }

    public virtual short ReadColumn(uint iSlice, uint iColumn, uint iRow, uint len, byte[] pBuffer)
    {
      return geoengine_corePINVOKE.IPG_ReadColumn__SWIG_1(swigCPtr, iSlice, iColumn, iRow, len, pBuffer);
    }

    public virtual short ReadTrace(uint iColumn, uint iRow, uint iSlice, uint len, byte[] pBuffer)
    {
      return geoengine_corePINVOKE.IPG_ReadTrace__SWIG_1(swigCPtr, iColumn, iRow, iSlice, len, pBuffer);
    }

    public virtual short WriteRow(uint iSlice, uint iRow, uint iColumn, uint len, IVV ivv)
    {
      // The writes mirror the reads in argument order and in the IVV and byte[] split.
      return geoengine_corePINVOKE.IPG_WriteRow__SWIG_0(swigCPtr, iSlice, iRow, iColumn, len, IVV.getCPtr(ivv));
    }

    public virtual short WriteColumn(uint iSlice, uint iColumn, uint iRow, uint len, IVV ivv)
    {
      return geoengine_corePINVOKE.IPG_WriteColumn__SWIG_0(swigCPtr, iSlice, iColumn, iRow, len, IVV.getCPtr(ivv));
    }

    public virtual short WriteTrace(uint iColumn, uint iRow, uint iSlice, uint len, IVV ivv)
    {
      return geoengine_corePINVOKE.IPG_WriteTrace__SWIG_0(swigCPtr, iColumn, iRow, iSlice, len, IVV.getCPtr(ivv));
    }

    public virtual short WriteRow(uint iSlice, uint iRow, uint iColumn, uint len, byte[] pBuffer)
    {
      return geoengine_corePINVOKE.IPG_WriteRow__SWIG_1(swigCPtr, iSlice, iRow, iColumn, len, pBuffer);
    }

    public virtual short WriteColumn(uint iSlice, uint iColumn, uint iRow, uint len, byte[] pBuffer)
    {
      return geoengine_corePINVOKE.IPG_WriteColumn__SWIG_1(swigCPtr, iSlice, iColumn, iRow, len, pBuffer);
    }

    public virtual short WriteTrace(uint iColumn, uint iRow, uint iSlice, uint len, byte[] pBuffer)
    {
      return geoengine_corePINVOKE.IPG_WriteTrace__SWIG_1(swigCPtr, iColumn, iRow, iSlice, len, pBuffer);
    }

    public virtual short FillWithDummies()
    {
      return geoengine_corePINVOKE.IPG_FillWithDummies(swigCPtr);
    }

    public virtual short FillWithInteger(int arg0)
    {
      return geoengine_corePINVOKE.IPG_FillWithInteger(swigCPtr, arg0);
    }

    public virtual short FillWithDouble(double arg0)
    {
      return geoengine_corePINVOKE.IPG_FillWithDouble(swigCPtr, arg0);
    }

    public virtual short FillWithVariant(global::System.IntPtr arg0)
    {
      // The variant travels as a raw IntPtr with no conversion on this side.
      return geoengine_corePINVOKE.IPG_FillWithVariant(swigCPtr, arg0);
    }

    public virtual short sAddConst(double value)
    {
      // The instance forms modify this grid. The static sAddConst and sMultiplyConst overloads
      // below write into a separate result grid and use the __SWIG_1 entry points.
      return geoengine_corePINVOKE.IPG_sAddConst__SWIG_0(swigCPtr, value);
    }

    public virtual short sMultiplyConst(double value)
    {
      return geoengine_corePINVOKE.IPG_sMultiplyConst__SWIG_0(swigCPtr, value);
    }

    public virtual short sAddAndMultipltyByConst(double valueToAdd, double valueToMultiply)
    {
      return geoengine_corePINVOKE.IPG_sAddAndMultipltyByConst(swigCPtr, valueToAdd, valueToMultiply);
    }

    public virtual short Expand(IPG outputExpandedPG, PG_EDGE_FILLING edgeFilling)
    {
      // Enum options in this class are sent as their int values. The two Expand overloads reach
      // separate native entry points.
      return geoengine_corePINVOKE.IPG_Expand__SWIG_0(swigCPtr, IPG.getCPtr(outputExpandedPG), (int)edgeFilling);
    }

    public virtual short Expand(IPG outputExpandedPG, double precentageOfExpansion, PG_EXPAND_SHAPE typeofExpansion, int newNX, int newNY)
    {
      // Percentage, shape and the requested newNX and newNY all go across unchanged, and the
      // expanded grid is written into outputExpandedPG.
      return geoengine_corePINVOKE.IPG_Expand__SWIG_1(swigCPtr, IPG.getCPtr(outputExpandedPG), precentageOfExpansion, (int)typeofExpansion, newNX, newNY);
    }

    public virtual short Fill(PGU_FILL_ROLLWT rollOffWeightingOption, double valueToRollOffTo, int RollDist, int Mxf, int Mxp, double absLimitOnAmplitudes, double absLimitOnEdgeAmplitudes, int EdgeWidth)
    {
      // All eight tuning values pass through unchanged, and the roll-off option is sent as an int.
      return geoengine_corePINVOKE.IPG_Fill(swigCPtr, (int)rollOffWeightingOption, valueToRollOffTo, RollDist, Mxf, Mxp, absLimitOnAmplitudes, absLimitOnEdgeAmplitudes, EdgeWidth);
    }

    public virtual short FillAndSmooth(PGU_FILL_ROLLWT rollOffWeightingOption, double valueToRollOffTo, int RollDist, int Mxf, int Mxp, double absLimitOnAmplitudes, double absLimitOnEdgeAmplitudes, int EdgeWidth, int iNPass, string referencefilePath)
    {
      // Same settings as Fill plus a pass count and a reference file path. A queued native
      // exception is rethrown after the call, so the status is then not returned.
      short ret = geoengine_corePINVOKE.IPG_FillAndSmooth(swigCPtr, (int)rollOffWeightingOption, valueToRollOffTo, RollDist, Mxf, Mxp, absLimitOnAmplitudes, absLimitOnEdgeAmplitudes, EdgeWidth, iNPass, referencefilePath);
      if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual short RefFile(string filePath)
    {
      short ret = geoengine_corePINVOKE.IPG_RefFile(swigCPtr, filePath);
      if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual short sApplyRefFileBooleanMask(string filePath)
    {
      // Like RefFile, this checks for a pending native exception before returning the status.
      short ret = geoengine_corePINVOKE.IPG_sApplyRefFileBooleanMask(swigCPtr, filePath);
      if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual short FFTForwardTransform()
    {
      return geoengine_corePINVOKE.IPG_FFTForwardTransform(swigCPtr);
    }

    public virtual short FFTInverseTransform()
    {
      return geoengine_corePINVOKE.IPG_FFTInverseTransform(swigCPtr);
    }

    public virtual short Trend(IPG trendedPager, ITrend trend, TREND_OPTIONS options, TREND_BASE_OPTIONS baseOptions, double Xo, double Yo, double spaceingInX, double spaceingInY)
    {
      // This grid is the input and trendedPager receives the result. The origin and spacing pass
      // through unchanged.
      return geoengine_corePINVOKE.IPG_Trend(swigCPtr, IPG.getCPtr(trendedPager), ITrend.getCPtr(trend), (int)options, (int)baseOptions, Xo, Yo, spaceingInX, spaceingInY);
    }

    public virtual short Clip(double minimumValueOrrDummyForNoMinimumClip, double maximumValueOrrDummyForNoMinimumClip, PG_CLIP clipType)
    {
      // Each bound's name says a dummy value means no clip on that side. The clip type is sent as
      // an int.
      return geoengine_corePINVOKE.IPG_Clip(swigCPtr, minimumValueOrrDummyForNoMinimumClip, maximumValueOrrDummyForNoMinimumClip, (int)clipType);
    }

    public virtual short sStatistics(IST arg0)
    {
      return geoengine_corePINVOKE.IPG_sStatistics(swigCPtr, IST.getCPtr(arg0));
    }

    public virtual short sReadBF(IBF arg0, SWIGTYPE_p_PG_3D_DIR arg1, SWIGTYPE_p_PG_BF_CONV arg2, bool arg3, bool arg4, bool arg5, byte[] arg6)
    {
      // The two p_ wrappers are passed as pointers and arg6 as a byte array. A pending native
      // exception is rethrown after the call.
      short ret = geoengine_corePINVOKE.IPG_sReadBF(swigCPtr, IBF.getCPtr(arg0), SWIGTYPE_p_PG_3D_DIR.getCPtr(arg1), SWIGTYPE_p_PG_BF_CONV.getCPtr(arg2), arg3, arg4, arg5, arg6);
      if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual void OptimizeY()
    {
      geoengine_corePINVOKE.IPG_OptimizeY(swigCPtr);
    }

    public static short sMath(VectorOfIPGs pgVector, IMT arg1)
    {
      // Static, and it works on a whole vector of grids with one IMT. It is one of the methods
      // that rethrows a queued native exception.
      short ret = geoengine_corePINVOKE.IPG_sMath(VectorOfIPGs.getCPtr(pgVector), IMT.getCPtr(arg1));
      if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static short sAddConst(IPG resultPager, IPG firstPager, double value)
    {
      return geoengine_corePINVOKE.IPG_sAddConst__SWIG_1(IPG.getCPtr(resultPager), IPG.getCPtr(firstPager), value);
    }

    public static short sMultiplyConst(IPG resultPager, IPG firstPager, double value)
    {
      return geoengine_corePINVOKE.IPG_sMultiplyConst__SWIG_1(IPG.getCPtr(resultPager), IPG.getCPtr(firstPager), value);
    }

    public static short sAddPG(IPG resultPager, IPG firstPager, IPG secondPager)
    {
      // The static two-grid operations put the result first, then the operands; the 2PG forms also
      // take a multiplier after each operand.
      return geoengine_corePINVOKE.IPG_sAddPG(IPG.getCPtr(resultPager), IPG.getCPtr(firstPager), IPG.getCPtr(secondPager));
    }

    public static short sMultiplyPG(IPG resultPager, IPG firstPager, IPG secondPager)
    {
      return geoengine_corePINVOKE.IPG_sMultiplyPG(IPG.getCPtr(resultPager), IPG.getCPtr(firstPager), IPG.getCPtr(secondPager));
    }

    public static short sDividePG(IPG resultPager, IPG firstPager, IPG secondPager)
    {
      return geoengine_corePINVOKE.IPG_sDividePG(IPG.getCPtr(resultPager), IPG.getCPtr(firstPager), IPG.getCPtr(secondPager));
    }

    public static short sAdd2PG(IPG resultPager, IPG firstPager, double firstPagerMultiplier, IPG secondPager, double secondPagerMultiplier)
    {
      return geoengine_corePINVOKE.IPG_sAdd2PG(IPG.getCPtr(resultPager), IPG.getCPtr(firstPager), firstPagerMultiplier, IPG.getCPtr(secondPager), secondPagerMultiplier);
    }

    public static short sMultiply2PG(IPG resultPager, IPG firstPager, double firstPagerMultiplier, IPG secondPager, double secondPagerMultiplier)
    {
      return geoengine_corePINVOKE.IPG_sMultiply2PG(IPG.getCPtr(resultPager), IPG.getCPtr(firstPager), firstPagerMultiplier, IPG.getCPtr(secondPager), secondPagerMultiplier);
    }

    public static short sDivide2PG(IPG resultPager, IPG firstPager, double firstPagerMultiplier, IPG secondPager, double secondPagerMultiplier)
    {
      return geoengine_corePINVOKE.IPG_sDivide2PG(IPG.getCPtr(resultPager), IPG.getCPtr(firstPager), firstPagerMultiplier, IPG.getCPtr(secondPager), secondPagerMultiplier);
    }

  // members the new generation's callers use
  public virtual short sReplaceValue(double dOld, double dNew) {
    // dOld and dNew pass through unchanged, and the native status is returned as it is.
    short ret = geoengine_corePINVOKE.IPG_sReplaceValue(swigCPtr, dOld, dNew);
    return ret;
  }
}
}
