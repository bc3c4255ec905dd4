/*
 * GIS_SHP equals ESRI_SHAPE (2) and GIS_TAB equals MI_TAB (1), giving two names per format.
 */
namespace Ixritra.SWIG.Geolib {

public enum GIS_TYPE {
  MI_TAB = 1,
  ESRI_SHAPE = 2,
  GIS_SHP = ESRI_SHAPE,
  GIS_TAB = MI_TAB
}

}
