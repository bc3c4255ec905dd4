// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

public enum GS_TYPE {
  GS_LONG = 3,
  GS_FLOAT = 4,
  GS_DOUBLE = 5,
}

}
