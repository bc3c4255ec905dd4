// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Map.SWIG {

public enum MVIEW_GROUP {
  GROUP_APPEND = 0,
  GROUP_NEW = 1,
  MVIEW_GROUP_ON_TOP = 2,
}

}
