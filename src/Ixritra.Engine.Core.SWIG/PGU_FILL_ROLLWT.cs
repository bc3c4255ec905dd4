// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

public enum PGU_FILL_ROLLWT {
  LINEAR,
  SQUARE,
}

}
