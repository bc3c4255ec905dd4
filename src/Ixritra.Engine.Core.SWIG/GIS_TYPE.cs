// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

public enum GIS_TYPE {
  MI_TAB = 1,
  ESRI_SHAPE = 2,
  GIS_SHP = ESRI_SHAPE,
  GIS_TAB = MI_TAB,
  MAPINFO = MI_TAB,
  SHAPE = ESRI_SHAPE,
  FILE = 0,
}

}
