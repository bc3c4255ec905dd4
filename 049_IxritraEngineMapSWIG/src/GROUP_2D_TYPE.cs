// Written in SWIG's form from its callers: the generated proxy for this native type is not in the source.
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
