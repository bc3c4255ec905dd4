// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

public enum ITR_ZONE {
  NONE = 0,
  ITR_ZONE_LINEAR = 1,
  Default = NONE,
  ITR_SINGLE_BAND = 2,
}

}
