// Written in SWIG's form from its callers: the generated proxy for this native type is not in the source.
namespace Ixritra.Engine.Map.SWIG {

public enum MVIEW_GROUP {
  GROUP_APPEND = 0,
  GROUP_NEW = 1,
  MVIEW_GROUP_ON_TOP = 2,
}

}
