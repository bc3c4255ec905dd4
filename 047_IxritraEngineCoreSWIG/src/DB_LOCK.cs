// Written in SWIG's form from its callers: the generated proxy for this native type is not in the source.
namespace Ixritra.Engine.Core.SWIG {

public enum DB_LOCK {
  READ = 0,
  DB_LOCK_WRITE = 1,
  READ_ONLY = READ,
  READ_WRITE = DB_LOCK_WRITE,
  DB_LOCK_READONLY = READ,
  DB_LOCK_READWRITE = DB_LOCK_WRITE,
  READONLY = READ,
  WRITE = DB_LOCK_WRITE,
}

}
