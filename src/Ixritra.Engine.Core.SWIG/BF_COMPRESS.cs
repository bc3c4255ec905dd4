// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

public enum BF_COMPRESS {
  BF_COMPRESS_UNDEFINED = 0,
  UNDEFINED = BF_COMPRESS_UNDEFINED,
}

}
