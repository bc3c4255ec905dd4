/*
 * EMPTY_IPJ is 0 and UNKNOWN is 1.
 */
namespace Ixritra.SWIG.Geolib {

public enum IPJ_TYPE {
  EMPTY_IPJ = 0,
  UNKNOWN = 1
}

}
