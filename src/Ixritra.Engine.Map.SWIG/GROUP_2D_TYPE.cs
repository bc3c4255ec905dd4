// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Map.SWIG {

public enum GROUP_2D_TYPE {
  MAP_2D = 0,
  GRID_2D = 1,
  GROUP_2D_TYPE_RASTER = GRID_2D,
  GROUP_2D_CONTOUR = 2,
  group_2d_type_agg = 3,
  group_2d_type_bing = 4,
  group_2d_type_ext = 5,
}

}
