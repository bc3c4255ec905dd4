// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Map.SWIG {

public enum MAP_MODE {
  READ_ONLY = 0,
  NEW = 1,
  READ_WRITE = 2,
  READONLY = READ_ONLY,
  MAP_READ = READ_ONLY,
  MAP_CREATE = NEW,
  MAP_READWRITE = READ_WRITE,
}

}
