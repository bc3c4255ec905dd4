// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

public enum GDB_SYMB {
  ORIGINAL = 0,
}

}
