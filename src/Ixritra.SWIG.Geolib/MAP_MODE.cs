/*
 * Names three open modes: READ_ONLY 0, NEW 1, READ_WRITE 2.
 */
namespace Ixritra.SWIG.Geolib {

public enum MAP_MODE {
  READ_ONLY = 0,
  NEW = 1,
  READ_WRITE = 2
}

}
