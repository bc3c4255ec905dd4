// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

public enum SECTION_ORIENTATION {
  PLAN,
  STRAIGHT,
  CROOKED,
  GMSYS_2D,
}

}
