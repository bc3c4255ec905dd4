// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

public enum IPJ_TYPE {
  EMPTY_IPJ = 0,
  UNKNOWN = 1,
  PROJECTED = 2,
  GEOGRAPHIC = 3,
  WRP = 4,
  IPJ_TYPE_NONE = EMPTY_IPJ,
  IPJ_TYPE_VOID = UNKNOWN,
  e_IPJ_TYPE_PLLG = PROJECTED,
  e_IPJ_TYPE_LL = GEOGRAPHIC,
  GEO = GEOGRAPHIC,
}

}
