// Written in SWIG's form from its callers: the generated proxy for this native type is not in the source.
namespace Ixritra.Engine.Core.SWIG {

public enum BF_ON_DELETE {
  BF_KEEP = 0,
  BF_DELETE = 1,
  BF_AUTOCLOSE = BF_KEEP,
  BF_FREE = BF_KEEP,
}

}
