// Written in SWIG's form from its callers: the generated proxy for this native type is not in the source.
namespace Ixritra.Engine.Map.SWIG {

public enum MVIEW_MODE {
  READ_ONLY = 0,
  NEW = 1,
  READ_WRITE = 2,
  CREATE_COORD_SYS = 3,
  RD_ONLY = READ_ONLY,
  CREATE = NEW,
  RD_WRT = READ_WRITE,
  READ_MAP_LAYER = 4,
}

}
