// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

public enum DB_MODE {
  DB_OPEN_READ = 0,
  DB_OPEN_WRITE = 1,
  READONLY = DB_OPEN_READ,
  READWRITE = DB_OPEN_WRITE,
  READ_WRITE = DB_OPEN_WRITE,
  DB_OPEN_READONLY = DB_OPEN_READ,
  DB_OPEN_READWRITE = DB_OPEN_WRITE,
  DB_OPEN = DB_OPEN_WRITE,
  EDIT = DB_OPEN_WRITE,
  READ = DB_OPEN_READ,
}

}
