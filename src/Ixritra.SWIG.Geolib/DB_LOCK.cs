/*
 * READ_ONLY and READ_WRITE are aliases for 0 and 1, the same values as READ and DB_LOCK_WRITE.
 */
namespace Ixritra.SWIG.Geolib {

public enum DB_LOCK {
  READ = 0,
  DB_LOCK_WRITE = 1,
  READ_ONLY = READ,
  READ_WRITE = DB_LOCK_WRITE
}

}
