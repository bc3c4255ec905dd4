// Written in SWIG's form from its callers: the generated proxy for this native type is not in the source.
namespace Ixritra.Engine.Core.SWIG {

public enum ITR_ZONE {
  NONE = 0,
  ITR_ZONE_LINEAR = 1,
  Default = NONE,
  ITR_SINGLE_BAND = 2,
}

}
