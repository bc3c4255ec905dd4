// Written in SWIG's form from its callers: the generated proxy for this native type is not in the source.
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
