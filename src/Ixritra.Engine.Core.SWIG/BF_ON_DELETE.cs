// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

public enum BF_ON_DELETE {
  BF_KEEP = 0,
  BF_DELETE = 1,
  BF_AUTOCLOSE = BF_KEEP,
  BF_FREE = BF_KEEP,
}

}
