namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

class geolibPINVOKE {

  public class SWIGPendingException {
    [ThreadStatic]
    private static Exception pendingException = null;
    private static int numExceptionsPending = 0;

    public static bool Pending {
      get {
        bool pending = false;
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    public static void Set(Exception e) {
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      lock(typeof(geolibPINVOKE)) {
        numExceptionsPending++;
      }
    }

    public static Exception Retrieve() {
      Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock(typeof(geolibPINVOKE)) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }

  [DllImport("geolib", EntryPoint="CSharp_DB_FID_dFidIncr_get")]
  public static extern double DB_FID_dFidIncr_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_DB_FID_dFidIncr_set")]
  public static extern void DB_FID_dFidIncr_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_DB_FID_dFidStart_get")]
  public static extern double DB_FID_dFidStart_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_DB_FID_dFidStart_set")]
  public static extern void DB_FID_dFidStart_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_DOCUMENT_OPEN_INFO_strLogin_get")]
  public static extern global::System.IntPtr DOCUMENT_OPEN_INFO_strLogin_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_DOCUMENT_OPEN_INFO_strLogin_set")]
  public static extern void DOCUMENT_OPEN_INFO_strLogin_set(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_DOCUMENT_OPEN_INFO_strPassword_get")]
  public static extern global::System.IntPtr DOCUMENT_OPEN_INFO_strPassword_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_DOCUMENT_OPEN_INFO_strPassword_set")]
  public static extern void DOCUMENT_OPEN_INFO_strPassword_set(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_FFT2_FILTER_eFilter_get")]
  public static extern int FFT2_FILTER_eFilter_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_FFT2_FILTER_eFilter_set")]
  public static extern void FFT2_FILTER_eFilter_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_FFT2_FILTER_u_par_get")]
  public static extern global::System.IntPtr FFT2_FILTER_u_par_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_FFT2_FILTER_u_par_set")]
  public static extern void FFT2_FILTER_u_par_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_FFT2_GEOMAG_dDec_get")]
  public static extern double FFT2_GEOMAG_dDec_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_FFT2_GEOMAG_dDec_set")]
  public static extern void FFT2_GEOMAG_dDec_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_FFT2_GEOMAG_dInc_get")]
  public static extern double FFT2_GEOMAG_dInc_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_FFT2_GEOMAG_dInc_set")]
  public static extern void FFT2_GEOMAG_dInc_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_FFT2_GEOMAG_dT_get")]
  public static extern double FFT2_GEOMAG_dT_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_FFT2_GEOMAG_dT_set")]
  public static extern void FFT2_GEOMAG_dT_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_FFT2_INFO_dDx_get")]
  public static extern double FFT2_INFO_dDx_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_FFT2_INFO_dDx_set")]
  public static extern void FFT2_INFO_dDx_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_FFT2_INFO_dDy_get")]
  public static extern double FFT2_INFO_dDy_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_FFT2_INFO_dDy_set")]
  public static extern void FFT2_INFO_dDy_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_FFT2_INFO_dQx_get")]
  public static extern double FFT2_INFO_dQx_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_FFT2_INFO_dQx_set")]
  public static extern void FFT2_INFO_dQx_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_FFT2_INFO_dQy_get")]
  public static extern double FFT2_INFO_dQy_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_FFT2_INFO_dQy_set")]
  public static extern void FFT2_INFO_dQy_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_FFT2_INFO_dRot_get")]
  public static extern double FFT2_INFO_dRot_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_FFT2_INFO_dRot_set")]
  public static extern void FFT2_INFO_dRot_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_FFT2_INFO_dWx_get")]
  public static extern double FFT2_INFO_dWx_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_FFT2_INFO_dWx_set")]
  public static extern void FFT2_INFO_dWx_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_FFT2_INFO_dWy_get")]
  public static extern double FFT2_INFO_dWy_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_FFT2_INFO_dWy_set")]
  public static extern void FFT2_INFO_dWy_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_FFT2_INFO_lNx_get")]
  public static extern int FFT2_INFO_lNx_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_FFT2_INFO_lNx_set")]
  public static extern void FFT2_INFO_lNx_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_FFT2_INFO_lNy_get")]
  public static extern int FFT2_INFO_lNy_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_FFT2_INFO_lNy_set")]
  public static extern void FFT2_INFO_lNy_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_GS_D2AREA_dMaxX_get")]
  public static extern double GS_D2AREA_dMaxX_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_GS_D2AREA_dMaxX_set")]
  public static extern void GS_D2AREA_dMaxX_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_GS_D2AREA_dMaxY_get")]
  public static extern double GS_D2AREA_dMaxY_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_GS_D2AREA_dMaxY_set")]
  public static extern void GS_D2AREA_dMaxY_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_GS_D2AREA_dMinX_get")]
  public static extern double GS_D2AREA_dMinX_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_GS_D2AREA_dMinX_set")]
  public static extern void GS_D2AREA_dMinX_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_GS_D2AREA_dMinY_get")]
  public static extern double GS_D2AREA_dMinY_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_GS_D2AREA_dMinY_set")]
  public static extern void GS_D2AREA_dMinY_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_GS_D2LINE_P1_get")]
  public static extern global::System.IntPtr GS_D2LINE_P1_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_GS_D2LINE_P1_set")]
  public static extern void GS_D2LINE_P1_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_GS_D2LINE_P2_get")]
  public static extern global::System.IntPtr GS_D2LINE_P2_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_GS_D2LINE_P2_set")]
  public static extern void GS_D2LINE_P2_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_GS_L2POINT_lX_get")]
  public static extern int GS_L2POINT_lX_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_GS_L2POINT_lX_set")]
  public static extern void GS_L2POINT_lX_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_GS_L2POINT_lY_get")]
  public static extern int GS_L2POINT_lY_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_GS_L2POINT_lY_set")]
  public static extern void GS_L2POINT_lY_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_GS_L3LINE_P1_get")]
  public static extern global::System.IntPtr GS_L3LINE_P1_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_GS_L3LINE_P1_set")]
  public static extern void GS_L3LINE_P1_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_GS_L3LINE_P2_get")]
  public static extern global::System.IntPtr GS_L3LINE_P2_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_GS_L3LINE_P2_set")]
  public static extern void GS_L3LINE_P2_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_GS_L3POINT_lX_get")]
  public static extern int GS_L3POINT_lX_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_GS_L3POINT_lX_set")]
  public static extern void GS_L3POINT_lX_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_GS_L3POINT_lY_get")]
  public static extern int GS_L3POINT_lY_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_GS_L3POINT_lY_set")]
  public static extern void GS_L3POINT_lY_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_GS_L3POINT_lZ_get")]
  public static extern int GS_L3POINT_lZ_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_GS_L3POINT_lZ_set")]
  public static extern void GS_L3POINT_lZ_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_GS_L3VOLUME_lMaxX_get")]
  public static extern int GS_L3VOLUME_lMaxX_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_GS_L3VOLUME_lMaxX_set")]
  public static extern void GS_L3VOLUME_lMaxX_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_GS_L3VOLUME_lMaxY_get")]
  public static extern int GS_L3VOLUME_lMaxY_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_GS_L3VOLUME_lMaxY_set")]
  public static extern void GS_L3VOLUME_lMaxY_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_GS_L3VOLUME_lMaxZ_get")]
  public static extern int GS_L3VOLUME_lMaxZ_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_GS_L3VOLUME_lMaxZ_set")]
  public static extern void GS_L3VOLUME_lMaxZ_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_GS_L3VOLUME_lMinX_get")]
  public static extern int GS_L3VOLUME_lMinX_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_GS_L3VOLUME_lMinX_set")]
  public static extern void GS_L3VOLUME_lMinX_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_GS_L3VOLUME_lMinY_get")]
  public static extern int GS_L3VOLUME_lMinY_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_GS_L3VOLUME_lMinY_set")]
  public static extern void GS_L3VOLUME_lMinY_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_GS_L3VOLUME_lMinZ_get")]
  public static extern int GS_L3VOLUME_lMinZ_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_GS_L3VOLUME_lMinZ_set")]
  public static extern void GS_L3VOLUME_lMinZ_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_HGD_INFO_dDx_get")]
  public static extern double HGD_INFO_dDx_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_HGD_INFO_dDx_set")]
  public static extern void HGD_INFO_dDx_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_HGD_INFO_dDy_get")]
  public static extern double HGD_INFO_dDy_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_HGD_INFO_dDy_set")]
  public static extern void HGD_INFO_dDy_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_HGD_INFO_dXo_get")]
  public static extern double HGD_INFO_dXo_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_HGD_INFO_dXo_set")]
  public static extern void HGD_INFO_dXo_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_HGD_INFO_dYo_get")]
  public static extern double HGD_INFO_dYo_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_HGD_INFO_dYo_set")]
  public static extern void HGD_INFO_dYo_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_HGD_INFO_lX_get")]
  public static extern int HGD_INFO_lX_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_HGD_INFO_lX_set")]
  public static extern void HGD_INFO_lX_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_HGD_INFO_lY_get")]
  public static extern int HGD_INFO_lY_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_HGD_INFO_lY_set")]
  public static extern void HGD_INFO_lY_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_HGD_INFO_sDataType_get")]
  public static extern short HGD_INFO_sDataType_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_HGD_INFO_sDataType_set")]
  public static extern void HGD_INFO_sDataType_set(global::System.Runtime.InteropServices.HandleRef jarg1, short jarg2);

  [DllImport("geolib", EntryPoint="CSharp_HGD_REQUEST_INFO_Area_get")]
  public static extern global::System.IntPtr HGD_REQUEST_INFO_Area_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_HGD_REQUEST_INFO_Area_set")]
  public static extern void HGD_REQUEST_INFO_Area_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_HGD_REQUEST_INFO_bData_get")]
  public static extern bool HGD_REQUEST_INFO_bData_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_HGD_REQUEST_INFO_bData_set")]
  public static extern void HGD_REQUEST_INFO_bData_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_HGD_REQUEST_INFO_dCellSize_get")]
  public static extern double HGD_REQUEST_INFO_dCellSize_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_HGD_REQUEST_INFO_dCellSize_set")]
  public static extern void HGD_REQUEST_INFO_dCellSize_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_HGD_REQUEST_INFO_dSigFig_get")]
  public static extern double HGD_REQUEST_INFO_dSigFig_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_HGD_REQUEST_INFO_dSigFig_set")]
  public static extern void HGD_REQUEST_INFO_dSigFig_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_HGD_REQUEST_INFO_lNX_get")]
  public static extern int HGD_REQUEST_INFO_lNX_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_HGD_REQUEST_INFO_lNX_set")]
  public static extern void HGD_REQUEST_INFO_lNX_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_HGD_REQUEST_INFO_lNY_get")]
  public static extern int HGD_REQUEST_INFO_lNY_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_HGD_REQUEST_INFO_lNY_set")]
  public static extern void HGD_REQUEST_INFO_lNY_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_AddVOXDToView")]
  public static extern short I3DView_AddVOXDToView(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, string jarg3, bool jarg4);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_AddVoxelToView")]
  public static extern short I3DView_AddVoxelToView(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, string jarg4, bool jarg5);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_AddVoxelToViewWithDefaultTransform")]
  public static extern short I3DView_AddVoxelToViewWithDefaultTransform(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, int jarg4, string jarg5, bool jarg6);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_ColourTool")]
  public static extern void I3DView_ColourTool(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_Disconnect")]
  public static extern void I3DView_Disconnect(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_GetAxisSettings")]
  public static extern global::System.IntPtr I3DView_GetAxisSettings(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_GetGroupColourTransform")]
  public static extern global::System.IntPtr I3DView_GetGroupColourTransform(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_GetMVIEW3D")]
  public static extern global::System.IntPtr I3DView_GetMVIEW3D(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_GetRenderSettings")]
  public static extern global::System.IntPtr I3DView_GetRenderSettings(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_GetShadow")]
  public static extern void I3DView_GetShadow(global::System.Runtime.InteropServices.HandleRef jarg1, ref double jarg2, ref double jarg3, ref double jarg4);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_GetShowShadow")]
  public static extern bool I3DView_GetShowShadow(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_GetViewContents")]
  public static extern global::System.IntPtr I3DView_GetViewContents(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_GetViewDistance")]
  public static extern double I3DView_GetViewDistance(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_GetViewMode")]
  public static extern int I3DView_GetViewMode(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_GetViewOffset")]
  public static extern void I3DView_GetViewOffset(global::System.Runtime.InteropServices.HandleRef jarg1, ref double jarg2, ref double jarg3, ref double jarg4, ref double jarg5, ref double jarg6, ref double jarg7);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_GetViewRotation")]
  public static extern void I3DView_GetViewRotation(global::System.Runtime.InteropServices.HandleRef jarg1, ref double jarg2, ref double jarg3, ref double jarg4);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_GetViewScale")]
  public static extern void I3DView_GetViewScale(global::System.Runtime.InteropServices.HandleRef jarg1, ref double jarg2, ref double jarg3, ref double jarg4);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_GetVoxStats")]
  public static extern global::System.IntPtr I3DView_GetVoxStats(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, ref string jarg3, ref string jarg4, ref string jarg5, ref string jarg6, ref string jarg7, ref string jarg8, ref string jarg9);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_PlotVoxelColourBar")]
  public static extern void I3DView_PlotVoxelColourBar(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_QueryShadowLocation")]
  public static extern void I3DView_QueryShadowLocation(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_Redraw")]
  public static extern void I3DView_Redraw(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2, bool jarg3);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_RegisterCallbacks")]
  public static extern void I3DView_RegisterCallbacks(global::System.Runtime.InteropServices.HandleRef jarg1, global::Ixritra.SWIG.Geolib.I3DView.ConnectCallback jarg2, global::Ixritra.SWIG.Geolib.I3DView.DisconnectCallback jarg3, global::Ixritra.SWIG.Geolib.I3DView.ShadowCallback jarg4);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_ReorderGroups")]
  public static extern void I3DView_ReorderGroups(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SWIGUpcast")]
  public static extern global::System.IntPtr I3DView_SWIGUpcast(global::System.IntPtr jarg1);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetAxisSettings")]
  public static extern void I3DView_SetAxisSettings(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetClipRange")]
  public static extern void I3DView_SetClipRange(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, double jarg3, double jarg4);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetColour")]
  public static extern void I3DView_SetColour(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetDefaultPlane")]
  public static extern void I3DView_SetDefaultPlane(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetDisplayBox")]
  public static extern void I3DView_SetDisplayBox(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, bool jarg3);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetGP")]
  public static extern void I3DView_SetGP(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetGroupColourTransform")]
  public static extern void I3DView_SetGroupColourTransform(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetPlaneOffset")]
  public static extern void I3DView_SetPlaneOffset(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, double jarg3);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetPlaneReliefBase")]
  public static extern void I3DView_SetPlaneReliefBase(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, double jarg3);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetPlaneReliefClip")]
  public static extern void I3DView_SetPlaneReliefClip(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, double jarg3, double jarg4);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetPlaneReliefGrid")]
  public static extern global::System.IntPtr I3DView_SetPlaneReliefGrid(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetPlaneReliefSample")]
  public static extern void I3DView_SetPlaneReliefSample(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetPlaneReliefScale")]
  public static extern void I3DView_SetPlaneReliefScale(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, double jarg3);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetPlaneTransparency")]
  public static extern void I3DView_SetPlaneTransparency(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, double jarg3);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetPlaneVisible")]
  public static extern void I3DView_SetPlaneVisible(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, bool jarg3);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetRenderRastersFirst")]
  public static extern void I3DView_SetRenderRastersFirst(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetRenderSettings")]
  public static extern void I3DView_SetRenderSettings(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetShadow")]
  public static extern void I3DView_SetShadow(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetShowShadow")]
  public static extern void I3DView_SetShowShadow(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetSize")]
  public static extern bool I3DView_SetSize(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetTransparency")]
  public static extern void I3DView_SetTransparency(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, double jarg3);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetViewDistance")]
  public static extern void I3DView_SetViewDistance(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetViewMode")]
  public static extern void I3DView_SetViewMode(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetViewOffset")]
  public static extern void I3DView_SetViewOffset(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2, double jarg3, double jarg4, ref double jarg5, ref double jarg6, ref double jarg7, bool jarg8);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetViewRotation")]
  public static extern void I3DView_SetViewRotation(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetViewScale")]
  public static extern void I3DView_SetViewScale(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetVisible")]
  public static extern void I3DView_SetVisible(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, bool jarg3);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetWireframe")]
  public static extern void I3DView_SetWireframe(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, bool jarg3);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetXClipRange")]
  public static extern void I3DView_SetXClipRange(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, double jarg4, double jarg5);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetXClipRangeMulti")]
  public static extern void I3DView_SetXClipRangeMulti(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetXRotatedClipping")]
  public static extern void I3DView_SetXRotatedClipping(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, bool jarg4, double jarg5, double jarg6, ref double jarg7, ref double jarg8, ref double jarg9, ref double jarg10);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetXRotatedClippingMulti")]
  public static extern void I3DView_SetXRotatedClippingMulti(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetYClipRange")]
  public static extern void I3DView_SetYClipRange(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, double jarg4, double jarg5);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetYClipRangeMulti")]
  public static extern void I3DView_SetYClipRangeMulti(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetYRotatedClipping")]
  public static extern void I3DView_SetYRotatedClipping(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, bool jarg4, double jarg5, double jarg6, ref double jarg7, ref double jarg8, ref double jarg9, ref double jarg10);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetYRotatedClippingMulti")]
  public static extern void I3DView_SetYRotatedClippingMulti(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetZClipRange")]
  public static extern void I3DView_SetZClipRange(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, double jarg4, double jarg5);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetZClipRangeMulti")]
  public static extern void I3DView_SetZClipRangeMulti(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetZRotatedClipping")]
  public static extern void I3DView_SetZRotatedClipping(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, bool jarg4, double jarg5, double jarg6, ref double jarg7, ref double jarg8, ref double jarg9, ref double jarg10);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_SetZRotatedClippingMulti")]
  public static extern void I3DView_SetZRotatedClippingMulti(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_VoxelMetadata")]
  public static extern void I3DView_VoxelMetadata(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_VoxelProperties")]
  public static extern void I3DView_VoxelProperties(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_bDelete")]
  public static extern bool I3DView_bDelete(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_bDeletePlane")]
  public static extern bool I3DView_bDeletePlane(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_bRename")]
  public static extern bool I3DView_bRename(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, ref string jarg3);

  [DllImport("geolib", EntryPoint="CSharp_I3DView_bRenamePlane")]
  public static extern bool I3DView_bRenamePlane(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IAGG_Destroy")]
  public static extern void IAGG_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IAGG_SetBright")]
  public static extern void IAGG_SetBright(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IAGG_SetModel")]
  public static extern void IAGG_SetModel(global::System.Runtime.InteropServices.HandleRef jarg1, short jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IAGG_bCanOpenIMG")]
  public static extern bool IAGG_bCanOpenIMG(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IAGG_dGetBright")]
  public static extern double IAGG_dGetBright(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IAGG_ipCreate__SWIG_0")]
  public static extern global::System.IntPtr IAGG_ipCreate__SWIG_0();

  [DllImport("geolib", EntryPoint="CSharp_IAGG_ipCreate__SWIG_1")]
  public static extern global::System.IntPtr IAGG_ipCreate__SWIG_1(global::System.IntPtr jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IAGG_pGetInternal")]
  public static extern global::System.IntPtr IAGG_pGetInternal(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IAGG_sLayerIMG")]
  public static extern short IAGG_sLayerIMG(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, int jarg3, string jarg4, double jarg5, bool jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IAGG_sToGeoColor")]
  public static extern short IAGG_sToGeoColor(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, double jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IArcCore_EnableDisable")]
  public static extern void IArcCore_EnableDisable(bool jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IArcCore_Release")]
  public static extern void IArcCore_Release();

  [DllImport("geolib", EntryPoint="CSharp_IArcCore_eLicType")]
  public static extern int IArcCore_eLicType(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IArcCore_ipGlobal")]
  public static extern global::System.IntPtr IArcCore_ipGlobal(ref int jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IArcGeoDatabase_Destroy")]
  public static extern void IArcGeoDatabase_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IArcGeoDatabase_ipCreateDataset__SWIG_0")]
  public static extern global::System.IntPtr IArcGeoDatabase_ipCreateDataset__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, bool jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IArcGeoDatabase_ipCreateDataset__SWIG_1")]
  public static extern global::System.IntPtr IArcGeoDatabase_ipCreateDataset__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IArcGeoDatabase_ipCreateFile")]
  public static extern global::System.IntPtr IArcGeoDatabase_ipCreateFile(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IArcGeoDatabase_ipCreateNewFileSDE")]
  public static extern global::System.IntPtr IArcGeoDatabase_ipCreateNewFileSDE(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2, string jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IArcGeoDatabase_ipCreatePersonal")]
  public static extern global::System.IntPtr IArcGeoDatabase_ipCreatePersonal(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IArcGeoDatabase_ipCreateSDE")]
  public static extern global::System.IntPtr IArcGeoDatabase_ipCreateSDE(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2, string jarg3, bool jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IArcGeoDatabase_sIterateDatasets__SWIG_0")]
  public static extern short IArcGeoDatabase_sIterateDatasets__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::Ixritra.SWIG.Geolib.IArcGeoDatabase.sIterateDatasetsCallback jarg2, bool jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IArcGeoDatabase_sIterateDatasets__SWIG_1")]
  public static extern short IArcGeoDatabase_sIterateDatasets__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::Ixritra.SWIG.Geolib.IArcGeoDatabase.sIterateDatasetsCallback jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IArcGeoDataset_Destroy")]
  public static extern void IArcGeoDataset_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IArcGeoDataset_GetExportFileName")]
  public static extern void IArcGeoDataset_GetExportFileName(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IArcGeoDataset_bIsContainer")]
  public static extern bool IArcGeoDataset_bIsContainer(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IArcGeoDataset_eType")]
  public static extern int IArcGeoDataset_eType(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IArcGeoDataset_ipFromIntPtr")]
  public static extern global::System.IntPtr IArcGeoDataset_ipFromIntPtr(global::System.IntPtr jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IArcGeoDataset_pcGetHierarchy")]
  public static extern string IArcGeoDataset_pcGetHierarchy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IArcGeoDataset_pcGetKey")]
  public static extern string IArcGeoDataset_pcGetKey(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IArcGeoDataset_pcGetName")]
  public static extern string IArcGeoDataset_pcGetName(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IArcGeoDataset_sExport")]
  public static extern short IArcGeoDataset_sExport(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IArcGeoDataset_sGetMeta")]
  public static extern short IArcGeoDataset_sGetMeta(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IArcGeoDataset_sGetProjection")]
  public static extern short IArcGeoDataset_sGetProjection(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IArcGeoDataset_sIterateDatasets")]
  public static extern short IArcGeoDataset_sIterateDatasets(global::System.Runtime.InteropServices.HandleRef jarg1, global::Ixritra.SWIG.Geolib.IArcGeoDatabase.sIterateDatasetsCallback jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBF_Destroy")]
  public static extern void IBF_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBF_RequestEnlarge")]
  public static extern void IBF_RequestEnlarge(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBF_SetDestroy")]
  public static extern void IBF_SetDestroy(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBF_SetLocked")]
  public static extern void IBF_SetLocked(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBF_bChangesLost")]
  public static extern bool IBF_bChangesLost(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBF_bLocked")]
  public static extern bool IBF_bLocked(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBF_bQueryRead")]
  public static extern bool IBF_bQueryRead(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBF_bQueryWrite")]
  public static extern bool IBF_bQueryWrite(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBF_bTranModified")]
  public static extern bool IBF_bTranModified(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBF_bValid")]
  public static extern bool IBF_bValid(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBF_hGetMEM")]
  public static extern global::System.IntPtr IBF_hGetMEM(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBF_hGetMP")]
  public static extern global::System.IntPtr IBF_hGetMP(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBF_ipCreate")]
  public static extern global::System.IntPtr IBF_ipCreate(string jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBF_ipCreateFile__SWIG_0")]
  public static extern global::System.IntPtr IBF_ipCreateFile__SWIG_0(string jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBF_ipCreateFile__SWIG_1")]
  public static extern global::System.IntPtr IBF_ipCreateFile__SWIG_1(global::System.IntPtr jarg1, string jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IBF_ipCreateIOB")]
  public static extern global::System.IntPtr IBF_ipCreateIOB(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBF_ipCreateMP")]
  public static extern global::System.IntPtr IBF_ipCreateMP(global::System.IntPtr jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBF_ipCreateMem")]
  public static extern global::System.IntPtr IBF_ipCreateMem(global::System.IntPtr jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBF_ipCreateOleStrm")]
  public static extern global::System.IntPtr IBF_ipCreateOleStrm(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, short jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IBF_ipCreateSBF")]
  public static extern global::System.IntPtr IBF_ipCreateSBF(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IBF_ipCreateStream")]
  public static extern global::System.IntPtr IBF_ipCreateStream(int jarg1, global::System.IntPtr jarg2, global::Ixritra.SWIG.Geolib.IBF.ReadStreamCallback jarg3, global::Ixritra.SWIG.Geolib.IBF.WriteStreamCallback jarg4, global::Ixritra.SWIG.Geolib.IBF.DestroyStreamCallback jarg5, global::Ixritra.SWIG.Geolib.IBF.QueryStreamCallback jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IBF_ipGetAP")]
  public static extern global::System.IntPtr IBF_ipGetAP(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBF_lRead")]
  public static extern int IBF_lRead(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IBF_lReadFortran")]
  public static extern int IBF_lReadFortran(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2, int jarg3, int jarg4, short[] jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IBF_lSeek")]
  public static extern int IBF_lSeek(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IBF_lTell")]
  public static extern int IBF_lTell(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBF_lWrite")]
  public static extern int IBF_lWrite(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IBF_lWriteFortran")]
  public static extern int IBF_lWriteFortran(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2, int jarg3, int jarg4, short jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IBF_lWriteZ")]
  public static extern int IBF_lWriteZ(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBF_pcCoreName")]
  public static extern string IBF_pcCoreName(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBF_pcName")]
  public static extern string IBF_pcName(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBF_sChSize")]
  public static extern short IBF_sChSize(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBF_sChSizeX")]
  public static extern short IBF_sChSizeX(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBF_sCommit")]
  public static extern short IBF_sCommit(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBF_sCompare")]
  public static extern short IBF_sCompare(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IBF_sCompressFile")]
  public static extern short IBF_sCompressFile(string jarg1, string jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IBF_sCompressFileDirect")]
  public static extern short IBF_sCompressFileDirect(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IBF_sCopy")]
  public static extern short IBF_sCopy(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, long jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IBF_sCopyAll")]
  public static extern short IBF_sCopyAll(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBF_sCopyEx")]
  public static extern short IBF_sCopyEx(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, long jarg3, bool jarg4, bool jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IBF_sCopyFile")]
  public static extern short IBF_sCopyFile(string jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBF_sCopyProg")]
  public static extern short IBF_sCopyProg(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, long jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IBF_sDirectCompare")]
  public static extern short IBF_sDirectCompare(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IBF_sDiscard")]
  public static extern short IBF_sDiscard(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBF_sEndComp")]
  public static extern short IBF_sEndComp(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBF_sFlush")]
  public static extern short IBF_sFlush(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBF_sInheritBuff")]
  public static extern short IBF_sInheritBuff(global::System.Runtime.InteropServices.HandleRef jarg1, short jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBF_sInheritComp")]
  public static extern short IBF_sInheritComp(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBF_sInheritTrans")]
  public static extern short IBF_sInheritTrans(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBF_sRead")]
  public static extern short IBF_sRead(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IBF_sReadGString")]
  public static extern short IBF_sReadGString(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IBF_sReadTable")]
  public static extern short IBF_sReadTable(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBF_sSetLevelComp")]
  public static extern short IBF_sSetLevelComp(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBF_sStartReadDecomp")]
  public static extern short IBF_sStartReadDecomp(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IBF_sStartReadDecompX")]
  public static extern short IBF_sStartReadDecompX(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2, long jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IBF_sStartWriteComp")]
  public static extern short IBF_sStartWriteComp(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBF_sUnCompressFile")]
  public static extern short IBF_sUnCompressFile(string jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBF_sUnCompressFileDirect")]
  public static extern short IBF_sUnCompressFileDirect(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBF_sUnInherit")]
  public static extern short IBF_sUnInherit(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBF_sWrite")]
  public static extern short IBF_sWrite(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IBF_sWriteGString")]
  public static extern short IBF_sWriteGString(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBF_sWriteTable")]
  public static extern short IBF_sWriteTable(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBF_sWriteZ")]
  public static extern short IBF_sWriteZ(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBF_ulCRC__SWIG_0")]
  public static extern uint IBF_ulCRC__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2, uint jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IBF_ulCRC__SWIG_1")]
  public static extern uint IBF_ulCRC__SWIG_1(string jarg1, uint jarg2, ref short jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IBF_ulCRC__SWIG_2")]
  public static extern uint IBF_ulCRC__SWIG_2(string jarg1, long jarg2, uint jarg3, ref short jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IBF_xLength")]
  public static extern long IBF_xLength(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBF_xSeek")]
  public static extern long IBF_xSeek(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IBF_xTell")]
  public static extern long IBF_xTell(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBStore_AddBlock")]
  public static extern uint IBStore_AddBlock(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBStore_AddCompresedBlock")]
  public static extern uint IBStore_AddCompresedBlock(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBStore_BlockCRC")]
  public static extern uint IBStore_BlockCRC(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBStore_BlockSize")]
  public static extern long IBStore_BlockSize(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBStore_DeleteBlock")]
  public static extern void IBStore_DeleteBlock(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBStore_Destroy")]
  public static extern void IBStore_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBStore_GetNumberOfInvalidBlocks")]
  public static extern uint IBStore_GetNumberOfInvalidBlocks(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBStore_GetNumberOfInvalidBytes")]
  public static extern long IBStore_GetNumberOfInvalidBytes(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBStore_GetReadBlockHandle")]
  public static extern int IBStore_GetReadBlockHandle(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, ref long jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IBStore_GetRootBlock")]
  public static extern uint IBStore_GetRootBlock(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBStore_ReleaseReadBlockHandle")]
  public static extern void IBStore_ReleaseReadBlockHandle(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBStore_SetRootBock")]
  public static extern void IBStore_SetRootBock(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, uint jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IBStore_ipCreate")]
  public static extern global::System.IntPtr IBStore_ipCreate(string jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBStore_pcName")]
  public static extern string IBStore_pcName(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBStore_sCommit")]
  public static extern short IBStore_sCommit(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBStore_sDiscard")]
  public static extern short IBStore_sDiscard(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBStore_sPack")]
  public static extern short IBStore_sPack(global::System.Runtime.InteropServices.HandleRef jarg1, ref bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBStore_sReadBlock")]
  public static extern short IBStore_sReadBlock(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, ref long jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IBStore_sStats")]
  public static extern short IBStore_sStats(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBStore_ulSequence")]
  public static extern uint IBStore_ulSequence(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBitList_Combine")]
  public static extern void IBitList_Combine(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IBitList_CopyBytes")]
  public static extern void IBitList_CopyBytes(global::System.Runtime.InteropServices.HandleRef jarg1, byte[] jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBitList_Copy__SWIG_0")]
  public static extern void IBitList_Copy__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBitList_Copy__SWIG_1")]
  public static extern void IBitList_Copy__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBitList_Destroy")]
  public static extern void IBitList_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBitList_Invert")]
  public static extern void IBitList_Invert(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBitList_KeepFirst")]
  public static extern void IBitList_KeepFirst(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBitList_SetAllValues")]
  public static extern void IBitList_SetAllValues(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBitList_SetItemValue")]
  public static extern void IBitList_SetItemValue(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, bool jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IBitList_SetMMX")]
  public static extern void IBitList_SetMMX(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBitList_SortedIterate")]
  public static extern void IBitList_SortedIterate(global::System.Runtime.InteropServices.HandleRef jarg1, int[] jarg2, global::System.IntPtr jarg3, global::Ixritra.SWIG.Geolib.IBitList.sSortedIterateCallback jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IBitList_bCompare")]
  public static extern bool IBitList_bCompare(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBitList_bGetItemValue")]
  public static extern bool IBitList_bGetItemValue(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBitList_bGetMMX")]
  public static extern bool IBitList_bGetMMX(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBitList_ipCreate__SWIG_0")]
  public static extern global::System.IntPtr IBitList_ipCreate__SWIG_0(int jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBitList_ipCreate__SWIG_1")]
  public static extern global::System.IntPtr IBitList_ipCreate__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBitList_lCount")]
  public static extern int IBitList_lCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBitList_lFind")]
  public static extern int IBitList_lFind(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, bool jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IBitList_lLength")]
  public static extern int IBitList_lLength(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBitList_lPadItems")]
  public static extern int IBitList_lPadItems(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBitList_lSize")]
  public static extern int IBitList_lSize(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBitList_pulGetBits")]
  [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI4)]
  public static extern uint[] IBitList_pulGetBits(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IBitList_sSerial")]
  public static extern short IBitList_sSerial(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IBitList_sSetLength")]
  public static extern short IBitList_sSetLength(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IClientStateManager_CloseObject")]
  public static extern void IClientStateManager_CloseObject(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IClientStateManager_Destroy")]
  public static extern void IClientStateManager_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IClientStateManager_DestroyObject")]
  public static extern void IClientStateManager_DestroyObject(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IClientStateManager_ipCreate")]
  public static extern global::System.IntPtr IClientStateManager_ipCreate(int jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IClientStateManager_ipOpenObject")]
  public static extern global::System.IntPtr IClientStateManager_ipOpenObject(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IClientStateManager_sCreateObject")]
  public static extern short IClientStateManager_sCreateObject(global::System.Runtime.InteropServices.HandleRef jarg1, ref UTF8RefString jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IClientStateObject_SetDestructor")]
  public static extern void IClientStateObject_SetDestructor(global::System.Runtime.InteropServices.HandleRef jarg1, global::Ixritra.SWIG.Geolib.IClientStateObject.DestructorCallback jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IClientStateObject_SetHandle")]
  public static extern void IClientStateObject_SetHandle(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IClientStateObject_pGetHandle")]
  public static extern global::System.IntPtr IClientStateObject_pGetHandle(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IDAPTest_sMake_DescribeDataSet")]
  public static extern short IDAPTest_sMake_DescribeDataSet(global::System.IntPtr jarg1, string jarg2, string jarg3, string jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IDAPTest_sMake_GetData")]
  public static extern short IDAPTest_sMake_GetData(global::System.IntPtr jarg1, string jarg2, string jarg3, string jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, global::System.Runtime.InteropServices.HandleRef jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IDAPacQuireUtil_sRead")]
  public static extern short IDAPacQuireUtil_sRead(global::System.IntPtr jarg1, string jarg2, ref UTF8RefString jarg3, int jarg4, ref UTF8RefString jarg5, int jarg6, ref UTF8RefString jarg7, int jarg8, ref UTF8RefString jarg9, int jarg10, ref UTF8RefString jarg11, int jarg12, ref bool jarg13, ref bool jarg14, ref UTF8RefString jarg15, int jarg16, ref bool jarg17, ref UTF8RefString jarg18, int jarg19, ref bool jarg20, ref UTF8RefString jarg21, int jarg22, ref bool jarg23, ref bool jarg24, ref bool jarg25, string jarg26);

  [DllImport("geolib", EntryPoint="CSharp_IDAPacQuireUtil_sWrite")]
  public static extern short IDAPacQuireUtil_sWrite(global::System.IntPtr jarg1, string jarg2, string jarg3, string jarg4, string jarg5, string jarg6, bool jarg7, bool jarg8, string jarg9, bool jarg10, string jarg11, bool jarg12, string jarg13, bool jarg14, bool jarg15, bool jarg16, string jarg17);

  [DllImport("geolib", EntryPoint="CSharp_IDBInfo_sGenerate")]
  public static extern short IDBInfo_sGenerate(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IDB_Destroy")]
  public static extern void IDB_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IDB_DestroyExp")]
  public static extern void IDB_DestroyExp(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDB_GetSymbolDate")]
  public static extern double IDB_GetSymbolDate(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDB_GetSymbolLineDate")]
  public static extern double IDB_GetSymbolLineDate(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDB_GetSymbolLineFlight")]
  public static extern int IDB_GetSymbolLineFlight(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDB_GetSymbolLineNumber")]
  public static extern int IDB_GetSymbolLineNumber(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDB_ListAllChannels")]
  public static extern short IDB_ListAllChannels(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDB_ListAllLines")]
  public static extern short IDB_ListAllLines(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDB_ListSelectedLines")]
  public static extern short IDB_ListSelectedLines(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDB_hCreateExp")]
  public static extern global::System.IntPtr IDB_hCreateExp(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDB_hFindSymb")]
  public static extern int IDB_hFindSymb(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, short jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IDB_hGetXYZChan")]
  public static extern int IDB_hGetXYZChan(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDB_hNewSymb")]
  public static extern int IDB_hNewSymb(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, short jarg3, short jarg4, short jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IDB_hNextLine")]
  public static extern int IDB_hNextLine(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDB_ipCreate")]
  public static extern global::System.IntPtr IDB_ipCreate(string jarg1, string jarg2, string jarg3, int jarg4, int jarg5, int jarg6, int jarg7, int jarg8, int jarg9, int jarg10, int jarg11);

  [DllImport("geolib", EntryPoint="CSharp_IDB_ipOpen")]
  public static extern global::System.IntPtr IDB_ipOpen(string jarg1, string jarg2, string jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IDB_lGetChannelLength")]
  public static extern int IDB_lGetChannelLength(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IDB_lGetChannelType")]
  public static extern int IDB_lGetChannelType(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDB_pGetInternal")]
  public static extern global::System.IntPtr IDB_pGetInternal(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IDB_sAddComment")]
  public static extern short IDB_sAddComment(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, bool jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IDB_sApplyExp")]
  public static extern short IDB_sApplyExp(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IDB_sCommit")]
  public static extern short IDB_sCommit(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IDB_sDeleteSymbol")]
  public static extern short IDB_sDeleteSymbol(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDB_sDuplicate")]
  public static extern short IDB_sDuplicate(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IDB_sExportToXML")]
  public static extern short IDB_sExportToXML(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDB_sGetChanOrderLST")]
  public static extern short IDB_sGetChanOrderLST(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDB_sGetFileName")]
  public static extern short IDB_sGetFileName(global::System.Runtime.InteropServices.HandleRef jarg1, ref UTF8RefString jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IDB_sGetIPJ")]
  public static extern short IDB_sGetIPJ(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IDB_sGetMETA")]
  public static extern short IDB_sGetMETA(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDB_sGetSymbolCategory")]
  public static extern short IDB_sGetSymbolCategory(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDB_sGetSymbolName")]
  public static extern short IDB_sGetSymbolName(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IDB_sGetSymbolOwner")]
  public static extern short IDB_sGetSymbolOwner(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDB_sInfo__SWIG_0")]
  public static extern short IDB_sInfo__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IDB_sInfo__SWIG_1")]
  public static extern short IDB_sInfo__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, ref int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IDB_sLockSymb")]
  public static extern short IDB_sLockSymb(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IDB_sReadBlobBF")]
  public static extern short IDB_sReadBlobBF(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IDB_sReadData")]
  public static extern short IDB_sReadData(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IDB_sRunRangrid")]
  public static extern short IDB_sRunRangrid(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, string jarg4, string jarg5, string jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IDB_sSelectLine")]
  public static extern short IDB_sSelectLine(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IDB_sSetChannelDecimals")]
  public static extern short IDB_sSetChannelDecimals(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, short jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IDB_sSetIPJ")]
  public static extern short IDB_sSetIPJ(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IDB_sSetMETA")]
  public static extern short IDB_sSetMETA(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDB_sSetXYZChan")]
  public static extern short IDB_sSetXYZChan(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, string jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IDB_sSymbLST")]
  public static extern short IDB_sSymbLST(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, short jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IDB_sUnLockSymb")]
  public static extern short IDB_sUnLockSymb(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDB_sWriteBlobBF")]
  public static extern short IDB_sWriteBlobBF(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IDB_sWriteData")]
  public static extern short IDB_sWriteData(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IDOCU_Destroy")]
  public static extern void IDOCU_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IDOCU_ipCreate")]
  public static extern global::System.IntPtr IDOCU_ipCreate();

  [DllImport("geolib", EntryPoint="CSharp_IDOCU_pGetInternal")]
  public static extern global::System.IntPtr IDOCU_pGetInternal(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IDOCU_sGetMETA")]
  public static extern short IDOCU_sGetMETA(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDOCU_sOpen")]
  public static extern short IDOCU_sOpen(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDOCU_sSetFile")]
  public static extern short IDOCU_sSetFile(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, string jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IDOCU_sSetFileMeta")]
  public static extern short IDOCU_sSetFileMeta(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, string jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IDOCU_sSetMETA")]
  public static extern short IDOCU_sSetMETA(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDSEL_Destroy")]
  public static extern void IDSEL_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IDSEL_bExtractAsDocument")]
  public static extern bool IDSEL_bExtractAsDocument(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IDSEL_bHasArea")]
  public static extern bool IDSEL_bHasArea(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IDSEL_bHasBoundingRect")]
  public static extern bool IDSEL_bHasBoundingRect(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IDSEL_bHasQuery")]
  public static extern bool IDSEL_bHasQuery(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IDSEL_bHasSize")]
  public static extern bool IDSEL_bHasSize(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IDSEL_bHasVerticalArea")]
  public static extern bool IDSEL_bHasVerticalArea(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IDSEL_dQueryDataSigFig")]
  public static extern double IDSEL_dQueryDataSigFig(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IDSEL_dQueryResolution")]
  public static extern double IDSEL_dQueryResolution(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IDSEL_eQueryPictureQuality")]
  public static extern int IDSEL_eQueryPictureQuality(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IDSEL_ipCreate__SWIG_0")]
  public static extern global::System.IntPtr IDSEL_ipCreate__SWIG_0();

  [DllImport("geolib", EntryPoint="CSharp_IDSEL_ipCreate__SWIG_1")]
  public static extern global::System.IntPtr IDSEL_ipCreate__SWIG_1(global::System.IntPtr jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDSEL_pGetInternal")]
  public static extern global::System.IntPtr IDSEL_pGetInternal(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IDSEL_pcGetQuery")]
  public static extern string IDSEL_pcGetQuery(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IDSEL_sExtractAsDocument")]
  public static extern short IDSEL_sExtractAsDocument(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDSEL_sGetIPJ")]
  public static extern short IDSEL_sGetIPJ(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDSEL_sPictureQuality")]
  public static extern short IDSEL_sPictureQuality(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDSEL_sQueryBoundingRect")]
  public static extern short IDSEL_sQueryBoundingRect(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDSEL_sQuerySize")]
  public static extern short IDSEL_sQuerySize(global::System.Runtime.InteropServices.HandleRef jarg1, ref int jarg2, ref int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IDSEL_sQueryVerticalArea")]
  public static extern short IDSEL_sQueryVerticalArea(global::System.Runtime.InteropServices.HandleRef jarg1, double[] jarg2, double[] jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IDSEL_sSelectRect")]
  public static extern short IDSEL_sSelectRect(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDSEL_sSetIPJ")]
  public static extern short IDSEL_sSetIPJ(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDSEL_sSetResolution")]
  public static extern short IDSEL_sSetResolution(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDSEL_sSetSize")]
  public static extern short IDSEL_sSetSize(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IDapUtil_sCreateSecureToken")]
  public static extern short IDapUtil_sCreateSecureToken(ref UTF8RefString jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDataLinkD_ChangeViewAndGroupNameForErrorReporting")]
  public static extern void IDataLinkD_ChangeViewAndGroupNameForErrorReporting(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IDataLinkD_Destroy")]
  public static extern void IDataLinkD_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IDataLinkD_GetFeatureAttributesFromExtents")]
  public static extern void IDataLinkD_GetFeatureAttributesFromExtents(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IDataLinkD_GetFeatureAttributesFromPoint")]
  public static extern void IDataLinkD_GetFeatureAttributesFromPoint(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, double jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IDataLinkD_bIsValid")]
  public static extern bool IDataLinkD_bIsValid(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IDataLinkD_bSupportGetFeatureAttributes")]
  public static extern bool IDataLinkD_bSupportGetFeatureAttributes(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IDataLinkD_eSource")]
  public static extern int IDataLinkD_eSource(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IDataLinkD_ipCreateArcLYR")]
  public static extern global::System.IntPtr IDataLinkD_ipCreateArcLYR(string jarg1, bool jarg2, string jarg3, string jarg4, bool jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IDataLinkD_ipCreateBING")]
  public static extern global::System.IntPtr IDataLinkD_ipCreateBING(int jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IDataLinkD_ipCreate__SWIG_0")]
  public static extern global::System.IntPtr IDataLinkD_ipCreate__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, bool jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IDataLinkD_ipCreate__SWIG_1")]
  public static extern global::System.IntPtr IDataLinkD_ipCreate__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, bool jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IDataLinkD_pcLinkName")]
  public static extern string IDataLinkD_pcLinkName(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IDataLinkD_sGetAOI")]
  public static extern short IDataLinkD_sGetAOI(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IDataLinkD_sGetIPJ")]
  public static extern short IDataLinkD_sGetIPJ(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDataLinkD_sRenderXPD")]
  public static extern short IDataLinkD_sRenderXPD(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, double jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IDataLinkD_sSerial")]
  public static extern short IDataLinkD_sSerial(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDataLinkD_sWriteXML")]
  public static extern short IDataLinkD_sWriteXML(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDrawUtil_Destroy")]
  public static extern void IDrawUtil_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IDrawUtil_DestroyBitmap")]
  public static extern void IDrawUtil_DestroyBitmap(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDrawUtil_DestroyGraphics")]
  public static extern void IDrawUtil_DestroyGraphics(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDrawUtil_bCanRenderBing")]
  public static extern bool IDrawUtil_bCanRenderBing(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IDrawUtil_ipCreate")]
  public static extern global::System.IntPtr IDrawUtil_ipCreate();

  [DllImport("geolib", EntryPoint="CSharp_IDrawUtil_oCreateBitmap")]
  public static extern global::System.IntPtr IDrawUtil_oCreateBitmap(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, global::System.IntPtr jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IDrawUtil_oCreateGraphics")]
  public static extern global::System.IntPtr IDrawUtil_oCreateGraphics(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IDrawUtil_sCalculateOverlap")]
  public static extern short IDrawUtil_sCalculateOverlap(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, int jarg5, int jarg6, ref float jarg7, ref float jarg8, ref float jarg9, ref float jarg10, ref float jarg11, ref float jarg12, ref float jarg13, ref float jarg14);

  [DllImport("geolib", EntryPoint="CSharp_IDrawUtil_sDrawTransparentBitmapGRAPH")]
  public static extern short IDrawUtil_sDrawTransparentBitmapGRAPH(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2, double jarg3, double jarg4, double jarg5, double jarg6, int jarg7, int jarg8, double jarg9, double jarg10, double jarg11, double jarg12, int jarg13, int jarg14, byte[] jarg15, double jarg16);

  [DllImport("geolib", EntryPoint="CSharp_IDrawUtil_sDrawTransparentBitmapHDC")]
  public static extern short IDrawUtil_sDrawTransparentBitmapHDC(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2, double jarg3, double jarg4, double jarg5, double jarg6, int jarg7, int jarg8, double jarg9, double jarg10, double jarg11, double jarg12, int jarg13, int jarg14, byte[] jarg15, double jarg16);

  [DllImport("geolib", EntryPoint="CSharp_IDrawUtil_sLoadSnapshot")]
  public static extern short IDrawUtil_sLoadSnapshot(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, int jarg3, int jarg4, global::System.IntPtr jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IDrawUtil_sMakeBitmapFromHGD")]
  public static extern short IDrawUtil_sMakeBitmapFromHGD(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, double jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, ref double jarg6, ref double jarg7, ref double jarg8, ref double jarg9, ref int jarg10, ref int jarg11, global::System.Runtime.InteropServices.HandleRef jarg12);

  [DllImport("geolib", EntryPoint="CSharp_IDrawUtil_sRenderDatabase")]
  public static extern short IDrawUtil_sRenderDatabase(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.IntPtr jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, int jarg9);

  [DllImport("geolib", EntryPoint="CSharp_IDrawUtil_sRenderDefault")]
  public static extern short IDrawUtil_sRenderDefault(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2, string jarg3, int jarg4, int jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IDrawUtil_sRenderFromBitmap")]
  public static extern short IDrawUtil_sRenderFromBitmap(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2, string jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IDrawUtil_sRenderHMap")]
  public static extern short IDrawUtil_sRenderHMap(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, int jarg6, int jarg7);

  [DllImport("geolib", EntryPoint="CSharp_IDrawUtil_sRenderServerImage")]
  public static extern short IDrawUtil_sRenderServerImage(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, string jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, global::System.Runtime.InteropServices.HandleRef jarg6, int jarg7, int jarg8, global::System.Runtime.InteropServices.HandleRef jarg9, global::System.IntPtr jarg10);

  [DllImport("geolib", EntryPoint="CSharp_IDrawUtil_sReprojectBitmap")]
  public static extern short IDrawUtil_sReprojectBitmap(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, ref double jarg4, ref double jarg5, ref double jarg6, ref double jarg7, ref int jarg8, ref int jarg9, global::System.Runtime.InteropServices.HandleRef jarg10, bool jarg11, int jarg12);

  [DllImport("geolib", EntryPoint="CSharp_IDrawUtil_sReprojectBitmapTarget")]
  public static extern short IDrawUtil_sReprojectBitmapTarget(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, int jarg9, double jarg10, double jarg11, double jarg12, double jarg13, int jarg14, int jarg15, global::System.Runtime.InteropServices.HandleRef jarg16, bool jarg17, int jarg18);

  [DllImport("geolib", EntryPoint="CSharp_IDrawUtil_sSaveSnapshot")]
  public static extern short IDrawUtil_sSaveSnapshot(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4, global::System.IntPtr jarg5, global::System.IntPtr jarg6, int jarg7, ref int jarg8);

  [DllImport("geolib", EntryPoint="CSharp_IGIS_Destroy")]
  public static extern void IGIS_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IGIS_bIsMIRaster")]
  public static extern bool IGIS_bIsMIRaster(string jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IGIS_ipCreate")]
  public static extern global::System.IntPtr IGIS_ipCreate(string jarg1, string jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IGIS_pGetInternal")]
  public static extern global::System.IntPtr IGIS_pGetInternal(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IGIS_sGetExtents")]
  public static extern short IGIS_sGetExtents(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IGIS_sGetIPJ")]
  public static extern short IGIS_sGetIPJ(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IGIS_sGetMETA")]
  public static extern short IGIS_sGetMETA(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IGIS_sLoadASCII")]
  public static extern short IGIS_sLoadASCII(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IGIS_sLoadMAP")]
  public static extern short IGIS_sLoadMAP(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IGIS_sScanMIRasterTabFile")]
  public static extern short IGIS_sScanMIRasterTabFile(string jarg1, ref UTF8RefString jarg2, int jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IGIS_sSetMETA")]
  public static extern short IGIS_sSetMETA(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IGS_ConvertBuffer")]
  public static extern void IGS_ConvertBuffer(global::System.IntPtr jarg1, short jarg2, global::System.IntPtr jarg3, short jarg4, int jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IGS_GetDoubleDummy")]
  public static extern double IGS_GetDoubleDummy();

  [DllImport("geolib", EntryPoint="CSharp_IGS_GetFloatDummy")]
  public static extern float IGS_GetFloatDummy();

  [DllImport("geolib", EntryPoint="CSharp_IGS_MakeDate")]
  public static extern double IGS_MakeDate(short jarg1, short jarg2, short jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IGS_Size")]
  public static extern int IGS_Size(short jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IGS_sBreakDate")]
  public static extern short IGS_sBreakDate(double jarg1, ref short jarg2, ref short jarg3, ref short jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IGS_sFindG")]
  public static extern short IGS_sFindG(string jarg1, string jarg2, int jarg3, int jarg4, int jarg5, ref UTF8RefString jarg6, int jarg7);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_Destroy")]
  public static extern void IGrid_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_GetActualPager")]
  public static extern global::System.IntPtr IGrid_GetActualPager(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_ipCreateFile")]
  public static extern global::System.IntPtr IGrid_ipCreateFile(short jarg1, string jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_ipCreateMosaic")]
  public static extern global::System.IntPtr IGrid_ipCreateMosaic(global::System.IntPtr jarg1, string jarg2, string jarg3, string jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, double jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_ipCreateNewFile")]
  public static extern global::System.IntPtr IGrid_ipCreateNewFile(short jarg1, short jarg2, int jarg3, int jarg4, string jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_ipCreateOutFile")]
  public static extern global::System.IntPtr IGrid_ipCreateOutFile(short jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_lGetCRC")]
  public static extern int IGrid_lGetCRC(global::System.Runtime.InteropServices.HandleRef jarg1, ref short jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_lNX")]
  public static extern int IGrid_lNX(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_lNY")]
  public static extern int IGrid_lNY(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_pGetInternal")]
  public static extern global::System.IntPtr IGrid_pGetInternal(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_sClipToPolygon")]
  public static extern short IGrid_sClipToPolygon(global::System.IntPtr jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, string jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_sCopy")]
  public static extern short IGrid_sCopy(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_sElementType")]
  public static extern short IGrid_sElementType(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_sGenerateHGD")]
  public static extern short IGrid_sGenerateHGD(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_sGetCopyOfUnderlyingPager")]
  public static extern short IGrid_sGetCopyOfUnderlyingPager(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_sGetDefITR")]
  public static extern short IGrid_sGetDefITR(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_sGetIPJ")]
  public static extern short IGrid_sGetIPJ(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_sGetInfo")]
  public static extern short IGrid_sGetInfo(global::System.Runtime.InteropServices.HandleRef jarg1, ref double jarg2, ref double jarg3, ref double jarg4, ref double jarg5, ref double jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_sGetMETA")]
  public static extern short IGrid_sGetMETA(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_sGetZ")]
  public static extern short IGrid_sGetZ(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2, double jarg3, ref double jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_sGridEdgePPLY")]
  public static extern short IGrid_sGridEdgePPLY(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_sInherit")]
  public static extern short IGrid_sInherit(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, double jarg3, double jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_sQueryKX")]
  public static extern short IGrid_sQueryKX(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_sQueryRender")]
  public static extern short IGrid_sQueryRender(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_sReadX")]
  public static extern short IGrid_sReadX(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_sReadY")]
  public static extern short IGrid_sReadY(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_sReproject")]
  public static extern short IGrid_sReproject(global::System.IntPtr jarg1, string jarg2, string jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_sReprojectAndWindow")]
  public static extern short IGrid_sReprojectAndWindow(global::System.IntPtr jarg1, string jarg2, string jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, double jarg5, double jarg6, double jarg7, double jarg8);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_sSetDefITR")]
  public static extern short IGrid_sSetDefITR(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_sSetIPJ")]
  public static extern short IGrid_sSetIPJ(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_sSetInfo")]
  public static extern short IGrid_sSetInfo(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_sSetMETA")]
  public static extern short IGrid_sSetMETA(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_sSetPager")]
  public static extern short IGrid_sSetPager(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_sStatistics")]
  public static extern short IGrid_sStatistics(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_sStatisticsPolygon")]
  public static extern short IGrid_sStatisticsPolygon(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, int jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IGrid_sWind")]
  public static extern short IGrid_sWind(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, short jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10, short jarg11, int jarg12, string jarg13);

  [DllImport("geolib", EntryPoint="CSharp_IHGDRequest_Destroy")]
  public static extern void IHGDRequest_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IHGDRequest_ipCreate")]
  public static extern global::System.IntPtr IHGDRequest_ipCreate(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, double jarg3, double jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IHGDRequest_pGetInternal")]
  public static extern global::System.IntPtr IHGDRequest_pGetInternal(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IHGDRequest_sGetData")]
  public static extern short IHGDRequest_sGetData(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2, global::Ixritra.SWIG.Geolib.IHGDRequest.sStartCallback jarg3, global::Ixritra.SWIG.Geolib.IHGDRequest.sRowCallback jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IHGDRequest_sGetDataBuffer")]
  public static extern short IHGDRequest_sGetDataBuffer(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, bool jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IHGDRequest_sGetInfo")]
  public static extern short IHGDRequest_sGetInfo(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IHGD_Destroy")]
  public static extern void IHGD_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IHGD_ipCreate")]
  public static extern global::System.IntPtr IHGD_ipCreate(string jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IHGD_pGetInternal")]
  public static extern global::System.IntPtr IHGD_pGetInternal(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IHGD_sGenerateIMG")]
  public static extern short IHGD_sGenerateIMG(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IHGD_sGetIPJ")]
  public static extern short IHGD_sGetIPJ(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IHGD_sGetInfo")]
  public static extern short IHGD_sGetInfo(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IHGD_sGetMETA")]
  public static extern short IHGD_sGetMETA(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IHGD_sSetIPJ")]
  public static extern short IHGD_sSetIPJ(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IHGD_sSetMETA")]
  public static extern short IHGD_sSetMETA(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IHMAP_Destroy")]
  public static extern void IHMAP_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IHMAP_ipCreate")]
  public static extern global::System.IntPtr IHMAP_ipCreate(string jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IHMAP_pGetInternal")]
  public static extern global::System.IntPtr IHMAP_pGetInternal(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IHMAP_sExportMAP")]
  public static extern short IHMAP_sExportMAP(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, double jarg4, string jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IHMAP_sGenerateMVIEW")]
  public static extern short IHMAP_sGenerateMVIEW(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, double jarg3, double jarg4, bool jarg5, bool jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IHMAP_sGetIPJ")]
  public static extern short IHMAP_sGetIPJ(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IHMAP_sGetMETA")]
  public static extern short IHMAP_sGetMETA(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IHMAP_sSetIPJ")]
  public static extern short IHMAP_sSetIPJ(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IHMAP_sSetMETA")]
  public static extern short IHMAP_sSetMETA(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IHXYZ_Destroy")]
  public static extern void IHXYZ_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IHXYZ_ipCreate__SWIG_0")]
  public static extern global::System.IntPtr IHXYZ_ipCreate__SWIG_0(string jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IHXYZ_ipCreate__SWIG_1")]
  public static extern global::System.IntPtr IHXYZ_ipCreate__SWIG_1(string jarg1, string jarg2, string jarg3, string jarg4, string jarg5, global::System.Runtime.InteropServices.HandleRef jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IHXYZ_ipOpen")]
  public static extern global::System.IntPtr IHXYZ_ipOpen(string jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IHXYZ_pGetInternal")]
  public static extern global::System.IntPtr IHXYZ_pGetInternal(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IHXYZ_sGetIPJ")]
  public static extern short IHXYZ_sGetIPJ(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IHXYZ_sGetMETA")]
  public static extern short IHXYZ_sGetMETA(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IHXYZ_sRender")]
  public static extern short IHXYZ_sRender(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.IntPtr jarg3, global::Ixritra.SWIG.Geolib.IHXYZ.sRenderCallback jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IHXYZ_sSetIPJ")]
  public static extern short IHXYZ_sSetIPJ(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IHXYZ_sSetMETA")]
  public static extern short IHXYZ_sSetMETA(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IIGRF_Destroy")]
  public static extern void IIGRF_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IIGRF_ipCreate")]
  public static extern global::System.IntPtr IIGRF_ipCreate(double jarg1, int jarg2, string jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IIGRF_pGetInternal")]
  public static extern global::System.IntPtr IIGRF_pGetInternal(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IIGRF_sCalculate")]
  public static extern short IIGRF_sCalculate(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2, double jarg3, double jarg4, ref double jarg5, ref double jarg6, ref double jarg7);

  [DllImport("geolib", EntryPoint="CSharp_IINI_Clear")]
  public static extern void IINI_Clear(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IINI_Destroy")]
  public static extern void IINI_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IINI_ipCreate__SWIG_0")]
  public static extern global::System.IntPtr IINI_ipCreate__SWIG_0();

  [DllImport("geolib", EntryPoint="CSharp_IINI_ipCreate__SWIG_1")]
  public static extern global::System.IntPtr IINI_ipCreate__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IINI_pGetInternal")]
  public static extern global::System.IntPtr IINI_pGetInternal(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IINI_sGetDouble")]
  public static extern short IINI_sGetDouble(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, ref double jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IINI_sGetLong")]
  public static extern short IINI_sGetLong(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, ref int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IINI_sGetString__SWIG_0")]
  public static extern short IINI_sGetString__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, ref UTF8RefString jarg4, int jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IINI_sGetString__SWIG_1")]
  public static extern short IINI_sGetString__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, ref string jarg4, int jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IINI_sLoad")]
  public static extern short IINI_sLoad(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IINI_sSave")]
  public static extern short IINI_sSave(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, short jarg3, string jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IINI_sSetDouble")]
  public static extern short IINI_sSetDouble(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, double jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IINI_sSetLong")]
  public static extern short IINI_sSetLong(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IINI_sSetString")]
  public static extern short IINI_sSetString(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, string jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_Clear")]
  public static extern void IIPJ_Clear(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_Destroy")]
  public static extern void IIPJ_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_GetDef")]
  public static extern void IIPJ_GetDef(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_GetDescriptiveUnitName")]
  public static extern global::System.IntPtr IIPJ_GetDescriptiveUnitName(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_GetGXF__SWIG_0")]
  public static extern void IIPJ_GetGXF__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, ref UTF8RefString jarg2, ref UTF8RefString jarg3, ref UTF8RefString jarg4, ref UTF8RefString jarg5, ref UTF8RefString jarg6, int jarg7);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_GetGXF__SWIG_1")]
  public static extern void IIPJ_GetGXF__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, ref string jarg2, ref string jarg3, ref string jarg4, ref string jarg5, ref string jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_GetName__SWIG_0")]
  public static extern void IIPJ_GetName__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_GetName__SWIG_1")]
  public static extern void IIPJ_GetName__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, ref string jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_GetShortUnitName")]
  public static extern global::System.IntPtr IIPJ_GetShortUnitName(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_GetUnits")]
  public static extern void IIPJ_GetUnits(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_GetUnitsAndScale")]
  public static extern void IIPJ_GetUnitsAndScale(global::System.Runtime.InteropServices.HandleRef jarg1, ref double jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_HasProjection")]
  public static extern bool IIPJ_HasProjection(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_MakeWGS84")]
  public static extern void IIPJ_MakeWGS84(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_SetDef")]
  public static extern void IIPJ_SetDef(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_SetUnits")]
  public static extern void IIPJ_SetUnits(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_bCoordinateSystemsAreTheSame")]
  public static extern bool IIPJ_bCoordinateSystemsAreTheSame(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_bEmpty")]
  public static extern bool IIPJ_bEmpty(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_bOrientation")]
  public static extern bool IIPJ_bOrientation(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_dDistUnitScale")]
  public static extern double IIPJ_dDistUnitScale(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_dGetParm")]
  public static extern double IIPJ_dGetParm(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_eGetOrientationType")]
  public static extern int IIPJ_eGetOrientationType(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_eProjType")]
  public static extern int IIPJ_eProjType(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_eSourceType")]
  public static extern int IIPJ_eSourceType(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_fCompDtm")]
  public static extern bool IIPJ_fCompDtm(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_fCompareExactly__SWIG_0")]
  public static extern bool IIPJ_fCompareExactly__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_fCompareExactly__SWIG_1")]
  public static extern bool IIPJ_fCompareExactly__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_fComparePCS__SWIG_0")]
  public static extern bool IIPJ_fComparePCS__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_fComparePCS__SWIG_1")]
  public static extern bool IIPJ_fComparePCS__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_fCompare__SWIG_0")]
  public static extern bool IIPJ_fCompare__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_fCompare__SWIG_1")]
  public static extern bool IIPJ_fCompare__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_fWarp")]
  public static extern bool IIPJ_fWarp(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_ipCreateS")]
  public static extern global::System.IntPtr IIPJ_ipCreateS(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_ipCreate__SWIG_0")]
  public static extern global::System.IntPtr IIPJ_ipCreate__SWIG_0();

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_ipCreate__SWIG_1")]
  public static extern global::System.IntPtr IIPJ_ipCreate__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_ipCreate__SWIG_2")]
  public static extern global::System.IntPtr IIPJ_ipCreate__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_ipDup")]
  public static extern global::System.IntPtr IIPJ_ipDup(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_pGetInternal")]
  public static extern global::System.IntPtr IIPJ_pGetInternal(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_s2DToOrientation")]
  public static extern short IIPJ_s2DToOrientation(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_sAddWarp")]
  public static extern short IIPJ_sAddWarp(global::System.Runtime.InteropServices.HandleRef jarg1, short jarg2, int jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, global::System.Runtime.InteropServices.HandleRef jarg6, global::System.Runtime.InteropServices.HandleRef jarg7);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_sAddWarp2")]
  public static extern short IIPJ_sAddWarp2(global::System.Runtime.InteropServices.HandleRef jarg1, short jarg2, int jarg3, double[] jarg4, double[] jarg5, double[] jarg6, double[] jarg7);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_sClearOrientation")]
  public static extern short IIPJ_sClearOrientation(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_sClearWarp")]
  public static extern short IIPJ_sClearWarp(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_sCoordSysWizard")]
  public static extern short IIPJ_sCoordSysWizard(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2, int jarg3, string jarg4, string jarg5, ref bool jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_sCopy")]
  public static extern short IIPJ_sCopy(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_sExportFGDCXML")]
  public static extern short IIPJ_sExportFGDCXML(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_sExportGeoXML")]
  public static extern short IIPJ_sExportGeoXML(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_sExportGeoXMLStr")]
  public static extern short IIPJ_sExportGeoXMLStr(global::System.Runtime.InteropServices.HandleRef jarg1, ref string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_sExportISOXML")]
  public static extern short IIPJ_sExportISOXML(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_sFlattenOrientation")]
  public static extern short IIPJ_sFlattenOrientation(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_sGenDisplayText")]
  public static extern short IIPJ_sGenDisplayText(global::System.Runtime.InteropServices.HandleRef jarg1, ref UTF8RefString jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_sGetESRI__SWIG_0")]
  public static extern short IIPJ_sGetESRI__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, ref UTF8RefString jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_sGetESRI__SWIG_1")]
  public static extern short IIPJ_sGetESRI__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, ref string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_sGetLST")]
  public static extern short IIPJ_sGetLST(global::System.IntPtr jarg1, int jarg2, string jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_sGetMICoordString")]
  public static extern short IIPJ_sGetMICoordString(global::System.Runtime.InteropServices.HandleRef jarg1, ref UTF8RefString jarg2, int jarg3, ref UTF8RefString jarg4, int jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_sGetNorthAzimuth")]
  public static extern short IIPJ_sGetNorthAzimuth(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2, double jarg3, ref double jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_sGetOrientation")]
  public static extern short IIPJ_sGetOrientation(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_sImportGeoXML")]
  public static extern short IIPJ_sImportGeoXML(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_sImportGeoXMLStr")]
  public static extern short IIPJ_sImportGeoXMLStr(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_sMakeProjected")]
  public static extern short IIPJ_sMakeProjected(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_sOrientationTo2D")]
  public static extern short IIPJ_sOrientationTo2D(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_sScanESRI")]
  public static extern short IIPJ_sScanESRI(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_sScanMICoordString")]
  public static extern short IIPJ_sScanMICoordString(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_sScanWMSCoordString")]
  public static extern short IIPJ_sScanWMSCoordString(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_sSerial")]
  public static extern short IIPJ_sSerial(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_sSetGXF")]
  public static extern short IIPJ_sSetGXF(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, string jarg4, string jarg5, string jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IIPJ_ulGetCRC")]
  public static extern uint IIPJ_ulGetCRC(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IITR_ColorEx__SWIG_0")]
  public static extern void IITR_ColorEx__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, uint[] jarg2, double[] jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IITR_ColorEx__SWIG_1")]
  public static extern void IITR_ColorEx__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IITR_Destroy")]
  public static extern void IITR_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IITR_GetColorForValue")]
  public static extern global::System.IntPtr IITR_GetColorForValue(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IITR_InvertColors")]
  public static extern void IITR_InvertColors(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IITR_bIsValidTransformFile")]
  public static extern bool IITR_bIsValidTransformFile(global::System.IntPtr jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IITR_ipCreate__SWIG_0")]
  public static extern global::System.IntPtr IITR_ipCreate__SWIG_0();

  [DllImport("geolib", EntryPoint="CSharp_IITR_ipCreate__SWIG_1")]
  public static extern global::System.IntPtr IITR_ipCreate__SWIG_1(global::System.IntPtr jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IITR_ipCreate__SWIG_2")]
  public static extern global::System.IntPtr IITR_ipCreate__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, string jarg3, double jarg4, ref UTF8RefString jarg5, int jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IITR_pGetInternal")]
  public static extern global::System.IntPtr IITR_pGetInternal(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IITR_sColorTypeEx")]
  public static extern short IITR_sColorTypeEx(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3, short jarg4, int jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IITR_sColorVV")]
  public static extern short IITR_sColorVV(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IITR_sCopy")]
  public static extern short IITR_sCopy(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IITR_sGetColor")]
  public static extern short IITR_sGetColor(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IITR_sGetLookupVV")]
  public static extern short IITR_sGetLookupVV(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IITR_sGetSize")]
  public static extern short IITR_sGetSize(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IITR_sSaveA")]
  public static extern short IITR_sSaveA(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IITR_sSerial")]
  public static extern short IITR_sSerial(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IITR_sSetColor")]
  public static extern short IITR_sSetColor(global::System.Runtime.InteropServices.HandleRef jarg1, short jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IITR_sSetInternal")]
  public static extern short IITR_sSetInternal(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ILM_GetCompanyName")]
  public static extern string ILM_GetCompanyName(global::System.IntPtr jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ILM_GetUserName")]
  public static extern string ILM_GetUserName(global::System.IntPtr jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ILM_bHaveIntrinsic")]
  public static extern bool ILM_bHaveIntrinsic(global::System.IntPtr jarg1, string jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_ILM_bHaveLicenses")]
  public static extern bool ILM_bHaveLicenses(global::System.IntPtr jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ILM_bLicenseSupported")]
  public static extern bool ILM_bLicenseSupported(global::System.IntPtr jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ILM_bRefresh")]
  public static extern bool ILM_bRefresh(global::System.IntPtr jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ILST_Destroy")]
  public static extern void ILST_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ILST_ipCreate__SWIG_0")]
  public static extern global::System.IntPtr ILST_ipCreate__SWIG_0(short jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ILST_ipCreate__SWIG_1")]
  public static extern global::System.IntPtr ILST_ipCreate__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ILST_ipCreate__SWIG_2")]
  public static extern global::System.IntPtr ILST_ipCreate__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ILST_lCount")]
  public static extern int ILST_lCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ILST_pGetInternal")]
  public static extern global::System.IntPtr ILST_pGetInternal(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ILST_sAddItem")]
  public static extern short ILST_sAddItem(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("geolib", EntryPoint="CSharp_ILST_sGetName")]
  public static extern short ILST_sGetName(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_ILST_sGetValue")]
  public static extern short ILST_sGetValue(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_ILST_sSerial")]
  public static extern short ILST_sSerial(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ILog_Destroy")]
  public static extern void ILog_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ILog_GetLogLevel")]
  public static extern int ILog_GetLogLevel(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ILog_SetLogLevel")]
  public static extern void ILog_SetLogLevel(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ILog_ipCreate")]
  public static extern global::System.IntPtr ILog_ipCreate(int jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ILog_pcLogDirectory")]
  public static extern string ILog_pcLogDirectory(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ILog_sClear__SWIG_0")]
  public static extern short ILog_sClear__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ILog_sClear__SWIG_1")]
  public static extern short ILog_sClear__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ILog_sCopy__SWIG_0")]
  public static extern short ILog_sCopy__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ILog_sCopy__SWIG_1")]
  public static extern short ILog_sCopy__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("geolib", EntryPoint="CSharp_ILog_sCritical")]
  public static extern short ILog_sCritical(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ILog_sDebug")]
  public static extern short ILog_sDebug(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ILog_sDetailed")]
  public static extern short ILog_sDetailed(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ILog_sError")]
  public static extern short ILog_sError(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ILog_sInfo")]
  public static extern short ILog_sInfo(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ILog_sMsg")]
  public static extern short ILog_sMsg(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, string jarg3);

  [DllImport("geolib", EntryPoint="CSharp_ILog_sMsgParams")]
  public static extern short ILog_sMsgParams(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, string jarg3, string jarg4);

  [DllImport("geolib", EntryPoint="CSharp_ILog_sNew")]
  public static extern short ILog_sNew(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ILog_sTrace")]
  public static extern short ILog_sTrace(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ILog_sWarning")]
  public static extern short ILog_sWarning(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMAPL_Destroy")]
  public static extern void IMAPL_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMAPL_ipCreate")]
  public static extern global::System.IntPtr IMAPL_ipCreate(string jarg1, string jarg2, int jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMAPL_sProcess")]
  public static extern short IMAPL_sProcess(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, bool jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMAPL_sReplaceString")]
  public static extern short IMAPL_sReplaceString(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_Destroy")]
  public static extern void IMETA_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_hClassBase")]
  public static extern uint IMETA_hClassBase(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_hCreateAttribute")]
  public static extern uint IMETA_hCreateAttribute(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, uint jarg3, uint jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_hCreateClass")]
  public static extern uint IMETA_hCreateClass(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, uint jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_hCreateClassEx")]
  public static extern uint IMETA_hCreateClassEx(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, string jarg3, string jarg4, string jarg5, string jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_hCreateItem")]
  public static extern uint IMETA_hCreateItem(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, uint jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_hCreateTable")]
  public static extern uint IMETA_hCreateTable(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, string jarg3, string jarg4, string jarg5, string jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_hFindAttribute")]
  public static extern uint IMETA_hFindAttribute(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, uint jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_hFindClass")]
  public static extern uint IMETA_hFindClass(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, uint jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_hFindData")]
  public static extern uint IMETA_hFindData(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_hFindType")]
  public static extern uint IMETA_hFindType(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, uint jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_hQueryAttributeType")]
  public static extern uint IMETA_hQueryAttributeType(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_hResolveUMN")]
  public static extern uint IMETA_hResolveUMN(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, int jarg3, string jarg4, bool jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_hTypeBool")]
  public static extern uint IMETA_hTypeBool(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_hTypeBytes")]
  public static extern uint IMETA_hTypeBytes(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_hTypeClassType")]
  public static extern uint IMETA_hTypeClassType(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_hTypeEnum")]
  public static extern uint IMETA_hTypeEnum(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_hTypeI1")]
  public static extern uint IMETA_hTypeI1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_hTypeI2")]
  public static extern uint IMETA_hTypeI2(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_hTypeI4")]
  public static extern uint IMETA_hTypeI4(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_hTypeI8")]
  public static extern uint IMETA_hTypeI8(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_hTypeObject")]
  public static extern uint IMETA_hTypeObject(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_hTypeR4")]
  public static extern uint IMETA_hTypeR4(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_hTypeR8")]
  public static extern uint IMETA_hTypeR8(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_hTypeString")]
  public static extern uint IMETA_hTypeString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_hTypeU1")]
  public static extern uint IMETA_hTypeU1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_hTypeU2")]
  public static extern uint IMETA_hTypeU2(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_hTypeU4")]
  public static extern uint IMETA_hTypeU4(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_hTypeU8")]
  public static extern uint IMETA_hTypeU8(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_ipCreateS")]
  public static extern global::System.IntPtr IMETA_ipCreateS(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_ipCreate__SWIG_0")]
  public static extern global::System.IntPtr IMETA_ipCreate__SWIG_0();

  [DllImport("geolib", EntryPoint="CSharp_IMETA_ipCreate__SWIG_1")]
  public static extern global::System.IntPtr IMETA_ipCreate__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_pGetInternal")]
  public static extern global::System.IntPtr IMETA_pGetInternal(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sCopy")]
  public static extern short IMETA_sCopy(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sDeleteAllClassObjs")]
  public static extern short IMETA_sDeleteAllClassObjs(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sDeleteAttribute")]
  public static extern short IMETA_sDeleteAttribute(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sDeleteClass")]
  public static extern short IMETA_sDeleteClass(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sExportTableCSV")]
  public static extern short IMETA_sExportTableCSV(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, string jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sGetAttribString")]
  public static extern short IMETA_sGetAttribString(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, ref UTF8RefString jarg4, int jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sGetAttribValue__SWIG_0")]
  public static extern short IMETA_sGetAttribValue__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, ref sbyte jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sGetAttribValue__SWIG_1")]
  public static extern short IMETA_sGetAttribValue__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, ref byte jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sGetAttribValue__SWIG_10")]
  public static extern short IMETA_sGetAttribValue__SWIG_10(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, ref bool jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sGetAttribValue__SWIG_2")]
  public static extern short IMETA_sGetAttribValue__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, ref short jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sGetAttribValue__SWIG_3")]
  public static extern short IMETA_sGetAttribValue__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, ref ushort jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sGetAttribValue__SWIG_4")]
  public static extern short IMETA_sGetAttribValue__SWIG_4(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, ref int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sGetAttribValue__SWIG_5")]
  public static extern short IMETA_sGetAttribValue__SWIG_5(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, ref uint jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sGetAttribValue__SWIG_6")]
  public static extern short IMETA_sGetAttribValue__SWIG_6(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, ref long jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sGetAttribValue__SWIG_7")]
  public static extern short IMETA_sGetAttribValue__SWIG_7(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, ref ulong jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sGetAttribValue__SWIG_8")]
  public static extern short IMETA_sGetAttribValue__SWIG_8(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, ref float jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sGetAttribValue__SWIG_9")]
  public static extern short IMETA_sGetAttribValue__SWIG_9(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, ref double jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sGetObject")]
  public static extern short IMETA_sGetObject(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, global::System.IntPtr jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sImportTableCSV")]
  public static extern short IMETA_sImportTableCSV(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, string jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sMerge")]
  public static extern short IMETA_sMerge(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sSerial")]
  public static extern short IMETA_sSerial(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sSetAttribValue__SWIG_0")]
  public static extern short IMETA_sSetAttribValue__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, char jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sSetAttribValue__SWIG_1")]
  public static extern short IMETA_sSetAttribValue__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, byte jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sSetAttribValue__SWIG_10")]
  public static extern short IMETA_sSetAttribValue__SWIG_10(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, bool jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sSetAttribValue__SWIG_2")]
  public static extern short IMETA_sSetAttribValue__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, short jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sSetAttribValue__SWIG_3")]
  public static extern short IMETA_sSetAttribValue__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, ushort jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sSetAttribValue__SWIG_4")]
  public static extern short IMETA_sSetAttribValue__SWIG_4(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sSetAttribValue__SWIG_5")]
  public static extern short IMETA_sSetAttribValue__SWIG_5(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sSetAttribValue__SWIG_6")]
  public static extern short IMETA_sSetAttribValue__SWIG_6(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, long jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sSetAttribValue__SWIG_7")]
  public static extern short IMETA_sSetAttribValue__SWIG_7(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, ulong jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sSetAttribValue__SWIG_8")]
  public static extern short IMETA_sSetAttribValue__SWIG_8(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, float jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sSetAttribValue__SWIG_9")]
  public static extern short IMETA_sSetAttribValue__SWIG_9(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, double jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sSetNullAttribValue")]
  public static extern short IMETA_sSetNullAttribValue(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sSetObject")]
  public static extern short IMETA_sSetObject(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, global::System.IntPtr jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sSetString")]
  public static extern short IMETA_sSetString(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, string jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sWriteSimpleXML")]
  public static extern short IMETA_sWriteSimpleXML(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMETA_sWriteXML")]
  public static extern short IMETA_sWriteXML(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMG_STAT_dMax_get")]
  public static extern double IMG_STAT_dMax_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMG_STAT_dMax_set")]
  public static extern void IMG_STAT_dMax_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMG_STAT_dMean_get")]
  public static extern double IMG_STAT_dMean_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMG_STAT_dMean_set")]
  public static extern void IMG_STAT_dMean_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMG_STAT_dMin_get")]
  public static extern double IMG_STAT_dMin_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMG_STAT_dMin_set")]
  public static extern void IMG_STAT_dMin_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMG_STAT_dStdDev_get")]
  public static extern double IMG_STAT_dStdDev_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMG_STAT_dStdDev_set")]
  public static extern void IMG_STAT_dStdDev_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMG_STAT_xDummies_get")]
  public static extern long IMG_STAT_xDummies_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMG_STAT_xDummies_set")]
  public static extern void IMG_STAT_xDummies_set(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMG_STAT_xItems_get")]
  public static extern long IMG_STAT_xItems_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMG_STAT_xItems_set")]
  public static extern void IMG_STAT_xItems_set(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMTE_Destroy")]
  public static extern void IMTE_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMTE_ipCreate")]
  public static extern global::System.IntPtr IMTE_ipCreate(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMTE_lBufferSize")]
  public static extern int IMTE_lBufferSize(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMTE_pGetIdentBuffer")]
  public static extern global::System.IntPtr IMTE_pGetIdentBuffer(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMTE_sCalcBuff")]
  public static extern short IMTE_sCalcBuff(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, ref global::System.IntPtr jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMTE_sCalcVV")]
  public static extern short IMTE_sCalcVV(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMTE_sEvalData")]
  public static extern short IMTE_sEvalData(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMT_Destroy")]
  public static extern void IMT_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMT_ipCreate")]
  public static extern global::System.IntPtr IMT_ipCreate(string jarg1, short jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, short[] jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMT_sCalc")]
  public static extern short IMT_sCalc(global::System.Runtime.InteropServices.HandleRef jarg1, double[] jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMT_sCalcData")]
  public static extern short IMT_sCalcData(global::System.Runtime.InteropServices.HandleRef jarg1, ref global::System.IntPtr jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMT_sIdentifiers")]
  public static extern short IMT_sIdentifiers(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMView_ColorDescr")]
  public static extern global::System.IntPtr IMView_ColorDescr(int jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMView_Destroy")]
  public static extern void IMView_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMView_EndRender3D")]
  public static extern void IMView_EndRender3D(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMView_Lock3D")]
  public static extern void IMView_Lock3D(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMView_SetThinRes")]
  public static extern void IMView_SetThinRes(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_Unlock3D")]
  public static extern void IMView_Unlock3D(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMView_UsePJ")]
  public static extern void IMView_UsePJ(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_ViewToPlot")]
  public static extern void IMView_ViewToPlot(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_bHasMeta")]
  public static extern bool IMView_bHasMeta(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_bIsGroup3DObject")]
  public static extern bool IMView_bIsGroup3DObject(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_bIsGroup3DVector")]
  public static extern bool IMView_bIsGroup3DVector(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_bIsGroupCSymb")]
  public static extern bool IMView_bIsGroupCSymb(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_bIsGroupGENSURF")]
  public static extern bool IMView_bIsGroupGENSURF(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_bIsGroupGrid")]
  public static extern bool IMView_bIsGroupGrid(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_bIsGroupHidden")]
  public static extern bool IMView_bIsGroupHidden(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_bIsGroupSPF")]
  public static extern bool IMView_bIsGroupSPF(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_bIsGroupStandard")]
  public static extern bool IMView_bIsGroupStandard(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_bIsGroupVOXD")]
  public static extern bool IMView_bIsGroupVOXD(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_bIsGroupVOXSURF")]
  public static extern bool IMView_bIsGroupVOXSURF(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_bIsPlaneHidden")]
  public static extern bool IMView_bIsPlaneHidden(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_dGetMapScale")]
  public static extern double IMView_dGetMapScale(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMView_dScaleMM")]
  public static extern double IMView_dScaleMM(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMView_fIsView3D")]
  public static extern short IMView_fIsView3D(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMView_hGetPPLY")]
  public static extern global::System.IntPtr IMView_hGetPPLY(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMView_hGetREG")]
  public static extern global::System.IntPtr IMView_hGetREG(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMView_iColor")]
  public static extern int IMView_iColor(string jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMView_iColorRGB")]
  public static extern int IMView_iColorRGB(byte jarg1, byte jarg2, byte jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMView_ipCreate")]
  public static extern global::System.IntPtr IMView_ipCreate(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMView_ipCreateForManaged")]
  public static extern global::System.IntPtr IMView_ipCreateForManaged(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMView_ipGetMeta")]
  public static extern global::System.IntPtr IMView_ipGetMeta(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMView_ipGetVOXD")]
  public static extern global::System.IntPtr IMView_ipGetVOXD(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_ipMakeAGG")]
  public static extern global::System.IntPtr IMView_ipMakeAGG(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_lCountMarkedGroups")]
  public static extern int IMView_lCountMarkedGroups(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMView_lFindGroup")]
  public static extern int IMView_lFindGroup(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_lFindPlane")]
  public static extern int IMView_lFindPlane(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_lNumGroups")]
  public static extern int IMView_lNumGroups(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMView_lPlanes")]
  public static extern int IMView_lPlanes(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMView_pGetInternal")]
  public static extern global::System.IntPtr IMView_pGetInternal(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sAddPlane")]
  public static extern int IMView_sAddPlane(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, ref int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sAggregation")]
  public static extern short IMView_sAggregation(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, string jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sDelGroup")]
  public static extern short IMView_sDelGroup(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sDelMarkedGroups")]
  public static extern short IMView_sDelMarkedGroups(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sDelPlane")]
  public static extern short IMView_sDelPlane(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, bool jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sExtent")]
  public static extern short IMView_sExtent(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, int jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sFillColor")]
  public static extern short IMView_sFillColor(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sFontAngle")]
  public static extern short IMView_sFontAngle(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sFontColor")]
  public static extern short IMView_sFontColor(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sFontName")]
  public static extern short IMView_sFontName(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, bool jarg3, short jarg4, bool jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sFontRef")]
  public static extern short IMView_sFontRef(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sFontSize")]
  public static extern short IMView_sFontSize(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sGenGroupName")]
  public static extern short IMView_sGenGroupName(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, string jarg4, ref UTF8RefString jarg5, int jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sGenerateHMAP")]
  public static extern short IMView_sGenerateHMAP(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, double jarg3, double jarg4, bool jarg5, bool jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sGetGroupExtent")]
  public static extern short IMView_sGetGroupExtent(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, bool jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sGetGroupTransparency")]
  public static extern short IMView_sGetGroupTransparency(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, ref double jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sGetIPJ")]
  public static extern short IMView_sGetIPJ(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sGetPlaneControls")]
  public static extern short IMView_sGetPlaneControls(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, double[] jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sGetPlaneEquation")]
  public static extern short IMView_sGetPlaneEquation(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, double[] jarg3, double[] jarg4, double[] jarg5, double[] jarg6, double[] jarg7, double[] jarg8, double[] jarg9, double[] jarg10, double[] jarg11);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sGetPlaneSurfInfo")]
  public static extern short IMView_sGetPlaneSurfInfo(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int[] jarg3, double[] jarg4, double[] jarg5, double[] jarg6, double[] jarg7);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sGetPlaneSurface")]
  public static extern short IMView_sGetPlaneSurface(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sGetTrueGroupExtent")]
  public static extern short IMView_sGetTrueGroupExtent(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sGroupClipMode")]
  public static extern short IMView_sGroupClipMode(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sGroupName")]
  public static extern short IMView_sGroupName(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sGroupStream")]
  public static extern short IMView_sGroupStream(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sHideGroups")]
  public static extern short IMView_sHideGroups(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2, bool jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sHidePlane")]
  public static extern short IMView_sHidePlane(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, bool jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sLineColor")]
  public static extern short IMView_sLineColor(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sLineStyle")]
  public static extern short IMView_sLineStyle(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, double jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sLineThick")]
  public static extern short IMView_sLineThick(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sMarkAllAggs")]
  public static extern short IMView_sMarkAllAggs(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sMarkAllGroups")]
  public static extern short IMView_sMarkAllGroups(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sMarkAllStandardGroups")]
  public static extern short IMView_sMarkAllStandardGroups(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sMarkAllVoxels")]
  public static extern short IMView_sMarkAllVoxels(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sMarkGroup")]
  public static extern short IMView_sMarkGroup(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, bool jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sMoveGroup")]
  public static extern short IMView_sMoveGroup(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sPoint3D")]
  public static extern short IMView_sPoint3D(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sPolyDrawPLY")]
  public static extern short IMView_sPolyDrawPLY(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sPolyDrawPPLY")]
  public static extern short IMView_sPolyDrawPPLY(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sPolyDrawVV")]
  public static extern short IMView_sPolyDrawVV(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sPolyLineVV")]
  public static extern short IMView_sPolyLineVV(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sPolySymbVV")]
  public static extern short IMView_sPolySymbVV(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sRecomputeScaling3D")]
  public static extern short IMView_sRecomputeScaling3D(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sRectangle")]
  public static extern short IMView_sRectangle(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sRefreshObjectCache3D")]
  public static extern short IMView_sRefreshObjectCache3D(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sRelocateGroup")]
  public static extern short IMView_sRelocateGroup(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, short jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sRender")]
  public static extern short IMView_sRender(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2, int jarg3, int jarg4, int jarg5, int jarg6, double jarg7, double jarg8, double jarg9, double jarg10);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sSetGroupPlane")]
  public static extern short IMView_sSetGroupPlane(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sSetGroupTransparency")]
  public static extern short IMView_sSetGroupTransparency(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, double jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sSetIPJ")]
  public static extern short IMView_sSetIPJ(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sSetPlaneClipPolygon")]
  public static extern short IMView_sSetPlaneClipPolygon(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sSetPlaneControls")]
  public static extern short IMView_sSetPlaneControls(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, double jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sSetPlaneEquation")]
  public static extern short IMView_sSetPlaneEquation(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10, double jarg11);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sSetPlaneSurfInfo")]
  public static extern short IMView_sSetPlaneSurfInfo(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, double jarg4, double jarg5, double jarg6, double jarg7);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sSetPlaneSurface")]
  public static extern short IMView_sSetPlaneSurface(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, string jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sSetSymbol")]
  public static extern short IMView_sSetSymbol(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sSetUserIPJ")]
  public static extern short IMView_sSetUserIPJ(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sSetWindow")]
  public static extern short IMView_sSetWindow(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sSetWorkingIPJ")]
  public static extern short IMView_sSetWorkingIPJ(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sSphere3D")]
  public static extern short IMView_sSphere3D(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, double jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sSymbAngle")]
  public static extern short IMView_sSymbAngle(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sSymbColor")]
  public static extern short IMView_sSymbColor(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sSymbFill")]
  public static extern short IMView_sSymbFill(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sSymbName")]
  public static extern short IMView_sSymbName(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, bool jarg3, short jarg4, bool jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sSymbSize")]
  public static extern short IMView_sSymbSize(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sSymbol")]
  public static extern short IMView_sSymbol(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sText")]
  public static extern short IMView_sText(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, string jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sTextSize")]
  public static extern short IMView_sTextSize(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, double jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sXYToPolyVV")]
  public static extern short IMView_sXYToPolyVV(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMView_sZOrderGroup")]
  public static extern short IMView_sZOrderGroup(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMapInfoWindowReprojectTest_sGetProjectionFromTabFile")]
  public static extern short IMapInfoWindowReprojectTest_sGetProjectionFromTabFile(string jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMapInfoWindowReprojectTest_sWindowAndReprojectTabFile")]
  public static extern short IMapInfoWindowReprojectTest_sWindowAndReprojectTabFile(string jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, string jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_DeleteDataGroup")]
  public static extern void IMapTemplate_DeleteDataGroup(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_DeleteItem")]
  public static extern void IMapTemplate_DeleteItem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_Destroy")]
  public static extern void IMapTemplate_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_GetFullTemplateRect")]
  public static extern void IMapTemplate_GetFullTemplateRect(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_GetItemArea")]
  public static extern void IMapTemplate_GetItemArea(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_GetItemName")]
  public static extern void IMapTemplate_GetItemName(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_GetPrintableTemplateRect")]
  public static extern void IMapTemplate_GetPrintableTemplateRect(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_MoveGroup")]
  public static extern void IMapTemplate_MoveGroup(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_MoveItem")]
  public static extern void IMapTemplate_MoveItem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_SetDescription")]
  public static extern void IMapTemplate_SetDescription(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_SetItemArea")]
  public static extern void IMapTemplate_SetItemArea(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_SetMemento")]
  public static extern void IMapTemplate_SetMemento(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_SetPortrait")]
  public static extern void IMapTemplate_SetPortrait(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_SetUnits")]
  public static extern void IMapTemplate_SetUnits(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_bIsView")]
  public static extern bool IMapTemplate_bIsView(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_bModified")]
  public static extern bool IMapTemplate_bModified(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_bPortrait")]
  public static extern bool IMapTemplate_bPortrait(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_bReadOnly")]
  public static extern bool IMapTemplate_bReadOnly(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_bValidate")]
  public static extern bool IMapTemplate_bValidate(string jarg1, bool jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_dGetUnitScale")]
  public static extern double IMapTemplate_dGetUnitScale(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_ipCreate")]
  public static extern global::System.IntPtr IMapTemplate_ipCreate(string jarg1, string jarg2, int jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_ipCreateMemento")]
  public static extern global::System.IntPtr IMapTemplate_ipCreateMemento(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_ipCreateTemp")]
  public static extern global::System.IntPtr IMapTemplate_ipCreateTemp(string jarg1, string jarg2, string jarg3, int jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_lGetPointedItem")]
  public static extern int IMapTemplate_lGetPointedItem(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, global::System.Runtime.InteropServices.HandleRef jarg6, global::System.IntPtr jarg7, global::System.Runtime.InteropServices.HandleRef jarg8, global::System.Runtime.InteropServices.HandleRef jarg9, int jarg10, global::System.Runtime.InteropServices.HandleRef jarg11);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_lItemFromName")]
  public static extern int IMapTemplate_lItemFromName(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_lNumDataGroups")]
  public static extern int IMapTemplate_lNumDataGroups(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_lNumItems")]
  public static extern int IMapTemplate_lNumItems(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_m_bRefreshing_get")]
  public static extern bool IMapTemplate_m_bRefreshing_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_m_bRefreshing_set")]
  public static extern void IMapTemplate_m_bRefreshing_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_pcFileName")]
  public static extern string IMapTemplate_pcFileName(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_pcGetDescription")]
  public static extern string IMapTemplate_pcGetDescription(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_pcGetMedia")]
  public static extern string IMapTemplate_pcGetMedia(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_pcGetUnits")]
  public static extern string IMapTemplate_pcGetUnits(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_sCommit")]
  public static extern short IMapTemplate_sCommit(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_sCommitToFile")]
  public static extern short IMapTemplate_sCommitToFile(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_sCreateMap__SWIG_0")]
  public static extern short IMapTemplate_sCreateMap__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_sCreateMap__SWIG_1")]
  public static extern short IMapTemplate_sCreateMap__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, bool jarg4, bool jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_sCreatePreviewMap")]
  public static extern short IMapTemplate_sCreatePreviewMap(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_sDiscard")]
  public static extern short IMapTemplate_sDiscard(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_sLoadFromFile")]
  public static extern short IMapTemplate_sLoadFromFile(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_sReadTemplateDocument")]
  public static extern short IMapTemplate_sReadTemplateDocument(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_sRenderPreview")]
  public static extern short IMapTemplate_sRenderPreview(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_sRenderPreviewMapProduction")]
  public static extern short IMapTemplate_sRenderPreviewMapProduction(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_sRenderPreviewToDC")]
  public static extern short IMapTemplate_sRenderPreviewToDC(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_sSetItemName")]
  public static extern short IMapTemplate_sSetItemName(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, string jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMapTemplate_sSetMedia")]
  public static extern short IMapTemplate_sSetMedia(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMap_Destroy")]
  public static extern void IMap_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMap_DestroyMAP")]
  public static extern void IMap_DestroyMAP(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMap_GetAllExtents")]
  public static extern global::System.IntPtr IMap_GetAllExtents(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMap_dGetMapScale")]
  public static extern double IMap_dGetMapScale(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMap_fExistView")]
  public static extern bool IMap_fExistView(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMap_hGethREG")]
  public static extern global::System.IntPtr IMap_hGethREG(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMap_ipCreateDefault")]
  public static extern global::System.IntPtr IMap_ipCreateDefault(string jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, double jarg4, bool jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IMap_ipCreateMap")]
  public static extern global::System.IntPtr IMap_ipCreateMap(string jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMap_ipCreate__SWIG_0")]
  public static extern global::System.IntPtr IMap_ipCreate__SWIG_0(global::System.IntPtr jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMap_ipCreate__SWIG_1")]
  public static extern global::System.IntPtr IMap_ipCreate__SWIG_1(string jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMap_lSnapshots")]
  public static extern int IMap_lSnapshots(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMap_pGetInternal")]
  public static extern global::System.IntPtr IMap_pGetInternal(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMap_sAddSnapshot")]
  public static extern short IMap_sAddSnapshot(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMap_sDeleteSnapshot")]
  public static extern short IMap_sDeleteSnapshot(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMap_sDeleteView")]
  public static extern short IMap_sDeleteView(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMap_sExportMapEx__SWIG_0")]
  public static extern short IMap_sExportMapEx__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, int jarg5, int jarg6, int jarg7, int jarg8, int jarg9, int jarg10, double jarg11, bool jarg12);

  [DllImport("geolib", EntryPoint="CSharp_IMap_sExportMapEx__SWIG_1")]
  public static extern short IMap_sExportMapEx__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, int jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, int jarg6, int jarg7, int jarg8, int jarg9, int jarg10, int jarg11, double jarg12, bool jarg13);

  [DllImport("geolib", EntryPoint="CSharp_IMap_sGetDataView")]
  public static extern short IMap_sGetDataView(global::System.Runtime.InteropServices.HandleRef jarg1, ref UTF8RefString jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMap_sGetSnapshotArea")]
  public static extern short IMap_sGetSnapshotArea(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMap_sGetSnapshotName")]
  public static extern short IMap_sGetSnapshotName(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMap_sGetSnapshotView")]
  public static extern short IMap_sGetSnapshotView(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMap_sGroupList")]
  public static extern short IMap_sGroupList(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMap_sRenameSnapshot")]
  public static extern short IMap_sRenameSnapshot(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, string jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMap_sRender")]
  public static extern short IMap_sRender(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2, int jarg3, int jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, global::System.Runtime.InteropServices.HandleRef jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IMap_sSetDataView")]
  public static extern short IMap_sSetDataView(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMap_sViewLST")]
  public static extern short IMap_sViewLST(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, int jarg3, bool jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMaskList_Combine")]
  public static extern void IMaskList_Combine(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IMaskList_Destroy")]
  public static extern void IMaskList_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMaskList_MaskSearch")]
  public static extern void IMaskList_MaskSearch(global::System.Runtime.InteropServices.HandleRef jarg1, byte[] jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMaskList_SetAllValues")]
  public static extern void IMaskList_SetAllValues(global::System.Runtime.InteropServices.HandleRef jarg1, byte[] jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMaskList_SetItem")]
  public static extern void IMaskList_SetItem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, byte[] jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMaskList_SetMMX")]
  public static extern void IMaskList_SetMMX(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMaskList_Shuffle")]
  public static extern void IMaskList_Shuffle(global::System.Runtime.InteropServices.HandleRef jarg1, byte[] jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMaskList_bCompare")]
  public static extern bool IMaskList_bCompare(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMaskList_bGetMMX")]
  public static extern bool IMaskList_bGetMMX(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMaskList_bTestMask")]
  public static extern bool IMaskList_bTestMask(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, byte[] jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IMaskList_ipCreate")]
  public static extern global::System.IntPtr IMaskList_ipCreate(int jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IMaskList_pMem")]
  public static extern global::System.IntPtr IMaskList_pMem(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IMaskList_sChangeBits")]
  public static extern short IMaskList_sChangeBits(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBASETRAN_Destroy")]
  public static extern void IOBASETRAN_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBASETRAN_ipCreate")]
  public static extern global::System.IntPtr IOBASETRAN_ipCreate(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_DeleteAttribute")]
  public static extern void IOBASE_DeleteAttribute(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_DeleteBlob")]
  public static extern void IOBASE_DeleteBlob(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_DeleteItem")]
  public static extern void IOBASE_DeleteItem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_Destroy")]
  public static extern void IOBASE_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_MaskItems__SWIG_0")]
  public static extern void IOBASE_MaskItems__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_MaskItems__SWIG_1")]
  public static extern void IOBASE_MaskItems__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_ReadOnly")]
  public static extern bool IOBASE_ReadOnly(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_ReleaseHandle")]
  public static extern void IOBASE_ReleaseHandle(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_UnCacheAttribute")]
  public static extern void IOBASE_UnCacheAttribute(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_bExistVariableAttribute")]
  public static extern bool IOBASE_bExistVariableAttribute(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_bValidItem")]
  public static extern bool IOBASE_bValidItem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_hGethAP")]
  public static extern global::System.IntPtr IOBASE_hGethAP(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_ipCreate")]
  public static extern global::System.IntPtr IOBASE_ipCreate(string jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_ipGetAllBlobs")]
  public static extern short IOBASE_ipGetAllBlobs(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_ipGetExistVariableAttributeBITLIST")]
  public static extern global::System.IntPtr IOBASE_ipGetExistVariableAttributeBITLIST(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_ipGetReadBlobBF")]
  public static extern global::System.IntPtr IOBASE_ipGetReadBlobBF(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, ref long jarg3, ref int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_ipGetVariableAttributeBF__SWIG_0")]
  public static extern global::System.IntPtr IOBASE_ipGetVariableAttributeBF__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, ref int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_ipGetVariableAttributeBF__SWIG_1")]
  public static extern global::System.IntPtr IOBASE_ipGetVariableAttributeBF__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, ref long jarg4, ref int jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_lAddAttribute")]
  public static extern int IOBASE_lAddAttribute(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, uint jarg3, int jarg4, byte[] jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_lAddBlob")]
  public static extern int IOBASE_lAddBlob(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, uint jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_lAddItem__SWIG_0")]
  public static extern int IOBASE_lAddItem__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_lAddItem__SWIG_1")]
  public static extern int IOBASE_lAddItem__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_lAttributes")]
  public static extern int IOBASE_lAttributes(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_lBlobs")]
  public static extern int IOBASE_lBlobs(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_lFindAttribute")]
  public static extern int IOBASE_lFindAttribute(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_lFindBlob")]
  public static extern int IOBASE_lFindBlob(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_lFindBlobMask")]
  public static extern int IOBASE_lFindBlobMask(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, uint jarg3, uint jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_lItems")]
  public static extern int IOBASE_lItems(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_lIterateItems")]
  public static extern int IOBASE_lIterateItems(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_lMaxItem")]
  public static extern int IOBASE_lMaxItem(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_pcName")]
  public static extern string IOBASE_pcName(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_pcStorageName")]
  public static extern string IOBASE_pcStorageName(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_sCheck")]
  public static extern short IOBASE_sCheck(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_sClearVariableAttribute__SWIG_0")]
  public static extern short IOBASE_sClearVariableAttribute__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_sClearVariableAttribute__SWIG_1")]
  public static extern short IOBASE_sClearVariableAttribute__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_sCommit")]
  public static extern short IOBASE_sCommit(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_sDiscard")]
  public static extern short IOBASE_sDiscard(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_sPack")]
  public static extern short IOBASE_sPack(global::System.Runtime.InteropServices.HandleRef jarg1, ref bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_sReadBlob__SWIG_0")]
  public static extern short IOBASE_sReadBlob__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_sReadBlob__SWIG_1")]
  public static extern short IOBASE_sReadBlob__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int[] jarg4, global::System.IntPtr jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_sReadFixedAttribute__SWIG_0")]
  public static extern short IOBASE_sReadFixedAttribute__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, byte[] jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_sReadFixedAttribute__SWIG_1")]
  public static extern short IOBASE_sReadFixedAttribute__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, ushort[] jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_sReadFixedVariableBuffer")]
  public static extern short IOBASE_sReadFixedVariableBuffer(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, ref int jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_sReadFullFixedAttribute__SWIG_0")]
  public static extern short IOBASE_sReadFullFixedAttribute__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, byte[] jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_sReadFullFixedAttribute__SWIG_1")]
  public static extern short IOBASE_sReadFullFixedAttribute__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.IntPtr jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_sReadVariableAttribute")]
  public static extern short IOBASE_sReadVariableAttribute(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_sStorageName")]
  public static extern short IOBASE_sStorageName(global::System.Runtime.InteropServices.HandleRef jarg1, ref UTF8RefString jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_sUnpackBlob")]
  public static extern short IOBASE_sUnpackBlob(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_sWriteBlob__SWIG_0")]
  public static extern short IOBASE_sWriteBlob__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, long jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_sWriteBlob__SWIG_1")]
  public static extern short IOBASE_sWriteBlob__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, global::System.IntPtr jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_sWriteFixedAttribute__SWIG_0")]
  public static extern short IOBASE_sWriteFixedAttribute__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, byte[] jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_sWriteFixedAttribute__SWIG_1")]
  public static extern short IOBASE_sWriteFixedAttribute__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, byte[] jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_sWriteFixedAttribute__SWIG_2")]
  public static extern short IOBASE_sWriteFixedAttribute__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, ushort[] jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_sWriteFixedAttribute__SWIG_3")]
  public static extern short IOBASE_sWriteFixedAttribute__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, ushort[] jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_sWriteFullFixedAttribute__SWIG_0")]
  public static extern short IOBASE_sWriteFullFixedAttribute__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, byte[] jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_sWriteFullFixedAttribute__SWIG_1")]
  public static extern short IOBASE_sWriteFullFixedAttribute__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.IntPtr jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_sWriteVariableAttribute__SWIG_0")]
  public static extern short IOBASE_sWriteVariableAttribute__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, long jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, global::System.Runtime.InteropServices.HandleRef jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_sWriteVariableAttribute__SWIG_1")]
  public static extern short IOBASE_sWriteVariableAttribute__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, long jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_sWriteVariableAttribute__SWIG_2")]
  public static extern short IOBASE_sWriteVariableAttribute__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, global::System.Runtime.InteropServices.HandleRef jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_sWriteVariableAttribute__SWIG_3")]
  public static extern short IOBASE_sWriteVariableAttribute__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_sWriteVariableAttribute__SWIG_4")]
  public static extern short IOBASE_sWriteVariableAttribute__SWIG_4(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4, global::System.IntPtr jarg5, global::System.Runtime.InteropServices.HandleRef jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_sWriteVariableAttribute__SWIG_5")]
  public static extern short IOBASE_sWriteVariableAttribute__SWIG_5(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4, global::System.IntPtr jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_ulAttributeCRC")]
  public static extern uint IOBASE_ulAttributeCRC(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_ulVersion")]
  public static extern uint IOBASE_ulVersion(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBASE_xBlobSize")]
  public static extern long IOBASE_xBlobSize(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_CON_Close_CON")]
  public static extern void IOBJ_CON_Close_CON(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_CON_Destroy")]
  public static extern void IOBJ_CON_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_CON_bCanAdd_CON")]
  public static extern bool IOBJ_CON_bCanAdd_CON(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_CON_bOpen_CON")]
  public static extern bool IOBJ_CON_bOpen_CON(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_CON_ipFind_CON")]
  public static extern global::System.IntPtr IOBJ_CON_ipFind_CON(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_CON_ipIdentifierSearch_CON")]
  public static extern global::System.IntPtr IOBJ_CON_ipIdentifierSearch_CON(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_CON_lIterate_CON")]
  public static extern int IOBJ_CON_lIterate_CON(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_CON_sAddCopy_CON")]
  public static extern short IOBJ_CON_sAddCopy_CON(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_CON_sAddLegacy_CON")]
  public static extern short IOBJ_CON_sAddLegacy_CON(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_CON_sAdd_CON")]
  public static extern short IOBJ_CON_sAdd_CON(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_CON_sDel_CON")]
  public static extern short IOBJ_CON_sDel_CON(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_CON_sOpen_CON")]
  public static extern short IOBJ_CON_sOpen_CON(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_DROP_GetTargetWindows_DROP")]
  public static extern void IOBJ_DROP_GetTargetWindows_DROP(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_DROP_SetEnabled_DROP")]
  public static extern void IOBJ_DROP_SetEnabled_DROP(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_DROP_bAcceptData_DROP")]
  public static extern bool IOBJ_DROP_bAcceptData_DROP(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_DROP_bEnabled_DROP")]
  public static extern bool IOBJ_DROP_bEnabled_DROP(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_DROP_bValidPoint_DROP")]
  public static extern bool IOBJ_DROP_bValidPoint_DROP(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_DROP_dwGetEffects_DROP")]
  public static extern global::System.IntPtr IOBJ_DROP_dwGetEffects_DROP(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_DROP_sOnDrop_DROP")]
  public static extern short IOBJ_DROP_sOnDrop_DROP(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_DelREF")]
  public static extern void IOBJ_DelREF(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_DestrLegacy_OBJ")]
  public static extern void IOBJ_DestrLegacy_OBJ(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_Destroy")]
  public static extern void IOBJ_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GDOC_AddView_GDOC")]
  public static extern void IOBJ_GDOC_AddView_GDOC(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GDOC_Destroy")]
  public static extern void IOBJ_GDOC_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GDOC_RemoveView_GDOC")]
  public static extern void IOBJ_GDOC_RemoveView_GDOC(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GDOC_SWIGUpcast")]
  public static extern global::System.IntPtr IOBJ_GDOC_SWIGUpcast(global::System.IntPtr jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GDOC_SetCloseState_GDOC")]
  public static extern void IOBJ_GDOC_SetCloseState_GDOC(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GDOC_SetViewMETA_GDOC")]
  public static extern void IOBJ_GDOC_SetViewMETA_GDOC(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GDOC_UnLock_GDOC")]
  public static extern void IOBJ_GDOC_UnLock_GDOC(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GDOC_bLocked_GDOC")]
  public static extern bool IOBJ_GDOC_bLocked_GDOC(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GDOC_bModified_GDOC")]
  public static extern bool IOBJ_GDOC_bModified_GDOC(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GDOC_bOpen_GDOC")]
  public static extern bool IOBJ_GDOC_bOpen_GDOC(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GDOC_eCloseState_GDOC")]
  public static extern int IOBJ_GDOC_eCloseState_GDOC(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GDOC_eOpenState_GDOC")]
  public static extern int IOBJ_GDOC_eOpenState_GDOC(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GDOC_hGetCore_GDOC")]
  public static extern global::System.IntPtr IOBJ_GDOC_hGetCore_GDOC(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GDOC_hGetInternalCore_GDOC")]
  public static extern global::System.IntPtr IOBJ_GDOC_hGetInternalCore_GDOC(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GDOC_hGetViewMETA_GDOC")]
  public static extern global::System.IntPtr IOBJ_GDOC_hGetViewMETA_GDOC(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GDOC_ipGetProjectOBJ_GDOC")]
  public static extern global::System.IntPtr IOBJ_GDOC_ipGetProjectOBJ_GDOC(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GDOC_lCountViews_GDOC")]
  public static extern int IOBJ_GDOC_lCountViews_GDOC(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GDOC_lFilterXYZ_GDOC")]
  public static extern int IOBJ_GDOC_lFilterXYZ_GDOC(global::System.Runtime.InteropServices.HandleRef jarg1, double[] jarg2, double[] jarg3, double[] jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GDOC_lIterateViews_GDOC")]
  public static extern int IOBJ_GDOC_lIterateViews_GDOC(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GDOC_pcGetName_ITEM")]
  public static extern string IOBJ_GDOC_pcGetName_ITEM(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GDOC_sCloseDocument_GDOC")]
  public static extern short IOBJ_GDOC_sCloseDocument_GDOC(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GDOC_sCommit_GDOC")]
  public static extern short IOBJ_GDOC_sCommit_GDOC(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GDOC_sDiscard_GDOC")]
  public static extern short IOBJ_GDOC_sDiscard_GDOC(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GDOC_sLock_GDOC")]
  public static extern short IOBJ_GDOC_sLock_GDOC(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GDOC_sOpenDocument_GDOC")]
  public static extern short IOBJ_GDOC_sOpenDocument_GDOC(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, int jarg3, bool jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_CommandEnvironment")]
  public static extern int IOBJ_GP_CommandEnvironment(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_CompleteCtrlWindow_GP")]
  public static extern void IOBJ_GP_CompleteCtrlWindow_GP(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2, bool jarg3, string jarg4, string jarg5, string jarg6, global::System.Runtime.InteropServices.HandleRef jarg7);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_Destroy")]
  public static extern void IOBJ_GP_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_EndRecordGx_GP")]
  public static extern void IOBJ_GP_EndRecordGx_GP(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_RecordGx_GP")]
  public static extern void IOBJ_GP_RecordGx_GP(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_ResetGXCache_GP")]
  public static extern void IOBJ_GP_ResetGXCache_GP(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_SWIGUpcast")]
  public static extern global::System.IntPtr IOBJ_GP_SWIGUpcast(global::System.IntPtr jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_SetClosed_GP")]
  public static extern void IOBJ_GP_SetClosed_GP(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_SetCommandEnvironment")]
  public static extern void IOBJ_GP_SetCommandEnvironment(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_SetRunScript_GP")]
  public static extern void IOBJ_GP_SetRunScript_GP(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_UpdateStatusBar_GP")]
  public static extern void IOBJ_GP_UpdateStatusBar_GP(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_bCheckTransitGTOOL_GP")]
  public static extern bool IOBJ_GP_bCheckTransitGTOOL_GP(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_bHaveDropAction_GP")]
  public static extern bool IOBJ_GP_bHaveDropAction_GP(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_bIsCtrlWindow_GP")]
  public static extern bool IOBJ_GP_bIsCtrlWindow_GP(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_bIsDocumentModifiedInProject_GP")]
  public static extern bool IOBJ_GP_bIsDocumentModifiedInProject_GP(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_bIsDocumentOpenInProject_GP")]
  public static extern bool IOBJ_GP_bIsDocumentOpenInProject_GP(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_bLogFile_GP")]
  public static extern bool IOBJ_GP_bLogFile_GP(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_bRunScript_GP")]
  public static extern bool IOBJ_GP_bRunScript_GP(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_bRunningItem_GP")]
  public static extern bool IOBJ_GP_bRunningItem_GP(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_bSupport_GP")]
  public static extern bool IOBJ_GP_bSupport_GP(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_hGethGXP_GP")]
  public static extern global::System.IntPtr IOBJ_GP_hGethGXP_GP(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_hGethINI_GP")]
  public static extern global::System.IntPtr IOBJ_GP_hGethINI_GP(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_hGethMETA_GP")]
  public static extern global::System.IntPtr IOBJ_GP_hGethMETA_GP(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_ipAddDocument_GP")]
  public static extern global::System.IntPtr IOBJ_GP_ipAddDocument_GP(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_ipAddItem_GP")]
  public static extern global::System.IntPtr IOBJ_GP_ipAddItem_GP(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_ipCON")]
  public static extern global::System.IntPtr IOBJ_GP_ipCON(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_ipGetFocusGTOOL_GP")]
  public static extern global::System.IntPtr IOBJ_GP_ipGetFocusGTOOL_GP(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_lFilterXYZ_GP")]
  public static extern int IOBJ_GP_lFilterXYZ_GP(global::System.Runtime.InteropServices.HandleRef jarg1, double[] jarg2, double[] jarg3, double[] jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_lIterateCurObjects_GP")]
  public static extern int IOBJ_GP_lIterateCurObjects_GP(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_pFindDocumentTemplate_GP")]
  public static extern global::System.IntPtr IOBJ_GP_pFindDocumentTemplate_GP(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_sCheckCommandUIState_GP")]
  public static extern short IOBJ_GP_sCheckCommandUIState_GP(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, ref bool jarg3, ref int jarg4, ref bool jarg5, ref UTF8RefString jarg6, int jarg7);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_sClearLog_GP")]
  public static extern short IOBJ_GP_sClearLog_GP(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_sClearParms_GP")]
  public static extern short IOBJ_GP_sClearParms_GP(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_sCommitChangesToDocumentInProject_GP")]
  public static extern short IOBJ_GP_sCommitChangesToDocumentInProject_GP(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_sExecuteCommand2_GP")]
  public static extern short IOBJ_GP_sExecuteCommand2_GP(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.IntPtr jarg4, ref int jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_sExecuteCommand_GP")]
  public static extern short IOBJ_GP_sExecuteCommand_GP(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.IntPtr jarg4, ref int jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_sForceDocCommit_GP")]
  public static extern short IOBJ_GP_sForceDocCommit_GP(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_sGetCurObjects_GP")]
  public static extern short IOBJ_GP_sGetCurObjects_GP(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_sGetNewCtrlWindow_GP")]
  public static extern short IOBJ_GP_sGetNewCtrlWindow_GP(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_sHandleDropAction_GP")]
  public static extern short IOBJ_GP_sHandleDropAction_GP(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_sListAllDocuments_GP")]
  public static extern short IOBJ_GP_sListAllDocuments_GP(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_sLoadDocument_GP__SWIG_0")]
  public static extern short IOBJ_GP_sLoadDocument_GP__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_sLoadDocument_GP__SWIG_1")]
  public static extern short IOBJ_GP_sLoadDocument_GP__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_sLoadParms_GP")]
  public static extern short IOBJ_GP_sLoadParms_GP(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_sReadMRUFileList_GP")]
  public static extern short IOBJ_GP_sReadMRUFileList_GP(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_sRegDocumentTemplate_GP")]
  public static extern short IOBJ_GP_sRegDocumentTemplate_GP(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, global::System.IntPtr jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_sRemoveDocumentFromProject_GP")]
  public static extern short IOBJ_GP_sRemoveDocumentFromProject_GP(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_sResetBars_GP")]
  public static extern short IOBJ_GP_sResetBars_GP(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_sRunItem_GP")]
  public static extern short IOBJ_GP_sRunItem_GP(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, int jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.IntPtr jarg5, bool jarg6, ref int jarg7);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_sSaveCloseAllDocuments_GP")]
  public static extern short IOBJ_GP_sSaveCloseAllDocuments_GP(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_sSaveLog_GP")]
  public static extern short IOBJ_GP_sSaveLog_GP(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_sSaveParms_GP")]
  public static extern short IOBJ_GP_sSaveParms_GP(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GP_sWriteMRUFileList_GP")]
  public static extern short IOBJ_GP_sWriteMRUFileList_GP(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GVIEW_Destroy")]
  public static extern void IOBJ_GVIEW_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GVIEW_DestroyOnClose")]
  public static extern void IOBJ_GVIEW_DestroyOnClose(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GVIEW_GetTied3DViewName")]
  public static extern global::System.IntPtr IOBJ_GVIEW_GetTied3DViewName(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GVIEW_ReflectChanges_GVIEW")]
  public static extern void IOBJ_GVIEW_ReflectChanges_GVIEW(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GVIEW_SWIGUpcast")]
  public static extern global::System.IntPtr IOBJ_GVIEW_SWIGUpcast(global::System.IntPtr jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GVIEW_SetPreventRedrawOnSize_GVIEW")]
  public static extern void IOBJ_GVIEW_SetPreventRedrawOnSize_GVIEW(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GVIEW_bSupport_GVIEW")]
  public static extern bool IOBJ_GVIEW_bSupport_GVIEW(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GVIEW_ipGetGDOC_GVIEW")]
  public static extern global::System.IntPtr IOBJ_GVIEW_ipGetGDOC_GVIEW(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GVIEW_pGetDocument_GVIEW")]
  public static extern global::System.IntPtr IOBJ_GVIEW_pGetDocument_GVIEW(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GVIEW_pGetFrame_GVIEW")]
  public static extern global::System.IntPtr IOBJ_GVIEW_pGetFrame_GVIEW(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GVIEW_pGetView_GVIEW")]
  public static extern global::System.IntPtr IOBJ_GVIEW_pGetView_GVIEW(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GVIEW_sActivateView_GVIEW")]
  public static extern short IOBJ_GVIEW_sActivateView_GVIEW(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GVIEW_sAttach_GVIEW")]
  public static extern short IOBJ_GVIEW_sAttach_GVIEW(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GVIEW_sCommit_GVIEW")]
  public static extern short IOBJ_GVIEW_sCommit_GVIEW(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GVIEW_sDetach_GVIEW")]
  public static extern short IOBJ_GVIEW_sDetach_GVIEW(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GVIEW_sDiscard_GVIEW")]
  public static extern short IOBJ_GVIEW_sDiscard_GVIEW(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_GVIEW_sRunCommand_GVIEW")]
  public static extern short IOBJ_GVIEW_sRunCommand_GVIEW(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_ITEM_SWIGUpcast")]
  public static extern global::System.IntPtr IOBJ_ITEM_SWIGUpcast(global::System.IntPtr jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_ITEM_bSupportManager_ITEM")]
  public static extern bool IOBJ_ITEM_bSupportManager_ITEM(global::System.Runtime.InteropServices.HandleRef jarg1, ref UTF8RefString jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_ITEM_bSupportMetadata_ITEM")]
  public static extern bool IOBJ_ITEM_bSupportMetadata_ITEM(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_ITEM_bSupportProperties_ITEM")]
  public static extern bool IOBJ_ITEM_bSupportProperties_ITEM(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_ITEM_bSupportRename_ITEM")]
  public static extern bool IOBJ_ITEM_bSupportRename_ITEM(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_ITEM_hGethIcon_ITEM")]
  public static extern global::System.IntPtr IOBJ_ITEM_hGethIcon_ITEM(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_ITEM_pcGetName_ITEM")]
  public static extern string IOBJ_ITEM_pcGetName_ITEM(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_ITEM_pcGetType_ITEM")]
  public static extern string IOBJ_ITEM_pcGetType_ITEM(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_ITEM_sDisplayMetadata_ITEM")]
  public static extern short IOBJ_ITEM_sDisplayMetadata_ITEM(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_ITEM_sDisplayProperties_ITEM")]
  public static extern short IOBJ_ITEM_sDisplayProperties_ITEM(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_ITEM_sRename_ITEM")]
  public static extern short IOBJ_ITEM_sRename_ITEM(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_ITEM_sRunManager_ITEM")]
  public static extern short IOBJ_ITEM_sRunManager_ITEM(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_MSG_SWIGUpcast")]
  public static extern global::System.IntPtr IOBJ_MSG_SWIGUpcast(global::System.IntPtr jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_MSG_bHandleCmdMessage_MSG")]
  public static extern bool IOBJ_MSG_bHandleCmdMessage_MSG(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, int jarg3, global::System.IntPtr jarg4, global::System.IntPtr jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_MSG_bHandleWinMessage_MSG")]
  public static extern bool IOBJ_MSG_bHandleWinMessage_MSG(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_OVIEW_SWIGUpcast")]
  public static extern global::System.IntPtr IOBJ_OVIEW_SWIGUpcast(global::System.IntPtr jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_OVIEW_ipNew_OVIEW")]
  public static extern global::System.IntPtr IOBJ_OVIEW_ipNew_OVIEW(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_RemoveNotification")]
  public static extern void IOBJ_RemoveNotification(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_SER_bContained_SER")]
  public static extern bool IOBJ_SER_bContained_SER(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_SER_bHasReferences_SER")]
  public static extern bool IOBJ_SER_bHasReferences_SER(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_SER_bSupportType_SER")]
  public static extern bool IOBJ_SER_bSupportType_SER(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_SER_sLoad_SER")]
  public static extern short IOBJ_SER_sLoad_SER(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.IntPtr jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_SER_sStore_SER")]
  public static extern short IOBJ_SER_sStore_SER(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.IntPtr jarg3, bool jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_SWIGUpcast")]
  public static extern global::System.IntPtr IOBJ_SWIGUpcast(global::System.IntPtr jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_SendNotification_CON_Added")]
  public static extern void IOBJ_SendNotification_CON_Added(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_SendNotification_CON_Removed")]
  public static extern void IOBJ_SendNotification_CON_Removed(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_SendNotification_DestroyObject")]
  public static extern void IOBJ_SendNotification_DestroyObject(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_SendNotification_GDOC_Document_Status_Changed")]
  public static extern void IOBJ_SendNotification_GDOC_Document_Status_Changed(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_SendNotification_GP_Command")]
  public static extern void IOBJ_SendNotification_GP_Command(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_SendNotification_GP_Status_Changed")]
  public static extern void IOBJ_SendNotification_GP_Status_Changed(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_SendNotification_ITEM_Renamed")]
  public static extern void IOBJ_SendNotification_ITEM_Renamed(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_bSupport_CON")]
  public static extern bool IOBJ_bSupport_CON(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_bSupport_DRAG")]
  public static extern bool IOBJ_bSupport_DRAG(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_bSupport_DROP")]
  public static extern bool IOBJ_bSupport_DROP(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_bSupport_GBAR")]
  public static extern bool IOBJ_bSupport_GBAR(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_bSupport_GDOC")]
  public static extern bool IOBJ_bSupport_GDOC(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_bSupport_GTOOL")]
  public static extern bool IOBJ_bSupport_GTOOL(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_bSupport_GVIEW")]
  public static extern bool IOBJ_bSupport_GVIEW(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_bSupport_ITEM")]
  public static extern bool IOBJ_bSupport_ITEM(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_bSupport_MSG")]
  public static extern bool IOBJ_bSupport_MSG(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_bSupport_OVIEW")]
  public static extern bool IOBJ_bSupport_OVIEW(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_bSupport_SER")]
  public static extern bool IOBJ_bSupport_SER(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_hCreatLegacy_OBJ")]
  public static extern global::System.IntPtr IOBJ_hCreatLegacy_OBJ(global::System.IntPtr jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, string jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_hGethAP")]
  public static extern global::System.IntPtr IOBJ_hGethAP(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_ipCreate")]
  public static extern global::System.IntPtr IOBJ_ipCreate(string jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_ipInstantiate")]
  public static extern global::System.IntPtr IOBJ_ipInstantiate(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, global::System.IntPtr jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_lCountExREF")]
  public static extern int IOBJ_lCountExREF(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_lCountREF")]
  public static extern int IOBJ_lCountREF(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_lRegisterNotification")]
  public static extern int IOBJ_lRegisterNotification(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, global::System.IntPtr jarg3, global::System.IntPtr jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_pGetInternalObject")]
  public static extern global::System.IntPtr IOBJ_pGetInternalObject(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_pcObjectIdentifier")]
  public static extern string IOBJ_pcObjectIdentifier(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IOBJ_sAddREF")]
  public static extern short IOBJ_sAddREF(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IPG_Clip")]
  public static extern short IPG_Clip(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2, double jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IPG_CopySubsetToDestination")]
  public static extern short IPG_CopySubsetToDestination(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4, uint jarg5, uint jarg6, uint jarg7, global::System.Runtime.InteropServices.HandleRef jarg8);

  [DllImport("geolib", EntryPoint="CSharp_IPG_CopyToDestination")]
  public static extern short IPG_CopyToDestination(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPG_Destroy")]
  public static extern void IPG_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IPG_Expand__SWIG_0")]
  public static extern short IPG_Expand__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IPG_Expand__SWIG_1")]
  public static extern short IPG_Expand__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, double jarg3, int jarg4, int jarg5, int jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IPG_FFTForwardTransform")]
  public static extern short IPG_FFTForwardTransform(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IPG_FFTInverseTransform")]
  public static extern short IPG_FFTInverseTransform(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IPG_Fill")]
  public static extern short IPG_Fill(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, double jarg3, int jarg4, int jarg5, int jarg6, double jarg7, double jarg8, int jarg9);

  [DllImport("geolib", EntryPoint="CSharp_IPG_FillAndSmooth")]
  public static extern short IPG_FillAndSmooth(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, double jarg3, int jarg4, int jarg5, int jarg6, double jarg7, double jarg8, int jarg9, int jarg10, string jarg11);

  [DllImport("geolib", EntryPoint="CSharp_IPG_FillWithDouble")]
  public static extern short IPG_FillWithDouble(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPG_FillWithDummies")]
  public static extern short IPG_FillWithDummies(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IPG_FillWithInteger")]
  public static extern short IPG_FillWithInteger(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPG_FillWithVariant")]
  public static extern short IPG_FillWithVariant(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPG_GetNumberOfColumns")]
  public static extern uint IPG_GetNumberOfColumns(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IPG_GetNumberOfRows")]
  public static extern uint IPG_GetNumberOfRows(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IPG_GetNumberOfSlices")]
  public static extern uint IPG_GetNumberOfSlices(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IPG_OptimizeY")]
  public static extern void IPG_OptimizeY(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IPG_ReAlloc")]
  public static extern short IPG_ReAlloc(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IPG_ReadColumn__SWIG_0")]
  public static extern short IPG_ReadColumn__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4, uint jarg5, global::System.Runtime.InteropServices.HandleRef jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IPG_ReadColumn__SWIG_1")]
  public static extern short IPG_ReadColumn__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4, uint jarg5, byte[] jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IPG_ReadRow__SWIG_0")]
  public static extern short IPG_ReadRow__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4, uint jarg5, global::System.Runtime.InteropServices.HandleRef jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IPG_ReadRow__SWIG_1")]
  public static extern short IPG_ReadRow__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4, uint jarg5, byte[] jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IPG_ReadTrace__SWIG_0")]
  public static extern short IPG_ReadTrace__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4, uint jarg5, global::System.Runtime.InteropServices.HandleRef jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IPG_ReadTrace__SWIG_1")]
  public static extern short IPG_ReadTrace__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4, uint jarg5, byte[] jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IPG_RefFile")]
  public static extern short IPG_RefFile(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPG_Serialize")]
  public static extern short IPG_Serialize(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPG_Trend")]
  public static extern short IPG_Trend(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, int jarg4, int jarg5, double jarg6, double jarg7, double jarg8, double jarg9);

  [DllImport("geolib", EntryPoint="CSharp_IPG_WriteColumn__SWIG_0")]
  public static extern short IPG_WriteColumn__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4, uint jarg5, global::System.Runtime.InteropServices.HandleRef jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IPG_WriteColumn__SWIG_1")]
  public static extern short IPG_WriteColumn__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4, uint jarg5, byte[] jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IPG_WriteRow__SWIG_0")]
  public static extern short IPG_WriteRow__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4, uint jarg5, global::System.Runtime.InteropServices.HandleRef jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IPG_WriteRow__SWIG_1")]
  public static extern short IPG_WriteRow__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4, uint jarg5, byte[] jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IPG_WriteTrace__SWIG_0")]
  public static extern short IPG_WriteTrace__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4, uint jarg5, global::System.Runtime.InteropServices.HandleRef jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IPG_WriteTrace__SWIG_1")]
  public static extern short IPG_WriteTrace__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4, uint jarg5, byte[] jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IPG_ipCreate")]
  public static extern global::System.IntPtr IPG_ipCreate(uint jarg1, uint jarg2, uint jarg3, short jarg4, bool jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IPG_ipCreateClone")]
  public static extern global::System.IntPtr IPG_ipCreateClone(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IPG_ipCreateDeserialize")]
  public static extern global::System.IntPtr IPG_ipCreateDeserialize(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IPG_ipCreateEdgePoints")]
  public static extern global::System.IntPtr IPG_ipCreateEdgePoints(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IPG_sAdd2PG")]
  public static extern short IPG_sAdd2PG(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, double jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, double jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IPG_sAddAndMultipltyByConst")]
  public static extern short IPG_sAddAndMultipltyByConst(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IPG_sAddConst__SWIG_0")]
  public static extern short IPG_sAddConst__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPG_sAddConst__SWIG_1")]
  public static extern short IPG_sAddConst__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, double jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IPG_sAddPG")]
  public static extern short IPG_sAddPG(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IPG_sApplyRefFileBooleanMask")]
  public static extern short IPG_sApplyRefFileBooleanMask(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPG_sDivide2PG")]
  public static extern short IPG_sDivide2PG(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, double jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, double jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IPG_sDividePG")]
  public static extern short IPG_sDividePG(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IPG_sElementDataType")]
  public static extern short IPG_sElementDataType(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IPG_sMath")]
  public static extern short IPG_sMath(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPG_sMultiply2PG")]
  public static extern short IPG_sMultiply2PG(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, double jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, double jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IPG_sMultiplyConst__SWIG_0")]
  public static extern short IPG_sMultiplyConst__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPG_sMultiplyConst__SWIG_1")]
  public static extern short IPG_sMultiplyConst__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, double jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IPG_sMultiplyPG")]
  public static extern short IPG_sMultiplyPG(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IPG_sReadBF")]
  public static extern short IPG_sReadBF(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, bool jarg5, bool jarg6, bool jarg7, byte[] jarg8);

  [DllImport("geolib", EntryPoint="CSharp_IPG_sStatistics")]
  public static extern short IPG_sStatistics(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPIC_Destroy")]
  public static extern void IPIC_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IPIC_fTestHandle")]
  public static extern bool IPIC_fTestHandle(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IPIC_ipCreate")]
  public static extern global::System.IntPtr IPIC_ipCreate();

  [DllImport("geolib", EntryPoint="CSharp_IPIC_ipCreateS")]
  public static extern global::System.IntPtr IPIC_ipCreateS(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IPIC_lHeight")]
  public static extern int IPIC_lHeight(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IPIC_lWidth")]
  public static extern int IPIC_lWidth(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IPIC_pGetInternal")]
  public static extern global::System.IntPtr IPIC_pGetInternal(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IPIC_pcName")]
  public static extern string IPIC_pcName(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IPIC_sCopy")]
  public static extern short IPIC_sCopy(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPIC_sLoadAGG")]
  public static extern short IPIC_sLoadAGG(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IPIC_sSave")]
  public static extern short IPIC_sSave(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPIC_sSerial")]
  public static extern short IPIC_sSerial(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPIC_sSetName")]
  public static extern short IPIC_sSetName(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPJ__Destroy")]
  public static extern void IPJ__Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IPJ__ipCreate__SWIG_0")]
  public static extern global::System.IntPtr IPJ__ipCreate__SWIG_0(string jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPJ__ipCreate__SWIG_1")]
  public static extern global::System.IntPtr IPJ__ipCreate__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPJ__pGetInternal")]
  public static extern global::System.IntPtr IPJ__pGetInternal(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IPJ__sClipPLY")]
  public static extern short IPJ__sClipPLY(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, global::System.Runtime.InteropServices.HandleRef jarg7);

  [DllImport("geolib", EntryPoint="CSharp_IPJ__sConvertVV")]
  public static extern short IPJ__sConvertVV(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IPJ__sConvertVV3")]
  public static extern short IPJ__sConvertVV3(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IPJ__sConvertXY")]
  public static extern short IPJ__sConvertXY(global::System.Runtime.InteropServices.HandleRef jarg1, ref double jarg2, ref double jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IPJ__sConvertXYZ")]
  public static extern short IPJ__sConvertXYZ(global::System.Runtime.InteropServices.HandleRef jarg1, ref double jarg2, ref double jarg3, ref double jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IPJ__sProjBoundingRect2")]
  public static extern short IPJ__sProjBoundingRect2(global::System.Runtime.InteropServices.HandleRef jarg1, ref double jarg2, ref double jarg3, ref double jarg4, ref double jarg5, double jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IPJ__sProjBoundingRectRes2")]
  public static extern short IPJ__sProjBoundingRectRes2(global::System.Runtime.InteropServices.HandleRef jarg1, ref double jarg2, ref double jarg3, ref double jarg4, ref double jarg5, ref double jarg6, double jarg7);

  [DllImport("geolib", EntryPoint="CSharp_IPJ__sProjBoundingRect__SWIG_0")]
  public static extern short IPJ__sProjBoundingRect__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, ref double jarg2, ref double jarg3, ref double jarg4, ref double jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IPJ__sProjBoundingRect__SWIG_1")]
  public static extern short IPJ__sProjBoundingRect__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPJ__sProjBoundingVolume")]
  public static extern short IPJ__sProjBoundingVolume(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPLY_Destroy")]
  public static extern void IPLY_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IPLY_bEmpty")]
  public static extern bool IPLY_bEmpty(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IPLY_ipCreate")]
  public static extern global::System.IntPtr IPLY_ipCreate();

  [DllImport("geolib", EntryPoint="CSharp_IPLY_ipCreateFromSerializedSource")]
  public static extern global::System.IntPtr IPLY_ipCreateFromSerializedSource(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IPLY_sArea")]
  public static extern short IPLY_sArea(global::System.Runtime.InteropServices.HandleRef jarg1, double[] jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPLY_sChangeIPJ")]
  public static extern short IPLY_sChangeIPJ(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPLY_sClipArea")]
  public static extern short IPLY_sClipArea(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IPLY_sClipLineInt")]
  public static extern short IPLY_sClipLineInt(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, short[] jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IPLY_sClipLineIntXY")]
  public static extern short IPLY_sClipLineIntXY(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, short[] jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IPLY_sClipLinePieces")]
  public static extern short IPLY_sClipLinePieces(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IPLY_sClipLineStatus")]
  public static extern short IPLY_sClipLineStatus(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IPLY_sClipPLY")]
  public static extern short IPLY_sClipPLY(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IPLY_sClipPoint")]
  public static extern short IPLY_sClipPoint(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IPLY_sClipPointVV")]
  public static extern short IPLY_sClipPointVV(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IPLY_sCopy")]
  public static extern short IPLY_sCopy(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPLY_sDummyClippedVVs")]
  public static extern short IPLY_sDummyClippedVVs(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, short jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IPLY_sExtent")]
  public static extern short IPLY_sExtent(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPLY_sGetIPJ")]
  public static extern short IPLY_sGetIPJ(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPLY_sLoadTable")]
  public static extern short IPLY_sLoadTable(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPLY_sLoadVV")]
  public static extern short IPLY_sLoadVV(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IPLY_sRectangle")]
  public static extern short IPLY_sRectangle(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPLY_sRotate")]
  public static extern short IPLY_sRotate(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IPLY_sSaveTable")]
  public static extern short IPLY_sSaveTable(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPLY_sScaleTrans")]
  public static extern short IPLY_sScaleTrans(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPLY_sSerial")]
  public static extern short IPLY_sSerial(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPLY_sSetIPJ")]
  public static extern short IPLY_sSetIPJ(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPLY_sThin")]
  public static extern short IPLY_sThin(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPLY_sUnLoadVV")]
  public static extern short IPLY_sUnLoadVV(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IPLY_sWriteXML")]
  public static extern short IPLY_sWriteXML(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPPLY_Destroy")]
  public static extern void IPPLY_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IPPLY_ipCopyCreate")]
  public static extern global::System.IntPtr IPPLY_ipCopyCreate(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IPPLY_ipCreateIxritraGeometry")]
  public static extern global::System.IntPtr IPPLY_ipCreateIxritraGeometry(byte[] jarg1, int jarg2, bool jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IPPLY_ipCreateOGCGeometry")]
  public static extern global::System.IntPtr IPPLY_ipCreateOGCGeometry(byte[] jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPPLY_ipCreate__SWIG_0")]
  public static extern global::System.IntPtr IPPLY_ipCreate__SWIG_0();

  [DllImport("geolib", EntryPoint="CSharp_IPPLY_ipCreate__SWIG_1")]
  public static extern global::System.IntPtr IPPLY_ipCreate__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IPPLY_lGetNum")]
  public static extern int IPPLY_lGetNum(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IPPLY_pGetInternal")]
  public static extern global::System.IntPtr IPPLY_pGetInternal(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IPPLY_sArea")]
  public static extern short IPPLY_sArea(global::System.Runtime.InteropServices.HandleRef jarg1, ref double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPPLY_sChangeIPJ")]
  public static extern short IPPLY_sChangeIPJ(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPPLY_sClear")]
  public static extern void IPPLY_sClear(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IPPLY_sClipPointVV")]
  public static extern short IPPLY_sClipPointVV(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IPPLY_sCopy")]
  public static extern short IPPLY_sCopy(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPPLY_sExtent")]
  public static extern short IPPLY_sExtent(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPPLY_sGetIPJ")]
  public static extern short IPPLY_sGetIPJ(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPPLY_sLoadPLY")]
  public static extern short IPPLY_sLoadPLY(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, bool jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IPPLY_sLoadTable")]
  public static extern short IPPLY_sLoadTable(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPPLY_sRectangle")]
  public static extern short IPPLY_sRectangle(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPPLY_sRotate")]
  public static extern short IPPLY_sRotate(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IPPLY_sSaveTable")]
  public static extern short IPPLY_sSaveTable(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPPLY_sSerial")]
  public static extern short IPPLY_sSerial(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPPLY_sSetIPJ")]
  public static extern short IPPLY_sSetIPJ(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IPPLY_sUnLoadVV")]
  public static extern short IPPLY_sUnLoadVV(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IQualeRoSWIG_AcceptQuoteAndGetTicketId")]
  public static extern int IQualeRoSWIG_AcceptQuoteAndGetTicketId(string jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IQualeRoSWIG_ForceSignIn")]
  public static extern bool IQualeRoSWIG_ForceSignIn();

  [DllImport("geolib", EntryPoint="CSharp_IQualeRoSWIG_GetAvailableTokens")]
  public static extern int IQualeRoSWIG_GetAvailableTokens();

  [DllImport("geolib", EntryPoint="CSharp_IQualeRoSWIG_GetEmail")]
  public static extern string IQualeRoSWIG_GetEmail();

  [DllImport("geolib", EntryPoint="CSharp_IQualeRoSWIG_GetExternalId")]
  public static extern string IQualeRoSWIG_GetExternalId();

  [DllImport("geolib", EntryPoint="CSharp_IQualeRoSWIG_GetQuoteCost")]
  public static extern int IQualeRoSWIG_GetQuoteCost(string jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IQualeRoSWIG_RenderServerImage")]
  public static extern void IQualeRoSWIG_RenderServerImage(string jarg1, string jarg2, string jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, int jarg6, int jarg7, global::Ixritra.SWIG.Geolib.IQualeRoSWIG.RenderServerImageCallback jarg8, global::System.IntPtr jarg9);

  [DllImport("geolib", EntryPoint="CSharp_IQualeRoSWIG_SignIn")]
  public static extern void IQualeRoSWIG_SignIn();

  [DllImport("geolib", EntryPoint="CSharp_IQualeRoSWIG_bIsSignedIn")]
  public static extern bool IQualeRoSWIG_bIsSignedIn();

  [DllImport("geolib", EntryPoint="CSharp_IRECTPJ_Destroy")]
  public static extern void IRECTPJ_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IRECTPJ_SampleColors__SWIG_0")]
  public static extern void IRECTPJ_SampleColors__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, uint[] jarg2, int jarg3, double[] jarg4, double[] jarg5, uint[] jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IRECTPJ_SampleColors__SWIG_1")]
  public static extern void IRECTPJ_SampleColors__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2, int jarg3, double[] jarg4, double[] jarg5, global::System.IntPtr jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IRECTPJ_ipCreate")]
  public static extern global::System.IntPtr IRECTPJ_ipCreate(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, short jarg3, int jarg4, int jarg5, double jarg6, double jarg7, double jarg8, double jarg9, ref int jarg10, ref int jarg11, ref double jarg12, ref double jarg13, ref double jarg14, ref double jarg15, uint jarg16);

  [DllImport("geolib", EntryPoint="CSharp_IRECTPJ_sSampleLine")]
  public static extern short IRECTPJ_sSampleLine(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, double[] jarg3, double[] jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IREG_Destroy")]
  public static extern void IREG_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IREG_ipCopyCreate")]
  public static extern global::System.IntPtr IREG_ipCopyCreate(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IREG_ipCreate")]
  public static extern global::System.IntPtr IREG_ipCreate();

  [DllImport("geolib", EntryPoint="CSharp_IREG_ipCreateFromSerializedSource")]
  public static extern global::System.IntPtr IREG_ipCreateFromSerializedSource(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IREG_lEntries")]
  public static extern int IREG_lEntries(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IREG_sClear")]
  public static extern short IREG_sClear(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IREG_sCopy")]
  public static extern short IREG_sCopy(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IREG_sGet")]
  public static extern short IREG_sGet(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IREG_sGetdouble")]
  public static extern short IREG_sGetdouble(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, double[] jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IREG_sGetlong")]
  public static extern short IREG_sGetlong(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, int[] jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IREG_sLoadINI")]
  public static extern short IREG_sLoadINI(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IREG_sMatchString")]
  public static extern short IREG_sMatchString(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IREG_sMerge")]
  public static extern short IREG_sMerge(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, short jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IREG_sModifyINI")]
  public static extern short IREG_sModifyINI(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IREG_sSaveINI")]
  public static extern short IREG_sSaveINI(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IREG_sSerial")]
  public static extern short IREG_sSerial(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IREG_sSet")]
  public static extern short IREG_sSet(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IREG_sSetdouble")]
  public static extern short IREG_sSetdouble(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, double jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IREG_sSetlong")]
  public static extern short IREG_sSetlong(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IRankList_BoundingSearch")]
  public static extern void IRankList_BoundingSearch(global::System.Runtime.InteropServices.HandleRef jarg1, float[] jarg2, float jarg3, float jarg4, float jarg5, float jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IRankList_Clear")]
  public static extern void IRankList_Clear(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IRankList_Combine")]
  public static extern void IRankList_Combine(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, float jarg4, float jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IRankList_Compare")]
  public static extern bool IRankList_Compare(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IRankList_Copy")]
  public static extern void IRankList_Copy(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IRankList_Count")]
  public static extern int IRankList_Count(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IRankList_Destroy")]
  public static extern void IRankList_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IRankList_GetItemValue")]
  public static extern float IRankList_GetItemValue(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IRankList_Length")]
  public static extern int IRankList_Length(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IRankList_Mask")]
  public static extern void IRankList_Mask(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IRankList_Modify")]
  public static extern void IRankList_Modify(global::System.Runtime.InteropServices.HandleRef jarg1, float[] jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IRankList_Normalize")]
  public static extern void IRankList_Normalize(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IRankList_Overwrite")]
  public static extern void IRankList_Overwrite(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IRankList_SequenceFloat")]
  public static extern void IRankList_SequenceFloat(float[] jarg1, float[] jarg2, float[] jarg3, float[] jarg4, float[] jarg5, int jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IRankList_SetAllValues")]
  public static extern void IRankList_SetAllValues(global::System.Runtime.InteropServices.HandleRef jarg1, float jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IRankList_SetItemValue")]
  public static extern void IRankList_SetItemValue(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, float jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IRankList_SetOptimized")]
  public static extern void IRankList_SetOptimized(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IRankList_SortIndex")]
  public static extern short IRankList_SortIndex(global::System.Runtime.InteropServices.HandleRef jarg1, int[] jarg2, float[] jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IRankList_SortedIterate")]
  public static extern void IRankList_SortedIterate(global::System.Runtime.InteropServices.HandleRef jarg1, int[] jarg2, int[] jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IRankList_Trim")]
  public static extern short IRankList_Trim(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IRankList_bGetOptimized")]
  public static extern bool IRankList_bGetOptimized(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IRankList_ipCreate")]
  public static extern global::System.IntPtr IRankList_ipCreate(int jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IRankList_sSetLength")]
  public static extern short IRankList_sSetLength(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IRenderContextFactory_Destroy")]
  public static extern void IRenderContextFactory_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IRenderContextFactory_Release")]
  public static extern void IRenderContextFactory_Release(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IRenderContextFactory_ipCreate")]
  public static extern global::System.IntPtr IRenderContextFactory_ipCreate(int jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IRenderContextFactory_ipGet")]
  public static extern global::System.IntPtr IRenderContextFactory_ipGet(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IRenderContext_Destroy")]
  public static extern void IRenderContext_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IRenderContext_hGetGFN")]
  public static extern global::System.IntPtr IRenderContext_hGetGFN(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IRenderContext_hGetLPT")]
  public static extern global::System.IntPtr IRenderContext_hGetLPT(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IRenderContext_hGetPAT")]
  public static extern global::System.IntPtr IRenderContext_hGetPAT(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IRenderContext_ipGetXPD")]
  public static extern global::System.IntPtr IRenderContext_ipGetXPD(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IST_AddVVData")]
  public static extern void IST_AddVVData(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IST_Destroy")]
  public static extern void IST_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IST_GetData")]
  public static extern void IST_GetData(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IST_ipCreate")]
  public static extern global::System.IntPtr IST_ipCreate();

  [DllImport("geolib", EntryPoint="CSharp_ISubClassControlReceiver_SetControl")]
  public static extern void ISubClassControlReceiver_SetControl(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_ISys_DestroyAP")]
  public static extern void ISys_DestroyAP(global::System.IntPtr jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ISys_DestroyGlobalAP")]
  public static extern void ISys_DestroyGlobalAP();

  [DllImport("geolib", EntryPoint="CSharp_ISys_DisableGPU")]
  public static extern void ISys_DisableGPU();

  [DllImport("geolib", EntryPoint="CSharp_ISys_DisplayErrorToolGUI")]
  public static extern void ISys_DisplayErrorToolGUI(global::System.IntPtr jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ISys_DisplayExceptionalErrorGUI")]
  public static extern void ISys_DisplayExceptionalErrorGUI(global::System.IntPtr jarg1, string jarg2, string jarg3, string jarg4);

  [DllImport("geolib", EntryPoint="CSharp_ISys_EnableGPU")]
  public static extern void ISys_EnableGPU();

  [DllImport("geolib", EntryPoint="CSharp_ISys_ExternDebugUnStack")]
  public static extern void ISys_ExternDebugUnStack(int jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ISys_ForceProgress")]
  public static extern void ISys_ForceProgress(global::System.IntPtr jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ISys_FreeTempBuffer")]
  public static extern void ISys_FreeTempBuffer(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ISys_GetDebugErrorStack")]
  public static extern void ISys_GetDebugErrorStack(ref UTF8RefString jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ISys_GetLanguageCode")]
  public static extern void ISys_GetLanguageCode(ref string jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ISys_GetProxySettings")]
  public static extern global::System.IntPtr ISys_GetProxySettings();

  [DllImport("geolib", EntryPoint="CSharp_ISys_GetVersion")]
  public static extern void ISys_GetVersion(ref string jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ISys_IAbsoluteFileName")]
  public static extern void ISys_IAbsoluteFileName(string jarg1, ref string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ISys_IGetDirectory")]
  public static extern void ISys_IGetDirectory(int jarg1, ref string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ISys_IRelativeFileName")]
  public static extern void ISys_IRelativeFileName(string jarg1, ref string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ISys_MakeDate")]
  public static extern double ISys_MakeDate(short jarg1, short jarg2, short jarg3);

  [DllImport("geolib", EntryPoint="CSharp_ISys_MakeTime")]
  public static extern double ISys_MakeTime(int jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_ISys_ProductType")]
  public static extern string ISys_ProductType();

  [DllImport("geolib", EntryPoint="CSharp_ISys_ProgName")]
  public static extern void ISys_ProgName(global::System.IntPtr jarg1, int jarg2, string jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_ISys_ProgUpdate")]
  public static extern void ISys_ProgUpdate(global::System.IntPtr jarg1, int jarg2, short jarg3);

  [DllImport("geolib", EntryPoint="CSharp_ISys_ProgUpdateL")]
  public static extern void ISys_ProgUpdateL(global::System.IntPtr jarg1, int jarg2, int jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_ISys_Progress")]
  public static extern void ISys_Progress(global::System.IntPtr jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ISys_RemoveLineageOutput")]
  public static extern void ISys_RemoveLineageOutput(ref string jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ISys_RemoveLineageSource")]
  public static extern void ISys_RemoveLineageSource(ref string jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ISys_SetBinRedirect")]
  public static extern void ISys_SetBinRedirect(string jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ISys_SetFilter")]
  public static extern void ISys_SetFilter(int jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ISys_SetFloatExMode")]
  public static extern void ISys_SetFloatExMode(bool jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ISys_ShowGettingStartedDialogOnNextLaunch")]
  public static extern void ISys_ShowGettingStartedDialogOnNextLaunch();

  [DllImport("geolib", EntryPoint="CSharp_ISys_TempFileExt")]
  public static extern void ISys_TempFileExt(ref UTF8RefString jarg1, int jarg2, string jarg3);

  [DllImport("geolib", EntryPoint="CSharp_ISys_TerminateSysProc")]
  public static extern void ISys_TerminateSysProc();

  [DllImport("geolib", EntryPoint="CSharp_ISys_TerminateTLS")]
  public static extern void ISys_TerminateTLS();

  [DllImport("geolib", EntryPoint="CSharp_ISys_TranslateMessage")]
  public static extern string ISys_TranslateMessage(string jarg1, string jarg2, string jarg3);

  [DllImport("geolib", EntryPoint="CSharp_ISys_bCheckStop")]
  public static extern bool ISys_bCheckStop(global::System.IntPtr jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ISys_bFileExist")]
  public static extern bool ISys_bFileExist(string jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ISys_bFindPath")]
  public static extern bool ISys_bFindPath(string jarg1, int jarg2, int jarg3, int jarg4, ref string jarg5);

  [DllImport("geolib", EntryPoint="CSharp_ISys_bIsEncryptedString")]
  public static extern bool ISys_bIsEncryptedString(string jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ISys_bProgressState")]
  public static extern bool ISys_bProgressState(global::System.IntPtr jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ISys_bSupportGPU")]
  public static extern bool ISys_bSupportGPU();

  [DllImport("geolib", EntryPoint="CSharp_ISys_bTestingSystemMode")]
  public static extern bool ISys_bTestingSystemMode();

  [DllImport("geolib", EntryPoint="CSharp_ISys_bTryGetTempFileFromStorage")]
  public static extern bool ISys_bTryGetTempFileFromStorage(string jarg1, ref string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ISys_ipCreateAP")]
  public static extern global::System.IntPtr ISys_ipCreateAP(string jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ISys_isErrorToolGUIAvailable")]
  public static extern bool ISys_isErrorToolGUIAvailable();

  [DllImport("geolib", EntryPoint="CSharp_ISys_lExternDebugStack")]
  public static extern int ISys_lExternDebugStack();

  [DllImport("geolib", EntryPoint="CSharp_ISys_pAllocTempBuffer")]
  public static extern global::System.IntPtr ISys_pAllocTempBuffer(global::System.IntPtr jarg1, int jarg2, bool jarg3);

  [DllImport("geolib", EntryPoint="CSharp_ISys_sBreakDate")]
  public static extern short ISys_sBreakDate(double jarg1, ref short jarg2, ref short jarg3, ref short jarg4);

  [DllImport("geolib", EntryPoint="CSharp_ISys_sBreakTime")]
  public static extern short ISys_sBreakTime(double jarg1, ref short jarg2, ref short jarg3, ref short jarg4);

  [DllImport("geolib", EntryPoint="CSharp_ISys_sDecryptString")]
  public static extern short ISys_sDecryptString(global::System.IntPtr jarg1, string jarg2, ref string jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_ISys_sEncryptString")]
  public static extern short ISys_sEncryptString(global::System.IntPtr jarg1, string jarg2, ref string jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_ISys_sGetErrString")]
  public static extern short ISys_sGetErrString(global::System.IntPtr jarg1, ref UTF8RefString jarg2, int jarg3, ref short jarg4, ref UTF8RefString jarg5, int jarg6);

  [DllImport("geolib", EntryPoint="CSharp_ISys_sNumErrors")]
  public static extern short ISys_sNumErrors(global::System.IntPtr jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ITPAT_Destroy")]
  public static extern void ITPAT_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ITPAT_ipCreate__SWIG_0")]
  public static extern global::System.IntPtr ITPAT_ipCreate__SWIG_0();

  [DllImport("geolib", EntryPoint="CSharp_ITPAT_ipCreate__SWIG_1")]
  public static extern global::System.IntPtr ITPAT_ipCreate__SWIG_1(global::System.IntPtr jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ITPAT_lPatterns")]
  public static extern int ITPAT_lPatterns(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ITPAT_pGetInternal")]
  public static extern global::System.IntPtr ITPAT_pGetInternal(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ITPAT_sGetSolidPattern")]
  public static extern short ITPAT_sGetSolidPattern(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, ref UTF8RefString jarg3, int jarg4, ref UTF8RefString jarg5, int jarg6, ref UTF8RefString jarg7, int jarg8, global::System.Runtime.InteropServices.HandleRef jarg9);

  [DllImport("geolib", EntryPoint="CSharp_ITileCacheGenerator_Destroy")]
  public static extern void ITileCacheGenerator_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ITileCacheGenerator_ipCreate")]
  public static extern global::System.IntPtr ITileCacheGenerator_ipCreate(string jarg1, int jarg2, int jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_ITileCacheGenerator_sAddTile")]
  public static extern short ITileCacheGenerator_sAddTile(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4, global::System.IntPtr jarg5, int jarg6);

  [DllImport("geolib", EntryPoint="CSharp_ITileCacheGenerator_sSave")]
  public static extern short ITileCacheGenerator_sSave(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ITileCache_Destroy")]
  public static extern void ITileCache_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ITileCache_ipCreate")]
  public static extern global::System.IntPtr ITileCache_ipCreate(string jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ITileCache_sRenderGRAPH")]
  public static extern short ITileCache_sRenderGRAPH(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2, int jarg3, int jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, global::System.Runtime.InteropServices.HandleRef jarg6, double jarg7);

  [DllImport("geolib", EntryPoint="CSharp_ITrend_Destroy")]
  public static extern void ITrend_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ITrend_GetCoef")]
  public static extern void ITrend_GetCoef(global::System.Runtime.InteropServices.HandleRef jarg1, ref int jarg2, double[] jarg3);

  [DllImport("geolib", EntryPoint="CSharp_ITrend_GetOrigin")]
  public static extern void ITrend_GetOrigin(global::System.Runtime.InteropServices.HandleRef jarg1, ref double jarg2, ref double jarg3);

  [DllImport("geolib", EntryPoint="CSharp_ITrend_Next")]
  public static extern void ITrend_Next(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("geolib", EntryPoint="CSharp_ITrend_SetCoef")]
  public static extern void ITrend_SetCoef(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, double[] jarg3);

  [DllImport("geolib", EntryPoint="CSharp_ITrend_SetOrigin")]
  public static extern void ITrend_SetOrigin(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("geolib", EntryPoint="CSharp_ITrend_ipCreate")]
  public static extern global::System.IntPtr ITrend_ipCreate(int jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ITrend_ipCreateDuplicate")]
  public static extern global::System.IntPtr ITrend_ipCreateDuplicate(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ITrend_ipCreateFromSerializedSource")]
  public static extern global::System.IntPtr ITrend_ipCreateFromSerializedSource(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ITrend_lOrder")]
  public static extern int ITrend_lOrder(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ITrend_sAddVV")]
  public static extern short ITrend_sAddVV(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_ITrend_sCoef")]
  public static extern short ITrend_sCoef(global::System.Runtime.InteropServices.HandleRef jarg1, double[] jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ITrend_sCopy")]
  public static extern short ITrend_sCopy(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ITrend_sGetTrendVV")]
  public static extern short ITrend_sGetTrendVV(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_ITrend_sSerial")]
  public static extern short ITrend_sSerial(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_Compare")]
  public static extern bool IUserMeta_Compare(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_Create__SWIG_0")]
  public static extern global::System.IntPtr IUserMeta_Create__SWIG_0();

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_Create__SWIG_1")]
  public static extern global::System.IntPtr IUserMeta_Create__SWIG_1(int jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_Create__SWIG_2")]
  public static extern global::System.IntPtr IUserMeta_Create__SWIG_2(int jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_Destroy")]
  public static extern void IUserMeta_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_GetDataCreated")]
  public static extern double IUserMeta_GetDataCreated(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_GetDataCreator")]
  public static extern global::System.IntPtr IUserMeta_GetDataCreator(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_GetFormat")]
  public static extern global::System.IntPtr IUserMeta_GetFormat(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_GetFormatEnum")]
  public static extern int IUserMeta_GetFormatEnum(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_GetMetaCreated")]
  public static extern double IUserMeta_GetMetaCreated(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_GetMetaCreator")]
  public static extern global::System.IntPtr IUserMeta_GetMetaCreator(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_GetProject")]
  public static extern global::System.IntPtr IUserMeta_GetProject(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_GetTitle")]
  public static extern global::System.IntPtr IUserMeta_GetTitle(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_InitLineage")]
  public static extern void IUserMeta_InitLineage(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_Initialize")]
  public static extern void IUserMeta_Initialize(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, bool jarg3, bool jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_SaveFileLineage")]
  public static extern short IUserMeta_SaveFileLineage(string jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_SaveFile__SWIG_0")]
  public static extern short IUserMeta_SaveFile__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, bool jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_SaveFile__SWIG_1")]
  public static extern short IUserMeta_SaveFile__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_SetDataCreated")]
  public static extern void IUserMeta_SetDataCreated(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_SetDataCreator")]
  public static extern void IUserMeta_SetDataCreator(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_SetExtents")]
  public static extern void IUserMeta_SetExtents(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_SetExtents2D")]
  public static extern void IUserMeta_SetExtents2D(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_SetExtents3D__SWIG_0")]
  public static extern void IUserMeta_SetExtents3D__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_SetExtents3D__SWIG_1")]
  public static extern void IUserMeta_SetExtents3D__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_SetFormat")]
  public static extern void IUserMeta_SetFormat(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_SetFormatEnum")]
  public static extern void IUserMeta_SetFormatEnum(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_SetIPJ")]
  public static extern void IUserMeta_SetIPJ(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_SetMetaCreated")]
  public static extern void IUserMeta_SetMetaCreated(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_SetMetaCreator")]
  public static extern void IUserMeta_SetMetaCreator(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_SetProject")]
  public static extern void IUserMeta_SetProject(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_SetTitle")]
  public static extern void IUserMeta_SetTitle(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_bGet2DExtents")]
  public static extern bool IUserMeta_bGet2DExtents(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_bGet3DExtents")]
  public static extern bool IUserMeta_bGet3DExtents(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_bGetExtents2D")]
  public static extern bool IUserMeta_bGetExtents2D(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_bGetExtents3D")]
  public static extern bool IUserMeta_bGetExtents3D(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IUserMeta_bGetIPJ")]
  public static extern bool IUserMeta_bGetIPJ(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVA_Destroy")]
  public static extern void IVA_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVA_ipCreate")]
  public static extern global::System.IntPtr IVA_ipCreate(short jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVA_lLength")]
  public static extern int IVA_lLength(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sAppend")]
  public static extern short IVA_sAppend(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sCopy")]
  public static extern short IVA_sCopy(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sDecimate")]
  public static extern short IVA_sDecimate(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sDummy")]
  public static extern short IVA_sDummy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sFill__SWIG_0")]
  public static extern short IVA_sFill__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, short jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sFill__SWIG_1")]
  public static extern short IVA_sFill__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sFill__SWIG_2")]
  public static extern short IVA_sFill__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, float jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sFill__SWIG_3")]
  public static extern short IVA_sFill__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sGetColumnVV")]
  public static extern short IVA_sGetColumnVV(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sGetColumnVector__SWIG_0")]
  public static extern short IVA_sGetColumnVector__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sGetColumnVector__SWIG_1")]
  public static extern short IVA_sGetColumnVector__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sGetColumnVector__SWIG_2")]
  public static extern short IVA_sGetColumnVector__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sGetColumnVector__SWIG_3")]
  public static extern short IVA_sGetColumnVector__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sGetRowVV")]
  public static extern short IVA_sGetRowVV(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sGetRowVector__SWIG_0")]
  public static extern short IVA_sGetRowVector__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sGetRowVector__SWIG_1")]
  public static extern short IVA_sGetRowVector__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sGetRowVector__SWIG_2")]
  public static extern short IVA_sGetRowVector__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sGetRowVector__SWIG_3")]
  public static extern short IVA_sGetRowVector__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sGetType")]
  public static extern short IVA_sGetType(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sGetValue__SWIG_0")]
  public static extern short IVA_sGetValue__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, ref short jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sGetValue__SWIG_1")]
  public static extern short IVA_sGetValue__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, ref int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sGetValue__SWIG_2")]
  public static extern short IVA_sGetValue__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, ref float jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sGetValue__SWIG_3")]
  public static extern short IVA_sGetValue__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, ref double jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sPruneRows")]
  public static extern short IVA_sPruneRows(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sReverse")]
  public static extern short IVA_sReverse(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sSetColumnVV")]
  public static extern short IVA_sSetColumnVV(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sSetColumnVector__SWIG_0")]
  public static extern short IVA_sSetColumnVector__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sSetColumnVector__SWIG_1")]
  public static extern short IVA_sSetColumnVector__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sSetColumnVector__SWIG_2")]
  public static extern short IVA_sSetColumnVector__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sSetColumnVector__SWIG_3")]
  public static extern short IVA_sSetColumnVector__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sSetLength")]
  public static extern short IVA_sSetLength(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sSetRowVV")]
  public static extern short IVA_sSetRowVV(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sSetRowVector__SWIG_0")]
  public static extern short IVA_sSetRowVector__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sSetRowVector__SWIG_1")]
  public static extern short IVA_sSetRowVector__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sSetRowVector__SWIG_2")]
  public static extern short IVA_sSetRowVector__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sSetRowVector__SWIG_3")]
  public static extern short IVA_sSetRowVector__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sSetValue__SWIG_0")]
  public static extern short IVA_sSetValue__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, short jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sSetValue__SWIG_1")]
  public static extern short IVA_sSetValue__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sSetValue__SWIG_2")]
  public static extern short IVA_sSetValue__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, float jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IVA_sSetValue__SWIG_3")]
  public static extern short IVA_sSetValue__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, double jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IVOXD_Destroy")]
  public static extern void IVOXD_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOXD_GetWireframe")]
  public static extern bool IVOXD_GetWireframe(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOXD_SetDisplayBox")]
  public static extern void IVOXD_SetDisplayBox(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVOXD_SetITRChanged")]
  public static extern void IVOXD_SetITRChanged(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOXD_SetTransparency")]
  public static extern void IVOXD_SetTransparency(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVOXD_SetWireframe")]
  public static extern void IVOXD_SetWireframe(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVOXD_bIsThematic")]
  public static extern bool IVOXD_bIsThematic(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOXD_ipCreate__SWIG_0")]
  public static extern global::System.IntPtr IVOXD_ipCreate__SWIG_0(string jarg1, int jarg2, string jarg3, double jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IVOXD_ipCreate__SWIG_1")]
  public static extern global::System.IntPtr IVOXD_ipCreate__SWIG_1(string jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVOXD_ipCreate__SWIG_2")]
  public static extern global::System.IntPtr IVOXD_ipCreate__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVOXD_ipGetAP")]
  public static extern global::System.IntPtr IVOXD_ipGetAP(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOXD_ipIPJ")]
  public static extern global::System.IntPtr IVOXD_ipIPJ(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOXD_ipITR")]
  public static extern global::System.IntPtr IVOXD_ipITR(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOXD_ipST")]
  public static extern global::System.IntPtr IVOXD_ipST(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOXD_ipTPAT")]
  public static extern global::System.IntPtr IVOXD_ipTPAT(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOXD_ipThematicSelectionsVV")]
  public static extern global::System.IntPtr IVOXD_ipThematicSelectionsVV(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOXD_ipVOX")]
  public static extern global::System.IntPtr IVOXD_ipVOX(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOXD_pcGetName")]
  public static extern string IVOXD_pcGetName(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOXD_sComputeStats")]
  public static extern short IVOXD_sComputeStats(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IVOXD_sComputeThematicInfo")]
  public static extern short IVOXD_sComputeThematicInfo(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IVOXD_sGetBoundedProjectedVolume")]
  public static extern short IVOXD_sGetBoundedProjectedVolume(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IVOXD_sGetProjectedVolume")]
  public static extern short IVOXD_sGetProjectedVolume(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, global::System.Runtime.InteropServices.HandleRef jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IVOXD_sGetVolume")]
  public static extern short IVOXD_sGetVolume(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVOXD_sSerial")]
  public static extern short IVOXD_sSerial(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, string jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IVOXD_sSetClipping")]
  public static extern short IVOXD_sSetClipping(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, bool jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IVOXD_sSetName")]
  public static extern short IVOXD_sSetName(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVOXD_sUpdateThematicSelection")]
  public static extern short IVOXD_sUpdateThematicSelection(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOXD_sWriteXML")]
  public static extern short IVOXD_sWriteXML(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVOXD_ulThematicSelectionCRC")]
  public static extern uint IVOXD_ulThematicSelectionCRC(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOXEXTRACT_Destroy")]
  public static extern void IVOXEXTRACT_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOXEXTRACT_QueryInfo")]
  public static extern void IVOXEXTRACT_QueryInfo(global::System.Runtime.InteropServices.HandleRef jarg1, ref int jarg2, ref int jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, ref int jarg5, ref int jarg6, ref int jarg7, ref int jarg8, ref int jarg9, ref int jarg10, ref int jarg11, ref int jarg12);

  [DllImport("geolib", EntryPoint="CSharp_IVOXEXTRACT_bHasData")]
  public static extern bool IVOXEXTRACT_bHasData(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOXEXTRACT_ipCreate")]
  public static extern global::System.IntPtr IVOXEXTRACT_ipCreate(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, double jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IVOXEXTRACT_pdQueryCellX")]
  [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_R8)]
  public static extern double[] IVOXEXTRACT_pdQueryCellX(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOXEXTRACT_pdQueryCellY")]
  [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_R8)]
  public static extern double[] IVOXEXTRACT_pdQueryCellY(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOXEXTRACT_pdQueryCellZ")]
  [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_R8)]
  public static extern double[] IVOXEXTRACT_pdQueryCellZ(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOXEXTRACT_sExtract")]
  public static extern short IVOXEXTRACT_sExtract(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IVOXEXTRACT_sSave")]
  public static extern short IVOXEXTRACT_sSave(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVOXSTORE_Destroy")]
  public static extern void IVOXSTORE_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOXSTORE_bValid")]
  public static extern bool IVOXSTORE_bValid(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOXSTORE_ipCreate__SWIG_0")]
  public static extern global::System.IntPtr IVOXSTORE_ipCreate__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, global::System.IntPtr jarg4, bool jarg5, int jarg6, global::System.Runtime.InteropServices.HandleRef jarg7, global::System.Runtime.InteropServices.HandleRef jarg8, global::System.Runtime.InteropServices.HandleRef jarg9);

  [DllImport("geolib", EntryPoint="CSharp_IVOXSTORE_ipCreate__SWIG_1")]
  public static extern global::System.IntPtr IVOXSTORE_ipCreate__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOXSTORE_ipCreate__SWIG_2")]
  public static extern global::System.IntPtr IVOXSTORE_ipCreate__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4, int jarg5, int jarg6, int jarg7);

  [DllImport("geolib", EntryPoint="CSharp_IVOXSTORE_ipCreate__SWIG_3")]
  public static extern global::System.IntPtr IVOXSTORE_ipCreate__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, string jarg4, global::System.IntPtr jarg5, bool jarg6, int jarg7, global::System.Runtime.InteropServices.HandleRef jarg8, global::System.Runtime.InteropServices.HandleRef jarg9, global::System.Runtime.InteropServices.HandleRef jarg10);

  [DllImport("geolib", EntryPoint="CSharp_IVOXSTORE_ipCreate__SWIG_4")]
  public static extern global::System.IntPtr IVOXSTORE_ipCreate__SWIG_4(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4, int jarg5, int jarg6, int jarg7, int jarg8);

  [DllImport("geolib", EntryPoint="CSharp_IVOXSTORE_sAddCube")]
  public static extern short IVOXSTORE_sAddCube(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4, global::System.IntPtr jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IVOXSTORE_sGenerate")]
  public static extern short IVOXSTORE_sGenerate(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, double[] jarg5, double[] jarg6, double[] jarg7, global::System.Runtime.InteropServices.HandleRef jarg8, global::System.Runtime.InteropServices.HandleRef jarg9);

  [DllImport("geolib", EntryPoint="CSharp_IVOXSTORE_sGetRange")]
  public static extern short IVOXSTORE_sGetRange(global::System.Runtime.InteropServices.HandleRef jarg1, ref double jarg2, ref double jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_ComputeCellSize")]
  public static extern void IVOX_ComputeCellSize(global::System.Runtime.InteropServices.HandleRef jarg1, ref double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_Destroy")]
  public static extern void IVOX_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_GetCellSizeString")]
  public static extern void IVOX_GetCellSizeString(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, ref UTF8RefString jarg3, int jarg4, double jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_GetVolume__SWIG_0")]
  public static extern void IVOX_GetVolume__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, double[] jarg3, double[] jarg4, double[] jarg5, global::System.Runtime.InteropServices.HandleRef jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_GetVolume__SWIG_1")]
  public static extern void IVOX_GetVolume__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_ReleasePG")]
  public static extern void IVOX_ReleasePG(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_bInverted")]
  public static extern bool IVOX_bInverted(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_bIsThematic")]
  public static extern bool IVOX_bIsThematic(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_hResamplePG")]
  public static extern global::System.IntPtr IVOX_hResamplePG(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, double jarg4, double jarg5, double jarg6, int jarg7, int jarg8, int jarg9, double jarg10, double jarg11, bool jarg12);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_ipCreatePG__SWIG_0")]
  public static extern global::System.IntPtr IVOX_ipCreatePG__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_ipCreatePG__SWIG_1")]
  public static extern global::System.IntPtr IVOX_ipCreatePG__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_ipCreate__SWIG_0")]
  public static extern global::System.IntPtr IVOX_ipCreate__SWIG_0(string jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_ipCreate__SWIG_1")]
  public static extern global::System.IntPtr IVOX_ipCreate__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_ipGetAP")]
  public static extern global::System.IntPtr IVOX_ipGetAP(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_ipIPJ")]
  public static extern global::System.IntPtr IVOX_ipIPJ(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_ipLockPG")]
  public static extern global::System.IntPtr IVOX_ipLockPG(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_ipMETA")]
  public static extern global::System.IntPtr IVOX_ipMETA(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_ipST")]
  public static extern global::System.IntPtr IVOX_ipST(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_ipTPAT")]
  public static extern global::System.IntPtr IVOX_ipTPAT(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_ipVOXS")]
  public static extern global::System.IntPtr IVOX_ipVOXS(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_lNumValidItems")]
  public static extern int IVOX_lNumValidItems(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_pGetCellSizes")]
  [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_R8)]
  public static extern double[] IVOX_pGetCellSizes(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_pcName")]
  public static extern string IVOX_pcName(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sCalcStats__SWIG_0")]
  public static extern short IVOX_sCalcStats__SWIG_0(global::System.IntPtr jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sCalcStats__SWIG_1")]
  public static extern short IVOX_sCalcStats__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sCalcThematicStats")]
  public static extern short IVOX_sCalcThematicStats(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sClipToPolygon")]
  public static extern short IVOX_sClipToPolygon(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, string jarg3, bool jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sComputeThematicInfo")]
  public static extern short IVOX_sComputeThematicInfo(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sCopyToPG")]
  public static extern short IVOX_sCopyToPG(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sDecimate")]
  public static extern short IVOX_sDecimate(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sDumpIMG")]
  public static extern short IVOX_sDumpIMG(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sExportGeo3D")]
  public static extern short IVOX_sExportGeo3D(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sExportToGrids")]
  public static extern short IVOX_sExportToGrids(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, int jarg3, int jarg4, int jarg5, int jarg6, double jarg7, bool jarg8);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sExportXML")]
  public static extern short IVOX_sExportXML(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sExportXYZDB")]
  public static extern short IVOX_sExportXYZDB(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, string jarg3, int jarg4, bool jarg5, bool jarg6, bool jarg7, bool jarg8);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sExportXYZWA")]
  public static extern short IVOX_sExportXYZWA(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, int jarg3, bool jarg4, bool jarg5, bool jarg6, bool jarg7);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sExtract")]
  public static extern short IVOX_sExtract(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2, global::System.IntPtr jarg3, int jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, global::System.Runtime.InteropServices.HandleRef jarg6, global::System.Runtime.InteropServices.HandleRef jarg7);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sFilter")]
  public static extern short IVOX_sFilter(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, string jarg3, int jarg4, bool jarg5, string jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sGenerateCache")]
  public static extern short IVOX_sGenerateCache(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sGenerate__SWIG_0")]
  public static extern short IVOX_sGenerate__SWIG_0(global::System.IntPtr jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sGenerate__SWIG_1")]
  public static extern short IVOX_sGenerate__SWIG_1(global::System.IntPtr jarg1, string jarg2, string jarg3, string jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, int jarg6, bool jarg7);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sGenerate__SWIG_2")]
  public static extern short IVOX_sGenerate__SWIG_2(global::System.IntPtr jarg1, string jarg2, string jarg3, string jarg4, double jarg5, global::System.Runtime.InteropServices.HandleRef jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sGenerate__SWIG_3")]
  public static extern short IVOX_sGenerate__SWIG_3(global::System.IntPtr jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, short jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sGenerate__SWIG_4")]
  public static extern short IVOX_sGenerate__SWIG_4(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, int jarg3, double jarg4, double jarg5, bool jarg6, int jarg7, byte[] jarg8, global::System.Runtime.InteropServices.HandleRef jarg9, global::System.Runtime.InteropServices.HandleRef jarg10);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sGenerate__SWIG_5")]
  public static extern short IVOX_sGenerate__SWIG_5(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, int jarg3, double jarg4, double jarg5, bool jarg6, int jarg7, byte[] jarg8, global::System.Runtime.InteropServices.HandleRef jarg9);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sGenerate__SWIG_6")]
  public static extern short IVOX_sGenerate__SWIG_6(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, int jarg3, double jarg4, double jarg5, bool jarg6, int jarg7, byte[] jarg8);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sGetCellSize")]
  public static extern short IVOX_sGetCellSize(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, double[] jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sGetCellSizes")]
  public static extern short IVOX_sGetCellSizes(global::System.Runtime.InteropServices.HandleRef jarg1, ref double jarg2, ref double jarg3, ref double jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sGetGOCADVolumeVectors")]
  public static extern short IVOX_sGetGOCADVolumeVectors(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sGetGeometry")]
  public static extern short IVOX_sGetGeometry(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sGetGridSectionCellSizes")]
  public static extern short IVOX_sGetGridSectionCellSizes(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2, ref double jarg3, ref double jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sGetInfo")]
  public static extern short IVOX_sGetInfo(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, double[] jarg3, double[] jarg4, double[] jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sGetLimits")]
  public static extern short IVOX_sGetLimits(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sGetLimitsXYZ")]
  public static extern short IVOX_sGetLimitsXYZ(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sGetLocations")]
  public static extern short IVOX_sGetLocations(global::System.Runtime.InteropServices.HandleRef jarg1, double[] jarg2, double[] jarg3, double[] jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sGetMinCellSizes")]
  public static extern short IVOX_sGetMinCellSizes(global::System.Runtime.InteropServices.HandleRef jarg1, ref double jarg2, ref double jarg3, ref double jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sGetOrigin")]
  public static extern short IVOX_sGetOrigin(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sGetRange__SWIG_0")]
  public static extern short IVOX_sGetRange__SWIG_0(global::System.IntPtr jarg1, ref double jarg2, ref double jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sGetRange__SWIG_1")]
  public static extern short IVOX_sGetRange__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, ref double jarg2, ref double jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sGetSize")]
  public static extern short IVOX_sGetSize(global::System.Runtime.InteropServices.HandleRef jarg1, ref int jarg2, ref int jarg3, ref int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sGetThematic")]
  public static extern short IVOX_sGetThematic(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sGetTrueExtents")]
  public static extern short IVOX_sGetTrueExtents(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sGetVolume")]
  public static extern short IVOX_sGetVolume(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sGetVolumeVectors")]
  public static extern short IVOX_sGetVolumeVectors(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sGrid")]
  public static extern short IVOX_sGrid(global::System.IntPtr jarg1, string jarg2, string jarg3, string jarg4, double jarg5, string jarg6, int jarg7, double jarg8, double jarg9, int jarg10, int jarg11, int jarg12, double jarg13, double jarg14, double jarg15, double jarg16, double jarg17, int jarg18, global::System.Runtime.InteropServices.HandleRef jarg19, global::System.Runtime.InteropServices.HandleRef jarg20, global::System.Runtime.InteropServices.HandleRef jarg21, global::System.Runtime.InteropServices.HandleRef jarg22, global::System.Runtime.InteropServices.HandleRef jarg23, global::System.Runtime.InteropServices.HandleRef jarg24, double jarg25, double jarg26, double jarg27, double jarg28, double jarg29, int jarg30, double jarg31);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sInterpolate")]
  public static extern short IVOX_sInterpolate(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, double jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sListProperties")]
  public static extern short IVOX_sListProperties(global::System.IntPtr jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sMathDirect")]
  public static extern short IVOX_sMathDirect(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, string jarg4, string jarg5, string jarg6, int jarg7, short[] jarg8);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sMath__SWIG_0")]
  public static extern short IVOX_sMath__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, string jarg4, string jarg5, string jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sMath__SWIG_1")]
  public static extern short IVOX_sMath__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, string jarg4, string jarg5, string jarg6, int jarg7);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sMath__SWIG_2")]
  public static extern short IVOX_sMath__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, string jarg4, string jarg5, string jarg6, int jarg7, short jarg8);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sMerge")]
  public static extern short IVOX_sMerge(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, string jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sNearestNeighbourGrid")]
  public static extern short IVOX_sNearestNeighbourGrid(global::System.IntPtr jarg1, string jarg2, double jarg3, string jarg4, double jarg5, int jarg6, global::System.Runtime.InteropServices.HandleRef jarg7, global::System.Runtime.InteropServices.HandleRef jarg8, global::System.Runtime.InteropServices.HandleRef jarg9, global::System.Runtime.InteropServices.HandleRef jarg10, global::System.Runtime.InteropServices.HandleRef jarg11, global::System.Runtime.InteropServices.HandleRef jarg12);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sReGrid")]
  public static extern short IVOX_sReGrid(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, string jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sRescaleCellSizes")]
  public static extern short IVOX_sRescaleCellSizes(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sSample")]
  public static extern short IVOX_sSample(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, global::System.Runtime.InteropServices.HandleRef jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sSampleCDI")]
  public static extern short IVOX_sSampleCDI(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, int jarg3, int jarg4, int jarg5, int jarg6, bool jarg7, int jarg8, bool jarg9, string jarg10);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sSetCellSizeString")]
  public static extern short IVOX_sSetCellSizeString(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, string jarg3, bool jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sSetInfo")]
  public static extern short IVOX_sSetInfo(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, double[] jarg3, double[] jarg4, double[] jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sSetThematic")]
  public static extern short IVOX_sSetThematic(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sSlice")]
  public static extern short IVOX_sSlice(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, byte[] jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sSliceIPJ__SWIG_0")]
  public static extern short IVOX_sSliceIPJ__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, bool jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, double jarg6, double jarg7, int jarg8, int jarg9);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sSliceIPJ__SWIG_1")]
  public static extern short IVOX_sSliceIPJ__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, bool jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, double jarg6, double jarg7, int jarg8, int jarg9);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sSliceIPJ__SWIG_2")]
  public static extern short IVOX_sSliceIPJ__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, bool jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, double jarg6, double jarg7, int jarg8, int jarg9);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sSubset")]
  public static extern short IVOX_sSubset(string jarg1, string jarg2, int jarg3, int jarg4, int jarg5, int jarg6, int jarg7, int jarg8);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sSubsetToRealExtents")]
  public static extern short IVOX_sSubsetToRealExtents(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sSubsetVoxel")]
  public static extern short IVOX_sSubsetVoxel(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, int jarg3, int jarg4, int jarg5, int jarg6, int jarg7, int jarg8);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sSync")]
  public static extern short IVOX_sSync(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sThematicZON")]
  public static extern short IVOX_sThematicZON(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sUpdate")]
  public static extern short IVOX_sUpdate(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sWindowPPLY")]
  public static extern short IVOX_sWindowPPLY(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, short jarg3, double jarg4, double jarg5, string jarg6, bool jarg7);

  [DllImport("geolib", EntryPoint="CSharp_IVOX_sWindowXYZ")]
  public static extern short IVOX_sWindowXYZ(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, string jarg8, bool jarg9);

  [DllImport("geolib", EntryPoint="CSharp_IVV_Destroy")]
  public static extern void IVV_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVV_Fill__SWIG_0")]
  public static extern short IVV_Fill__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVV_Fill__SWIG_1")]
  public static extern short IVV_Fill__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, float jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVV_Fill__SWIG_2")]
  public static extern short IVV_Fill__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVV_GetBuffer")]
  public static extern global::System.IntPtr IVV_GetBuffer(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVV_Serialize")]
  public static extern short IVV_Serialize(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVV_ipCreate")]
  public static extern global::System.IntPtr IVV_ipCreate(short jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVV_ipCreateClone")]
  public static extern global::System.IntPtr IVV_ipCreateClone(global::System.IntPtr jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVV_ipCreateDeserialize")]
  public static extern global::System.IntPtr IVV_ipCreateDeserialize(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVV_lBufferElements")]
  public static extern int IVV_lBufferElements(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVV_lBufferSize")]
  public static extern int IVV_lBufferSize(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVV_lLength")]
  public static extern int IVV_lLength(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVV_pGetMemory")]
  public static extern global::System.IntPtr IVV_pGetMemory(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVV_sAppend")]
  public static extern short IVV_sAppend(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVV_sConvertToF2")]
  public static extern short IVV_sConvertToF2(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IVV_sCopy")]
  public static extern short IVV_sCopy(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVV_sCopy2")]
  public static extern short IVV_sCopy2(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, int jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, int jarg5, int jarg6);

  [DllImport("geolib", EntryPoint="CSharp_IVV_sDecimate")]
  public static extern short IVV_sDecimate(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVV_sDummyRange")]
  public static extern short IVV_sDummyRange(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2, double jarg3, bool jarg4, bool jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IVV_sGetE__SWIG_0")]
  public static extern short IVV_sGetE__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, ref double jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IVV_sGetE__SWIG_1")]
  public static extern short IVV_sGetE__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, ref int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IVV_sGetE__SWIG_2")]
  public static extern short IVV_sGetE__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, ref short jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IVV_sGetE__SWIG_3")]
  public static extern short IVV_sGetE__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geolib", EntryPoint="CSharp_IVV_sGetType")]
  public static extern short IVV_sGetType(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVV_sGetr")]
  public static extern short IVV_sGetr(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, global::System.IntPtr jarg4, short jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IVV_sIndexOrder")]
  public static extern short IVV_sIndexOrder(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVV_sMakeMemBased")]
  public static extern short IVV_sMakeMemBased(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVV_sMask")]
  public static extern short IVV_sMask(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVV_sMath")]
  public static extern short IVV_sMath(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVV_sPolygonMask")]
  public static extern short IVV_sPolygonMask(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, short jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IVV_sPrune")]
  public static extern short IVV_sPrune(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, short jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IVV_sRangeDouble")]
  public static extern short IVV_sRangeDouble(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, ref double jarg4, ref double jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IVV_sRemoveDummies")]
  public static extern short IVV_sRemoveDummies(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVV_sResample")]
  public static extern short IVV_sResample(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, int jarg6, short jarg7);

  [DllImport("geolib", EntryPoint="CSharp_IVV_sSetE__SWIG_0")]
  public static extern short IVV_sSetE__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, short jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IVV_sSetE__SWIG_1")]
  public static extern short IVV_sSetE__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IVV_sSetE__SWIG_2")]
  public static extern short IVV_sSetE__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, double jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IVV_sSetE__SWIG_3")]
  public static extern short IVV_sSetE__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, string jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IVV_sSetLength")]
  public static extern short IVV_sSetLength(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IVV_sSetr")]
  public static extern short IVV_sSetr(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, global::System.IntPtr jarg4, short jarg5);

  [DllImport("geolib", EntryPoint="CSharp_IVV_sSort")]
  public static extern short IVV_sSort(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IVV_sSubtract")]
  public static extern short IVV_sSubtract(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IVV_sTranslate")]
  public static extern short IVV_sTranslate(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IWA_Destroy")]
  public static extern void IWA_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IWA_ipCreate")]
  public static extern global::System.IntPtr IWA_ipCreate(string jarg1, short jarg2, short jarg3);

  [DllImport("geolib", EntryPoint="CSharp_IWA_pGetInternal")]
  public static extern global::System.IntPtr IWA_pGetInternal(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IXml_Destroy")]
  public static extern void IXml_Destroy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_IXml_ipCreate")]
  public static extern global::System.IntPtr IXml_ipCreate(string jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IXml_ipCreateBF")]
  public static extern global::System.IntPtr IXml_ipCreateBF(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_IXml_pGetInternal")]
  public static extern global::System.IntPtr IXml_pGetInternal(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_ClipVolume_get")]
  public static extern global::System.IntPtr MVIEW_ATT_ClipVolume_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_ClipVolume_set")]
  public static extern void MVIEW_ATT_ClipVolume_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_FillColor_get")]
  public static extern global::System.IntPtr MVIEW_ATT_FillColor_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_FillColor_set")]
  public static extern void MVIEW_ATT_FillColor_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_FontColor_get")]
  public static extern global::System.IntPtr MVIEW_ATT_FontColor_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_FontColor_set")]
  public static extern void MVIEW_ATT_FontColor_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_LineColor_get")]
  public static extern global::System.IntPtr MVIEW_ATT_LineColor_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_LineColor_set")]
  public static extern void MVIEW_ATT_LineColor_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_MatrixPlane3D_get")]
  public static extern global::System.IntPtr MVIEW_ATT_MatrixPlane3D_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_MatrixPlane3D_set")]
  public static extern void MVIEW_ATT_MatrixPlane3D_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_PatBackColor_get")]
  public static extern global::System.IntPtr MVIEW_ATT_PatBackColor_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_PatBackColor_set")]
  public static extern void MVIEW_ATT_PatBackColor_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_SymbColor_get")]
  public static extern global::System.IntPtr MVIEW_ATT_SymbColor_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_SymbColor_set")]
  public static extern void MVIEW_ATT_SymbColor_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_SymbFill_get")]
  public static extern global::System.IntPtr MVIEW_ATT_SymbFill_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_SymbFill_set")]
  public static extern void MVIEW_ATT_SymbFill_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_bXClipRotate_get")]
  public static extern bool MVIEW_ATT_bXClipRotate_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_bXClipRotate_set")]
  public static extern void MVIEW_ATT_bXClipRotate_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_bYClipRotate_get")]
  public static extern bool MVIEW_ATT_bYClipRotate_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_bYClipRotate_set")]
  public static extern void MVIEW_ATT_bYClipRotate_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_bZClipRotate_get")]
  public static extern bool MVIEW_ATT_bZClipRotate_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_bZClipRotate_set")]
  public static extern void MVIEW_ATT_bZClipRotate_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dFontAngle_get")]
  public static extern double MVIEW_ATT_dFontAngle_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dFontAngle_set")]
  public static extern void MVIEW_ATT_dFontAngle_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dFontSize_get")]
  public static extern double MVIEW_ATT_dFontSize_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dFontSize_set")]
  public static extern void MVIEW_ATT_dFontSize_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dFreezeScale_get")]
  public static extern double MVIEW_ATT_dFreezeScale_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dFreezeScale_set")]
  public static extern void MVIEW_ATT_dFreezeScale_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dLinePitch_get")]
  public static extern double MVIEW_ATT_dLinePitch_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dLinePitch_set")]
  public static extern void MVIEW_ATT_dLinePitch_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dLineThick_get")]
  public static extern double MVIEW_ATT_dLineThick_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dLineThick_set")]
  public static extern void MVIEW_ATT_dLineThick_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dMaxVisScale_get")]
  public static extern double MVIEW_ATT_dMaxVisScale_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dMaxVisScale_set")]
  public static extern void MVIEW_ATT_dMaxVisScale_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dMaxZ_get")]
  public static extern double MVIEW_ATT_dMaxZ_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dMaxZ_set")]
  public static extern void MVIEW_ATT_dMaxZ_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dMinVisScale_get")]
  public static extern double MVIEW_ATT_dMinVisScale_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dMinVisScale_set")]
  public static extern void MVIEW_ATT_dMinVisScale_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dMinZ_get")]
  public static extern double MVIEW_ATT_dMinZ_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dMinZ_set")]
  public static extern void MVIEW_ATT_dMinZ_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dPatAngle_get")]
  public static extern double MVIEW_ATT_dPatAngle_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dPatAngle_set")]
  public static extern void MVIEW_ATT_dPatAngle_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dPatDensity_get")]
  public static extern double MVIEW_ATT_dPatDensity_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dPatDensity_set")]
  public static extern void MVIEW_ATT_dPatDensity_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dPatSize_get")]
  public static extern double MVIEW_ATT_dPatSize_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dPatSize_set")]
  public static extern void MVIEW_ATT_dPatSize_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dPatThick_get")]
  public static extern double MVIEW_ATT_dPatThick_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dPatThick_set")]
  public static extern void MVIEW_ATT_dPatThick_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dSymbAngle_get")]
  public static extern double MVIEW_ATT_dSymbAngle_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dSymbAngle_set")]
  public static extern void MVIEW_ATT_dSymbAngle_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dSymbSize_get")]
  public static extern double MVIEW_ATT_dSymbSize_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dSymbSize_set")]
  public static extern void MVIEW_ATT_dSymbSize_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dTransp_get")]
  public static extern double MVIEW_ATT_dTransp_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dTransp_set")]
  public static extern void MVIEW_ATT_dTransp_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dXClipAzimuth_get")]
  public static extern double MVIEW_ATT_dXClipAzimuth_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dXClipAzimuth_set")]
  public static extern void MVIEW_ATT_dXClipAzimuth_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dXClipDip_get")]
  public static extern double MVIEW_ATT_dXClipDip_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dXClipDip_set")]
  public static extern void MVIEW_ATT_dXClipDip_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dYClipAzimuth_get")]
  public static extern double MVIEW_ATT_dYClipAzimuth_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dYClipAzimuth_set")]
  public static extern void MVIEW_ATT_dYClipAzimuth_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dYClipDip_get")]
  public static extern double MVIEW_ATT_dYClipDip_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dYClipDip_set")]
  public static extern void MVIEW_ATT_dYClipDip_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dZClipAzimuth_get")]
  public static extern double MVIEW_ATT_dZClipAzimuth_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dZClipAzimuth_set")]
  public static extern void MVIEW_ATT_dZClipAzimuth_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dZClipDip_get")]
  public static extern double MVIEW_ATT_dZClipDip_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_dZClipDip_set")]
  public static extern void MVIEW_ATT_dZClipDip_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_lAttribute_get")]
  public static extern int MVIEW_ATT_lAttribute_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_lAttribute_set")]
  public static extern void MVIEW_ATT_lAttribute_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_lClipMode_get")]
  public static extern int MVIEW_ATT_lClipMode_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_lClipMode_set")]
  public static extern void MVIEW_ATT_lClipMode_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_lExtClipRegion_get")]
  public static extern int MVIEW_ATT_lExtClipRegion_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_lExtClipRegion_set")]
  public static extern void MVIEW_ATT_lExtClipRegion_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_lFontRef_get")]
  public static extern int MVIEW_ATT_lFontRef_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_lFontRef_set")]
  public static extern void MVIEW_ATT_lFontRef_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_lLineStyle_get")]
  public static extern int MVIEW_ATT_lLineStyle_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_lLineStyle_set")]
  public static extern void MVIEW_ATT_lLineStyle_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_lPlane_get")]
  public static extern int MVIEW_ATT_lPlane_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_lPlane_set")]
  public static extern void MVIEW_ATT_lPlane_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_lSymbol_get")]
  public static extern int MVIEW_ATT_lSymbol_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_lSymbol_set")]
  public static extern void MVIEW_ATT_lSymbol_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_pConvPlane3D_get")]
  public static extern global::System.IntPtr MVIEW_ATT_pConvPlane3D_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_pConvPlane3D_set")]
  public static extern void MVIEW_ATT_pConvPlane3D_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_sLineSmooth_get")]
  public static extern short MVIEW_ATT_sLineSmooth_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_sLineSmooth_set")]
  public static extern void MVIEW_ATT_sLineSmooth_set(global::System.Runtime.InteropServices.HandleRef jarg1, short jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_sPatNumber_get")]
  public static extern short MVIEW_ATT_sPatNumber_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_sPatNumber_set")]
  public static extern void MVIEW_ATT_sPatNumber_set(global::System.Runtime.InteropServices.HandleRef jarg1, short jarg2);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_sPatStyle_get")]
  public static extern short MVIEW_ATT_sPatStyle_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_MVIEW_ATT_sPatStyle_set")]
  public static extern void MVIEW_ATT_sPatStyle_set(global::System.Runtime.InteropServices.HandleRef jarg1, short jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ProxySettings_proxyAddress_get")]
  public static extern global::System.IntPtr ProxySettings_proxyAddress_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ProxySettings_proxyAddress_set")]
  public static extern void ProxySettings_proxyAddress_set(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ProxySettings_proxyPort_get")]
  public static extern int ProxySettings_proxyPort_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ProxySettings_proxyPort_set")]
  public static extern void ProxySettings_proxyPort_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ProxySettings_useProxy_get")]
  public static extern bool ProxySettings_useProxy_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ProxySettings_useProxy_set")]
  public static extern void ProxySettings_useProxy_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ProxySettings_useWindowsProxySettings_get")]
  public static extern bool ProxySettings_useWindowsProxySettings_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ProxySettings_useWindowsProxySettings_set")]
  public static extern void ProxySettings_useWindowsProxySettings_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_RotatedClipInfo_GetMinMaxDForXFromVolume")]
  public static extern void RotatedClipInfo_GetMinMaxDForXFromVolume(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, ref double jarg3, ref double jarg4);

  [DllImport("geolib", EntryPoint="CSharp_RotatedClipInfo_GetMinMaxDForYFromVolume")]
  public static extern void RotatedClipInfo_GetMinMaxDForYFromVolume(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, ref double jarg3, ref double jarg4);

  [DllImport("geolib", EntryPoint="CSharp_RotatedClipInfo_GetMinMaxDForZFromVolume")]
  public static extern void RotatedClipInfo_GetMinMaxDForZFromVolume(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, ref double jarg3, ref double jarg4);

  [DllImport("geolib", EntryPoint="CSharp_RotatedClipInfo_IsUsingSomeAzimuthAndDip")]
  public static extern bool RotatedClipInfo_IsUsingSomeAzimuthAndDip(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_RotatedClipInfo_Sanitize")]
  public static extern void RotatedClipInfo_Sanitize(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_RotatedClipInfo_WriteXML")]
  public static extern void RotatedClipInfo_WriteXML(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_RotatedClipInfo_XAzimuth_get")]
  public static extern double RotatedClipInfo_XAzimuth_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_RotatedClipInfo_XAzimuth_set")]
  public static extern void RotatedClipInfo_XAzimuth_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_RotatedClipInfo_XDip_get")]
  public static extern double RotatedClipInfo_XDip_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_RotatedClipInfo_XDip_set")]
  public static extern void RotatedClipInfo_XDip_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_RotatedClipInfo_XIsUsingAzimuthAndDip")]
  public static extern bool RotatedClipInfo_XIsUsingAzimuthAndDip(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_RotatedClipInfo_XRotation_get")]
  public static extern bool RotatedClipInfo_XRotation_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_RotatedClipInfo_XRotation_set")]
  public static extern void RotatedClipInfo_XRotation_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_RotatedClipInfo_YAzimuth_get")]
  public static extern double RotatedClipInfo_YAzimuth_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_RotatedClipInfo_YAzimuth_set")]
  public static extern void RotatedClipInfo_YAzimuth_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_RotatedClipInfo_YDip_get")]
  public static extern double RotatedClipInfo_YDip_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_RotatedClipInfo_YDip_set")]
  public static extern void RotatedClipInfo_YDip_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_RotatedClipInfo_YIsUsingAzimuthAndDip")]
  public static extern bool RotatedClipInfo_YIsUsingAzimuthAndDip(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_RotatedClipInfo_YRotation_get")]
  public static extern bool RotatedClipInfo_YRotation_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_RotatedClipInfo_YRotation_set")]
  public static extern void RotatedClipInfo_YRotation_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_RotatedClipInfo_ZAzimuth_get")]
  public static extern double RotatedClipInfo_ZAzimuth_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_RotatedClipInfo_ZAzimuth_set")]
  public static extern void RotatedClipInfo_ZAzimuth_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_RotatedClipInfo_ZDip_get")]
  public static extern double RotatedClipInfo_ZDip_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_RotatedClipInfo_ZDip_set")]
  public static extern void RotatedClipInfo_ZDip_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_RotatedClipInfo_ZIsUsingAzimuthAndDip")]
  public static extern bool RotatedClipInfo_ZIsUsingAzimuthAndDip(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_RotatedClipInfo_ZRotation_get")]
  public static extern bool RotatedClipInfo_ZRotation_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_RotatedClipInfo_ZRotation_set")]
  public static extern void RotatedClipInfo_ZRotation_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_RotatedClipInfo_sDeserialize")]
  public static extern short RotatedClipInfo_sDeserialize(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_RotatedClipInfo_sSerialize")]
  public static extern short RotatedClipInfo_sSerialize(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dBase_get")]
  public static extern double ST_DATA_dBase_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dBase_set")]
  public static extern void ST_DATA_dBase_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dGeoMean_get")]
  public static extern double ST_DATA_dGeoMean_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dGeoMean_set")]
  public static extern void ST_DATA_dGeoMean_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dKurtosis_get")]
  public static extern double ST_DATA_dKurtosis_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dKurtosis_set")]
  public static extern void ST_DATA_dKurtosis_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dMax_get")]
  public static extern double ST_DATA_dMax_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dMax_set")]
  public static extern void ST_DATA_dMax_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dMean_get")]
  public static extern double ST_DATA_dMean_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dMean_set")]
  public static extern void ST_DATA_dMean_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dMedian_get")]
  public static extern double ST_DATA_dMedian_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dMedian_set")]
  public static extern void ST_DATA_dMedian_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dMinPos_get")]
  public static extern double ST_DATA_dMinPos_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dMinPos_set")]
  public static extern void ST_DATA_dMinPos_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dMin_get")]
  public static extern double ST_DATA_dMin_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dMin_set")]
  public static extern void ST_DATA_dMin_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dMode_get")]
  public static extern double ST_DATA_dMode_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dMode_set")]
  public static extern void ST_DATA_dMode_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dRange_get")]
  public static extern double ST_DATA_dRange_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dRange_set")]
  public static extern void ST_DATA_dRange_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dSkew_get")]
  public static extern double ST_DATA_dSkew_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dSkew_set")]
  public static extern void ST_DATA_dSkew_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dStdDev_get")]
  public static extern double ST_DATA_dStdDev_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dStdDev_set")]
  public static extern void ST_DATA_dStdDev_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dStdErr_get")]
  public static extern double ST_DATA_dStdErr_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dStdErr_set")]
  public static extern void ST_DATA_dStdErr_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dSum2_get")]
  public static extern double ST_DATA_dSum2_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dSum2_set")]
  public static extern void ST_DATA_dSum2_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dSum3_get")]
  public static extern double ST_DATA_dSum3_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dSum3_set")]
  public static extern void ST_DATA_dSum3_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dSum4_get")]
  public static extern double ST_DATA_dSum4_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dSum4_set")]
  public static extern void ST_DATA_dSum4_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dSum_get")]
  public static extern double ST_DATA_dSum_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dSum_set")]
  public static extern void ST_DATA_dSum_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dVariance_get")]
  public static extern double ST_DATA_dVariance_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_dVariance_set")]
  public static extern void ST_DATA_dVariance_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_xDummies_get")]
  public static extern long ST_DATA_xDummies_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_xDummies_set")]
  public static extern void ST_DATA_xDummies_set(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_xItems_get")]
  public static extern long ST_DATA_xItems_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_xItems_set")]
  public static extern void ST_DATA_xItems_set(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_xNPos_get")]
  public static extern long ST_DATA_xNPos_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_xNPos_set")]
  public static extern void ST_DATA_xNPos_set(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_xNZero_get")]
  public static extern long ST_DATA_xNZero_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_ST_DATA_xNZero_set")]
  public static extern void ST_DATA_xNZero_set(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2);

  [DllImport("geolib", EntryPoint="CSharp_SUPPORTED_DROP_WINDOWS_hDropWindows_get")]
  public static extern global::System.IntPtr SUPPORTED_DROP_WINDOWS_hDropWindows_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_SUPPORTED_DROP_WINDOWS_hDropWindows_set")]
  public static extern void SUPPORTED_DROP_WINDOWS_hDropWindows_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_SUPPORTED_DROP_WINDOWS_lWindowCount_get")]
  public static extern int SUPPORTED_DROP_WINDOWS_lWindowCount_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_SUPPORTED_DROP_WINDOWS_lWindowCount_set")]
  public static extern void SUPPORTED_DROP_WINDOWS_lWindowCount_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_VectorOfIPGs_Add")]
  public static extern void VectorOfIPGs_Add(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_VectorOfIPGs_AddRange")]
  public static extern void VectorOfIPGs_AddRange(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_VectorOfIPGs_Clear")]
  public static extern void VectorOfIPGs_Clear(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_VectorOfIPGs_Contains")]
  public static extern bool VectorOfIPGs_Contains(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_VectorOfIPGs_GetRange")]
  public static extern global::System.IntPtr VectorOfIPGs_GetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_VectorOfIPGs_IndexOf")]
  public static extern int VectorOfIPGs_IndexOf(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_VectorOfIPGs_Insert")]
  public static extern void VectorOfIPGs_Insert(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_VectorOfIPGs_InsertRange")]
  public static extern void VectorOfIPGs_InsertRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_VectorOfIPGs_LastIndexOf")]
  public static extern int VectorOfIPGs_LastIndexOf(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_VectorOfIPGs_Remove")]
  public static extern bool VectorOfIPGs_Remove(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_VectorOfIPGs_RemoveAt")]
  public static extern void VectorOfIPGs_RemoveAt(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_VectorOfIPGs_RemoveRange")]
  public static extern void VectorOfIPGs_RemoveRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_VectorOfIPGs_Repeat")]
  public static extern global::System.IntPtr VectorOfIPGs_Repeat(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_VectorOfIPGs_Reverse__SWIG_0")]
  public static extern void VectorOfIPGs_Reverse__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_VectorOfIPGs_Reverse__SWIG_1")]
  public static extern void VectorOfIPGs_Reverse__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_VectorOfIPGs_SetRange")]
  public static extern void VectorOfIPGs_SetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_VectorOfIPGs_capacity")]
  public static extern uint VectorOfIPGs_capacity(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_VectorOfIPGs_getitem")]
  public static extern global::System.IntPtr VectorOfIPGs_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_VectorOfIPGs_getitemcopy")]
  public static extern global::System.IntPtr VectorOfIPGs_getitemcopy(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_VectorOfIPGs_reserve")]
  public static extern void VectorOfIPGs_reserve(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [DllImport("geolib", EntryPoint="CSharp_VectorOfIPGs_setitem")]
  public static extern void VectorOfIPGs_setitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_VectorOfIPGs_size")]
  public static extern uint VectorOfIPGs_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_data_attribute_vector_Add")]
  public static extern void data_attribute_vector_Add(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_data_attribute_vector_AddRange")]
  public static extern void data_attribute_vector_AddRange(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_data_attribute_vector_Clear")]
  public static extern void data_attribute_vector_Clear(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_data_attribute_vector_GetRange")]
  public static extern global::System.IntPtr data_attribute_vector_GetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_data_attribute_vector_Insert")]
  public static extern void data_attribute_vector_Insert(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_data_attribute_vector_InsertRange")]
  public static extern void data_attribute_vector_InsertRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_data_attribute_vector_RemoveAt")]
  public static extern void data_attribute_vector_RemoveAt(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_data_attribute_vector_RemoveRange")]
  public static extern void data_attribute_vector_RemoveRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_data_attribute_vector_Repeat")]
  public static extern global::System.IntPtr data_attribute_vector_Repeat(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_data_attribute_vector_Reverse__SWIG_0")]
  public static extern void data_attribute_vector_Reverse__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_data_attribute_vector_Reverse__SWIG_1")]
  public static extern void data_attribute_vector_Reverse__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_data_attribute_vector_SetRange")]
  public static extern void data_attribute_vector_SetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_data_attribute_vector_capacity")]
  public static extern uint data_attribute_vector_capacity(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_data_attribute_vector_getitem")]
  public static extern global::System.IntPtr data_attribute_vector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_data_attribute_vector_getitemcopy")]
  public static extern global::System.IntPtr data_attribute_vector_getitemcopy(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_data_attribute_vector_reserve")]
  public static extern void data_attribute_vector_reserve(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [DllImport("geolib", EntryPoint="CSharp_data_attribute_vector_setitem")]
  public static extern void data_attribute_vector_setitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_data_attribute_vector_size")]
  public static extern uint data_attribute_vector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_data_feature_attributes_get")]
  public static extern global::System.IntPtr data_feature_attributes_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_data_feature_attributes_set")]
  public static extern void data_feature_attributes_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_data_feature_name_get")]
  public static extern global::System.IntPtr data_feature_name_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_data_feature_name_set")]
  public static extern void data_feature_name_set(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_data_feature_vector_Add")]
  public static extern void data_feature_vector_Add(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_data_feature_vector_AddRange")]
  public static extern void data_feature_vector_AddRange(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_data_feature_vector_Clear")]
  public static extern void data_feature_vector_Clear(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_data_feature_vector_GetRange")]
  public static extern global::System.IntPtr data_feature_vector_GetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_data_feature_vector_Insert")]
  public static extern void data_feature_vector_Insert(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_data_feature_vector_InsertRange")]
  public static extern void data_feature_vector_InsertRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_data_feature_vector_RemoveAt")]
  public static extern void data_feature_vector_RemoveAt(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_data_feature_vector_RemoveRange")]
  public static extern void data_feature_vector_RemoveRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_data_feature_vector_Repeat")]
  public static extern global::System.IntPtr data_feature_vector_Repeat(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_data_feature_vector_Reverse__SWIG_0")]
  public static extern void data_feature_vector_Reverse__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_data_feature_vector_Reverse__SWIG_1")]
  public static extern void data_feature_vector_Reverse__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_data_feature_vector_SetRange")]
  public static extern void data_feature_vector_SetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_data_feature_vector_capacity")]
  public static extern uint data_feature_vector_capacity(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_data_feature_vector_getitem")]
  public static extern global::System.IntPtr data_feature_vector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_data_feature_vector_getitemcopy")]
  public static extern global::System.IntPtr data_feature_vector_getitemcopy(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_data_feature_vector_reserve")]
  public static extern void data_feature_vector_reserve(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [DllImport("geolib", EntryPoint="CSharp_data_feature_vector_setitem")]
  public static extern void data_feature_vector_setitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_data_feature_vector_size")]
  public static extern uint data_feature_vector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_dcos_fft2_filt_dDegree_get")]
  public static extern double dcos_fft2_filt_dDegree_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_dcos_fft2_filt_dDegree_set")]
  public static extern void dcos_fft2_filt_dDegree_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_dcos_fft2_filt_dDirectn_get")]
  public static extern double dcos_fft2_filt_dDirectn_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_dcos_fft2_filt_dDirectn_set")]
  public static extern void dcos_fft2_filt_dDirectn_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_dcos_fft2_filt_dPass_get")]
  public static extern double dcos_fft2_filt_dPass_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_dcos_fft2_filt_dPass_set")]
  public static extern void dcos_fft2_filt_dPass_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_delete_BF_Table")]
  public static extern void delete_BF_Table(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_BSTORE_STATS")]
  public static extern void delete_BSTORE_STATS(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_COL_ANY")]
  public static extern void delete_COL_ANY(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_DB_FID")]
  public static extern void delete_DB_FID(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_DB_INFO_JOIN")]
  public static extern void delete_DB_INFO_JOIN(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_DOCUMENT_OPEN_INFO")]
  public static extern void delete_DOCUMENT_OPEN_INFO(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_FFT2_FILTER")]
  public static extern void delete_FFT2_FILTER(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_FFT2_GEOMAG")]
  public static extern void delete_FFT2_GEOMAG(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_FFT2_INFO")]
  public static extern void delete_FFT2_INFO(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_GS_D2AREA")]
  public static extern void delete_GS_D2AREA(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_GS_D2LINE")]
  public static extern void delete_GS_D2LINE(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_GS_D2POINT")]
  public static extern void delete_GS_D2POINT(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_GS_D3POINT")]
  public static extern void delete_GS_D3POINT(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_GS_D3VOLUME")]
  public static extern void delete_GS_D3VOLUME(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_GS_D4MATRIX")]
  public static extern void delete_GS_D4MATRIX(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_GS_L2AREA")]
  public static extern void delete_GS_L2AREA(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_GS_L2POINT")]
  public static extern void delete_GS_L2POINT(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_GS_L3LINE")]
  public static extern void delete_GS_L3LINE(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_GS_L3POINT")]
  public static extern void delete_GS_L3POINT(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_GS_L3VOLUME")]
  public static extern void delete_GS_L3VOLUME(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_HGD_INFO")]
  public static extern void delete_HGD_INFO(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_HGD_REQUEST_INFO")]
  public static extern void delete_HGD_REQUEST_INFO(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_I3DView")]
  public static extern void delete_I3DView(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_IClientStateManager")]
  public static extern void delete_IClientStateManager(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_IClientStateObject")]
  public static extern void delete_IClientStateObject(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_IDapUtil")]
  public static extern void delete_IDapUtil(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_IDrawUtil")]
  public static extern void delete_IDrawUtil(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_IMG_STAT")]
  public static extern void delete_IMG_STAT(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_IST")]
  public static extern void delete_IST(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_ISubClassControlReceiver")]
  public static extern void delete_ISubClassControlReceiver(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_MVIEW_ATT")]
  public static extern void delete_MVIEW_ATT(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_ProxySettings")]
  public static extern void delete_ProxySettings(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_RotatedClipInfo")]
  public static extern void delete_RotatedClipInfo(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_ST_DATA")]
  public static extern void delete_ST_DATA(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_SUPPORTED_DROP_WINDOWS")]
  public static extern void delete_SUPPORTED_DROP_WINDOWS(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_VOXD_STATS")]
  public static extern void delete_VOXD_STATS(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_VOX_GEOMETRY")]
  public static extern void delete_VOX_GEOMETRY(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_VectorOfIPGs")]
  public static extern void delete_VectorOfIPGs(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_VectorOfIVVs")]
  public static extern void delete_VectorOfIVVs(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_VectorOfStrings")]
  public static extern void delete_VectorOfStrings(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_axis_settings")]
  public static extern void delete_axis_settings(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_bpas_fft2_filt")]
  public static extern void delete_bpas_fft2_filt(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_btwr_fft2_filt")]
  public static extern void delete_btwr_fft2_filt(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_btwrb_fft2_filt")]
  public static extern void delete_btwrb_fft2_filt(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_btwrn_fft2_filt")]
  public static extern void delete_btwrn_fft2_filt(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_clip_item")]
  public static extern void delete_clip_item(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_clipinfo_vector")]
  public static extern void delete_clipinfo_vector(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_cndn_fft2_filt")]
  public static extern void delete_cndn_fft2_filt(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_cnup_fft2_filt")]
  public static extern void delete_cnup_fft2_filt(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_cosn_fft2_filt")]
  public static extern void delete_cosn_fft2_filt(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_cosnb_fft2_filt")]
  public static extern void delete_cosnb_fft2_filt(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_data_attribute")]
  public static extern void delete_data_attribute(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_data_attribute_vector")]
  public static extern void delete_data_attribute_vector(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_data_feature")]
  public static extern void delete_data_feature(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_data_feature_vector")]
  public static extern void delete_data_feature_vector(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_dcos_fft2_filt")]
  public static extern void delete_dcos_fft2_filt(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_dens_fft2_filt")]
  public static extern void delete_dens_fft2_filt(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_double_vector")]
  public static extern void delete_double_vector(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_dpas_fft2_filt")]
  public static extern void delete_dpas_fft2_filt(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_drvx_fft2_filt")]
  public static extern void delete_drvx_fft2_filt(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_drvy_fft2_filt")]
  public static extern void delete_drvy_fft2_filt(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_drvz_fft2_filt")]
  public static extern void delete_drvz_fft2_filt(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_float_vector")]
  public static extern void delete_float_vector(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_gaus_fft2_filt")]
  public static extern void delete_gaus_fft2_filt(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_gfilt_fft2_filt")]
  public static extern void delete_gfilt_fft2_filt(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_gpsd_fft2_filt")]
  public static extern void delete_gpsd_fft2_filt(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_group_2d_info")]
  public static extern void delete_group_2d_info(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_group_2d_vector")]
  public static extern void delete_group_2d_vector(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_group_3d_info")]
  public static extern void delete_group_3d_info(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_group_3d_vector")]
  public static extern void delete_group_3d_vector(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_hpas_fft2_filt")]
  public static extern void delete_hpas_fft2_filt(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_identify_results")]
  public static extern void delete_identify_results(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_identify_results_vector")]
  public static extern void delete_identify_results_vector(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_int_vector2")]
  public static extern void delete_int_vector2(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_intg_fft2_filt")]
  public static extern void delete_intg_fft2_filt(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_lpas_fft2_filt")]
  public static extern void delete_lpas_fft2_filt(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_mfilt_fft2_filt")]
  public static extern void delete_mfilt_fft2_filt(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_notch_fft2_filt")]
  public static extern void delete_notch_fft2_filt(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_optm_fft2_filt")]
  public static extern void delete_optm_fft2_filt(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_parker_fft2_filt")]
  public static extern void delete_parker_fft2_filt(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_plane_info")]
  public static extern void delete_plane_info(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_plane_surface_info")]
  public static extern void delete_plane_surface_info(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_plane_vector")]
  public static extern void delete_plane_vector(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_planegroup")]
  public static extern void delete_planegroup(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_planegroup_vector")]
  public static extern void delete_planegroup_vector(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_rede_fft2_filt")]
  public static extern void delete_rede_fft2_filt(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_redp_fft2_filt")]
  public static extern void delete_redp_fft2_filt(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_render_settings")]
  public static extern void delete_render_settings(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_rotated_clip_info")]
  public static extern void delete_rotated_clip_info(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_rotated_clipinfo_vector")]
  public static extern void delete_rotated_clipinfo_vector(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_short_vector")]
  public static extern void delete_short_vector(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_susc_fft2_filt")]
  public static extern void delete_susc_fft2_filt(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_trfp_fft2_filt")]
  public static extern void delete_trfp_fft2_filt(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_txyz_fft2_filt")]
  public static extern void delete_txyz_fft2_filt(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_u_par_fft2_filt")]
  public static extern void delete_u_par_fft2_filt(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_utf8str_vector")]
  public static extern void delete_utf8str_vector(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_delete_view_contents")]
  public static extern void delete_view_contents(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_dens_fft2_filt_dBkDens_get")]
  public static extern double dens_fft2_filt_dBkDens_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_dens_fft2_filt_dBkDens_set")]
  public static extern void dens_fft2_filt_dBkDens_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_dens_fft2_filt_dThick_get")]
  public static extern double dens_fft2_filt_dThick_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_dens_fft2_filt_dThick_set")]
  public static extern void dens_fft2_filt_dThick_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_double_vector_Add")]
  public static extern void double_vector_Add(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_double_vector_AddRange")]
  public static extern void double_vector_AddRange(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_double_vector_Clear")]
  public static extern void double_vector_Clear(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_double_vector_Contains")]
  public static extern bool double_vector_Contains(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_double_vector_GetRange")]
  public static extern global::System.IntPtr double_vector_GetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_double_vector_IndexOf")]
  public static extern int double_vector_IndexOf(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_double_vector_Insert")]
  public static extern void double_vector_Insert(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, double jarg3);

  [DllImport("geolib", EntryPoint="CSharp_double_vector_InsertRange")]
  public static extern void double_vector_InsertRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_double_vector_LastIndexOf")]
  public static extern int double_vector_LastIndexOf(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_double_vector_Remove")]
  public static extern bool double_vector_Remove(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_double_vector_RemoveAt")]
  public static extern void double_vector_RemoveAt(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_double_vector_RemoveRange")]
  public static extern void double_vector_RemoveRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_double_vector_Repeat")]
  public static extern global::System.IntPtr double_vector_Repeat(double jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_double_vector_Reverse__SWIG_0")]
  public static extern void double_vector_Reverse__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_double_vector_Reverse__SWIG_1")]
  public static extern void double_vector_Reverse__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_double_vector_SetRange")]
  public static extern void double_vector_SetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_double_vector_capacity")]
  public static extern uint double_vector_capacity(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_double_vector_getitem")]
  public static extern double double_vector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_double_vector_getitemcopy")]
  public static extern double double_vector_getitemcopy(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_double_vector_reserve")]
  public static extern void double_vector_reserve(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [DllImport("geolib", EntryPoint="CSharp_double_vector_setitem")]
  public static extern void double_vector_setitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, double jarg3);

  [DllImport("geolib", EntryPoint="CSharp_double_vector_size")]
  public static extern uint double_vector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_dpas_fft2_filt_dHigh_get")]
  public static extern double dpas_fft2_filt_dHigh_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_dpas_fft2_filt_dHigh_set")]
  public static extern void dpas_fft2_filt_dHigh_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_dpas_fft2_filt_dLow_get")]
  public static extern double dpas_fft2_filt_dLow_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_dpas_fft2_filt_dLow_set")]
  public static extern void dpas_fft2_filt_dLow_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_dpas_fft2_filt_dPass_get")]
  public static extern double dpas_fft2_filt_dPass_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_dpas_fft2_filt_dPass_set")]
  public static extern void dpas_fft2_filt_dPass_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_drvx_fft2_filt_dOrder_get")]
  public static extern double drvx_fft2_filt_dOrder_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_drvx_fft2_filt_dOrder_set")]
  public static extern void drvx_fft2_filt_dOrder_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_drvy_fft2_filt_dOrder_get")]
  public static extern double drvy_fft2_filt_dOrder_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_drvy_fft2_filt_dOrder_set")]
  public static extern void drvy_fft2_filt_dOrder_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_drvz_fft2_filt_dOrder_get")]
  public static extern double drvz_fft2_filt_dOrder_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_drvz_fft2_filt_dOrder_set")]
  public static extern void drvz_fft2_filt_dOrder_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_group_2d_vector_Add")]
  public static extern void group_2d_vector_Add(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_group_2d_vector_AddRange")]
  public static extern void group_2d_vector_AddRange(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_group_2d_vector_Clear")]
  public static extern void group_2d_vector_Clear(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_group_2d_vector_GetRange")]
  public static extern global::System.IntPtr group_2d_vector_GetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_group_2d_vector_Insert")]
  public static extern void group_2d_vector_Insert(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_group_2d_vector_InsertRange")]
  public static extern void group_2d_vector_InsertRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_group_2d_vector_RemoveAt")]
  public static extern void group_2d_vector_RemoveAt(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_group_2d_vector_RemoveRange")]
  public static extern void group_2d_vector_RemoveRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_group_2d_vector_Repeat")]
  public static extern global::System.IntPtr group_2d_vector_Repeat(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_group_2d_vector_Reverse__SWIG_0")]
  public static extern void group_2d_vector_Reverse__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_group_2d_vector_Reverse__SWIG_1")]
  public static extern void group_2d_vector_Reverse__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_group_2d_vector_SetRange")]
  public static extern void group_2d_vector_SetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_group_2d_vector_capacity")]
  public static extern uint group_2d_vector_capacity(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_group_2d_vector_getitem")]
  public static extern global::System.IntPtr group_2d_vector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_group_2d_vector_getitemcopy")]
  public static extern global::System.IntPtr group_2d_vector_getitemcopy(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_group_2d_vector_reserve")]
  public static extern void group_2d_vector_reserve(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [DllImport("geolib", EntryPoint="CSharp_group_2d_vector_setitem")]
  public static extern void group_2d_vector_setitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_group_2d_vector_size")]
  public static extern uint group_2d_vector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_info_Color_get")]
  public static extern int group_3d_info_Color_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_info_Color_set")]
  public static extern void group_3d_info_Color_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_info_FontZoom_get")]
  public static extern int group_3d_info_FontZoom_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_info_FontZoom_set")]
  public static extern void group_3d_info_FontZoom_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_info_LineThickness_get")]
  public static extern int group_3d_info_LineThickness_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_info_LineThickness_set")]
  public static extern void group_3d_info_LineThickness_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_info_Name_get")]
  public static extern global::System.IntPtr group_3d_info_Name_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_info_Name_set")]
  public static extern void group_3d_info_Name_set(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_info_Number_get")]
  public static extern int group_3d_info_Number_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_info_Number_set")]
  public static extern void group_3d_info_Number_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_info_SWIGUpcast")]
  public static extern global::System.IntPtr group_3d_info_SWIGUpcast(global::System.IntPtr jarg1);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_info_SupportColor_get")]
  public static extern bool group_3d_info_SupportColor_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_info_SupportColor_set")]
  public static extern void group_3d_info_SupportColor_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_info_SupportFontZoom_get")]
  public static extern bool group_3d_info_SupportFontZoom_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_info_SupportFontZoom_set")]
  public static extern void group_3d_info_SupportFontZoom_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_info_SupportLineThickness_get")]
  public static extern bool group_3d_info_SupportLineThickness_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_info_SupportLineThickness_set")]
  public static extern void group_3d_info_SupportLineThickness_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_info_SupportTransparency_get")]
  public static extern bool group_3d_info_SupportTransparency_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_info_SupportTransparency_set")]
  public static extern void group_3d_info_SupportTransparency_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_info_Transparency_get")]
  public static extern double group_3d_info_Transparency_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_info_Transparency_set")]
  public static extern void group_3d_info_Transparency_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_info_Visible_get")]
  public static extern bool group_3d_info_Visible_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_info_Visible_set")]
  public static extern void group_3d_info_Visible_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_vector_Add")]
  public static extern void group_3d_vector_Add(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_vector_AddRange")]
  public static extern void group_3d_vector_AddRange(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_vector_Clear")]
  public static extern void group_3d_vector_Clear(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_vector_GetRange")]
  public static extern global::System.IntPtr group_3d_vector_GetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_vector_Insert")]
  public static extern void group_3d_vector_Insert(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_vector_InsertRange")]
  public static extern void group_3d_vector_InsertRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_vector_RemoveAt")]
  public static extern void group_3d_vector_RemoveAt(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_vector_RemoveRange")]
  public static extern void group_3d_vector_RemoveRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_vector_Repeat")]
  public static extern global::System.IntPtr group_3d_vector_Repeat(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_vector_Reverse__SWIG_0")]
  public static extern void group_3d_vector_Reverse__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_vector_Reverse__SWIG_1")]
  public static extern void group_3d_vector_Reverse__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_vector_SetRange")]
  public static extern void group_3d_vector_SetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_vector_capacity")]
  public static extern uint group_3d_vector_capacity(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_vector_getitem")]
  public static extern global::System.IntPtr group_3d_vector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_vector_getitemcopy")]
  public static extern global::System.IntPtr group_3d_vector_getitemcopy(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_vector_reserve")]
  public static extern void group_3d_vector_reserve(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_vector_setitem")]
  public static extern void group_3d_vector_setitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_group_3d_vector_size")]
  public static extern uint group_3d_vector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_hpas_fft2_filt_dLong_get")]
  public static extern double hpas_fft2_filt_dLong_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_hpas_fft2_filt_dLong_set")]
  public static extern void hpas_fft2_filt_dLong_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_identify_results_features_get")]
  public static extern global::System.IntPtr identify_results_features_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_identify_results_features_set")]
  public static extern void identify_results_features_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_identify_results_name_get")]
  public static extern global::System.IntPtr identify_results_name_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_identify_results_name_set")]
  public static extern void identify_results_name_set(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_identify_results_vector_Add")]
  public static extern void identify_results_vector_Add(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_identify_results_vector_AddRange")]
  public static extern void identify_results_vector_AddRange(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_identify_results_vector_Clear")]
  public static extern void identify_results_vector_Clear(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_identify_results_vector_GetRange")]
  public static extern global::System.IntPtr identify_results_vector_GetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_identify_results_vector_Insert")]
  public static extern void identify_results_vector_Insert(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_identify_results_vector_InsertRange")]
  public static extern void identify_results_vector_InsertRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_identify_results_vector_RemoveAt")]
  public static extern void identify_results_vector_RemoveAt(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_identify_results_vector_RemoveRange")]
  public static extern void identify_results_vector_RemoveRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_identify_results_vector_Repeat")]
  public static extern global::System.IntPtr identify_results_vector_Repeat(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_identify_results_vector_Reverse__SWIG_0")]
  public static extern void identify_results_vector_Reverse__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_identify_results_vector_Reverse__SWIG_1")]
  public static extern void identify_results_vector_Reverse__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_identify_results_vector_SetRange")]
  public static extern void identify_results_vector_SetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_identify_results_vector_capacity")]
  public static extern uint identify_results_vector_capacity(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_identify_results_vector_getitem")]
  public static extern global::System.IntPtr identify_results_vector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_identify_results_vector_getitemcopy")]
  public static extern global::System.IntPtr identify_results_vector_getitemcopy(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_identify_results_vector_reserve")]
  public static extern void identify_results_vector_reserve(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [DllImport("geolib", EntryPoint="CSharp_identify_results_vector_setitem")]
  public static extern void identify_results_vector_setitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_identify_results_vector_size")]
  public static extern uint identify_results_vector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_int_vector2_Add")]
  public static extern void int_vector2_Add(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_int_vector2_AddRange")]
  public static extern void int_vector2_AddRange(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_int_vector2_Clear")]
  public static extern void int_vector2_Clear(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_int_vector2_Contains")]
  public static extern bool int_vector2_Contains(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_int_vector2_GetRange")]
  public static extern global::System.IntPtr int_vector2_GetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_int_vector2_IndexOf")]
  public static extern int int_vector2_IndexOf(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_int_vector2_Insert")]
  public static extern void int_vector2_Insert(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_int_vector2_InsertRange")]
  public static extern void int_vector2_InsertRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_int_vector2_LastIndexOf")]
  public static extern int int_vector2_LastIndexOf(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_int_vector2_Remove")]
  public static extern bool int_vector2_Remove(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_int_vector2_RemoveAt")]
  public static extern void int_vector2_RemoveAt(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_int_vector2_RemoveRange")]
  public static extern void int_vector2_RemoveRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_int_vector2_Repeat")]
  public static extern global::System.IntPtr int_vector2_Repeat(int jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_int_vector2_Reverse__SWIG_0")]
  public static extern void int_vector2_Reverse__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_int_vector2_Reverse__SWIG_1")]
  public static extern void int_vector2_Reverse__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_int_vector2_SetRange")]
  public static extern void int_vector2_SetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_int_vector2_capacity")]
  public static extern uint int_vector2_capacity(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_int_vector2_getitem")]
  public static extern int int_vector2_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_int_vector2_getitemcopy")]
  public static extern int int_vector2_getitemcopy(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_int_vector2_reserve")]
  public static extern void int_vector2_reserve(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [DllImport("geolib", EntryPoint="CSharp_int_vector2_setitem")]
  public static extern void int_vector2_setitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_int_vector2_size")]
  public static extern uint int_vector2_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_intg_fft2_filt_dOrder_get")]
  public static extern double intg_fft2_filt_dOrder_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_intg_fft2_filt_dOrder_set")]
  public static extern void intg_fft2_filt_dOrder_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_lpas_fft2_filt_dShort_get")]
  public static extern double lpas_fft2_filt_dShort_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_lpas_fft2_filt_dShort_set")]
  public static extern void lpas_fft2_filt_dShort_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_mfilt_fft2_filt_Mx_get")]
  public static extern double mfilt_fft2_filt_Mx_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_mfilt_fft2_filt_Mx_set")]
  public static extern void mfilt_fft2_filt_Mx_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_mfilt_fft2_filt_My_get")]
  public static extern double mfilt_fft2_filt_My_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_mfilt_fft2_filt_My_set")]
  public static extern void mfilt_fft2_filt_My_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_mfilt_fft2_filt_Mz_get")]
  public static extern double mfilt_fft2_filt_Mz_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_mfilt_fft2_filt_Mz_set")]
  public static extern void mfilt_fft2_filt_Mz_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_mfilt_fft2_filt_dDec_get")]
  public static extern double mfilt_fft2_filt_dDec_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_mfilt_fft2_filt_dDec_set")]
  public static extern void mfilt_fft2_filt_dDec_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_mfilt_fft2_filt_dDist1_get")]
  public static extern double mfilt_fft2_filt_dDist1_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_mfilt_fft2_filt_dDist1_set")]
  public static extern void mfilt_fft2_filt_dDist1_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_mfilt_fft2_filt_dDist2_get")]
  public static extern double mfilt_fft2_filt_dDist2_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_mfilt_fft2_filt_dDist2_set")]
  public static extern void mfilt_fft2_filt_dDist2_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_mfilt_fft2_filt_dInc_get")]
  public static extern double mfilt_fft2_filt_dInc_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_mfilt_fft2_filt_dInc_set")]
  public static extern void mfilt_fft2_filt_dInc_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_new_BF_Table")]
  public static extern global::System.IntPtr new_BF_Table();

  [DllImport("geolib", EntryPoint="CSharp_new_BSTORE_STATS")]
  public static extern global::System.IntPtr new_BSTORE_STATS();

  [DllImport("geolib", EntryPoint="CSharp_new_COL_ANY")]
  public static extern global::System.IntPtr new_COL_ANY();

  [DllImport("geolib", EntryPoint="CSharp_new_DB_FID")]
  public static extern global::System.IntPtr new_DB_FID();

  [DllImport("geolib", EntryPoint="CSharp_new_DB_INFO_JOIN")]
  public static extern global::System.IntPtr new_DB_INFO_JOIN();

  [DllImport("geolib", EntryPoint="CSharp_new_DOCUMENT_OPEN_INFO")]
  public static extern global::System.IntPtr new_DOCUMENT_OPEN_INFO();

  [DllImport("geolib", EntryPoint="CSharp_new_FFT2_FILTER")]
  public static extern global::System.IntPtr new_FFT2_FILTER();

  [DllImport("geolib", EntryPoint="CSharp_new_FFT2_GEOMAG")]
  public static extern global::System.IntPtr new_FFT2_GEOMAG();

  [DllImport("geolib", EntryPoint="CSharp_new_FFT2_INFO")]
  public static extern global::System.IntPtr new_FFT2_INFO();

  [DllImport("geolib", EntryPoint="CSharp_new_GS_D2AREA")]
  public static extern global::System.IntPtr new_GS_D2AREA();

  [DllImport("geolib", EntryPoint="CSharp_new_GS_D2LINE")]
  public static extern global::System.IntPtr new_GS_D2LINE();

  [DllImport("geolib", EntryPoint="CSharp_new_GS_D2POINT")]
  public static extern global::System.IntPtr new_GS_D2POINT();

  [DllImport("geolib", EntryPoint="CSharp_new_GS_D3POINT")]
  public static extern global::System.IntPtr new_GS_D3POINT();

  [DllImport("geolib", EntryPoint="CSharp_new_GS_D3VOLUME")]
  public static extern global::System.IntPtr new_GS_D3VOLUME();

  [DllImport("geolib", EntryPoint="CSharp_new_GS_D4MATRIX")]
  public static extern global::System.IntPtr new_GS_D4MATRIX();

  [DllImport("geolib", EntryPoint="CSharp_new_GS_L2AREA")]
  public static extern global::System.IntPtr new_GS_L2AREA();

  [DllImport("geolib", EntryPoint="CSharp_new_GS_L2POINT")]
  public static extern global::System.IntPtr new_GS_L2POINT();

  [DllImport("geolib", EntryPoint="CSharp_new_GS_L3LINE")]
  public static extern global::System.IntPtr new_GS_L3LINE();

  [DllImport("geolib", EntryPoint="CSharp_new_GS_L3POINT")]
  public static extern global::System.IntPtr new_GS_L3POINT();

  [DllImport("geolib", EntryPoint="CSharp_new_GS_L3VOLUME")]
  public static extern global::System.IntPtr new_GS_L3VOLUME();

  [DllImport("geolib", EntryPoint="CSharp_new_HGD_INFO")]
  public static extern global::System.IntPtr new_HGD_INFO();

  [DllImport("geolib", EntryPoint="CSharp_new_HGD_REQUEST_INFO")]
  public static extern global::System.IntPtr new_HGD_REQUEST_INFO();

  [DllImport("geolib", EntryPoint="CSharp_new_IDAPTest")]
  public static extern global::System.IntPtr new_IDAPTest();

  [DllImport("geolib", EntryPoint="CSharp_new_IDAPacQuireUtil")]
  public static extern global::System.IntPtr new_IDAPacQuireUtil();

  [DllImport("geolib", EntryPoint="CSharp_new_IDBInfo")]
  public static extern global::System.IntPtr new_IDBInfo();

  [DllImport("geolib", EntryPoint="CSharp_new_IDapUtil")]
  public static extern global::System.IntPtr new_IDapUtil();

  [DllImport("geolib", EntryPoint="CSharp_new_IGS")]
  public static extern global::System.IntPtr new_IGS();

  [DllImport("geolib", EntryPoint="CSharp_new_ILM")]
  public static extern global::System.IntPtr new_ILM();

  [DllImport("geolib", EntryPoint="CSharp_new_IMG_STAT")]
  public static extern global::System.IntPtr new_IMG_STAT();

  [DllImport("geolib", EntryPoint="CSharp_new_IMapInfoWindowReprojectTest")]
  public static extern global::System.IntPtr new_IMapInfoWindowReprojectTest();

  [DllImport("geolib", EntryPoint="CSharp_new_IQualeRoSWIG")]
  public static extern global::System.IntPtr new_IQualeRoSWIG();

  [DllImport("geolib", EntryPoint="CSharp_new_IST")]
  public static extern global::System.IntPtr new_IST();

  [DllImport("geolib", EntryPoint="CSharp_new_MVIEW_ATT")]
  public static extern global::System.IntPtr new_MVIEW_ATT();

  [DllImport("geolib", EntryPoint="CSharp_new_ProxySettings")]
  public static extern global::System.IntPtr new_ProxySettings();

  [DllImport("geolib", EntryPoint="CSharp_new_RotatedClipInfo")]
  public static extern global::System.IntPtr new_RotatedClipInfo();

  [DllImport("geolib", EntryPoint="CSharp_new_ST_DATA")]
  public static extern global::System.IntPtr new_ST_DATA();

  [DllImport("geolib", EntryPoint="CSharp_new_SUPPORTED_DROP_WINDOWS")]
  public static extern global::System.IntPtr new_SUPPORTED_DROP_WINDOWS();

  [DllImport("geolib", EntryPoint="CSharp_new_VOXD_STATS")]
  public static extern global::System.IntPtr new_VOXD_STATS();

  [DllImport("geolib", EntryPoint="CSharp_new_VOX_GEOMETRY")]
  public static extern global::System.IntPtr new_VOX_GEOMETRY();

  [DllImport("geolib", EntryPoint="CSharp_new_VectorOfIPGs__SWIG_0")]
  public static extern global::System.IntPtr new_VectorOfIPGs__SWIG_0();

  [DllImport("geolib", EntryPoint="CSharp_new_VectorOfIPGs__SWIG_1")]
  public static extern global::System.IntPtr new_VectorOfIPGs__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_new_VectorOfIPGs__SWIG_2")]
  public static extern global::System.IntPtr new_VectorOfIPGs__SWIG_2(int jarg1);

  [DllImport("geolib", EntryPoint="CSharp_new_VectorOfIVVs")]
  public static extern global::System.IntPtr new_VectorOfIVVs();

  [DllImport("geolib", EntryPoint="CSharp_new_VectorOfStrings")]
  public static extern global::System.IntPtr new_VectorOfStrings();

  [DllImport("geolib", EntryPoint="CSharp_new_axis_settings")]
  public static extern global::System.IntPtr new_axis_settings();

  [DllImport("geolib", EntryPoint="CSharp_new_bpas_fft2_filt")]
  public static extern global::System.IntPtr new_bpas_fft2_filt();

  [DllImport("geolib", EntryPoint="CSharp_new_btwr_fft2_filt")]
  public static extern global::System.IntPtr new_btwr_fft2_filt();

  [DllImport("geolib", EntryPoint="CSharp_new_btwrb_fft2_filt")]
  public static extern global::System.IntPtr new_btwrb_fft2_filt();

  [DllImport("geolib", EntryPoint="CSharp_new_btwrn_fft2_filt")]
  public static extern global::System.IntPtr new_btwrn_fft2_filt();

  [DllImport("geolib", EntryPoint="CSharp_new_clip_item")]
  public static extern global::System.IntPtr new_clip_item();

  [DllImport("geolib", EntryPoint="CSharp_new_clipinfo_vector")]
  public static extern global::System.IntPtr new_clipinfo_vector();

  [DllImport("geolib", EntryPoint="CSharp_new_cndn_fft2_filt")]
  public static extern global::System.IntPtr new_cndn_fft2_filt();

  [DllImport("geolib", EntryPoint="CSharp_new_cnup_fft2_filt")]
  public static extern global::System.IntPtr new_cnup_fft2_filt();

  [DllImport("geolib", EntryPoint="CSharp_new_cosn_fft2_filt")]
  public static extern global::System.IntPtr new_cosn_fft2_filt();

  [DllImport("geolib", EntryPoint="CSharp_new_cosnb_fft2_filt")]
  public static extern global::System.IntPtr new_cosnb_fft2_filt();

  [DllImport("geolib", EntryPoint="CSharp_new_data_attribute")]
  public static extern global::System.IntPtr new_data_attribute();

  [DllImport("geolib", EntryPoint="CSharp_new_data_attribute_vector__SWIG_0")]
  public static extern global::System.IntPtr new_data_attribute_vector__SWIG_0();

  [DllImport("geolib", EntryPoint="CSharp_new_data_attribute_vector__SWIG_1")]
  public static extern global::System.IntPtr new_data_attribute_vector__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_new_data_attribute_vector__SWIG_2")]
  public static extern global::System.IntPtr new_data_attribute_vector__SWIG_2(int jarg1);

  [DllImport("geolib", EntryPoint="CSharp_new_data_feature")]
  public static extern global::System.IntPtr new_data_feature(string jarg1);

  [DllImport("geolib", EntryPoint="CSharp_new_data_feature_vector__SWIG_0")]
  public static extern global::System.IntPtr new_data_feature_vector__SWIG_0();

  [DllImport("geolib", EntryPoint="CSharp_new_data_feature_vector__SWIG_1")]
  public static extern global::System.IntPtr new_data_feature_vector__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_new_data_feature_vector__SWIG_2")]
  public static extern global::System.IntPtr new_data_feature_vector__SWIG_2(int jarg1);

  [DllImport("geolib", EntryPoint="CSharp_new_dcos_fft2_filt")]
  public static extern global::System.IntPtr new_dcos_fft2_filt();

  [DllImport("geolib", EntryPoint="CSharp_new_dens_fft2_filt")]
  public static extern global::System.IntPtr new_dens_fft2_filt();

  [DllImport("geolib", EntryPoint="CSharp_new_double_vector__SWIG_0")]
  public static extern global::System.IntPtr new_double_vector__SWIG_0();

  [DllImport("geolib", EntryPoint="CSharp_new_double_vector__SWIG_1")]
  public static extern global::System.IntPtr new_double_vector__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_new_double_vector__SWIG_2")]
  public static extern global::System.IntPtr new_double_vector__SWIG_2(int jarg1);

  [DllImport("geolib", EntryPoint="CSharp_new_dpas_fft2_filt")]
  public static extern global::System.IntPtr new_dpas_fft2_filt();

  [DllImport("geolib", EntryPoint="CSharp_new_drvx_fft2_filt")]
  public static extern global::System.IntPtr new_drvx_fft2_filt();

  [DllImport("geolib", EntryPoint="CSharp_new_drvy_fft2_filt")]
  public static extern global::System.IntPtr new_drvy_fft2_filt();

  [DllImport("geolib", EntryPoint="CSharp_new_drvz_fft2_filt")]
  public static extern global::System.IntPtr new_drvz_fft2_filt();

  [DllImport("geolib", EntryPoint="CSharp_new_float_vector")]
  public static extern global::System.IntPtr new_float_vector();

  [DllImport("geolib", EntryPoint="CSharp_new_gaus_fft2_filt")]
  public static extern global::System.IntPtr new_gaus_fft2_filt();

  [DllImport("geolib", EntryPoint="CSharp_new_gfilt_fft2_filt")]
  public static extern global::System.IntPtr new_gfilt_fft2_filt();

  [DllImport("geolib", EntryPoint="CSharp_new_gpsd_fft2_filt")]
  public static extern global::System.IntPtr new_gpsd_fft2_filt();

  [DllImport("geolib", EntryPoint="CSharp_new_group_2d_info")]
  public static extern global::System.IntPtr new_group_2d_info();

  [DllImport("geolib", EntryPoint="CSharp_new_group_2d_vector__SWIG_0")]
  public static extern global::System.IntPtr new_group_2d_vector__SWIG_0();

  [DllImport("geolib", EntryPoint="CSharp_new_group_2d_vector__SWIG_1")]
  public static extern global::System.IntPtr new_group_2d_vector__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_new_group_2d_vector__SWIG_2")]
  public static extern global::System.IntPtr new_group_2d_vector__SWIG_2(int jarg1);

  [DllImport("geolib", EntryPoint="CSharp_new_group_3d_info")]
  public static extern global::System.IntPtr new_group_3d_info(string jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_new_group_3d_vector__SWIG_0")]
  public static extern global::System.IntPtr new_group_3d_vector__SWIG_0();

  [DllImport("geolib", EntryPoint="CSharp_new_group_3d_vector__SWIG_1")]
  public static extern global::System.IntPtr new_group_3d_vector__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_new_group_3d_vector__SWIG_2")]
  public static extern global::System.IntPtr new_group_3d_vector__SWIG_2(int jarg1);

  [DllImport("geolib", EntryPoint="CSharp_new_hpas_fft2_filt")]
  public static extern global::System.IntPtr new_hpas_fft2_filt();

  [DllImport("geolib", EntryPoint="CSharp_new_identify_results")]
  public static extern global::System.IntPtr new_identify_results(string jarg1);

  [DllImport("geolib", EntryPoint="CSharp_new_identify_results_vector__SWIG_0")]
  public static extern global::System.IntPtr new_identify_results_vector__SWIG_0();

  [DllImport("geolib", EntryPoint="CSharp_new_identify_results_vector__SWIG_1")]
  public static extern global::System.IntPtr new_identify_results_vector__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_new_identify_results_vector__SWIG_2")]
  public static extern global::System.IntPtr new_identify_results_vector__SWIG_2(int jarg1);

  [DllImport("geolib", EntryPoint="CSharp_new_int_vector2__SWIG_0")]
  public static extern global::System.IntPtr new_int_vector2__SWIG_0();

  [DllImport("geolib", EntryPoint="CSharp_new_int_vector2__SWIG_1")]
  public static extern global::System.IntPtr new_int_vector2__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_new_int_vector2__SWIG_2")]
  public static extern global::System.IntPtr new_int_vector2__SWIG_2(int jarg1);

  [DllImport("geolib", EntryPoint="CSharp_new_intg_fft2_filt")]
  public static extern global::System.IntPtr new_intg_fft2_filt();

  [DllImport("geolib", EntryPoint="CSharp_new_lpas_fft2_filt")]
  public static extern global::System.IntPtr new_lpas_fft2_filt();

  [DllImport("geolib", EntryPoint="CSharp_new_mfilt_fft2_filt")]
  public static extern global::System.IntPtr new_mfilt_fft2_filt();

  [DllImport("geolib", EntryPoint="CSharp_new_notch_fft2_filt")]
  public static extern global::System.IntPtr new_notch_fft2_filt();

  [DllImport("geolib", EntryPoint="CSharp_new_optm_fft2_filt")]
  public static extern global::System.IntPtr new_optm_fft2_filt();

  [DllImport("geolib", EntryPoint="CSharp_new_parker_fft2_filt")]
  public static extern global::System.IntPtr new_parker_fft2_filt();

  [DllImport("geolib", EntryPoint="CSharp_new_plane_info")]
  public static extern global::System.IntPtr new_plane_info(string jarg1);

  [DllImport("geolib", EntryPoint="CSharp_new_plane_surface_info")]
  public static extern global::System.IntPtr new_plane_surface_info();

  [DllImport("geolib", EntryPoint="CSharp_new_plane_vector__SWIG_0")]
  public static extern global::System.IntPtr new_plane_vector__SWIG_0();

  [DllImport("geolib", EntryPoint="CSharp_new_plane_vector__SWIG_1")]
  public static extern global::System.IntPtr new_plane_vector__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_new_plane_vector__SWIG_2")]
  public static extern global::System.IntPtr new_plane_vector__SWIG_2(int jarg1);

  [DllImport("geolib", EntryPoint="CSharp_new_planegroup")]
  public static extern global::System.IntPtr new_planegroup(string jarg1);

  [DllImport("geolib", EntryPoint="CSharp_new_planegroup_vector__SWIG_0")]
  public static extern global::System.IntPtr new_planegroup_vector__SWIG_0();

  [DllImport("geolib", EntryPoint="CSharp_new_planegroup_vector__SWIG_1")]
  public static extern global::System.IntPtr new_planegroup_vector__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_new_planegroup_vector__SWIG_2")]
  public static extern global::System.IntPtr new_planegroup_vector__SWIG_2(int jarg1);

  [DllImport("geolib", EntryPoint="CSharp_new_rede_fft2_filt")]
  public static extern global::System.IntPtr new_rede_fft2_filt();

  [DllImport("geolib", EntryPoint="CSharp_new_redp_fft2_filt")]
  public static extern global::System.IntPtr new_redp_fft2_filt();

  [DllImport("geolib", EntryPoint="CSharp_new_render_settings")]
  public static extern global::System.IntPtr new_render_settings();

  [DllImport("geolib", EntryPoint="CSharp_new_rotated_clip_info")]
  public static extern global::System.IntPtr new_rotated_clip_info();

  [DllImport("geolib", EntryPoint="CSharp_new_rotated_clipinfo_vector__SWIG_0")]
  public static extern global::System.IntPtr new_rotated_clipinfo_vector__SWIG_0();

  [DllImport("geolib", EntryPoint="CSharp_new_rotated_clipinfo_vector__SWIG_1")]
  public static extern global::System.IntPtr new_rotated_clipinfo_vector__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_new_rotated_clipinfo_vector__SWIG_2")]
  public static extern global::System.IntPtr new_rotated_clipinfo_vector__SWIG_2(int jarg1);

  [DllImport("geolib", EntryPoint="CSharp_new_short_vector__SWIG_0")]
  public static extern global::System.IntPtr new_short_vector__SWIG_0();

  [DllImport("geolib", EntryPoint="CSharp_new_short_vector__SWIG_1")]
  public static extern global::System.IntPtr new_short_vector__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_new_short_vector__SWIG_2")]
  public static extern global::System.IntPtr new_short_vector__SWIG_2(int jarg1);

  [DllImport("geolib", EntryPoint="CSharp_new_susc_fft2_filt")]
  public static extern global::System.IntPtr new_susc_fft2_filt();

  [DllImport("geolib", EntryPoint="CSharp_new_trfp_fft2_filt")]
  public static extern global::System.IntPtr new_trfp_fft2_filt();

  [DllImport("geolib", EntryPoint="CSharp_new_txyz_fft2_filt")]
  public static extern global::System.IntPtr new_txyz_fft2_filt();

  [DllImport("geolib", EntryPoint="CSharp_new_u_par_fft2_filt")]
  public static extern global::System.IntPtr new_u_par_fft2_filt();

  [DllImport("geolib", EntryPoint="CSharp_new_utf8str_vector")]
  public static extern global::System.IntPtr new_utf8str_vector();

  [DllImport("geolib", EntryPoint="CSharp_new_view_contents")]
  public static extern global::System.IntPtr new_view_contents();

  [DllImport("geolib", EntryPoint="CSharp_notch_fft2_filt_dCentral_get")]
  public static extern double notch_fft2_filt_dCentral_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_notch_fft2_filt_dCentral_set")]
  public static extern void notch_fft2_filt_dCentral_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_notch_fft2_filt_dDepth_get")]
  public static extern double notch_fft2_filt_dDepth_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_notch_fft2_filt_dDepth_set")]
  public static extern void notch_fft2_filt_dDepth_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_notch_fft2_filt_dPower_get")]
  public static extern double notch_fft2_filt_dPower_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_notch_fft2_filt_dPower_set")]
  public static extern void notch_fft2_filt_dPower_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_optm_fft2_filt_dDepth_get")]
  public static extern double optm_fft2_filt_dDepth_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_optm_fft2_filt_dDepth_set")]
  public static extern void optm_fft2_filt_dDepth_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_optm_fft2_filt_dLong_get")]
  public static extern double optm_fft2_filt_dLong_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_optm_fft2_filt_dLong_set")]
  public static extern void optm_fft2_filt_dLong_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_optm_fft2_filt_dNoise_get")]
  public static extern double optm_fft2_filt_dNoise_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_optm_fft2_filt_dNoise_set")]
  public static extern void optm_fft2_filt_dNoise_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_optm_fft2_filt_dShort_get")]
  public static extern double optm_fft2_filt_dShort_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_optm_fft2_filt_dShort_set")]
  public static extern void optm_fft2_filt_dShort_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_parker_fft2_filt_dFactorial_get")]
  public static extern double parker_fft2_filt_dFactorial_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_parker_fft2_filt_dFactorial_set")]
  public static extern void parker_fft2_filt_dFactorial_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_parker_fft2_filt_dOrder_get")]
  public static extern double parker_fft2_filt_dOrder_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_parker_fft2_filt_dOrder_set")]
  public static extern void parker_fft2_filt_dOrder_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_plane_info_AngleX_get")]
  public static extern double plane_info_AngleX_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_plane_info_AngleX_set")]
  public static extern void plane_info_AngleX_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_plane_info_AngleY_get")]
  public static extern double plane_info_AngleY_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_plane_info_AngleY_set")]
  public static extern void plane_info_AngleY_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_plane_info_AngleZ_get")]
  public static extern double plane_info_AngleZ_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_plane_info_AngleZ_set")]
  public static extern void plane_info_AngleZ_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_plane_info_Groups_get")]
  public static extern global::System.IntPtr plane_info_Groups_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_plane_info_Groups_set")]
  public static extern void plane_info_Groups_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_plane_info_Name_get")]
  public static extern global::System.IntPtr plane_info_Name_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_plane_info_Name_set")]
  public static extern void plane_info_Name_set(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_plane_info_OffsetX_get")]
  public static extern double plane_info_OffsetX_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_plane_info_OffsetX_set")]
  public static extern void plane_info_OffsetX_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_plane_info_OffsetY_get")]
  public static extern double plane_info_OffsetY_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_plane_info_OffsetY_set")]
  public static extern void plane_info_OffsetY_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_plane_info_OffsetZ_get")]
  public static extern double plane_info_OffsetZ_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_plane_info_OffsetZ_set")]
  public static extern void plane_info_OffsetZ_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_plane_info_SWIGUpcast")]
  public static extern global::System.IntPtr plane_info_SWIGUpcast(global::System.IntPtr jarg1);

  [DllImport("geolib", EntryPoint="CSharp_plane_info_ScaleX_get")]
  public static extern double plane_info_ScaleX_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_plane_info_ScaleX_set")]
  public static extern void plane_info_ScaleX_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_plane_info_ScaleY_get")]
  public static extern double plane_info_ScaleY_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_plane_info_ScaleY_set")]
  public static extern void plane_info_ScaleY_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_plane_info_ScaleZ_get")]
  public static extern double plane_info_ScaleZ_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_plane_info_ScaleZ_set")]
  public static extern void plane_info_ScaleZ_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_plane_info_SurfaceInfo_get")]
  public static extern global::System.IntPtr plane_info_SurfaceInfo_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_plane_info_SurfaceInfo_set")]
  public static extern void plane_info_SurfaceInfo_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_plane_info_Transparency_get")]
  public static extern double plane_info_Transparency_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_plane_info_Transparency_set")]
  public static extern void plane_info_Transparency_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_plane_info_Visible_get")]
  public static extern bool plane_info_Visible_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_plane_info_Visible_set")]
  public static extern void plane_info_Visible_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_plane_surface_info_Base_get")]
  public static extern double plane_surface_info_Base_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_plane_surface_info_Base_set")]
  public static extern void plane_surface_info_Base_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_plane_surface_info_ClipMax_get")]
  public static extern double plane_surface_info_ClipMax_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_plane_surface_info_ClipMax_set")]
  public static extern void plane_surface_info_ClipMax_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_plane_surface_info_ClipMin_get")]
  public static extern double plane_surface_info_ClipMin_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_plane_surface_info_ClipMin_set")]
  public static extern void plane_surface_info_ClipMin_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_plane_surface_info_MagScale_get")]
  public static extern double plane_surface_info_MagScale_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_plane_surface_info_MagScale_set")]
  public static extern void plane_surface_info_MagScale_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_plane_surface_info_Max_get")]
  public static extern double plane_surface_info_Max_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_plane_surface_info_Max_set")]
  public static extern void plane_surface_info_Max_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_plane_surface_info_Min_get")]
  public static extern double plane_surface_info_Min_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_plane_surface_info_Min_set")]
  public static extern void plane_surface_info_Min_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_plane_surface_info_Sample_get")]
  public static extern int plane_surface_info_Sample_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_plane_surface_info_Sample_set")]
  public static extern void plane_surface_info_Sample_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_plane_surface_info_Scale_get")]
  public static extern double plane_surface_info_Scale_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_plane_surface_info_Scale_set")]
  public static extern void plane_surface_info_Scale_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_plane_surface_info_SurfaceFile_get")]
  public static extern global::System.IntPtr plane_surface_info_SurfaceFile_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_plane_surface_info_SurfaceFile_set")]
  public static extern void plane_surface_info_SurfaceFile_set(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_plane_vector_Add")]
  public static extern void plane_vector_Add(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_plane_vector_AddRange")]
  public static extern void plane_vector_AddRange(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_plane_vector_Clear")]
  public static extern void plane_vector_Clear(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_plane_vector_GetRange")]
  public static extern global::System.IntPtr plane_vector_GetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_plane_vector_Insert")]
  public static extern void plane_vector_Insert(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_plane_vector_InsertRange")]
  public static extern void plane_vector_InsertRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_plane_vector_RemoveAt")]
  public static extern void plane_vector_RemoveAt(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_plane_vector_RemoveRange")]
  public static extern void plane_vector_RemoveRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_plane_vector_Repeat")]
  public static extern global::System.IntPtr plane_vector_Repeat(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_plane_vector_Reverse__SWIG_0")]
  public static extern void plane_vector_Reverse__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_plane_vector_Reverse__SWIG_1")]
  public static extern void plane_vector_Reverse__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_plane_vector_SetRange")]
  public static extern void plane_vector_SetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_plane_vector_capacity")]
  public static extern uint plane_vector_capacity(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_plane_vector_getitem")]
  public static extern global::System.IntPtr plane_vector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_plane_vector_getitemcopy")]
  public static extern global::System.IntPtr plane_vector_getitemcopy(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_plane_vector_reserve")]
  public static extern void plane_vector_reserve(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [DllImport("geolib", EntryPoint="CSharp_plane_vector_setitem")]
  public static extern void plane_vector_setitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_plane_vector_size")]
  public static extern uint plane_vector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_planegroup_Name_get")]
  public static extern global::System.IntPtr planegroup_Name_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_planegroup_Name_set")]
  public static extern void planegroup_Name_set(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_planegroup_vector_Add")]
  public static extern void planegroup_vector_Add(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_planegroup_vector_AddRange")]
  public static extern void planegroup_vector_AddRange(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_planegroup_vector_Clear")]
  public static extern void planegroup_vector_Clear(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_planegroup_vector_GetRange")]
  public static extern global::System.IntPtr planegroup_vector_GetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_planegroup_vector_Insert")]
  public static extern void planegroup_vector_Insert(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_planegroup_vector_InsertRange")]
  public static extern void planegroup_vector_InsertRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_planegroup_vector_RemoveAt")]
  public static extern void planegroup_vector_RemoveAt(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_planegroup_vector_RemoveRange")]
  public static extern void planegroup_vector_RemoveRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_planegroup_vector_Repeat")]
  public static extern global::System.IntPtr planegroup_vector_Repeat(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_planegroup_vector_Reverse__SWIG_0")]
  public static extern void planegroup_vector_Reverse__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_planegroup_vector_Reverse__SWIG_1")]
  public static extern void planegroup_vector_Reverse__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_planegroup_vector_SetRange")]
  public static extern void planegroup_vector_SetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_planegroup_vector_capacity")]
  public static extern uint planegroup_vector_capacity(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_planegroup_vector_getitem")]
  public static extern global::System.IntPtr planegroup_vector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_planegroup_vector_getitemcopy")]
  public static extern global::System.IntPtr planegroup_vector_getitemcopy(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_planegroup_vector_reserve")]
  public static extern void planegroup_vector_reserve(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [DllImport("geolib", EntryPoint="CSharp_planegroup_vector_setitem")]
  public static extern void planegroup_vector_setitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_planegroup_vector_size")]
  public static extern uint planegroup_vector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_rede_fft2_filt_dIncA_get")]
  public static extern double rede_fft2_filt_dIncA_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_rede_fft2_filt_dIncA_set")]
  public static extern void rede_fft2_filt_dIncA_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_redp_fft2_filt_dIncA_get")]
  public static extern double redp_fft2_filt_dIncA_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_redp_fft2_filt_dIncA_set")]
  public static extern void redp_fft2_filt_dIncA_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_render_settings_ATI_get")]
  public static extern bool render_settings_ATI_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_render_settings_ATI_set")]
  public static extern void render_settings_ATI_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_render_settings_AutoRedraw_get")]
  public static extern bool render_settings_AutoRedraw_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_render_settings_AutoRedraw_set")]
  public static extern void render_settings_AutoRedraw_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_render_settings_AxisVolume_get")]
  public static extern global::System.IntPtr render_settings_AxisVolume_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_render_settings_AxisVolume_set")]
  public static extern void render_settings_AxisVolume_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_render_settings_FixedAxisLocation_get")]
  public static extern bool render_settings_FixedAxisLocation_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_render_settings_FixedAxisLocation_set")]
  public static extern void render_settings_FixedAxisLocation_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_render_settings_HighQualitySpinning_get")]
  public static extern bool render_settings_HighQualitySpinning_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_render_settings_HighQualitySpinning_set")]
  public static extern void render_settings_HighQualitySpinning_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_render_settings_Resolution_get")]
  public static extern double render_settings_Resolution_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_render_settings_Resolution_set")]
  public static extern void render_settings_Resolution_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_render_settings_ScaleX_get")]
  public static extern double render_settings_ScaleX_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_render_settings_ScaleX_set")]
  public static extern void render_settings_ScaleX_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_render_settings_ScaleY_get")]
  public static extern double render_settings_ScaleY_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_render_settings_ScaleY_set")]
  public static extern void render_settings_ScaleY_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_render_settings_ScaleZ_get")]
  public static extern double render_settings_ScaleZ_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_render_settings_ScaleZ_set")]
  public static extern void render_settings_ScaleZ_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_render_settings_SupportTrueTransparency_get")]
  public static extern bool render_settings_SupportTrueTransparency_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_render_settings_SupportTrueTransparency_set")]
  public static extern void render_settings_SupportTrueTransparency_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_render_settings_TrueTransparency_get")]
  public static extern bool render_settings_TrueTransparency_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_render_settings_TrueTransparency_set")]
  public static extern void render_settings_TrueTransparency_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_render_settings_VideoMem_get")]
  public static extern int render_settings_VideoMem_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_render_settings_VideoMem_set")]
  public static extern void render_settings_VideoMem_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_render_settings_ZoomToVisibleGroups_get")]
  public static extern bool render_settings_ZoomToVisibleGroups_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_render_settings_ZoomToVisibleGroups_set")]
  public static extern void render_settings_ZoomToVisibleGroups_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clip_info_Azimuth_get")]
  public static extern double rotated_clip_info_Azimuth_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clip_info_Azimuth_set")]
  public static extern void rotated_clip_info_Azimuth_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clip_info_Dip_get")]
  public static extern double rotated_clip_info_Dip_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clip_info_Dip_set")]
  public static extern void rotated_clip_info_Dip_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clip_info_EnableRotation_get")]
  public static extern bool rotated_clip_info_EnableRotation_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clip_info_EnableRotation_set")]
  public static extern void rotated_clip_info_EnableRotation_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clip_info_IsPlane_get")]
  public static extern bool rotated_clip_info_IsPlane_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clip_info_IsPlane_set")]
  public static extern void rotated_clip_info_IsPlane_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clip_info_Name_get")]
  public static extern global::System.IntPtr rotated_clip_info_Name_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clip_info_Name_set")]
  public static extern void rotated_clip_info_Name_set(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clip_info_NewClipLimitMax_get")]
  public static extern double rotated_clip_info_NewClipLimitMax_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clip_info_NewClipLimitMax_set")]
  public static extern void rotated_clip_info_NewClipLimitMax_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clip_info_NewClipLimitMin_get")]
  public static extern double rotated_clip_info_NewClipLimitMin_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clip_info_NewClipLimitMin_set")]
  public static extern void rotated_clip_info_NewClipLimitMin_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clip_info_NewClipMax_get")]
  public static extern double rotated_clip_info_NewClipMax_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clip_info_NewClipMax_set")]
  public static extern void rotated_clip_info_NewClipMax_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clip_info_NewClipMin_get")]
  public static extern double rotated_clip_info_NewClipMin_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clip_info_NewClipMin_set")]
  public static extern void rotated_clip_info_NewClipMin_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clipinfo_vector_Add")]
  public static extern void rotated_clipinfo_vector_Add(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clipinfo_vector_AddRange")]
  public static extern void rotated_clipinfo_vector_AddRange(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clipinfo_vector_Clear")]
  public static extern void rotated_clipinfo_vector_Clear(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clipinfo_vector_GetRange")]
  public static extern global::System.IntPtr rotated_clipinfo_vector_GetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clipinfo_vector_Insert")]
  public static extern void rotated_clipinfo_vector_Insert(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clipinfo_vector_InsertRange")]
  public static extern void rotated_clipinfo_vector_InsertRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clipinfo_vector_RemoveAt")]
  public static extern void rotated_clipinfo_vector_RemoveAt(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clipinfo_vector_RemoveRange")]
  public static extern void rotated_clipinfo_vector_RemoveRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clipinfo_vector_Repeat")]
  public static extern global::System.IntPtr rotated_clipinfo_vector_Repeat(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clipinfo_vector_Reverse__SWIG_0")]
  public static extern void rotated_clipinfo_vector_Reverse__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clipinfo_vector_Reverse__SWIG_1")]
  public static extern void rotated_clipinfo_vector_Reverse__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clipinfo_vector_SetRange")]
  public static extern void rotated_clipinfo_vector_SetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clipinfo_vector_capacity")]
  public static extern uint rotated_clipinfo_vector_capacity(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clipinfo_vector_getitem")]
  public static extern global::System.IntPtr rotated_clipinfo_vector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clipinfo_vector_getitemcopy")]
  public static extern global::System.IntPtr rotated_clipinfo_vector_getitemcopy(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clipinfo_vector_reserve")]
  public static extern void rotated_clipinfo_vector_reserve(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clipinfo_vector_setitem")]
  public static extern void rotated_clipinfo_vector_setitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_rotated_clipinfo_vector_size")]
  public static extern uint rotated_clipinfo_vector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_short_vector_Add")]
  public static extern void short_vector_Add(global::System.Runtime.InteropServices.HandleRef jarg1, short jarg2);

  [DllImport("geolib", EntryPoint="CSharp_short_vector_AddRange")]
  public static extern void short_vector_AddRange(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_short_vector_Clear")]
  public static extern void short_vector_Clear(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_short_vector_Contains")]
  public static extern bool short_vector_Contains(global::System.Runtime.InteropServices.HandleRef jarg1, short jarg2);

  [DllImport("geolib", EntryPoint="CSharp_short_vector_GetRange")]
  public static extern global::System.IntPtr short_vector_GetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_short_vector_IndexOf")]
  public static extern int short_vector_IndexOf(global::System.Runtime.InteropServices.HandleRef jarg1, short jarg2);

  [DllImport("geolib", EntryPoint="CSharp_short_vector_Insert")]
  public static extern void short_vector_Insert(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, short jarg3);

  [DllImport("geolib", EntryPoint="CSharp_short_vector_InsertRange")]
  public static extern void short_vector_InsertRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_short_vector_LastIndexOf")]
  public static extern int short_vector_LastIndexOf(global::System.Runtime.InteropServices.HandleRef jarg1, short jarg2);

  [DllImport("geolib", EntryPoint="CSharp_short_vector_Remove")]
  public static extern bool short_vector_Remove(global::System.Runtime.InteropServices.HandleRef jarg1, short jarg2);

  [DllImport("geolib", EntryPoint="CSharp_short_vector_RemoveAt")]
  public static extern void short_vector_RemoveAt(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_short_vector_RemoveRange")]
  public static extern void short_vector_RemoveRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_short_vector_Repeat")]
  public static extern global::System.IntPtr short_vector_Repeat(short jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_short_vector_Reverse__SWIG_0")]
  public static extern void short_vector_Reverse__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_short_vector_Reverse__SWIG_1")]
  public static extern void short_vector_Reverse__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geolib", EntryPoint="CSharp_short_vector_SetRange")]
  public static extern void short_vector_SetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [DllImport("geolib", EntryPoint="CSharp_short_vector_capacity")]
  public static extern uint short_vector_capacity(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_short_vector_getitem")]
  public static extern short short_vector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_short_vector_getitemcopy")]
  public static extern short short_vector_getitemcopy(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("geolib", EntryPoint="CSharp_short_vector_reserve")]
  public static extern void short_vector_reserve(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [DllImport("geolib", EntryPoint="CSharp_short_vector_setitem")]
  public static extern void short_vector_setitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, short jarg3);

  [DllImport("geolib", EntryPoint="CSharp_short_vector_size")]
  public static extern uint short_vector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_susc_fft2_filt_dDepth_get")]
  public static extern double susc_fft2_filt_dDepth_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_susc_fft2_filt_dDepth_set")]
  public static extern void susc_fft2_filt_dDepth_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_susc_fft2_filt_dIncA_get")]
  public static extern double susc_fft2_filt_dIncA_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_susc_fft2_filt_dIncA_set")]
  public static extern void susc_fft2_filt_dIncA_set(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_bpas_get")]
  public static extern global::System.IntPtr u_par_fft2_filt_bpas_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_bpas_set")]
  public static extern void u_par_fft2_filt_bpas_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_btwr_get")]
  public static extern global::System.IntPtr u_par_fft2_filt_btwr_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_btwr_set")]
  public static extern void u_par_fft2_filt_btwr_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_btwrb_get")]
  public static extern global::System.IntPtr u_par_fft2_filt_btwrb_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_btwrb_set")]
  public static extern void u_par_fft2_filt_btwrb_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_btwrn_get")]
  public static extern global::System.IntPtr u_par_fft2_filt_btwrn_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_btwrn_set")]
  public static extern void u_par_fft2_filt_btwrn_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_cndn_get")]
  public static extern global::System.IntPtr u_par_fft2_filt_cndn_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_cndn_set")]
  public static extern void u_par_fft2_filt_cndn_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_cnup_get")]
  public static extern global::System.IntPtr u_par_fft2_filt_cnup_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_cnup_set")]
  public static extern void u_par_fft2_filt_cnup_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_cosn_get")]
  public static extern global::System.IntPtr u_par_fft2_filt_cosn_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_cosn_set")]
  public static extern void u_par_fft2_filt_cosn_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_cosnb_get")]
  public static extern global::System.IntPtr u_par_fft2_filt_cosnb_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_cosnb_set")]
  public static extern void u_par_fft2_filt_cosnb_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_dcos_get")]
  public static extern global::System.IntPtr u_par_fft2_filt_dcos_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_dcos_set")]
  public static extern void u_par_fft2_filt_dcos_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_dens_get")]
  public static extern global::System.IntPtr u_par_fft2_filt_dens_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_dens_set")]
  public static extern void u_par_fft2_filt_dens_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_dpas_get")]
  public static extern global::System.IntPtr u_par_fft2_filt_dpas_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_dpas_set")]
  public static extern void u_par_fft2_filt_dpas_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_drvx_get")]
  public static extern global::System.IntPtr u_par_fft2_filt_drvx_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_drvx_set")]
  public static extern void u_par_fft2_filt_drvx_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_drvy_get")]
  public static extern global::System.IntPtr u_par_fft2_filt_drvy_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_drvy_set")]
  public static extern void u_par_fft2_filt_drvy_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_drvz_get")]
  public static extern global::System.IntPtr u_par_fft2_filt_drvz_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_drvz_set")]
  public static extern void u_par_fft2_filt_drvz_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_gaus_get")]
  public static extern global::System.IntPtr u_par_fft2_filt_gaus_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_gaus_set")]
  public static extern void u_par_fft2_filt_gaus_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_gfilt_get")]
  public static extern global::System.IntPtr u_par_fft2_filt_gfilt_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_gfilt_set")]
  public static extern void u_par_fft2_filt_gfilt_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_gpsd_get")]
  public static extern global::System.IntPtr u_par_fft2_filt_gpsd_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_gpsd_set")]
  public static extern void u_par_fft2_filt_gpsd_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_hpas_get")]
  public static extern global::System.IntPtr u_par_fft2_filt_hpas_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_hpas_set")]
  public static extern void u_par_fft2_filt_hpas_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_intg_get")]
  public static extern global::System.IntPtr u_par_fft2_filt_intg_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_intg_set")]
  public static extern void u_par_fft2_filt_intg_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_lpas_get")]
  public static extern global::System.IntPtr u_par_fft2_filt_lpas_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_lpas_set")]
  public static extern void u_par_fft2_filt_lpas_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_mfilt_get")]
  public static extern global::System.IntPtr u_par_fft2_filt_mfilt_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_mfilt_set")]
  public static extern void u_par_fft2_filt_mfilt_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_notch_get")]
  public static extern global::System.IntPtr u_par_fft2_filt_notch_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_notch_set")]
  public static extern void u_par_fft2_filt_notch_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_optm_get")]
  public static extern global::System.IntPtr u_par_fft2_filt_optm_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_optm_set")]
  public static extern void u_par_fft2_filt_optm_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_parker_get")]
  public static extern global::System.IntPtr u_par_fft2_filt_parker_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_parker_set")]
  public static extern void u_par_fft2_filt_parker_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_rede_get")]
  public static extern global::System.IntPtr u_par_fft2_filt_rede_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_rede_set")]
  public static extern void u_par_fft2_filt_rede_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_redp_get")]
  public static extern global::System.IntPtr u_par_fft2_filt_redp_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_redp_set")]
  public static extern void u_par_fft2_filt_redp_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_susc_get")]
  public static extern global::System.IntPtr u_par_fft2_filt_susc_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_susc_set")]
  public static extern void u_par_fft2_filt_susc_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_trfp_get")]
  public static extern global::System.IntPtr u_par_fft2_filt_trfp_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_trfp_set")]
  public static extern void u_par_fft2_filt_trfp_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_txyz_get")]
  public static extern global::System.IntPtr u_par_fft2_filt_txyz_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("geolib", EntryPoint="CSharp_u_par_fft2_filt_txyz_set")]
  public static extern void u_par_fft2_filt_txyz_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

}

}
