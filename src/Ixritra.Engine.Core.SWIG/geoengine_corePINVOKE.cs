// P/Invoke class of the native module "geoengine.core.dll", in the form SWIG generates: the entry points its proxies call.
global using GeoEngine.UTF8.Interop;
using System;
using System.Runtime.InteropServices;

namespace Ixritra.Engine.Core.SWIG {

partial class geoengine_corePINVOKE {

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
      lock(typeof(geoengine_corePINVOKE)) {
        numExceptionsPending++;
      }
    }

    public static Exception Retrieve() {
      Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock(typeof(geoengine_corePINVOKE)) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_COL_ANY_bBVY_get")]
  public static extern byte COL_ANY_bBVY_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_COL_ANY_bBVY_set")]
  public static extern void COL_ANY_bBVY_set(HandleRef jarg1, byte jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_COL_ANY_bGSM_get")]
  public static extern byte COL_ANY_bGSM_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_COL_ANY_bGSM_set")]
  public static extern void COL_ANY_bGSM_set(HandleRef jarg1, byte jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_COL_ANY_bRHC_get")]
  public static extern byte COL_ANY_bRHC_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_COL_ANY_bRHC_set")]
  public static extern void COL_ANY_bRHC_set(HandleRef jarg1, byte jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_COL_ANY_bType_get")]
  public static extern int COL_ANY_bType_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_COL_ANY_bType_set")]
  public static extern void COL_ANY_bType_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_DB_FID_dFidIncr_get")]
  public static extern double DB_FID_dFidIncr_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_DB_FID_dFidIncr_set")]
  public static extern void DB_FID_dFidIncr_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_DB_FID_dFidStart_get")]
  public static extern double DB_FID_dFidStart_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_DB_FID_dFidStart_set")]
  public static extern void DB_FID_dFidStart_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D2AREA_dMaxX_get")]
  public static extern double GS_D2AREA_dMaxX_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D2AREA_dMaxX_set")]
  public static extern void GS_D2AREA_dMaxX_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D2AREA_dMaxY_get")]
  public static extern double GS_D2AREA_dMaxY_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D2AREA_dMaxY_set")]
  public static extern void GS_D2AREA_dMaxY_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D2AREA_dMinX_get")]
  public static extern double GS_D2AREA_dMinX_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D2AREA_dMinX_set")]
  public static extern void GS_D2AREA_dMinX_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D2AREA_dMinY_get")]
  public static extern double GS_D2AREA_dMinY_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D2AREA_dMinY_set")]
  public static extern void GS_D2AREA_dMinY_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D2LINE_P1_get")]
  public static extern IntPtr GS_D2LINE_P1_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D2LINE_P1_set")]
  public static extern void GS_D2LINE_P1_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D2LINE_P2_get")]
  public static extern IntPtr GS_D2LINE_P2_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D2LINE_P2_set")]
  public static extern void GS_D2LINE_P2_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D2POINT_dX_get")]
  public static extern double GS_D2POINT_dX_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D2POINT_dX_set")]
  public static extern void GS_D2POINT_dX_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D2POINT_dY_get")]
  public static extern double GS_D2POINT_dY_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D2POINT_dY_set")]
  public static extern void GS_D2POINT_dY_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D3POINT_dX_get")]
  public static extern double GS_D3POINT_dX_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D3POINT_dX_set")]
  public static extern void GS_D3POINT_dX_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D3POINT_dY_get")]
  public static extern double GS_D3POINT_dY_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D3POINT_dY_set")]
  public static extern void GS_D3POINT_dY_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D3POINT_dZ_get")]
  public static extern double GS_D3POINT_dZ_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D3POINT_dZ_set")]
  public static extern void GS_D3POINT_dZ_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D3VOLUME_dMaxX_get")]
  public static extern double GS_D3VOLUME_dMaxX_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D3VOLUME_dMaxX_set")]
  public static extern void GS_D3VOLUME_dMaxX_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D3VOLUME_dMaxY_get")]
  public static extern double GS_D3VOLUME_dMaxY_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D3VOLUME_dMaxY_set")]
  public static extern void GS_D3VOLUME_dMaxY_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D3VOLUME_dMaxZ_get")]
  public static extern double GS_D3VOLUME_dMaxZ_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D3VOLUME_dMaxZ_set")]
  public static extern void GS_D3VOLUME_dMaxZ_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D3VOLUME_dMinX_get")]
  public static extern double GS_D3VOLUME_dMinX_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D3VOLUME_dMinX_set")]
  public static extern void GS_D3VOLUME_dMinX_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D3VOLUME_dMinY_get")]
  public static extern double GS_D3VOLUME_dMinY_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D3VOLUME_dMinY_set")]
  public static extern void GS_D3VOLUME_dMinY_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D3VOLUME_dMinZ_get")]
  public static extern double GS_D3VOLUME_dMinZ_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_D3VOLUME_dMinZ_set")]
  public static extern void GS_D3VOLUME_dMinZ_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_F3POINT_fX_get")]
  public static extern float GS_F3POINT_fX_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_F3POINT_fX_set")]
  public static extern void GS_F3POINT_fX_set(HandleRef jarg1, float jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_F3POINT_fY_get")]
  public static extern float GS_F3POINT_fY_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_F3POINT_fY_set")]
  public static extern void GS_F3POINT_fY_set(HandleRef jarg1, float jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_F3POINT_fZ_get")]
  public static extern float GS_F3POINT_fZ_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_F3POINT_fZ_set")]
  public static extern void GS_F3POINT_fZ_set(HandleRef jarg1, float jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_L2AREA_lMaxX_get")]
  public static extern int GS_L2AREA_lMaxX_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_L2AREA_lMaxX_set")]
  public static extern void GS_L2AREA_lMaxX_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_L2AREA_lMaxY_get")]
  public static extern int GS_L2AREA_lMaxY_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_L2AREA_lMaxY_set")]
  public static extern void GS_L2AREA_lMaxY_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_L2AREA_lMinX_get")]
  public static extern int GS_L2AREA_lMinX_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_L2AREA_lMinX_set")]
  public static extern void GS_L2AREA_lMinX_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_L2AREA_lMinY_get")]
  public static extern int GS_L2AREA_lMinY_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_L2AREA_lMinY_set")]
  public static extern void GS_L2AREA_lMinY_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_L2POINT_lX_get")]
  public static extern int GS_L2POINT_lX_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_L2POINT_lX_set")]
  public static extern void GS_L2POINT_lX_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_L2POINT_lY_get")]
  public static extern int GS_L2POINT_lY_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_L2POINT_lY_set")]
  public static extern void GS_L2POINT_lY_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_L3POINT_lX_get")]
  public static extern int GS_L3POINT_lX_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_L3POINT_lX_set")]
  public static extern void GS_L3POINT_lX_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_L3POINT_lY_get")]
  public static extern int GS_L3POINT_lY_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_L3POINT_lY_set")]
  public static extern void GS_L3POINT_lY_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_L3POINT_lZ_get")]
  public static extern int GS_L3POINT_lZ_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_L3POINT_lZ_set")]
  public static extern void GS_L3POINT_lZ_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_L3VOLUME_lMaxX_get")]
  public static extern int GS_L3VOLUME_lMaxX_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_L3VOLUME_lMaxX_set")]
  public static extern void GS_L3VOLUME_lMaxX_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_L3VOLUME_lMaxY_get")]
  public static extern int GS_L3VOLUME_lMaxY_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_L3VOLUME_lMaxY_set")]
  public static extern void GS_L3VOLUME_lMaxY_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_L3VOLUME_lMaxZ_get")]
  public static extern int GS_L3VOLUME_lMaxZ_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_L3VOLUME_lMaxZ_set")]
  public static extern void GS_L3VOLUME_lMaxZ_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_L3VOLUME_lMinX_get")]
  public static extern int GS_L3VOLUME_lMinX_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_L3VOLUME_lMinX_set")]
  public static extern void GS_L3VOLUME_lMinX_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_L3VOLUME_lMinY_get")]
  public static extern int GS_L3VOLUME_lMinY_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_L3VOLUME_lMinY_set")]
  public static extern void GS_L3VOLUME_lMinY_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_L3VOLUME_lMinZ_get")]
  public static extern int GS_L3VOLUME_lMinZ_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GS_L3VOLUME_lMinZ_set")]
  public static extern void GS_L3VOLUME_lMinZ_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GTLDoublePlane_A_get")]
  public static extern double GTLDoublePlane_A_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GTLDoublePlane_A_set")]
  public static extern void GTLDoublePlane_A_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GTLDoublePlane_B_get")]
  public static extern double GTLDoublePlane_B_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GTLDoublePlane_B_set")]
  public static extern void GTLDoublePlane_B_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GTLDoublePlane_C_get")]
  public static extern double GTLDoublePlane_C_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GTLDoublePlane_C_set")]
  public static extern void GTLDoublePlane_C_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GTLDoublePlane_D_get")]
  public static extern double GTLDoublePlane_D_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GTLDoublePlane_D_set")]
  public static extern void GTLDoublePlane_D_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GTLDoubleVector_X_get")]
  public static extern double GTLDoubleVector_X_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GTLDoubleVector_X_set")]
  public static extern void GTLDoubleVector_X_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GTLDoubleVector_Y_get")]
  public static extern double GTLDoubleVector_Y_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GTLDoubleVector_Y_set")]
  public static extern void GTLDoubleVector_Y_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GTLDoubleVector_Z_get")]
  public static extern double GTLDoubleVector_Z_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GTLDoubleVector_Z_set")]
  public static extern void GTLDoubleVector_Z_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringFeatureProperties_DefaultSnappingItem_get")]
  public static extern string GeoStringFeatureProperties_DefaultSnappingItem_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringFeatureProperties_DefaultSnappingItem_set")]
  public static extern void GeoStringFeatureProperties_DefaultSnappingItem_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringFeatureProperties_Description_get")]
  public static extern string GeoStringFeatureProperties_Description_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringFeatureProperties_Description_set")]
  public static extern void GeoStringFeatureProperties_Description_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringFeatureProperties_EdgeColour_get")]
  public static extern IntPtr GeoStringFeatureProperties_EdgeColour_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringFeatureProperties_EdgeColour_set")]
  public static extern void GeoStringFeatureProperties_EdgeColour_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringFeatureProperties_EdgePitch_get")]
  public static extern double GeoStringFeatureProperties_EdgePitch_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringFeatureProperties_EdgePitch_set")]
  public static extern void GeoStringFeatureProperties_EdgePitch_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringFeatureProperties_EdgeThickness_get")]
  public static extern double GeoStringFeatureProperties_EdgeThickness_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringFeatureProperties_EdgeThickness_set")]
  public static extern void GeoStringFeatureProperties_EdgeThickness_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringFeatureProperties_EdgeType_get")]
  public static extern int GeoStringFeatureProperties_EdgeType_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringFeatureProperties_EdgeType_set")]
  public static extern void GeoStringFeatureProperties_EdgeType_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringFeatureProperties_EsriSymbologyXML_get")]
  public static extern string GeoStringFeatureProperties_EsriSymbologyXML_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringFeatureProperties_EsriSymbologyXML_set")]
  public static extern void GeoStringFeatureProperties_EsriSymbologyXML_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringFeatureProperties_FillBackColour_get")]
  public static extern IntPtr GeoStringFeatureProperties_FillBackColour_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringFeatureProperties_FillBackColour_set")]
  public static extern void GeoStringFeatureProperties_FillBackColour_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringFeatureProperties_FillColour_get")]
  public static extern IntPtr GeoStringFeatureProperties_FillColour_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringFeatureProperties_FillColour_set")]
  public static extern void GeoStringFeatureProperties_FillColour_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringFeatureProperties_FillDensity_get")]
  public static extern double GeoStringFeatureProperties_FillDensity_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringFeatureProperties_FillDensity_set")]
  public static extern void GeoStringFeatureProperties_FillDensity_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringFeatureProperties_FillSize_get")]
  public static extern double GeoStringFeatureProperties_FillSize_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringFeatureProperties_FillSize_set")]
  public static extern void GeoStringFeatureProperties_FillSize_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringFeatureProperties_FillThickness_get")]
  public static extern int GeoStringFeatureProperties_FillThickness_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringFeatureProperties_FillThickness_set")]
  public static extern void GeoStringFeatureProperties_FillThickness_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringFeatureProperties_FillType_get")]
  public static extern int GeoStringFeatureProperties_FillType_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringFeatureProperties_FillType_set")]
  public static extern void GeoStringFeatureProperties_FillType_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringFeatureProperties_IsPolygon_get")]
  public static extern bool GeoStringFeatureProperties_IsPolygon_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringFeatureProperties_IsPolygon_set")]
  public static extern void GeoStringFeatureProperties_IsPolygon_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringFeatureProperties_IsSnappingEnabled_get")]
  public static extern bool GeoStringFeatureProperties_IsSnappingEnabled_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringFeatureProperties_IsSnappingEnabled_set")]
  public static extern void GeoStringFeatureProperties_IsSnappingEnabled_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringFeatureProperties_Name_get")]
  public static extern string GeoStringFeatureProperties_Name_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringFeatureProperties_Name_set")]
  public static extern void GeoStringFeatureProperties_Name_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringSectionProperties_Azimuth_get")]
  public static extern double GeoStringSectionProperties_Azimuth_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringSectionProperties_Azimuth_set")]
  public static extern void GeoStringSectionProperties_Azimuth_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringSectionProperties_ContainerName_get")]
  public static extern string GeoStringSectionProperties_ContainerName_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringSectionProperties_ContainerName_set")]
  public static extern void GeoStringSectionProperties_ContainerName_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringSectionProperties_Easting_get")]
  public static extern double GeoStringSectionProperties_Easting_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringSectionProperties_Easting_set")]
  public static extern void GeoStringSectionProperties_Easting_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringSectionProperties_Elevation_get")]
  public static extern double GeoStringSectionProperties_Elevation_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringSectionProperties_Elevation_set")]
  public static extern void GeoStringSectionProperties_Elevation_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringSectionProperties_Name_get")]
  public static extern string GeoStringSectionProperties_Name_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringSectionProperties_Name_set")]
  public static extern void GeoStringSectionProperties_Name_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringSectionProperties_Northing_get")]
  public static extern double GeoStringSectionProperties_Northing_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringSectionProperties_Northing_set")]
  public static extern void GeoStringSectionProperties_Northing_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringSectionProperties_Orientation_get")]
  public static extern int GeoStringSectionProperties_Orientation_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringSectionProperties_Orientation_set")]
  public static extern void GeoStringSectionProperties_Orientation_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringSectionProperties_Plane_get")]
  public static extern IntPtr GeoStringSectionProperties_Plane_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringSectionProperties_Plane_set")]
  public static extern void GeoStringSectionProperties_Plane_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringSectionProperties_Swing_get")]
  public static extern double GeoStringSectionProperties_Swing_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringSectionProperties_Swing_set")]
  public static extern void GeoStringSectionProperties_Swing_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoStringShape_Add")]
  public static extern void GeoStringShape_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoSurfaceProperties_DefaultColour_get")]
  public static extern IntPtr GeoSurfaceProperties_DefaultColour_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoSurfaceProperties_DefaultColour_set")]
  public static extern void GeoSurfaceProperties_DefaultColour_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoSurfaceProperties_DefaultRenderMode_get")]
  public static extern int GeoSurfaceProperties_DefaultRenderMode_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoSurfaceProperties_DefaultRenderMode_set")]
  public static extern void GeoSurfaceProperties_DefaultRenderMode_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoSurfaceProperties_DefaultTransparency_get")]
  public static extern double GeoSurfaceProperties_DefaultTransparency_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoSurfaceProperties_DefaultTransparency_set")]
  public static extern void GeoSurfaceProperties_DefaultTransparency_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoSurfaceProperties_Name_get")]
  public static extern string GeoSurfaceProperties_Name_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoSurfaceProperties_Name_set")]
  public static extern void GeoSurfaceProperties_Name_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoSurfaceProperties_SecondarySourceGuid_get")]
  public static extern Guid GeoSurfaceProperties_SecondarySourceGuid_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoSurfaceProperties_SecondarySourceGuid_set")]
  public static extern void GeoSurfaceProperties_SecondarySourceGuid_set(HandleRef jarg1, Guid jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoSurfaceProperties_SecondarySourceMeasure_get")]
  public static extern double GeoSurfaceProperties_SecondarySourceMeasure_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoSurfaceProperties_SecondarySourceMeasure_set")]
  public static extern void GeoSurfaceProperties_SecondarySourceMeasure_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoSurfaceProperties_SecondarySourceName_get")]
  public static extern string GeoSurfaceProperties_SecondarySourceName_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoSurfaceProperties_SecondarySourceName_set")]
  public static extern void GeoSurfaceProperties_SecondarySourceName_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoSurfaceProperties_SourceGuid_get")]
  public static extern Guid GeoSurfaceProperties_SourceGuid_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoSurfaceProperties_SourceGuid_set")]
  public static extern void GeoSurfaceProperties_SourceGuid_set(HandleRef jarg1, Guid jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoSurfaceProperties_SourceMeasure_get")]
  public static extern double GeoSurfaceProperties_SourceMeasure_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoSurfaceProperties_SourceMeasure_set")]
  public static extern void GeoSurfaceProperties_SourceMeasure_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoSurfaceProperties_SourceName_get")]
  public static extern string GeoSurfaceProperties_SourceName_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoSurfaceProperties_SourceName_set")]
  public static extern void GeoSurfaceProperties_SourceName_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoSurfaceProperties_Type_get")]
  public static extern string GeoSurfaceProperties_Type_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_GeoSurfaceProperties_Type_set")]
  public static extern void GeoSurfaceProperties_Type_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_HGD_INFO_dDx_get")]
  public static extern double HGD_INFO_dDx_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_HGD_INFO_dDx_set")]
  public static extern void HGD_INFO_dDx_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_HGD_INFO_dDy_get")]
  public static extern double HGD_INFO_dDy_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_HGD_INFO_dDy_set")]
  public static extern void HGD_INFO_dDy_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_HGD_INFO_dXo_get")]
  public static extern double HGD_INFO_dXo_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_HGD_INFO_dXo_set")]
  public static extern void HGD_INFO_dXo_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_HGD_INFO_dYo_get")]
  public static extern double HGD_INFO_dYo_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_HGD_INFO_dYo_set")]
  public static extern void HGD_INFO_dYo_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_HGD_INFO_lX_get")]
  public static extern int HGD_INFO_lX_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_HGD_INFO_lX_set")]
  public static extern void HGD_INFO_lX_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_HGD_INFO_lY_get")]
  public static extern int HGD_INFO_lY_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_HGD_INFO_lY_set")]
  public static extern void HGD_INFO_lY_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_HGD_INFO_sDataType_get")]
  public static extern short HGD_INFO_sDataType_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_HGD_INFO_sDataType_set")]
  public static extern void HGD_INFO_sDataType_set(HandleRef jarg1, short jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IAGG_Destroy")]
  public static extern void IAGG_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IAGG_SetBright")]
  public static extern void IAGG_SetBright(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IAGG_SetModel")]
  public static extern void IAGG_SetModel(HandleRef jarg1, short jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IAGG_bCanOpenIMG")]
  public static extern bool IAGG_bCanOpenIMG(HandleRef jarg1, string jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IAGG_dGetBright")]
  public static extern double IAGG_dGetBright(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IAGG_ipCreate__SWIG_0")]
  public static extern IntPtr IAGG_ipCreate__SWIG_0();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IAGG_ipCreate__SWIG_1")]
  public static extern IntPtr IAGG_ipCreate__SWIG_1(IntPtr jarg1, bool jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IAGG_pGetInternal")]
  public static extern IntPtr IAGG_pGetInternal(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IAGG_sLayerIMG")]
  public static extern short IAGG_sLayerIMG(HandleRef jarg1, string jarg2, int jarg3, string jarg4, double jarg5, bool jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IAGG_sToGeoColor")]
  public static extern short IAGG_sToGeoColor(HandleRef jarg1, string jarg2, HandleRef jarg3, double jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_Destroy")]
  public static extern void IBF_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_RequestEnlarge")]
  public static extern void IBF_RequestEnlarge(HandleRef jarg1, long jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_SetDestroy")]
  public static extern void IBF_SetDestroy(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_SetLocked")]
  public static extern void IBF_SetLocked(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_bChangesLost")]
  public static extern bool IBF_bChangesLost(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_bLocked")]
  public static extern bool IBF_bLocked(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_bQueryRead")]
  public static extern bool IBF_bQueryRead(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_bQueryWrite")]
  public static extern bool IBF_bQueryWrite(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_bTranModified")]
  public static extern bool IBF_bTranModified(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_bValid")]
  public static extern bool IBF_bValid(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_hGetMEM")]
  public static extern IntPtr IBF_hGetMEM(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_hGetMP")]
  public static extern IntPtr IBF_hGetMP(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_ipCreate")]
  public static extern IntPtr IBF_ipCreate(string jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_ipCreateFile__SWIG_0")]
  public static extern IntPtr IBF_ipCreateFile__SWIG_0(string jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_ipCreateFile__SWIG_1")]
  public static extern IntPtr IBF_ipCreateFile__SWIG_1(IntPtr jarg1, string jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_ipCreateIOB")]
  public static extern IntPtr IBF_ipCreateIOB(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_ipCreateMP")]
  public static extern IntPtr IBF_ipCreateMP(IntPtr jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_ipCreateMem")]
  public static extern IntPtr IBF_ipCreateMem(IntPtr jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_ipCreateOleStrm")]
  public static extern IntPtr IBF_ipCreateOleStrm(HandleRef jarg1, string jarg2, short jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_ipCreateSBF")]
  public static extern IntPtr IBF_ipCreateSBF(HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_ipCreateStream")]
  public static extern IntPtr IBF_ipCreateStream(int jarg1, IntPtr jarg2, IBF.ReadStreamCallback jarg3, IBF.WriteStreamCallback jarg4, IBF.DestroyStreamCallback jarg5, IBF.QueryStreamCallback jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_ipGetAP")]
  public static extern IntPtr IBF_ipGetAP(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_lRead")]
  public static extern int IBF_lRead(HandleRef jarg1, IntPtr jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_lReadFortran")]
  public static extern int IBF_lReadFortran(HandleRef jarg1, IntPtr jarg2, int jarg3, int jarg4, short[] jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_lSeek")]
  public static extern int IBF_lSeek(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_lTell")]
  public static extern int IBF_lTell(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_lWrite")]
  public static extern int IBF_lWrite(HandleRef jarg1, IntPtr jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_lWriteFortran")]
  public static extern int IBF_lWriteFortran(HandleRef jarg1, IntPtr jarg2, int jarg3, int jarg4, short jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_lWriteZ")]
  public static extern int IBF_lWriteZ(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_pcCoreName")]
  public static extern string IBF_pcCoreName(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_pcName")]
  public static extern string IBF_pcName(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_sChSize")]
  public static extern short IBF_sChSize(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_sChSizeX")]
  public static extern short IBF_sChSizeX(HandleRef jarg1, long jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_sCommit")]
  public static extern short IBF_sCommit(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_sCompare")]
  public static extern short IBF_sCompare(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_sCompressFile")]
  public static extern short IBF_sCompressFile(string jarg1, string jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_sCompressFileDirect")]
  public static extern short IBF_sCompressFileDirect(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_sCopy")]
  public static extern short IBF_sCopy(HandleRef jarg1, HandleRef jarg2, long jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_sCopyAll")]
  public static extern short IBF_sCopyAll(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_sCopyEx")]
  public static extern short IBF_sCopyEx(HandleRef jarg1, HandleRef jarg2, long jarg3, bool jarg4, bool jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_sCopyFile")]
  public static extern short IBF_sCopyFile(string jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_sCopyProg")]
  public static extern short IBF_sCopyProg(HandleRef jarg1, HandleRef jarg2, long jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_sDirectCompare")]
  public static extern short IBF_sDirectCompare(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_sDiscard")]
  public static extern short IBF_sDiscard(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_sEndComp")]
  public static extern short IBF_sEndComp(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_sFlush")]
  public static extern short IBF_sFlush(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_sInheritBuff")]
  public static extern short IBF_sInheritBuff(HandleRef jarg1, short jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_sInheritComp")]
  public static extern short IBF_sInheritComp(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_sInheritTrans")]
  public static extern short IBF_sInheritTrans(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_sRead")]
  public static extern short IBF_sRead(HandleRef jarg1, IntPtr jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_sReadGString")]
  public static extern short IBF_sReadGString(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_sReadTable")]
  public static extern short IBF_sReadTable(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_sSetLevelComp")]
  public static extern short IBF_sSetLevelComp(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_sStartReadDecomp")]
  public static extern short IBF_sStartReadDecomp(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_sStartReadDecompX")]
  public static extern short IBF_sStartReadDecompX(HandleRef jarg1, long jarg2, long jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_sStartWriteComp")]
  public static extern short IBF_sStartWriteComp(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_sUnCompressFile")]
  public static extern short IBF_sUnCompressFile(string jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_sUnCompressFileDirect")]
  public static extern short IBF_sUnCompressFileDirect(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_sUnInherit")]
  public static extern short IBF_sUnInherit(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_sWrite")]
  public static extern short IBF_sWrite(HandleRef jarg1, IntPtr jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_sWriteGString")]
  public static extern short IBF_sWriteGString(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_sWriteTable")]
  public static extern short IBF_sWriteTable(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_sWriteZ")]
  public static extern short IBF_sWriteZ(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_ulCRC__SWIG_0")]
  public static extern uint IBF_ulCRC__SWIG_0(HandleRef jarg1, long jarg2, uint jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_ulCRC__SWIG_1")]
  public static extern uint IBF_ulCRC__SWIG_1(string jarg1, uint jarg2, ref short jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_ulCRC__SWIG_2")]
  public static extern uint IBF_ulCRC__SWIG_2(string jarg1, long jarg2, uint jarg3, ref short jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_xLength")]
  public static extern long IBF_xLength(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_xSeek")]
  public static extern long IBF_xSeek(HandleRef jarg1, long jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IBF_xTell")]
  public static extern long IBF_xTell(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_Destroy")]
  public static extern void IDB_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_DestroyExp")]
  public static extern void IDB_DestroyExp(HandleRef jarg1, IntPtr jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_GetSymbolDate")]
  public static extern double IDB_GetSymbolDate(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_GetSymbolLineDate")]
  public static extern double IDB_GetSymbolLineDate(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_GetSymbolLineFlight")]
  public static extern int IDB_GetSymbolLineFlight(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_GetSymbolLineNumber")]
  public static extern int IDB_GetSymbolLineNumber(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_ListAllChannels")]
  public static extern short IDB_ListAllChannels(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_ListAllLines")]
  public static extern short IDB_ListAllLines(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_ListSelectedLines")]
  public static extern short IDB_ListSelectedLines(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_bErasedSymb")]
  public static extern bool IDB_bErasedSymb(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_hCreateExp")]
  public static extern IntPtr IDB_hCreateExp(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_hFindSymb")]
  public static extern int IDB_hFindSymb(HandleRef jarg1, string jarg2, short jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_hGetXYZChan")]
  public static extern int IDB_hGetXYZChan(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_hNewSymb")]
  public static extern int IDB_hNewSymb(HandleRef jarg1, string jarg2, short jarg3, short jarg4, short jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_hNextLine")]
  public static extern int IDB_hNextLine(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_ipCreate")]
  public static extern IntPtr IDB_ipCreate(string jarg1, string jarg2, string jarg3, int jarg4, int jarg5, int jarg6, int jarg7, int jarg8, int jarg9, int jarg10, int jarg11);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_ipOpen")]
  public static extern IntPtr IDB_ipOpen(string jarg1, string jarg2, string jarg3, int jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_lGetChannelLength")]
  public static extern int IDB_lGetChannelLength(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_lGetChannelType")]
  public static extern int IDB_lGetChannelType(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_pGetInternal")]
  public static extern IntPtr IDB_pGetInternal(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_sAddComment")]
  public static extern short IDB_sAddComment(HandleRef jarg1, string jarg2, string jarg3, bool jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_sApplyExp")]
  public static extern short IDB_sApplyExp(HandleRef jarg1, IntPtr jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_sCommit")]
  public static extern short IDB_sCommit(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_sDeleteSymbol")]
  public static extern short IDB_sDeleteSymbol(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_sDuplicate")]
  public static extern short IDB_sDuplicate(HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_sExportToXML")]
  public static extern short IDB_sExportToXML(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_sGetChanOrderLST")]
  public static extern short IDB_sGetChanOrderLST(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_sGetChannelUnits")]
  public static extern short IDB_sGetChannelUnits(HandleRef jarg1, int jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_sGetFileName")]
  public static extern short IDB_sGetFileName(HandleRef jarg1, ref UTF8RefString jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_sGetIPJ")]
  public static extern short IDB_sGetIPJ(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_sGetMETA")]
  public static extern short IDB_sGetMETA(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_sGetRegSymbSetting")]
  public static extern short IDB_sGetRegSymbSetting(HandleRef jarg1, int jarg2, string jarg3, ref UTF8RefString jarg4, int jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_sGetSymbolCategory")]
  public static extern short IDB_sGetSymbolCategory(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_sGetSymbolName")]
  public static extern short IDB_sGetSymbolName(HandleRef jarg1, int jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_sGetSymbolOwner")]
  public static extern short IDB_sGetSymbolOwner(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_sInfo__SWIG_0")]
  public static extern short IDB_sInfo__SWIG_0(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_sInfo__SWIG_1")]
  public static extern short IDB_sInfo__SWIG_1(HandleRef jarg1, int jarg2, ref int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_sLockSymb")]
  public static extern short IDB_sLockSymb(HandleRef jarg1, int jarg2, int jarg3, int jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_sReadBlobBF")]
  public static extern short IDB_sReadBlobBF(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_sReadData")]
  public static extern short IDB_sReadData(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4, HandleRef jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_sRunRangrid")]
  public static extern short IDB_sRunRangrid(HandleRef jarg1, string jarg2, string jarg3, string jarg4, string jarg5, string jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_sSelectLine")]
  public static extern short IDB_sSelectLine(HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_sSetChannelDecimals")]
  public static extern short IDB_sSetChannelDecimals(HandleRef jarg1, int jarg2, short jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_sSetChannelUnits")]
  public static extern short IDB_sSetChannelUnits(HandleRef jarg1, int jarg2, string jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_sSetIPJ")]
  public static extern short IDB_sSetIPJ(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_sSetMETA")]
  public static extern short IDB_sSetMETA(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_sSetRegSymbSetting")]
  public static extern short IDB_sSetRegSymbSetting(HandleRef jarg1, int jarg2, string jarg3, string jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_sSetXYZChan")]
  public static extern short IDB_sSetXYZChan(HandleRef jarg1, int jarg2, string jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_sSymbLST")]
  public static extern short IDB_sSymbLST(HandleRef jarg1, HandleRef jarg2, short jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_sUnLockAllSymb")]
  public static extern short IDB_sUnLockAllSymb(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_sUnLockSymb")]
  public static extern short IDB_sUnLockSymb(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_sWriteBlobBF")]
  public static extern short IDB_sWriteBlobBF(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDB_sWriteData")]
  public static extern short IDB_sWriteData(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4, HandleRef jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDSEL_Destroy")]
  public static extern void IDSEL_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDSEL_bExtractAsDocument")]
  public static extern bool IDSEL_bExtractAsDocument(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDSEL_bHasArea")]
  public static extern bool IDSEL_bHasArea(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDSEL_bHasBoundingRect")]
  public static extern bool IDSEL_bHasBoundingRect(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDSEL_bHasQuery")]
  public static extern bool IDSEL_bHasQuery(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDSEL_bHasSize")]
  public static extern bool IDSEL_bHasSize(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDSEL_bHasVerticalArea")]
  public static extern bool IDSEL_bHasVerticalArea(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDSEL_dQueryDataSigFig")]
  public static extern double IDSEL_dQueryDataSigFig(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDSEL_dQueryResolution")]
  public static extern double IDSEL_dQueryResolution(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDSEL_eQueryPictureQuality")]
  public static extern int IDSEL_eQueryPictureQuality(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDSEL_ipCreate__SWIG_0")]
  public static extern IntPtr IDSEL_ipCreate__SWIG_0();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDSEL_ipCreate__SWIG_1")]
  public static extern IntPtr IDSEL_ipCreate__SWIG_1(IntPtr jarg1, bool jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDSEL_pGetInternal")]
  public static extern IntPtr IDSEL_pGetInternal(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDSEL_pcGetQuery")]
  public static extern String IDSEL_pcGetQuery(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDSEL_sExtractAsDocument")]
  public static extern short IDSEL_sExtractAsDocument(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDSEL_sGetIPJ")]
  public static extern short IDSEL_sGetIPJ(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDSEL_sPictureQuality")]
  public static extern short IDSEL_sPictureQuality(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDSEL_sQueryBoundingRect")]
  public static extern short IDSEL_sQueryBoundingRect(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDSEL_sQuerySize")]
  public static extern short IDSEL_sQuerySize(HandleRef jarg1, ref int jarg2, ref int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDSEL_sQueryVerticalArea")]
  public static extern short IDSEL_sQueryVerticalArea(HandleRef jarg1, double[] jarg2, double[] jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDSEL_sRequireProjection")]
  public static extern short IDSEL_sRequireProjection(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDSEL_sSelectRect")]
  public static extern short IDSEL_sSelectRect(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDSEL_sSetIPJ")]
  public static extern short IDSEL_sSetIPJ(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDSEL_sSetResolution")]
  public static extern short IDSEL_sSetResolution(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDSEL_sSetSize")]
  public static extern short IDSEL_sSetSize(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDrawUtil_Destroy")]
  public static extern void IDrawUtil_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDrawUtil_DestroyBitmap")]
  public static extern void IDrawUtil_DestroyBitmap(HandleRef jarg1, IntPtr jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDrawUtil_DestroyGraphics")]
  public static extern void IDrawUtil_DestroyGraphics(HandleRef jarg1, IntPtr jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDrawUtil_bCanRenderBing")]
  public static extern bool IDrawUtil_bCanRenderBing(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDrawUtil_ipCreate")]
  public static extern IntPtr IDrawUtil_ipCreate();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDrawUtil_oCreateBitmap")]
  public static extern IntPtr IDrawUtil_oCreateBitmap(HandleRef jarg1, int jarg2, int jarg3, IntPtr jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDrawUtil_oCreateGraphics")]
  public static extern IntPtr IDrawUtil_oCreateGraphics(HandleRef jarg1, IntPtr jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDrawUtil_sCalculateOverlap")]
  public static extern short IDrawUtil_sCalculateOverlap(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4, int jarg5, int jarg6, ref float jarg7, ref float jarg8, ref float jarg9, ref float jarg10, ref float jarg11, ref float jarg12, ref float jarg13, ref float jarg14);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDrawUtil_sDrawTransparentBitmapGRAPH")]
  public static extern short IDrawUtil_sDrawTransparentBitmapGRAPH(HandleRef jarg1, IntPtr jarg2, double jarg3, double jarg4, double jarg5, double jarg6, int jarg7, int jarg8, double jarg9, double jarg10, double jarg11, double jarg12, int jarg13, int jarg14, byte[] jarg15, double jarg16);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDrawUtil_sDrawTransparentBitmapHDC")]
  public static extern short IDrawUtil_sDrawTransparentBitmapHDC(HandleRef jarg1, IntPtr jarg2, double jarg3, double jarg4, double jarg5, double jarg6, int jarg7, int jarg8, double jarg9, double jarg10, double jarg11, double jarg12, int jarg13, int jarg14, byte[] jarg15, double jarg16);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDrawUtil_sLoadSnapshot")]
  public static extern short IDrawUtil_sLoadSnapshot(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4, IntPtr jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDrawUtil_sMakeBitmapFromHGD")]
  public static extern short IDrawUtil_sMakeBitmapFromHGD(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, HandleRef jarg5, ref double jarg6, ref double jarg7, ref double jarg8, ref double jarg9, ref int jarg10, ref int jarg11, HandleRef jarg12);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDrawUtil_sRenderDatabase")]
  public static extern short IDrawUtil_sRenderDatabase(HandleRef jarg1, HandleRef jarg2, IntPtr jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, int jarg9);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDrawUtil_sRenderDefault")]
  public static extern short IDrawUtil_sRenderDefault(HandleRef jarg1, IntPtr jarg2, String jarg3, int jarg4, int jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDrawUtil_sRenderFromBitmap")]
  public static extern short IDrawUtil_sRenderFromBitmap(HandleRef jarg1, IntPtr jarg2, String jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDrawUtil_sRenderHMap")]
  public static extern short IDrawUtil_sRenderHMap(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, int jarg6, int jarg7);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDrawUtil_sRenderServerImage")]
  public static extern short IDrawUtil_sRenderServerImage(HandleRef jarg1, String jarg2, String jarg3, String jarg4, HandleRef jarg5, HandleRef jarg6, int jarg7, int jarg8, HandleRef jarg9, IntPtr jarg10);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDrawUtil_sReprojectBitmap")]
  public static extern short IDrawUtil_sReprojectBitmap(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, ref double jarg4, ref double jarg5, ref double jarg6, ref double jarg7, ref int jarg8, ref int jarg9, HandleRef jarg10, bool jarg11, int jarg12);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDrawUtil_sReprojectBitmapTarget")]
  public static extern short IDrawUtil_sReprojectBitmapTarget(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, int jarg9, double jarg10, double jarg11, double jarg12, double jarg13, int jarg14, int jarg15, HandleRef jarg16, bool jarg17, int jarg18);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IDrawUtil_sSaveSnapshot")]
  public static extern short IDrawUtil_sSaveSnapshot(HandleRef jarg1, int jarg2, int jarg3, int jarg4, IntPtr jarg5, IntPtr jarg6, int jarg7, ref int jarg8);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGS_ConvertBuffer")]
  public static extern void IGS_ConvertBuffer(IntPtr jarg1, short jarg2, IntPtr jarg3, short jarg4, int jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGS_GetDoubleDummy")]
  public static extern double IGS_GetDoubleDummy();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGS_GetFloatDummy")]
  public static extern float IGS_GetFloatDummy();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGS_MakeDate")]
  public static extern double IGS_MakeDate(short jarg1, short jarg2, short jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGS_Size")]
  public static extern int IGS_Size(short jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGS_sBreakDate")]
  public static extern short IGS_sBreakDate(double jarg1, ref short jarg2, ref short jarg3, ref short jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGS_sFindG")]
  public static extern short IGS_sFindG(string jarg1, string jarg2, int jarg3, int jarg4, int jarg5, ref UTF8RefString jarg6, int jarg7);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_Destroy")]
  public static extern void IGeoStringModel_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_DoesFeatureExist__SWIG_0")]
  public static extern bool IGeoStringModel_DoesFeatureExist__SWIG_0(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_DoesFeatureExist__SWIG_1")]
  public static extern bool IGeoStringModel_DoesFeatureExist__SWIG_1(HandleRef jarg1, System.Guid jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_DoesSectionExist__SWIG_0")]
  public static extern bool IGeoStringModel_DoesSectionExist__SWIG_0(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_DoesSectionExist__SWIG_1")]
  public static extern bool IGeoStringModel_DoesSectionExist__SWIG_1(HandleRef jarg1, System.Guid jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_DoesSectionExist__SWIG_2")]
  public static extern bool IGeoStringModel_DoesSectionExist__SWIG_2(HandleRef jarg1, HandleRef jarg2, ref System.Guid jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_DoesShapeExist")]
  public static extern bool IGeoStringModel_DoesShapeExist(HandleRef jarg1, System.Guid jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_FeatureHasShapes")]
  public static extern bool IGeoStringModel_FeatureHasShapes(HandleRef jarg1, System.Guid jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_FeatureHasShapesNotOnASection")]
  public static extern bool IGeoStringModel_FeatureHasShapesNotOnASection(HandleRef jarg1, System.Guid jarg2, string jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_GetFeatureGuidOrNullIfNotExists")]
  public static extern System.Guid IGeoStringModel_GetFeatureGuidOrNullIfNotExists(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_GetFeatureNames")]
  public static extern IntPtr IGeoStringModel_GetFeatureNames(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_GetGUID")]
  public static extern System.Guid IGeoStringModel_GetGUID(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_GetNumberOfShapesForFeatureAndSection")]
  public static extern uint IGeoStringModel_GetNumberOfShapesForFeatureAndSection(HandleRef jarg1, System.Guid jarg2, System.Guid jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_GetSectionGuidOrNullIfNotExists")]
  public static extern System.Guid IGeoStringModel_GetSectionGuidOrNullIfNotExists(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_GetSectionNames")]
  public static extern IntPtr IGeoStringModel_GetSectionNames(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_HasWireframeHistory")]
  public static extern bool IGeoStringModel_HasWireframeHistory(HandleRef jarg1, System.Guid jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_IsReadOnly")]
  public static extern bool IGeoStringModel_IsReadOnly(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_IsSnappingEnabled")]
  public static extern bool IGeoStringModel_IsSnappingEnabled(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_getGeoStringfileName")]
  public static extern string IGeoStringModel_getGeoStringfileName(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_ipArcCreateNew")]
  public static extern IntPtr IGeoStringModel_ipArcCreateNew(string jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_ipArcOpen")]
  public static extern IntPtr IGeoStringModel_ipArcOpen(string jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_ipCreate")]
  public static extern IntPtr IGeoStringModel_ipCreate(string jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_sAddFeature")]
  public static extern short IGeoStringModel_sAddFeature(HandleRef jarg1, HandleRef jarg2, ref System.Guid jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_sAddSection")]
  public static extern short IGeoStringModel_sAddSection(HandleRef jarg1, HandleRef jarg2, ref System.Guid jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_sAddShape")]
  public static extern short IGeoStringModel_sAddShape(HandleRef jarg1, System.Guid jarg2, System.Guid jarg3, HandleRef jarg4, ref System.Guid jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_sClearWorking")]
  public static extern short IGeoStringModel_sClearWorking(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_sClose")]
  public static extern short IGeoStringModel_sClose(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_sDecreaseDensityWorking")]
  public static extern short IGeoStringModel_sDecreaseDensityWorking(HandleRef jarg1, System.Guid jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_sExport")]
  public static extern short IGeoStringModel_sExport(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_sGetFeatureProperties")]
  public static extern short IGeoStringModel_sGetFeatureProperties(HandleRef jarg1, System.Guid jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_sGetIPJ")]
  public static extern short IGeoStringModel_sGetIPJ(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_sGetSectionProperties")]
  public static extern short IGeoStringModel_sGetSectionProperties(HandleRef jarg1, System.Guid jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_sImportFeature")]
  public static extern short IGeoStringModel_sImportFeature(HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_sIncreaseDensityWorking")]
  public static extern short IGeoStringModel_sIncreaseDensityWorking(HandleRef jarg1, System.Guid jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_sRemoveFeature")]
  public static extern short IGeoStringModel_sRemoveFeature(HandleRef jarg1, System.Guid jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_sRemoveSection")]
  public static extern short IGeoStringModel_sRemoveSection(HandleRef jarg1, System.Guid jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_sSave")]
  public static extern short IGeoStringModel_sSave(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_sSaveAs")]
  public static extern short IGeoStringModel_sSaveAs(string jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_sSaveWorking")]
  public static extern short IGeoStringModel_sSaveWorking(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_sSetActiveWorking")]
  public static extern short IGeoStringModel_sSetActiveWorking(HandleRef jarg1, System.Guid jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_sSetFileMode")]
  public static extern short IGeoStringModel_sSetFileMode(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_sSetIPJ")]
  public static extern short IGeoStringModel_sSetIPJ(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_sSetSnappingEnabled")]
  public static extern short IGeoStringModel_sSetSnappingEnabled(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_sUpdateFeatureProperties")]
  public static extern short IGeoStringModel_sUpdateFeatureProperties(HandleRef jarg1, System.Guid jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_sUpdateSectionProperties")]
  public static extern short IGeoStringModel_sUpdateSectionProperties(HandleRef jarg1, System.Guid jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_sWriteXML")]
  public static extern short IGeoStringModel_sWriteXML(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoStringModel_ulCRC")]
  public static extern uint IGeoStringModel_ulCRC(HandleRef jarg1, uint jarg2, ref short jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoSurfaceComputeIntersections_Destroy")]
  public static extern void IGeoSurfaceComputeIntersections_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoSurfaceModel_Destroy")]
  public static extern void IGeoSurfaceModel_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoSurfaceModel_DoesItemExist")]
  public static extern bool IGeoSurfaceModel_DoesItemExist(HandleRef jarg1, Guid jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoSurfaceModel_GetArea__SWIG_0")]
  public static extern double IGeoSurfaceModel_GetArea__SWIG_0(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoSurfaceModel_GetArea__SWIG_1")]
  public static extern double IGeoSurfaceModel_GetArea__SWIG_1(HandleRef jarg1, Guid jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoSurfaceModel_GetExtents__SWIG_0")]
  public static extern void IGeoSurfaceModel_GetExtents__SWIG_0(HandleRef jarg1, ref double jarg2, ref double jarg3, ref double jarg4, ref double jarg5, ref double jarg6, ref double jarg7);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoSurfaceModel_GetExtents__SWIG_1")]
  public static extern void IGeoSurfaceModel_GetExtents__SWIG_1(HandleRef jarg1, Guid jarg2, ref double jarg3, ref double jarg4, ref double jarg5, ref double jarg6, ref double jarg7, ref double jarg8);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoSurfaceModel_GetVolume__SWIG_0")]
  public static extern double IGeoSurfaceModel_GetVolume__SWIG_0(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoSurfaceModel_GetVolume__SWIG_1")]
  public static extern double IGeoSurfaceModel_GetVolume__SWIG_1(HandleRef jarg1, Guid jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoSurfaceModel_IsClosed__SWIG_0")]
  public static extern bool IGeoSurfaceModel_IsClosed__SWIG_0(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoSurfaceModel_IsClosed__SWIG_1")]
  public static extern bool IGeoSurfaceModel_IsClosed__SWIG_1(HandleRef jarg1, Guid jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoSurfaceModel_ipCreate")]
  public static extern IntPtr IGeoSurfaceModel_ipCreate(string jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoSurfaceModel_ipCreateComputeIntersections")]
  public static extern IntPtr IGeoSurfaceModel_ipCreateComputeIntersections(HandleRef jarg1, Guid jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoSurfaceModel_sAddDXF")]
  public static extern short IGeoSurfaceModel_sAddDXF(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoSurfaceModel_sAddGOCAD")]
  public static extern short IGeoSurfaceModel_sAddGOCAD(HandleRef jarg1, string jarg2, bool jarg3, HandleRef jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoSurfaceModel_sAddGrid")]
  public static extern short IGeoSurfaceModel_sAddGrid(HandleRef jarg1, string jarg2, ref Guid jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoSurfaceModel_sDoesItemIntersectWith")]
  public static extern short IGeoSurfaceModel_sDoesItemIntersectWith(HandleRef jarg1, Guid jarg2, HandleRef jarg3, ref bool jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoSurfaceModel_sGetIPJ")]
  public static extern short IGeoSurfaceModel_sGetIPJ(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoSurfaceModel_sGetItemGUID")]
  public static extern short IGeoSurfaceModel_sGetItemGUID(HandleRef jarg1, string jarg2, ref Guid jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoSurfaceModel_sGetItemProperties")]
  public static extern short IGeoSurfaceModel_sGetItemProperties(HandleRef jarg1, Guid jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoSurfaceModel_sGetItems")]
  public static extern short IGeoSurfaceModel_sGetItems(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoSurfaceModel_sIsItemBetweenOrIntersectsAny")]
  public static extern short IGeoSurfaceModel_sIsItemBetweenOrIntersectsAny(HandleRef jarg1, Guid jarg2, HandleRef jarg3, HandleRef jarg4, ref bool jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoSurfaceModel_sRemoveItem")]
  public static extern short IGeoSurfaceModel_sRemoveItem(HandleRef jarg1, Guid jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoSurfaceModel_sReproject")]
  public static extern short IGeoSurfaceModel_sReproject(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoSurfaceModel_sSetIPJ")]
  public static extern short IGeoSurfaceModel_sSetIPJ(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoSurfaceModel_sSetItemProperties")]
  public static extern short IGeoSurfaceModel_sSetItemProperties(HandleRef jarg1, Guid jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGeoSurfaceModel_sWriteXML")]
  public static extern short IGeoSurfaceModel_sWriteXML(HandleRef jarg1, string jarg2, bool jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_Destroy")]
  public static extern void IGrid_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_GetActualPager")]
  public static extern IntPtr IGrid_GetActualPager(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_ipCreateFile")]
  public static extern IntPtr IGrid_ipCreateFile(short jarg1, string jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_ipCreateMosaic")]
  public static extern IntPtr IGrid_ipCreateMosaic(IntPtr jarg1, string jarg2, string jarg3, string jarg4, HandleRef jarg5, double jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_ipCreateNewFile")]
  public static extern IntPtr IGrid_ipCreateNewFile(short jarg1, short jarg2, int jarg3, int jarg4, string jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_ipCreateOutFile")]
  public static extern IntPtr IGrid_ipCreateOutFile(short jarg1, string jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_lGetCRC")]
  public static extern int IGrid_lGetCRC(HandleRef jarg1, ref short jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_lNX")]
  public static extern int IGrid_lNX(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_lNY")]
  public static extern int IGrid_lNY(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_pGetInternal")]
  public static extern IntPtr IGrid_pGetInternal(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sClipToPolygon")]
  public static extern short IGrid_sClipToPolygon(IntPtr jarg1, string jarg2, HandleRef jarg3, string jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sClipToPolygon__SWIG_1")]
  public static extern short IGrid_sClipToPolygon__SWIG_1(IntPtr jarg1, string jarg2, HandleRef jarg3, bool jarg4, string jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sCopy")]
  public static extern short IGrid_sCopy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sElementType")]
  public static extern short IGrid_sElementType(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sGenerateHGD")]
  public static extern short IGrid_sGenerateHGD(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sGetCopyOfUnderlyingPager")]
  public static extern short IGrid_sGetCopyOfUnderlyingPager(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sGetDefITR")]
  public static extern short IGrid_sGetDefITR(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sGetIPJ")]
  public static extern short IGrid_sGetIPJ(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sGetInfo")]
  public static extern short IGrid_sGetInfo(HandleRef jarg1, ref double jarg2, ref double jarg3, ref double jarg4, ref double jarg5, ref double jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sGetMETA")]
  public static extern short IGrid_sGetMETA(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sGetZ")]
  public static extern short IGrid_sGetZ(HandleRef jarg1, double jarg2, double jarg3, ref double jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sGetZVV")]
  public static extern short IGrid_sGetZVV(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sGridEdgePPLY")]
  public static extern short IGrid_sGridEdgePPLY(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sInherit")]
  public static extern short IGrid_sInherit(HandleRef jarg1, HandleRef jarg2, double jarg3, double jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sInherit__SWIG_1")]
  public static extern short IGrid_sInherit__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sMath")]
  public static extern short IGrid_sMath(IntPtr jarg1, string jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sQueryKX")]
  public static extern short IGrid_sQueryKX(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sQueryRender")]
  public static extern short IGrid_sQueryRender(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sReadX")]
  public static extern short IGrid_sReadX(HandleRef jarg1, int jarg2, int jarg3, int jarg4, HandleRef jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sReadY")]
  public static extern short IGrid_sReadY(HandleRef jarg1, int jarg2, int jarg3, int jarg4, HandleRef jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sReproject")]
  public static extern short IGrid_sReproject(IntPtr jarg1, string jarg2, string jarg3, HandleRef jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sReprojectAndWindow")]
  public static extern short IGrid_sReprojectAndWindow(IntPtr jarg1, string jarg2, string jarg3, HandleRef jarg4, double jarg5, double jarg6, double jarg7, double jarg8);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sReprojectReInterpolateAndWindow")]
  public static extern short IGrid_sReprojectReInterpolateAndWindow(IntPtr jarg1, string jarg2, string jarg3, HandleRef jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sResample")]
  public static extern short IGrid_sResample(IntPtr jarg1, string jarg2, string jarg3, double jarg4, double jarg5, double jarg6, double jarg7, int jarg8, int jarg9);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sSetDefITR")]
  public static extern short IGrid_sSetDefITR(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sSetIPJ")]
  public static extern short IGrid_sSetIPJ(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sSetInfo")]
  public static extern short IGrid_sSetInfo(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sSetMETA")]
  public static extern short IGrid_sSetMETA(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sSetPager")]
  public static extern short IGrid_sSetPager(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sStatistics")]
  public static extern short IGrid_sStatistics(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sStatisticsPolygon")]
  public static extern short IGrid_sStatisticsPolygon(HandleRef jarg1, HandleRef jarg2, int jarg3, HandleRef jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sStatistics__SWIG_1")]
  public static extern short IGrid_sStatistics__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sTransferPositionTo3DOrientation")]
  public static extern short IGrid_sTransferPositionTo3DOrientation(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IGrid_sWind")]
  public static extern short IGrid_sWind(HandleRef jarg1, string jarg2, short jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10, short jarg11, int jarg12, string jarg13);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IHGD_Destroy")]
  public static extern void IHGD_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IHGD_ipCreate")]
  public static extern IntPtr IHGD_ipCreate(string jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IHGD_pGetInternal")]
  public static extern IntPtr IHGD_pGetInternal(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IHGD_sGenerateIMG")]
  public static extern short IHGD_sGenerateIMG(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IHGD_sGetIPJ")]
  public static extern short IHGD_sGetIPJ(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IHGD_sGetInfo")]
  public static extern short IHGD_sGetInfo(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IHGD_sGetMETA")]
  public static extern short IHGD_sGetMETA(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IHGD_sSetIPJ")]
  public static extern short IHGD_sSetIPJ(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IHGD_sSetMETA")]
  public static extern short IHGD_sSetMETA(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IHXYZ_Destroy")]
  public static extern void IHXYZ_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IHXYZ_ipCreate__SWIG_0")]
  public static extern IntPtr IHXYZ_ipCreate__SWIG_0(string jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IHXYZ_ipCreate__SWIG_1")]
  public static extern IntPtr IHXYZ_ipCreate__SWIG_1(string jarg1, string jarg2, string jarg3, string jarg4, string jarg5, HandleRef jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IHXYZ_ipOpen")]
  public static extern IntPtr IHXYZ_ipOpen(string jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IHXYZ_pGetInternal")]
  public static extern IntPtr IHXYZ_pGetInternal(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IHXYZ_sGetIPJ")]
  public static extern short IHXYZ_sGetIPJ(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IHXYZ_sGetMETA")]
  public static extern short IHXYZ_sGetMETA(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IHXYZ_sRender")]
  public static extern short IHXYZ_sRender(HandleRef jarg1, HandleRef jarg2, IntPtr jarg3, IHXYZ.sRenderCallback jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IHXYZ_sSetIPJ")]
  public static extern short IHXYZ_sSetIPJ(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IHXYZ_sSetMETA")]
  public static extern short IHXYZ_sSetMETA(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIGRF_Destroy")]
  public static extern void IIGRF_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIGRF_ipCreate")]
  public static extern IntPtr IIGRF_ipCreate(double jarg1, int jarg2, string jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIGRF_pGetInternal")]
  public static extern IntPtr IIGRF_pGetInternal(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIGRF_sCalculate")]
  public static extern short IIGRF_sCalculate(HandleRef jarg1, double jarg2, double jarg3, double jarg4, ref double jarg5, ref double jarg6, ref double jarg7);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IINI_Clear")]
  public static extern void IINI_Clear(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IINI_Destroy")]
  public static extern void IINI_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IINI_ipCreate__SWIG_0")]
  public static extern IntPtr IINI_ipCreate__SWIG_0();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IINI_ipCreate__SWIG_1")]
  public static extern IntPtr IINI_ipCreate__SWIG_1(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IINI_pGetInternal")]
  public static extern IntPtr IINI_pGetInternal(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IINI_sAppend")]
  public static extern short IINI_sAppend(HandleRef jarg1, HandleRef jarg2, string jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IINI_sClearGroup")]
  public static extern short IINI_sClearGroup(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IINI_sGetDouble")]
  public static extern short IINI_sGetDouble(HandleRef jarg1, string jarg2, string jarg3, ref double jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IINI_sGetLong")]
  public static extern short IINI_sGetLong(HandleRef jarg1, string jarg2, string jarg3, ref int jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IINI_sGetString__SWIG_0")]
  public static extern short IINI_sGetString__SWIG_0(HandleRef jarg1, string jarg2, string jarg3, ref UTF8RefString jarg4, int jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IINI_sGetString__SWIG_1")]
  public static extern short IINI_sGetString__SWIG_1(HandleRef jarg1, string jarg2, string jarg3, ref string jarg4, int jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IINI_sLoad")]
  public static extern short IINI_sLoad(HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IINI_sSave")]
  public static extern short IINI_sSave(HandleRef jarg1, string jarg2, short jarg3, string jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IINI_sSetDouble")]
  public static extern short IINI_sSetDouble(HandleRef jarg1, string jarg2, string jarg3, double jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IINI_sSetLong")]
  public static extern short IINI_sSetLong(HandleRef jarg1, string jarg2, string jarg3, int jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IINI_sSetString")]
  public static extern short IINI_sSetString(HandleRef jarg1, string jarg2, string jarg3, string jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IINI_sWriteXML")]
  public static extern short IINI_sWriteXML(HandleRef jarg1, string jarg2, bool jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_Clear")]
  public static extern void IIPJ_Clear(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_Destroy")]
  public static extern void IIPJ_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_GetDef")]
  public static extern void IIPJ_GetDef(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_GetDescriptiveUnitName")]
  public static extern IntPtr IIPJ_GetDescriptiveUnitName(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_GetGXF__SWIG_0")]
  public static extern void IIPJ_GetGXF__SWIG_0(HandleRef jarg1, ref UTF8RefString jarg2, ref UTF8RefString jarg3, ref UTF8RefString jarg4, ref UTF8RefString jarg5, ref UTF8RefString jarg6, int jarg7);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_GetGXF__SWIG_1")]
  public static extern void IIPJ_GetGXF__SWIG_1(HandleRef jarg1, ref string jarg2, ref string jarg3, ref string jarg4, ref string jarg5, ref string jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_GetName__SWIG_0")]
  public static extern void IIPJ_GetName__SWIG_0(HandleRef jarg1, int jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_GetName__SWIG_1")]
  public static extern void IIPJ_GetName__SWIG_1(HandleRef jarg1, int jarg2, ref string jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_GetOCS")]
  public static extern void IIPJ_GetOCS(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_GetOCSAsString")]
  public static extern void IIPJ_GetOCSAsString(HandleRef jarg1, ref string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_GetShortUnitName")]
  public static extern IntPtr IIPJ_GetShortUnitName(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_GetUnits")]
  public static extern void IIPJ_GetUnits(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_GetUnitsAndScale")]
  public static extern void IIPJ_GetUnitsAndScale(HandleRef jarg1, ref double jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_HasProjection")]
  public static extern bool IIPJ_HasProjection(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_IGetESRI")]
  public static extern void IIPJ_IGetESRI(HandleRef jarg1, ref string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_Is2DOrientedSystem")]
  public static extern bool IIPJ_Is2DOrientedSystem(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_MakeWGS84")]
  public static extern void IIPJ_MakeWGS84(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_SetDef")]
  public static extern void IIPJ_SetDef(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_SetUnits")]
  public static extern void IIPJ_SetUnits(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_bCoordinateSystemsAreTheSame")]
  public static extern bool IIPJ_bCoordinateSystemsAreTheSame(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_bEmpty")]
  public static extern bool IIPJ_bEmpty(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_bOrientation")]
  public static extern bool IIPJ_bOrientation(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_dDistUnitScale")]
  public static extern double IIPJ_dDistUnitScale(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_dGetParm")]
  public static extern double IIPJ_dGetParm(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_eGetOrientationType")]
  public static extern int IIPJ_eGetOrientationType(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_eProjType")]
  public static extern int IIPJ_eProjType(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_eSourceType")]
  public static extern int IIPJ_eSourceType(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_fCompDtm")]
  public static extern bool IIPJ_fCompDtm(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_fCompareExactly__SWIG_0")]
  public static extern bool IIPJ_fCompareExactly__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_fCompareExactly__SWIG_1")]
  public static extern bool IIPJ_fCompareExactly__SWIG_1(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_fComparePCS__SWIG_0")]
  public static extern bool IIPJ_fComparePCS__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_fComparePCS__SWIG_1")]
  public static extern bool IIPJ_fComparePCS__SWIG_1(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_fCompare__SWIG_0")]
  public static extern bool IIPJ_fCompare__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_fCompare__SWIG_1")]
  public static extern bool IIPJ_fCompare__SWIG_1(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_fWarp")]
  public static extern bool IIPJ_fWarp(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_ipCreateS")]
  public static extern IntPtr IIPJ_ipCreateS(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_ipCreate__SWIG_0")]
  public static extern IntPtr IIPJ_ipCreate__SWIG_0();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_ipCreate__SWIG_1")]
  public static extern IntPtr IIPJ_ipCreate__SWIG_1(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_ipCreate__SWIG_2")]
  public static extern IntPtr IIPJ_ipCreate__SWIG_2(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_ipCreate__SWIG_3")]
  public static extern IntPtr IIPJ_ipCreate__SWIG_3(IntPtr jarg1, bool jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_ipDup")]
  public static extern IntPtr IIPJ_ipDup(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_pGetInternal")]
  public static extern IntPtr IIPJ_pGetInternal(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_s2DToOrientation")]
  public static extern short IIPJ_s2DToOrientation(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_sAddWarp")]
  public static extern short IIPJ_sAddWarp(HandleRef jarg1, short jarg2, int jarg3, HandleRef jarg4, HandleRef jarg5, HandleRef jarg6, HandleRef jarg7);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_sAddWarp2")]
  public static extern short IIPJ_sAddWarp2(HandleRef jarg1, short jarg2, int jarg3, double[] jarg4, double[] jarg5, double[] jarg6, double[] jarg7);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_sClearOrientation")]
  public static extern short IIPJ_sClearOrientation(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_sClearWarp")]
  public static extern short IIPJ_sClearWarp(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_sConvert2DOrientedSystemTo2DSystem")]
  public static extern short IIPJ_sConvert2DOrientedSystemTo2DSystem(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_sCoordSysWizard")]
  public static extern short IIPJ_sCoordSysWizard(HandleRef jarg1, bool jarg2, int jarg3, string jarg4, string jarg5, ref bool jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_sCopy")]
  public static extern short IIPJ_sCopy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_sExportFGDCXML")]
  public static extern short IIPJ_sExportFGDCXML(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_sExportGeoXML")]
  public static extern short IIPJ_sExportGeoXML(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_sExportGeoXMLStr")]
  public static extern short IIPJ_sExportGeoXMLStr(HandleRef jarg1, ref string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_sExportISOXML")]
  public static extern short IIPJ_sExportISOXML(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_sFlattenOrientation")]
  public static extern short IIPJ_sFlattenOrientation(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_sGenDisplayText")]
  public static extern short IIPJ_sGenDisplayText(HandleRef jarg1, ref UTF8RefString jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_sGetESRI__SWIG_0")]
  public static extern short IIPJ_sGetESRI__SWIG_0(HandleRef jarg1, ref UTF8RefString jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_sGetESRI__SWIG_1")]
  public static extern short IIPJ_sGetESRI__SWIG_1(HandleRef jarg1, ref string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_sGetLST")]
  public static extern short IIPJ_sGetLST(IntPtr jarg1, int jarg2, string jarg3, HandleRef jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_sGetMICoordString")]
  public static extern short IIPJ_sGetMICoordString(HandleRef jarg1, ref UTF8RefString jarg2, int jarg3, ref UTF8RefString jarg4, int jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_sGetNorthAzimuth")]
  public static extern short IIPJ_sGetNorthAzimuth(HandleRef jarg1, double jarg2, double jarg3, ref double jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_sGetOrientation")]
  public static extern short IIPJ_sGetOrientation(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_sImportGeoXML")]
  public static extern short IIPJ_sImportGeoXML(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_sImportGeoXMLStr")]
  public static extern short IIPJ_sImportGeoXMLStr(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_sMakeProjected")]
  public static extern short IIPJ_sMakeProjected(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_sOrientationTo2D")]
  public static extern short IIPJ_sOrientationTo2D(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_sScanESRI")]
  public static extern short IIPJ_sScanESRI(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_sScanMICoordString")]
  public static extern short IIPJ_sScanMICoordString(HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_sScanWMSCoordString")]
  public static extern short IIPJ_sScanWMSCoordString(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_sSerial")]
  public static extern short IIPJ_sSerial(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_sSet2DOrientedZOffset")]
  public static extern short IIPJ_sSet2DOrientedZOffset(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_sSet3DOrientation__SWIG_0")]
  public static extern short IIPJ_sSet3DOrientation__SWIG_0(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_sSet3DOrientation__SWIG_1")]
  public static extern short IIPJ_sSet3DOrientation__SWIG_1(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_sSetGXF")]
  public static extern short IIPJ_sSetGXF(HandleRef jarg1, string jarg2, string jarg3, string jarg4, string jarg5, string jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IIPJ_ulGetCRC")]
  public static extern uint IIPJ_ulGetCRC(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IITR_ColorEx__SWIG_0")]
  public static extern void IITR_ColorEx__SWIG_0(HandleRef jarg1, uint[] jarg2, double[] jarg3, int jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IITR_ColorEx__SWIG_1")]
  public static extern void IITR_ColorEx__SWIG_1(HandleRef jarg1, IntPtr jarg2, IntPtr jarg3, int jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IITR_Destroy")]
  public static extern void IITR_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IITR_GetColorForValue")]
  public static extern IntPtr IITR_GetColorForValue(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IITR_InvertColors")]
  public static extern void IITR_InvertColors(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IITR_bIsValidTransformFile")]
  public static extern bool IITR_bIsValidTransformFile(IntPtr jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IITR_ipCreate__SWIG_0")]
  public static extern IntPtr IITR_ipCreate__SWIG_0();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IITR_ipCreate__SWIG_1")]
  public static extern IntPtr IITR_ipCreate__SWIG_1(IntPtr jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IITR_ipCreate__SWIG_2")]
  public static extern IntPtr IITR_ipCreate__SWIG_2(HandleRef jarg1, int jarg2, string jarg3, double jarg4, ref UTF8RefString jarg5, int jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IITR_pGetInternal")]
  public static extern IntPtr IITR_pGetInternal(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IITR_sColorTypeEx")]
  public static extern short IITR_sColorTypeEx(HandleRef jarg1, IntPtr jarg2, IntPtr jarg3, short jarg4, int jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IITR_sColorVV")]
  public static extern short IITR_sColorVV(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IITR_sCopy")]
  public static extern short IITR_sCopy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IITR_sGetColor")]
  public static extern short IITR_sGetColor(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IITR_sGetLookupVV")]
  public static extern short IITR_sGetLookupVV(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IITR_sGetModelZoneType")]
  public static extern short IITR_sGetModelZoneType(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IITR_sGetSize")]
  public static extern short IITR_sGetSize(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IITR_sLoadFile")]
  public static extern short IITR_sLoadFile(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IITR_sSaveA")]
  public static extern short IITR_sSaveA(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IITR_sSerial")]
  public static extern short IITR_sSerial(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IITR_sSetColor")]
  public static extern short IITR_sSetColor(HandleRef jarg1, short jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IITR_sSetEqualArea")]
  public static extern short IITR_sSetEqualArea(HandleRef jarg1, HandleRef jarg2, double jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IITR_sSetInternal")]
  public static extern short IITR_sSetInternal(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IITR_sSetLinear")]
  public static extern short IITR_sSetLinear(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IITR_sSetLogLinear")]
  public static extern short IITR_sSetLogLinear(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IITR_sSetNormal")]
  public static extern short IITR_sSetNormal(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ILM_GetCompanyName")]
  public static extern string ILM_GetCompanyName(IntPtr jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ILM_GetUserName")]
  public static extern string ILM_GetUserName(IntPtr jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ILM_bHaveIntrinsic")]
  public static extern bool ILM_bHaveIntrinsic(IntPtr jarg1, string jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ILM_bHaveLicenses")]
  public static extern bool ILM_bHaveLicenses(IntPtr jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ILM_bHaveMarble")]
  public static extern bool ILM_bHaveMarble(IntPtr jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ILM_bLicenseSupported")]
  public static extern bool ILM_bLicenseSupported(IntPtr jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ILM_bRefresh")]
  public static extern bool ILM_bRefresh(IntPtr jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ILST_Destroy")]
  public static extern void ILST_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ILST_ipCreate__SWIG_0")]
  public static extern IntPtr ILST_ipCreate__SWIG_0(short jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ILST_ipCreate__SWIG_1")]
  public static extern IntPtr ILST_ipCreate__SWIG_1(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ILST_ipCreate__SWIG_2")]
  public static extern IntPtr ILST_ipCreate__SWIG_2(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ILST_lCount")]
  public static extern int ILST_lCount(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ILST_pGetInternal")]
  public static extern IntPtr ILST_pGetInternal(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ILST_sAddItem")]
  public static extern short ILST_sAddItem(HandleRef jarg1, String jarg2, String jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ILST_sGetName")]
  public static extern short ILST_sGetName(HandleRef jarg1, int jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ILST_sGetValue")]
  public static extern short ILST_sGetValue(HandleRef jarg1, int jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ILST_sSerial")]
  public static extern short ILST_sSerial(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_Destroy")]
  public static extern void IMETA_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_hClassBase")]
  public static extern uint IMETA_hClassBase(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_hCreateAttribute")]
  public static extern uint IMETA_hCreateAttribute(HandleRef jarg1, string jarg2, uint jarg3, uint jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_hCreateClass")]
  public static extern uint IMETA_hCreateClass(HandleRef jarg1, string jarg2, uint jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_hCreateClassEx")]
  public static extern uint IMETA_hCreateClassEx(HandleRef jarg1, uint jarg2, string jarg3, string jarg4, string jarg5, string jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_hCreateItem")]
  public static extern uint IMETA_hCreateItem(HandleRef jarg1, string jarg2, uint jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_hCreateTable")]
  public static extern uint IMETA_hCreateTable(HandleRef jarg1, uint jarg2, string jarg3, string jarg4, string jarg5, string jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_hFindAttribute")]
  public static extern uint IMETA_hFindAttribute(HandleRef jarg1, string jarg2, uint jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_hFindClass")]
  public static extern uint IMETA_hFindClass(HandleRef jarg1, string jarg2, uint jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_hFindData")]
  public static extern uint IMETA_hFindData(HandleRef jarg1, uint jarg2, uint jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_hFindType")]
  public static extern uint IMETA_hFindType(HandleRef jarg1, string jarg2, uint jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_hQueryAttributeType")]
  public static extern uint IMETA_hQueryAttributeType(HandleRef jarg1, uint jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_hResolveUMN")]
  public static extern uint IMETA_hResolveUMN(HandleRef jarg1, uint jarg2, int jarg3, string jarg4, bool jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_hTypeBool")]
  public static extern uint IMETA_hTypeBool(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_hTypeBytes")]
  public static extern uint IMETA_hTypeBytes(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_hTypeClassType")]
  public static extern uint IMETA_hTypeClassType(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_hTypeEnum")]
  public static extern uint IMETA_hTypeEnum(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_hTypeI1")]
  public static extern uint IMETA_hTypeI1(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_hTypeI2")]
  public static extern uint IMETA_hTypeI2(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_hTypeI4")]
  public static extern uint IMETA_hTypeI4(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_hTypeI8")]
  public static extern uint IMETA_hTypeI8(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_hTypeObject")]
  public static extern uint IMETA_hTypeObject(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_hTypeR4")]
  public static extern uint IMETA_hTypeR4(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_hTypeR8")]
  public static extern uint IMETA_hTypeR8(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_hTypeString")]
  public static extern uint IMETA_hTypeString(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_hTypeU1")]
  public static extern uint IMETA_hTypeU1(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_hTypeU2")]
  public static extern uint IMETA_hTypeU2(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_hTypeU4")]
  public static extern uint IMETA_hTypeU4(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_hTypeU8")]
  public static extern uint IMETA_hTypeU8(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_ipCreateS")]
  public static extern IntPtr IMETA_ipCreateS(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_ipCreate__SWIG_0")]
  public static extern IntPtr IMETA_ipCreate__SWIG_0();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_ipCreate__SWIG_1")]
  public static extern IntPtr IMETA_ipCreate__SWIG_1(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_pGetInternal")]
  public static extern IntPtr IMETA_pGetInternal(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sCopy")]
  public static extern short IMETA_sCopy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sDeleteAllClassObjs")]
  public static extern short IMETA_sDeleteAllClassObjs(HandleRef jarg1, uint jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sDeleteAttribute")]
  public static extern short IMETA_sDeleteAttribute(HandleRef jarg1, uint jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sDeleteClass")]
  public static extern short IMETA_sDeleteClass(HandleRef jarg1, uint jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sExportTableCSV")]
  public static extern short IMETA_sExportTableCSV(HandleRef jarg1, uint jarg2, string jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sGetAttribString")]
  public static extern short IMETA_sGetAttribString(HandleRef jarg1, uint jarg2, uint jarg3, ref UTF8RefString jarg4, int jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sGetAttribValue__SWIG_0")]
  public static extern short IMETA_sGetAttribValue__SWIG_0(HandleRef jarg1, uint jarg2, uint jarg3, ref sbyte jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sGetAttribValue__SWIG_1")]
  public static extern short IMETA_sGetAttribValue__SWIG_1(HandleRef jarg1, uint jarg2, uint jarg3, ref byte jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sGetAttribValue__SWIG_10")]
  public static extern short IMETA_sGetAttribValue__SWIG_10(HandleRef jarg1, uint jarg2, uint jarg3, ref bool jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sGetAttribValue__SWIG_2")]
  public static extern short IMETA_sGetAttribValue__SWIG_2(HandleRef jarg1, uint jarg2, uint jarg3, ref short jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sGetAttribValue__SWIG_3")]
  public static extern short IMETA_sGetAttribValue__SWIG_3(HandleRef jarg1, uint jarg2, uint jarg3, ref ushort jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sGetAttribValue__SWIG_4")]
  public static extern short IMETA_sGetAttribValue__SWIG_4(HandleRef jarg1, uint jarg2, uint jarg3, ref int jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sGetAttribValue__SWIG_5")]
  public static extern short IMETA_sGetAttribValue__SWIG_5(HandleRef jarg1, uint jarg2, uint jarg3, ref uint jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sGetAttribValue__SWIG_6")]
  public static extern short IMETA_sGetAttribValue__SWIG_6(HandleRef jarg1, uint jarg2, uint jarg3, ref long jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sGetAttribValue__SWIG_7")]
  public static extern short IMETA_sGetAttribValue__SWIG_7(HandleRef jarg1, uint jarg2, uint jarg3, ref ulong jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sGetAttribValue__SWIG_8")]
  public static extern short IMETA_sGetAttribValue__SWIG_8(HandleRef jarg1, uint jarg2, uint jarg3, ref float jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sGetAttribValue__SWIG_9")]
  public static extern short IMETA_sGetAttribValue__SWIG_9(HandleRef jarg1, uint jarg2, uint jarg3, ref double jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sGetObject")]
  public static extern short IMETA_sGetObject(HandleRef jarg1, uint jarg2, uint jarg3, IntPtr jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sImportTableCSV")]
  public static extern short IMETA_sImportTableCSV(HandleRef jarg1, uint jarg2, string jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sMerge")]
  public static extern short IMETA_sMerge(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sSerial")]
  public static extern short IMETA_sSerial(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sSetAttribValue__SWIG_0")]
  public static extern short IMETA_sSetAttribValue__SWIG_0(HandleRef jarg1, uint jarg2, uint jarg3, char jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sSetAttribValue__SWIG_1")]
  public static extern short IMETA_sSetAttribValue__SWIG_1(HandleRef jarg1, uint jarg2, uint jarg3, byte jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sSetAttribValue__SWIG_10")]
  public static extern short IMETA_sSetAttribValue__SWIG_10(HandleRef jarg1, uint jarg2, uint jarg3, bool jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sSetAttribValue__SWIG_2")]
  public static extern short IMETA_sSetAttribValue__SWIG_2(HandleRef jarg1, uint jarg2, uint jarg3, short jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sSetAttribValue__SWIG_3")]
  public static extern short IMETA_sSetAttribValue__SWIG_3(HandleRef jarg1, uint jarg2, uint jarg3, ushort jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sSetAttribValue__SWIG_4")]
  public static extern short IMETA_sSetAttribValue__SWIG_4(HandleRef jarg1, uint jarg2, uint jarg3, int jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sSetAttribValue__SWIG_5")]
  public static extern short IMETA_sSetAttribValue__SWIG_5(HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sSetAttribValue__SWIG_6")]
  public static extern short IMETA_sSetAttribValue__SWIG_6(HandleRef jarg1, uint jarg2, uint jarg3, long jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sSetAttribValue__SWIG_7")]
  public static extern short IMETA_sSetAttribValue__SWIG_7(HandleRef jarg1, uint jarg2, uint jarg3, ulong jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sSetAttribValue__SWIG_8")]
  public static extern short IMETA_sSetAttribValue__SWIG_8(HandleRef jarg1, uint jarg2, uint jarg3, float jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sSetAttribValue__SWIG_9")]
  public static extern short IMETA_sSetAttribValue__SWIG_9(HandleRef jarg1, uint jarg2, uint jarg3, double jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sSetNullAttribValue")]
  public static extern short IMETA_sSetNullAttribValue(HandleRef jarg1, uint jarg2, uint jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sSetObject")]
  public static extern short IMETA_sSetObject(HandleRef jarg1, uint jarg2, uint jarg3, IntPtr jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sSetString")]
  public static extern short IMETA_sSetString(HandleRef jarg1, uint jarg2, uint jarg3, string jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sWriteSimpleXML")]
  public static extern short IMETA_sWriteSimpleXML(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMETA_sWriteXML")]
  public static extern short IMETA_sWriteXML(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMG_STAT_dMax_get")]
  public static extern double IMG_STAT_dMax_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMG_STAT_dMax_set")]
  public static extern void IMG_STAT_dMax_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMG_STAT_dMean_get")]
  public static extern double IMG_STAT_dMean_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMG_STAT_dMean_set")]
  public static extern void IMG_STAT_dMean_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMG_STAT_dMin_get")]
  public static extern double IMG_STAT_dMin_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMG_STAT_dMin_set")]
  public static extern void IMG_STAT_dMin_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMG_STAT_dStdDev_get")]
  public static extern double IMG_STAT_dStdDev_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMG_STAT_dStdDev_set")]
  public static extern void IMG_STAT_dStdDev_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMG_STAT_xDummies_get")]
  public static extern long IMG_STAT_xDummies_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMG_STAT_xDummies_set")]
  public static extern void IMG_STAT_xDummies_set(HandleRef jarg1, long jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMG_STAT_xItems_get")]
  public static extern long IMG_STAT_xItems_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMG_STAT_xItems_set")]
  public static extern void IMG_STAT_xItems_set(HandleRef jarg1, long jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMT_Destroy")]
  public static extern void IMT_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMT_ipCreate")]
  public static extern IntPtr IMT_ipCreate(string jarg1, short jarg2, HandleRef jarg3, short[] jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMT_ipCreate__SWIG_1")]
  public static extern IntPtr IMT_ipCreate__SWIG_1(int jarg1, string jarg2, short jarg3, HandleRef jarg4, short[] jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMT_sCalc")]
  public static extern short IMT_sCalc(HandleRef jarg1, double[] jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMT_sCalcData")]
  public static extern short IMT_sCalcData(HandleRef jarg1, ref IntPtr jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IMT_sIdentifiers")]
  public static extern short IMT_sIdentifiers(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_CON_Close_CON")]
  public static extern void IOBJ_CON_Close_CON(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_CON_Destroy")]
  public static extern void IOBJ_CON_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_CON_bCanAdd_CON")]
  public static extern bool IOBJ_CON_bCanAdd_CON(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_CON_bOpen_CON")]
  public static extern bool IOBJ_CON_bOpen_CON(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_CON_ipFind_CON")]
  public static extern IntPtr IOBJ_CON_ipFind_CON(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_CON_ipIdentifierSearch_CON")]
  public static extern IntPtr IOBJ_CON_ipIdentifierSearch_CON(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_CON_lIterate_CON")]
  public static extern int IOBJ_CON_lIterate_CON(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_CON_sAddCopy_CON")]
  public static extern short IOBJ_CON_sAddCopy_CON(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_CON_sAddLegacy_CON")]
  public static extern short IOBJ_CON_sAddLegacy_CON(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_CON_sAdd_CON")]
  public static extern short IOBJ_CON_sAdd_CON(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_CON_sDel_CON")]
  public static extern short IOBJ_CON_sDel_CON(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_CON_sOpen_CON")]
  public static extern short IOBJ_CON_sOpen_CON(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_DelREF")]
  public static extern void IOBJ_DelREF(HandleRef jarg1, IntPtr jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_DestrLegacy_OBJ")]
  public static extern void IOBJ_DestrLegacy_OBJ(HandleRef jarg1, IntPtr jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_Destroy")]
  public static extern void IOBJ_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_CommandEnvironment")]
  public static extern int IOBJ_GP_CommandEnvironment(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_CompleteCtrlWindow_GP")]
  public static extern void IOBJ_GP_CompleteCtrlWindow_GP(HandleRef jarg1, IntPtr jarg2, bool jarg3, string jarg4, string jarg5, string jarg6, HandleRef jarg7);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_Destroy")]
  public static extern void IOBJ_GP_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_EndRecordGx_GP")]
  public static extern void IOBJ_GP_EndRecordGx_GP(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_RecordGx_GP")]
  public static extern void IOBJ_GP_RecordGx_GP(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_ResetGXCache_GP")]
  public static extern void IOBJ_GP_ResetGXCache_GP(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_SWIGUpcast")]
  public static extern IntPtr IOBJ_GP_SWIGUpcast(IntPtr jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_SetClosed_GP")]
  public static extern void IOBJ_GP_SetClosed_GP(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_SetCommandEnvironment")]
  public static extern void IOBJ_GP_SetCommandEnvironment(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_SetRunScript_GP")]
  public static extern void IOBJ_GP_SetRunScript_GP(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_UpdateStatusBar_GP")]
  public static extern void IOBJ_GP_UpdateStatusBar_GP(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_bCheckTransitGTOOL_GP")]
  public static extern bool IOBJ_GP_bCheckTransitGTOOL_GP(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_bHasIntrinsicMarble")]
  public static extern bool IOBJ_GP_bHasIntrinsicMarble(HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_bHaveDropAction_GP")]
  public static extern bool IOBJ_GP_bHaveDropAction_GP(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_bIsCtrlWindow_GP")]
  public static extern bool IOBJ_GP_bIsCtrlWindow_GP(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_bIsDocumentModifiedInProject_GP")]
  public static extern bool IOBJ_GP_bIsDocumentModifiedInProject_GP(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_bIsDocumentOpenInProject_GP")]
  public static extern bool IOBJ_GP_bIsDocumentOpenInProject_GP(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_bLogFile_GP")]
  public static extern bool IOBJ_GP_bLogFile_GP(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_bRunScript_GP")]
  public static extern bool IOBJ_GP_bRunScript_GP(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_bRunningItem_GP")]
  public static extern bool IOBJ_GP_bRunningItem_GP(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_bSupport_GP")]
  public static extern bool IOBJ_GP_bSupport_GP(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_hGethGXP_GP")]
  public static extern IntPtr IOBJ_GP_hGethGXP_GP(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_hGethINI_GP")]
  public static extern IntPtr IOBJ_GP_hGethINI_GP(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_hGethMETA_GP")]
  public static extern IntPtr IOBJ_GP_hGethMETA_GP(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_ipAddDocument_GP")]
  public static extern IntPtr IOBJ_GP_ipAddDocument_GP(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_ipAddItem_GP")]
  public static extern IntPtr IOBJ_GP_ipAddItem_GP(HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_ipCON")]
  public static extern IntPtr IOBJ_GP_ipCON(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_ipGetFocusGTOOL_GP")]
  public static extern IntPtr IOBJ_GP_ipGetFocusGTOOL_GP(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_lFilterXYZ_GP")]
  public static extern int IOBJ_GP_lFilterXYZ_GP(HandleRef jarg1, double[] jarg2, double[] jarg3, double[] jarg4, HandleRef jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_lIterateCurObjects_GP")]
  public static extern int IOBJ_GP_lIterateCurObjects_GP(HandleRef jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_pFindDocumentTemplate_GP")]
  public static extern IntPtr IOBJ_GP_pFindDocumentTemplate_GP(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_sCheckCommandUIState_GP")]
  public static extern short IOBJ_GP_sCheckCommandUIState_GP(HandleRef jarg1, string jarg2, ref bool jarg3, ref int jarg4, ref bool jarg5, ref UTF8RefString jarg6, int jarg7);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_sClearLog_GP")]
  public static extern short IOBJ_GP_sClearLog_GP(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_sClearParms_GP")]
  public static extern short IOBJ_GP_sClearParms_GP(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_sCommitChangesToDocumentInProject_GP")]
  public static extern short IOBJ_GP_sCommitChangesToDocumentInProject_GP(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_sExecuteCommand2_GP")]
  public static extern short IOBJ_GP_sExecuteCommand2_GP(HandleRef jarg1, string jarg2, HandleRef jarg3, IntPtr jarg4, ref int jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_sExecuteCommand_GP")]
  public static extern short IOBJ_GP_sExecuteCommand_GP(HandleRef jarg1, string jarg2, HandleRef jarg3, IntPtr jarg4, ref int jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_sForceDocCommit_GP")]
  public static extern short IOBJ_GP_sForceDocCommit_GP(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_sGetCurObjects_GP")]
  public static extern short IOBJ_GP_sGetCurObjects_GP(HandleRef jarg1, string jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_sGetGlobalParameter_GP")]
  public static extern short IOBJ_GP_sGetGlobalParameter_GP(HandleRef jarg1, string jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_sGetNewCtrlWindow_GP")]
  public static extern short IOBJ_GP_sGetNewCtrlWindow_GP(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_sGetParameter_GP")]
  public static extern short IOBJ_GP_sGetParameter_GP(HandleRef jarg1, string jarg2, string jarg3, ref UTF8RefString jarg4, int jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_sHandleDropAction_GP")]
  public static extern short IOBJ_GP_sHandleDropAction_GP(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_sListAllDocuments_GP")]
  public static extern short IOBJ_GP_sListAllDocuments_GP(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_sLoadDocument_GP__SWIG_0")]
  public static extern short IOBJ_GP_sLoadDocument_GP__SWIG_0(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_sLoadDocument_GP__SWIG_1")]
  public static extern short IOBJ_GP_sLoadDocument_GP__SWIG_1(HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_sLoadParms_GP")]
  public static extern short IOBJ_GP_sLoadParms_GP(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_sReadMRUFileList_GP")]
  public static extern short IOBJ_GP_sReadMRUFileList_GP(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_sRegDocumentTemplate_GP")]
  public static extern short IOBJ_GP_sRegDocumentTemplate_GP(HandleRef jarg1, string jarg2, IntPtr jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_sRemoveDocumentFromProject_GP")]
  public static extern short IOBJ_GP_sRemoveDocumentFromProject_GP(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_sResetBars_GP")]
  public static extern short IOBJ_GP_sResetBars_GP(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_sRunItem_GP")]
  public static extern short IOBJ_GP_sRunItem_GP(HandleRef jarg1, string jarg2, int jarg3, HandleRef jarg4, IntPtr jarg5, bool jarg6, ref int jarg7);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_sSaveCloseAllDocuments_GP")]
  public static extern short IOBJ_GP_sSaveCloseAllDocuments_GP(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_sSaveLog_GP")]
  public static extern short IOBJ_GP_sSaveLog_GP(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_sSaveParms_GP")]
  public static extern short IOBJ_GP_sSaveParms_GP(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_sSetGlobalParameter_GP")]
  public static extern short IOBJ_GP_sSetGlobalParameter_GP(HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_sSetParameter_GP")]
  public static extern short IOBJ_GP_sSetParameter_GP(HandleRef jarg1, string jarg2, string jarg3, string jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_GP_sWriteMRUFileList_GP")]
  public static extern short IOBJ_GP_sWriteMRUFileList_GP(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_ITEM_SWIGUpcast")]
  public static extern IntPtr IOBJ_ITEM_SWIGUpcast(IntPtr jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_ITEM_bSupportManager_ITEM")]
  public static extern bool IOBJ_ITEM_bSupportManager_ITEM(HandleRef jarg1, ref UTF8RefString jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_ITEM_bSupportMetadata_ITEM")]
  public static extern bool IOBJ_ITEM_bSupportMetadata_ITEM(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_ITEM_bSupportProperties_ITEM")]
  public static extern bool IOBJ_ITEM_bSupportProperties_ITEM(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_ITEM_bSupportRename_ITEM")]
  public static extern bool IOBJ_ITEM_bSupportRename_ITEM(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_ITEM_hGethIcon_ITEM")]
  public static extern IntPtr IOBJ_ITEM_hGethIcon_ITEM(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_ITEM_pcGetName_ITEM")]
  public static extern string IOBJ_ITEM_pcGetName_ITEM(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_ITEM_pcGetType_ITEM")]
  public static extern string IOBJ_ITEM_pcGetType_ITEM(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_ITEM_sDisplayMetadata_ITEM")]
  public static extern short IOBJ_ITEM_sDisplayMetadata_ITEM(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_ITEM_sDisplayProperties_ITEM")]
  public static extern short IOBJ_ITEM_sDisplayProperties_ITEM(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_ITEM_sRename_ITEM")]
  public static extern short IOBJ_ITEM_sRename_ITEM(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_ITEM_sRunManager_ITEM")]
  public static extern short IOBJ_ITEM_sRunManager_ITEM(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_MSG_SWIGUpcast")]
  public static extern IntPtr IOBJ_MSG_SWIGUpcast(IntPtr jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_MSG_bHandleCmdMessage_MSG")]
  public static extern bool IOBJ_MSG_bHandleCmdMessage_MSG(HandleRef jarg1, uint jarg2, int jarg3, IntPtr jarg4, IntPtr jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_MSG_bHandleWinMessage_MSG")]
  public static extern bool IOBJ_MSG_bHandleWinMessage_MSG(HandleRef jarg1, uint jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_RemoveNotification")]
  public static extern void IOBJ_RemoveNotification(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_SER_bContained_SER")]
  public static extern bool IOBJ_SER_bContained_SER(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_SER_bHasReferences_SER")]
  public static extern bool IOBJ_SER_bHasReferences_SER(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_SER_bSupportType_SER")]
  public static extern bool IOBJ_SER_bSupportType_SER(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_SER_sLoad_SER")]
  public static extern short IOBJ_SER_sLoad_SER(HandleRef jarg1, int jarg2, IntPtr jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_SER_sStore_SER")]
  public static extern short IOBJ_SER_sStore_SER(HandleRef jarg1, int jarg2, IntPtr jarg3, bool jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_SWIGUpcast")]
  public static extern IntPtr IOBJ_SWIGUpcast(IntPtr jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_SendNotification_CON_Added")]
  public static extern void IOBJ_SendNotification_CON_Added(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_SendNotification_CON_Removed")]
  public static extern void IOBJ_SendNotification_CON_Removed(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_SendNotification_DestroyObject")]
  public static extern void IOBJ_SendNotification_DestroyObject(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_SendNotification_GDOC_Document_Status_Changed")]
  public static extern void IOBJ_SendNotification_GDOC_Document_Status_Changed(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_SendNotification_GP_Command")]
  public static extern void IOBJ_SendNotification_GP_Command(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_SendNotification_GP_Status_Changed")]
  public static extern void IOBJ_SendNotification_GP_Status_Changed(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_SendNotification_ITEM_Renamed")]
  public static extern void IOBJ_SendNotification_ITEM_Renamed(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_bSupport_CON")]
  public static extern bool IOBJ_bSupport_CON(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_bSupport_DRAG")]
  public static extern bool IOBJ_bSupport_DRAG(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_bSupport_DROP")]
  public static extern bool IOBJ_bSupport_DROP(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_bSupport_GBAR")]
  public static extern bool IOBJ_bSupport_GBAR(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_bSupport_GDOC")]
  public static extern bool IOBJ_bSupport_GDOC(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_bSupport_GTOOL")]
  public static extern bool IOBJ_bSupport_GTOOL(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_bSupport_GVIEW")]
  public static extern bool IOBJ_bSupport_GVIEW(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_bSupport_ITEM")]
  public static extern bool IOBJ_bSupport_ITEM(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_bSupport_MSG")]
  public static extern bool IOBJ_bSupport_MSG(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_bSupport_OVIEW")]
  public static extern bool IOBJ_bSupport_OVIEW(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_bSupport_SER")]
  public static extern bool IOBJ_bSupport_SER(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_hCreatLegacy_OBJ")]
  public static extern IntPtr IOBJ_hCreatLegacy_OBJ(IntPtr jarg1, HandleRef jarg2, string jarg3, HandleRef jarg4, HandleRef jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_hGethAP")]
  public static extern IntPtr IOBJ_hGethAP(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_ipCreate")]
  public static extern IntPtr IOBJ_ipCreate(string jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_ipInstantiate")]
  public static extern IntPtr IOBJ_ipInstantiate(HandleRef jarg1, string jarg2, IntPtr jarg3, HandleRef jarg4, HandleRef jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_lCountExREF")]
  public static extern int IOBJ_lCountExREF(HandleRef jarg1, IntPtr jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_lCountREF")]
  public static extern int IOBJ_lCountREF(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_lRegisterNotification")]
  public static extern int IOBJ_lRegisterNotification(HandleRef jarg1, string jarg2, IntPtr jarg3, IntPtr jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_pGetInternalObject")]
  public static extern IntPtr IOBJ_pGetInternalObject(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_pcObjectIdentifier")]
  public static extern string IOBJ_pcObjectIdentifier(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IOBJ_sAddREF")]
  public static extern short IOBJ_sAddREF(HandleRef jarg1, IntPtr jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_Clip")]
  public static extern short IPG_Clip(HandleRef jarg1, double jarg2, double jarg3, int jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_CopySubsetToDestination")]
  public static extern short IPG_CopySubsetToDestination(HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4, uint jarg5, uint jarg6, uint jarg7, HandleRef jarg8);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_CopyToDestination")]
  public static extern short IPG_CopyToDestination(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_Destroy")]
  public static extern void IPG_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_Expand__SWIG_0")]
  public static extern short IPG_Expand__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_Expand__SWIG_1")]
  public static extern short IPG_Expand__SWIG_1(HandleRef jarg1, HandleRef jarg2, double jarg3, int jarg4, int jarg5, int jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_FFTForwardTransform")]
  public static extern short IPG_FFTForwardTransform(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_FFTInverseTransform")]
  public static extern short IPG_FFTInverseTransform(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_Fill")]
  public static extern short IPG_Fill(HandleRef jarg1, int jarg2, double jarg3, int jarg4, int jarg5, int jarg6, double jarg7, double jarg8, int jarg9);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_FillAndSmooth")]
  public static extern short IPG_FillAndSmooth(HandleRef jarg1, int jarg2, double jarg3, int jarg4, int jarg5, int jarg6, double jarg7, double jarg8, int jarg9, int jarg10, string jarg11);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_FillWithDouble")]
  public static extern short IPG_FillWithDouble(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_FillWithDummies")]
  public static extern short IPG_FillWithDummies(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_FillWithInteger")]
  public static extern short IPG_FillWithInteger(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_FillWithVariant")]
  public static extern short IPG_FillWithVariant(HandleRef jarg1, IntPtr jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_GetNumberOfColumns")]
  public static extern uint IPG_GetNumberOfColumns(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_GetNumberOfRows")]
  public static extern uint IPG_GetNumberOfRows(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_GetNumberOfSlices")]
  public static extern uint IPG_GetNumberOfSlices(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_OptimizeY")]
  public static extern void IPG_OptimizeY(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_ReAlloc")]
  public static extern short IPG_ReAlloc(HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_ReadColumn__SWIG_0")]
  public static extern short IPG_ReadColumn__SWIG_0(HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4, uint jarg5, HandleRef jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_ReadColumn__SWIG_1")]
  public static extern short IPG_ReadColumn__SWIG_1(HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4, uint jarg5, byte[] jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_ReadRow__SWIG_0")]
  public static extern short IPG_ReadRow__SWIG_0(HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4, uint jarg5, HandleRef jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_ReadRow__SWIG_1")]
  public static extern short IPG_ReadRow__SWIG_1(HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4, uint jarg5, byte[] jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_ReadTrace__SWIG_0")]
  public static extern short IPG_ReadTrace__SWIG_0(HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4, uint jarg5, HandleRef jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_ReadTrace__SWIG_1")]
  public static extern short IPG_ReadTrace__SWIG_1(HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4, uint jarg5, byte[] jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_RefFile")]
  public static extern short IPG_RefFile(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_Serialize")]
  public static extern short IPG_Serialize(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_Trend")]
  public static extern short IPG_Trend(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4, int jarg5, double jarg6, double jarg7, double jarg8, double jarg9);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_WriteColumn__SWIG_0")]
  public static extern short IPG_WriteColumn__SWIG_0(HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4, uint jarg5, HandleRef jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_WriteColumn__SWIG_1")]
  public static extern short IPG_WriteColumn__SWIG_1(HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4, uint jarg5, byte[] jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_WriteRow__SWIG_0")]
  public static extern short IPG_WriteRow__SWIG_0(HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4, uint jarg5, HandleRef jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_WriteRow__SWIG_1")]
  public static extern short IPG_WriteRow__SWIG_1(HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4, uint jarg5, byte[] jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_WriteTrace__SWIG_0")]
  public static extern short IPG_WriteTrace__SWIG_0(HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4, uint jarg5, HandleRef jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_WriteTrace__SWIG_1")]
  public static extern short IPG_WriteTrace__SWIG_1(HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4, uint jarg5, byte[] jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_ipCreate")]
  public static extern IntPtr IPG_ipCreate(uint jarg1, uint jarg2, uint jarg3, short jarg4, bool jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_ipCreateClone")]
  public static extern IntPtr IPG_ipCreateClone(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_ipCreateDeserialize")]
  public static extern IntPtr IPG_ipCreateDeserialize(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_ipCreateEdgePoints")]
  public static extern IntPtr IPG_ipCreateEdgePoints(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_sAdd2PG")]
  public static extern short IPG_sAdd2PG(HandleRef jarg1, HandleRef jarg2, double jarg3, HandleRef jarg4, double jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_sAddAndMultipltyByConst")]
  public static extern short IPG_sAddAndMultipltyByConst(HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_sAddConst__SWIG_0")]
  public static extern short IPG_sAddConst__SWIG_0(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_sAddConst__SWIG_1")]
  public static extern short IPG_sAddConst__SWIG_1(HandleRef jarg1, HandleRef jarg2, double jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_sAddPG")]
  public static extern short IPG_sAddPG(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_sApplyRefFileBooleanMask")]
  public static extern short IPG_sApplyRefFileBooleanMask(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_sDivide2PG")]
  public static extern short IPG_sDivide2PG(HandleRef jarg1, HandleRef jarg2, double jarg3, HandleRef jarg4, double jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_sDividePG")]
  public static extern short IPG_sDividePG(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_sElementDataType")]
  public static extern short IPG_sElementDataType(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_sMath")]
  public static extern short IPG_sMath(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_sMultiply2PG")]
  public static extern short IPG_sMultiply2PG(HandleRef jarg1, HandleRef jarg2, double jarg3, HandleRef jarg4, double jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_sMultiplyConst__SWIG_0")]
  public static extern short IPG_sMultiplyConst__SWIG_0(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_sMultiplyConst__SWIG_1")]
  public static extern short IPG_sMultiplyConst__SWIG_1(HandleRef jarg1, HandleRef jarg2, double jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_sMultiplyPG")]
  public static extern short IPG_sMultiplyPG(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_sReadBF")]
  public static extern short IPG_sReadBF(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, bool jarg5, bool jarg6, bool jarg7, byte[] jarg8);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_sReplaceValue")]
  public static extern short IPG_sReplaceValue(HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPG_sStatistics")]
  public static extern short IPG_sStatistics(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPJ_OCS_dXo_get")]
  public static extern double IPJ_OCS_dXo_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPJ_OCS_dXo_set")]
  public static extern void IPJ_OCS_dXo_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPJ_OCS_dXr_get")]
  public static extern double IPJ_OCS_dXr_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPJ_OCS_dXr_set")]
  public static extern void IPJ_OCS_dXr_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPJ_OCS_dXs_get")]
  public static extern double IPJ_OCS_dXs_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPJ_OCS_dXs_set")]
  public static extern void IPJ_OCS_dXs_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPJ_OCS_dYo_get")]
  public static extern double IPJ_OCS_dYo_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPJ_OCS_dYo_set")]
  public static extern void IPJ_OCS_dYo_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPJ_OCS_dYr_get")]
  public static extern double IPJ_OCS_dYr_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPJ_OCS_dYr_set")]
  public static extern void IPJ_OCS_dYr_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPJ_OCS_dYs_get")]
  public static extern double IPJ_OCS_dYs_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPJ_OCS_dYs_set")]
  public static extern void IPJ_OCS_dYs_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPJ_OCS_dZo_get")]
  public static extern double IPJ_OCS_dZo_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPJ_OCS_dZo_set")]
  public static extern void IPJ_OCS_dZo_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPJ_OCS_dZr_get")]
  public static extern double IPJ_OCS_dZr_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPJ_OCS_dZr_set")]
  public static extern void IPJ_OCS_dZr_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPJ_OCS_dZs_get")]
  public static extern double IPJ_OCS_dZs_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPJ_OCS_dZs_set")]
  public static extern void IPJ_OCS_dZs_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPJ__Destroy")]
  public static extern void IPJ__Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPJ__ipCreate__SWIG_0")]
  public static extern IntPtr IPJ__ipCreate__SWIG_0(string jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPJ__ipCreate__SWIG_1")]
  public static extern IntPtr IPJ__ipCreate__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPJ__pGetInternal")]
  public static extern IntPtr IPJ__pGetInternal(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPJ__sClipPLY")]
  public static extern short IPJ__sClipPLY(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, HandleRef jarg7);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPJ__sConvertVV")]
  public static extern short IPJ__sConvertVV(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPJ__sConvertVV3")]
  public static extern short IPJ__sConvertVV3(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPJ__sConvertXY")]
  public static extern short IPJ__sConvertXY(HandleRef jarg1, ref double jarg2, ref double jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPJ__sConvertXYZ")]
  public static extern short IPJ__sConvertXYZ(HandleRef jarg1, ref double jarg2, ref double jarg3, ref double jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPJ__sProjBoundingRect2")]
  public static extern short IPJ__sProjBoundingRect2(HandleRef jarg1, ref double jarg2, ref double jarg3, ref double jarg4, ref double jarg5, double jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPJ__sProjBoundingRectRes2")]
  public static extern short IPJ__sProjBoundingRectRes2(HandleRef jarg1, ref double jarg2, ref double jarg3, ref double jarg4, ref double jarg5, ref double jarg6, double jarg7);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPJ__sProjBoundingRect__SWIG_0")]
  public static extern short IPJ__sProjBoundingRect__SWIG_0(HandleRef jarg1, ref double jarg2, ref double jarg3, ref double jarg4, ref double jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPJ__sProjBoundingRect__SWIG_1")]
  public static extern short IPJ__sProjBoundingRect__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPJ__sProjBoundingVolume")]
  public static extern short IPJ__sProjBoundingVolume(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPLY_Destroy")]
  public static extern void IPLY_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPLY_bEmpty")]
  public static extern bool IPLY_bEmpty(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPLY_ipCreate")]
  public static extern IntPtr IPLY_ipCreate();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPLY_ipCreateFromSerializedSource")]
  public static extern IntPtr IPLY_ipCreateFromSerializedSource(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPLY_sArea")]
  public static extern short IPLY_sArea(HandleRef jarg1, double[] jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPLY_sChangeIPJ")]
  public static extern short IPLY_sChangeIPJ(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPLY_sClipArea")]
  public static extern short IPLY_sClipArea(HandleRef jarg1, bool jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPLY_sClipArea__SWIG_1")]
  public static extern short IPLY_sClipArea__SWIG_1(HandleRef jarg1, bool jarg2, HandleRef jarg3, HandleRef jarg4, int jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPLY_sClipLineInt")]
  public static extern short IPLY_sClipLineInt(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, short[] jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPLY_sClipLineIntXY")]
  public static extern short IPLY_sClipLineIntXY(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, short[] jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPLY_sClipLinePieces")]
  public static extern short IPLY_sClipLinePieces(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPLY_sClipLineStatus")]
  public static extern short IPLY_sClipLineStatus(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPLY_sClipPLY")]
  public static extern short IPLY_sClipPLY(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPLY_sClipPoint")]
  public static extern short IPLY_sClipPoint(HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPLY_sClipPointVV")]
  public static extern short IPLY_sClipPointVV(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPLY_sCopy")]
  public static extern short IPLY_sCopy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPLY_sDummyClippedVVs")]
  public static extern short IPLY_sDummyClippedVVs(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, short jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPLY_sExtent")]
  public static extern short IPLY_sExtent(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPLY_sGetIPJ")]
  public static extern short IPLY_sGetIPJ(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPLY_sLoadTable")]
  public static extern short IPLY_sLoadTable(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPLY_sLoadVV")]
  public static extern short IPLY_sLoadVV(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPLY_sRectangle")]
  public static extern short IPLY_sRectangle(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPLY_sRotate")]
  public static extern short IPLY_sRotate(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPLY_sSaveTable")]
  public static extern short IPLY_sSaveTable(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPLY_sScaleTrans")]
  public static extern short IPLY_sScaleTrans(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPLY_sSerial")]
  public static extern short IPLY_sSerial(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPLY_sSetIPJ")]
  public static extern short IPLY_sSetIPJ(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPLY_sThin")]
  public static extern short IPLY_sThin(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPLY_sUnLoadVV")]
  public static extern short IPLY_sUnLoadVV(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPLY_sWriteXML")]
  public static extern short IPLY_sWriteXML(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPPLY_Destroy")]
  public static extern void IPPLY_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPPLY_ipCopyCreate")]
  public static extern IntPtr IPPLY_ipCopyCreate(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPPLY_ipCreateIxritraGeometry")]
  public static extern IntPtr IPPLY_ipCreateIxritraGeometry(byte[] jarg1, int jarg2, bool jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPPLY_ipCreateOGCGeometry")]
  public static extern IntPtr IPPLY_ipCreateOGCGeometry(byte[] jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPPLY_ipCreate__SWIG_0")]
  public static extern IntPtr IPPLY_ipCreate__SWIG_0();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPPLY_ipCreate__SWIG_1")]
  public static extern IntPtr IPPLY_ipCreate__SWIG_1(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPPLY_lGetNum")]
  public static extern int IPPLY_lGetNum(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPPLY_pGetInternal")]
  public static extern IntPtr IPPLY_pGetInternal(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPPLY_sArea")]
  public static extern short IPPLY_sArea(HandleRef jarg1, ref double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPPLY_sChangeIPJ")]
  public static extern short IPPLY_sChangeIPJ(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPPLY_sClear")]
  public static extern void IPPLY_sClear(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPPLY_sClipPointVV")]
  public static extern short IPPLY_sClipPointVV(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPPLY_sCopy")]
  public static extern short IPPLY_sCopy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPPLY_sExtent")]
  public static extern short IPPLY_sExtent(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPPLY_sGetIPJ")]
  public static extern short IPPLY_sGetIPJ(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPPLY_sLoadPLY")]
  public static extern short IPPLY_sLoadPLY(HandleRef jarg1, HandleRef jarg2, bool jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPPLY_sLoadTable")]
  public static extern short IPPLY_sLoadTable(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPPLY_sRectangle")]
  public static extern short IPPLY_sRectangle(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPPLY_sRotate")]
  public static extern short IPPLY_sRotate(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPPLY_sSaveTable")]
  public static extern short IPPLY_sSaveTable(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPPLY_sSerial")]
  public static extern short IPPLY_sSerial(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPPLY_sSetIPJ")]
  public static extern short IPPLY_sSetIPJ(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IPPLY_sUnLoadVV")]
  public static extern short IPPLY_sUnLoadVV(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IQualeRoSWIG_AddMetricLogFilter")]
  public static extern void IQualeRoSWIG_AddMetricLogFilter(string jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IQualeRoSWIG_ApplicationIsCompliant")]
  public static extern bool IQualeRoSWIG_ApplicationIsCompliant();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IQualeRoSWIG_AuthenticateAndNavigate")]
  public static extern void IQualeRoSWIG_AuthenticateAndNavigate(string jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IQualeRoSWIG_CheckForSoftwareUpdates")]
  public static extern void IQualeRoSWIG_CheckForSoftwareUpdates(string jarg1, string jarg2, bool jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IQualeRoSWIG_ForceSignIn")]
  public static extern bool IQualeRoSWIG_ForceSignIn();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IQualeRoSWIG_GetEmail")]
  public static extern string IQualeRoSWIG_GetEmail();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IQualeRoSWIG_GetExternalId")]
  public static extern string IQualeRoSWIG_GetExternalId();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IQualeRoSWIG_GetProfileUrl")]
  public static extern string IQualeRoSWIG_GetProfileUrl();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IQualeRoSWIG_GetPurchaseUrl")]
  public static extern string IQualeRoSWIG_GetPurchaseUrl(string jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IQualeRoSWIG_GetRights")]
  public static extern bool IQualeRoSWIG_GetRights(string jarg1, ref UTF8RefString jarg2, int jarg3, ref UTF8RefString jarg4, int jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IQualeRoSWIG_GetSubscriptionsUrl")]
  public static extern string IQualeRoSWIG_GetSubscriptionsUrl();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IQualeRoSWIG_GetTicket")]
  public static extern bool IQualeRoSWIG_GetTicket(string jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, ref UTF8RefString jarg5, int jarg6, ref UTF8RefString jarg7, int jarg8);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IQualeRoSWIG_HasMetricLogFilter")]
  public static extern bool IQualeRoSWIG_HasMetricLogFilter(string jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IQualeRoSWIG_LogActivity")]
  public static extern void IQualeRoSWIG_LogActivity(int jarg1, string jarg2, string jarg3, string jarg4, HandleRef jarg5, HandleRef jarg6, HandleRef jarg7);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IQualeRoSWIG_RemoveMetricLogFilter")]
  public static extern void IQualeRoSWIG_RemoveMetricLogFilter(string jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IQualeRoSWIG_RenderServerImage")]
  public static extern void IQualeRoSWIG_RenderServerImage(string jarg1, string jarg2, string jarg3, HandleRef jarg4, HandleRef jarg5, int jarg6, int jarg7, IQualeRoSWIG.RenderServerImageCallback jarg8, IntPtr jarg9);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IQualeRoSWIG_SignIn")]
  public static extern void IQualeRoSWIG_SignIn();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IQualeRoSWIG_bIsSignedIn")]
  public static extern bool IQualeRoSWIG_bIsSignedIn();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IQualeRoSWIG_bIsSiteOnline")]
  public static extern bool IQualeRoSWIG_bIsSiteOnline();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IRECTPJ_Destroy")]
  public static extern void IRECTPJ_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IRECTPJ_SampleColors__SWIG_0")]
  public static extern void IRECTPJ_SampleColors__SWIG_0(HandleRef jarg1, uint[] jarg2, int jarg3, double[] jarg4, double[] jarg5, uint[] jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IRECTPJ_SampleColors__SWIG_1")]
  public static extern void IRECTPJ_SampleColors__SWIG_1(HandleRef jarg1, IntPtr jarg2, int jarg3, double[] jarg4, double[] jarg5, IntPtr jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IRECTPJ_ipCreate")]
  public static extern IntPtr IRECTPJ_ipCreate(HandleRef jarg1, HandleRef jarg2, short jarg3, int jarg4, int jarg5, double jarg6, double jarg7, double jarg8, double jarg9, ref int jarg10, ref int jarg11, ref double jarg12, ref double jarg13, ref double jarg14, ref double jarg15, uint jarg16);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IRECTPJ_sSampleLine")]
  public static extern short IRECTPJ_sSampleLine(HandleRef jarg1, int jarg2, double[] jarg3, double[] jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IREG_Destroy")]
  public static extern void IREG_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IREG_ipCopyCreate")]
  public static extern IntPtr IREG_ipCopyCreate(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IREG_ipCreate")]
  public static extern IntPtr IREG_ipCreate();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IREG_ipCreateFromSerializedSource")]
  public static extern IntPtr IREG_ipCreateFromSerializedSource(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IREG_lEntries")]
  public static extern int IREG_lEntries(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IREG_sClear")]
  public static extern short IREG_sClear(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IREG_sCopy")]
  public static extern short IREG_sCopy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IREG_sGet")]
  public static extern short IREG_sGet(HandleRef jarg1, string jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IREG_sGetdouble")]
  public static extern short IREG_sGetdouble(HandleRef jarg1, string jarg2, double[] jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IREG_sGetlong")]
  public static extern short IREG_sGetlong(HandleRef jarg1, string jarg2, int[] jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IREG_sLoadINI")]
  public static extern short IREG_sLoadINI(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IREG_sMatchString")]
  public static extern short IREG_sMatchString(HandleRef jarg1, string jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IREG_sMerge")]
  public static extern short IREG_sMerge(HandleRef jarg1, HandleRef jarg2, short jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IREG_sModifyINI")]
  public static extern short IREG_sModifyINI(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IREG_sSaveINI")]
  public static extern short IREG_sSaveINI(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IREG_sSerial")]
  public static extern short IREG_sSerial(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IREG_sSet")]
  public static extern short IREG_sSet(HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IREG_sSetdouble")]
  public static extern short IREG_sSetdouble(HandleRef jarg1, string jarg2, double jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IREG_sSetlong")]
  public static extern short IREG_sSetlong(HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IST_AddVVData")]
  public static extern void IST_AddVVData(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IST_Destroy")]
  public static extern void IST_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IST_GetData")]
  public static extern void IST_GetData(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IST_Histogram")]
  public static extern short IST_Histogram(HandleRef jarg1, int jarg2, double jarg3, double jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IST_ipCreate")]
  public static extern IntPtr IST_ipCreate();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IST_ipCreateExact")]
  public static extern IntPtr IST_ipCreateExact();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISubClassControlReceiver_SetControl")]
  public static extern void ISubClassControlReceiver_SetControl(HandleRef jarg1, IntPtr jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_DestroyAP")]
  public static extern void ISys_DestroyAP(IntPtr jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_DestroyGlobalAP")]
  public static extern void ISys_DestroyGlobalAP();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_DisableGPU")]
  public static extern void ISys_DisableGPU();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_DisplayErrorToolGUI")]
  public static extern void ISys_DisplayErrorToolGUI(IntPtr jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_DisplayExceptionalErrorGUI")]
  public static extern void ISys_DisplayExceptionalErrorGUI(IntPtr jarg1, string jarg2, string jarg3, string jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_EnableGPU")]
  public static extern void ISys_EnableGPU();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_ExternDebugUnStack")]
  public static extern void ISys_ExternDebugUnStack(int jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_ForceProgress")]
  public static extern void ISys_ForceProgress(IntPtr jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_FreeTempBuffer")]
  public static extern void ISys_FreeTempBuffer(IntPtr jarg1, IntPtr jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_GetDebugErrorStack")]
  public static extern void ISys_GetDebugErrorStack(ref UTF8RefString jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_GetLanguageCode")]
  public static extern void ISys_GetLanguageCode(ref string jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_GetProxySettings")]
  public static extern IntPtr ISys_GetProxySettings();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_GetVersion")]
  public static extern void ISys_GetVersion(ref string jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_IAbsoluteFileName")]
  public static extern void ISys_IAbsoluteFileName(string jarg1, ref string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_IGetDirectory")]
  public static extern void ISys_IGetDirectory(int jarg1, ref string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_IRelativeFileName")]
  public static extern void ISys_IRelativeFileName(string jarg1, ref string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_MakeDate")]
  public static extern double ISys_MakeDate(short jarg1, short jarg2, short jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_MakeTime")]
  public static extern double ISys_MakeTime(int jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_ProductType")]
  public static extern string ISys_ProductType();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_ProgName")]
  public static extern void ISys_ProgName(IntPtr jarg1, int jarg2, string jarg3, int jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_ProgUpdate")]
  public static extern void ISys_ProgUpdate(IntPtr jarg1, int jarg2, short jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_ProgUpdateL")]
  public static extern void ISys_ProgUpdateL(IntPtr jarg1, int jarg2, int jarg3, int jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_Progress")]
  public static extern void ISys_Progress(IntPtr jarg1, bool jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_RemoveLineageOutput")]
  public static extern void ISys_RemoveLineageOutput(ref string jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_RemoveLineageSource")]
  public static extern void ISys_RemoveLineageSource(ref string jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_SetBinRedirect")]
  public static extern void ISys_SetBinRedirect(string jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_SetFilter")]
  public static extern void ISys_SetFilter(int jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_SetFloatExMode")]
  public static extern void ISys_SetFloatExMode(bool jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_ShowGettingStartedDialogOnNextLaunch")]
  public static extern void ISys_ShowGettingStartedDialogOnNextLaunch();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_TempFileExt")]
  public static extern void ISys_TempFileExt(ref UTF8RefString jarg1, int jarg2, string jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_TerminateSysProc")]
  public static extern void ISys_TerminateSysProc();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_TerminateTLS")]
  public static extern void ISys_TerminateTLS();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_TranslateMessage")]
  public static extern string ISys_TranslateMessage(string jarg1, string jarg2, string jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_bCheckStop")]
  public static extern bool ISys_bCheckStop(IntPtr jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_bFileExist")]
  public static extern bool ISys_bFileExist(string jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_bFindPath")]
  public static extern bool ISys_bFindPath(string jarg1, int jarg2, int jarg3, int jarg4, ref string jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_bIsEncryptedString")]
  public static extern bool ISys_bIsEncryptedString(string jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_bProgressState")]
  public static extern bool ISys_bProgressState(IntPtr jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_bSupportGPU")]
  public static extern bool ISys_bSupportGPU();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_bTestingSystemMode")]
  public static extern bool ISys_bTestingSystemMode();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_bTryGetTempFileFromStorage")]
  public static extern bool ISys_bTryGetTempFileFromStorage(string jarg1, ref string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_ipCreateAP")]
  public static extern IntPtr ISys_ipCreateAP(string jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_isErrorToolGUIAvailable")]
  public static extern bool ISys_isErrorToolGUIAvailable();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_lExternDebugStack")]
  public static extern int ISys_lExternDebugStack();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_pAllocTempBuffer")]
  public static extern IntPtr ISys_pAllocTempBuffer(IntPtr jarg1, int jarg2, bool jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_sBreakDate")]
  public static extern short ISys_sBreakDate(double jarg1, ref short jarg2, ref short jarg3, ref short jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_sBreakTime")]
  public static extern short ISys_sBreakTime(double jarg1, ref int jarg2, ref short jarg3, ref short jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_sDecryptString")]
  public static extern short ISys_sDecryptString(IntPtr jarg1, string jarg2, ref string jarg3, int jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_sEncryptString")]
  public static extern short ISys_sEncryptString(IntPtr jarg1, string jarg2, ref string jarg3, int jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_sGetErrString")]
  public static extern short ISys_sGetErrString(IntPtr jarg1, ref UTF8RefString jarg2, int jarg3, ref short jarg4, ref UTF8RefString jarg5, int jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ISys_sNumErrors")]
  public static extern short ISys_sNumErrors(IntPtr jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ITPAT_Destroy")]
  public static extern void ITPAT_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ITPAT_ipCreate__SWIG_0")]
  public static extern IntPtr ITPAT_ipCreate__SWIG_0();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ITPAT_ipCreate__SWIG_1")]
  public static extern IntPtr ITPAT_ipCreate__SWIG_1(IntPtr jarg1, bool jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ITPAT_lPatterns")]
  public static extern int ITPAT_lPatterns(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ITPAT_pGetInternal")]
  public static extern IntPtr ITPAT_pGetInternal(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ITPAT_sGetSolidPattern")]
  public static extern short ITPAT_sGetSolidPattern(HandleRef jarg1, int jarg2, ref UTF8RefString jarg3, int jarg4, ref UTF8RefString jarg5, int jarg6, ref UTF8RefString jarg7, int jarg8, HandleRef jarg9);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ITrend_Destroy")]
  public static extern void ITrend_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ITrend_GetCoef")]
  public static extern void ITrend_GetCoef(HandleRef jarg1, ref int jarg2, double[] jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ITrend_GetOrigin")]
  public static extern void ITrend_GetOrigin(HandleRef jarg1, ref double jarg2, ref double jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ITrend_Next")]
  public static extern void ITrend_Next(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ITrend_SetCoef")]
  public static extern void ITrend_SetCoef(HandleRef jarg1, int jarg2, double[] jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ITrend_SetOrigin")]
  public static extern void ITrend_SetOrigin(HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ITrend_ipCreate")]
  public static extern IntPtr ITrend_ipCreate(int jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ITrend_ipCreateDuplicate")]
  public static extern IntPtr ITrend_ipCreateDuplicate(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ITrend_ipCreateFromSerializedSource")]
  public static extern IntPtr ITrend_ipCreateFromSerializedSource(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ITrend_lOrder")]
  public static extern int ITrend_lOrder(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ITrend_sAddVV")]
  public static extern short ITrend_sAddVV(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ITrend_sCoef")]
  public static extern short ITrend_sCoef(HandleRef jarg1, double[] jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ITrend_sCopy")]
  public static extern short ITrend_sCopy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ITrend_sGetTrendVV")]
  public static extern short ITrend_sGetTrendVV(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ITrend_sSerial")]
  public static extern short ITrend_sSerial(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_Compare")]
  public static extern bool IUserMeta_Compare(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_Create__SWIG_0")]
  public static extern IntPtr IUserMeta_Create__SWIG_0();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_Create__SWIG_1")]
  public static extern IntPtr IUserMeta_Create__SWIG_1(int jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_Create__SWIG_2")]
  public static extern IntPtr IUserMeta_Create__SWIG_2(int jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_Destroy")]
  public static extern void IUserMeta_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_GetDataCreated")]
  public static extern double IUserMeta_GetDataCreated(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_GetDataCreator")]
  public static extern IntPtr IUserMeta_GetDataCreator(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_GetFormat")]
  public static extern IntPtr IUserMeta_GetFormat(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_GetFormatEnum")]
  public static extern int IUserMeta_GetFormatEnum(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_GetMetaCreated")]
  public static extern double IUserMeta_GetMetaCreated(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_GetMetaCreator")]
  public static extern IntPtr IUserMeta_GetMetaCreator(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_GetProject")]
  public static extern IntPtr IUserMeta_GetProject(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_GetTitle")]
  public static extern IntPtr IUserMeta_GetTitle(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_InitLineage")]
  public static extern void IUserMeta_InitLineage(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_Initialize")]
  public static extern void IUserMeta_Initialize(HandleRef jarg1, string jarg2, bool jarg3, bool jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_SaveFileLineage")]
  public static extern short IUserMeta_SaveFileLineage(string jarg1, bool jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_SaveFile__SWIG_0")]
  public static extern short IUserMeta_SaveFile__SWIG_0(HandleRef jarg1, string jarg2, bool jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_SaveFile__SWIG_1")]
  public static extern short IUserMeta_SaveFile__SWIG_1(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_SetDataCreated")]
  public static extern void IUserMeta_SetDataCreated(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_SetDataCreator")]
  public static extern void IUserMeta_SetDataCreator(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_SetExtents")]
  public static extern void IUserMeta_SetExtents(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_SetExtents2D")]
  public static extern void IUserMeta_SetExtents2D(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_SetExtents3D__SWIG_0")]
  public static extern void IUserMeta_SetExtents3D__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_SetExtents3D__SWIG_1")]
  public static extern void IUserMeta_SetExtents3D__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_SetFormat")]
  public static extern void IUserMeta_SetFormat(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_SetFormatEnum")]
  public static extern void IUserMeta_SetFormatEnum(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_SetIPJ")]
  public static extern void IUserMeta_SetIPJ(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_SetMetaCreated")]
  public static extern void IUserMeta_SetMetaCreated(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_SetMetaCreator")]
  public static extern void IUserMeta_SetMetaCreator(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_SetProject")]
  public static extern void IUserMeta_SetProject(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_SetTitle")]
  public static extern void IUserMeta_SetTitle(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_bGet2DExtents")]
  public static extern bool IUserMeta_bGet2DExtents(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_bGet3DExtents")]
  public static extern bool IUserMeta_bGet3DExtents(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_bGetExtents2D")]
  public static extern bool IUserMeta_bGetExtents2D(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_bGetExtents3D")]
  public static extern bool IUserMeta_bGetExtents3D(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IUserMeta_bGetIPJ")]
  public static extern bool IUserMeta_bGetIPJ(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_Destroy")]
  public static extern void IVA_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_ipCreate")]
  public static extern IntPtr IVA_ipCreate(short jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_lLength")]
  public static extern int IVA_lLength(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sAppend")]
  public static extern short IVA_sAppend(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sCopy")]
  public static extern short IVA_sCopy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sDecimate")]
  public static extern short IVA_sDecimate(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sDummy")]
  public static extern short IVA_sDummy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sFill__SWIG_0")]
  public static extern short IVA_sFill__SWIG_0(HandleRef jarg1, short jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sFill__SWIG_1")]
  public static extern short IVA_sFill__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sFill__SWIG_2")]
  public static extern short IVA_sFill__SWIG_2(HandleRef jarg1, float jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sFill__SWIG_3")]
  public static extern short IVA_sFill__SWIG_3(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sGetColumnVV")]
  public static extern short IVA_sGetColumnVV(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sGetColumnVector__SWIG_0")]
  public static extern short IVA_sGetColumnVector__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, int jarg4, HandleRef jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sGetColumnVector__SWIG_1")]
  public static extern short IVA_sGetColumnVector__SWIG_1(HandleRef jarg1, int jarg2, int jarg3, int jarg4, HandleRef jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sGetColumnVector__SWIG_2")]
  public static extern short IVA_sGetColumnVector__SWIG_2(HandleRef jarg1, int jarg2, int jarg3, int jarg4, HandleRef jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sGetColumnVector__SWIG_3")]
  public static extern short IVA_sGetColumnVector__SWIG_3(HandleRef jarg1, int jarg2, int jarg3, int jarg4, HandleRef jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sGetRowVV")]
  public static extern short IVA_sGetRowVV(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sGetRowVector__SWIG_0")]
  public static extern short IVA_sGetRowVector__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, int jarg4, HandleRef jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sGetRowVector__SWIG_1")]
  public static extern short IVA_sGetRowVector__SWIG_1(HandleRef jarg1, int jarg2, int jarg3, int jarg4, HandleRef jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sGetRowVector__SWIG_2")]
  public static extern short IVA_sGetRowVector__SWIG_2(HandleRef jarg1, int jarg2, int jarg3, int jarg4, HandleRef jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sGetRowVector__SWIG_3")]
  public static extern short IVA_sGetRowVector__SWIG_3(HandleRef jarg1, int jarg2, int jarg3, int jarg4, HandleRef jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sGetType")]
  public static extern short IVA_sGetType(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sGetValue__SWIG_0")]
  public static extern short IVA_sGetValue__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, ref short jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sGetValue__SWIG_1")]
  public static extern short IVA_sGetValue__SWIG_1(HandleRef jarg1, int jarg2, int jarg3, ref int jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sGetValue__SWIG_2")]
  public static extern short IVA_sGetValue__SWIG_2(HandleRef jarg1, int jarg2, int jarg3, ref float jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sGetValue__SWIG_3")]
  public static extern short IVA_sGetValue__SWIG_3(HandleRef jarg1, int jarg2, int jarg3, ref double jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sPruneRows")]
  public static extern short IVA_sPruneRows(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sReverse")]
  public static extern short IVA_sReverse(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sSetColumnVV")]
  public static extern short IVA_sSetColumnVV(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sSetColumnVector__SWIG_0")]
  public static extern short IVA_sSetColumnVector__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, int jarg4, HandleRef jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sSetColumnVector__SWIG_1")]
  public static extern short IVA_sSetColumnVector__SWIG_1(HandleRef jarg1, int jarg2, int jarg3, int jarg4, HandleRef jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sSetColumnVector__SWIG_2")]
  public static extern short IVA_sSetColumnVector__SWIG_2(HandleRef jarg1, int jarg2, int jarg3, int jarg4, HandleRef jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sSetColumnVector__SWIG_3")]
  public static extern short IVA_sSetColumnVector__SWIG_3(HandleRef jarg1, int jarg2, int jarg3, int jarg4, HandleRef jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sSetLength")]
  public static extern short IVA_sSetLength(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sSetRowVV")]
  public static extern short IVA_sSetRowVV(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sSetRowVector__SWIG_0")]
  public static extern short IVA_sSetRowVector__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, int jarg4, HandleRef jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sSetRowVector__SWIG_1")]
  public static extern short IVA_sSetRowVector__SWIG_1(HandleRef jarg1, int jarg2, int jarg3, int jarg4, HandleRef jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sSetRowVector__SWIG_2")]
  public static extern short IVA_sSetRowVector__SWIG_2(HandleRef jarg1, int jarg2, int jarg3, int jarg4, HandleRef jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sSetRowVector__SWIG_3")]
  public static extern short IVA_sSetRowVector__SWIG_3(HandleRef jarg1, int jarg2, int jarg3, int jarg4, HandleRef jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sSetValue__SWIG_0")]
  public static extern short IVA_sSetValue__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, short jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sSetValue__SWIG_1")]
  public static extern short IVA_sSetValue__SWIG_1(HandleRef jarg1, int jarg2, int jarg3, int jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sSetValue__SWIG_2")]
  public static extern short IVA_sSetValue__SWIG_2(HandleRef jarg1, int jarg2, int jarg3, float jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVA_sSetValue__SWIG_3")]
  public static extern short IVA_sSetValue__SWIG_3(HandleRef jarg1, int jarg2, int jarg3, double jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOXSTORE_Destroy")]
  public static extern void IVOXSTORE_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOXSTORE_SetAppendMode")]
  public static extern void IVOXSTORE_SetAppendMode(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOXSTORE_bValid")]
  public static extern bool IVOXSTORE_bValid(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOXSTORE_eOpenMode")]
  public static extern int IVOXSTORE_eOpenMode(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOXSTORE_ipCreateReadOnlyBF")]
  public static extern IntPtr IVOXSTORE_ipCreateReadOnlyBF(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOXSTORE_ipCreate__SWIG_0")]
  public static extern IntPtr IVOXSTORE_ipCreate__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, IntPtr jarg4, bool jarg5, int jarg6, HandleRef jarg7, HandleRef jarg8, HandleRef jarg9);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOXSTORE_ipCreate__SWIG_1")]
  public static extern IntPtr IVOXSTORE_ipCreate__SWIG_1(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOXSTORE_ipCreate__SWIG_2")]
  public static extern IntPtr IVOXSTORE_ipCreate__SWIG_2(int jarg1, int jarg2, int jarg3, short jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOXSTORE_ipCreate__SWIG_3")]
  public static extern IntPtr IVOXSTORE_ipCreate__SWIG_3(HandleRef jarg1, int jarg2, int jarg3, int jarg4, int jarg5, int jarg6, int jarg7);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOXSTORE_ipCreate__SWIG_4")]
  public static extern IntPtr IVOXSTORE_ipCreate__SWIG_4(HandleRef jarg1, int jarg2, int jarg3, string jarg4, IntPtr jarg5, bool jarg6, int jarg7, HandleRef jarg8, HandleRef jarg9, HandleRef jarg10);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOXSTORE_ipCreate__SWIG_5")]
  public static extern IntPtr IVOXSTORE_ipCreate__SWIG_5(HandleRef jarg1, int jarg2, int jarg3, int jarg4, int[] jarg5, int[] jarg6, int[] jarg7);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOXSTORE_ipCreate__SWIG_6")]
  public static extern IntPtr IVOXSTORE_ipCreate__SWIG_6(HandleRef jarg1, int jarg2, HandleRef jarg3, IntPtr jarg4, HandleRef jarg5, IntPtr jarg6, int jarg7, string jarg8, int jarg9);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOXSTORE_lJIGSize_VOX")]
  public static extern int IVOXSTORE_lJIGSize_VOX(int jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOXSTORE_sAddCube__SWIG_0")]
  public static extern short IVOXSTORE_sAddCube__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, int jarg4, IntPtr jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOXSTORE_sAddCube__SWIG_1")]
  public static extern short IVOXSTORE_sAddCube__SWIG_1(HandleRef jarg1, int jarg2, IntPtr jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOXSTORE_sAddDummyCube__SWIG_0")]
  public static extern short IVOXSTORE_sAddDummyCube__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, int jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOXSTORE_sAddDummyCube__SWIG_1")]
  public static extern short IVOXSTORE_sAddDummyCube__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOXSTORE_sCombineBF")]
  public static extern short IVOXSTORE_sCombineBF(HandleRef jarg1, HandleRef jarg2, IntPtr jarg3, int[] jarg4, int jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOXSTORE_sGenerate")]
  public static extern short IVOXSTORE_sGenerate(HandleRef jarg1, string jarg2, HandleRef jarg3, HandleRef jarg4, double[] jarg5, double[] jarg6, double[] jarg7, HandleRef jarg8, HandleRef jarg9);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOXSTORE_sGenerateConstant")]
  public static extern short IVOXSTORE_sGenerateConstant(HandleRef jarg1, string jarg2, double jarg3, HandleRef jarg4, HandleRef jarg5, double[] jarg6, double[] jarg7, double[] jarg8, HandleRef jarg9, HandleRef jarg10);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOXSTORE_sGetRange")]
  public static extern short IVOXSTORE_sGetRange(HandleRef jarg1, ref double jarg2, ref double jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOXSTORE_sOpenInReadMode")]
  public static extern short IVOXSTORE_sOpenInReadMode(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOXSTORE_sValidateFakeDummies")]
  public static extern short IVOXSTORE_sValidateFakeDummies(HandleRef jarg1, int jarg2, IntPtr jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_ComputeCellSize")]
  public static extern void IVOX_ComputeCellSize(HandleRef jarg1, ref double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_Destroy")]
  public static extern void IVOX_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_GetCellSizeString")]
  public static extern void IVOX_GetCellSizeString(HandleRef jarg1, int jarg2, ref UTF8RefString jarg3, int jarg4, double jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_GetVolume__SWIG_0")]
  public static extern void IVOX_GetVolume__SWIG_0(HandleRef jarg1, HandleRef jarg2, double[] jarg3, double[] jarg4, double[] jarg5, HandleRef jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_GetVolume__SWIG_1")]
  public static extern void IVOX_GetVolume__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_ReleasePG")]
  public static extern void IVOX_ReleasePG(HandleRef jarg1, IntPtr jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_bHasSameGeometry")]
  public static extern bool IVOX_bHasSameGeometry(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_bInverted")]
  public static extern bool IVOX_bInverted(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_bIsThematic")]
  public static extern bool IVOX_bIsThematic(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_bIsVectorVoxel")]
  public static extern bool IVOX_bIsVectorVoxel(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_hResamplePG")]
  public static extern IntPtr IVOX_hResamplePG(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, double jarg5, double jarg6, int jarg7, int jarg8, int jarg9, double jarg10, double jarg11, bool jarg12);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_ipCreatePG__SWIG_0")]
  public static extern IntPtr IVOX_ipCreatePG__SWIG_0(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_ipCreatePG__SWIG_1")]
  public static extern IntPtr IVOX_ipCreatePG__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_ipCreate__SWIG_0")]
  public static extern IntPtr IVOX_ipCreate__SWIG_0(string jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_ipCreate__SWIG_1")]
  public static extern IntPtr IVOX_ipCreate__SWIG_1(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_ipGetAP")]
  public static extern IntPtr IVOX_ipGetAP(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_ipIPJ")]
  public static extern IntPtr IVOX_ipIPJ(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_ipLockPG")]
  public static extern IntPtr IVOX_ipLockPG(HandleRef jarg1, IntPtr jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_ipMETA")]
  public static extern IntPtr IVOX_ipMETA(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_ipST")]
  public static extern IntPtr IVOX_ipST(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_ipTPAT")]
  public static extern IntPtr IVOX_ipTPAT(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_ipVOXS")]
  public static extern IntPtr IVOX_ipVOXS(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_lNumValidItems")]
  public static extern int IVOX_lNumValidItems(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_pGetCellSizes")]
  public static extern double[] IVOX_pGetCellSizes(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_pcName")]
  public static extern string IVOX_pcName(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sAlignedWindowXYZ")]
  public static extern short IVOX_sAlignedWindowXYZ(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, string jarg8, bool jarg9, bool jarg10);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sCalcStats__SWIG_0")]
  public static extern short IVOX_sCalcStats__SWIG_0(IntPtr jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sCalcStats__SWIG_1")]
  public static extern short IVOX_sCalcStats__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sCalcThematicStats")]
  public static extern short IVOX_sCalcThematicStats(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sClipToPolygon")]
  public static extern short IVOX_sClipToPolygon(HandleRef jarg1, HandleRef jarg2, string jarg3, bool jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sComputeThematicInfo")]
  public static extern short IVOX_sComputeThematicInfo(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sCopyToPG")]
  public static extern short IVOX_sCopyToPG(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sCreateVectorVoxel")]
  public static extern short IVOX_sCreateVectorVoxel(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, double jarg5, bool jarg6, string jarg7);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sDecimate")]
  public static extern short IVOX_sDecimate(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sDumpIMG")]
  public static extern short IVOX_sDumpIMG(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sExportGeo3D")]
  public static extern short IVOX_sExportGeo3D(HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sExportToGrids")]
  public static extern short IVOX_sExportToGrids(HandleRef jarg1, string jarg2, int jarg3, int jarg4, int jarg5, int jarg6, double jarg7, bool jarg8);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sExportXML")]
  public static extern short IVOX_sExportXML(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sExportXYZDB")]
  public static extern short IVOX_sExportXYZDB(HandleRef jarg1, HandleRef jarg2, string jarg3, int jarg4, bool jarg5, bool jarg6, bool jarg7, bool jarg8);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sExportXYZWA")]
  public static extern short IVOX_sExportXYZWA(HandleRef jarg1, string jarg2, int jarg3, bool jarg4, bool jarg5, bool jarg6, bool jarg7);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sExtract")]
  public static extern short IVOX_sExtract(HandleRef jarg1, bool jarg2, IntPtr jarg3, int jarg4, HandleRef jarg5, HandleRef jarg6, HandleRef jarg7);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sExtractDEM")]
  public static extern short IVOX_sExtractDEM(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sExtractRotatedVoxelsFromVectorVoxel")]
  public static extern short IVOX_sExtractRotatedVoxelsFromVectorVoxel(HandleRef jarg1, double jarg2, double jarg3, string jarg4, string jarg5, string jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sExtractVoxelsFromVectorVoxel")]
  public static extern short IVOX_sExtractVoxelsFromVectorVoxel(HandleRef jarg1, bool jarg2, string jarg3, string jarg4, string jarg5, double[] jarg6, double[] jarg7);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sFilter")]
  public static extern short IVOX_sFilter(HandleRef jarg1, int jarg2, string jarg3, int jarg4, bool jarg5, string jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sGenerateCache")]
  public static extern short IVOX_sGenerateCache(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sGenerateConstantValue__SWIG_0")]
  public static extern short IVOX_sGenerateConstantValue__SWIG_0(string jarg1, double jarg2, int jarg3, int jarg4, int jarg5, short jarg6, double jarg7, double jarg8, double jarg9, double jarg10, double jarg11, double jarg12, HandleRef jarg13, HandleRef jarg14);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sGenerateConstantValue__SWIG_1")]
  public static extern short IVOX_sGenerateConstantValue__SWIG_1(string jarg1, double jarg2, int jarg3, int jarg4, int jarg5, short jarg6, double jarg7, double jarg8, double jarg9, double[] jarg10, double[] jarg11, double[] jarg12, HandleRef jarg13, HandleRef jarg14);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sGenerate__SWIG_0")]
  public static extern short IVOX_sGenerate__SWIG_0(IntPtr jarg1, string jarg2, HandleRef jarg3, int jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sGenerate__SWIG_1")]
  public static extern short IVOX_sGenerate__SWIG_1(IntPtr jarg1, string jarg2, string jarg3, string jarg4, HandleRef jarg5, int jarg6, bool jarg7);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sGenerate__SWIG_2")]
  public static extern short IVOX_sGenerate__SWIG_2(IntPtr jarg1, string jarg2, string jarg3, string jarg4, double jarg5, HandleRef jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sGenerate__SWIG_3")]
  public static extern short IVOX_sGenerate__SWIG_3(IntPtr jarg1, string jarg2, HandleRef jarg3, short jarg4, HandleRef jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sGenerate__SWIG_4")]
  public static extern short IVOX_sGenerate__SWIG_4(HandleRef jarg1, HandleRef jarg2, int jarg3, double jarg4, double jarg5, bool jarg6, int jarg7, byte[] jarg8, HandleRef jarg9, HandleRef jarg10);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sGenerate__SWIG_5")]
  public static extern short IVOX_sGenerate__SWIG_5(HandleRef jarg1, HandleRef jarg2, int jarg3, double jarg4, double jarg5, bool jarg6, int jarg7, byte[] jarg8, HandleRef jarg9);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sGenerate__SWIG_6")]
  public static extern short IVOX_sGenerate__SWIG_6(HandleRef jarg1, HandleRef jarg2, int jarg3, double jarg4, double jarg5, bool jarg6, int jarg7, byte[] jarg8);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sGetCellSize")]
  public static extern short IVOX_sGetCellSize(HandleRef jarg1, int jarg2, double[] jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sGetCellSizes")]
  public static extern short IVOX_sGetCellSizes(HandleRef jarg1, ref double jarg2, ref double jarg3, ref double jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sGetGOCADVolumeVectors")]
  public static extern short IVOX_sGetGOCADVolumeVectors(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sGetGeometry")]
  public static extern short IVOX_sGetGeometry(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sGetGridSectionCellSizes")]
  public static extern short IVOX_sGetGridSectionCellSizes(HandleRef jarg1, double jarg2, ref double jarg3, ref double jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sGetInfo")]
  public static extern short IVOX_sGetInfo(HandleRef jarg1, HandleRef jarg2, double[] jarg3, double[] jarg4, double[] jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sGetLimits")]
  public static extern short IVOX_sGetLimits(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sGetLimitsXYZ")]
  public static extern short IVOX_sGetLimitsXYZ(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sGetLocations")]
  public static extern short IVOX_sGetLocations(HandleRef jarg1, double[] jarg2, double[] jarg3, double[] jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sGetMinCellSizes")]
  public static extern short IVOX_sGetMinCellSizes(HandleRef jarg1, ref double jarg2, ref double jarg3, ref double jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sGetOrigin")]
  public static extern short IVOX_sGetOrigin(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sGetRange__SWIG_0")]
  public static extern short IVOX_sGetRange__SWIG_0(IntPtr jarg1, ref double jarg2, ref double jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sGetRange__SWIG_1")]
  public static extern short IVOX_sGetRange__SWIG_1(HandleRef jarg1, ref double jarg2, ref double jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sGetSize")]
  public static extern short IVOX_sGetSize(HandleRef jarg1, ref int jarg2, ref int jarg3, ref int jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sGetThematic")]
  public static extern short IVOX_sGetThematic(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sGetTrueExtents")]
  public static extern short IVOX_sGetTrueExtents(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sGetVectorVoxelRotationInfo")]
  public static extern short IVOX_sGetVectorVoxelRotationInfo(HandleRef jarg1, ref bool jarg2, ref double jarg3, ref double jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sGetVectorVoxelVVs")]
  public static extern short IVOX_sGetVectorVoxelVVs(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, int jarg5, int[] jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sGetVolume")]
  public static extern short IVOX_sGetVolume(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sGetVolumeVectors")]
  public static extern short IVOX_sGetVolumeVectors(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sGrid")]
  public static extern short IVOX_sGrid(IntPtr jarg1, string jarg2, string jarg3, string jarg4, double jarg5, string jarg6, int jarg7, double jarg8, double jarg9, int jarg10, int jarg11, int jarg12, double jarg13, double jarg14, double jarg15, double jarg16, double jarg17, int jarg18, HandleRef jarg19, HandleRef jarg20, HandleRef jarg21, HandleRef jarg22, HandleRef jarg23, HandleRef jarg24, double jarg25, double jarg26, double jarg27, double jarg28, double jarg29, int jarg30, double jarg31);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sGridFillInterpolate")]
  public static extern short IVOX_sGridFillInterpolate(HandleRef jarg1, string jarg2, double jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sInterpolate")]
  public static extern short IVOX_sInterpolate(HandleRef jarg1, string jarg2, double jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sInterpolate__SWIG_1")]
  public static extern short IVOX_sInterpolate__SWIG_1(HandleRef jarg1, string jarg2, int jarg3, double jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sLinearInterpolateAlongAxis")]
  public static extern short IVOX_sLinearInterpolateAlongAxis(HandleRef jarg1, string jarg2, int jarg3, int jarg4, double jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sListProperties")]
  public static extern short IVOX_sListProperties(IntPtr jarg1, string jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sMathDirect")]
  public static extern short IVOX_sMathDirect(HandleRef jarg1, string jarg2, string jarg3, string jarg4, string jarg5, string jarg6, int jarg7, short[] jarg8);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sMath__SWIG_0")]
  public static extern short IVOX_sMath__SWIG_0(HandleRef jarg1, string jarg2, string jarg3, string jarg4, string jarg5, string jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sMath__SWIG_1")]
  public static extern short IVOX_sMath__SWIG_1(HandleRef jarg1, string jarg2, string jarg3, string jarg4, string jarg5, string jarg6, int jarg7);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sMath__SWIG_2")]
  public static extern short IVOX_sMath__SWIG_2(HandleRef jarg1, string jarg2, string jarg3, string jarg4, string jarg5, string jarg6, int jarg7, short jarg8);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sMerge")]
  public static extern short IVOX_sMerge(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, string jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sNearestNeighbourGrid")]
  public static extern short IVOX_sNearestNeighbourGrid(IntPtr jarg1, string jarg2, double jarg3, string jarg4, double jarg5, int jarg6, HandleRef jarg7, HandleRef jarg8, HandleRef jarg9, HandleRef jarg10, HandleRef jarg11, HandleRef jarg12);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sReGrid")]
  public static extern short IVOX_sReGrid(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, string jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sRescaleCellSizes")]
  public static extern short IVOX_sRescaleCellSizes(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sSample")]
  public static extern short IVOX_sSample(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, HandleRef jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sSampleCDI")]
  public static extern short IVOX_sSampleCDI(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4, int jarg5, int jarg6, bool jarg7, int jarg8, bool jarg9, string jarg10);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sSetCellSizeString")]
  public static extern short IVOX_sSetCellSizeString(HandleRef jarg1, int jarg2, string jarg3, bool jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sSetInfo")]
  public static extern short IVOX_sSetInfo(HandleRef jarg1, HandleRef jarg2, double[] jarg3, double[] jarg4, double[] jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sSetThematic")]
  public static extern short IVOX_sSetThematic(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sSlice")]
  public static extern short IVOX_sSlice(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4, HandleRef jarg5, byte[] jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sSliceIPJ__SWIG_0")]
  public static extern short IVOX_sSliceIPJ__SWIG_0(HandleRef jarg1, string jarg2, HandleRef jarg3, bool jarg4, HandleRef jarg5, double jarg6, double jarg7, int jarg8, int jarg9);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sSliceIPJ__SWIG_1")]
  public static extern short IVOX_sSliceIPJ__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, bool jarg4, HandleRef jarg5, double jarg6, double jarg7, int jarg8, int jarg9);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sSliceIPJ__SWIG_2")]
  public static extern short IVOX_sSliceIPJ__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, bool jarg4, HandleRef jarg5, double jarg6, double jarg7, int jarg8, int jarg9);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sSubset")]
  public static extern short IVOX_sSubset(string jarg1, string jarg2, int jarg3, int jarg4, int jarg5, int jarg6, int jarg7, int jarg8);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sSubsetToRealExtents")]
  public static extern short IVOX_sSubsetToRealExtents(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sSubsetVoxel")]
  public static extern short IVOX_sSubsetVoxel(HandleRef jarg1, string jarg2, int jarg3, int jarg4, int jarg5, int jarg6, int jarg7, int jarg8);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sSync")]
  public static extern short IVOX_sSync(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sThematicZON")]
  public static extern short IVOX_sThematicZON(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sTransferPositionTo3DOrientation")]
  public static extern short IVOX_sTransferPositionTo3DOrientation(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sUpdate")]
  public static extern short IVOX_sUpdate(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sWindowPPLY")]
  public static extern short IVOX_sWindowPPLY(HandleRef jarg1, HandleRef jarg2, short jarg3, double jarg4, double jarg5, string jarg6, bool jarg7);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sWindowXYZ")]
  public static extern short IVOX_sWindowXYZ(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, string jarg8, bool jarg9);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVOX_sWindowXYZ__SWIG_1")]
  public static extern short IVOX_sWindowXYZ__SWIG_1(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, string jarg8, bool jarg9, bool jarg10);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_Destroy")]
  public static extern void IVV_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_Fill__SWIG_0")]
  public static extern short IVV_Fill__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_Fill__SWIG_1")]
  public static extern short IVV_Fill__SWIG_1(HandleRef jarg1, float jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_Fill__SWIG_2")]
  public static extern short IVV_Fill__SWIG_2(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_GetBuffer")]
  public static extern IntPtr IVV_GetBuffer(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_Serialize")]
  public static extern short IVV_Serialize(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_ipCreate")]
  public static extern IntPtr IVV_ipCreate(short jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_ipCreateClone")]
  public static extern IntPtr IVV_ipCreateClone(IntPtr jarg1, bool jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_ipCreateCloneGXX")]
  public static extern IntPtr IVV_ipCreateCloneGXX(IntPtr jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_ipCreateDeserialize")]
  public static extern IntPtr IVV_ipCreateDeserialize(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_lBufferElements")]
  public static extern int IVV_lBufferElements(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_lBufferSize")]
  public static extern int IVV_lBufferSize(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_lFindDummy")]
  public static extern int IVV_lFindDummy(HandleRef jarg1, int jarg2, int jarg3, bool jarg4, bool jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_lLength")]
  public static extern int IVV_lLength(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_pGetMemory")]
  public static extern IntPtr IVV_pGetMemory(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_sAppend")]
  public static extern short IVV_sAppend(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_sConvertToF2")]
  public static extern short IVV_sConvertToF2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_sCopy")]
  public static extern short IVV_sCopy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_sCopy2")]
  public static extern short IVV_sCopy2(HandleRef jarg1, HandleRef jarg2, int jarg3, HandleRef jarg4, int jarg5, int jarg6);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_sDecimate")]
  public static extern short IVV_sDecimate(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_sDummyRange")]
  public static extern short IVV_sDummyRange(HandleRef jarg1, double jarg2, double jarg3, bool jarg4, bool jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_sGetE__SWIG_0")]
  public static extern short IVV_sGetE__SWIG_0(HandleRef jarg1, int jarg2, ref double jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_sGetE__SWIG_1")]
  public static extern short IVV_sGetE__SWIG_1(HandleRef jarg1, int jarg2, ref int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_sGetE__SWIG_2")]
  public static extern short IVV_sGetE__SWIG_2(HandleRef jarg1, int jarg2, ref short jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_sGetE__SWIG_3")]
  public static extern short IVV_sGetE__SWIG_3(HandleRef jarg1, int jarg2, ref UTF8RefString jarg3, int jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_sGetType")]
  public static extern short IVV_sGetType(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_sGetr")]
  public static extern short IVV_sGetr(HandleRef jarg1, int jarg2, int jarg3, IntPtr jarg4, short jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_sIndexOrder")]
  public static extern short IVV_sIndexOrder(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_sInterp")]
  public static extern short IVV_sInterp(HandleRef jarg1, short jarg2, short jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_sMakeMemBased")]
  public static extern short IVV_sMakeMemBased(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_sMask")]
  public static extern short IVV_sMask(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_sMath")]
  public static extern short IVV_sMath(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_sPolygonMask")]
  public static extern short IVV_sPolygonMask(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, short jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_sPrune")]
  public static extern short IVV_sPrune(HandleRef jarg1, HandleRef jarg2, short jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_sRangeDouble")]
  public static extern short IVV_sRangeDouble(HandleRef jarg1, int jarg2, int jarg3, ref double jarg4, ref double jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_sRemoveDummies")]
  public static extern short IVV_sRemoveDummies(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_sResample")]
  public static extern short IVV_sResample(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, int jarg6, short jarg7);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_sSetE__SWIG_0")]
  public static extern short IVV_sSetE__SWIG_0(HandleRef jarg1, int jarg2, short jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_sSetE__SWIG_1")]
  public static extern short IVV_sSetE__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_sSetE__SWIG_2")]
  public static extern short IVV_sSetE__SWIG_2(HandleRef jarg1, int jarg2, double jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_sSetE__SWIG_3")]
  public static extern short IVV_sSetE__SWIG_3(HandleRef jarg1, int jarg2, string jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_sSetLength")]
  public static extern short IVV_sSetLength(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_sSetr")]
  public static extern short IVV_sSetr(HandleRef jarg1, int jarg2, int jarg3, IntPtr jarg4, short jarg5);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_sSort")]
  public static extern short IVV_sSort(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_sSpline")]
  public static extern short IVV_sSpline(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4, double jarg5, double jarg6, double jarg7, double jarg8, short jarg9);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_sSubtract")]
  public static extern short IVV_sSubtract(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IVV_sTranslate")]
  public static extern short IVV_sTranslate(HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IWA_Destroy")]
  public static extern void IWA_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IWA_ipCreate")]
  public static extern IntPtr IWA_ipCreate(string jarg1, short jarg2, short jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IWA_pGetInternal")]
  public static extern IntPtr IWA_pGetInternal(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IXMLGenWriter_pcWriteXMLType")]
  public static extern string IXMLGenWriter_pcWriteXMLType(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IXMLGenWriter_sWriteXML")]
  public static extern short IXMLGenWriter_sWriteXML(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IXml_Destroy")]
  public static extern void IXml_Destroy(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IXml_ipCreate")]
  public static extern IntPtr IXml_ipCreate(string jarg1, bool jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IXml_ipCreateBF")]
  public static extern IntPtr IXml_ipCreateBF(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_IXml_pGetInternal")]
  public static extern IntPtr IXml_pGetInternal(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ItemGUIDs_Add")]
  public static extern void ItemGUIDs_Add(HandleRef jarg1, Guid jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ItemGUIDs_Clear")]
  public static extern void ItemGUIDs_Clear(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ItemGUIDs_Count_get")]
  public static extern int ItemGUIDs_Count_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ItemGUIDs_getitem")]
  public static extern Guid ItemGUIDs_getitem(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ItemGUIDs_setitem")]
  public static extern void ItemGUIDs_setitem(HandleRef jarg1, int jarg2, Guid jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ProxySettings_proxyAddress_get")]
  public static extern IntPtr ProxySettings_proxyAddress_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ProxySettings_proxyAddress_set")]
  public static extern void ProxySettings_proxyAddress_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ProxySettings_proxyPort_get")]
  public static extern int ProxySettings_proxyPort_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ProxySettings_proxyPort_set")]
  public static extern void ProxySettings_proxyPort_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ProxySettings_useProxy_get")]
  public static extern bool ProxySettings_useProxy_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ProxySettings_useProxy_set")]
  public static extern void ProxySettings_useProxy_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ProxySettings_useWindowsProxySettings_get")]
  public static extern bool ProxySettings_useWindowsProxySettings_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ProxySettings_useWindowsProxySettings_set")]
  public static extern void ProxySettings_useWindowsProxySettings_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_RotatedClipInfo_GetMinMaxDForXFromVolume")]
  public static extern void RotatedClipInfo_GetMinMaxDForXFromVolume(HandleRef jarg1, HandleRef jarg2, ref double jarg3, ref double jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_RotatedClipInfo_GetMinMaxDForYFromVolume")]
  public static extern void RotatedClipInfo_GetMinMaxDForYFromVolume(HandleRef jarg1, HandleRef jarg2, ref double jarg3, ref double jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_RotatedClipInfo_GetMinMaxDForZFromVolume")]
  public static extern void RotatedClipInfo_GetMinMaxDForZFromVolume(HandleRef jarg1, HandleRef jarg2, ref double jarg3, ref double jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_RotatedClipInfo_IsUsingSomeAzimuthAndDip")]
  public static extern bool RotatedClipInfo_IsUsingSomeAzimuthAndDip(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_RotatedClipInfo_Sanitize")]
  public static extern void RotatedClipInfo_Sanitize(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_RotatedClipInfo_WriteXML")]
  public static extern void RotatedClipInfo_WriteXML(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_RotatedClipInfo_XAzimuth_get")]
  public static extern double RotatedClipInfo_XAzimuth_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_RotatedClipInfo_XAzimuth_set")]
  public static extern void RotatedClipInfo_XAzimuth_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_RotatedClipInfo_XDip_get")]
  public static extern double RotatedClipInfo_XDip_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_RotatedClipInfo_XDip_set")]
  public static extern void RotatedClipInfo_XDip_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_RotatedClipInfo_XIsUsingAzimuthAndDip")]
  public static extern bool RotatedClipInfo_XIsUsingAzimuthAndDip(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_RotatedClipInfo_XRotation_get")]
  public static extern bool RotatedClipInfo_XRotation_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_RotatedClipInfo_XRotation_set")]
  public static extern void RotatedClipInfo_XRotation_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_RotatedClipInfo_YAzimuth_get")]
  public static extern double RotatedClipInfo_YAzimuth_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_RotatedClipInfo_YAzimuth_set")]
  public static extern void RotatedClipInfo_YAzimuth_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_RotatedClipInfo_YDip_get")]
  public static extern double RotatedClipInfo_YDip_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_RotatedClipInfo_YDip_set")]
  public static extern void RotatedClipInfo_YDip_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_RotatedClipInfo_YIsUsingAzimuthAndDip")]
  public static extern bool RotatedClipInfo_YIsUsingAzimuthAndDip(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_RotatedClipInfo_YRotation_get")]
  public static extern bool RotatedClipInfo_YRotation_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_RotatedClipInfo_YRotation_set")]
  public static extern void RotatedClipInfo_YRotation_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_RotatedClipInfo_ZAzimuth_get")]
  public static extern double RotatedClipInfo_ZAzimuth_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_RotatedClipInfo_ZAzimuth_set")]
  public static extern void RotatedClipInfo_ZAzimuth_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_RotatedClipInfo_ZDip_get")]
  public static extern double RotatedClipInfo_ZDip_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_RotatedClipInfo_ZDip_set")]
  public static extern void RotatedClipInfo_ZDip_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_RotatedClipInfo_ZIsUsingAzimuthAndDip")]
  public static extern bool RotatedClipInfo_ZIsUsingAzimuthAndDip(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_RotatedClipInfo_ZRotation_get")]
  public static extern bool RotatedClipInfo_ZRotation_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_RotatedClipInfo_ZRotation_set")]
  public static extern void RotatedClipInfo_ZRotation_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_RotatedClipInfo_sDeserialize")]
  public static extern short RotatedClipInfo_sDeserialize(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_RotatedClipInfo_sSerialize")]
  public static extern short RotatedClipInfo_sSerialize(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dBase_get")]
  public static extern double ST_DATA_dBase_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dBase_set")]
  public static extern void ST_DATA_dBase_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dGeoMean_get")]
  public static extern double ST_DATA_dGeoMean_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dGeoMean_set")]
  public static extern void ST_DATA_dGeoMean_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dKurtosis_get")]
  public static extern double ST_DATA_dKurtosis_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dKurtosis_set")]
  public static extern void ST_DATA_dKurtosis_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dMax_get")]
  public static extern double ST_DATA_dMax_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dMax_set")]
  public static extern void ST_DATA_dMax_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dMean_get")]
  public static extern double ST_DATA_dMean_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dMean_set")]
  public static extern void ST_DATA_dMean_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dMedian_get")]
  public static extern double ST_DATA_dMedian_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dMedian_set")]
  public static extern void ST_DATA_dMedian_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dMinPos_get")]
  public static extern double ST_DATA_dMinPos_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dMinPos_set")]
  public static extern void ST_DATA_dMinPos_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dMin_get")]
  public static extern double ST_DATA_dMin_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dMin_set")]
  public static extern void ST_DATA_dMin_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dMode_get")]
  public static extern double ST_DATA_dMode_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dMode_set")]
  public static extern void ST_DATA_dMode_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dRange_get")]
  public static extern double ST_DATA_dRange_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dRange_set")]
  public static extern void ST_DATA_dRange_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dSkew_get")]
  public static extern double ST_DATA_dSkew_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dSkew_set")]
  public static extern void ST_DATA_dSkew_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dStdDev_get")]
  public static extern double ST_DATA_dStdDev_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dStdDev_set")]
  public static extern void ST_DATA_dStdDev_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dStdErr_get")]
  public static extern double ST_DATA_dStdErr_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dStdErr_set")]
  public static extern void ST_DATA_dStdErr_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dSum2_get")]
  public static extern double ST_DATA_dSum2_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dSum2_set")]
  public static extern void ST_DATA_dSum2_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dSum3_get")]
  public static extern double ST_DATA_dSum3_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dSum3_set")]
  public static extern void ST_DATA_dSum3_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dSum4_get")]
  public static extern double ST_DATA_dSum4_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dSum4_set")]
  public static extern void ST_DATA_dSum4_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dSum_get")]
  public static extern double ST_DATA_dSum_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dSum_set")]
  public static extern void ST_DATA_dSum_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dVariance_get")]
  public static extern double ST_DATA_dVariance_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_dVariance_set")]
  public static extern void ST_DATA_dVariance_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_xDummies_get")]
  public static extern long ST_DATA_xDummies_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_xDummies_set")]
  public static extern void ST_DATA_xDummies_set(HandleRef jarg1, long jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_xItems_get")]
  public static extern long ST_DATA_xItems_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_xItems_set")]
  public static extern void ST_DATA_xItems_set(HandleRef jarg1, long jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_xNPos_get")]
  public static extern long ST_DATA_xNPos_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_xNPos_set")]
  public static extern void ST_DATA_xNPos_set(HandleRef jarg1, long jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_xNZero_get")]
  public static extern long ST_DATA_xNZero_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_ST_DATA_xNZero_set")]
  public static extern void ST_DATA_xNZero_set(HandleRef jarg1, long jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VOXD_STATS_dTotalVolume_get")]
  public static extern double VOXD_STATS_dTotalVolume_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VOXD_STATS_dTotalVolume_set")]
  public static extern void VOXD_STATS_dTotalVolume_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VOXD_STATS_lTotalDummies_get")]
  public static extern int VOXD_STATS_lTotalDummies_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VOXD_STATS_lTotalDummies_set")]
  public static extern void VOXD_STATS_lTotalDummies_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VOXD_STATS_lTotalValues_get")]
  public static extern int VOXD_STATS_lTotalValues_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VOXD_STATS_lTotalValues_set")]
  public static extern void VOXD_STATS_lTotalValues_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VOX_GEOMETRY_lDataType_get")]
  public static extern int VOX_GEOMETRY_lDataType_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VOX_GEOMETRY_lDataType_set")]
  public static extern void VOX_GEOMETRY_lDataType_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfIGrids_Add")]
  public static extern void VectorOfIGrids_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfIGrids_Clear")]
  public static extern void VectorOfIGrids_Clear(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfIGrids_Count_get")]
  public static extern int VectorOfIGrids_Count_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfIGrids_getitem")]
  public static extern IntPtr VectorOfIGrids_getitem(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfIGrids_setitem")]
  public static extern void VectorOfIGrids_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfIPGs_Add")]
  public static extern void VectorOfIPGs_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfIPGs_AddRange")]
  public static extern void VectorOfIPGs_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfIPGs_Clear")]
  public static extern void VectorOfIPGs_Clear(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfIPGs_Contains")]
  public static extern bool VectorOfIPGs_Contains(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfIPGs_GetRange")]
  public static extern IntPtr VectorOfIPGs_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfIPGs_IndexOf")]
  public static extern int VectorOfIPGs_IndexOf(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfIPGs_Insert")]
  public static extern void VectorOfIPGs_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfIPGs_InsertRange")]
  public static extern void VectorOfIPGs_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfIPGs_LastIndexOf")]
  public static extern int VectorOfIPGs_LastIndexOf(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfIPGs_Remove")]
  public static extern bool VectorOfIPGs_Remove(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfIPGs_RemoveAt")]
  public static extern void VectorOfIPGs_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfIPGs_RemoveRange")]
  public static extern void VectorOfIPGs_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfIPGs_Repeat")]
  public static extern IntPtr VectorOfIPGs_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfIPGs_Reverse__SWIG_0")]
  public static extern void VectorOfIPGs_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfIPGs_Reverse__SWIG_1")]
  public static extern void VectorOfIPGs_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfIPGs_SetRange")]
  public static extern void VectorOfIPGs_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfIPGs_capacity")]
  public static extern uint VectorOfIPGs_capacity(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfIPGs_getitem")]
  public static extern IntPtr VectorOfIPGs_getitem(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfIPGs_getitemcopy")]
  public static extern IntPtr VectorOfIPGs_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfIPGs_reserve")]
  public static extern void VectorOfIPGs_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfIPGs_setitem")]
  public static extern void VectorOfIPGs_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfIPGs_size")]
  public static extern uint VectorOfIPGs_size(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfIVVs_Add")]
  public static extern void VectorOfIVVs_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfIVVs_Clear")]
  public static extern void VectorOfIVVs_Clear(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfIVVs_Count_get")]
  public static extern int VectorOfIVVs_Count_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfIVVs_getitem")]
  public static extern IntPtr VectorOfIVVs_getitem(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfIVVs_setitem")]
  public static extern void VectorOfIVVs_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfStrings_Add")]
  public static extern void VectorOfStrings_Add(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfStrings_Clear")]
  public static extern void VectorOfStrings_Clear(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfStrings_Count_get")]
  public static extern int VectorOfStrings_Count_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfStrings_getitem")]
  public static extern string VectorOfStrings_getitem(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_VectorOfStrings_setitem")]
  public static extern void VectorOfStrings_setitem(HandleRef jarg1, int jarg2, string jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_colour_A_get")]
  public static extern byte colour_A_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_colour_A_set")]
  public static extern void colour_A_set(HandleRef jarg1, byte jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_colour_B_get")]
  public static extern byte colour_B_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_colour_B_set")]
  public static extern void colour_B_set(HandleRef jarg1, byte jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_colour_G_get")]
  public static extern byte colour_G_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_colour_G_set")]
  public static extern void colour_G_set(HandleRef jarg1, byte jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_colour_R_get")]
  public static extern byte colour_R_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_colour_R_set")]
  public static extern void colour_R_set(HandleRef jarg1, byte jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_BF_Table")]
  public static extern void delete_BF_Table(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_COL_ANY")]
  public static extern void delete_COL_ANY(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_DB_FID")]
  public static extern void delete_DB_FID(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_DB_INFO_JOIN")]
  public static extern void delete_DB_INFO_JOIN(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_GS_D2AREA")]
  public static extern void delete_GS_D2AREA(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_GS_D2LINE")]
  public static extern void delete_GS_D2LINE(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_GS_D2POINT")]
  public static extern void delete_GS_D2POINT(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_GS_D3POINT")]
  public static extern void delete_GS_D3POINT(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_GS_D3VOLUME")]
  public static extern void delete_GS_D3VOLUME(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_GS_D4MATRIX")]
  public static extern void delete_GS_D4MATRIX(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_GS_F3POINT")]
  public static extern void delete_GS_F3POINT(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_GS_L2AREA")]
  public static extern void delete_GS_L2AREA(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_GS_L2POINT")]
  public static extern void delete_GS_L2POINT(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_GS_L3POINT")]
  public static extern void delete_GS_L3POINT(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_GS_L3VOLUME")]
  public static extern void delete_GS_L3VOLUME(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_GTLDoublePlane")]
  public static extern void delete_GTLDoublePlane(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_GTLDoubleVector")]
  public static extern void delete_GTLDoubleVector(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_GeoStringFeatureProperties")]
  public static extern void delete_GeoStringFeatureProperties(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_GeoStringSectionProperties")]
  public static extern void delete_GeoStringSectionProperties(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_GeoStringShape")]
  public static extern void delete_GeoStringShape(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_GeoSurfaceProperties")]
  public static extern void delete_GeoSurfaceProperties(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_HGD_INFO")]
  public static extern void delete_HGD_INFO(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_IDrawUtil")]
  public static extern void delete_IDrawUtil(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_IGeoSurfaceComputeIntersections")]
  public static extern void delete_IGeoSurfaceComputeIntersections(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_IGeoSurfaceModel")]
  public static extern void delete_IGeoSurfaceModel(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_IMG_STAT")]
  public static extern void delete_IMG_STAT(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_IPJ_OCS")]
  public static extern void delete_IPJ_OCS(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_IST")]
  public static extern void delete_IST(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_ISubClassControlReceiver")]
  public static extern void delete_ISubClassControlReceiver(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_IXMLGenWriter")]
  public static extern void delete_IXMLGenWriter(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_ItemGUIDs")]
  public static extern void delete_ItemGUIDs(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_ProxySettings")]
  public static extern void delete_ProxySettings(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_RotatedClipInfo")]
  public static extern void delete_RotatedClipInfo(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_ST_DATA")]
  public static extern void delete_ST_DATA(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_VECTOR3D_INFO")]
  public static extern void delete_VECTOR3D_INFO(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_VOXD_STATS")]
  public static extern void delete_VOXD_STATS(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_VOX_GEOMETRY")]
  public static extern void delete_VOX_GEOMETRY(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_VectorOfIGrids")]
  public static extern void delete_VectorOfIGrids(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_VectorOfIPGs")]
  public static extern void delete_VectorOfIPGs(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_VectorOfIVVs")]
  public static extern void delete_VectorOfIVVs(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_VectorOfStrings")]
  public static extern void delete_VectorOfStrings(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_colour")]
  public static extern void delete_colour(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_double_vector")]
  public static extern void delete_double_vector(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_float_vector")]
  public static extern void delete_float_vector(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_int_vector2")]
  public static extern void delete_int_vector2(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_plane_surface_info")]
  public static extern void delete_plane_surface_info(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_planegroup")]
  public static extern void delete_planegroup(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_planegroup_vector")]
  public static extern void delete_planegroup_vector(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_rotated_clip_info")]
  public static extern void delete_rotated_clip_info(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_rotated_clipinfo_vector")]
  public static extern void delete_rotated_clipinfo_vector(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_short_vector")]
  public static extern void delete_short_vector(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_delete_utf8str_vector")]
  public static extern void delete_utf8str_vector(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_double_vector_Add")]
  public static extern void double_vector_Add(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_double_vector_AddRange")]
  public static extern void double_vector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_double_vector_Clear")]
  public static extern void double_vector_Clear(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_double_vector_Contains")]
  public static extern bool double_vector_Contains(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_double_vector_GetRange")]
  public static extern IntPtr double_vector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_double_vector_IndexOf")]
  public static extern int double_vector_IndexOf(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_double_vector_Insert")]
  public static extern void double_vector_Insert(HandleRef jarg1, int jarg2, double jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_double_vector_InsertRange")]
  public static extern void double_vector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_double_vector_LastIndexOf")]
  public static extern int double_vector_LastIndexOf(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_double_vector_Remove")]
  public static extern bool double_vector_Remove(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_double_vector_RemoveAt")]
  public static extern void double_vector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_double_vector_RemoveRange")]
  public static extern void double_vector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_double_vector_Repeat")]
  public static extern IntPtr double_vector_Repeat(double jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_double_vector_Reverse__SWIG_0")]
  public static extern void double_vector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_double_vector_Reverse__SWIG_1")]
  public static extern void double_vector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_double_vector_SetRange")]
  public static extern void double_vector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_double_vector_capacity")]
  public static extern uint double_vector_capacity(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_double_vector_getitem")]
  public static extern double double_vector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_double_vector_getitemcopy")]
  public static extern double double_vector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_double_vector_reserve")]
  public static extern void double_vector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_double_vector_setitem")]
  public static extern void double_vector_setitem(HandleRef jarg1, int jarg2, double jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_double_vector_size")]
  public static extern uint double_vector_size(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_float_vector_Add")]
  public static extern void float_vector_Add(HandleRef jarg1, float jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_float_vector_Clear")]
  public static extern void float_vector_Clear(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_float_vector_Count_get")]
  public static extern int float_vector_Count_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_float_vector_getitem")]
  public static extern float float_vector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_float_vector_setitem")]
  public static extern void float_vector_setitem(HandleRef jarg1, int jarg2, float jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_int_vector2_Add")]
  public static extern void int_vector2_Add(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_int_vector2_AddRange")]
  public static extern void int_vector2_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_int_vector2_Clear")]
  public static extern void int_vector2_Clear(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_int_vector2_Contains")]
  public static extern bool int_vector2_Contains(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_int_vector2_GetRange")]
  public static extern IntPtr int_vector2_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_int_vector2_IndexOf")]
  public static extern int int_vector2_IndexOf(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_int_vector2_Insert")]
  public static extern void int_vector2_Insert(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_int_vector2_InsertRange")]
  public static extern void int_vector2_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_int_vector2_LastIndexOf")]
  public static extern int int_vector2_LastIndexOf(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_int_vector2_Remove")]
  public static extern bool int_vector2_Remove(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_int_vector2_RemoveAt")]
  public static extern void int_vector2_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_int_vector2_RemoveRange")]
  public static extern void int_vector2_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_int_vector2_Repeat")]
  public static extern IntPtr int_vector2_Repeat(int jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_int_vector2_Reverse__SWIG_0")]
  public static extern void int_vector2_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_int_vector2_Reverse__SWIG_1")]
  public static extern void int_vector2_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_int_vector2_SetRange")]
  public static extern void int_vector2_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_int_vector2_capacity")]
  public static extern uint int_vector2_capacity(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_int_vector2_getitem")]
  public static extern int int_vector2_getitem(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_int_vector2_getitemcopy")]
  public static extern int int_vector2_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_int_vector2_reserve")]
  public static extern void int_vector2_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_int_vector2_setitem")]
  public static extern void int_vector2_setitem(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_int_vector2_size")]
  public static extern uint int_vector2_size(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_BF_Table")]
  public static extern IntPtr new_BF_Table();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_COL_ANY")]
  public static extern IntPtr new_COL_ANY();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_DB_FID")]
  public static extern IntPtr new_DB_FID();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_DB_INFO_JOIN")]
  public static extern IntPtr new_DB_INFO_JOIN();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_GS_D2AREA")]
  public static extern IntPtr new_GS_D2AREA();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_GS_D2LINE")]
  public static extern IntPtr new_GS_D2LINE();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_GS_D2POINT")]
  public static extern IntPtr new_GS_D2POINT();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_GS_D3POINT")]
  public static extern IntPtr new_GS_D3POINT();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_GS_D3VOLUME")]
  public static extern IntPtr new_GS_D3VOLUME();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_GS_D4MATRIX")]
  public static extern IntPtr new_GS_D4MATRIX();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_GS_F3POINT")]
  public static extern IntPtr new_GS_F3POINT();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_GS_L2AREA")]
  public static extern IntPtr new_GS_L2AREA();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_GS_L2POINT")]
  public static extern IntPtr new_GS_L2POINT();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_GS_L3POINT")]
  public static extern IntPtr new_GS_L3POINT();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_GS_L3VOLUME")]
  public static extern IntPtr new_GS_L3VOLUME();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_GTLDoublePlane__SWIG_0")]
  public static extern IntPtr new_GTLDoublePlane__SWIG_0();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_GTLDoublePlane__SWIG_1")]
  public static extern IntPtr new_GTLDoublePlane__SWIG_1(double jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_GTLDoubleVector__SWIG_0")]
  public static extern IntPtr new_GTLDoubleVector__SWIG_0();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_GTLDoubleVector__SWIG_1")]
  public static extern IntPtr new_GTLDoubleVector__SWIG_1(double jarg1, double jarg2, double jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_GeoStringFeatureProperties")]
  public static extern IntPtr new_GeoStringFeatureProperties();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_GeoStringSectionProperties")]
  public static extern IntPtr new_GeoStringSectionProperties();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_GeoStringShape")]
  public static extern IntPtr new_GeoStringShape();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_GeoSurfaceProperties")]
  public static extern IntPtr new_GeoSurfaceProperties();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_HGD_INFO")]
  public static extern IntPtr new_HGD_INFO();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_IGS")]
  public static extern IntPtr new_IGS();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_ILM")]
  public static extern IntPtr new_ILM();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_IMG_STAT")]
  public static extern IntPtr new_IMG_STAT();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_IPJ_OCS")]
  public static extern IntPtr new_IPJ_OCS();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_IQualeRoSWIG")]
  public static extern IntPtr new_IQualeRoSWIG();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_IST")]
  public static extern IntPtr new_IST();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_ItemGUIDs__SWIG_0")]
  public static extern IntPtr new_ItemGUIDs__SWIG_0();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_ItemGUIDs__SWIG_1")]
  public static extern IntPtr new_ItemGUIDs__SWIG_1(int jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_ProxySettings")]
  public static extern IntPtr new_ProxySettings();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_RotatedClipInfo")]
  public static extern IntPtr new_RotatedClipInfo();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_ST_DATA")]
  public static extern IntPtr new_ST_DATA();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_VOXD_STATS")]
  public static extern IntPtr new_VOXD_STATS();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_VOX_GEOMETRY")]
  public static extern IntPtr new_VOX_GEOMETRY();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_VectorOfIGrids__SWIG_0")]
  public static extern IntPtr new_VectorOfIGrids__SWIG_0();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_VectorOfIGrids__SWIG_1")]
  public static extern IntPtr new_VectorOfIGrids__SWIG_1(int jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_VectorOfIPGs__SWIG_0")]
  public static extern IntPtr new_VectorOfIPGs__SWIG_0();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_VectorOfIPGs__SWIG_1")]
  public static extern IntPtr new_VectorOfIPGs__SWIG_1(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_VectorOfIPGs__SWIG_2")]
  public static extern IntPtr new_VectorOfIPGs__SWIG_2(int jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_VectorOfIVVs__SWIG_0")]
  public static extern IntPtr new_VectorOfIVVs__SWIG_0();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_VectorOfIVVs__SWIG_1")]
  public static extern IntPtr new_VectorOfIVVs__SWIG_1(int jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_VectorOfStrings__SWIG_0")]
  public static extern IntPtr new_VectorOfStrings__SWIG_0();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_VectorOfStrings__SWIG_1")]
  public static extern IntPtr new_VectorOfStrings__SWIG_1(int jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_colour__SWIG_0")]
  public static extern IntPtr new_colour__SWIG_0();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_colour__SWIG_1")]
  public static extern IntPtr new_colour__SWIG_1(byte jarg1, byte jarg2, byte jarg3, byte jarg4);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_double_vector__SWIG_0")]
  public static extern IntPtr new_double_vector__SWIG_0();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_double_vector__SWIG_1")]
  public static extern IntPtr new_double_vector__SWIG_1(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_double_vector__SWIG_2")]
  public static extern IntPtr new_double_vector__SWIG_2(int jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_float_vector__SWIG_0")]
  public static extern IntPtr new_float_vector__SWIG_0();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_float_vector__SWIG_1")]
  public static extern IntPtr new_float_vector__SWIG_1(int jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_int_vector2__SWIG_0")]
  public static extern IntPtr new_int_vector2__SWIG_0();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_int_vector2__SWIG_1")]
  public static extern IntPtr new_int_vector2__SWIG_1(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_int_vector2__SWIG_2")]
  public static extern IntPtr new_int_vector2__SWIG_2(int jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_plane_surface_info")]
  public static extern IntPtr new_plane_surface_info();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_planegroup")]
  public static extern IntPtr new_planegroup(string jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_planegroup_vector__SWIG_0")]
  public static extern IntPtr new_planegroup_vector__SWIG_0();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_planegroup_vector__SWIG_1")]
  public static extern IntPtr new_planegroup_vector__SWIG_1(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_planegroup_vector__SWIG_2")]
  public static extern IntPtr new_planegroup_vector__SWIG_2(int jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_rotated_clip_info")]
  public static extern IntPtr new_rotated_clip_info();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_rotated_clipinfo_vector__SWIG_0")]
  public static extern IntPtr new_rotated_clipinfo_vector__SWIG_0();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_rotated_clipinfo_vector__SWIG_1")]
  public static extern IntPtr new_rotated_clipinfo_vector__SWIG_1(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_rotated_clipinfo_vector__SWIG_2")]
  public static extern IntPtr new_rotated_clipinfo_vector__SWIG_2(int jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_short_vector__SWIG_0")]
  public static extern IntPtr new_short_vector__SWIG_0();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_short_vector__SWIG_1")]
  public static extern IntPtr new_short_vector__SWIG_1(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_short_vector__SWIG_2")]
  public static extern IntPtr new_short_vector__SWIG_2(int jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_utf8str_vector__SWIG_0")]
  public static extern IntPtr new_utf8str_vector__SWIG_0();

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_new_utf8str_vector__SWIG_1")]
  public static extern IntPtr new_utf8str_vector__SWIG_1(int jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_plane_surface_info_Base_get")]
  public static extern double plane_surface_info_Base_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_plane_surface_info_Base_set")]
  public static extern void plane_surface_info_Base_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_plane_surface_info_ClipMax_get")]
  public static extern double plane_surface_info_ClipMax_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_plane_surface_info_ClipMax_set")]
  public static extern void plane_surface_info_ClipMax_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_plane_surface_info_ClipMin_get")]
  public static extern double plane_surface_info_ClipMin_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_plane_surface_info_ClipMin_set")]
  public static extern void plane_surface_info_ClipMin_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_plane_surface_info_MagScale_get")]
  public static extern double plane_surface_info_MagScale_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_plane_surface_info_MagScale_set")]
  public static extern void plane_surface_info_MagScale_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_plane_surface_info_Max_get")]
  public static extern double plane_surface_info_Max_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_plane_surface_info_Max_set")]
  public static extern void plane_surface_info_Max_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_plane_surface_info_Min_get")]
  public static extern double plane_surface_info_Min_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_plane_surface_info_Min_set")]
  public static extern void plane_surface_info_Min_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_plane_surface_info_Sample_get")]
  public static extern int plane_surface_info_Sample_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_plane_surface_info_Sample_set")]
  public static extern void plane_surface_info_Sample_set(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_plane_surface_info_Scale_get")]
  public static extern double plane_surface_info_Scale_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_plane_surface_info_Scale_set")]
  public static extern void plane_surface_info_Scale_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_plane_surface_info_SurfaceFile_get")]
  public static extern IntPtr plane_surface_info_SurfaceFile_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_plane_surface_info_SurfaceFile_set")]
  public static extern void plane_surface_info_SurfaceFile_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_planegroup_Name_get")]
  public static extern IntPtr planegroup_Name_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_planegroup_Name_set")]
  public static extern void planegroup_Name_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_planegroup_vector_Add")]
  public static extern void planegroup_vector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_planegroup_vector_AddRange")]
  public static extern void planegroup_vector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_planegroup_vector_Clear")]
  public static extern void planegroup_vector_Clear(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_planegroup_vector_GetRange")]
  public static extern IntPtr planegroup_vector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_planegroup_vector_Insert")]
  public static extern void planegroup_vector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_planegroup_vector_InsertRange")]
  public static extern void planegroup_vector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_planegroup_vector_RemoveAt")]
  public static extern void planegroup_vector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_planegroup_vector_RemoveRange")]
  public static extern void planegroup_vector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_planegroup_vector_Repeat")]
  public static extern IntPtr planegroup_vector_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_planegroup_vector_Reverse__SWIG_0")]
  public static extern void planegroup_vector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_planegroup_vector_Reverse__SWIG_1")]
  public static extern void planegroup_vector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_planegroup_vector_SetRange")]
  public static extern void planegroup_vector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_planegroup_vector_capacity")]
  public static extern uint planegroup_vector_capacity(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_planegroup_vector_getitem")]
  public static extern IntPtr planegroup_vector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_planegroup_vector_getitemcopy")]
  public static extern IntPtr planegroup_vector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_planegroup_vector_reserve")]
  public static extern void planegroup_vector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_planegroup_vector_setitem")]
  public static extern void planegroup_vector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_planegroup_vector_size")]
  public static extern uint planegroup_vector_size(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clip_info_Azimuth_get")]
  public static extern double rotated_clip_info_Azimuth_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clip_info_Azimuth_set")]
  public static extern void rotated_clip_info_Azimuth_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clip_info_Dip_get")]
  public static extern double rotated_clip_info_Dip_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clip_info_Dip_set")]
  public static extern void rotated_clip_info_Dip_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clip_info_EnableRotation_get")]
  public static extern bool rotated_clip_info_EnableRotation_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clip_info_EnableRotation_set")]
  public static extern void rotated_clip_info_EnableRotation_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clip_info_IsPlane_get")]
  public static extern bool rotated_clip_info_IsPlane_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clip_info_IsPlane_set")]
  public static extern void rotated_clip_info_IsPlane_set(HandleRef jarg1, bool jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clip_info_Name_get")]
  public static extern IntPtr rotated_clip_info_Name_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clip_info_Name_set")]
  public static extern void rotated_clip_info_Name_set(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clip_info_NewClipLimitMax_get")]
  public static extern double rotated_clip_info_NewClipLimitMax_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clip_info_NewClipLimitMax_set")]
  public static extern void rotated_clip_info_NewClipLimitMax_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clip_info_NewClipLimitMin_get")]
  public static extern double rotated_clip_info_NewClipLimitMin_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clip_info_NewClipLimitMin_set")]
  public static extern void rotated_clip_info_NewClipLimitMin_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clip_info_NewClipMax_get")]
  public static extern double rotated_clip_info_NewClipMax_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clip_info_NewClipMax_set")]
  public static extern void rotated_clip_info_NewClipMax_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clip_info_NewClipMin_get")]
  public static extern double rotated_clip_info_NewClipMin_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clip_info_NewClipMin_set")]
  public static extern void rotated_clip_info_NewClipMin_set(HandleRef jarg1, double jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clip_info_PrimaryGuid_get")]
  public static extern Guid rotated_clip_info_PrimaryGuid_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clip_info_PrimaryGuid_set")]
  public static extern void rotated_clip_info_PrimaryGuid_set(HandleRef jarg1, Guid jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clip_info_SecondaryGuid_get")]
  public static extern Guid rotated_clip_info_SecondaryGuid_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clip_info_SecondaryGuid_set")]
  public static extern void rotated_clip_info_SecondaryGuid_set(HandleRef jarg1, Guid jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clipinfo_vector_Add")]
  public static extern void rotated_clipinfo_vector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clipinfo_vector_AddRange")]
  public static extern void rotated_clipinfo_vector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clipinfo_vector_Clear")]
  public static extern void rotated_clipinfo_vector_Clear(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clipinfo_vector_GetRange")]
  public static extern IntPtr rotated_clipinfo_vector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clipinfo_vector_Insert")]
  public static extern void rotated_clipinfo_vector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clipinfo_vector_InsertRange")]
  public static extern void rotated_clipinfo_vector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clipinfo_vector_RemoveAt")]
  public static extern void rotated_clipinfo_vector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clipinfo_vector_RemoveRange")]
  public static extern void rotated_clipinfo_vector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clipinfo_vector_Repeat")]
  public static extern IntPtr rotated_clipinfo_vector_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clipinfo_vector_Reverse__SWIG_0")]
  public static extern void rotated_clipinfo_vector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clipinfo_vector_Reverse__SWIG_1")]
  public static extern void rotated_clipinfo_vector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clipinfo_vector_SetRange")]
  public static extern void rotated_clipinfo_vector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clipinfo_vector_capacity")]
  public static extern uint rotated_clipinfo_vector_capacity(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clipinfo_vector_getitem")]
  public static extern IntPtr rotated_clipinfo_vector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clipinfo_vector_getitemcopy")]
  public static extern IntPtr rotated_clipinfo_vector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clipinfo_vector_reserve")]
  public static extern void rotated_clipinfo_vector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clipinfo_vector_setitem")]
  public static extern void rotated_clipinfo_vector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_rotated_clipinfo_vector_size")]
  public static extern uint rotated_clipinfo_vector_size(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_short_vector_Add")]
  public static extern void short_vector_Add(HandleRef jarg1, short jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_short_vector_AddRange")]
  public static extern void short_vector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_short_vector_Clear")]
  public static extern void short_vector_Clear(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_short_vector_Contains")]
  public static extern bool short_vector_Contains(HandleRef jarg1, short jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_short_vector_GetRange")]
  public static extern IntPtr short_vector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_short_vector_IndexOf")]
  public static extern int short_vector_IndexOf(HandleRef jarg1, short jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_short_vector_Insert")]
  public static extern void short_vector_Insert(HandleRef jarg1, int jarg2, short jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_short_vector_InsertRange")]
  public static extern void short_vector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_short_vector_LastIndexOf")]
  public static extern int short_vector_LastIndexOf(HandleRef jarg1, short jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_short_vector_Remove")]
  public static extern bool short_vector_Remove(HandleRef jarg1, short jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_short_vector_RemoveAt")]
  public static extern void short_vector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_short_vector_RemoveRange")]
  public static extern void short_vector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_short_vector_Repeat")]
  public static extern IntPtr short_vector_Repeat(short jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_short_vector_Reverse__SWIG_0")]
  public static extern void short_vector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_short_vector_Reverse__SWIG_1")]
  public static extern void short_vector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_short_vector_SetRange")]
  public static extern void short_vector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_short_vector_capacity")]
  public static extern uint short_vector_capacity(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_short_vector_getitem")]
  public static extern short short_vector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_short_vector_getitemcopy")]
  public static extern short short_vector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_short_vector_reserve")]
  public static extern void short_vector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_short_vector_setitem")]
  public static extern void short_vector_setitem(HandleRef jarg1, int jarg2, short jarg3);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_short_vector_size")]
  public static extern uint short_vector_size(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_utf8str_vector_Add")]
  public static extern void utf8str_vector_Add(HandleRef jarg1, string jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_utf8str_vector_Clear")]
  public static extern void utf8str_vector_Clear(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_utf8str_vector_Count_get")]
  public static extern int utf8str_vector_Count_get(HandleRef jarg1);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_utf8str_vector_getitem")]
  public static extern string utf8str_vector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("geoengine.core.dll", EntryPoint="CSharp_utf8str_vector_setitem")]
  public static extern void utf8str_vector_setitem(HandleRef jarg1, int jarg2, string jarg3);
}

}
