// Proxy of this native type, in the form SWIG generates.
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
