// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

public enum DATA_INTERP {
  LINEAR = 2,
}

}
