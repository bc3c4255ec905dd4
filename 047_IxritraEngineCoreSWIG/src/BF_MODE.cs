// Written in SWIG's form from its callers: the generated proxy for this native type is not in the source.
namespace Ixritra.Engine.Core.SWIG {

public enum BF_MODE {
  BF_READ = 0,
  BF_READWRITE_NEW = 1,
  BF_READWRITE_OLD = 2,
  BF_READWRITE_APP = 4,
  BF_READWRITE = BF_READWRITE_OLD,
  BF_MODE_WRITE = BF_READWRITE_NEW,
}

}
