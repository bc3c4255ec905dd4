// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

public enum MT_SOURCE {
  FORMULA = 0,
  MATH_EXPRESSION = 1,
}

}
