// Written in SWIG's form from its callers: the generated proxy for this native type is not in the source.
namespace Ixritra.Engine.Core.SWIG {

public enum BF_COMPRESS {
  BF_COMPRESS_UNDEFINED = 0,
  UNDEFINED = BF_COMPRESS_UNDEFINED,
}

}
