/*
 * READONLY maps to 0; READWRITE and READ_WRITE both map to 1.
 */
namespace Ixritra.SWIG.Geolib {

public enum DB_MODE {
  DB_OPEN_READ = 0,
  DB_OPEN_WRITE = 1,
  READONLY = DB_OPEN_READ,
  READWRITE = DB_OPEN_WRITE,
  READ_WRITE = DB_OPEN_WRITE
}

}
