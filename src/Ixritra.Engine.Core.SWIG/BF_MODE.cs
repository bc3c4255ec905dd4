// Proxy of this native type, in the form SWIG generates.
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
