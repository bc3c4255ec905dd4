/*
 * Repeats MAP_MODE's values 0 to 2 and adds CREATE_COORD_SYS as 3.
 */
namespace Ixritra.SWIG.Geolib {

public enum MVIEW_MODE {
  READ_ONLY = 0,
  NEW = 1,
  READ_WRITE = 2,
  CREATE_COORD_SYS = 3
}

}
