// Written in SWIG's form from its callers: the generated proxy for this native type is not in the source.
namespace Ixritra.Engine.Core.SWIG {

public enum BF_SEEK {
  BF_SEEK_START = 0,
  BF_SEEK_CURRENT = 1,
  BF_SEEK_EOF = 2,
  BF_BEGIN = BF_SEEK_START,
  BF_SET = BF_SEEK_START,
}

}
