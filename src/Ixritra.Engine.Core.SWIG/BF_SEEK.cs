// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

public enum BF_SEEK {
  BF_SEEK_START = 0,
  BF_SEEK_CURRENT = 1,
  BF_SEEK_EOF = 2,
  BF_BEGIN = BF_SEEK_START,
  BF_SET = BF_SEEK_START,
}

}
