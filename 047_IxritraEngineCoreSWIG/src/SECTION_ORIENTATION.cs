// Written in SWIG's form from its callers: the generated proxy for this native type is not in the source.
namespace Ixritra.Engine.Core.SWIG {

public enum SECTION_ORIENTATION {
  PLAN,
  STRAIGHT,
  CROOKED,
  GMSYS_2D,
}

}
