// Proxy of this native type, in the form SWIG generates.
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
