// Written in SWIG's form from its callers: the generated proxy for this native type is not in the source.
namespace Ixritra.Engine.Core.SWIG {

public enum GS_TYPE {
  GS_LONG = 3,
  GS_FLOAT = 4,
  GS_DOUBLE = 5,
}

}
