// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

public enum CLASSIFY {
  LINE = 1,
  CHAN = 2,
}

}
